/*
 * Plays red countdown-timer sprite animations for two players, "p1" and "p2", and shakes each
 * player's "alarm" object once the clock runs low. Start loads three sprite sheets from Resources
 * and puts both alarms at their rest positions. Each frame, Update advances the timer frames. For
 * each player whose "time1_red" renderer is enabled, it compares Time.time with the camera
 * controller's fTime_Clock for the current scene, and under 15 seconds it runs the alarm shake. A
 * player whose red timer is hidden gets its alarm snapped back to its rest position.
 */
using UnityEngine;

public class GARLENOR_AnimTimeControl : MonoBehaviour {
	private Sprite[] anim1;
	private Sprite[] anim2;
	private Sprite[] anim3;
	/// <summary>
	/// Per-frame horizontal steps for the two alarms; they persist between frames so a shake keeps
	/// its direction while between its bounds.
	/// </summary>
	private Vector3 addV=new Vector3(0,0,0);
	private Vector3 addV2=new Vector3(0,0,0);
	private void Start(){
		anim1 = Resources.LoadAll<Sprite>("garlenor/redtime1");
		anim2 = Resources.LoadAll<Sprite>("garlenor/redtime2");
		anim3 = Resources.LoadAll<Sprite>("garlenor/redtime3");
		GameObject.Find("p1").transform.FindChild("alarm").transform.position=new Vector3(-3.47f,-3.2f,0);
		GameObject.Find("p2").transform.FindChild("alarm").transform.position=new Vector3(3.53f,-3.2f,0);
	}
	private void Update(){
		// With 2, each sprite frame lasts 0.1 seconds, twice the base speed.
		PlayAnim(2);
		if(GameObject.Find("p1").transform.FindChild("time1_red").renderer.enabled){
			if(GARLENOR_tools.nameCurentScene.Equals("GARLENOR_GameScene_Text")){
				// Only these two scene names are checked; in any other scene the alarm does not
				// shake even when the red timer shows.
				if(Time.time-GameObject.Find("Main Camera").GetComponent<GARLENOR_GameSceneControl_Text>().fTime_Clock<15f){
					PlayAnim_Alarm();
				}
			}else if(GARLENOR_tools.nameCurentScene.Equals("GARLENOR_AIGameScene")){
				if(Time.time-GameObject.Find("Main Camera").GetComponent<GARLENOR_AIGameSceneControl>().fTime_Clock<15f){
					// PlayAnim_Alarm moves both players' alarms, so when both red timers show it
					// steps them twice in one frame.
					PlayAnim_Alarm();
				}
			}
		}else{
			// Resets to the same rest x that PlayAnim_Alarm uses as the shake's right bound.
			GameObject.Find("p1").transform.FindChild("alarm").transform.position=new Vector3(-3.47f,-3.2f,0);
		}
		
		if(GameObject.Find("p2").transform.FindChild("time1_red").renderer.enabled){
			if(GARLENOR_tools.nameCurentScene.Equals("GARLENOR_GameScene_Text")){
				if(Time.time-GameObject.Find("Main Camera").GetComponent<GARLENOR_GameSceneControl_Text>().fTime_Clock<15f){
					PlayAnim_Alarm();
				}
			}else if(GARLENOR_tools.nameCurentScene.Equals("GARLENOR_AIGameScene")){
				if(Time.time-GameObject.Find("Main Camera").GetComponent<GARLENOR_AIGameSceneControl>().fTime_Clock<15f){
					PlayAnim_Alarm();
				}
			}
		}else{
			GameObject.Find("p2").transform.FindChild("alarm").transform.position=new Vector3(3.53f,-3.2f,0);
		}
		
	}
	//播放动画（帧动画）
	public void PlayAnim(int frameNums){//frameNums为大于等于1的整数，播放速度为原速的frameNums倍
		//p1的动画
		GameObject.Find("p1").transform.FindChild("time1_red").GetComponent<SpriteRenderer>().sprite=anim1[(int)(Time.time/(0.2f/frameNums))%anim1.Length];
		// Frame index is (int)(Time.time / (0.2 / frameNums)) modulo sheet length; e.g. Time.time
		// 1.25 with frameNums 2 gives (int)12.5 = 12.
		GameObject.Find("p1").transform.FindChild("time3_red").transform.FindChild("time2_red").GetComponent<SpriteRenderer>().sprite=anim2[(int)(Time.time/(0.2f/frameNums))%anim2.Length];
		GameObject.Find("p1").transform.FindChild("time3_red").GetComponent<SpriteRenderer>().sprite=anim3[(int)(Time.time/(0.2f/frameNums))%anim3.Length];
		//p2的动画
		GameObject.Find("p2").transform.FindChild("time1_red").GetComponent<SpriteRenderer>().sprite=anim1[(int)(Time.time/(0.2f/frameNums))%anim1.Length];
		GameObject.Find("p2").transform.FindChild("time1_red").transform.FindChild("time2_red").GetComponent<SpriteRenderer>().sprite=anim2[(int)(Time.time/(0.2f/frameNums))%anim2.Length];
		GameObject.Find("p2").transform.FindChild("time3_red").GetComponent<SpriteRenderer>().sprite=anim3[(int)(Time.time/(0.2f/frameNums))%anim3.Length];
	}
	//警报图案的播放
	private void PlayAnim_Alarm(){
		// p1's alarm swings between x -3.52 and -3.47 at 1 unit per second, reversing only at a
		// bound.
		if(GameObject.Find("p1").transform.FindChild("alarm").transform.position.x>=-3.47f){
			addV=new Vector3(-1f*Time.deltaTime,0,0);
		}else if(GameObject.Find("p1").transform.FindChild("alarm").transform.position.x<=-3.52f){
			addV=new Vector3(1f*Time.deltaTime,0,0);
		}
		GameObject.Find("p1").transform.FindChild("alarm").transform.position=GameObject.Find("p1").transform.FindChild("alarm").transform.position+addV;
		
		// p2's alarm swings between x 3.53 and 3.58, mirroring p1.
		if(GameObject.Find("p2").transform.FindChild("alarm").transform.position.x<=3.53f){
			addV2=new Vector3(1f*Time.deltaTime,0,0);
		}else if(GameObject.Find("p2").transform.FindChild("alarm").transform.position.x>=3.58f){
			addV2=new Vector3(-1f*Time.deltaTime,0,0);
		}
		GameObject.Find("p2").transform.FindChild("alarm").transform.position=GameObject.Find("p2").transform.FindChild("alarm").transform.position+addV2;
	}
}

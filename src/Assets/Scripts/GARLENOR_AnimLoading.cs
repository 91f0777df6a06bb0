/*
 * Shows a loading spinner that rotates every frame and, if it still exists after 60 seconds,
 * replaces itself with the failedDialog prefab.
 */
using UnityEngine;

public class GARLENOR_AnimLoading : MonoBehaviour {
	private Sprite[] anim;
	private float fTimeCount=60;
	private float fTime;


	void Start () {
        gameObject.name = "loading";
		// Scenes in this list put the spinner at z 2.5; all other scenes put it at -2.
		if(GARLENOR_tools.nameCurentScene.Equals("FW_ChoiceChildPacketTypeScene")||GARLENOR_tools.nameCurentScene.Equals("FW_ChoiceChildPacketScene")||
		   GARLENOR_tools.nameCurentScene.Equals("FW_LargeScene")||GARLENOR_tools.nameCurentScene.Equals("FW_MatchScene")||
		   GARLENOR_tools.nameCurentScene.Equals("FW_SettingScene")||GARLENOR_tools.nameCurentScene.Equals("FW_ShopScene")||GARLENOR_tools.nameCurentScene.Equals("FW_RealMatchScene")) {
			gameObject.transform.position=new Vector3(0,0,2.5f);
		}
		else {
			gameObject.transform.position=new Vector3(0,0,-2f);
		}
		anim=Resources.LoadAll<Sprite>("loading2");
		fTime=Time.time;
	}
	
	// Update is called once per frame
	void Update () {
		PlayAnim(6);
		// Compares against Time.time, so a spinner created at 10 gives up after 70.
		if(Time.time-fTime>fTimeCount&&gameObject!=null) {
			Instantiate(Resources.Load("failedDialog"));
			Destroy(gameObject);
		}
	}
	
	public void PlayAnim(int frameNums)
	{
		// Turns 10 degrees about z each frame, so its speed depends on frame rate.
		gameObject.transform.Rotate(new Vector3(0,0,-10));
	}
}

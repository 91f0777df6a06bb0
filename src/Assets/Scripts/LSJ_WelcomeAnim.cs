/*
 * Each frame, two background layers scroll left, and a second copy of each stays 12.7 units to its
 * right so that the first copy can jump back to x = 0. Outside three named scenes, a frame-driven
 * state machine also makes the objects L, O, A, D, I, N, G, star0, star1 and star2 hop up and back
 * down one after another. That loop repeats, with a 0.2 s pause before the first hop and between
 * loops. Start seeds the state number and the timer that PlayAnimLoading reads and resets.
 */
using UnityEngine;

public class LSJ_WelcomeAnim : MonoBehaviour {

	/// <summary>
	/// Current step of the hop sequence: 0 is the initial wait, 1 to 11 move the objects, and 12 is
	/// the pause before the loop starts again.
	/// </summary>
	int nCase;
	/// <summary>
	/// fTime is the time the current wait began; fTimeCount is the length of each wait in seconds.
	/// </summary>
	float fTime, fTimeCount=0.2f;

	// Use this for initialization
	void Start () {
		Debug.Log ("Application.loadedLevelName==" + Application.loadedLevelName);
		// Begin at the wait step, timed from when the scene starts, so the first hop comes about
		// 0.2 s after Start.
		nCase = 0;
		fTime = Time.time;
	}
	
	// Update is called once per frame
	void Update () {

		// The background scrolls in every scene, including the three below where the hop sequence
		// is skipped.
		PlayAnimBG ();
		// The if branch is empty, so in these three scenes only the background moves.
		if (Application.loadedLevelName.Equals ("LSJ_GonggaoItemScene")
			|| Application.loadedLevelName.Equals ("GARLENOR_HaoyouItemScene")
			|| Application.loadedLevelName.Equals ("LSJ_HelpScene")) {
		} else {
			PlayAnimLoading ();
		}
	}

	/// <summary>
	/// Moves each layer a fixed amount per Update call, with no Time.deltaTime scaling, so the
	/// scroll speed follows the frame rate.
	/// </summary>
	void PlayAnimBG()
	{
		// bg_night moves 0.005 units per frame, slower than bg_star1 below at 0.015, which gives
		// the two layers different speeds.
		GameObject.Find ("bg").transform.FindChild("bg0").transform.FindChild("bg_night").transform.position 
			= GameObject.Find ("bg").transform.FindChild("bg0").transform.FindChild("bg_night").transform.position
				+ new Vector3 (-0.005f, 0, 0);
		GameObject.Find ("bg").transform.FindChild("bg0").transform.FindChild("bg_star1").transform.position 
		= GameObject.Find ("bg").transform.FindChild("bg0").transform.FindChild("bg_star1").transform.position
			+ new Vector3 (-0.015f, 0, 0);

		// Places the bg1 copy relative to bg0 each frame rather than moving it on its own, so the
		// two copies stay exactly 12.7 units apart.
		GameObject.Find ("bg").transform.FindChild("bg1").transform.FindChild("bg_night").transform.position 
			= GameObject.Find ("bg").transform.FindChild("bg0").transform.FindChild("bg_night").transform.position
				+ new Vector3 (12.7f, 0, 0);
		GameObject.Find ("bg").transform.FindChild("bg1").transform.FindChild("bg_star1").transform.position 
			= GameObject.Find ("bg").transform.FindChild("bg0").transform.FindChild("bg_star1").transform.position
				+ new Vector3 (12.7f, 0, 0);

		// bg1's copy is at x <= 0 once bg0's layer has reached -12.7 or less; at 0.005 per frame
		// that takes 2540 frames. Setting bg0 back to x = 0 puts the view where it started, and
		// the next frame's placement moves bg1 back to 12.7.
		if (GameObject.Find ("bg1").transform.FindChild("bg_night").position.x <= 0) {
			GameObject.Find ("bg0").transform.FindChild("bg_night").position=
				new Vector3(0, 
				           GameObject.Find ("bg0").transform.FindChild("bg_night").position.y,
				           GameObject.Find ("bg0").transform.FindChild("bg_night").position.z);
		}
		// The same wrap for the star layer; at 0.015 per frame it happens after about 847 frames.
		if (GameObject.Find ("bg1").transform.FindChild("bg_star1").position.x <= 0) {
			GameObject.Find ("bg0").transform.FindChild("bg_star1").position=
				new Vector3(0, 
				           GameObject.Find ("bg0").transform.FindChild("bg_star1").position.y,
				           GameObject.Find ("bg0").transform.FindChild("bg_star1").position.z);
		}
	}

	/// <summary>
	/// Each call runs one frame of the current step, and a step changes nCase only when its end
	/// condition is met.
	/// </summary>
	void PlayAnimLoading()
	{
		// Objects rise at 1.25 units/s, so a rise from y = 0 to the 0.2 cap takes about 0.16 s.
		float iUpV = 1.25f;
		// Falling is twice as fast, -2.5 units/s, so a drop from 0.2 to 0 takes about 0.08 s.
		float iDownV = iUpV * -2;

		switch (nCase) {
		case 0:
			// Strictly more than 0.2 s must pass since fTime.
			if (Time.time - fTime > fTimeCount) {
				nCase = 1;
			}
			break;
		// Translate moves along the object's own local axes, while the checks below read world y.
		case 1://L
			GameObject.Find ("L").transform.Translate(0, iUpV * Time.deltaTime, 0);
			// Clamp to exactly 0.2 so any overshoot from a large frame time is removed before the
			// next object starts.
			if(GameObject.Find ("L").transform.position.y>=0.2f)
			{
				GameObject.Find ("L").transform.position=
					new Vector3(GameObject.Find ("L").transform.position.x,
					            0.2f,
					            GameObject.Find ("L").transform.position.z);
				nCase=2;
			}
			break;
		// One object falls while the next rises; only the rising object reaching 0.2 ends this
		// step.
		case 2:
			GameObject.Find ("L").transform.Translate(0, iDownV * Time.deltaTime, 0);
			GameObject.Find ("O").transform.Translate(0, iUpV * Time.deltaTime, 0);
			// The falling object lands in about 0.08 s, before its neighbour's 0.16 s rise ends.
			// After that, each frame it is moved down a little and then clamped back to y = 0.
			if(GameObject.Find ("L").transform.position.y<0)
			{
				GameObject.Find ("L").transform.position=
					new Vector3(GameObject.Find ("L").transform.position.x,
					            0,
					            GameObject.Find ("L").transform.position.z);
			}
			if(GameObject.Find ("O").transform.position.y>=0.2f)
			{
				GameObject.Find ("O").transform.position=
					new Vector3(GameObject.Find ("O").transform.position.x,
					            0.2f,
					            GameObject.Find ("O").transform.position.z);
				nCase=3;
			}
			break;
		// Cases 3 to 10 repeat the same pattern, each passing the hop on to the next named object.
		case 3:
			GameObject.Find ("O").transform.Translate(0, iDownV * Time.deltaTime, 0);
			GameObject.Find ("A").transform.Translate(0, iUpV * Time.deltaTime, 0);
			if(GameObject.Find ("O").transform.position.y<0)
			{
				GameObject.Find ("O").transform.position=
					new Vector3(GameObject.Find ("O").transform.position.x,
					            0,
					            GameObject.Find ("O").transform.position.z);
			}
			if(GameObject.Find ("A").transform.position.y>=0.2f)
			{
				GameObject.Find ("A").transform.position=
					new Vector3(GameObject.Find ("A").transform.position.x,
					            0.2f,
					            GameObject.Find ("A").transform.position.z);
				nCase=4;
			}
			break;
		case 4:
			GameObject.Find ("A").transform.Translate(0, iDownV * Time.deltaTime, 0);
			GameObject.Find ("D").transform.Translate(0, iUpV * Time.deltaTime, 0);
			if(GameObject.Find ("A").transform.position.y<0)
			{
				GameObject.Find ("A").transform.position=
					new Vector3(GameObject.Find ("A").transform.position.x,
					            0,
					            GameObject.Find ("A").transform.position.z);
			}
			if(GameObject.Find ("D").transform.position.y>=0.2f)
			{
				GameObject.Find ("D").transform.position=
					new Vector3(GameObject.Find ("D").transform.position.x,
					            0.2f,
					            GameObject.Find ("D").transform.position.z);
				nCase=5;
			}
			break;
		case 5:
			GameObject.Find ("D").transform.Translate(0, iDownV * Time.deltaTime, 0);
			GameObject.Find ("I").transform.Translate(0, iUpV * Time.deltaTime, 0);
			if(GameObject.Find ("D").transform.position.y<0)
			{
				GameObject.Find ("D").transform.position=
					new Vector3(GameObject.Find ("D").transform.position.x,
					            0,
					            GameObject.Find ("D").transform.position.z);
			}
			if(GameObject.Find ("I").transform.position.y>=0.2f)
			{
				GameObject.Find ("I").transform.position=
					new Vector3(GameObject.Find ("I").transform.position.x,
					            0.2f,
					            GameObject.Find ("I").transform.position.z);
				nCase=6;
			}
			break;
		case 6:
			GameObject.Find ("I").transform.Translate(0, iDownV * Time.deltaTime, 0);
			GameObject.Find ("N").transform.Translate(0, iUpV * Time.deltaTime, 0);
			if(GameObject.Find ("I").transform.position.y<0)
			{
				GameObject.Find ("I").transform.position=
					new Vector3(GameObject.Find ("I").transform.position.x,
					            0,
					            GameObject.Find ("I").transform.position.z);
			}
			if(GameObject.Find ("N").transform.position.y>=0.2f)
			{
				GameObject.Find ("N").transform.position=
					new Vector3(GameObject.Find ("N").transform.position.x,
					            0.2f,
					            GameObject.Find ("N").transform.position.z);
				nCase=7;
			}
			break;
		case 7:
			GameObject.Find ("N").transform.Translate(0, iDownV * Time.deltaTime, 0);
			GameObject.Find ("G").transform.Translate(0, iUpV * Time.deltaTime, 0);
			if(GameObject.Find ("N").transform.position.y<0)
			{
				GameObject.Find ("N").transform.position=
					new Vector3(GameObject.Find ("N").transform.position.x,
					            0,
					            GameObject.Find ("N").transform.position.z);
			}
			if(GameObject.Find ("G").transform.position.y>=0.2f)
			{
				GameObject.Find ("G").transform.position=
					new Vector3(GameObject.Find ("G").transform.position.x,
					            0.2f,
					            GameObject.Find ("G").transform.position.z);
				nCase=8;
			}
			break;
		case 8:
			GameObject.Find ("G").transform.Translate(0, iDownV * Time.deltaTime, 0);
			GameObject.Find ("star0").transform.Translate(0, iUpV * Time.deltaTime, 0);
			if(GameObject.Find ("G").transform.position.y<0)
			{
				GameObject.Find ("G").transform.position=
					new Vector3(GameObject.Find ("G").transform.position.x,
					            0,
					            GameObject.Find ("G").transform.position.z);
			}
			if(GameObject.Find ("star0").transform.position.y>=0.2f)
			{
				GameObject.Find ("star0").transform.position=
					new Vector3(GameObject.Find ("star0").transform.position.x,
					            0.2f,
					            GameObject.Find ("star0").transform.position.z);
				nCase=9;
			}
			break;
		case 9:
			GameObject.Find ("star0").transform.Translate(0, iDownV * Time.deltaTime, 0);
			GameObject.Find ("star1").transform.Translate(0, iUpV * Time.deltaTime, 0);
			if(GameObject.Find ("star0").transform.position.y<0)
			{
				GameObject.Find ("star0").transform.position=
					new Vector3(GameObject.Find ("star0").transform.position.x,
					            0,
					            GameObject.Find ("star0").transform.position.z);
			}
			if(GameObject.Find ("star1").transform.position.y>=0.2f)
			{
				GameObject.Find ("star1").transform.position=
					new Vector3(GameObject.Find ("star1").transform.position.x,
					            0.2f,
					            GameObject.Find ("star1").transform.position.z);
				nCase=10;
			}
			break;
		case 10:
			GameObject.Find ("star1").transform.Translate(0, iDownV * Time.deltaTime, 0);
			GameObject.Find ("star2").transform.Translate(0, iUpV * Time.deltaTime, 0);
			if(GameObject.Find ("star1").transform.position.y<0)
			{
				GameObject.Find ("star1").transform.position=
					new Vector3(GameObject.Find ("star1").transform.position.x,
					            0,
					            GameObject.Find ("star1").transform.position.z);
			}
			if(GameObject.Find ("star2").transform.position.y>=0.2f)
			{
				GameObject.Find ("star2").transform.position=
					new Vector3(GameObject.Find ("star2").transform.position.x,
					            0.2f,
					            GameObject.Find ("star2").transform.position.z);
				nCase=11;
			}
			break;
		// The last object only falls, and no object rises in this step.
		case 11:
			GameObject.Find ("star2").transform.Translate(0, iDownV * Time.deltaTime, 0);
			if(GameObject.Find ("star2").transform.position.y<0)
			{
				GameObject.Find ("star2").transform.position=
					new Vector3(GameObject.Find ("star2").transform.position.x,
					            0,
					            GameObject.Find ("star2").transform.position.z);
				// The pause is timed from the landing. After case 12, case 0 sees that same fTime
				// already more than 0.2 s old, so each loop has only one 0.2 s pause.
				fTime = Time.time;
				nCase=12;
			}
			break;
		case 12:
			// Wait 0.2 s after the landing, then go back to the start of the sequence.
			if (Time.time - fTime > fTimeCount) {
				nCase=0;
			}
			break;
		}
	}
}

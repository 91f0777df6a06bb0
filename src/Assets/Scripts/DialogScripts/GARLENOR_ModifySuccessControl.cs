/*
 * Runs the result dialog for a name change. It places itself according to the current scene,
 * highlights its OK button and plays the window sound, then closes on Escape or when OK is
 * released.
 */
using System;
using UnityEngine;
using LitJson;

public class GARLENOR_ModifySuccessControl : MonoBehaviour
{
	void Start()
	{
		// This is the name the name-change dialog searches for before opening another result
		// dialog.
		gameObject.name = "ModifySuccessDialog";
		if(GARLENOR_tools.nameCurentScene.Equals("FW_SettingScene"))
		{
			gameObject.transform.position = new Vector3(0, 0, 3.3f);
		}
		else if(GARLENOR_tools.nameCurentScene.Equals("GARLENOR_HaoyouItemScene"))
		{
			gameObject.transform.position = new Vector3(0, 0, -2.3f);
		}
		
		GARLENOR_tools.SetAnimFrame_Button(GameObject.Find("ModifySuccessOK"), "ok", 1);
		GARLENOR_tools.SoundPlay("Sound/window",false, gameObject, 1);
	}
	
	void Update()
	{
		CheckAllClick();
	}
	
	void CheckAllClick()
	{
		int nCaseKongzhi = 0;
		if(Input.GetKeyUp(KeyCode.Escape))
		{
			GARLENOR_tools.SoundPlay("Sound/click",false, gameObject, 1);
			Destroy(gameObject);
		}
		
		nCaseKongzhi = GARLENOR_tools.IsUpBtn(GameObject.Find("ModifySuccessOK"), GameObject.Find("ModifySuccessOK"));
		if( nCaseKongzhi != 0 && nCaseKongzhi == 2)
		{
			Destroy(gameObject);
		}
	}
}

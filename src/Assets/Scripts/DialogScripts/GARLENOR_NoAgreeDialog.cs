/*
 * Runs a one-button notice dialog: it names itself, highlights OK and plays the window sound.
 * Closing it with Escape or OK resets GARLENOR_tools.willSendMsgID to 0.
 */
using UnityEngine;
using LitJson;

public class GARLENOR_NoAgreeDialog : MonoBehaviour
{
	void Start()
	{
		gameObject.name = "notAgreeDialog";
		
		GARLENOR_tools.SetAnimFrame_Button(GameObject.Find("notAgreeOK"), "ok", 1);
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
			// The click sound is attached to the uis object rather than this one, which is
			// destroyed in the same frame.
			GARLENOR_tools.SoundPlay("Sound/click",false, GameObject.Find("uis"), 1);
			GARLENOR_tools.willSendMsgID = 0;
			Destroy(gameObject);
		}
		
		nCaseKongzhi = GARLENOR_tools.IsUpBtn(GameObject.Find("notAgreeOK"), GameObject.Find("notAgreeOK"));
		if( nCaseKongzhi != 0 && nCaseKongzhi == 2)
		{
			GARLENOR_tools.willSendMsgID = 0;
			Destroy(gameObject);
		}
	}
}

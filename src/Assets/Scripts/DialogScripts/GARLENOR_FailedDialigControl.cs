/*
 * Controller for the failure dialog. Start names the object failedDialog and moves it to (0,0,2)
 * in seven FW_ scenes. It also sets the ok button's frame and plays a window sound on the dialog.
 * Each frame, CheckAllClick waits for Escape or for IsUpBtn to report 2 on button_ok. Both paths
 * play a click sound when a uis object exists, unload answer-page assets in GARLENOR_MainScene,
 * reset willSendMsgID and load GARLENOR_WelconScene.
 */
using UnityEngine;

public class GARLENOR_FailedDialigControl : MonoBehaviour {
	void Start () {
        // The rename must come first, because the window sound below finds this object by the name
        // failedDialog.
        transform.gameObject.name = "failedDialog";

        // In any scene outside these seven names, the dialog keeps the position it already has.
        if (GARLENOR_tools.nameCurentScene.Equals("FW_ChoiceChildPacketTypeScene") || GARLENOR_tools.nameCurentScene.Equals("FW_ChoiceChildPacketScene") || GARLENOR_tools.nameCurentScene.Equals("FW_LargeScene")
            || GARLENOR_tools.nameCurentScene.Equals("FW_MatchScene") || GARLENOR_tools.nameCurentScene.Equals("FW_SettingScene") || GARLENOR_tools.nameCurentScene.Equals("FW_ShopScene") || GARLENOR_tools.nameCurentScene.Equals("FW_RealMatchScene"))
        {
            transform.gameObject.transform.position = new Vector3(0,0.0f,2);
        }
        GARLENOR_tools.SetAnimFrame_Button(GameObject.Find("button_ok"), "ok", 1);
        GARLENOR_tools.SoundPlay("Sound/window", false, GameObject.Find("failedDialog"), 1);
       
	}
	
	void Update () {
        CheckAllClick();
	}
    void CheckAllClick()
    {
        int btnused=0;
        if (Input.GetKeyUp(KeyCode.Escape))
        {
            // The click sound needs a uis object and is skipped when none exists in the current
            // scene.
            if (GameObject.Find("uis") != null)
            {
                GARLENOR_tools.SoundPlay("Sound/click", false, GameObject.Find("uis"), 1);

            }
            // In GARLENOR_MainScene, the answer-page control on Main Camera releases its assets
            // before the welcome scene is loaded.
            if (GARLENOR_tools.nameCurentScene.Equals("GARLENOR_MainScene"))
            {
                GameObject.Find("Main Camera").GetComponent<GARLENOR_AnswerPagesControl>().UnLoadAllAssets();
            }
            GARLENOR_tools.nameCurentScene = "GARLENOR_WelconScene";
            GARLENOR_tools.willSendMsgID = 0;
            Application.LoadLevel("GARLENOR_WelconScene");
            // Returning here keeps the button check from also running in the frame where Escape
            // was handled.
            return;
        }
        // button_ok is looked up by name every frame and passed as both arguments.
        btnused=GARLENOR_tools.IsUpBtn(GameObject.Find("button_ok"), GameObject.Find("button_ok"));
        if (btnused!=0)
        {

            switch(btnused)
            {
                case 2:
                    if (GameObject.Find("uis") != null)
                    {
                        GARLENOR_tools.SoundPlay("Sound/click", false, GameObject.Find("uis"), 1);
                       
                    }
                    Debug.Log("kkkkkkkkkkk00");
                    if(GARLENOR_tools.nameCurentScene.Equals("GARLENOR_MainScene"))
                    {
                        GameObject.Find("Main Camera").GetComponent<GARLENOR_AnswerPagesControl>().UnLoadAllAssets();
                    }
                    GARLENOR_tools.nameCurentScene = "GARLENOR_WelconScene";
                    GARLENOR_tools.willSendMsgID = 0;
                    Application.LoadLevel("GARLENOR_WelconScene");
                    break;
            }
            
        }
    }
}

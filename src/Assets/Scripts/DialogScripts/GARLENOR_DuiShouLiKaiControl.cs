/*
 * Dialog controller that closes itself on Escape or when IsUpBtn reports 2 for button_ok. Both
 * paths play a click sound, clear GARLENOR_tools.willSendMsgID and load a scene chosen by whether
 * questionNormalChildId is empty. Start sets up the dialog once, and Update polls input every
 * frame through CheckAllClick.
 */
using UnityEngine;

public class GARLENOR_DuiShouLiKaiControl : MonoBehaviour {

    void Start()
    {
        transform.gameObject.name = "duishoulikaiDialog";
        // The ok button is found as a child of this object, not by a global name search.
        GARLENOR_tools.SetAnimFrame_Button(transform.gameObject.transform.FindChild("button_ok").gameObject, "ok", 1);
        GARLENOR_tools.SoundPlay("Sound/window", false, transform.gameObject, 1);       
    }

    void Update()
    {
        CheckAllClick();
        
    }
    void CheckAllClick()
    {
        int btnused=0;
        if (Input.GetKeyUp(KeyCode.Escape))
        {
            GARLENOR_tools.SoundPlay("Sound/click", false, GameObject.Find("uis"), 1);
            // willSendMsgID is reset to 0 before the dialog leaves the scene.
            GARLENOR_tools.willSendMsgID = 0;
            // An empty questionNormalChildId leads to FW_RealMatchScene, and any other value leads
            // to FW_ChoiceChildPacketTypeScene.
            if (GARLENOR_tools.questionNormalChildId.Equals(string.Empty))
            {
                // nameCurentScene is set before LoadLevel, so the shared field already names the
                // scene being loaded.
                GARLENOR_tools.nameCurentScene = "FW_RealMatchScene";
                Application.LoadLevel("FW_RealMatchScene");
            }
            else
            {
                GARLENOR_tools.nameCurentScene = "FW_ChoiceChildPacketTypeScene";
                Application.LoadLevel("FW_ChoiceChildPacketTypeScene");
            }
        }
        // button_ok is passed as both arguments, and only a result of 2 is acted on below.
        btnused=GARLENOR_tools.IsUpBtn(transform.gameObject.transform.FindChild("button_ok").gameObject, transform.gameObject.transform.FindChild("button_ok").gameObject);
        if (btnused != 0)
        {
            switch (btnused)
            {
                case 2:
                    GARLENOR_tools.SoundPlay("Sound/click", false, GameObject.Find("uis"), 1);
                    GARLENOR_tools.willSendMsgID = 0;
                    if (GARLENOR_tools.questionNormalChildId.Equals(string.Empty))
                    {
                        GARLENOR_tools.nameCurentScene = "FW_RealMatchScene";
                        Application.LoadLevel("FW_RealMatchScene");
                    }
                    else
                    {
                        GARLENOR_tools.nameCurentScene = "FW_ChoiceChildPacketTypeScene";
                        Application.LoadLevel("FW_ChoiceChildPacketTypeScene");
                    }
                    break;
            }
        }
    }
}

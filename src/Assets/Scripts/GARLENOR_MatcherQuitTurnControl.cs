using UnityEngine;

// The script of the prefab "matcherQuitTurn" (the opponent left), made on 61108 with the other's id: OK (Return)
// or Escape leaves the match as duishoulikaiDialog's OK does.
public class GARLENOR_MatcherQuitTurnControl : MonoBehaviour {

    void Start()
    {
        transform.gameObject.name = "matcherQuitTurn";
        GARLENOR_tools.SoundPlay("Sound/window", false, transform.gameObject, 1);
    }

    void Update()
    {
        if (Input.GetKeyUp(KeyCode.Return) || Input.GetKeyUp(KeyCode.Escape))
        {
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
        }
    }
}

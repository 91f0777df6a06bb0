using UnityEngine;

// The script of the prefab "isQuitTurn" (quit this match?) that both match scenes make on Escape: OK (Return)
// sends the leave message 52108, whose answer 61108 ends the match; Escape closes it and the match goes on.
public class GARLENOR_IsQuitTurnControl : MonoBehaviour {

    void Start()
    {
        transform.gameObject.name = "isQuitTurn";
        GARLENOR_tools.SoundPlay("Sound/window", false, transform.gameObject, 1);
    }

    void Update()
    {
        if (Input.GetKeyUp(KeyCode.Return))
        {
            GARLENOR_tools.SoundPlay("Sound/click", false, GameObject.Find("uis"), 1);
            GARLENOR_tools.GetInstance().SendMsg(52108, GARLENOR_tools.userID);
            Destroy(transform.gameObject);
        }
        else if (Input.GetKeyUp(KeyCode.Escape))
        {
            GARLENOR_tools.SoundPlay("Sound/click", false, GameObject.Find("uis"), 1);
            Destroy(transform.gameObject);
        }
    }
}

using UnityEngine;

public class GARLENOR_GameChooseScript : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        // GetComponent searches only this GameObject and returns null when absent.
        GARLENOR_GameSceneControl_Text GameSceneControl_Text = GetComponent<GARLENOR_GameSceneControl_Text>();
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}

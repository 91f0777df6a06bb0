using UnityEngine;

// The script of the prefab "isDownAPK" (a newer version), made on 31017 in the welcome scene: OK (Return) hands the
// new version's address to the system, which downloads and installs it; Escape quits, since the game goes on
// only with an accepted version.
public class GARLENOR_IsDownAPKControl : MonoBehaviour {

    void Start()
    {
        transform.gameObject.name = "isDownAPK";
        GARLENOR_tools.SoundPlay("Sound/window", false, transform.gameObject, 1);
    }

    void Update()
    {
        if (Input.GetKeyUp(KeyCode.Return))
        {
            GARLENOR_tools.SoundPlay("Sound/click", false, GameObject.Find("uis"), 1);
            Application.OpenURL(GARLENOR_tools.urlNewAPK);
        }
        else if (Input.GetKeyUp(KeyCode.Escape))
        {
            GARLENOR_tools.SoundPlay("Sound/click", false, GameObject.Find("uis"), 1);
            Application.Quit();
        }
    }
}

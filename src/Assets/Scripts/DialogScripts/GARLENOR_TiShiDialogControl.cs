using UnityEngine;

// The script of the two plain notice prefabs that the game loads by name, "jiangliSuccessDialog" and
// "weizucetishi": like the other notice dialogs, Escape or Return closes it.
public class GARLENOR_TiShiDialogControl : MonoBehaviour
{
	void Update()
	{
		if(Input.GetKeyUp(KeyCode.Escape) || Input.GetKeyUp(KeyCode.Return))
		{
			GARLENOR_tools.SoundPlay("Sound/click",false, gameObject, 1);
			Destroy(gameObject);
		}
	}
}

using UnityEngine;

// The script of the plain notice prefabs that the game loads by name, "jiangliSuccessDialog", "weizucetishi",
// "addFailTongji" and "addsucessTongji": it stands under the prefab's name, and like the other notice dialogs,
// Escape or Return closes it.
public class GARLENOR_TiShiDialogControl : MonoBehaviour
{
	void Start()
	{
		gameObject.name = gameObject.name.Replace("(Clone)", "");
	}

	void Update()
	{
		if(Input.GetKeyUp(KeyCode.Escape) || Input.GetKeyUp(KeyCode.Return))
		{
			GARLENOR_tools.SoundPlay("Sound/click",false, gameObject, 1);
			Destroy(gameObject);
		}
	}
}

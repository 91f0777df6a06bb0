using UnityEngine;
using System.Collections;

// The ranking scene's controller (FW_MatchScene, on "Main Camera"): asks for the duel (DZ, 21029/21030) and the
// endless-mode (XZ, 21031/21032) boards and shows one of them as FW_RealMatchScript shows its board; Left/Right
// switch the boards, Escape goes back to the main scene.
public class FW_MatchScript : MonoBehaviour {

	public static int nStarIndex;

	private GARLENOR_ServerControl_All mGARLENOR_ServerControl_All = null;
	public GameObject connectServerFailedObj = null;
	private int nDialogDelay;
	private int nCase;
	private int nBoardIdx;
	private Sprite[] headIcon;
	//[0] DZ, [1] XZ: name&&score&&headId&&... and my score&&position&&name&&
	private ArrayList[] alScoreList = new ArrayList[]{ new ArrayList(), new ArrayList() };
	private ArrayList[] alMyScore = new ArrayList[]{ new ArrayList(), new ArrayList() };

	void Start () {
		mGARLENOR_ServerControl_All = GARLENOR_tools.GetInstance();
		headIcon = Resources.LoadAll<Sprite>("PersonHead");

		if (!FW_SettingScript.bBGMusic)
			GetComponents<AudioSource>()[0].Stop();

		nCase = 0;
		ReflashBoard();
	}

	void Update () {
		if (GARLENOR_tools.boolDialog_Show()) {
			nDialogDelay = 10;
			return;
		}
		if (nDialogDelay > 0) {
			--nDialogDelay;
			return;
		}

		mGARLENOR_ServerControl_All.reConnect(ref mGARLENOR_ServerControl_All, ref connectServerFailedObj);

		if (mGARLENOR_ServerControl_All != null)
			mGARLENOR_ServerControl_All.peer.Service();

		if (nCase == 0 && GARLENOR_tools.ActorNr != -10) {
			mGARLENOR_ServerControl_All.SendMsg(21029, GARLENOR_tools.userID);
			mGARLENOR_ServerControl_All.SendMsg(21030, GARLENOR_tools.userID);
			mGARLENOR_ServerControl_All.SendMsg(21031, GARLENOR_tools.userID);
			mGARLENOR_ServerControl_All.SendMsg(21032, GARLENOR_tools.userID);
			nCase = 1;
		}

		if (IsUpKey(KeyCode.LeftArrow) == 1 || IsUpKey(KeyCode.RightArrow) == 1) {
			nBoardIdx = IsUpKey(KeyCode.LeftArrow) == 1 ? 0 : 1;
			ReflashBoard();
		} else if (IsUpKey(KeyCode.Escape) == 1) {
			GARLENOR_tools.nameCurentScene = "GARLENOR_MainScene";
			Application.LoadLevel("GARLENOR_MainScene");
		}
	}

	public void ReadDZScoreList(string str) {
		alScoreList[0] = ReadFields(str);
		ReflashBoard();
	}

	public void ReadMyDZScore(string str) {
		alMyScore[0] = ReadFields(str);
		ReflashBoard();
	}

	public void ReadXZScoreList(string str) {
		alScoreList[1] = ReadFields(str);
		ReflashBoard();
	}

	public void ReadMyXZScore(string str) {
		alMyScore[1] = ReadFields(str);
		ReflashBoard();
	}

	//The fields of "a&&b&&c&&", read as FW_RealMatchScript's ReadBSScoreList reads them.
	private ArrayList ReadFields(string strMsg) {
		ArrayList al = new ArrayList();
		string str = string.Empty;
		int i = 0;

		while (i + 1 < strMsg.Length) {
			if (strMsg.Substring(i, 1) != "&")
				str += strMsg.Substring(i++, 1);
			else {
				al.Add(str);
				i = i + 2;
				str = string.Empty;
			}
		}
		return al;
	}

	//Top three (Luser, heads LPersonHead), ranks 4-8 (Lscore5..9) and my rank, as FW_RealMatchScript's ReflashPage00.
	private void ReflashBoard() {
		ArrayList al = alScoreList[nBoardIdx];
		ArrayList alMy = alMyScore[nBoardIdx];
		string strMyName = alMy.Count > 2 ? alMy[2].ToString() : string.Empty;

		for (int i = 0; i < 8; i++) {
			GameObject goName = GameObject.Find(i < 3 ? "Luser" + i + "Name" : "Lscore" + (i + 2) + "Name");
			GameObject goValue = GameObject.Find(i < 3 ? "Luser" + i + "Value" : "Lscore" + (i + 2) + "Value");
			bool bShow = i * 3 + 2 < al.Count;

			goName.renderer.enabled = bShow;
			goValue.renderer.enabled = bShow;

			if (i < 3) {
				GameObject LPersonHead = GameObject.Find("LPersonHead" + i);

				if (LPersonHead == null) {
					LPersonHead = new GameObject();
					LPersonHead.AddComponent<SpriteRenderer>();
					LPersonHead.transform.localScale = new Vector3(0.38f, 0.38f, 0.38f);
					LPersonHead.transform.position = new Vector3(-4.6f + i * 1.5f, 0.75f, 7f);
					LPersonHead.name = "LPersonHead" + i;
				}
				LPersonHead.renderer.enabled = bShow;
				if (bShow)
					LPersonHead.GetComponent<SpriteRenderer>().sprite = headIcon[int.Parse(al[i * 3 + 2].ToString())];
			}
			if (!bShow)
				continue;

			goName.GetComponent<TextMesh>().text = i < 3 ? al[i * 3].ToString() : (i + 1) + " " + al[i * 3];
			goValue.GetComponent<TextMesh>().text = al[i * 3 + 1].ToString();

			Color color = al[i * 3].ToString() == strMyName ? new Color(1f, 0, 0) : i < 3 ? new Color(0f, 0, 0) : new Color(1f, 1f, 1f);
			goName.GetComponent<TextMesh>().color = color;
			goValue.GetComponent<TextMesh>().color = color;
		}

		GameObject.Find("scoreMyValue").renderer.enabled = alMy.Count > 1 && float.Parse(alMy[0].ToString()) != 0.0f;
		if (GameObject.Find("scoreMyValue").renderer.enabled) {
			if (int.Parse(alMy[1].ToString()) <= 50)
				GameObject.Find("scoreMyValue").GetComponent<TextMesh>().text = FW_WordSources.strSSDSD + alMy[1] + FW_WordSources.strSSDSD2 + alMy[0];
			else
				GameObject.Find("scoreMyValue").GetComponent<TextMesh>().text = FW_WordSources.strRankOut50;
		}

		GameObject.Find("left_blue").renderer.enabled = nBoardIdx == 1;
		GameObject.Find("right_blue").renderer.enabled = nBoardIdx == 0;
	}

	public int IsUpKey(KeyCode key) {
		if (Input.GetKeyUp(key))
			return 1;
		return 0;
	}
}

using UnityEngine;

// The ranking scene's controller (FW_MatchScene, on "Main Camera").
public class FW_MatchScript : MonoBehaviour {

	public static int nStarIndex;

	public void ReadDZScoreList(string str) {
	}

	public void ReadMyDZScore(string str) {
	}

	public void ReadXZScoreList(string str) {
	}

	public void ReadMyXZScore(string str) {
	}
}

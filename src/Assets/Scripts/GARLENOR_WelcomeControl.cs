using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using LitJson;

// The welcome scene's controller (GARLENOR_WelconScene, on "Main Camera"): connects and joins, checks the
// version (21017 -> 31017 sets nCase to -20), loads the user, the packets with their star pictures, the child
// packets, the announcements, the contest (its state, ids and poster) and the friends, then opens the main scene.
public class GARLENOR_WelcomeControl : MonoBehaviour {

	public int nCase = 0;
	public GameObject connectServerFailedObj;
	private GameObject failedDialogObj;
	private GARLENOR_ServerControl_All mGARLENOR_ServerControl_All;
	private WWW www;
	private float fTimeBeginWWW;
	private float fTimeCountWWW = 15.0f;
	private int nPicture;

	void Start () {
		GARLENOR_tools.nameCurentScene = "GARLENOR_WelconScene";
		mGARLENOR_ServerControl_All = GARLENOR_tools.GetInstance();
		FW_SettingScript.bBGMusic = PlayerPrefs.GetString("BGMusic","true") == "true";
		FW_SettingScript.bSound = PlayerPrefs.GetString("Sound","true") == "true";
		FW_SettingScript.bNewFriendHint = PlayerPrefs.GetString("NewFriend","false") == "true";
		FW_SettingScript.bDontChallenge = PlayerPrefs.GetString("DontChallenge","false") == "true";
		nCase = 0;
	}

	void Update () {
		switch(nCase)
		{
		case 0:
			if (!mGARLENOR_ServerControl_All.ServerConnected)
			{
				mGARLENOR_ServerControl_All.sceneFirstConnect(ref mGARLENOR_ServerControl_All, ref connectServerFailedObj, ref nCase, 0);
			}
			else
			{
				mGARLENOR_ServerControl_All.connectTimes = 0;
				nCase = 1;
			}
			break;
		case 1:
			if (GARLENOR_tools.ActorNr != -10)
			{
				mGARLENOR_ServerControl_All.SendMsg(21017);
				nCase = 2;
			}
			break;
		case 2:
			ReSend();
			break;
		case -20:
			GetWWW(GARLENOR_tools.urlGetUserAllMSG + GARLENOR_tools.userID, -21);
			break;
		case -21:
			if (IsWWWOver())
			{
				JsonData[] jd = JsonMapper.ToObject<JsonData[]>(www.text);
				GARLENOR_tools.userName = jd[0]["nickname"].ToString();
				GARLENOR_tools.userHeadID = jd[0]["headID"].ToString();
				GARLENOR_tools.userMoney = jd[0]["gold"].ToString();
				GARLENOR_tools.ExperienceNum = long.Parse(jd[0]["experience"].ToString());
				GARLENOR_tools.userWin = jd[0]["win"].ToString();
				GARLENOR_tools.userLose = jd[0]["lost"].ToString();
				GARLENOR_tools.userDraw = jd[0]["draw"].ToString();
				GetWWW(GARLENOR_tools.urlGetPacketsMSG, -22);
			}
			break;
		case -22:
			if (IsWWWOver())
			{
				JsonData[] jd = JsonMapper.ToObject<JsonData[]>(www.text);
				GARLENOR_tools.allGARLENOR_PacketInfo = new List<GARLENOR_PacketInfo>();
				for (int i = 0; i < jd.Length; i++)
				{
					GARLENOR_PacketInfo mPacketInfo = new GARLENOR_PacketInfo();
					mPacketInfo.id = jd[i]["id"].ToString();
					mPacketInfo.package = jd[i]["package"].ToString();
					mPacketInfo.name = jd[i]["name"].ToString();
					mPacketInfo.nameStar0 = jd[i]["nameStar0"].ToString();
					mPacketInfo.nameStar1 = jd[i]["nameStar1"].ToString();
					mPacketInfo.nameStar2 = jd[i]["nameStar2"].ToString();
					GARLENOR_tools.allGARLENOR_PacketInfo.Add(mPacketInfo);
				}
				nPicture = 0;
				nCase = -23;
			}
			break;
		case -23:
			if (nPicture < GARLENOR_tools.allGARLENOR_PacketInfo.Count * 3)
				GetWWW2(StarName(nPicture), -24);
			else
				GetWWW(GARLENOR_tools.urlgetAllChildPacket, -25);
			break;
		case -24:
			if (IsWWWOver())
			{
				GARLENOR_tools.SaveFile(GARLENOR_tools.filePath_Down, "/" + StarName(nPicture), "png", www.bytes);
				nPicture++;
				nCase = -23;
			}
			break;
		case -25:
			if (IsWWWOver())
			{
				JsonData[] jd = JsonMapper.ToObject<JsonData[]>(www.text);
				int nCount = GARLENOR_tools.allGARLENOR_PacketInfo.Count;
				GARLENOR_tools.allGARLENOR_ChildPicData = new List<GARLENOR_ChildPicData>[nCount];
				FW_ChoiceChildPacketScript.alHavePacketID = new ArrayList[nCount];
				for (int i = 0; i < nCount; i++)
				{
					GARLENOR_tools.allGARLENOR_ChildPicData[i] = new List<GARLENOR_ChildPicData>();
					FW_ChoiceChildPacketScript.alHavePacketID[i] = new ArrayList();
					for (int j = 0; j < jd.Length; j++)
					{
						if (jd[j]["packetId"].ToString() == GARLENOR_tools.allGARLENOR_PacketInfo[i].id)
						{
							GARLENOR_ChildPicData mChildPicData = new GARLENOR_ChildPicData();
							mChildPicData.filePath = GARLENOR_tools.allStrWWW2 + jd[j]["filePath"].ToString();
							GARLENOR_tools.allGARLENOR_ChildPicData[i].Add(mChildPicData);
						}
					}
				}
				GetWWW(GARLENOR_tools.urlGetGonggaoList + GARLENOR_tools.userID, -26);
			}
			break;
		case -26:
			if (IsWWWOver())
			{
				JsonData[] jd = JsonMapper.ToObject<JsonData[]>(www.text);
				GARLENOR_tools.allGonggaoList = new List<GARLENOR_GonggaoData>();
				for (int i = 0; i < jd.Length; i++)
				{
					GARLENOR_GonggaoData mGonggaoData = new GARLENOR_GonggaoData();
					mGonggaoData.notice = jd[i]["notice"].ToString();
					mGonggaoData.isNew = jd[i]["isNew"].ToString();
					GARLENOR_tools.allGonggaoList.Add(mGonggaoData);
				}
				GetWWW("match.php?action=get", -27);
			}
			break;
		case -27:
			if (IsWWWOver())
			{
				JsonData[] jd = JsonMapper.ToObject<JsonData[]>(www.text);
				FW_RealMatchScript.strMatchState = jd[0]["stat"].ToString();
				FW_RealMatchScript.strMacthID = jd[0]["matchId"].ToString();
				FW_RealMatchScript.strMatchPackageID = jd[0]["packageId"].ToString();
				FW_RealMatchScript.strMatchPath = jd[0]["pic"].ToString();
				GARLENOR_MatchGameTongJiControl.numAnswerTotal = int.Parse(jd[0]["questionNum"].ToString());
				GetWWW2(FW_RealMatchScript.strMatchPath, -28);
			}
			break;
		case -28:
			if (IsWWWOver())
			{
				GARLENOR_tools.SaveFile(GARLENOR_tools.filePath_Down, "/" + FW_RealMatchScript.strMatchPath, "png", www.bytes);
				GetWWW(GARLENOR_tools.urlGetFriendsMSG + GARLENOR_tools.userID, -29);
			}
			break;
		case -29:
			if (IsWWWOver())
			{
				JsonData[] jd = JsonMapper.ToObject<JsonData[]>(www.text);
				GARLENOR_tools.allFriendsList = new List<GARLENOR_FriendsData>();
				for (int i = 0; i < jd.Length; i++)
				{
					GARLENOR_FriendsData mFriendsData = new GARLENOR_FriendsData();
					mFriendsData.userID = jd[i]["userId"].ToString();
					mFriendsData.fNickName = FriendField(jd[i], "nickname", string.Empty);
					mFriendsData.fGold = FriendField(jd[i], "gold", "0");
					mFriendsData.fHeadID = FriendField(jd[i], "headID", "0");
					mFriendsData.fIsNew = FriendField(jd[i], "isNew", "0");
					mFriendsData.fTotalExp = FriendField(jd[i], "experience", "0");
					mFriendsData.fTotalDraw = FriendField(jd[i], "draw", "0");
					mFriendsData.fTotalLose = FriendField(jd[i], "lost", "0");
					mFriendsData.fTotalWin = FriendField(jd[i], "win", "0");
					mFriendsData.fYouDraw = FriendField(jd[i], "youdraw", "0");
					mFriendsData.fYouLose = FriendField(jd[i], "youlost", "0");
					mFriendsData.fYouWin = FriendField(jd[i], "youwin", "0");
					GARLENOR_tools.allFriendsList.Add(mFriendsData);
				}
				GARLENOR_tools.nameCurentScene = "GARLENOR_MainScene";
				Application.LoadLevel("GARLENOR_MainScene");
				nCase = 3;
			}
			break;
		}
		if (mGARLENOR_ServerControl_All != null)
		{
			mGARLENOR_ServerControl_All.peer.Service();
		}
	}

	// The version check is re-sent by the same watchdog the other scenes run.
	void ReSend()
	{
		if (!mGARLENOR_ServerControl_All.willReSend)
			return;
		if (Time.time - mGARLENOR_ServerControl_All.beginTimePre > mGARLENOR_ServerControl_All.countTimePre && mGARLENOR_ServerControl_All.statusPre == 0)
		{
			mGARLENOR_ServerControl_All.statusPre = -1;
			mGARLENOR_ServerControl_All.peer.Disconnect();
		}
		if (Time.time - mGARLENOR_ServerControl_All.beginTimePre > mGARLENOR_ServerControl_All.countTimePre2)
		{
			if (mGARLENOR_ServerControl_All.ServerConnected && GARLENOR_tools.ActorNr != -10 && mGARLENOR_ServerControl_All.statusPre != 1)
			{
				mGARLENOR_ServerControl_All.SendMsg(mGARLENOR_ServerControl_All.msgIDPre, mGARLENOR_ServerControl_All.msgStrPre);
			}
			else if (!mGARLENOR_ServerControl_All.ServerConnected)
			{
				nCase = 0;
			}
		}
	}

	// A friend's field as the friends screen reads it: a null or empty one gives strEmpty.
	string FriendField(JsonData jd, string key, string strEmpty)
	{
		return jd[key] == null || jd[key].ToString().Equals(string.Empty) ? strEmpty : jd[key].ToString();
	}

	string StarName(int nIndex)
	{
		GARLENOR_PacketInfo mPacketInfo = GARLENOR_tools.allGARLENOR_PacketInfo[nIndex / 3];
		return nIndex % 3 == 0 ? mPacketInfo.nameStar0 : nIndex % 3 == 1 ? mPacketInfo.nameStar1 : mPacketInfo.nameStar2;
	}

	void GetWWW(string url, int nNextCase)
	{
		www = new WWW(GARLENOR_tools.allStrWWW + url);
		fTimeBeginWWW = Time.fixedTime;
		nCase = nNextCase;
	}

	void GetWWW2(string name, int nNextCase)
	{
		www = new WWW(GARLENOR_tools.allStrWWW2 + name);
		fTimeBeginWWW = Time.fixedTime;
		nCase = nNextCase;
	}

	bool IsWWWOver()
	{
		if (www.isDone && www.error == null)
			return true;
		if (www.error != null || Time.fixedTime - fTimeBeginWWW > fTimeCountWWW)
		{
			if (failedDialogObj == null)
				failedDialogObj = (GameObject)Instantiate(Resources.Load("failedDialog"));
			nCase = 3;
		}
		return false;
	}
}

using UnityEngine;
using System;
using System.Collections.Generic;
using System.Security.Cryptography;
using LitJson;
public class GARLENOR_HaoyouItemControl1027 : MonoBehaviour
{
//switch logo
	public int nCase = 0;
//loading dialog
	GameObject loadingDialogObj;
//failed Dialog
	public GameObject failedDialogObj;
//好友集合
	public List<GameObject> friendsList;
	private GARLENOR_ServerControl_All mGARLENOR_ServerControl_All;
	private int connectTimes = 0;
	int nCaseAnJian = 1;
	int nCaseAnJian_pre = 1;
	int nIndexLine = 0;
	bool isFirst = true;
//退出键
	bool bPlayBack = false;  		// 退出键是否正在播放
	int nBackKeyCase = 0;		// 退出键当前播放的阶段
	int fBackKeyTimer = 0;		// 退出键播放计数
	//好友显示索引
	private int indexMove = 0;
	private bool backMoving = false;
	private bool nextMoving = false;
//
	public bool boolWillSend21002 = true;
	public float countTimeWillSend21002 = 15f;
	public float beginTimeWillSend21002 = 0f;
//
	float beginOpenUrl = 0f;
	float timeOpenUrl = 5f;
//好友user_id
	string friendId_haoyouItem = "-1";
//
	float fTimeBeginSendmsg21027 = 0f;
	float fTimeSendmsg21027 = 15f;		//发送21027的间隔
//新好友
	public bool hasNewFriend = false;
	//标记所有好友为老朋友
	WWW wwwMarkAllFriendsStatus;
	int nCaseMarkAllFriendsStatus = 0;
	float nTimeMarkAllFriendsStatus = 0f;
	float fTimeMarkAllFriendsStatus = 15f;
	JsonData jd_MarkAllFriendsStatus;
    //获取所有好友信息URL
    WWW wwwGetFriendsMSG;
    int nCaseGetFriendsMSG = 0;
    float nTimeGetFriendsMSG = 0f;
    float fTimeGetFriendsMSG = 20f;
    JsonData[] jd_GetFriendsMSG;
    //添加好友
    WWW wwwAddFriend;
    int nCaseAddFriend = 0;
    float nTimeAddFriend = 0f;
    float fTimeAddFriend = 15f;
    JsonData jd_AddFriend;
    //删除好友
    WWW wwwDeleteFriend;
    int nCaseDeleteFriend = 0;
    float nTimeDeleteFriend = 0f;
    float fTimeDeleteFriend = 15f;
    JsonData jd_DeleteFriend;
	
	bool isLeftKeyDown = false;			// 左键是否按下
	bool isRightKeyDown = false;			// 右键是否按下
	bool isUpKeyDown = false;			// 上键是否按下
	bool isDownKeyDown = false;			// 下键是否按下
	//
	AudioSource[] sounds = new AudioSource[2];
	float preTime;
	//
	int nGameIndex;
	//
	GameObject objClick;
	// Use this for initialization
	void Start ()
	{
		mGARLENOR_ServerControl_All = GARLENOR_tools.GetInstance();
		Init();
	}
	
	// Update is called once per frame
	void Update ()
	{
		if(mGARLENOR_ServerControl_All != null && mGARLENOR_ServerControl_All.peer != null)
		{
			mGARLENOR_ServerControl_All.peer.Service();
		}
		if(nCase > 1)
		{
			mGARLENOR_ServerControl_All.reConnect(ref mGARLENOR_ServerControl_All,ref failedDialogObj);
		}
		if(GARLENOR_tools.boolDialog_Show())
		{
			
		}else if(Input.GetKeyUp(KeyCode.Escape))
		{
			GARLENOR_tools.SoundPlay("Sound/click",false,GameObject.Find("uis"),1);
			if(nCaseAnJian == GARLENOR_tools.allFriendsList.Count + 4)
			{
				nCaseAnJian = nCaseAnJian_pre;
			}else if(GameObject.Find("friendadddialog").transform.position.x == 0)
			{
				Disablefriendadddialog();
				nCaseAnJian = nCaseAnJian_pre;
			}else if(GameObject.Find("deletedialog").transform.position.x == 0)
			{
				Disabledeletedialog();
				nCaseAnJian = nCaseAnJian_pre;
			}else
			{
				GARLENOR_tools.nameCurentScene = "GARLENOR_MainScene"; 
				Application.LoadLevel("GARLENOR_MainScene");
			}
			return;
		}
		switch(nCase)
		{
		case 0://本阶段进行连接服务器
			{
				if(!mGARLENOR_ServerControl_All.ServerConnected)
				{
					mGARLENOR_ServerControl_All.sceneFirstConnect(ref mGARLENOR_ServerControl_All,ref failedDialogObj,ref nCase,1);
				}else
				{
					mGARLENOR_ServerControl_All.connectTimes = 0;
					nCase = 7;//
				}
				break;
			}
		case -1:
			if(GameObject.Find("friendadddialog").transform.position.x == 0)
			{
				MarkAllFriendsStatus(5);
			}else
			{
				nCase = 5;
			}
			break;
		case 1://界面切换动作结束，本阶段允许操作
			if(loadingDialogObj != null)
			{
				if(hasNewFriend)
				{
					GetFriendsMSG(7);
				}
				return;
			}
			else
			{
				if(backMoving)
				{
					moveToBack();
				}else
				if(nextMoving)
				{
					moveToNext();
				}else
				{
					if(GARLENOR_tools.boolDialog_Show())
					{
					}else
					{
						CheckAllClick();
						CheckGameIndexAndUpdate();
						SetKeyDown();
					}
					ShowFriendsControl();
					if(indexMove == 0)
					{
						if(nCaseAnJian == 1)//
						{
							GARLENOR_tools.SetAnimFrame_Button(GameObject.Find("up_red"),"garlenor/up",3);
						}else
						{
							GARLENOR_tools.SetAnimFrame_Button(GameObject.Find("up_red"),"garlenor/up",2);
						}
						if(nCaseAnJian == 1)
						{
							GameObject.Find("up_red").transform.localScale = new Vector3(1.1f,1.1f,1);
						}else
						{
							GameObject.Find("up_red").transform.localScale = new Vector3(1,1,1);
						}
					}else
					{
						GameObject.Find("up_red").transform.localScale = new Vector3(1,1,1);
						if(nCaseAnJian == 1)//
						{
							GARLENOR_tools.SetAnimFrame_Button(GameObject.Find("up_red"),"garlenor/up",1);
						}else
						{
							GARLENOR_tools.SetAnimFrame_Button(GameObject.Find("up_red"),"garlenor/up",0);
						}
					}
					if(indexMove >= (GARLENOR_tools.allFriendsList.Count - 4)/ 3)
					{
						if(nCaseAnJian == GARLENOR_tools.allFriendsList.Count + 2)//
						{
							GARLENOR_tools.SetAnimFrame_Button(GameObject.Find("down_red"),"garlenor/down",3);
						}else
						{
							GARLENOR_tools.SetAnimFrame_Button(GameObject.Find("down_red"),"garlenor/down",2);
						}
						if(nCaseAnJian == GARLENOR_tools.allFriendsList.Count + 2)
						{
							GameObject.Find("down_red").transform.localScale = new Vector3(1.1f,1.1f,1);
						}else
						{
							GameObject.Find("down_red").transform.localScale = new Vector3(1,1,1);
						}
					}else
					{
						GameObject.Find("down_red").transform.localScale = new Vector3(1,1,1);
						if(nCaseAnJian == GARLENOR_tools.allFriendsList.Count + 2)//
						{
							GARLENOR_tools.SetAnimFrame_Button(GameObject.Find("down_red"),"garlenor/down",1);
						}else
						{
							GARLENOR_tools.SetAnimFrame_Button(GameObject.Find("down_red"),"garlenor/down",0);
						}
					}
				}
			}
			if(nCaseAnJian != 0)
			{
				bPlayBack = false;
			}
			BackKeyClip();
			ShowFriendMsg(nCaseAnJian - 2);
			if(nCaseAnJian != GARLENOR_tools.allFriendsList.Count + 4)
			{
				nCaseAnJian_pre = nCaseAnJian;
			}
			if(nCaseAnJian_pre == GARLENOR_tools.allFriendsList.Count + 4)
			{
				nCaseAnJian_pre = GARLENOR_tools.allFriendsList.Count + 3;
			}
			if(boolWillSend21002)
			{
				if(Time.time - beginTimeWillSend21002 > countTimeWillSend21002 && friendsList.Count > 0)
				{
					mGARLENOR_ServerControl_All.SendMsg(21002);
					beginTimeWillSend21002 = Time.time;
					boolWillSend21002 = false;
				}
			}
			if(mGARLENOR_ServerControl_All.ServerConnected && Time.time - fTimeBeginSendmsg21027 > fTimeSendmsg21027)
			{
				fTimeBeginSendmsg21027 = Time.time;
				mGARLENOR_ServerControl_All.SendMsg(21027,GARLENOR_tools.userID);
			}
			if(hasNewFriend)
			{
				GetFriendsMSG(7);
			}
			break;
		case 2://添加新好友（开启避免错误操作的屏蔽延时），本阶段延时
			if(Time.time - beginOpenUrl > timeOpenUrl)
			{
				nCase = 6;
			}
			break;
		case 3://删除好友，收包后切换至阶段4
			DeleteFriend(4,friendId_haoyouItem);
			break;
		case 4://获取所有好友信息
			GetFriendsMSG(7);
			break;
		case 7://提示获取到新好友，切换至执行标记所有好友为老朋友的阶段
			{
				for(int i = 0;i < GARLENOR_tools.allFriendsList.Count;i++)
				{
					if(GARLENOR_tools.allFriendsList[i].fIsNew.Equals("1"))
					{//
						friendId_haoyouItem = GARLENOR_tools.allFriendsList[i].userID;
						Showfriendadddialog(GARLENOR_tools.allFriendsList[i].fNickName);
					}
				}
				if(FW_SettingScript.bNewFriendHint)
				{
				}else
				{//新好友提示关闭时
					Disablefriendadddialog();
				}
				ShowFriendMsg(nCaseAnJian - 2);
				hasNewFriend = false;
				nCase = -1;
			}
			break;
		case 8:
			nCase = 9;
			break;
		case 9://本阶段正常游戏
			break;
		case 5://创建人物头像对象
			{
				CreatFriendObjs();
				//
				if(loadingDialogObj != null)
				{
					Destroy(loadingDialogObj);
				}
				nCase = 9;
			}
			break;
		case 6://未阅读状态回归全部人物头像
			{
				MarkAllFriendsStatus(4);
			}
			break;
		default:
			//finish switch/////////
			break;
		}
	}
	void Init()
	{
		Disabledeletedialog();
		Disablefriendadddialog();
		ShowFriendMsg(nCaseAnJian - 2);
		//
		GARLENOR_tools.SoundPlay("Sound/uibgm",true,GameObject.Find("Main Camera"),0);
		//
		GameObject.Find("no_pal").renderer.enabled = false;
		GameObject.Find("no_pal_info").renderer.enabled = false;
	}
	void CreatFriendObjs()
	{
		if(friendsList != null)
		{
			if(friendsList.Count > 0)
			{
				for(int i = 0;i < friendsList.Count;i++)
				{
					if(friendsList[i] != null)
					{
						Destroy(friendsList[i]);
					}
				}
			}
		}
		if(GARLENOR_tools.allFriendsList.Count == 0)
		{
			HideGameObject(GameObject.Find("head"));
			HideGameObject(GameObject.Find("texts"));
			GARLENOR_tools.SetAnimFrame_Button(GameObject.Find("pal_info"),"garlenor/haoyouItem0",1);
			GameObject.Find("no_pal").renderer.enabled = true;
			GameObject.Find("no_pal_info").renderer.enabled = true;
		}else
		{
			ShowGameObject(GameObject.Find("head"));
			ShowGameObject(GameObject.Find("texts"));
			GARLENOR_tools.SetAnimFrame_Button(GameObject.Find("pal_info"),"garlenor/haoyouItem0",0);
			GameObject.Find("no_pal").renderer.enabled = false;
			GameObject.Find("no_pal_info").renderer.enabled = false;
		}
		friendsList = new List<GameObject>();
		for(int i = 0;i < GARLENOR_tools.allFriendsList.Count;i++)
		{
			GameObject obj = (GameObject)Instantiate(Resources.Load("haoyouitemhead"));
			obj.name = "haoyouitemhead" + i;
			ShowFriendsControl();
			obj.transform.parent = GameObject.Find("headItems").transform;
			if(GARLENOR_tools.allFriendsList[i].fNickName.Length > 7)
			{
				obj.transform.FindChild("name").GetComponent<TextMesh>().text = GARLENOR_tools.allFriendsList[i].fNickName.Substring(0,7) + "..";
			}else
			{
				obj.transform.FindChild("name").GetComponent<TextMesh>().text = GARLENOR_tools.allFriendsList[i].fNickName;
			}
			GARLENOR_tools.SetAnimFrame_Button(obj.transform.FindChild("headImg").gameObject,"PersonHead",int.Parse(GARLENOR_tools.allFriendsList[i].fHeadID));
			friendsList.Add(obj);
		}
	}
	public void SetFriendsOrder_Status(string strOrder)
	{
		int size = int.Parse(strOrder.Substring(0,1)) * 10 + int.Parse(strOrder.Substring(1,1));
		if(size <= 1)
			return;
		List<GARLENOR_FriendsData> allFriendsList_Old = new List<GARLENOR_FriendsData>();
		List<GARLENOR_FriendsData> allFriendsList_New = new List<GARLENOR_FriendsData>();
		List<GARLENOR_FriendsData> allFriendsList_New_Weidu = new List<GARLENOR_FriendsData>();
		//
		List<GameObject> friendsList_Old = new List<GameObject>();
		List<GameObject> friendsList_New = new List<GameObject>();
		List<GameObject> friendsList_New_Weidu = new List<GameObject>();
		//
		if(size > 0)
		{
			for(int i = 0;i < size;i++)
			{
				if(int.Parse(strOrder.Substring(1 + (i + 1) * 33,1)) > 2)
				{//新好友已未读
					friendsList_New.Add(friendsList[i]);
					allFriendsList_New.Add(GARLENOR_tools.allFriendsList[i]);
				}else if(int.Parse(strOrder.Substring(1 + (i + 1) * 33,1)) == 2)
				{//新好友已读
					friendsList_New_Weidu.Add(friendsList[i]);
					allFriendsList_New_Weidu.Add(GARLENOR_tools.allFriendsList[i]);
				}else if(int.Parse(strOrder.Substring(1 + (i + 1) * 33,1)) == 1)
				{//老好友新状态，设置为未阅读
					friendsList_New.Add(friendsList[i]);
					allFriendsList_New.Add(GARLENOR_tools.allFriendsList[i]);
				}else if(int.Parse(strOrder.Substring(1 + (i + 1) * 33,1)) == 0)
				{//老好友无新状态
					friendsList_Old.Add(friendsList[i]);
					allFriendsList_Old.Add(GARLENOR_tools.allFriendsList[i]);
				}
			}
		}
		friendsList.Clear();
		GARLENOR_tools.allFriendsList.Clear();
		if(allFriendsList_Old.Count > 0)
		{
			for(int i = 0;i < allFriendsList_Old.Count;i++)
			{
				friendsList.Add(friendsList_Old[i]);
				GARLENOR_tools.allFriendsList.Add(allFriendsList_Old[i]);
			}
		}
		if(allFriendsList_New.Count > 0)
		{
			for(int i = 0;i < allFriendsList_New.Count;i++)
			{
				friendsList.Add(friendsList_New[i]);
				GARLENOR_tools.allFriendsList.Add(allFriendsList_New[i]);
			}
		}
		if(allFriendsList_New_Weidu.Count > 0)
		{
			for(int i = 0;i < allFriendsList_New_Weidu.Count;i++)
			{
				friendsList.Add(friendsList_New_Weidu[i]);
				GARLENOR_tools.allFriendsList.Add(allFriendsList_New_Weidu[i]);
			}
		}
		for(int i = 0;i < friendsList.Count;i++)
		{
			friendsList[i].name = "haoyouitemhead" + i;
		}
	}
	void ShowFriendMsg(int nIndex)
	{
		if(GARLENOR_tools.allFriendsList != null)
		{
			if(nCaseAnJian == GARLENOR_tools.allFriendsList.Count + 4 && GARLENOR_tools.allFriendsList.Count > 0 && nCaseAnJian_pre - 2 >= 0 && nCaseAnJian_pre - 2 < GARLENOR_tools.allFriendsList.Count)
			{//点击增、删时显示前一个选择有效好友
				nIndex = nCaseAnJian_pre - 2;
				//head control
				ShowGameObject(GameObject.Find("head"));
				ShowGameObject(GameObject.Find("texts"));
				GARLENOR_tools.SetAnimFrame_Button(GameObject.Find("pal_info"),"garlenor/haoyouItem0",0);
				//textMesh
				if(GARLENOR_tools.userName.Length > 7)
				{
					GameObject.Find("texts").transform.FindChild("headchoosename").GetComponent<TextMesh>().text = GARLENOR_tools.userName.Substring(0,7) + "..";
				}else
				{
					GameObject.Find("texts").transform.FindChild("headchoosename").GetComponent<TextMesh>().text = GARLENOR_tools.userName;
				}
				//
				GameObject.Find("headchooseTotallose").GetComponent<TextMesh>().text = GARLENOR_tools.allFriendsList[nIndex].fTotalLose;
				GameObject.Find("headchooseTotalwin").GetComponent<TextMesh>().text = GARLENOR_tools.allFriendsList[nIndex].fTotalWin;
				GameObject.Find("headchooseVslose").GetComponent<TextMesh>().text = GARLENOR_tools.allFriendsList[nIndex].fYouWin;
				GameObject.Find("headchooseVswin").GetComponent<TextMesh>().text = GARLENOR_tools.allFriendsList[nIndex].fYouLose;
				GameObject.Find("goldnum").GetComponent<TextMesh>().text = GARLENOR_tools.allFriendsList[nIndex].fGold;
				if(GARLENOR_tools.allFriendsList[nIndex].fNickName.Length > 7)
				{
					GameObject.Find("headchoose").transform.FindChild("name").GetComponent<TextMesh>().text = GARLENOR_tools.allFriendsList[nIndex].fNickName.Substring(0,7) + "..";
				}else
				{
					GameObject.Find("headchoose").transform.FindChild("name").GetComponent<TextMesh>().text = GARLENOR_tools.allFriendsList[nIndex].fNickName;
				}
				//LV
				GameObject.Find("LV_blue").transform.localScale = new Vector3(0,1,1);
				GARLENOR_tools.SetAnimFrame_Button(GameObject.Find("headchoose").transform.FindChild("headImg").gameObject,"PersonHead",int.Parse(GARLENOR_tools.allFriendsList[nIndex].fHeadID));
				GameObject.Find("headchoose").transform.FindChild("headImg").renderer.enabled = true;
				ShowLevel_Friend(nIndex);
			}else
			if(nIndex < 0 || nIndex >= GARLENOR_tools.allFriendsList.Count)
			{
				//head control
				HideGameObject(GameObject.Find("head"));
				HideGameObject(GameObject.Find("texts"));
				GARLENOR_tools.SetAnimFrame_Button(GameObject.Find("pal_info"),"garlenor/haoyouItem0",1);
				GameObject.Find("texts").transform.FindChild("headchoosename").GetComponent<TextMesh>().text = string.Empty;
				GameObject.Find("headchooseTotallose").GetComponent<TextMesh>().text = string.Empty;
				GameObject.Find("headchooseTotalwin").GetComponent<TextMesh>().text = string.Empty;
				GameObject.Find("headchooseVslose").GetComponent<TextMesh>().text = string.Empty;
				GameObject.Find("headchooseVswin").GetComponent<TextMesh>().text = string.Empty;
				GameObject.Find("goldnum").GetComponent<TextMesh>().text = string.Empty;
				GameObject.Find("headchoose").transform.FindChild("name").GetComponent<TextMesh>().text = string.Empty;
				//LV
				GameObject.Find("LV_blue").transform.localScale = new Vector3(0,1,1);
				GARLENOR_tools.SetAnimFrame_Button(GameObject.Find("headchoose").transform.FindChild("headImg").gameObject,"PersonHead",0);
				GameObject.Find("headchoose").transform.FindChild("headImg").renderer.enabled = false;
				ShowLevel_Friend(nIndex);
			}else
			{
				//head control
				ShowGameObject(GameObject.Find("head"));
				ShowGameObject(GameObject.Find("texts"));
				GARLENOR_tools.SetAnimFrame_Button(GameObject.Find("pal_info"),"garlenor/haoyouItem0",0);
				//textMesh
				if(GARLENOR_tools.userName.Length > 7)
				{
					GameObject.Find("texts").transform.FindChild("headchoosename").GetComponent<TextMesh>().text = GARLENOR_tools.userName.Substring(0,7) + "..";
				}else
				{
					GameObject.Find("texts").transform.FindChild("headchoosename").GetComponent<TextMesh>().text = GARLENOR_tools.userName;
				}
				//
				GameObject.Find("headchooseTotallose").GetComponent<TextMesh>().text = GARLENOR_tools.allFriendsList[nIndex].fTotalLose;
				GameObject.Find("headchooseTotalwin").GetComponent<TextMesh>().text = GARLENOR_tools.allFriendsList[nIndex].fTotalWin;
				GameObject.Find("headchooseVslose").GetComponent<TextMesh>().text = GARLENOR_tools.allFriendsList[nIndex].fYouWin;
				GameObject.Find("headchooseVswin").GetComponent<TextMesh>().text = GARLENOR_tools.allFriendsList[nIndex].fYouLose;
				GameObject.Find("goldnum").GetComponent<TextMesh>().text = GARLENOR_tools.allFriendsList[nIndex].fGold;
				if(GARLENOR_tools.allFriendsList[nIndex].fNickName.Length > 7)
				{
					GameObject.Find("headchoose").transform.FindChild("name").GetComponent<TextMesh>().text = GARLENOR_tools.allFriendsList[nIndex].fNickName.Substring(0,7) + "..";
				}else
				{
					GameObject.Find("headchoose").transform.FindChild("name").GetComponent<TextMesh>().text = GARLENOR_tools.allFriendsList[nIndex].fNickName;
				}
				//LV
				GameObject.Find("LV_blue").transform.localScale = new Vector3(0,1,1);
				GARLENOR_tools.SetAnimFrame_Button(GameObject.Find("headchoose").transform.FindChild("headImg").gameObject,"PersonHead",int.Parse(GARLENOR_tools.allFriendsList[nIndex].fHeadID));
				GameObject.Find("headchoose").transform.FindChild("headImg").renderer.enabled = true;
				ShowLevel_Friend(nIndex);
			}
		}
	}
	public void ShowLevel_Friend(int nIndex)
	{
		if(nIndex < 0 || nIndex >= GARLENOR_tools.allFriendsList.Count)
			return;
		//total
		long total = long.Parse(GARLENOR_tools.allFriendsList[nIndex].fTotalExp);
		int nLevel = 0;
		for(int i = 0;i < GARLENOR_LevelExs.strLevelNeed.Length;i++)
		{
			if(total < GARLENOR_LevelExs.strLevelTotal[i])
			{
				nLevel = i;
				break;
			}
		}
		if(total >= GARLENOR_LevelExs.strLevelTotal[GARLENOR_LevelExs.strLevelNeed.Length - 1])
		{
			nLevel = GARLENOR_LevelExs.strLevelTotal.Length;
		}
		if(nLevel < GARLENOR_LevelExs.strLevelTotal.Length)
		{
			nLevel = nLevel + 1;
		}else
		{
			nLevel = GARLENOR_LevelExs.strLevelTotal.Length;
		}
		GameObject.Find("levelNum").GetComponent<TextMesh>().text = nLevel.ToString();
		//
		if(nLevel == 1)
		{
			GameObject.Find("LV_blue").transform.localScale = new Vector3((float)total/(float)(GARLENOR_LevelExs.strLevelNeed[nLevel-1]),1,1);
			GameObject.Find("LV_blue").transform.position = new Vector3(2.9f + 0.75f*((float)total/(float)(GARLENOR_LevelExs.strLevelNeed[nLevel-1])),GameObject.Find("LV_blue").transform.position.y,GameObject.Find("LV_blue").transform.position.z);
		}else if(nLevel == GARLENOR_LevelExs.strLevelTotal.Length)
		{
			if(((float)(total - GARLENOR_LevelExs.strLevelTotal[nLevel-2]) / (float)(GARLENOR_LevelExs.strLevelNeed[nLevel-1])) > 1)
			{
				GameObject.Find("LV_blue").transform.localScale = new Vector3(1,1,1);
				GameObject.Find("LV_blue").transform.position = new Vector3(3.65f,GameObject.Find("LV_blue").transform.position.y,GameObject.Find("LV_blue").transform.position.z);
			}else
			{
				GameObject.Find("LV_blue").transform.localScale = new Vector3((float)(total - GARLENOR_LevelExs.strLevelTotal[nLevel-2])/(float)(GARLENOR_LevelExs.strLevelNeed[nLevel-1]),1,1);
				GameObject.Find("LV_blue").transform.position = new Vector3(2.9f + 0.75f*((float)(total - GARLENOR_LevelExs.strLevelTotal[nLevel-2])/(float)(GARLENOR_LevelExs.strLevelNeed[nLevel-1])),GameObject.Find("LV_blue").transform.position.y,GameObject.Find("LV_blue").transform.position.z);
			}
		}else
		{
			GameObject.Find("LV_blue").transform.localScale = new Vector3((float)(total - GARLENOR_LevelExs.strLevelTotal[nLevel-2])/(float)(GARLENOR_LevelExs.strLevelNeed[nLevel-1]),1,1);
			GameObject.Find("LV_blue").transform.position = new Vector3(2.9f + 0.75f*((float)(total - GARLENOR_LevelExs.strLevelTotal[nLevel-2])/(float)(GARLENOR_LevelExs.strLevelNeed[nLevel-1])),GameObject.Find("LV_blue").transform.position.y,GameObject.Find("LV_blue").transform.position.z);
		}
	}
	void ShowFriendsControl()
	{
		if(indexMove * 3 + 6 < friendsList.Count)
		{
			for(int i = 0;i < friendsList.Count;i++)
			{
				friendsList[i].transform.position = new Vector3(-4.45f + 1.5f*(i % 3),0.8f + -1.7f *(i / 3) + 1.7f*indexMove,-0.1f) + new Vector3(100,0,0);
			}
			for(int i = indexMove * 3;i < indexMove * 3 + 6;i++)
			{
				friendsList[i].transform.position = new Vector3(-4.45f + 1.5f*(i % 3),0.8f + -1.7f *(i / 3) + 1.7f*indexMove,-0.1f);
			}
		}else
		{
			for(int i = 0;i < friendsList.Count;i++)
			{
				friendsList[i].transform.position = new Vector3(-4.45f + 1.5f*(i % 3),0.8f + -1.7f *(i / 3) + 1.7f*indexMove,-0.1f) + new Vector3(100,0,0);
			}
			for(int i = indexMove * 3;i < friendsList.Count;i++)
			{
				friendsList[i].transform.position = new Vector3(-4.45f + 1.5f*(i % 3),0.8f + -1.7f *(i / 3) + 1.7f*indexMove,-0.1f);
			}
		}
	}
	//隐藏对象物体
	public void HideGameObject(GameObject obj)
	{
		if(obj.transform.renderer != null)
		{
			obj.transform.renderer.enabled = false;
		}
		for(int i = 0;i < obj.transform.childCount;i++)
		{
			HideGameObject(obj.transform.GetChild(i).gameObject);
		}
	}
	public void ShowGameObject(GameObject obj)
	{
		if(obj.transform.renderer != null)
		{
			obj.transform.renderer.enabled = true;
		}
		for(int i = 0;i < obj.transform.childCount;i++)
		{
			ShowGameObject(obj.transform.GetChild(i).gameObject);
		}
	}
	public void ControlFriendsStatus()
	{
	}

	void MarkAllFriendsStatus(int nextCase)
	{
		switch(nCaseMarkAllFriendsStatus)
		{
		case 0://获取数据阶段
		{
			wwwMarkAllFriendsStatus = new WWW(GARLENOR_tools.allStrWWW+GARLENOR_tools.urlMarkAllFriendsStatus+GARLENOR_tools.userID);
			Debug.Log("wwwMarkAllFriendsStatus.url===="+wwwMarkAllFriendsStatus.url);
			if(loadingDialogObj == null)
			{
				loadingDialogObj = (GameObject)Instantiate (Resources.Load ("loading"));
			}
			nTimeMarkAllFriendsStatus = Time.fixedTime;
			nCaseMarkAllFriendsStatus = 1;
			break;
		}
		case 1://读条过程中阶段
		{
			if((Time.fixedTime-nTimeMarkAllFriendsStatus) > fTimeMarkAllFriendsStatus)//超过15秒算超时
			{
				if(loadingDialogObj != null)
				{
					Destroy(loadingDialogObj);
				}
				nCaseMarkAllFriendsStatus = 0;
				//提示服务器连接失败
				if(failedDialogObj == null)
				{
					failedDialogObj = (GameObject)Instantiate (Resources.Load("failedDialog"));
				}
				return;
			}
			if (wwwMarkAllFriendsStatus.error != null) 
			{
				if(loadingDialogObj != null)
				{
					Destroy(loadingDialogObj);
				}
				nCaseMarkAllFriendsStatus = 0;
				//提示服务器连接失败
				if(failedDialogObj == null)
				{
					failedDialogObj = (GameObject)Instantiate (Resources.Load("failedDialog"));
				}
			} else 
			{
				if (wwwMarkAllFriendsStatus.isDone)
				{
					//修改好友数据
					if(GARLENOR_tools.allFriendsList != null)
					{
						if(GARLENOR_tools.allFriendsList.Count > 0)
						{
							for(int i = 0;i < GARLENOR_tools.allFriendsList.Count;i++)
							{
								GARLENOR_tools.allFriendsList[i].fIsNew = "0";//所有好友标记为老朋友
							}
						}
					}
					string strServerList = wwwMarkAllFriendsStatus.text;
					Debug.Log("strServerList==GonggaoList===="+strServerList);
					//
					nCaseMarkAllFriendsStatus = 0;
					nCase = nextCase;
				}
			} 
			break;
		}
		default:
			//finish switch/////////
			break;
		}
	}
	//获取所有好友信息URL
	void GetFriendsMSG(int nextCase)
	{
		switch(nCaseGetFriendsMSG)
		{
		case 0:
		{
			wwwGetFriendsMSG = new WWW(GARLENOR_tools.allStrWWW+GARLENOR_tools.urlGetFriendsMSG+GARLENOR_tools.userID);
			Debug.Log("wwwGetFriendsMSG.url===="+wwwGetFriendsMSG.url);
			if(loadingDialogObj == null)
			{
				loadingDialogObj = (GameObject)Instantiate (Resources.Load ("loading"));
			}
			nTimeGetFriendsMSG = Time.fixedTime;
			nCaseGetFriendsMSG = 1;
			break;
		}
		case 1:
		{
			if((Time.fixedTime-nTimeGetFriendsMSG) > fTimeGetFriendsMSG)//超过20秒算超时
			{
				if(loadingDialogObj != null)
				{
					Destroy(loadingDialogObj);
				}
				nCaseGetFriendsMSG = 0;
				//提示服务器连接失败
				if(failedDialogObj == null)
				{
					failedDialogObj = (GameObject)Instantiate (Resources.Load("failedDialog"));
				}
				return;
			}
			if (wwwGetFriendsMSG.error != null) 
			{
				if(loadingDialogObj != null)
				{
					Destroy(loadingDialogObj);
				}
				nCaseGetFriendsMSG = 0;
				//提示服务器连接失败
				if(failedDialogObj == null)
				{
					failedDialogObj = (GameObject)Instantiate (Resources.Load("failedDialog"));
				}
			} else 
			{
				if (wwwGetFriendsMSG.isDone)
				{
					string strServerList = wwwGetFriendsMSG.text;
					jd_GetFriendsMSG = JsonMapper.ToObject<JsonData[]>(strServerList);
					Debug.Log("strServerList==GonggaoList===="+strServerList);
					GARLENOR_tools.allFriendsList = new List<GARLENOR_FriendsData>();
					if(jd_GetFriendsMSG.Length > 0)
					{
						GARLENOR_FriendsData friendsItemData = new GARLENOR_FriendsData();
						for(int i = 0;i < jd_GetFriendsMSG.Length;i++)
						{
							friendsItemData = new GARLENOR_FriendsData();
							friendsItemData.userID = jd_GetFriendsMSG[i]["userId"].ToString();
							if(jd_GetFriendsMSG[i]["nickname"] == null || jd_GetFriendsMSG[i]["nickname"].ToString().Equals(string.Empty))
							{
								friendsItemData.fNickName = string.Empty;
							}else
							{
								friendsItemData.fNickName = jd_GetFriendsMSG[i]["nickname"].ToString();
							}
							if(jd_GetFriendsMSG[i]["gold"] == null || jd_GetFriendsMSG[i]["gold"].ToString().Equals(string.Empty))
							{
								friendsItemData.fGold = "0";
							}else
							{
								friendsItemData.fGold = jd_GetFriendsMSG[i]["gold"].ToString();
							}
							if(jd_GetFriendsMSG[i]["headID"] == null || jd_GetFriendsMSG[i]["headID"].ToString().Equals(string.Empty))
							{
								friendsItemData.fHeadID = "0";
							}else
							{
								friendsItemData.fHeadID = jd_GetFriendsMSG[i]["headID"].ToString();
							}
							if(jd_GetFriendsMSG[i]["isNew"] == null || jd_GetFriendsMSG[i]["isNew"].ToString().Equals(string.Empty))
							{
								friendsItemData.fIsNew = "0";
							}else
							{
								friendsItemData.fIsNew = jd_GetFriendsMSG[i]["isNew"].ToString();
							}
							if(jd_GetFriendsMSG[i]["experience"] == null || jd_GetFriendsMSG[i]["experience"].ToString().Equals(string.Empty))
							{
								friendsItemData.fTotalExp = "0";
							}else
							{
								friendsItemData.fTotalExp = jd_GetFriendsMSG[i]["experience"].ToString();
							}
							if(jd_GetFriendsMSG[i]["draw"] == null || jd_GetFriendsMSG[i]["draw"].ToString().Equals(string.Empty))
							{
								friendsItemData.fTotalDraw = "0";
							}else
							{
								friendsItemData.fTotalDraw = jd_GetFriendsMSG[i]["draw"].ToString();
							}
							if(jd_GetFriendsMSG[i]["lost"] == null || jd_GetFriendsMSG[i]["lost"].ToString().Equals(string.Empty))
							{
								friendsItemData.fTotalLose = "0";
							}else
							{
								friendsItemData.fTotalLose = jd_GetFriendsMSG[i]["lost"].ToString();
							}
							if(jd_GetFriendsMSG[i]["win"] == null || jd_GetFriendsMSG[i]["win"].ToString().Equals(string.Empty))
							{
								friendsItemData.fTotalWin = "0";
							}else
							{
								friendsItemData.fTotalWin = jd_GetFriendsMSG[i]["win"].ToString();
							}
							if(jd_GetFriendsMSG[i]["youdraw"] == null || jd_GetFriendsMSG[i]["youdraw"].ToString().Equals(string.Empty))
							{
								friendsItemData.fYouDraw = "0";
							}else
							{
								friendsItemData.fYouDraw = jd_GetFriendsMSG[i]["youdraw"].ToString();
							}
							if(jd_GetFriendsMSG[i]["youlost"] == null || jd_GetFriendsMSG[i]["youlost"].ToString().Equals(string.Empty))
							{
								friendsItemData.fYouLose = "0";
							}else
							{
								friendsItemData.fYouLose = jd_GetFriendsMSG[i]["youlost"].ToString();
							}
							if(jd_GetFriendsMSG[i]["youwin"] == null || jd_GetFriendsMSG[i]["youwin"].ToString().Equals(string.Empty))
							{
								friendsItemData.fYouWin = "0";
							}else
							{
								friendsItemData.fYouWin = jd_GetFriendsMSG[i]["youwin"].ToString();
							}
							GARLENOR_tools.allFriendsList.Add(friendsItemData);
						}
					}
					nCaseGetFriendsMSG = 0;
					nCase = nextCase;
				}
			}
			break;
		}
		default:
			//finish switch/////////
			break;
		}
	}
	//添加好友
	void AddFriend(int nextCase,string matchUserId)
	{
		switch(nCaseAddFriend)
		{
		case 0:
		{
			wwwAddFriend = new WWW(GARLENOR_tools.allStrWWW+GARLENOR_tools.urlAddFriend+GARLENOR_tools.userID+"&friendId="+matchUserId);
			Debug.Log("wwwAddFriend.url===="+wwwAddFriend.url);
			if(loadingDialogObj == null)
			{
				loadingDialogObj = (GameObject)Instantiate (Resources.Load ("loading"));
			}
			nTimeAddFriend = Time.fixedTime;
			nCaseAddFriend = 1;
			break;
		}
		case 1:
		{
			if((Time.fixedTime-nTimeAddFriend) > fTimeAddFriend)//超过15秒算超时
			{
				if(loadingDialogObj != null)
				{
					Destroy(loadingDialogObj);
				}
				nCaseAddFriend = 0;
				//提示服务器连接失败
				if(failedDialogObj == null)
				{
					failedDialogObj = (GameObject)Instantiate (Resources.Load("failedDialog"));
				}
				return;
			}
			if (wwwAddFriend.error != null) 
			{
				if(loadingDialogObj != null)
				{
					Destroy(loadingDialogObj);
				}
				nCaseAddFriend = 0;
				//提示服务器连接失败
				if(failedDialogObj == null)
				{
					failedDialogObj = (GameObject)Instantiate (Resources.Load("failedDialog"));
				}
			} else 
			{
				if (wwwAddFriend.isDone)
				{
					if(loadingDialogObj != null)
					{
						Destroy(loadingDialogObj);
					}
					string strServerList = wwwAddFriend.text;
					jd_AddFriend = JsonMapper.ToObject<JsonData>(strServerList);
					Debug.Log("strServerList==GonggaoList===="+strServerList);
					if(jd_AddFriend["errorNo"].ToString().Equals("0"))
					{//成功
						nCaseAddFriend = 0;
						nCase = nextCase;
					}else
					{
						nCaseAddFriend = 0;
						//提示服务器连接失败
						if(failedDialogObj == null)
						{
							failedDialogObj = (GameObject)Instantiate (Resources.Load("failedDialog"));
						}
					}
				}
			}
			break;
		}
		default:
			//finish switch/////////
			break;
		}
	}
	//删除好友
	void DeleteFriend(int nextCase,string matchUserId)
	{
		switch(nCaseDeleteFriend)
		{
		case 0:
		{
			wwwDeleteFriend = new WWW(GARLENOR_tools.allStrWWW+GARLENOR_tools.urlDeleteFriend+GARLENOR_tools.userID+"&friendId="+matchUserId);
			Debug.Log("wwwDeleteFriend.url===="+wwwDeleteFriend.url);
			if(loadingDialogObj == null)
			{
				loadingDialogObj = (GameObject)Instantiate (Resources.Load ("loading"));
			}
			nTimeDeleteFriend = Time.fixedTime;
			nCaseDeleteFriend = 1;
			break;
		}
		case 1:
		{
			if((Time.fixedTime-nTimeDeleteFriend) > fTimeDeleteFriend)//超过15秒算超时
			{
				nCaseDeleteFriend = 0;
				if(loadingDialogObj != null)
				{
					Destroy(loadingDialogObj);
				}
				//提示服务器连接失败
				if(failedDialogObj == null)
				{
					failedDialogObj = (GameObject)Instantiate (Resources.Load("failedDialog"));
				}
				return;
			}
			if (wwwDeleteFriend.error != null) 
			{
				if(loadingDialogObj != null)
				{
					Destroy(loadingDialogObj);
				}
				nCaseDeleteFriend = 0;
				//提示服务器连接失败
				if(failedDialogObj == null)
				{
					failedDialogObj = (GameObject)Instantiate (Resources.Load("failedDialog"));
				}
			} else 
			{
				if (wwwDeleteFriend.isDone)
				{
					string strServerList = wwwDeleteFriend.text;
					jd_DeleteFriend = JsonMapper.ToObject<JsonData>(strServerList);
					Debug.Log("strServerList==GonggaoList===="+strServerList);
					if(jd_DeleteFriend["errorNo"].ToString().Equals("0"))
					{//成功
						nCaseDeleteFriend = 0;
						nCase = nextCase;
					}else
					{
						nCaseDeleteFriend = 0;
						//提示服务器连接失败
						if(failedDialogObj == null)
						{
							failedDialogObj = (GameObject)Instantiate (Resources.Load("failedDialog"));
						}
					}
				}
			}
			break;
		}
		default:
			//finish switch/////////
			break;
		}
	}
	void Showfriendadddialog(string strName)
	{
		GARLENOR_tools.SoundPlay("Sound/window",false,GameObject.Find("uis"),1);
		GameObject.Find("friendadddialog").transform.position = new Vector3(0,GameObject.Find("friendadddialog").transform.position.y,GameObject.Find("friendadddialog").transform.position.z);
		if(strName.Length > 7)
		{
			GameObject.Find("friendadddialog").transform.FindChild("deletetext").GetComponent<TextMesh>().text = WordSources.strDialog00_HaoyouItemScene + "<color=#ae5da1>" + strName.Substring(0,7) + ".." + "</color>" + WordSources.strDialog01_HaoyouItemScene;
		}else
		{
			GameObject.Find("friendadddialog").transform.FindChild("deletetext").GetComponent<TextMesh>().text = WordSources.strDialog00_HaoyouItemScene + "<color=#ae5da1>" + strName + "</color>" + WordSources.strDialog01_HaoyouItemScene;
		}
	}
	void Disablefriendadddialog()
	{
		GameObject.Find("friendadddialog").transform.position = new Vector3(20,GameObject.Find("friendadddialog").transform.position.y,GameObject.Find("friendadddialog").transform.position.z);
	}
	void Showdeletedialog(string strName)
	{
		GARLENOR_tools.SoundPlay("Sound/window",false,GameObject.Find("uis"),1);
		GameObject.Find("deletedialog").transform.position = new Vector3(0,GameObject.Find("deletedialog").transform.position.y,GameObject.Find("deletedialog").transform.position.z);
		if(strName.Length > 7)
		{
			GameObject.Find("deletedialog").transform.FindChild("deletetext").GetComponent<TextMesh>().text = WordSources.strDialog10_HaoyouItemScene + "<color=#ae5da1>" + strName.Substring(0,7) + ".." + "</color>" + WordSources.strDialog11_HaoyouItemScene;
		}else
		{
			GameObject.Find("deletedialog").transform.FindChild("deletetext").GetComponent<TextMesh>().text = WordSources.strDialog10_HaoyouItemScene + "<color=#ae5da1>" + strName + "</color>" + WordSources.strDialog11_HaoyouItemScene;
		}
	}
	void Disabledeletedialog()
	{
		GameObject.Find("deletedialog").transform.position = new Vector3(20,GameObject.Find("deletedialog").transform.position.y,GameObject.Find("deletedialog").transform.position.z);
	}
    void moveToNext() 
    {
        if(indexMove >= (GARLENOR_tools.allFriendsList.Count - 4)/ 3)
        {
            if(indexMove < 0)
            {
                indexMove = (GARLENOR_tools.allFriendsList.Count - 4)/ 3;
            }else
            {
                indexMove = 0;
            }
            nextMoving = false;
        }else
        {
            indexMove++;
            nextMoving = false;
        }
    }
    void moveToBack() 
    {
        if(indexMove <= 0)
        {
            indexMove = 0;
            backMoving = false;
        }else
        {
            indexMove --;
            backMoving = false;
        }
    }
	void BackKeyClip()//退出按钮变化动作
	{
		GameObject backObj = GameObject.Find("back");
		GameObject backWordObj = GameObject.Find("quit_word");
		if(bPlayBack)
		{
			if(backWordObj.GetComponent<SpriteRenderer>().color.a < 1)
			{
				Color temp = backWordObj.GetComponent<SpriteRenderer>().color;
				temp.a = temp.a + 0.02f;
				if(temp.a > 1)
				{
					temp.a = 1;
				}
				backWordObj.GetComponent<SpriteRenderer>().color = temp;
				Vector3 v3Temp = backWordObj.transform.position;
				v3Temp.y = v3Temp.y - 0.01f;
				backWordObj.transform.position = v3Temp;
			}
			switch(nBackKeyCase)
			{
			case 0:
			{
				if(fBackKeyTimer < 5)
				{
					Vector3 temp = backObj.transform.localScale;
					temp.x = temp.x - 0.02f;
					temp.y = temp.y + 0.024f;
					backObj.transform.localScale = temp;
					fBackKeyTimer++;
				}else
				{
					nBackKeyCase = 1;
					fBackKeyTimer = 0;
				}
				break;
			}
			case 1:
			{
				if(fBackKeyTimer < 5)
				{
					Vector3 temp = backObj.transform.localScale;
					temp.x = temp.x + 0.062f;
					temp.y = temp.y - 0.068f;
					backObj.transform.localScale = temp;
					fBackKeyTimer++;
				}else
				{
					nBackKeyCase = 2;
					fBackKeyTimer = 0;
				}
				break;
			}
			case 2:
			{
				if(fBackKeyTimer < 15)
				{
					Vector3 temp = backObj.transform.localScale;
					temp.x = temp.x - 0.019333333f;
					temp.y = temp.y + 0.021333333f;
					backObj.transform.localScale = temp;
					fBackKeyTimer++;
				}else
				{
					nBackKeyCase = 3;
					fBackKeyTimer = 0;
				}
				break;
			}
			case 3:
			{
				if(fBackKeyTimer < 5)
				{
					Vector3 temp = backObj.transform.localScale;
					temp.x = temp.x + 0.015999999f;
					temp.y = temp.y - 0.02f;
					backObj.transform.localScale = temp;
					fBackKeyTimer++;
				}else
				{
					bPlayBack = false;
				}
				break;
			}
			default:
				//finish switch/////////
				break;			
			}
		}else
		{
			backObj.transform.localScale = new Vector3(1,1,1);
			if(nCaseAnJian != 0)
			{
				Color temp = backWordObj.GetComponent<SpriteRenderer>().color;
				temp.a = 0;
				backWordObj.GetComponent<SpriteRenderer>().color = temp;
				Vector3 v3Temp = backWordObj.transform.position;
				v3Temp.y = 2.75f;
				backWordObj.transform.position = v3Temp;
			}else
			{
				Color temp = backWordObj.GetComponent<SpriteRenderer>().color;
				temp.a = 1;
				backWordObj.GetComponent<SpriteRenderer>().color = temp;
			}
		}
	}
	void CheckAllClick()
	{//重置点击状态
		for(int i = 0;i < friendsList.Count;i++)
		{
			friendsList[i].transform.FindChild("user_normal").renderer.enabled = true;
			friendsList[i].transform.FindChild("user_yellow").renderer.enabled = false;
		}

		GARLENOR_tools.SetAnimFrame_Button(GameObject.Find("add_pal1"),"garlenor/addfri",0);
		GARLENOR_tools.SetAnimFrame_Button(GameObject.Find("del_pal1"),"garlenor/deletefri",0);
		GARLENOR_tools.SetAnimFrame_Button(GameObject.Find("friendadddialog").transform.FindChild("del_pal").gameObject,"garlenor/deletefridialog",0);
		GARLENOR_tools.SetAnimFrame_Button(GameObject.Find("friendadddialog").transform.FindChild("OK").gameObject,"garlenor/okdialog",0);
		GARLENOR_tools.SetAnimFrame_Button(GameObject.Find("deletedialog").transform.FindChild("del_pal").gameObject,"garlenor/deletefridialog",0);
		GARLENOR_tools.SetAnimFrame_Button(GameObject.Find("deletedialog").transform.FindChild("button_cancel").gameObject,"garlenor/canceldialog",0);

		if(nCaseAnJian == 0)
		{//退出
			objClick = GameObject.Find("back");
		}else
		if(nCaseAnJian == 1)
		{//头像向上
			objClick = GameObject.Find("up_red");
		}else
		if(nCaseAnJian >= 2 && nCaseAnJian <= GARLENOR_tools.allFriendsList.Count + 1)
		{//各好友头像
			objClick = GameObject.Find("haoyouitemhead" + (nCaseAnJian - 2));
			objClick.transform.FindChild("user_normal").renderer.enabled = false;
			objClick.transform.FindChild("user_yellow").renderer.enabled = true;
			//点击后设置删除、增加好友索引
			friendId_haoyouItem = GARLENOR_tools.allFriendsList[nCaseAnJian - 2].userID;
		}else
		if(nCaseAnJian == GARLENOR_tools.allFriendsList.Count + 2)
		{//头像向下
			objClick = GameObject.Find("down_red");
		}else
		if(nCaseAnJian == GARLENOR_tools.allFriendsList.Count + 3)
		{//增加好友
			objClick = GameObject.Find("add_pal1");
			GARLENOR_tools.SetAnimFrame_Button(GameObject.Find("add_pal1"),"garlenor/addfri",1);
		}else
		if(nCaseAnJian == GARLENOR_tools.allFriendsList.Count + 4)
		{//删除好友
			objClick = GameObject.Find("del_pal1");
			GARLENOR_tools.SetAnimFrame_Button(GameObject.Find("del_pal1"),"garlenor/deletefri",1);
		}else
		if(nCaseAnJian == -1)
		{
			objClick = GameObject.Find("friendadddialog").transform.FindChild("del_pal").gameObject;
			GARLENOR_tools.SetAnimFrame_Button(GameObject.Find("friendadddialog").transform.FindChild("del_pal").gameObject,"garlenor/deletefridialog",1);
		}else
		if(nCaseAnJian == -2)
		{
			objClick = GameObject.Find("friendadddialog").transform.FindChild("OK").gameObject;
			GARLENOR_tools.SetAnimFrame_Button(GameObject.Find("friendadddialog").transform.FindChild("OK").gameObject,"garlenor/okdialog",1);
		}else if(nCaseAnJian == -3)
		{
			objClick = GameObject.Find("deletedialog").transform.FindChild("del_pal").gameObject;
			GARLENOR_tools.SetAnimFrame_Button(GameObject.Find("deletedialog").transform.FindChild("del_pal").gameObject,"garlenor/deletefridialog",1);
		}else if(nCaseAnJian == -4)
		{
			objClick = GameObject.Find("deletedialog").transform.FindChild("button_cancel").gameObject;
			GARLENOR_tools.SetAnimFrame_Button(GameObject.Find("deletedialog").transform.FindChild("button_cancel").gameObject,"garlenor/canceldialog",1);
		}else
		{
			objClick = GameObject.Find("add_pal1");
			GARLENOR_tools.SetAnimFrame_Button(GameObject.Find("add_pal1"),"garlenor/addfri",1);
		}
		int nResult = 0;
		nResult = GARLENOR_tools.IsUpBtn(GameObject.Find("back"),objClick);
		if(nResult != 0)
		{
			switch(nResult)
			{
			case 2:
				{
					
					break;
				}
			default:
				//finish switch/////////
				break;	
			}
		}
		nResult = GARLENOR_tools.IsUpBtn(GameObject.Find("up_red"),objClick);
		if(nResult != 0)
		{
			switch(nResult)
			{
			case 2:
				{
					//换页 
					backMoving = true;
					GARLENOR_tools.SoundPlay("Sound/page",false,GameObject.Find("uis"),1);
					break;
				}
			default:
				//finish switch/////////
				break;	
			}
		}
		nResult = GARLENOR_tools.IsUpBtn(GameObject.Find("down_red"),objClick);
		if(nResult != 0)
		{
			switch(nResult)
			{
			case 2:
				{
					//换页 
					nextMoving = true;
					GARLENOR_tools.SoundPlay("Sound/page",false,GameObject.Find("uis"),1);
					break;
				}
			default:
				//finish switch/////////
				break;	
			}
		}
		nResult = GARLENOR_tools.IsUpBtn(GameObject.Find("add_pal1"),objClick);
		if(nResult != 0)
		{
			switch(nResult)
			{
			case 2:
				{
					nCase = 2;
					beginOpenUrl = Time.time;
					if(loadingDialogObj == null)
					{
						loadingDialogObj = (GameObject)Instantiate (Resources.Load ("loading"));
					}
					if(UnityEngine.Application.platform == RuntimePlatform.Android)//显示webview
					{
						GARLENOR_tools.OpenWebView_GARLENOR(GARLENOR_tools.allStrWWW+"addFriend.php?userId="+GARLENOR_tools.userID);
					}
					else
					{
						Application.OpenURL(GARLENOR_tools.allStrWWW+"addFriend.php?userId="+GARLENOR_tools.userID);
					}
					break;
				}
			default:
				//finish switch/////////
				break;	
			}
		}
		nResult = GARLENOR_tools.IsUpBtn(GameObject.Find("del_pal1"),objClick);
		if(nResult != 0)
		{
			switch(nResult)
			{
			case 2:
				{
					Showdeletedialog(GARLENOR_tools.allFriendsList[nCaseAnJian_pre - 2].fNickName);
					break;
				}
			default:
				//finish switch/////////
				break;	
			}
		}
		nResult = GARLENOR_tools.IsUpBtn(GameObject.Find("deletedialog").transform.FindChild("del_pal").gameObject,objClick);
		if(nResult != 0)
		{
			switch(nResult)
			{
			case 2:
				{
					Disabledeletedialog();
					nCase = 3;
					break;
				}
			default:
				//finish switch/////////
				break;	
			}
		}
		nResult = GARLENOR_tools.IsUpBtn(GameObject.Find("deletedialog").transform.FindChild("button_cancel").gameObject,objClick);
		if(nResult != 0)
		{
			switch(nResult)
			{
			case 2:
				{
					Disabledeletedialog();
					break;
				}
			default:
				//finish switch/////////
				break;	
			}
		}
		nResult = GARLENOR_tools.IsUpBtn(GameObject.Find("friendadddialog").transform.FindChild("del_pal").gameObject,objClick);
		if(nResult != 0)
		{
			switch(nResult)
			{
			case 2:
				{
					Disablefriendadddialog();
					nCase = 3;//拒绝
					break;
				}
			default:
				//finish switch/////////
				break;	
			}
		}
		nResult = GARLENOR_tools.IsUpBtn(GameObject.Find("friendadddialog").transform.FindChild("OK").gameObject,objClick);
		if(nResult != 0)
		{
			switch(nResult)
			{
			case 2:
				{
					Disablefriendadddialog();
					break;
				}
			default:
				//finish switch/////////
				break;	
			}
		}
		for(int i = 0;i < GARLENOR_tools.allFriendsList.Count;i++)
		{
			nResult = GARLENOR_tools.IsUpBtn(GameObject.Find("haoyouitemhead" + i),objClick);
			if(nResult != 0)
			{
				switch(nResult)
				{
				case 2:
					{
						nCaseAnJian = GARLENOR_tools.allFriendsList.Count + 4;
						break;
					}
				default:
					//finish switch/////////
					break;	
				}
			}
		}
	}
	public void CheckGameIndexAndUpdate()
	{
		if(GameObject.Find("friendadddialog").transform.position.x == 0)
		{//提示添加好友是否添加窗口
			nGameIndex = 1;
		}else if(GameObject.Find("deletedialog").transform.position.x == 0)
		{//删除窗口
			nGameIndex = 2;
		}else
		{
			nGameIndex = 0;
		}
		if(nGameIndex == 0)
		{
			if(nCaseAnJian < 0 || nCaseAnJian > GARLENOR_tools.allFriendsList.Count + 4)
			{
				nCaseAnJian = 1;
				UpdateCursorPosition();
			}
		}
		if(nGameIndex == 1 && nCaseAnJian != -1 && nCaseAnJian != -2)
		{
			nCaseAnJian = -2;
			UpdateCursorPosition();
		}
		if(nGameIndex == 2 && nCaseAnJian != -3 && nCaseAnJian != -4)
		{
			nCaseAnJian = -3;
			UpdateCursorPosition();
		}
		if(nCaseAnJian == 0)
		{
			nCaseAnJian = 1;
			UpdateCursorPosition();
		}
	}
	public void UpdateNCase()
	{
		// 左 
		if(isLeftKeyDown)
        {
			if(nGameIndex == 0)
			{
				if(nCaseAnJian >= 2 && nCaseAnJian <= GARLENOR_tools.allFriendsList.Count + 1 && nCaseAnJian % 3 != 2)
	            {//选择好友列表中的选项
					nCaseAnJian = nCaseAnJian - 1;
	            }else
				if(nCaseAnJian == GARLENOR_tools.allFriendsList.Count + 4)//点击删除好友时按左键不做处理
				{
					
				}
			}
			if(nGameIndex == 1)
			{
				if(nCaseAnJian == -1)
				{
					nCaseAnJian = -2;
				}else
				{
					nCaseAnJian = -1;
				}
			}
			if(nGameIndex == 2)
			{
				if(nCaseAnJian == -3)
				{
					nCaseAnJian = -4;
				}else
				{
					nCaseAnJian = -3;
				}
			}
			UnityEngine.Debug.Log("1111111111nCaseAnJian=="+nCaseAnJian);
			UpdateCursorPosition();
        }
		// 上
		if(isUpKeyDown)
        {
			if(nGameIndex == 0)
			{
				if(nCaseAnJian == 0)
				{//当前选择退出时不变
		        }else if(nCaseAnJian == 1)
				{//当前选择向上按钮
					
		        }else
				if(nCaseAnJian == GARLENOR_tools.allFriendsList.Count + 4)
				{//当前选择删除好友按钮
					
		        }else
		        if(nCaseAnJian == GARLENOR_tools.allFriendsList.Count + 3)//当前选择增加好友时按上为选择下一页
		        {
					nCaseAnJian = GARLENOR_tools.allFriendsList.Count + 2;
		        }else
				if(nCaseAnJian == GARLENOR_tools.allFriendsList.Count + 2)
				{//当前选择下一页时按上为选择现有头像中的第一列索引最大人物
					if(GARLENOR_tools.allFriendsList.Count >= 4)
					{
						nCaseAnJian = indexMove * 3 + 5;
					}else
					if(GARLENOR_tools.allFriendsList.Count == 0)
					{
						nCaseAnJian = 1;
					}else
					{
						nCaseAnJian = 2;
					}
				}else
				if(nCaseAnJian - indexMove * 3 >= 2 && nCaseAnJian - indexMove * 3 <= 4)
		        {//各好友人头像选择第一列索引
					nCaseAnJian = 1;
		        }else
		        {//各好友人头像选择剩余
					nCaseAnJian = nCaseAnJian - 3;
		        }
            }
			if(nGameIndex == 1)
			{
				
			}
			if(nGameIndex == 2)
			{
				
			}
			if(nGameIndex == 3)
			{
				
			}
			if(nGameIndex == 4)
			{
				
			}
			UpdateCursorPosition();
        }
		// 右
		if(isRightKeyDown)
        {
			if(nGameIndex == 0)
			{
				if(nCaseAnJian >= 2 && nCaseAnJian <= GARLENOR_tools.allFriendsList.Count + 1 && nCaseAnJian % 3 != 1 && nCaseAnJian != GARLENOR_tools.allFriendsList.Count + 1)
	            {//选择好友列表中的选项
					nCaseAnJian = nCaseAnJian + 1;
	            }else
				if(nCaseAnJian == GARLENOR_tools.allFriendsList.Count + 2)//选择下一页的时候不做处理，免得跳跃
				{
					
				}else if(nCaseAnJian == GARLENOR_tools.allFriendsList.Count + 3)//点击增加好友时按右键不做处理
				{
					
				}
			}
			if(nGameIndex == 1)
			{
				if(nCaseAnJian == -1)
				{
					nCaseAnJian = -2;
				}else
				{
					nCaseAnJian = -1;
				}
			}
			if(nGameIndex == 2)
			{
				if(nCaseAnJian == -3)
				{
					nCaseAnJian = -4;
				}else
				{
					nCaseAnJian = -3;
				}
			}
			UpdateCursorPosition();
        }
		// 下
		if(isDownKeyDown)
        {
			if(nGameIndex == 0)
			{
				if(nCaseAnJian == 0)
				{//选择退出时按下为选择向上按钮
					nCaseAnJian = 1;
				}else if(nCaseAnJian == 1)
				{//选择向上按钮时按下为选择头像
					if(GARLENOR_tools.allFriendsList.Count == 0)
					{
						nCaseAnJian = 2;
					}else
					{
						nCaseAnJian = indexMove * 3 + 2;
					}
				}else
				if(nCaseAnJian == GARLENOR_tools.allFriendsList.Count + 4)
				{//当前选择删除按钮
					
		        }else
		        if(nCaseAnJian == GARLENOR_tools.allFriendsList.Count + 3)
		        {//当前选择增加按钮
					
		        }else
		        if(nCaseAnJian == GARLENOR_tools.allFriendsList.Count + 2)
		        {//当前选择下一页时按下为选择增加好友
					nCaseAnJian = GARLENOR_tools.allFriendsList.Count + 3;
		        }else
				if(nCaseAnJian - indexMove * 3 >= 2 && nCaseAnJian - indexMove * 3 <= 4)
		        {//第一页的尾部头像时
					if(nCaseAnJian + 3 <= GARLENOR_tools.allFriendsList.Count + 1)
					{//当前选项的下一列好友有效，选择下一列
						nCaseAnJian = nCaseAnJian + 3;
					}else if(indexMove * 3 + 5 <= GARLENOR_tools.allFriendsList.Count + 1)
					{//如果最下一列有效则选择
						nCaseAnJian = indexMove * 3 + 5;
					}else
					{//否则选择下一页
						nCaseAnJian = GARLENOR_tools.allFriendsList.Count + 2;
					}
		        }else
		        {//非第一页尾部头像时
		        	nCaseAnJian = GARLENOR_tools.allFriendsList.Count + 2;
		        }
            }
			if(nGameIndex == 1)
			{
				
			}
			if(nGameIndex == 2)
			{
				
			}
			if(nGameIndex == 3)
			{
				
			}
			if(nGameIndex == 4)
			{
				
			}
			UpdateCursorPosition();
        }
	}
	public void UpdateCursorPosition()
	{
		Debug.Log("UpdateCursorPosition============"+nCaseAnJian);
		if(nCaseAnJian == 0)
		{
			AllNoBeChoose();
		}else if(nCaseAnJian == 1)
		{
			AllNoBeChoose();
		}else if(nCaseAnJian == 2)
		{
			AllNoBeChoose();
		}else if(nCaseAnJian == 3)
		{
			AllNoBeChoose();
		}else if(nCaseAnJian == 4)
		{
			AllNoBeChoose();
		}else if(nCaseAnJian == 5)
		{
			AllNoBeChoose();
		}else if(nCaseAnJian == 6)
		{
			AllNoBeChoose();
		}else if(nCaseAnJian == 7)
		{
			AllNoBeChoose();
		}else if(nCaseAnJian == 8)
		{
			AllNoBeChoose();
		}else if(nCaseAnJian == 9)
		{
			AllNoBeChoose();
		}else if(nCaseAnJian == 10)
		{
			AllNoBeChoose();
		}
	}
	public void SetKeyDown()
	{
		if(Input.GetKeyUp(KeyCode.LeftArrow))
		{
			isLeftKeyDown = true;
			isRightKeyDown = false;
			isUpKeyDown = false;
			isDownKeyDown = false;
			preTime = Time.fixedTime;
			UpdateNCase();
			
			GARLENOR_tools.SoundPlay("Sound/move",false,GameObject.Find("uis"),1);
			if(!bPlayBack)
			{
				bPlayBack = true; 
				nBackKeyCase = 0;
				fBackKeyTimer = 0;
			}
		}else if(Input.GetKeyUp(KeyCode.RightArrow))
		{
			isLeftKeyDown = false;
			isRightKeyDown = true;
			isUpKeyDown = false;
			isDownKeyDown = false;
			preTime = Time.fixedTime;
			UpdateNCase();
			GARLENOR_tools.SoundPlay("Sound/move",false,GameObject.Find("uis"),1);
			if(!bPlayBack)
			{
				bPlayBack = true; 
				nBackKeyCase = 0;
				fBackKeyTimer = 0;
			}
		}else if(Input.GetKeyUp(KeyCode.UpArrow))
		{
			isLeftKeyDown = false;
			isRightKeyDown = false;
			isUpKeyDown = true;
			isDownKeyDown = false;
			preTime = Time.fixedTime;
			UpdateNCase();
			GARLENOR_tools.SoundPlay("Sound/move",false,GameObject.Find("uis"),1);
			if(!bPlayBack)
			{
				bPlayBack = true; 
				nBackKeyCase = 0;
				fBackKeyTimer = 0;
			}
		}else if(Input.GetKeyUp(KeyCode.DownArrow))
		{
			isLeftKeyDown = false;
			isRightKeyDown = false;
			isUpKeyDown = false;
			isDownKeyDown = true;
			preTime = Time.fixedTime;
			UpdateNCase();
			GARLENOR_tools.SoundPlay("Sound/move",false,GameObject.Find("uis"),1);
			if(!bPlayBack)
			{
				bPlayBack = true; 
				nBackKeyCase = 0;
				fBackKeyTimer = 0;
			}
		}
	}
	private void AllNoBeChoose()
	{}
}

using UnityEngine;
using System;
using System.Collections.Generic;
using LitJson;

public class GARLENOR_HaoyouItemControl : MonoBehaviour {
	
	public int nCase = 0;
	
	public int nCaseFriends = 0;
	
	private GameObject loadingDialogObj;
	
	public GameObject failedDialogObj;
	
	public List<GameObject> friendsList; 
	
	public List<GARLENOR_FriendsData> newfriendsList;
	
	int nCaseAnJian = 1;
	int nCaseAnJian_pre = 1;
	
	private GARLENOR_ServerControl_All mGARLENOR_ServerControl_All;
	
	private int connectTimes = 0;
	
	private int nIndexLine;
	
	private bool bPlayBack;
	
	private int nBackKeyCase = 0;
	
	private int fBackKeyTimer = 0;
	
	private bool isFirst = true;
	
	private int indexMove = 0;
	
	private bool backMoving = false;
	
	private bool nextMoving = false;
	
	public bool boolWillSend21002 = true;
	public float beginTimeWillSend21002 = 0f;
	public float countTimeWillSend21002 = 15f;
	
	private float beginOpenUrl = 0;
	
	private string friendId_haoyouItem = "-1";
	
	private float fTimeBeginSendmsg21027 = 0f;//主心跳包计时计数
	private float fCountTimeSendmsg21027 = 15f;
	
	private float countTimeOpenUrl = 2f;
	
	//------------------------------
	public bool hasNewFriend = false;
	//------------------------------
	
	public bool isAdd_NoShowDialog = false;//手机新朋友不弹窗
	
	//--------------------------www
	WWW wwwMarkAllFriendsStatus;
	int nCaseMarkAllFriendsStatus = 0;
	float nTimeMarkAllFriendsStatus;
	JsonData jd_MarkAllFriendsStatus;
	float fTimeCountMarkAllFriendsStatus = 15f;
	
	WWW wwwGetFriendsMSG;
	int nCaseGetFriendsMSG = 0;
	float nTimeGetFriendsMSG;
	JsonData[] jd_GetFriendsMSG;
	float fTimeCountGetFriendsMSG = 20f;
	
	WWW wwwAddFriend;
	int nCaseAddFriend = 0;
	float nTimeAddFriend;
	JsonData jd_AddFriend;
	float fTimeCountAddFriend = 15f;
	
	WWW wwwDeleteFriend;
	int nCaseDeleteFriend = 0;
	float nTimeDeleteFriend;
	JsonData jd_DeleteFriend;
	float fTimeCountDeleteFriend = 15f;
	//--------------------------------
	
	void Start () {
		
		mGARLENOR_ServerControl_All = GARLENOR_tools.GetInstance();
		
		Init();
	}
	
	private bool isLeftKeyDown = false;
	private bool isRightKeyDown = false;
	private bool isUpKeyDown = false;
	private bool isDownKeyDown = false;
	private float preTime = 0f;
	private int nGameIndex = 0;
	private GameObject objClick;
	private AudioSource[] sounds = new AudioSource[2];
	
	void Update () {

		if(mGARLENOR_ServerControl_All != null && mGARLENOR_ServerControl_All.peer != null){
			mGARLENOR_ServerControl_All.peer.Service();
		}
		
		if(nCase > 1){
			mGARLENOR_ServerControl_All.reConnect(ref mGARLENOR_ServerControl_All, ref failedDialogObj);
		}
		
		if(GARLENOR_tools.boolDialog_Show()){
		}else if(Input.GetKeyUp(KeyCode.Escape)){
			GARLENOR_tools.SoundPlay("Sound/click",false,GameObject.Find("uis"),1);
			if(GameObject.Find("friendadddialog").transform.position.x == 0){
				Disablefriendadddialog();
				nCaseAnJian = nCaseAnJian_pre;
			}else if(GameObject.Find("deletedialog").transform.position.x == 0){
				Disabledeletedialog();
				nCaseAnJian = nCaseAnJian_pre;
			}else{
				GARLENOR_tools.nameCurentScene = "GARLENOR_MainScene";
				Application.LoadLevel("GARLENOR_MainScene");
			}
			return;
		}
		
		switch (nCase) {
		case 0://启动连接服务器
			if(!mGARLENOR_ServerControl_All.ServerConnected){
				mGARLENOR_ServerControl_All.sceneFirstConnect(ref mGARLENOR_ServerControl_All, ref failedDialogObj, ref nCase,1);
			}else{
				mGARLENOR_ServerControl_All.connectTimes = 0;
				nCase = 7;
			}
			break;
			
		case -1:
			
			if(GameObject.Find("friendadddialog").transform.position.x == 0){
				MarkAllFriendsStatus(5,true,-1);
			}else{
				nCase = 5;
			}
			break;
			
		//主循环
		case 1:
			if(loadingDialogObj != null){
				return;
			}
			
			if(backMoving){
				moveToBack();
			}else if(nextMoving){
				moveToNext();
			}else{
				
				//主体调用函数
				if(GARLENOR_tools.boolDialog_Show()){
				}else{
					CheckAllClick();
					CheckGameIndexAndUpdate();
					SetKeyDown();
				}
				ShowFriendsControl();
				if(indexMove == 0){
					GameObject.Find("up_red").renderer.enabled = false;
				}else{
					GameObject.Find("up_red").renderer.enabled = true;
				}
				if(indexMove >= (GARLENOR_tools.allFriendsList.Count-4+1)/3 ){
					GameObject.Find("down_red").renderer.enabled = false;
				}else{
					GameObject.Find("down_red").renderer.enabled = true;
				}
			}
			
			
			//返回按键
			if(nCaseAnJian != 0){
				bPlayBack = false;
			}
			BackKeyClip();
			ShowFriendMsg(nCaseAnJian-2);
			
			if(nGameIndex == 0){
				nCaseAnJian_pre = nCaseAnJian;
			}
			
			//主心跳包发送
			if(mGARLENOR_ServerControl_All.ServerConnected && Time.time - fTimeBeginSendmsg21027 > fCountTimeSendmsg21027){//发送主心跳包
				fTimeBeginSendmsg21027 = Time.time;
				mGARLENOR_ServerControl_All.SendMsg(21027,GARLENOR_tools.userID);
			}
			
			if((Time.time - beginTimeWillSend21002 > countTimeWillSend21002)  && friendsList.Count > 0){
				mGARLENOR_ServerControl_All.SendMsg(21002);
				beginTimeWillSend21002 = Time.time;
			}
				
			if(nGameIndex == 0 && !GARLENOR_tools.boolDialog_Show()){
				switch(nCaseFriends){//设置是否有新朋友信息
				case 0:
					if(hasNewFriend){
						hasNewFriend = false;
						nCaseFriends = 1;
					}
					break;
				case 1:
					GetFriendsMSG(1, false,2);
					break;
				case 3:
					if(GARLENOR_tools.allFriendsList != null && GARLENOR_tools.allFriendsList.Count > 0){
						for(int i=0;i<GARLENOR_tools.allFriendsList.Count; i++){
							if(GARLENOR_tools.allFriendsList[i].fIsNew.Equals("1")){
								newfriendsList.Add(GARLENOR_tools.allFriendsList[i]);
								if(!isAdd_NoShowDialog){
									friendId_haoyouItem = GARLENOR_tools.allFriendsList[i].userID;
									Showfriendadddialog(GARLENOR_tools.allFriendsList[i].fNickName);
								}
							}
						}
						if(!FW_SettingScript.bNewFriendHint){
							Disablefriendadddialog();
						}
					}
					nCaseFriends = 0;
					nCase = 5;
					break;
				case 2:
					MarkAllFriendsStatus(1, false,3);
					break;
				}
			}
			break;
		case 2://手动添加添加手机朋友，也包括关掉网页后
			if(Time.time - beginOpenUrl > countTimeOpenUrl){
				
				isAdd_NoShowDialog = true;
				
				//----------------------------
				nCaseFriends = 0;
				hasNewFriend = true;
				fTimeBeginSendmsg21027 = Time.time;
				nCase = 1;
				//----------------------------
			}
				
			break;
		case 3://删除朋友
			DeleteFriend(4,friendId_haoyouItem);
			break;
		case 4://删除朋友后重新获取好友通讯录
			GetFriendsMSG(8, false,-1);
			break;
		case 5://创建好友信息列表显示
			CreatFriendObjs();
			
			if(loadingDialogObj != null){
				Destroy(loadingDialogObj);
			}
			
			//----------------
			if(GARLENOR_tools.allFriendsList != null && GARLENOR_tools.allFriendsList.Count > 0){
				for(int i=0;i<GARLENOR_tools.allFriendsList.Count; i++){
					GARLENOR_tools.allFriendsList[i].fIsNew = "0";
				}
			}
			nCase = 1;
			//----------------
			break;
		case 6:
			MarkAllFriendsStatus(5, false,-1);
			break;
		case 7:
			for(int i=0;i<GARLENOR_tools.allFriendsList.Count; i++){
				if(GARLENOR_tools.allFriendsList[i].fIsNew.Equals("1")){
					newfriendsList.Add(GARLENOR_tools.allFriendsList[i]);
					friendId_haoyouItem = GARLENOR_tools.allFriendsList[i].userID;
					Showfriendadddialog(GARLENOR_tools.allFriendsList[i].fNickName);
				}
			}
			
			if(!FW_SettingScript.bNewFriendHint){
				Disablefriendadddialog();
			}
			ShowFriendMsg(nCaseAnJian-2);
			
			nCase = -1;//to5
			break;
		case 8:
			
			for(int i=0;i<GARLENOR_tools.allFriendsList.Count; i++){
				if(GARLENOR_tools.allFriendsList[i].fIsNew.Equals("1")){
					newfriendsList.Add(GARLENOR_tools.allFriendsList[i]);
				}
			}
			
			if(!FW_SettingScript.bNewFriendHint){
				Disablefriendadddialog();
			}
			
			nCase = 6;//to5
			break;
		case 9:
			break;
		}
	}
	
	//初始化
	void Init(){
		
		Disabledeletedialog();
		Disablefriendadddialog();
		
		nCaseAnJian = 1;
		ShowFriendMsg(nCaseAnJian - 2);
		GARLENOR_tools.SoundPlay("Sound/uibgm",true,GameObject.Find("Main Camera"),0);
		
		GameObject.Find("no_pal").renderer.enabled = false;
		GameObject.Find("no_pal_info").renderer.enabled = false;
		
		newfriendsList = new List<GARLENOR_FriendsData>();
		if(GARLENOR_tools.allFriendsList != null && GARLENOR_tools.allFriendsList.Count > 0){
			GameObject.Find("friNum").GetComponent<TextMesh>().text = (WordSources.strFriendCurrent+"0/"+GARLENOR_tools.allFriendsList.Count);
		}else{
			GameObject.Find("friNum").GetComponent<TextMesh>().text = WordSources.strFriendCurrent+"0/0";
		}
	}
	
	//创建好友信息列表显示
	void CreatFriendObjs(){
		
		if(friendsList != null && friendsList.Count > 0){
			for(int i=0;i<friendsList.Count;i++){
				if(friendsList[i] != null){
					Destroy(friendsList[i]);
				}
			}
		}
		if(GARLENOR_tools.allFriendsList.Count == 0){
			HideGameObject(GameObject.Find("head"));
			HideGameObject(GameObject.Find("texts"));
			GARLENOR_tools.SetAnimFrame_Button(GameObject.Find("pal_info"), "garlenor/haoyouItem0", 1);
			
			GameObject.Find("no_pal").renderer.enabled = true;
			GameObject.Find("no_pal_info").renderer.enabled = true;
		}else{
			ShowGameObject(GameObject.Find("head"));
			ShowGameObject(GameObject.Find("texts"));
			GARLENOR_tools.SetAnimFrame_Button(GameObject.Find("pal_info"), "garlenor/haoyouItem0", 0);
			
			GameObject.Find("no_pal").renderer.enabled = false;
			GameObject.Find("no_pal_info").renderer.enabled = false;
		}
		
		friendsList = new List<GameObject>();
		for(int i=0;i<GARLENOR_tools.allFriendsList.Count;i++){
			GameObject friendItemHeadObj = (GameObject)Instantiate( Resources.Load("haoyouitemhead"));
			friendItemHeadObj.name = "haoyouitemhead"+i;
			ShowFriendsControl();
			friendItemHeadObj.transform.parent = GameObject.Find("headItems").transform;
			if(GARLENOR_tools.allFriendsList[i].fNickName.Length > 7){
				friendItemHeadObj.transform.FindChild("name").GetComponent<TextMesh>().text = GARLENOR_tools.allFriendsList[i].fNickName.Substring(0,7)+"..";
			}else{
				friendItemHeadObj.transform.FindChild("name").GetComponent<TextMesh>().text = GARLENOR_tools.allFriendsList[i].fNickName;
			}
			GARLENOR_tools.SetAnimFrame_Button(friendItemHeadObj.transform.FindChild("headImg").gameObject, "PersonHead", int.Parse(GARLENOR_tools.allFriendsList[i].fHeadID));
			friendItemHeadObj.transform.FindChild("new!").renderer.enabled = false;
			friendsList.Add(friendItemHeadObj);
		}
		//--------------------------
		for(int j=0;j<newfriendsList.Count ;j++){
			for(int k=0; k<GARLENOR_tools.allFriendsList.Count;k++){
				if(newfriendsList[j].fNickName.Equals(GARLENOR_tools.allFriendsList[k].fNickName)){
					friendsList[k].transform.FindChild("new!").renderer.enabled = true;
				}
			}
		}
	}
	
	//设置好友的排序
	public void SetFriendsOrder_Status(string strOrder){
		int i = int.Parse(strOrder.Substring(0,1))*10+int.Parse(strOrder.Substring(1,1)); 
		if(i <= 1){
			return;
		}
		List<GARLENOR_FriendsData> friendsListC0 = new List<GARLENOR_FriendsData>();
		List<GARLENOR_FriendsData> friendsListCH = new List<GARLENOR_FriendsData>();
		List<GARLENOR_FriendsData> friendsListCB = new List<GARLENOR_FriendsData>();
		
		List<GameObject> friendsListC0Obj = new List<GameObject>();
		List<GameObject> friendsListCHObj = new List<GameObject>();
		List<GameObject> friendsListCBObj = new List<GameObject>();
		if(i>0){
			for(int j=0; j<i;j++){
				if(int.Parse(strOrder.Substring(1+(j+1)*33,1))>2){
					friendsListCHObj.Add(friendsList[j]);
					friendsListCH.Add(GARLENOR_tools.allFriendsList[j]);
				}else if(int.Parse(strOrder.Substring(1+(j+1)*33,1))==2){
					friendsListCBObj.Add(friendsList[j]);
					friendsListCB.Add(GARLENOR_tools.allFriendsList[j]);
				}else if(int.Parse(strOrder.Substring(1+(j+1)*33,1))==1){
					friendsListCHObj.Add(friendsList[j]);
					friendsListCH.Add(GARLENOR_tools.allFriendsList[j]);
				}else if(int.Parse(strOrder.Substring(1+(j+1)*33,1))==0){
					friendsListC0Obj.Add(friendsList[j]);
					friendsListC0.Add(GARLENOR_tools.allFriendsList[j]);
				}
			}	
		}
		
		friendsList.Clear();
		GARLENOR_tools.allFriendsList.Clear();
		
		if(friendsListC0.Count > 0){
			for(int j=0; j<friendsListC0.Count;j++){
				friendsList.Add(friendsListC0Obj[j]);
				GARLENOR_tools.allFriendsList.Add(friendsListC0[j]);
			}	
		}
		if(friendsListCH.Count > 0){
			for(int j=0; j<friendsListCH.Count;j++){
				friendsList.Add(friendsListCHObj[j]);
				GARLENOR_tools.allFriendsList.Add(friendsListCH[j]);
			}	
		}
		if(friendsListCB.Count > 0){
			for(int j=0; j<friendsListCB.Count;j++){
				friendsList.Add(friendsListCBObj[j]);
				GARLENOR_tools.allFriendsList.Add(friendsListCB[j]);
			}	
		}
		
		for(int j=0;j<friendsList.Count;j++){
			friendsList[j].name = "haoyouitemhead"+j;
		}
	}
	
	//显示好友信息
	void ShowFriendMsg(int nIndex){
		if(nIndex >= 0 && nIndex < GARLENOR_tools.allFriendsList.Count){
			ShowGameObject(GameObject.Find("head"));
			ShowGameObject(GameObject.Find("texts"));
			GARLENOR_tools.SetAnimFrame_Button(GameObject.Find("pal_info"), "garlenor/haoyouItem0", 0);
			if(GARLENOR_tools.userName.Length > 7){
				GameObject.Find("texts").transform.FindChild("headchoosename").GetComponent<TextMesh>().text = GARLENOR_tools.userName.Substring(0,7)+"..";
			}else{
				GameObject.Find("texts").transform.FindChild("headchoosename").GetComponent<TextMesh>().text = GARLENOR_tools.userName;
			}
			GameObject.Find("headchooseTotallose").GetComponent<TextMesh>().text = GARLENOR_tools.allFriendsList[nIndex].fTotalLose;
			GameObject.Find("headchooseTotalwin").GetComponent<TextMesh>().text = GARLENOR_tools.allFriendsList[nIndex].fTotalWin;
			GameObject.Find("headchooseVslose").GetComponent<TextMesh>().text = GARLENOR_tools.allFriendsList[nIndex].fYouWin;
			GameObject.Find("headchooseVswin").GetComponent<TextMesh>().text = GARLENOR_tools.allFriendsList[nIndex].fYouLose;
			GameObject.Find("goldnum").GetComponent<TextMesh>().text = GARLENOR_tools.allFriendsList[nIndex].fGold;
			if(GARLENOR_tools.allFriendsList[nIndex].fNickName.Length > 7){
				GameObject.Find("headchoose").transform.FindChild("name").GetComponent<TextMesh>().text = GARLENOR_tools.allFriendsList[nIndex].fNickName.Substring(0,7)+"..";
			}else{
				GameObject.Find("headchoose").transform.FindChild("name").GetComponent<TextMesh>().text = GARLENOR_tools.allFriendsList[nIndex].fNickName;
			}
			
			GameObject.Find("LV_blue").transform.localScale = new Vector3(0, 1, 1);
			GARLENOR_tools.SetAnimFrame_Button(GameObject.Find("headchoose").transform.FindChild("headImg").gameObject, "PersonHead", int.Parse(GARLENOR_tools.allFriendsList[nIndex].fHeadID));
			GameObject.Find("headchoose").transform.FindChild("headImg").renderer.enabled = true;
			
			ShowLevel_Friend(nIndex);
		}else{
			HideGameObject(GameObject.Find("head"));
			HideGameObject(GameObject.Find("texts"));
			GARLENOR_tools.SetAnimFrame_Button(GameObject.Find("pal_info"), "garlenor/haoyouItem0", 1);
			GameObject.Find("texts").transform.FindChild("headchoosename").GetComponent<TextMesh>().text = string.Empty;
			GameObject.Find("headchooseTotallose").GetComponent<TextMesh>().text = string.Empty;
			GameObject.Find("headchooseTotalwin").GetComponent<TextMesh>().text = string.Empty;
			GameObject.Find("headchooseVslose").GetComponent<TextMesh>().text = string.Empty;
			GameObject.Find("headchooseVswin").GetComponent<TextMesh>().text = string.Empty;
			GameObject.Find("goldnum").GetComponent<TextMesh>().text = string.Empty;
			GameObject.Find("headchoose").transform.FindChild("name").GetComponent<TextMesh>().text = string.Empty;
			
			//---
			GameObject.Find("LV_blue").transform.localScale = new Vector3(0, 1, 1);
			GARLENOR_tools.SetAnimFrame_Button(GameObject.Find("headchoose").transform.FindChild("headImg").gameObject, "PersonHead", 0);
			GameObject.Find("headchoose").transform.FindChild("headImg").renderer.enabled = false;
			
			ShowLevel_Friend(nIndex);
		}
	}
	
	public void ShowLevel_Friend(int nIndex){
		if(nIndex >= 0 && nIndex < GARLENOR_tools.allFriendsList.Count){
			long longTotalExp = long.Parse(GARLENOR_tools.allFriendsList[nIndex].fTotalExp);
			int nDengJi = 0;
        	for(int i=0;i<GARLENOR_LevelExs.strLevelNeed.Length;i++){
				if(longTotalExp < GARLENOR_LevelExs.strLevelTotal[i]){
					nDengJi = i;
					break;
				}
			}
			if(longTotalExp >= GARLENOR_LevelExs.strLevelTotal[GARLENOR_LevelExs.strLevelNeed.Length-1]){
				nDengJi = GARLENOR_LevelExs.strLevelTotal.Length;
			}
			if(nDengJi < GARLENOR_LevelExs.strLevelTotal.Length){
				nDengJi = nDengJi + 1;
			}else{
				nDengJi = GARLENOR_LevelExs.strLevelTotal.Length;
			}
			GameObject.Find("levelNum").GetComponent<TextMesh>().text = nDengJi.ToString();
			if(nDengJi == 1){
				GameObject.Find("LV_blue").transform.localScale = new Vector3((longTotalExp*1f)/(GARLENOR_LevelExs.strLevelNeed[nDengJi-1]), 1, 1);
				GameObject.Find("LV_blue").transform.position = new Vector3(2.9f+0.75f*((longTotalExp*1f)/(GARLENOR_LevelExs.strLevelNeed[nDengJi-1])), GameObject.Find("LV_blue").transform.position.y, GameObject.Find("LV_blue").transform.position.z);
			}else if(nDengJi == GARLENOR_LevelExs.strLevelTotal.Length){
				if(((longTotalExp-GARLENOR_LevelExs.strLevelTotal[nDengJi-2])*1f)/(GARLENOR_LevelExs.strLevelNeed[nDengJi-1]) > 1f){
					GameObject.Find("LV_blue").transform.localScale = new Vector3(1, 1, 1);
					GameObject.Find("LV_blue").transform.position = new Vector3(3.65f, GameObject.Find("LV_blue").transform.position.y, GameObject.Find("LV_blue").transform.position.z);
				}else{
					GameObject.Find("LV_blue").transform.localScale = new Vector3(((longTotalExp-GARLENOR_LevelExs.strLevelTotal[nDengJi-2])*1f)/(GARLENOR_LevelExs.strLevelNeed[nDengJi-1]), 1, 1);
					GameObject.Find("LV_blue").transform.position = new Vector3(2.9f+0.75f*(((longTotalExp-GARLENOR_LevelExs.strLevelTotal[nDengJi-2])*1f)/(GARLENOR_LevelExs.strLevelNeed[nDengJi-1])), GameObject.Find("LV_blue").transform.position.y, GameObject.Find("LV_blue").transform.position.z);
				}
			}else{
				GameObject.Find("LV_blue").transform.localScale = new Vector3(((longTotalExp-GARLENOR_LevelExs.strLevelTotal[nDengJi-2])*1f)/(GARLENOR_LevelExs.strLevelNeed[nDengJi-1]), 1, 1);
				GameObject.Find("LV_blue").transform.position = new Vector3(2.9f+0.75f*(((longTotalExp-GARLENOR_LevelExs.strLevelTotal[nDengJi-2])*1f)/(GARLENOR_LevelExs.strLevelNeed[nDengJi-1])), GameObject.Find("LV_blue").transform.position.y, GameObject.Find("LV_blue").transform.position.z);
			}
		}
	}
	
	//显示所以好友
	void ShowFriendsControl(){
		int nSize = 0;
		if((indexMove*3+6) < (friendsList.Count+1)){
			for(int i=0; i<friendsList.Count;i++){
				nSize = i+1;
				friendsList[i].transform.position = (new Vector3(-4.45f+1.5f*(nSize%3), 0.8f+(-1.7f)*(nSize/3)+1.7f*(indexMove), -0.1f)) + new Vector3(100,0,0);
			}
			if(indexMove > 0){
				for(int i=indexMove*3-1; i < (indexMove*3+5);i++){
					nSize = i+1;
					friendsList[i].transform.position = (new Vector3(-4.45f+1.5f*(nSize%3), 0.8f+(-1.7f)*(nSize/3)+1.7f*(indexMove), -0.1f));
				}
			}else{
				for(int i=0+indexMove*3; i < (indexMove*3+5);i++){
					nSize = i+1;
					friendsList[i].transform.position = (new Vector3(-4.45f+1.5f*(nSize%3), 0.8f+(-1.7f)*(nSize/3)+1.7f*(indexMove), -0.1f));
				}
			}
		}else{
			for(int i=0; i<friendsList.Count;i++){
				nSize = i+1;
				friendsList[i].transform.position = (new Vector3(-4.45f+1.5f*(nSize%3), 0.8f+(-1.7f)*(nSize/3)+1.7f*(indexMove), -0.1f))+ new Vector3(100,0,0);
			}
			if(indexMove > 0){
				for(int i=indexMove*3-1; i < friendsList.Count;i++){
					nSize = i+1;
					friendsList[i].transform.position = (new Vector3(-4.45f+1.5f*(nSize%3), 0.8f+(-1.7f)*(nSize/3)+1.7f*(indexMove), -0.1f));
				}
			}else{
				for(int i=0+indexMove*3; i < friendsList.Count;i++){
					nSize = i+1;
					friendsList[i].transform.position = (new Vector3(-4.45f+1.5f*(nSize%3), 0.8f+(-1.7f)*(nSize/3)+1.7f*(indexMove), -0.1f));
				}
			}
		}
		for(int i=0; i<friendsList.Count;i++){
			friendsList[i].transform.position = friendsList[i].transform.position + new Vector3(0,GameObject.Find("uis").transform.position.y,0);
		}
		if(friendsList.Count > 0){
			GameObject.Find("addbut").transform.position = friendsList[0].transform.position + new Vector3(-1.5f,0,0);
		}else{
			GameObject.Find("addbut").transform.position = new Vector3(-4.45f, 0.8f, -0.1f) + new Vector3(0,GameObject.Find("uis").transform.position.y,0);
		}
	}
	
	//隐藏
	public void HideGameObject(GameObject obj){
		if(obj.transform.renderer != null)
		{
			obj.transform.renderer.enabled = false;
		}
		for(int i=0;i<obj.transform.childCount;i++)
		{
			HideGameObject(obj.transform.GetChild(i).gameObject);
		}
	}
	
	//显示
	public void ShowGameObject(GameObject obj){
		if(obj.transform.renderer != null)
		{
			obj.transform.renderer.enabled = true;
		}
		for(int i=0;i<obj.transform.childCount;i++)
		{
			ShowGameObject(obj.transform.GetChild(i).gameObject);
		}
	}
	
	 
	
	public void ControlFriendsStatus(){
			
	}
	
	
	//{"state":1,"message":"状态更新成功"}
	void MarkAllFriendsStatus(int nextCase, bool boolShowLoading, int nextCaseFriend){
		switch (nCaseMarkAllFriendsStatus) {
		case 0:
			wwwMarkAllFriendsStatus = new WWW(GARLENOR_tools.allStrWWW+GARLENOR_tools.urlMarkAllFriendsStatus+GARLENOR_tools.userID);
			Debug.Log("wwwMarkAllFriendsStatus.url===="+wwwMarkAllFriendsStatus.url);
			if(boolShowLoading && loadingDialogObj == null){
				loadingDialogObj = (GameObject)Instantiate(Resources.Load("loading"));
			}
			nTimeMarkAllFriendsStatus = Time.fixedTime;
			nCaseMarkAllFriendsStatus = 1;
			break;
		case 1:
			if((Time.fixedTime - nTimeMarkAllFriendsStatus) > fTimeCountMarkAllFriendsStatus){//超时
				if(loadingDialogObj != null){
					Destroy(loadingDialogObj);
				}
				nCaseMarkAllFriendsStatus = 0;
				
				if(failedDialogObj == null){
					failedDialogObj = (GameObject)Instantiate(Resources.Load("failedDialog"));
				}
			}else
			if(wwwMarkAllFriendsStatus.error != null){
				if(loadingDialogObj != null){
					Destroy(loadingDialogObj);
				}
				nCaseMarkAllFriendsStatus = 0;
				
				if(failedDialogObj == null){
					failedDialogObj = (GameObject)Instantiate(Resources.Load("failedDialog"));
				}
			}else if(wwwMarkAllFriendsStatus.isDone) {
			
				string strServerList = wwwMarkAllFriendsStatus.text;
				
				Debug.Log("strServerList==GonggaoList===="+strServerList);
				
				nCaseMarkAllFriendsStatus = 0;
				nCase = nextCase;
				
				if(nextCaseFriend != -1){
					nCaseFriends = nextCaseFriend;
				}
			}
			break;
		}
	}
	
	//{"userId":"11","nickname":"player","youdraw":"0","youwin":"","youlost":"","lost":"","draw":"","win":"","gold":"0","headID":"1","isNew":"1","experience":"0"}
	void GetFriendsMSG(int nextCase, bool boolShowLoading, int nextCaseFriend){
		switch (nCaseGetFriendsMSG) {
		case 0:
			wwwGetFriendsMSG = new WWW(GARLENOR_tools.allStrWWW+GARLENOR_tools.urlGetFriendsMSG+GARLENOR_tools.userID);
			Debug.Log("wwwGetFriendsMSG.url===="+wwwGetFriendsMSG.url);
			if(boolShowLoading && loadingDialogObj == null){
				loadingDialogObj = (GameObject)Instantiate(Resources.Load("loading"));
			}
			nTimeGetFriendsMSG = Time.fixedTime;
			nCaseGetFriendsMSG = 1;
			break;
		case 1:
			if((Time.fixedTime - nTimeGetFriendsMSG) > fTimeCountGetFriendsMSG){//超时
				if(loadingDialogObj != null){
					Destroy(loadingDialogObj);
				}
				nCaseGetFriendsMSG = 0;
				
				if(failedDialogObj == null){
					failedDialogObj = (GameObject)Instantiate(Resources.Load("failedDialog"));
				}
			}else
			if(wwwGetFriendsMSG.error != null){
				if(loadingDialogObj != null){
					Destroy(loadingDialogObj);
				}
				nCaseGetFriendsMSG = 0;
				
				if(failedDialogObj == null){
					failedDialogObj = (GameObject)Instantiate(Resources.Load("failedDialog"));
				}
			}else if(wwwGetFriendsMSG.isDone) {
			
				string strServerList = wwwGetFriendsMSG.text;
				jd_GetFriendsMSG = JsonMapper.ToObject<JsonData[]>(strServerList);
				
				Debug.Log("strServerList==GonggaoList===="+strServerList);
				GARLENOR_tools.allFriendsList = new List<GARLENOR_FriendsData>();
				if(jd_GetFriendsMSG.Length > 0){
					GARLENOR_FriendsData tempGARLENOR_FriendsData = new GARLENOR_FriendsData();
					for(int i=0;i<jd_GetFriendsMSG.Length; i++){
						tempGARLENOR_FriendsData = new GARLENOR_FriendsData();
						tempGARLENOR_FriendsData.userID = jd_GetFriendsMSG[i]["userId"].ToString();
						if(jd_GetFriendsMSG[i]["nickname"] == null || jd_GetFriendsMSG[i]["nickname"].ToString().Equals(string.Empty)){
							tempGARLENOR_FriendsData.fNickName = string.Empty;
						}else{
							tempGARLENOR_FriendsData.fNickName = jd_GetFriendsMSG[i]["nickname"].ToString();
						}
						if(jd_GetFriendsMSG[i]["gold"] == null || jd_GetFriendsMSG[i]["gold"].ToString().Equals(string.Empty)){
							tempGARLENOR_FriendsData.fGold = "0";
						}else{
							tempGARLENOR_FriendsData.fGold = jd_GetFriendsMSG[i]["gold"].ToString();
						}
						if(jd_GetFriendsMSG[i]["headID"] == null || jd_GetFriendsMSG[i]["headID"].ToString().Equals(string.Empty)){
							tempGARLENOR_FriendsData.fHeadID = "0";
						}else{
							tempGARLENOR_FriendsData.fHeadID = jd_GetFriendsMSG[i]["headID"].ToString();
						}
						if(jd_GetFriendsMSG[i]["isNew"] == null || jd_GetFriendsMSG[i]["isNew"].ToString().Equals(string.Empty)){
							tempGARLENOR_FriendsData.fIsNew = "0";
						}else{
							tempGARLENOR_FriendsData.fIsNew = jd_GetFriendsMSG[i]["isNew"].ToString();
						}
						if(jd_GetFriendsMSG[i]["experience"] == null || jd_GetFriendsMSG[i]["experience"].ToString().Equals(string.Empty)){
							tempGARLENOR_FriendsData.fTotalExp = "0";
						}else{
							tempGARLENOR_FriendsData.fTotalExp = jd_GetFriendsMSG[i]["experience"].ToString();
						}
						if(jd_GetFriendsMSG[i]["draw"] == null || jd_GetFriendsMSG[i]["draw"].ToString().Equals(string.Empty)){
							tempGARLENOR_FriendsData.fTotalDraw = "0";
						}else{
							tempGARLENOR_FriendsData.fTotalDraw = jd_GetFriendsMSG[i]["draw"].ToString();
						}
						if(jd_GetFriendsMSG[i]["lost"] == null || jd_GetFriendsMSG[i]["lost"].ToString().Equals(string.Empty)){
							tempGARLENOR_FriendsData.fTotalLose = "0";
						}else{
							tempGARLENOR_FriendsData.fTotalLose = jd_GetFriendsMSG[i]["lost"].ToString();
						}
						if(jd_GetFriendsMSG[i]["win"] == null || jd_GetFriendsMSG[i]["win"].ToString().Equals(string.Empty)){
							tempGARLENOR_FriendsData.fTotalWin = "0";
						}else{
							tempGARLENOR_FriendsData.fTotalWin = jd_GetFriendsMSG[i]["win"].ToString();
						}
						if(jd_GetFriendsMSG[i]["youdraw"] == null || jd_GetFriendsMSG[i]["youdraw"].ToString().Equals(string.Empty)){
							tempGARLENOR_FriendsData.fYouDraw = "0";
						}else{
							tempGARLENOR_FriendsData.fYouDraw = jd_GetFriendsMSG[i]["youdraw"].ToString();
						}
						if(jd_GetFriendsMSG[i]["youlost"] == null || jd_GetFriendsMSG[i]["youlost"].ToString().Equals(string.Empty)){
							tempGARLENOR_FriendsData.fYouLose = "0";
						}else{
							tempGARLENOR_FriendsData.fYouLose = jd_GetFriendsMSG[i]["youlost"].ToString();
						}
						if(jd_GetFriendsMSG[i]["youwin"] == null || jd_GetFriendsMSG[i]["youwin"].ToString().Equals(string.Empty)){
							tempGARLENOR_FriendsData.fYouWin = "0";
						}else{
							tempGARLENOR_FriendsData.fYouWin = jd_GetFriendsMSG[i]["youwin"].ToString();
						}
						GARLENOR_tools.allFriendsList.Add(tempGARLENOR_FriendsData);
					}
				}
				
				
				
				nCaseGetFriendsMSG = 0;
				nCase = nextCase;
				if(nextCaseFriend != -1){
					nCaseFriends = nextCaseFriend;
				}
			}
			break;
		}
	}
	
	
	//{"errorNo":"0","errorInfo":""}
	void AddFriend(int nextCase, string matchUserId){
		switch (nCaseAddFriend) {
		case 0:
			wwwAddFriend = new WWW(GARLENOR_tools.allStrWWW+GARLENOR_tools.urlAddFriend+GARLENOR_tools.userID+"&friendId="+matchUserId);
			Debug.Log("wwwAddFriend.url===="+wwwAddFriend.url);
			if(loadingDialogObj == null){
				loadingDialogObj = (GameObject)Instantiate(Resources.Load("loading"));
			}
			nTimeAddFriend = Time.fixedTime;
			nCaseAddFriend = 1;
			break;
		case 1:
			if((Time.fixedTime - nTimeAddFriend) > fTimeCountAddFriend){//超时
				if(loadingDialogObj != null){
					Destroy(loadingDialogObj);
				}
				nCaseAddFriend = 0;
				
				if(failedDialogObj == null){
					failedDialogObj = (GameObject)Instantiate(Resources.Load("failedDialog"));
				}
			}else
			if(wwwAddFriend.error != null){
				if(loadingDialogObj != null){
					Destroy(loadingDialogObj);
				}
				nCaseAddFriend = 0;
				
				if(failedDialogObj == null){
					failedDialogObj = (GameObject)Instantiate(Resources.Load("failedDialog"));
				}
			}else if(wwwAddFriend.isDone) {
			
				if(loadingDialogObj != null){
					Destroy(loadingDialogObj);
				}
				string strServerList = wwwAddFriend.text;
				jd_AddFriend = JsonMapper.ToObject<JsonData>(strServerList);
				
				Debug.Log("strServerList==GonggaoList===="+strServerList);
				if(jd_AddFriend["errorNo"].ToString().Equals("0")){
					nCaseAddFriend = 0;
					nCase = nextCase;
				}else{
					nCaseAddFriend = 0;
					if(failedDialogObj == null){
						failedDialogObj = (GameObject)Instantiate(Resources.Load("failedDialog"));
					}
				}
			}
			break;
		}
	}
	
	//{"errorNo":"0","errorInfo":""}
	void DeleteFriend(int nextCase, string matchUserId){
		switch (nCaseDeleteFriend) {
		case 0:
			wwwDeleteFriend = new WWW(GARLENOR_tools.allStrWWW+GARLENOR_tools.urlDeleteFriend+GARLENOR_tools.userID+"&friendId="+matchUserId);
			Debug.Log("wwwDeleteFriend.url===="+wwwDeleteFriend.url);
			if(loadingDialogObj == null){
				loadingDialogObj = (GameObject)Instantiate(Resources.Load("loading"));
			}
			nTimeDeleteFriend = Time.fixedTime;
			nCaseDeleteFriend = 1;
			break;
		case 1:
			if((Time.fixedTime - nTimeDeleteFriend) > fTimeCountDeleteFriend){//超时
				nCaseDeleteFriend = 0;
				if(loadingDialogObj != null){
					Destroy(loadingDialogObj);
				}
				if(failedDialogObj == null){
					failedDialogObj = (GameObject)Instantiate(Resources.Load("failedDialog"));
				}
			}else
			if(wwwDeleteFriend.error != null){
				if(loadingDialogObj != null){
					Destroy(loadingDialogObj);
				}
				nCaseDeleteFriend = 0;
				
				if(failedDialogObj == null){
					failedDialogObj = (GameObject)Instantiate(Resources.Load("failedDialog"));
				}
			}else if(wwwDeleteFriend.isDone) {
			
				string strServerList = wwwDeleteFriend.text;
				jd_DeleteFriend = JsonMapper.ToObject<JsonData>(strServerList);
				
				Debug.Log("strServerList==GonggaoList===="+strServerList);
				if(jd_DeleteFriend["errorNo"].ToString().Equals("0")){
					nCaseDeleteFriend = 0;
					nCase = nextCase;
				}else{
					nCaseDeleteFriend = 0;
					if(failedDialogObj == null){
						failedDialogObj = (GameObject)Instantiate(Resources.Load("failedDialog"));
					}
				}
			}
			break;
		}
	}
	
	
	
	
	void Showfriendadddialog(string strName){
		GARLENOR_tools.SoundPlay("Sound/window",false,GameObject.Find("uis"),1);
		GameObject.Find("friendadddialog").transform.position = new Vector3(0, GameObject.Find("friendadddialog").transform.position.y, GameObject.Find("friendadddialog").transform.position.z);
		GameObject.Find("friendadddialog").transform.FindChild("deletetext").GetComponent<TextMesh>().text = WordSources.strDialog02_HaoyouItemScene;
	}
	
	void Disablefriendadddialog(){
		GameObject.Find("friendadddialog").transform.position = new Vector3(20, GameObject.Find("friendadddialog").transform.position.y, GameObject.Find("friendadddialog").transform.position.z);
	}
	
	
	void Showdeletedialog(string strName){
		GARLENOR_tools.SoundPlay("Sound/window",false,GameObject.Find("uis"),1);
		GameObject.Find("deletedialog").transform.position = new Vector3(0, GameObject.Find("deletedialog").transform.position.y, GameObject.Find("deletedialog").transform.position.z);
		if(strName.Length > 7){
			GameObject.Find("deletedialog").transform.FindChild("deletetext").GetComponent<TextMesh>().text = WordSources.strDialog10_HaoyouItemScene+"<color=#ae5da1>"+strName.Substring(0,7)+".."+"</color>"+WordSources.strDialog11_HaoyouItemScene;
		}else{
			GameObject.Find("deletedialog").transform.FindChild("deletetext").GetComponent<TextMesh>().text = WordSources.strDialog10_HaoyouItemScene+"<color=#ae5da1>"+strName+"</color>"+WordSources.strDialog11_HaoyouItemScene;
		}
	}
	void Disabledeletedialog(){
		GameObject.Find("deletedialog").transform.position = new Vector3(20, GameObject.Find("deletedialog").transform.position.y, GameObject.Find("deletedialog").transform.position.z);
	}
	
	void moveToNext(){
		if(indexMove >= (GARLENOR_tools.allFriendsList.Count-4+1)/3){
			indexMove = (GARLENOR_tools.allFriendsList.Count-4+1)/3;
			if(indexMove<0){
				indexMove=0;
			}
			nextMoving = false;
		}else{
			indexMove++;
			nextMoving = false;
		}
	}
	
	void moveToBack(){
		if(indexMove <= 0){
			indexMove = 0;
			backMoving = false;
		}else{
			indexMove--;
			backMoving = false;
		}
	}

	void BackKeyClip(){
		GameObject obj = GameObject.Find("back");
		GameObject quitObj = GameObject.Find("quit_word");
		if(bPlayBack){
			
			if(quitObj.GetComponent<SpriteRenderer>().color.a < 1){
				Color temp =  quitObj.GetComponent<SpriteRenderer>().color;
				temp.a += 0.02f;
				if(temp.a > 1){
					temp.a = 1;
				}
				quitObj.GetComponent<SpriteRenderer>().color = temp;
				Vector3 tempPosition = quitObj.transform.position;
				tempPosition.y -= 0.01f;
				quitObj.transform.position = tempPosition;
			}
			
			switch (nBackKeyCase) {
			case 0:
				if(fBackKeyTimer < 5){
					Vector3 temp;
					temp = obj.transform.localScale;
					temp.x -= 0.02f;
					temp.y += 0.024f;
					obj.transform.localScale = temp;
					fBackKeyTimer++;
				}else{
					nBackKeyCase = 1;
					fBackKeyTimer = 0;
				}
				break;
			case 1:
				if(fBackKeyTimer < 5){
					Vector3 temp;
					temp = obj.transform.localScale;
					temp.x += 0.062f;
					temp.y -= 0.068f;
					obj.transform.localScale = temp;
					fBackKeyTimer++;
				}else{
					nBackKeyCase = 2;
					fBackKeyTimer = 0;
				}
				break;
			case 2:
				if(fBackKeyTimer < 15){
					Vector3 temp;
					temp = obj.transform.localScale;
					temp.x -= 0.019333333f;
					temp.y += 0.021333333f;
					obj.transform.localScale = temp;
					fBackKeyTimer++;
				}else{
					nBackKeyCase = 3;
					fBackKeyTimer = 0;
				}
				break;
			case 3:
				if(fBackKeyTimer < 5){
					Vector3 temp;
					temp = obj.transform.localScale;
					temp.x += 0.016f;
					temp.y -= 0.020f;
					obj.transform.localScale = temp;
					fBackKeyTimer++;
				}else{
					bPlayBack = false;
				}
				break;
			}
		}else{
			obj.transform.localScale = new Vector3(1f, 1f, 1f);
			if(nCaseAnJian != 0){
				Color temp =  quitObj.GetComponent<SpriteRenderer>().color;
				temp.a = 0f;
				quitObj.GetComponent<SpriteRenderer>().color = temp;
				Vector3 tempPosition = quitObj.transform.position;
				tempPosition.y = 2.75f;
				quitObj.transform.position = tempPosition;
			}else{
				Color temp =  quitObj.GetComponent<SpriteRenderer>().color;
				temp.a = 1f;
				quitObj.GetComponent<SpriteRenderer>().color = temp;
			}
		}
	}
	
	void CheckAllClick(){
		GARLENOR_tools.SetAnimFrame_Button(GameObject.Find("addbut"), "garlenor/addFriendbut", 0);
		for(int i=0;i<friendsList.Count;i++){
			friendsList[i].transform.FindChild("user_normal").renderer.enabled = true;
			friendsList[i].transform.FindChild("user_yellow").renderer.enabled = false;
		}
		GARLENOR_tools.SetAnimFrame_Button(GameObject.Find("add_pal1"), "garlenor/addfri", 0);
		GARLENOR_tools.SetAnimFrame_Button(GameObject.Find("del_pal1"), "garlenor/deletefri", 0);
		GARLENOR_tools.SetAnimFrame_Button(GameObject.Find("friendadddialog").transform.FindChild("del_pal").gameObject, "garlenor/deletefridialog", 0);
		GARLENOR_tools.SetAnimFrame_Button(GameObject.Find("friendadddialog").transform.FindChild("OK").gameObject, "garlenor/okdialog", 0);
		GARLENOR_tools.SetAnimFrame_Button(GameObject.Find("deletedialog").transform.FindChild("del_pal").gameObject, "garlenor/deletefridialog", 0);
		GARLENOR_tools.SetAnimFrame_Button(GameObject.Find("deletedialog").transform.FindChild("button_cancel").gameObject, "garlenor/canceldialog", 0);
		//----------button----------
		
		if(nCaseAnJian == 0){//back
			objClick = (GameObject.Find("back"));
		}else if(nCaseAnJian == 1){
			objClick = (GameObject.Find("addbut"));
			GARLENOR_tools.SetAnimFrame_Button(GameObject.Find("addbut"), "garlenor/addFriendbut", 1);
		}else if(nCaseAnJian >=2 && nCaseAnJian <= GARLENOR_tools.allFriendsList.Count+1){
			objClick = (GameObject.Find("haoyouitemhead"+(nCaseAnJian-2)));
			
			objClick.transform.FindChild("user_normal").renderer.enabled = false;
			objClick.transform.FindChild("user_yellow").renderer.enabled = true;
			friendId_haoyouItem = GARLENOR_tools.allFriendsList[nCaseAnJian-2].userID;
		}else if(nCaseAnJian == -1){
			objClick = (GameObject.Find("friendadddialog").transform.FindChild("del_pal").gameObject);
			GARLENOR_tools.SetAnimFrame_Button(GameObject.Find("friendadddialog").transform.FindChild("del_pal").gameObject, "garlenor/deletefridialog", 1);
		}else if(nCaseAnJian == -2){
			objClick = (GameObject.Find("friendadddialog").transform.FindChild("OK").gameObject);
			GARLENOR_tools.SetAnimFrame_Button(GameObject.Find("friendadddialog").transform.FindChild("OK").gameObject, "garlenor/okdialog", 1);
		}else if(nCaseAnJian == -3){
			objClick = (GameObject.Find("deletedialog").transform.FindChild("del_pal").gameObject);
			GARLENOR_tools.SetAnimFrame_Button(GameObject.Find("deletedialog").transform.FindChild("del_pal").gameObject, "garlenor/deletefridialog", 1);
		}else if(nCaseAnJian == -4){
			objClick = (GameObject.Find("deletedialog").transform.FindChild("button_cancel").gameObject);
			GARLENOR_tools.SetAnimFrame_Button(GameObject.Find("deletedialog").transform.FindChild("button_cancel").gameObject, "garlenor/canceldialog", 1);
		}else{
			objClick = (GameObject.Find("addbut"));
			GARLENOR_tools.SetAnimFrame_Button(GameObject.Find("addbut"), "garlenor/addFriendbut", 1);
		}
		//----------Events----------
		int nTempPress = 0;
		int nResult = GARLENOR_tools.IsUpBtn(GameObject.Find("back"), objClick);
		nTempPress = nResult;
		if(nResult!=0){
			if(nTempPress == 2){
			}
		}
		
		int nResult9 = GARLENOR_tools.IsUpBtn(GameObject.Find("up_red"), objClick);
		nTempPress = nResult9;
		if(nResult9!=0){
			if(nTempPress == 2){
				backMoving = true;
				GARLENOR_tools.SoundPlay("Sound/page",false,GameObject.Find("uis"),1);
			}
		}
		int nResult10 = GARLENOR_tools.IsUpBtn(GameObject.Find("down_red"), objClick);
		nTempPress = nResult10;
		if(nResult10 != 0){
			if(nTempPress == 2){
				nextMoving = true;
				GARLENOR_tools.SoundPlay("Sound/page",false,GameObject.Find("uis"),1);
			}
		}
		int nResult0 = GARLENOR_tools.IsUpBtn(GameObject.Find("addbut"), objClick);
		nTempPress = nResult0;
		if(nResult0 != 0){
			if(nTempPress == 2){
				nCase = 2;
				beginOpenUrl = Time.time;
				if(GameObject.Find("addfrienddialog") == null){
					Instantiate( Resources.Load("addfrienddialog"));
				}
			}
		}
		
		int nResult8 = GARLENOR_tools.IsUpBtn(GameObject.Find("add_pal1"), objClick);
		nTempPress = nResult8;
		if(nResult8 != 0){
			if(nTempPress == 2){
				nCase = 2;
				beginOpenUrl = Time.time;
				if(Application.platform == RuntimePlatform.IPhonePlayer){
					GARLENOR_tools.OpenWebView_GARLENOR(GARLENOR_tools.allStrWWW+"addFriend.php?userId="+GARLENOR_tools.userID);
				}else{
					Application.OpenURL(GARLENOR_tools.allStrWWW+"addFriend.php?userId="+GARLENOR_tools.userID);
				}
			}
		}
		int nResult15 = GARLENOR_tools.IsUpBtn(GameObject.Find("del_pal1"), objClick);
		nTempPress = nResult15;
		if(nResult15 != 0){
			if(nTempPress == 2 && nCaseAnJian_pre >= 2 && nCaseAnJian_pre <= GARLENOR_tools.allFriendsList.Count+1){
				
				Showdeletedialog(GARLENOR_tools.allFriendsList[nCaseAnJian_pre-2].fNickName);
			}
		}
		int nResult16 = GARLENOR_tools.IsUpBtn(GameObject.Find("deletedialog").transform.FindChild("del_pal").gameObject, objClick);
		nTempPress = nResult16;
		if(nResult16 != 0){
			if(nTempPress == 2){
				Disabledeletedialog();
				nCase = 3;
			}
		}
		int nResult17 = GARLENOR_tools.IsUpBtn(GameObject.Find("deletedialog").transform.FindChild("button_cancel").gameObject, objClick);
		nTempPress = nResult17;
		if(nResult17 != 0){
			if(nTempPress == 2){
				Disabledeletedialog();
			}
		}
		int nResult18 = GARLENOR_tools.IsUpBtn(GameObject.Find("friendadddialog").transform.FindChild("del_pal").gameObject, objClick);
		nTempPress = nResult18;
		if(nResult18 != 0){
			if(nTempPress == 2){
				Disablefriendadddialog();
				nCase = 3;
			}
		}
		int nResult19 = GARLENOR_tools.IsUpBtn(GameObject.Find("friendadddialog").transform.FindChild("OK").gameObject, objClick);
		nTempPress = nResult19;
		if(nResult19 != 0){
			if(nTempPress == 2){
				Disablefriendadddialog();
			}
		}
		for(int i=0;i<GARLENOR_tools.allFriendsList.Count;i++){
			int nResult23 = GARLENOR_tools.IsUpBtn(GameObject.Find("haoyouitemhead"+i), objClick);
			nTempPress = nResult23;
			if(nResult23 != 0){
				if(nTempPress == 2){
					friendId_haoyouItem = GARLENOR_tools.allFriendsList[i].userID;
					Showdeletedialog(GARLENOR_tools.allFriendsList[i].fNickName);
				}
			}
		}
	}
	
	public void CheckGameIndexAndUpdate(){
		if(GameObject.Find("friendadddialog").transform.position.x == 0){
			nGameIndex = 1;
		}else if(GameObject.Find("deletedialog").transform.position.x == 0){
			nGameIndex = 2;
		}else{
			nGameIndex = 0;
		}
		if(nGameIndex == 0){
			if(nCaseAnJian < 0 || nCaseAnJian > GARLENOR_tools.allFriendsList.Count+1){
				if(nCaseAnJian_pre >0){
					if(nCaseAnJian_pre > GARLENOR_tools.allFriendsList.Count+1){
						nCaseAnJian = GARLENOR_tools.allFriendsList.Count+1;
					}else{
						nCaseAnJian = nCaseAnJian_pre;
					}
				}else{
					nCaseAnJian = 1;
				}
				UpdateCursorPosition();
			}
		}
		if(nGameIndex == 1){
			if(nCaseAnJian != -1 && nCaseAnJian != -2){
				nCaseAnJian = -2;
				UpdateCursorPosition();
			}
		}
		if(nGameIndex == 2){
			if(nCaseAnJian != -3 && nCaseAnJian != -4){
				nCaseAnJian = -3;
				UpdateCursorPosition();
			}
		}
		if(nCaseAnJian == 0){
			nCaseAnJian = 1;
			UpdateCursorPosition();
		}
	}
	
	public void UpdateNCase(){
		if(isLeftKeyDown){
			if(nGameIndex == 0){
				if(nCaseAnJian >= 2 && nCaseAnJian <= GARLENOR_tools.allFriendsList.Count+1 && (nCaseAnJian%3) != 1){
					nCaseAnJian = nCaseAnJian-1;
				}
			}
			
			if(nGameIndex == 1){
				if(nCaseAnJian == -1){
					nCaseAnJian = -2;
				}else{
					nCaseAnJian = -2;
				}
			}
			if(nGameIndex == 2){
				if(nCaseAnJian == -3){
					nCaseAnJian = -4;
				}else{
					nCaseAnJian = -3;
				}
			}
			UpdateCursorPosition();
		}
		if(isUpKeyDown){
			if(nGameIndex == 0){
				if(nCaseAnJian == 0){
					
				}else if(nCaseAnJian - (indexMove*3) >= 1 && nCaseAnJian - (indexMove*3) <= 3){
					backMoving = true;
					GARLENOR_tools.SoundPlay("Sound/page",false,GameObject.Find("uis"),1);
				}else{
					nCaseAnJian = nCaseAnJian - 3;
				}
			}
			if(nGameIndex == 1){
				
			}
			if(nGameIndex == 2){
				
			}
			if(nGameIndex == 3){
				
			}
			if(nGameIndex == 4){
				
			}
			UpdateCursorPosition();
		}
		if(isRightKeyDown){
			if(nGameIndex == 0){
				if(nCaseAnJian == 1){
					if(GARLENOR_tools.allFriendsList.Count > 0){
						nCaseAnJian = 2;
					}
				}else if(nCaseAnJian >= 2 && nCaseAnJian <= GARLENOR_tools.allFriendsList.Count+1 && (nCaseAnJian%3) !=0 && nCaseAnJian
					!= GARLENOR_tools.allFriendsList.Count+1){
					nCaseAnJian = nCaseAnJian+1;
				}
			}
			if(nGameIndex == 1){
				if(nCaseAnJian == -1){
					nCaseAnJian = -2;
				}else{
					nCaseAnJian = -2;
				}
			}
			if(nGameIndex == 2){
				if(nCaseAnJian == -3){
					nCaseAnJian = -4;
				}else{
					nCaseAnJian = -3;
				}
			}
			UpdateCursorPosition();
		}
		if(isDownKeyDown){
			if(nGameIndex == 0){
				if(nCaseAnJian == 0){
					nCaseAnJian = 1;
				}else if(nCaseAnJian - (indexMove*3) >= 1 && nCaseAnJian - (indexMove*3) <= 3){
					if(nCaseAnJian+3 <= (GARLENOR_tools.allFriendsList.Count+1)){
						nCaseAnJian = nCaseAnJian+3;
					}else if((indexMove*3 + 5-1) <= (GARLENOR_tools.allFriendsList.Count+1)){
						nCaseAnJian = indexMove*3 + 5-1;
					}else{
						nextMoving = true;
						GARLENOR_tools.SoundPlay("Sound/page",false,GameObject.Find("uis"),1);
					}
				}else{
					nextMoving = true;
					GARLENOR_tools.SoundPlay("Sound/page",false,GameObject.Find("uis"),1);
				}
			}
			if(nGameIndex == 1){
				
			}
			if(nGameIndex == 2){
				
			}
			if(nGameIndex == 3){
				
			}
			if(nGameIndex == 4){
				
			}
			UpdateCursorPosition();
		}
	}
	
	public void UpdateCursorPosition(){
		Debug.Log("UpdateCursorPosition============"+nCaseAnJian);
		if(nCaseAnJian == 0){
			AllNoBeChoose();
		}else if(nCaseAnJian == 1){
			AllNoBeChoose();
		}else if(nCaseAnJian == 2){
			AllNoBeChoose();
		}else if(nCaseAnJian == 3){
			AllNoBeChoose();
		}else if(nCaseAnJian == 4){
			AllNoBeChoose();
		}else if(nCaseAnJian == 5){
			AllNoBeChoose();
		}else if(nCaseAnJian == 6){
			AllNoBeChoose();
		}else if(nCaseAnJian == 7){
			AllNoBeChoose();
		}else if(nCaseAnJian == 8){
			AllNoBeChoose();
		}else if(nCaseAnJian == 9){
			AllNoBeChoose();
		}else if(nCaseAnJian == 10){
			AllNoBeChoose();
		}
	}
	
	public void SetKeyDown(){
		if(Input.GetKeyUp(KeyCode.LeftArrow)){
			isLeftKeyDown = true;
			isRightKeyDown = false;
			isUpKeyDown = false;
			isDownKeyDown = false;
			preTime = Time.fixedTime;
			UpdateNCase();
			GARLENOR_tools.SoundPlay("Sound/move",false,GameObject.Find("uis"),1);
			if(!bPlayBack){
				bPlayBack = true;
				nBackKeyCase = 0;
				fBackKeyTimer = 0;
			}
		}else if(Input.GetKeyUp(KeyCode.RightArrow)){
			isLeftKeyDown = false;
			isRightKeyDown = true;
			isUpKeyDown = false;
			isDownKeyDown = false;
			preTime = Time.fixedTime;
			UpdateNCase();
			GARLENOR_tools.SoundPlay("Sound/move",false,GameObject.Find("uis"),1);
			if(!bPlayBack){
				bPlayBack = true;
				nBackKeyCase = 0;
				fBackKeyTimer = 0;
			}
		}else if(Input.GetKeyUp(KeyCode.UpArrow)){
			isLeftKeyDown = false;
			isRightKeyDown = false;
			isUpKeyDown = true;
			isDownKeyDown = false;
			preTime = Time.fixedTime;
			UpdateNCase();
			GARLENOR_tools.SoundPlay("Sound/move",false,GameObject.Find("uis"),1);
			if(!bPlayBack){
				bPlayBack = true;
				nBackKeyCase = 0;
				fBackKeyTimer = 0;
			}
		}else if(Input.GetKeyUp(KeyCode.DownArrow)){
			isLeftKeyDown = false;
			isRightKeyDown = false;
			isUpKeyDown = false;
			isDownKeyDown = true;
			preTime = Time.fixedTime;
			UpdateNCase();
			GARLENOR_tools.SoundPlay("Sound/move",false,GameObject.Find("uis"),1);
			if(!bPlayBack){
				bPlayBack = true;
				nBackKeyCase = 0;
				fBackKeyTimer = 0;
			}
		}
	}

	private void AllNoBeChoose(){
		
	}
	
}

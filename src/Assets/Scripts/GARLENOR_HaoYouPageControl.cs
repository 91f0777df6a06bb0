/*
 * Runs a friends page that connects to a shared server controller, lays out the friend list as
 * pages of clickable items and handles match invitations with arrow keys and Escape. Update drives
 * a top-level state in nCase. State 1 connects and sends 21011, then state 3 waits until
 * CreateFriendItemObjs builds the grid and sets state 2. State 2 runs each frame: dialog
 * countdowns, page slides, cursor navigation in nCaseAnJian, regular resends of 21027 and 21011,
 * and a sub-state in nCaseFriends that fetches friend data over HTTP and then marks it. Dialogs
 * are shown by moving them to x = 0 and hidden at x = 20, and an x == 0 test is the visibility
 * check used throughout.
 */
using UnityEngine;
using System.Collections.Generic;
using System;
using LitJson;

/// <summary>
/// Keeps all page state in fields that Update and the public Show/Create methods share, so the
/// order of writes within a frame matters.
/// </summary>
public class GARLENOR_HaoYouPageControl : MonoBehaviour
{
	/// <summary>
	/// Top-level state: 0 moves to 1, 1 connects and moves to 3, and 3 does nothing until
	/// CreateFriendItemObjs or GetFriendsMSG sets 2. Any value above 1 also makes Update run the
	/// reconnect check each frame.
	/// </summary>
	public int nCase;
	/// <summary>
	/// Friend-data sub-state run only in nCase 2 with no dialog open: 0 waits for hasNewFriend, 1
	/// fetches the list, 2 marks all friends, 3 returns to 0, and 4 stays put.
	/// </summary>
	public int nCaseFriends;
	public string questionChoose;
	/// <summary>
	/// Written as 1 or 0 just before message 21005 is sent, so the server controller can read the
	/// answer from this field.
	/// </summary>
	public int isAgree;

	/// <summary>
	/// Time.time when the agree dialog opened; the dialog is auto-declined once 15 seconds have
	/// passed from here.
	/// </summary>
	public float showAgreeDialog_TimeBegin;
	private float showAgreeDialog_TimeCount = 15.0f;
	public bool showAgreeDialog_Bool;

	/// <summary>
	/// Time.time when the countdown dialog opened; after 25 seconds it is closed and the not-agree
	/// dialog is shown instead.
	/// </summary>
	public float yaoqingdaojishi_TimeBegin;
	private float yaoqingdaojishi_TimeCount = 25.0f;
	public bool yaoqingdaojishi_Bool;

	private int connectTimes;
	GARLENOR_ServerControl_All mGARLENOR_ServerControl_All;
	public GameObject failedDialogObj;
	public GameObject loadingDialogObj;

	private int nIndexLine = 0;// 開始的序號

	/// <summary>
	/// Back-button animation state for BackKeyClip: whether it is playing, which of its four phases
	/// runs, and a frame counter within the phase.
	/// </summary>
	private bool bPlayBack = false;
	private int nBackKeyCase = 0;
	private int fBackKeyTimer = 0;
	
	/// <summary>
	/// Item objects in display order, named "friendItem" + index, with index i matching
	/// friendsList[i]; every 10 items form one page.
	/// </summary>
	public List<GameObject> friendItemObjs = new List<GameObject>();
	
	/// <summary>
	/// Current page index; once a slide ends the list parent sits at x = -indexMove * 12.
	/// </summary>
	private int indexMove = 0;
	private bool backMoving = false;
	private bool nextMoving = false;
	private List<GameObject> progresspoints;
	/// <summary>
	/// 21011 is resent every countTimeWillSend21011 seconds from this start time, but only while
	/// allFriendsList is not empty.
	/// </summary>
	public float beginTimeWillSend21011;
	public bool boolWillSend21011 = true;
	public float countTimeWillSend21011 = 15.0f;
	
	/// <summary>
	/// 21027 is sent at most once per 15 seconds while connected; the start time begins at 0, so
	/// the first send comes once Time.time passes 15.
	/// </summary>
	private float fCountTimeSendmsg21027 = 15.0f;
	private float fTimeBeginSendmsg21027;
	
	/// <summary>
	/// Set when the connection succeeds, so nCaseFriends goes from 0 to 1 and starts one fetch of
	/// friend data.
	/// </summary>
	public bool hasNewFriend;
	/// <summary>
	/// Friend IDs in the same order as friendItemObjs; details are looked up by ID in
	/// GARLENOR_tools.allFriendsList.
	/// </summary>
	public List<GARLENOR_FriendsData> friendsList = new List<GARLENOR_FriendsData>();
	/// <summary>
	/// Request state for GetFriendsMSG: 0 starts a request, 1 polls it, and the timeout is measured
	/// in Time.fixedTime seconds.
	/// </summary>
	WWW wwwGetFriendsMSG;
	int nCaseGetFriendsMSG;
	float nTimeGetFriendsMSG;
	private float fTimeCountGetFriendsMSG = 15.0f;
	JsonData[] jd_GetFriendsMSG;
	

	/// <summary>
	/// The same two-phase request state, used by MarkAllFriendsStatus.
	/// </summary>
	WWW wwwMarkAllFriendsStatus;
	int nCaseMarkAllFriendsStatus;
	float nTimeMarkAllFriendsStatus;
	private float fTimeCountMarkAllFriendsStatus = 15.0f;
	JsonData jd_MarkAllFriendsStatus;

	/// <summary>
	/// Cursor code: -1 failed dialog, 0 back button, 1..N friend item N (1-based), -2 agreeOK, -3
	/// agreeNO, -4 notAgreeOK, -5 countdown dialog with no button.
	/// </summary>
	private int nCaseAnJian = 1;
	/// <summary>
	/// Which layer holds input, chosen in CheckGameIndexAndUpdate: 0 none, 1 failed dialog, 2
	/// agree, 3 not-agree, 4 countdown.
	/// </summary>
	private int nGameIndex;
	/// <summary>
	/// The object the cursor points at, passed to IsUpBtn so that only that button can trigger.
	/// </summary>
	private GameObject objClick;
	private bool isFirst = true;
	
	void Start ()
	{
		// The controller must be fetched before Update runs, because every state in Update
		// dereferences it.
		mGARLENOR_ServerControl_All = GARLENOR_tools.GetInstance();
	
		InitDatas ();
	}

	
	void Update ()
	{
		// Escape closes any open dialog or loading state first; only with none open does it leave
		// the scene.
		if (Input.GetKeyUp (KeyCode.Escape))
		{
			GARLENOR_tools.SoundPlay("Sound/click", false, GameObject.Find("uis"), 1);
			if ((GameObject.Find("agreeDialog").transform.position.x == 0.0f)
			    ||
			    (GameObject.Find("notAgreeDialog").transform.position.x == 0.0f)
			    ||
			    (GameObject.Find("yaoqingdaojishi").transform.position.x == 0.0f)
			    ||
			    (loadingDialogObj != null)
			    )
			{
				// Escape on the agree dialog counts as declining: the self-chosen question fields
				// are restored and 21005 goes out with isAgree 0, the same as the timeout and
				// agreeNO paths.
				if (GameObject.Find("agreeDialog").transform.position.x == 0.0f)
				{
					GARLENOR_tools.willSendMsgID = 0;
					DisableAgreeDialog();
					GARLENOR_tools.questionNormal = GARLENOR_tools.questionNormal_SelfChoose;
					GARLENOR_tools.questionNormalId = GARLENOR_tools.questionNormalId_SelfChoose;
					GARLENOR_tools.questionNormalChildId = GARLENOR_tools.questionNormalChildId_SelfChoose;
					isAgree = 0;
					mGARLENOR_ServerControl_All.SendMsg(21005);
				}
				// Both dialogs are hidden in every case, so Escape on the not-agree or countdown
				// dialog also just moves them off screen.
				DisableAgreeDialog();
				DisableNotAgreeDialog();
			}
			else
			{
				// The scene name is stored before loading so other code can read which scene is
				// current.
				GARLENOR_tools.nameCurentScene = "FW_ChoiceChildPacketTypeScene";
				GARLENOR_tools.willSendMsgID = 0;
				Application.LoadLevel("FW_ChoiceChildPacketTypeScene");
			}
			GARLENOR_tools.willSendMsgID = 0;
		}
		else
		{
		}
		
		// Pumps the network peer once per frame; server callbacks such as the one that builds the
		// grid depend on this.
		if (mGARLENOR_ServerControl_All != null && mGARLENOR_ServerControl_All.peer!=null)
		{
			mGARLENOR_ServerControl_All.peer.Service();
		}
		if (nCase > 1)
		{
			// Passed by ref so the reconnect routine can replace the controller or the failed
			// dialog object.
			mGARLENOR_ServerControl_All.reConnect(ref mGARLENOR_ServerControl_All, ref failedDialogObj);
		}

		switch (nCase)
		{
		case 0:
			nCase = 1;
			break;
		case 1:
			if (!mGARLENOR_ServerControl_All.ServerConnected)
			{
				// Passes nCase by ref, so the connect routine can itself change the state.
				mGARLENOR_ServerControl_All.sceneFirstConnect(ref mGARLENOR_ServerControl_All, ref failedDialogObj, ref nCase, 1);
			}
			else
			{
				// On connection: request 21011, start its resend timer, clear the retry count,
				// queue a friend-data fetch and wait in state 3.
				mGARLENOR_ServerControl_All.SendMsg(21011);
				beginTimeWillSend21011 = Time.time;
				mGARLENOR_ServerControl_All.connectTimes = 0;
				hasNewFriend = true;
				nCase = 3;
			}
			break;
		case 2:
			// While a loading dialog exists, the rest of Update is skipped, including countdowns,
			// input and friend requests.
			if (loadingDialogObj != null)
			{
				return;
			}
			// Auto-declines when 15 seconds pass. Otherwise it shows the seconds left, e.g. 4.3 s
			// elapsed shows 15 - 4 = 11.
			if (showAgreeDialog_Bool == true)
			{
				if (Time.time - showAgreeDialog_TimeBegin > showAgreeDialog_TimeCount)
				{
					GARLENOR_tools.willSendMsgID = 0;
					DisableAgreeDialog();
					
					GARLENOR_tools.questionNormal = GARLENOR_tools.questionNormal_SelfChoose;
					GARLENOR_tools.questionNormalId = GARLENOR_tools.questionNormalId_SelfChoose;
					GARLENOR_tools.questionNormalChildId = GARLENOR_tools.questionNormalChildId_SelfChoose;
					isAgree = 0;
					mGARLENOR_ServerControl_All.SendMsg(21005);
				}
				else
				{
					if (showAgreeDialog_Bool == true)
					{
						GameObject.Find("agreeDialog").transform.FindChild("agreeTime").GetComponent<TextMesh>().text = 
							(15 - (int)(Time.time - showAgreeDialog_TimeBegin))+ "";
					}
				}
			}
			
			if (yaoqingdaojishi_Bool == true)
			{
				// On timeout the argument is userID + matchUserID + "0"; ShowNotAgreeDialog reads
				// characters 32 to 63, so this expects a 32-character userID. The label shows the
				// truncated seconds left, e.g. 25 - 4.3 = 20.7 shows 20.
				if (Time.time - yaoqingdaojishi_TimeBegin > yaoqingdaojishi_TimeCount)
				{
					DisableDialog_YaoQingDaoJiShi();
					ShowNotAgreeDialog(GARLENOR_tools.userID + GARLENOR_tools.matchUserID + "0");
				}
				else
				{
					GameObject.Find("daojishi").GetComponent<TextMesh>().text = 
						"" + (int)(yaoqingdaojishi_TimeCount-(Time.time-yaoqingdaojishi_TimeBegin));
				}
			}
			
			// A page slide blocks cursor input and the arrow/dot refresh until moveToBack or
			// moveToNext clears its flag.
			if (backMoving)
			{
				moveToBack();
			}
			else if (nextMoving)
			{
				moveToNext();
			}
			else
			{
				// Input is read only when no tool-level dialog is shown. CheckAllClick reacts to
				// the cursor set in the previous frame, and SetKeyDown then moves it for the next
				// one.
				if (!GARLENOR_tools.boolDialog_Show())
				{
					CheckAllClick();
					CheckGameIndexAndUpdate();
                    SetKeyDown();
				}
				
				// Page arrows: left is hidden on page 0 and right on the last page, e.g. 23 items
				// gives (23 - 1) / 10 = 2 as the last index.
				if (indexMove == 0)
				{
					GameObject.Find("left_blue").renderer.enabled = false;
				}
				else
				{
					GameObject.Find("left_blue").renderer.enabled = true;
				}
				
				if (indexMove >= (friendItemObjs.Count - 1)/10)
				{
					GameObject.Find("right_blue").renderer.enabled = false;
				}
				else
				{
					GameObject.Find("right_blue").renderer.enabled = true;
				}
				SetprogresspointStatus(indexMove);
			}
			// The back-button animation started by SetKeyDown only continues while the cursor is
			// on the back button (0).
			if (nCaseAnJian != 0)
			{
				bPlayBack = false;
			}
			
			BackKeyClip();
			
			if (mGARLENOR_ServerControl_All.ServerConnected)
			{
				if (Time.time - fTimeBeginSendmsg21027 > fCountTimeSendmsg21027)
					{
						fTimeBeginSendmsg21027 = Time.time;
						mGARLENOR_ServerControl_All.SendMsg(21027, GARLENOR_tools.userID);
					}
			}

			// Resends 21011 every countTimeWillSend21011 seconds, but only after at least one
			// friend has been loaded.
			if (Time.time - beginTimeWillSend21011 > countTimeWillSend21011)
			{
				if (GARLENOR_tools.allFriendsList.Count > 0)
				{
					mGARLENOR_ServerControl_All.SendMsg(21011);
					beginTimeWillSend21011 = Time.time;
				}
			}

			// The friend-data steps run only when the agree, not-agree and countdown dialogs are
			// all off screen and no loading dialog exists.
			if ((GameObject.Find("agreeDialog").transform.position.x == 0.0f)
			    ||
			    (GameObject.Find("notAgreeDialog").transform.position.x == 0.0f)
			    ||
			    (GameObject.Find("yaoqingdaojishi").transform.position.x == 0.0f)
			    ||
			    (loadingDialogObj != null)
			    )
			{
			}
			else
			{
				if (!GARLENOR_tools.boolDialog_Show())
				{
					switch (nCaseFriends)
					{
					case 0:
						if (hasNewFriend)
						{
						    hasNewFriend = false;
						    nCaseFriends = 1;
						}
						break;
					case 1:// 通讯录列表
						// After the list arrives, nCaseFriends becomes 2, so the mark-all request
						// follows at once.
						GetFriendsMSG(2, false, 2);
						break;
					case 3:
						nCaseFriends = 0;
						break;
					case 2:// 全部设置为已读状态 
						MarkAllFriendsStatus(2, false, 3);
						break;
					case 4:
						break;
					}
				}
			}
			
			
			break;
		case 3:
			break;
		case 4:
			break;
		
		}
	}
	
	/// <summary>
	/// Puts the page in its idle look: all three dialogs off screen, back animation reset, looping
	/// background music, and the no-friends text hidden.
	/// </summary>
	private void InitDatas()
	{
		GARLENOR_tools.willSendMsgID = 0;
		
		DisableAgreeDialog();

		DisableNotAgreeDialog();
		
		DisableDialog_YaoQingDaoJiShi();

		bPlayBack = false;
		nBackKeyCase = 0;
		fBackKeyTimer = 0;

		GARLENOR_tools.SoundPlay("Sound/uibgm", true, GameObject.Find("Main Camera"), 0);

		GameObject.Find("word_no_matchable").renderer.enabled = false;
	}
	
	/// <summary>
	/// Polled once per frame while nCaseFriends is 1; one call starts the request and later calls
	/// check it. On success it sets nCase to nextCase, and it sets nCaseFriends to nextCaseFriend
	/// unless that is -1.
	/// </summary>
	private void GetFriendsMSG(int nextCase, bool boolShowLoading, int nextCaseFriend)
	{
		switch (nCaseGetFriendsMSG)
		{
		case 0:
			// The URL is the base string + the friends path + the user ID.
			wwwGetFriendsMSG = new WWW(GARLENOR_tools.allStrWWW + GARLENOR_tools.urlGetFriendsMSG + GARLENOR_tools.userID);
			
			if (boolShowLoading)
			{
				if (loadingDialogObj == null)
				{
					loadingDialogObj = (GameObject)MonoBehaviour.Instantiate(Resources.Load("loading"));
				}
			}
			
			Debug.Log("wwwGetFriendsMSG.url====" + wwwGetFriendsMSG.url);
			nTimeGetFriendsMSG = Time.fixedTime;
			nCaseGetFriendsMSG = 1;
			break;
		case 1:
			// After 15 fixed-time seconds the request is dropped and a failed dialog is shown.
			// nCaseFriends is left unchanged, so the next call while it is still 1 starts a new
			// request.
			if (Time.fixedTime - nTimeGetFriendsMSG > fTimeCountGetFriendsMSG)
			{
				if (loadingDialogObj != null)
				{
					GameObject.Destroy(loadingDialogObj);
				}
				nCaseGetFriendsMSG = 0;
				
				if (failedDialogObj == null)
				{
					failedDialogObj = (GameObject)MonoBehaviour.Instantiate(Resources.Load("failedDialog"));
				}
				break;
			}
			
			
			if (wwwGetFriendsMSG.error != null) // 链接失败
			{
				nCaseGetFriendsMSG = 0;
				
				if (loadingDialogObj != null)
				{
					GameObject.Destroy(loadingDialogObj);
				}

				if (failedDialogObj == null)
				{
					failedDialogObj = (GameObject)MonoBehaviour.Instantiate(Resources.Load("failedDialog"));
				}
			}
			else if (wwwGetFriendsMSG.isDone) // 链接成功
			{
				if (loadingDialogObj != null)
				{
					GameObject.Destroy(loadingDialogObj);
				}
				string str = wwwGetFriendsMSG.text;
				// The response must be a top-level JSON array. Each element's userId is read
				// without a check, so the element must contain it.
				jd_GetFriendsMSG = JsonMapper.ToObject < JsonData[] > (str);
				
				
				Debug.Log("strServerList==GonggaoList====" + str);
				

				// The shared list is replaced rather than appended to, so an empty array clears
				// all friend details.
				GARLENOR_tools.allFriendsList = new List<GARLENOR_FriendsData>();
				if (jd_GetFriendsMSG.Length > 0)
				{
					GARLENOR_FriendsData tmpGARLENOR_FriendsData = new GARLENOR_FriendsData();
					
					for (int i = 0; i < jd_GetFriendsMSG.Length; i++)
					{
						tmpGARLENOR_FriendsData = new GARLENOR_FriendsData();
						tmpGARLENOR_FriendsData.userID = jd_GetFriendsMSG[i]["userId"].ToString();
						
						
						// For nickname and the numeric fields below, a JSON null or an empty value
						// is stored as "" for the nickname and as "0" for the rest. Later code
						// relies on this, for example int.Parse and long.Parse on these strings.
						if (jd_GetFriendsMSG[i]["nickname"] == null || jd_GetFriendsMSG[i]["nickname"].ToString().Equals(string.Empty))
						{
							tmpGARLENOR_FriendsData.fNickName = string.Empty;
						}
						else
						{
							tmpGARLENOR_FriendsData.fNickName = jd_GetFriendsMSG[i]["nickname"].ToString();
						}
							
						if (jd_GetFriendsMSG[i]["gold"] == null || jd_GetFriendsMSG[i]["gold"].ToString().Equals(string.Empty))
						{
							tmpGARLENOR_FriendsData.fGold = "0";
						}
						else
						{
							tmpGARLENOR_FriendsData.fGold = jd_GetFriendsMSG[i]["gold"].ToString();
						}
							
						if (jd_GetFriendsMSG[i]["headID"] == null || jd_GetFriendsMSG[i]["headID"].ToString().Equals(string.Empty))
						{
							tmpGARLENOR_FriendsData.fHeadID = "0";
						}
						else
						{
							tmpGARLENOR_FriendsData.fHeadID = jd_GetFriendsMSG[i]["headID"].ToString();
						}
						
							
						if (jd_GetFriendsMSG[i]["isNew"] == null || jd_GetFriendsMSG[i]["isNew"].ToString().Equals(string.Empty))
						{
							tmpGARLENOR_FriendsData.fIsNew = "0";
						}
						else
						{
							tmpGARLENOR_FriendsData.fIsNew = jd_GetFriendsMSG[i]["isNew"].ToString();
						}
						
						if (jd_GetFriendsMSG[i]["experience"] == null || jd_GetFriendsMSG[i]["experience"].ToString().Equals(string.Empty))
						{
							tmpGARLENOR_FriendsData.fTotalExp = "0";
						}
						else
						{
							tmpGARLENOR_FriendsData.fTotalExp = jd_GetFriendsMSG[i]["experience"].ToString();
						}
						
						if (jd_GetFriendsMSG[i]["draw"] == null || jd_GetFriendsMSG[i]["draw"].ToString().Equals(string.Empty))
						{
							tmpGARLENOR_FriendsData.fTotalDraw = "0";
						}
						else
						{
							tmpGARLENOR_FriendsData.fTotalDraw = jd_GetFriendsMSG[i]["draw"].ToString();
						}
						
						if (jd_GetFriendsMSG[i]["lost"] == null || jd_GetFriendsMSG[i]["lost"].ToString().Equals(string.Empty))
						{
							tmpGARLENOR_FriendsData.fTotalLose = "0";
						}
						else
						{
							tmpGARLENOR_FriendsData.fTotalLose = jd_GetFriendsMSG[i]["lost"].ToString();
						}
						
						if (jd_GetFriendsMSG[i]["win"] == null || jd_GetFriendsMSG[i]["win"].ToString().Equals(string.Empty))
						{
							tmpGARLENOR_FriendsData.fTotalWin = "0";
						}
						else
						{
							tmpGARLENOR_FriendsData.fTotalWin = jd_GetFriendsMSG[i]["win"].ToString();
						}
						
						if (jd_GetFriendsMSG[i]["youdraw"] == null || jd_GetFriendsMSG[i]["youdraw"].ToString().Equals(string.Empty))
						{
							tmpGARLENOR_FriendsData.fYouDraw = "0";
						}
						else
						{
							tmpGARLENOR_FriendsData.fYouDraw = jd_GetFriendsMSG[i]["youdraw"].ToString();
						}
						
						if (jd_GetFriendsMSG[i]["youlost"] == null || jd_GetFriendsMSG[i]["youlost"].ToString().Equals(string.Empty))
						{
							tmpGARLENOR_FriendsData.fYouLose = "0";
						}
						else
						{
							tmpGARLENOR_FriendsData.fYouLose = jd_GetFriendsMSG[i]["youlost"].ToString();
						}
						
						if (jd_GetFriendsMSG[i]["youwin"] == null || jd_GetFriendsMSG[i]["youwin"].ToString().Equals(string.Empty))
						{
							tmpGARLENOR_FriendsData.fYouWin = "0";
						}
						else
						{
							tmpGARLENOR_FriendsData.fYouWin = jd_GetFriendsMSG[i]["youwin"].ToString();
						}

						GARLENOR_tools.allFriendsList.Add(tmpGARLENOR_FriendsData);
					}
				}

				// The request state resets before the page state changes, so a later fetch starts
				// a new request.
				nCaseGetFriendsMSG = 0;
				nCase = nextCase;
				if (nextCaseFriend != -1)
				{
					nCaseFriends = nextCaseFriend;
				}
			}
			break;
		}
	}

	/// <summary>
	/// Same two-phase pattern as GetFriendsMSG, but the response is only logged. Success sets nCase
	/// and, unless -1, nCaseFriends; Update passes 3, which returns the sub-state to idle.
	/// </summary>
	private void MarkAllFriendsStatus(int nextCase, bool boolShowLoading, int nextCaseFriend)
	{
		switch (nCaseMarkAllFriendsStatus)
		{
		case 0:
			wwwMarkAllFriendsStatus = new WWW(GARLENOR_tools.allStrWWW + GARLENOR_tools.urlMarkAllFriendsStatus + GARLENOR_tools.userID);
			
			Debug.Log("wwwMarkAllFriendsStatus.url====" + wwwMarkAllFriendsStatus.url);

			if (boolShowLoading)
			{
				if (loadingDialogObj == null)
				{
					loadingDialogObj = (GameObject)MonoBehaviour.Instantiate(Resources.Load("loading"));
				}
			}
			
			nTimeMarkAllFriendsStatus = Time.fixedTime;
			nCaseMarkAllFriendsStatus = 1;
			break;
		case 1:
			// A timeout or error resets the request but keeps nCaseFriends, so the request is
			// started again on a later call.
			if (Time.fixedTime - nTimeMarkAllFriendsStatus > fTimeCountMarkAllFriendsStatus)
			{
				if (loadingDialogObj != null)
				{
					GameObject.Destroy(loadingDialogObj);
				}
				nCaseMarkAllFriendsStatus = 0;
				
				if (failedDialogObj == null)
				{
					failedDialogObj = (GameObject)MonoBehaviour.Instantiate(Resources.Load("failedDialog"));
				}
				break;
			}
			
			
			if (wwwMarkAllFriendsStatus.error != null) // 链接失败
			{
				if (loadingDialogObj != null)
				{
					GameObject.Destroy(loadingDialogObj);
				}
				nCaseMarkAllFriendsStatus = 0;
				
				if (failedDialogObj == null)
				{
					failedDialogObj = (GameObject)MonoBehaviour.Instantiate(Resources.Load("failedDialog"));
				}
			}
			else if (wwwMarkAllFriendsStatus.isDone) // 链接成功
			{
				string str = wwwMarkAllFriendsStatus.text;

				Debug.Log("strServerList==GonggaoList====" + str);
				
				nCaseMarkAllFriendsStatus = 0;
				nCase = nextCase;

				if (nextCaseFriend != -1)
				{
					nCaseFriends = nextCaseFriend;
				}
			}
			break;
		}
	}
	
	// 设置圆点的状态
	private void SetprogresspointStatus(int nIndex_point)
	{
		// Pages = (Count - 1) / 10 + 1: 23 items gives 3 dots, all set to frame 1 and then the
		// current one to frame 0.
		if (friendItemObjs.Count > 0)
		{
			for (int i = 0; i < (friendItemObjs.Count-1)/10+1; i ++)
			{
				GARLENOR_tools.SetAnimFrame_Button(GameObject.Find("progresspoint"+i), "progresspoint", 1);
			}
			
			GARLENOR_tools.SetAnimFrame_Button(GameObject.Find("progresspoint" + nIndex_point), "progresspoint", 0);
		}
		
		
		// With 0 items, C# integer division gives (-1) / 10 = 0, so there is one page and
		// "progresspoint0" and the frame are hidden, as they are for any single page.
		if ((friendItemObjs.Count-1)/10+1 > 1)
		{
			for (int i = 0; i < (friendItemObjs.Count-1)/10+1; i ++)
			{
				GameObject.Find("progresspoint"+i).renderer.enabled = true;
			}
			GameObject.Find("progress_frame").renderer.enabled = true;
		}
		else
		{
			if (GameObject.Find("progresspoint" + (friendItemObjs.Count-1)/10) != null)
			{
				GameObject.Find("progresspoint" + (friendItemObjs.Count-1)/10).renderer.enabled = false;
			}
				
			GameObject.Find("progress_frame").renderer.enabled = false;
		}
	}
	
	// friendItem中显示等级
	public void ShowLevel_Friend(int nIndex, GameObject obj)
	{
		// The fill bar starts 0.215 to the right of the star and is 0.615 wide at full scale.
		Vector3 pos00 = obj.transform.FindChild("LV_star").transform.position + new Vector3(0.215f, 0.0f, 0.0f);
		
		if (nIndex < 0 || nIndex >= (GARLENOR_tools.allFriendsList).Count)
		{
			return;
		}
		
		long nExp = long.Parse(GARLENOR_tools.allFriendsList[nIndex].fTotalExp);
		int nLevel = 0;

		// Finds the first cumulative total above the experience. The loop runs to
		// strLevelNeed.Length while indexing strLevelTotal, so both arrays need the same length.
		for (int i = 0; i < GARLENOR_LevelExs.strLevelNeed.Length; i ++)
		{
			if (nExp < GARLENOR_LevelExs.strLevelTotal[i])
			{
				nLevel = i;
				break;
			}
		}

		// At or above the last total the level is pinned to the array length. Otherwise the found
		// index becomes a 1-based level, e.g. with totals 100, 300 and 150 exp, index 1 gives
		// level 2.
		if (nExp >= GARLENOR_LevelExs.strLevelTotal[GARLENOR_LevelExs.strLevelNeed.Length - 1])
		{
			nLevel = GARLENOR_LevelExs.strLevelTotal.Length;
		}
		
		if (nLevel < GARLENOR_LevelExs.strLevelTotal.Length)
		{
			nLevel ++;
		}
		else
		{
			nLevel = GARLENOR_LevelExs.strLevelTotal.Length;
		}
		
		obj.transform.FindChild("levelNum").GetComponent<TextMesh>().text = nLevel.ToString();
		
		// The fill is the progress within the current level, e.g. needs 100, 200 and 150 exp at
		// level 2 gives (150 - 100) / 200 = 0.25 scale and a 0.154 shift. Level 1 has no previous
		// total, so it uses nExp alone.
		if (nLevel == 1)
		{
			obj.transform.FindChild("LV_blue").transform.localScale = new Vector3(nExp*1.0f / GARLENOR_LevelExs.strLevelNeed[nLevel-1], 1, 1);
			obj.transform.FindChild("LV_blue").transform.position = new Vector3(pos00.x + 0.615f*(nExp*1.0f / GARLENOR_LevelExs.strLevelNeed[nLevel-1]),
			                                                                    obj.transform.FindChild("LV_blue").transform.position.y,
			                                                                    obj.transform.FindChild("LV_blue").transform.position.z);
		}
		else if (nLevel == GARLENOR_LevelExs.strLevelTotal.Length)
		{
			// At the top level the fill is capped at 1, because exp may exceed the last level's
			// need.
			if ((nExp - GARLENOR_LevelExs.strLevelTotal[nLevel-2])*1.0f / GARLENOR_LevelExs.strLevelNeed[nLevel-1] > 1)
			{
				obj.transform.FindChild("LV_blue").transform.localScale = new Vector3(1, 1, 1);
				obj.transform.FindChild("LV_blue").transform.position = new Vector3(pos00.x + 0.615f,
				                                                                    obj.transform.FindChild("LV_blue").transform.position.y,
				                                                                    obj.transform.FindChild("LV_blue").transform.position.z);
			}
			else
			{
				obj.transform.FindChild("LV_blue").transform.localScale = new Vector3((nExp - GARLENOR_LevelExs.strLevelTotal[nLevel-2])*1.0f / GARLENOR_LevelExs.strLevelNeed[nLevel-1], 1, 1);
				obj.transform.FindChild("LV_blue").transform.position = new Vector3(pos00.x + 0.615f*((nExp - GARLENOR_LevelExs.strLevelTotal[nLevel-2])*1.0f / GARLENOR_LevelExs.strLevelNeed[nLevel-1]),
				                                                                    obj.transform.FindChild("LV_blue").transform.position.y,
				                                                                    obj.transform.FindChild("LV_blue").transform.position.z);
			}
		}
		else
		{
			obj.transform.FindChild("LV_blue").transform.localScale = new Vector3((nExp - GARLENOR_LevelExs.strLevelTotal[nLevel-2])*1.0f / GARLENOR_LevelExs.strLevelNeed[nLevel-1], 1, 1);
			obj.transform.FindChild("LV_blue").transform.position = new Vector3(pos00.x + 0.615f*((nExp - GARLENOR_LevelExs.strLevelTotal[nLevel-2])*1.0f / GARLENOR_LevelExs.strLevelNeed[nLevel-1]),
			                                                                    obj.transform.FindChild("LV_blue").transform.position.y,
			                                                                    obj.transform.FindChild("LV_blue").transform.position.z);
		}
	}
	
	/// <summary>
	/// str layout: two digits n (e.g. "05"), then n characters naming the packet, then a
	/// 32-character user ID, then a child ID up to "&amp;&amp;", then the question ID. The timer
	/// starts here, and Update auto-declines after 15 s.
	/// </summary>
	public void ShowAgreeDialog(string str)
	{
		GARLENOR_tools.SoundPlay("Sound/window", false, GameObject.Find("uis"), 1);
		
		showAgreeDialog_TimeBegin = Time.time;
		showAgreeDialog_Bool = true;
		
		GARLENOR_tools.toMatchUserID = str.Substring(2 + int.Parse(str.Substring(0, 1))*10+int.Parse(str.Substring(1, 1)), 32);
		GARLENOR_tools.matchUserID = str.Substring(2 + int.Parse(str.Substring(0, 1))*10+int.Parse(str.Substring(1, 1)), 32);
		string strwer = str.Substring(2, int.Parse(str.Substring(0, 1))*10+int.Parse(str.Substring(1, 1)));

		// The inviter's nickname is shown if the ID is in allFriendsList; otherwise the raw ID is
		// shown.
		string strohter = GARLENOR_tools.toMatchUserID;
		
		for (int i = 0; i < GARLENOR_tools.allFriendsList.Count; i ++)
		{
			if (GARLENOR_tools.allFriendsList[i].userID.Equals(GARLENOR_tools.toMatchUserID))
			{
				strohter = GARLENOR_tools.allFriendsList[i].fNickName;
				break;
			}
		}

		string strpacket = strwer;
		for (int i = 0; i < GARLENOR_tools.allGARLENOR_PacketInfo.Count; i ++)
		{
			if (GARLENOR_tools.allGARLENOR_PacketInfo[i].package.Equals(strwer))
			{
				strpacket = GARLENOR_tools.allGARLENOR_PacketInfo[i].name;
				break;
			}
		}

		// Names longer than 7 characters are cut to 7 and end in "..".
		if (strohter.Length > 7)
		{
			GameObject.Find("agreeNotes").GetComponent<TextMesh>().text = "<color=#ae5da1>" + 
				strohter.Substring(0, 7) + "..</color>\n" +
				WordSources.str0_DuiZhanModelScene +
					"<color=#ae5da1>" + strpacket + "</color>" +
				WordSources.str1_DuiZhanModelScene;
		}
		else
		{
			GameObject.Find("agreeNotes").GetComponent<TextMesh>().text = "<color=#ae5da1>" + 
				strohter + "</color>\n" +
				WordSources.str0_DuiZhanModelScene +
					"<color=#ae5da1>"+ strpacket + "</color>" +
					WordSources.str1_DuiZhanModelScene;
		}

		GARLENOR_tools.questionNormal = strwer;
		
		// Only the first "&&" split matters: part 1 is the question ID, and the child ID is the
		// rest of part 0 after the 2 + n + 32 prefix.
		string[] strss = System.Text.RegularExpressions.Regex.Split(str, "&&");
		GARLENOR_tools.questionNormalId = strss[1];
		
		GARLENOR_tools.questionNormalChildId = strss[0].Substring(2 + 
			                                                     int.Parse(str.Substring(0, 1))*10 + int.Parse(str.Substring(1, 1)) + 32);
		
		// Moving to x = 0 is what makes the x == 0 checks elsewhere treat this dialog as open.
		GameObject.Find("agreeDialog").transform.position = new Vector3(0.0f, 0.0f, GameObject.Find("agreeDialog").transform.position.z);
	}
	
	private void DisableAgreeDialog()
	{
		showAgreeDialog_Bool = false;
		// Sets the position to (20, 0, z), which also forces y to 0, and clears the countdown flag
		// so Update stops auto-declining.
		GameObject.Find("agreeDialog").transform.position = new Vector3(0.0f, 0.0f, GameObject.Find("agreeDialog").transform.position.z) + new Vector3(20.0f, 0.0f, 0.0f);
	}
	
	/// <summary>
	/// Reads the other user's ID from characters 32 to 63 of str, so callers pass two 32-character
	/// IDs in a row. Any loading dialog and the countdown are cleared first.
	/// </summary>
	public void ShowNotAgreeDialog(string str)
	{
		GARLENOR_tools.SoundPlay("Sound/window", false, GameObject.Find("uis"), 1);
		if (loadingDialogObj != null)
		{
			GameObject.Destroy(loadingDialogObj);
		}
		DisableDialog_YaoQingDaoJiShi();
		string strohter = str.Substring(32, 32);
		string strohterRTR = strohter;
		
		
		for (int i = 0; i < GARLENOR_tools.allFriendsList.Count; i ++)
		{
			if (GARLENOR_tools.allFriendsList[i].userID.Equals(strohter))
			{
				strohterRTR = GARLENOR_tools.allFriendsList[i].fNickName;
				break;
			}
		}
		
		if (strohterRTR.Length > 7)
		{
			GameObject.Find("notAgreeNotes").GetComponent<TextMesh>().text = "<color=#ae5da1>" + 
				strohterRTR.Substring(0, 7) + "..</color>" +
					WordSources.str2_DuiZhanModelScene;
		}
		else
		{
			GameObject.Find("notAgreeNotes").GetComponent<TextMesh>().text = "<color=#ae5da1>" + 
				strohterRTR + "</color>" +
					WordSources.str2_DuiZhanModelScene;
		}
		
		GameObject.Find("notAgreeDialog").transform.position = new Vector3(0.0f, 0.0f, GameObject.Find("notAgreeDialog").transform.position.z);
	}
	
	public void DisableNotAgreeDialog()
	{
		// Clears the pending message ID whenever this dialog is hidden, including from InitDatas.
		GARLENOR_tools.willSendMsgID = 0;
		GameObject.Find("notAgreeDialog").transform.position = new Vector3(0.0f, 0.0f, GameObject.Find("notAgreeDialog").transform.position.z) + new Vector3(20.0f, 0.0f, 0.0f);
	}
	
	public void ShowDialog_YaoQingDaoJiShi()
	{
		GARLENOR_tools.SoundPlay("Sound/window", false, GameObject.Find("uis"), 1);
		// The 25-second countdown only moves x, so y and z keep their scene values, unlike the
		// agree dialogs.
		yaoqingdaojishi_Bool = true;
		
		yaoqingdaojishi_TimeBegin = Time.time;
		GameObject.Find("yaoqingdaojishi").transform.position = new Vector3(0.0f, 
			GameObject.Find("yaoqingdaojishi").transform.position.y, GameObject.Find("yaoqingdaojishi").transform.position.z);
	}
	
	public void DisableDialog_YaoQingDaoJiShi()
	{
		yaoqingdaojishi_Bool = false;
		GameObject.Find("yaoqingdaojishi").transform.position = new Vector3(20.0f, 
			GameObject.Find("yaoqingdaojishi").transform.position.y, GameObject.Find("yaoqingdaojishi").transform.position.z);
	}
	
	
	// 创建好友item
	// str代表好友编号和状态
	public void CreateFriendItemObjs(string str)
	{
		// Rebuilds the whole grid from str: records of 34 characters each, with a 32-character ID
		// at offset 0 and a status character at offset 32. Old items are destroyed first.
		if (friendItemObjs != null && friendItemObjs.Count > 0)
		{
			for (int i = 0; i < friendItemObjs.Count; i ++)
			{
				if (friendItemObjs[i] != null)
				{
					GameObject.Destroy(friendItemObjs[i]);
				}
			}
		}

		friendItemObjs = new List<GameObject>();
		friendsList = new List<GARLENOR_FriendsData>();

		// An empty string still moves the page to state 2 and shows the no-friends text. It
		// returns before the progress dots are rebuilt.
		if (str.Equals(string.Empty))
		{
			Debug.Log("CreateFriendItemObjs=======00000000==");
			nCase = 2;
			
			GameObject.Find("word_no_matchable").renderer.enabled = true;
			return;
		}
		Debug.Log("CreateFriendItemObjs=======111111111==");
		GameObject.Find("word_no_matchable").renderer.enabled = false;
		// Integer division drops any incomplete trailing record, e.g. 70 characters gives 2
		// records.
		int nCount = str.Length/(32+2);
		
		friendItemObjs = new List<GameObject>();
		
		GARLENOR_FriendsData newGARLENOR_FriendsData = new GARLENOR_FriendsData();
		
		List<GARLENOR_FriendsData> offlineFrends = new List<GARLENOR_FriendsData>();
		List<GARLENOR_FriendsData> onlineFrends = new List<GARLENOR_FriendsData>();
		
		List<GameObject> offlineFrendObjs = new List<GameObject>();
		List<GameObject> onlineFrendObjs = new List<GameObject>();
		
		for (int i = 0; i < nCount; i ++)
		{
			newGARLENOR_FriendsData = new GARLENOR_FriendsData();
			newGARLENOR_FriendsData.userID = str.Substring(i*(32+2), 32);
			GameObject newFriendItem = (GameObject)MonoBehaviour.Instantiate(Resources.Load("friendItem", (typeof(GameObject))));

			// A status of "0" sets onlinestatus frame 0 and puts the item in the first group; any
			// other character sets frame 1 and puts it in the second.
			if (str.Substring(i*(32+2)+32, 1).Equals("0"))
			{
				GARLENOR_tools.SetAnimFrame_Button(newFriendItem.transform.FindChild("busy").gameObject, "garlenor/onlinestatus", 0);
				offlineFrends.Add(newGARLENOR_FriendsData);
				offlineFrendObjs.Add(newFriendItem);
			}
			else
			{
				GARLENOR_tools.SetAnimFrame_Button(newFriendItem.transform.FindChild("busy").gameObject, "garlenor/onlinestatus", 1);
				onlineFrends.Add(newGARLENOR_FriendsData);
				onlineFrendObjs.Add(newFriendItem);
			}
		}
		
		// Items with status "0" come first and the others after, each group in input order; both
		// lists are appended in step so indices match.
		if (offlineFrendObjs.Count > 0)
		{
			for (int i = 0; i < offlineFrendObjs.Count; i ++)
			{
				friendItemObjs.Add(offlineFrendObjs[i]);
				friendsList.Add(offlineFrends[i]);
			}
		}
		if (onlineFrendObjs.Count > 0)
		{
			for (int i = 0; i < onlineFrendObjs.Count; i ++)
			{
				friendItemObjs.Add(onlineFrendObjs[i]);
				friendsList.Add(onlineFrends[i]);
			}
		}
		
		
		for (int i = 0; i < friendItemObjs.Count; i ++)
		{
			// Each page holds two rows of 5, 12 units apart, e.g. i = 13 is on page 1, top row, at
			// x = -4.31 + 2.14 * 3 + 12 = 14.11.
			if (i%10 < 5)
			{
				friendItemObjs[i].transform.position = new Vector3(-4.31f + 2.14f*(i%5) +(i/10)*12,
			                                       					1.32f,
			                                       					-0.1f);
			}
			else
			{
				friendItemObjs[i].transform.position = new Vector3(-4.31f + 2.14f*(i%5) +(i/10)*12,
			                                       					-1.27f,
			                                       					-0.1f);
			}
			

			// Parenting to "haoyouliebiao" lets the page slides move all items at once, and the
			// name is how the click and highlight code finds each item.
			friendItemObjs[i].transform.parent = GameObject.Find("haoyouliebiao").transform;
			friendItemObjs[i].name = "friendItem" + i;

			// Level, name and head are filled only when the ID is found in allFriendsList;
			// otherwise the prefab's default look stays.
			for (int j = 0; j < GARLENOR_tools.allFriendsList.Count; j ++)
			{
				if (GARLENOR_tools.allFriendsList[j].userID.Equals(friendsList[i].userID))
				{
					ShowLevel_Friend(j, friendItemObjs[i]);
					
					
					if (GARLENOR_tools.allFriendsList[j].fNickName.Length > 7)
					{
						friendItemObjs[i].transform.FindChild("friendname").GetComponent<TextMesh>().text = GARLENOR_tools.allFriendsList[j].fNickName.Substring(0, 7) + "..";
					}
					else
					{
						friendItemObjs[i].transform.FindChild("friendname").GetComponent<TextMesh>().text = GARLENOR_tools.allFriendsList[j].fNickName;
					}
					
					GARLENOR_tools.SetAnimFrame_Button(friendItemObjs[i].transform.FindChild("headImg").gameObject, "PersonHead", int.Parse(GARLENOR_tools.allFriendsList[j].fHeadID));
					break;
				}
			}
		}
		

		if (progresspoints != null && progresspoints.Count > 0)
		{
			for (int i = 0; i < progresspoints.Count; i ++)
			{
				if (progresspoints[i] != null)
				{
					GameObject.Destroy(progresspoints[i]);
				}
			}
		}
		
		
		progresspoints = new List<GameObject>();
		// Dots are spaced evenly inside a 2.2-wide band, e.g. 3 pages gives x = -0.55, 0 and 0.55
		// at y = -3.25.
		for (int i = 0; i < (friendItemObjs.Count - 1)/10+1; i ++)
		{
			GameObject newGameObject = (GameObject)MonoBehaviour.Instantiate(Resources.Load("progresspoint"));
			newGameObject.name = "progresspoint" + i;
			newGameObject.transform.position = new Vector3(-1.1f + 2.2f/((friendItemObjs.Count - 1)/10+1+1)*(i+1), -3.25f, -0.1f);
			
			progresspoints.Add(newGameObject);
		}
		SetprogresspointStatus(indexMove);
		
		Debug.Log("friendItemObjs.Count==============" + friendItemObjs.Count);

		Debug.Log("str========" + str);
		nCase = 2;
	}
	
	// 销毁好友item
	private void DestroyFriendItemObjs()
	{
		// Destroys every item, then sets the list itself to null, so any later use of
		// friendItemObjs must check for null.
		if (friendItemObjs != null && friendItemObjs.Count > 0)
		{
			for (int i = 0; i < friendItemObjs.Count; i ++)
			{
				if (friendItemObjs[i] != null)
				{
					GameObject.Destroy(friendItemObjs[i]);
					friendItemObjs[i] = null;
				}
			}
			friendItemObjs = null;
		}
	}
	
	/// <summary>
	/// Slides the list left at 25 units per second until it passes the next page stop, then snaps
	/// to -indexMove * 12, e.g. about 29 frames at 60 fps for 12 units. The last page is computed
	/// from allFriendsList.Count.
	/// </summary>
	private void moveToNext()
	{
		if (indexMove >= (GARLENOR_tools.allFriendsList.Count-1)/10)
		{
			indexMove = (GARLENOR_tools.allFriendsList.Count-1)/10;
			nextMoving = false;
		}
		else
		{
			if (GameObject.Find("haoyouliebiao").transform.position.x > - (indexMove + 1) * 12)
			{
				GameObject.Find("haoyouliebiao").transform.position = GameObject.Find("haoyouliebiao").transform.position - new Vector3(25*Time.deltaTime, 0.0f, 0.0f);
			}
			else
			{
				indexMove ++;
				GameObject.Find("haoyouliebiao").transform.position = new Vector3(-indexMove*12,
				                                                                   GameObject.Find("haoyouliebiao").transform.position.y,
				                                                                   GameObject.Find("haoyouliebiao").transform.position.z);
				nextMoving = false;
			}
		}
	}
	
	/// <summary>
	/// Mirror of moveToNext: slides right to the previous page stop and snaps there, and it stops
	/// at once if already on page 0.
	/// </summary>
	private void moveToBack()
	{
		if (indexMove <= 0)
		{
			indexMove = 0;
			backMoving = false;
		}
		else
		{
			if (GameObject.Find("haoyouliebiao").transform.position.x < -(indexMove - 1)*12)
			{

				GameObject.Find("haoyouliebiao").transform.position = GameObject.Find("haoyouliebiao").transform.position + new Vector3(25*Time.deltaTime, 0.0f, 0.0f);
			}
			else
			{
				indexMove --;
				GameObject.Find("haoyouliebiao").transform.position = new Vector3(-indexMove*12,
				                                                                   GameObject.Find("haoyouliebiao").transform.position.y,
				                                                                   GameObject.Find("haoyouliebiao").transform.position.z);
				backMoving = false;
			}
		}
	}
	
	/// <summary>
	/// Animates the back button by frame count, not by time. While playing, "quit_word" fades in by
	/// 0.02 alpha and drops 0.01 per frame until its alpha reaches 1.
	/// </summary>
	void BackKeyClip()
	{
		GameObject kuang = GameObject.Find("back");
		GameObject fanhui = GameObject.Find("quit_word");
		
		if (bPlayBack)
		{
			if (fanhui.GetComponent<SpriteRenderer>().color.a < 1.0f)
			{
				Color tempColor = fanhui.GetComponent<SpriteRenderer>().color;
				tempColor.a = tempColor.a + 0.02f;
				if (tempColor.a > 1.0f)
				{
					tempColor.a = 1.0f;
				}
				fanhui.GetComponent<SpriteRenderer>().color = tempColor;
				
				Vector3 pos = fanhui.transform.position;
				pos.y = pos.y - 0.010f;
				fanhui.transform.position = pos;
			}
			
			
			// Four squash phases change "back" from scale (1, 1) to (0.9, 1.12), (1.21, 0.78),
			// (0.92, 1.1) and back to (1, 1). Each phase spends one extra frame on the switch.
			switch (nBackKeyCase)
			{
			case 0:
				if (fBackKeyTimer < 5)
				{
					Vector3 tempKuang = kuang.transform.localScale;
					tempKuang.x = tempKuang.x - 0.020f;
					tempKuang.y = tempKuang.y + 0.024f;
					kuang.transform.localScale = tempKuang;
					fBackKeyTimer ++;
				}
				else
				{
					nBackKeyCase = 1;
					fBackKeyTimer = 0;
				}
				break;
			case 1:
				if (fBackKeyTimer < 5)
				{
					Vector3 tempKuang = kuang.transform.localScale;
					tempKuang.x = tempKuang.x + 0.062f;
					tempKuang.y = tempKuang.y - 0.068f;
					kuang.transform.localScale = tempKuang;
					fBackKeyTimer ++;
				}
				else
				{
					nBackKeyCase = 2;
					fBackKeyTimer = 0;
				}
				break;
			case 2:
				if (fBackKeyTimer < 15)
				{
					Vector3 tempKuang = kuang.transform.localScale;
					tempKuang.x = tempKuang.x - 0.019333333f;
					tempKuang.y = tempKuang.y + 0.021333333f;
					kuang.transform.localScale = tempKuang;
					fBackKeyTimer ++;
				}
				else
				{
					nBackKeyCase = 3;
					fBackKeyTimer = 0;
				}
				break;
			case 3:
				if (fBackKeyTimer < 5)
				{
					Vector3 tempKuang = kuang.transform.localScale;
					tempKuang.x = tempKuang.x + 0.0159999990f;
					tempKuang.y = tempKuang.y - 0.0200f;
					kuang.transform.localScale = tempKuang;
					fBackKeyTimer ++;
				}
				else
				{
					bPlayBack = false;
				}
				break;
			}
		}
		else
		{
			// When idle the scale is reset. The label is hidden and put back at y = 2.75 unless
			// the cursor is on the back button, where it is shown fully.
			kuang.transform.localScale = new Vector3(1f, 1f, 1f); 
			if (nCaseAnJian != 0)
			{
				Color tempColor1 = fanhui.GetComponent<SpriteRenderer>().color;
				tempColor1.a = 0f;
				fanhui.GetComponent<SpriteRenderer>().color = tempColor1;
				
				Vector3 pos = fanhui.transform.position;
				pos.y = 2.75f;
				fanhui.transform.position = pos;
			}
			else
			{
				Color tempColor = fanhui.GetComponent<SpriteRenderer>().color;
				tempColor.a = 1f;
				fanhui.GetComponent<SpriteRenderer>().color = tempColor;
			}
		}
	}
	
	/// <summary>
	/// Turns the cursor code into objClick, updates highlights and the record text, then checks
	/// each button against objClick. A cursor value that matches no branch leaves objClick
	/// unchanged from the last frame.
	/// </summary>
	private void CheckAllClick()
	{
		if (nCaseAnJian == -1)
		{
			objClick = failedDialogObj;
		}
		else if (nCaseAnJian == 0)
		{
			objClick = GameObject.Find("back");
		}
		else if (friendItemObjs != null && friendItemObjs.Count > 0 &&
		         nCaseAnJian >= 1 && nCaseAnJian < 1+friendItemObjs.Count)
		{
			objClick = GameObject.Find("friendItem" + (nCaseAnJian-1));
		}
		else if (nCaseAnJian == -2)
		{
			objClick = GameObject.Find("agreeOK");
		}
		else if (nCaseAnJian == -3)
		{
			objClick = GameObject.Find("agreeNO");
		}
		else if (nCaseAnJian == -4)
		{
			objClick = GameObject.Find("notAgreeOK");
		}
		else if (nCaseAnJian == -5)
		{
			return;
		}
		
		// Every item is reset to its normal frame first, so only the cursor's item shows the
		// yellow frame afterwards.
		if (friendItemObjs != null && friendItemObjs.Count > 0)
		{
			for (int i = 0; i < friendItemObjs.Count; i ++)
			{
				GameObject.Find("friendItem"+i).transform.FindChild("user_normal").renderer.enabled = true;
				GameObject.Find("friendItem"+i).transform.FindChild("user_yellow").renderer.enabled = false;
			}
		}
		
		if (nCaseAnJian == -2)
		{
			GARLENOR_tools.SetAnimFrame_Button(GameObject.Find("agreeOK"), "ok", 1);
			GARLENOR_tools.SetAnimFrame_Button(GameObject.Find("agreeNO"), "cancel", 0);
		}
		else if (nCaseAnJian == -3)
		{
			GARLENOR_tools.SetAnimFrame_Button(GameObject.Find("agreeOK"), "ok", 0);
			GARLENOR_tools.SetAnimFrame_Button(GameObject.Find("agreeNO"), "cancel", 1);
		}
		else if (nCaseAnJian == -4)
		{
			GARLENOR_tools.SetAnimFrame_Button(GameObject.Find("notAgreeOK"), "ok", 1);
		}
		
		
		if (nCaseAnJian == 0)
		{
			GameObject.Find("text1").GetComponent<TextMesh>().text = string.Empty;
		}
		else if (nCaseAnJian >= 1 && nCaseAnJian < 1+friendItemObjs.Count)
		{
			objClick.transform.FindChild("user_normal").renderer.enabled = false;
			objClick.transform.FindChild("user_yellow").renderer.enabled = true;

			// The text shows total games as win + draw + lose, e.g. 3 + 1 + 2 = 6, followed by
			// each count.
			int nSelected = nCaseAnJian - 1;
			if (nSelected < friendsList.Count)
			{
				for (int j = 0; j < GARLENOR_tools.allFriendsList.Count; j ++)
				{
					if (GARLENOR_tools.allFriendsList[j].userID.Equals(friendsList[nSelected].userID))
					{
						GameObject.Find("text1").GetComponent<TextMesh>().text = WordSources.strFight0 + 
							(int.Parse(GARLENOR_tools.allFriendsList[j].fYouWin) + int.Parse(GARLENOR_tools.allFriendsList[j].fYouDraw) + int.Parse(GARLENOR_tools.allFriendsList[j].fYouLose))
								+ WordSources.strFight4 + GARLENOR_tools.allFriendsList[j].fYouWin + 
							WordSources.strFight1 + GARLENOR_tools.allFriendsList[j].fYouDraw + 
							WordSources.strFight2 + GARLENOR_tools.allFriendsList[j].fYouLose + WordSources.strFight3;
					}
				}
			}
		}
		else
		{
			GameObject.Find("text1").GetComponent<TextMesh>().text = string.Empty;
		}
		
		int nTmp = 0;
		int nResult;
		// IsUpBtn returning 2 is the only result treated as a trigger here and for the buttons
		// below.
		nResult = GARLENOR_tools.IsUpBtn(GameObject.Find("agreeOK"), objClick);
		nTmp = nResult;
		if (nResult != 0 && nTmp == 2)
		{
			if (loadingDialogObj == null)
			{
				loadingDialogObj = (GameObject)MonoBehaviour.Instantiate(Resources.Load("loading", (typeof(GameObject))));
			}
			
			// Accepting shows a loading dialog, which pauses all of state 2 in Update until
			// something destroys it.
			DisableAgreeDialog();
			isAgree = 1;
			mGARLENOR_ServerControl_All.SendMsg(21005);
		}
		
		nResult = GARLENOR_tools.IsUpBtn(GameObject.Find("agreeNO"), objClick);
		nTmp = nResult;
		if (nResult != 0 && nTmp == 2)
		{
			GARLENOR_tools.willSendMsgID = 0;
			DisableAgreeDialog();
			GARLENOR_tools.questionNormal = GARLENOR_tools.questionNormal_SelfChoose;
			GARLENOR_tools.questionNormalId = GARLENOR_tools.questionNormalId_SelfChoose;
			GARLENOR_tools.questionNormalChildId = GARLENOR_tools.questionNormalChildId_SelfChoose;
			isAgree = 0;
			mGARLENOR_ServerControl_All.SendMsg(21005);
		}
		
		nResult = GARLENOR_tools.IsUpBtn(GameObject.Find("notAgreeOK"), objClick);
		nTmp = nResult;
		if (nResult != 0 && nTmp == 2)
		{
			DisableNotAgreeDialog();
		}
		
		// Clicking a friend whose status sprite is named "s1" shows the not-agree dialog at once.
		// Otherwise the 25-second countdown starts and 21004 is sent with matchUserID set to that
		// friend.
		for (int i = 0; i < friendItemObjs.Count; i ++)
		{
			nResult = GARLENOR_tools.IsUpBtn(GameObject.Find("friendItem" + i), objClick);
			nTmp = nResult;
			if (nResult != 0 && nTmp == 2)
			{
				if (friendItemObjs[i].transform.FindChild("busy").GetComponent<SpriteRenderer>().sprite.name.Equals("s1"))
				{
					ShowNotAgreeDialog(GARLENOR_tools.userID + friendsList[i].userID + "0");
					DisableDialog_YaoQingDaoJiShi();
				}
				else
				{
					ShowDialog_YaoQingDaoJiShi();
					GARLENOR_tools.matchUserID = friendsList[i].userID;
					
					
					print("21004===clickfriendItem=======");
					mGARLENOR_ServerControl_All.SendMsg(21004);
				}
			}
		}
	}
	
	/// <summary>
	/// Picks the input layer by priority (failed, agree, not-agree, countdown, none) and forces the
	/// cursor into that layer's code range. UpdateCursorPosition runs only when the cursor changed.
	/// </summary>
	public void CheckGameIndexAndUpdate()
	{
		if (failedDialogObj != null)
		{
			nGameIndex = 1;
		}
		else if (GameObject.Find("agreeDialog").transform.position.x == 0.0f)
		{
			nGameIndex = 2;
		}
		else if (GameObject.Find("notAgreeDialog").transform.position.x == 0.0f)
		{
			nGameIndex = 3;
		}
		else if (GameObject.Find("yaoqingdaojishi").transform.position.x == 0.0f)
		{
			nGameIndex = 4;
		}
		else
		{
			nGameIndex = 0;
		}
		
		if (nGameIndex < 0 || nGameIndex > 4)
		{
			nGameIndex = 0;
		}

		
		if (nGameIndex == 0)
		{
			// With no dialog open, a cursor outside 0..Count (left over from a dialog) goes to 0,
			// and the final check then moves 0 to 1, so closing a dialog puts the cursor on the
			// first item.
			if (nCaseAnJian < 0 || nCaseAnJian > friendItemObjs.Count)
			{
				nCaseAnJian = 0;
				UpdateCursorPosition();
			}
		}
		if (nGameIndex == 1)
		{
			if (nCaseAnJian != -1)
			{
				nCaseAnJian = -1;
				UpdateCursorPosition();
			}
		}
		if (nGameIndex == 2)
		{
			if (nCaseAnJian != -2 && nCaseAnJian != -3)
			{
				nCaseAnJian = -2;
				UpdateCursorPosition();
			}
		}
		if (nGameIndex == 3)
		{
			if (nCaseAnJian != -4)
			{
				nCaseAnJian = -4;
				UpdateCursorPosition();
			}
		}
		if (nGameIndex == 4)
		{
			if (nCaseAnJian != -5)
			{
				nCaseAnJian = -5;
				UpdateCursorPosition();
			}
		}

		if (nCaseAnJian == 0)
		{
			nCaseAnJian = 1;
			UpdateCursorPosition();
		}
	}
	
	/// <summary>
	/// One-shot direction flags: SetKeyDown sets exactly one of them before each call to
	/// UpdateNCase.
	/// </summary>
	private int isLeftKeyDown = 0;
	private int isRightKeyDown = 0;
	private int isUpKeyDown = 0;
	private int isDownKeyDown = 0;
	private float preTime;
	/// <summary>
	/// Moves the cursor for one arrow press. In the grid, item n is on page (n - 1) / 10, in the
	/// top row when n % 10 is 1..5 and in the bottom row otherwise. In the agree dialog any arrow
	/// toggles between -2 and -3.
	/// </summary>
	public void UpdateNCase()
	{
		if (isLeftKeyDown == 1)
		{
			if (nGameIndex == 0)
			{
				if (nCaseAnJian == 0)
				{
					
				}
				else if (nCaseAnJian % 5 == 1)
				{
					if (nCaseAnJian >= 11)
					{
						nCaseAnJian = ((nCaseAnJian-1)/10 -1)*10 + 1;
						backMoving = true;
						GARLENOR_tools.SoundPlay("Sound/page", false, GameObject.Find("uis"), 1);
					}
					else
					{
					}
				}
				else
				{
					nCaseAnJian = nCaseAnJian - 1;
				}
			}




			if (nGameIndex == 1)
			{

			}
			if (nGameIndex == 2)
			{
				if (nCaseAnJian == -2)
				{
					nCaseAnJian = -3;
				}
				else
				{
					nCaseAnJian = -2;
				}
			}
			if (nGameIndex == 3)
			{

			}
			if (nGameIndex == 4)
			{

			}
			print("1111111111nCaseAnJian=="+nCaseAnJian);
			UpdateCursorPosition();
		}
		if (isUpKeyDown == 1)
		{
			if (nGameIndex == 0)
			{
				if (nCaseAnJian == 0)
				{
					
				}
				else if (nCaseAnJian % 10 >= 1 && nCaseAnJian % 10 <= 5)
				{
				}
				else
				{
					nCaseAnJian = nCaseAnJian - 5;
				}
			}
			if (nGameIndex == 1)
			{

			}
			if (nGameIndex == 2)
			{
				if (nCaseAnJian == -2)
				{
					nCaseAnJian = -3;
				}
				else
				{
					nCaseAnJian = -2;
				}
			}
			if (nGameIndex == 3)
			{

			}
			if (nGameIndex == 4)
			{

			}
			UpdateCursorPosition();
		}
		if (isRightKeyDown == 1)
		{
			if (nGameIndex == 0)
			{
				if (nCaseAnJian == 0)
				{
					
				}
				else if (nCaseAnJian == friendItemObjs.Count)
				{

				}
				else if (nCaseAnJian % 5 == 0)
				{
					if ((nCaseAnJian-1)/10 < (friendItemObjs.Count-1)/10)
					{
						nCaseAnJian = ((nCaseAnJian-1)/10 + 1)*10 + 1;
						nextMoving = true;
						GARLENOR_tools.SoundPlay("Sound/page", false, GameObject.Find("uis"), 1);
					}
					else
					{
					}
				}
				else
				{
					nCaseAnJian = nCaseAnJian + 1;
				}
			}
			
			if (nGameIndex == 1)
			{

			}
			if (nGameIndex == 2)
			{
				if (nCaseAnJian == -2)
				{
					nCaseAnJian = -3;
				}
				else
				{
					nCaseAnJian = -2;
				}
			}
			if (nGameIndex == 3)
			{

			}
			if (nGameIndex == 4)
			{

			}
			UpdateCursorPosition();
		}
		if (isDownKeyDown == 1)
		{
			if (nGameIndex == 0)
			{
				if (nCaseAnJian == 0)
				{
					nCaseAnJian = indexMove*10 + 1;
				}
				else if (nCaseAnJian + 5 > friendItemObjs.Count)
				{
					if ((nCaseAnJian-1)/5 < (friendItemObjs.Count-1)/5 &&
						(nCaseAnJian % 10 >= 1 && nCaseAnJian % 10 <= 5))
					{
						nCaseAnJian = ((nCaseAnJian-1)/5 + 1)*5 + 1;
					}
				}
				else if (nCaseAnJian % 10 >= 1 && nCaseAnJian % 10 <= 5)
				{
					nCaseAnJian = nCaseAnJian + 5;
				}
				else
				{
				}
			}
			

			if (nGameIndex == 1)
			{

			}
			if (nGameIndex == 2)
			{
				if (nCaseAnJian == -2)
				{
					nCaseAnJian = -3;
				}
				else
				{
					nCaseAnJian = -2;
				}
			}
			
			if (nGameIndex == 3)
			{

			}
			if (nGameIndex == 4)
			{

			}
			UpdateCursorPosition();
		}
	}
	
	/// <summary>
	/// Calls AllNoBeChoose for cursor values 0 to 10; any other value does nothing.
	/// </summary>
	public void UpdateCursorPosition()
	{
		if (nCaseAnJian == 0)
		{
			AllNoBeChoose();
		}
		else if (nCaseAnJian == 1)
		{
			AllNoBeChoose();
		}
		else if (nCaseAnJian == 2)
		{
			AllNoBeChoose();
		}
		else if (nCaseAnJian == 3)
		{
			AllNoBeChoose();
		}
		else if (nCaseAnJian == 4)
		{
			AllNoBeChoose();
		}
		else if (nCaseAnJian == 5)
		{
			AllNoBeChoose();
		}
		else if (nCaseAnJian == 6)
		{
			AllNoBeChoose();
		}
		else if (nCaseAnJian == 7)
		{
			AllNoBeChoose();
		}
		else if (nCaseAnJian == 8)
		{
			AllNoBeChoose();
		}
		else if (nCaseAnJian == 9)
		{
			AllNoBeChoose();
		}
		else if (nCaseAnJian == 10)
		{
			AllNoBeChoose();
		}

	}
	
	/// <summary>
	/// Reacts on key release. Only the first arrow found in this order is handled per frame, and it
	/// restarts the back animation only if it is not already playing.
	/// </summary>
	public void SetKeyDown()
	{
		if (Input.GetKeyUp(KeyCode.LeftArrow))
		{
			isLeftKeyDown = 1;
			isRightKeyDown = 0;
			isUpKeyDown = 0;
			isDownKeyDown = 0;
			preTime = Time.fixedTime;
			
			UpdateNCase();
			
			GARLENOR_tools.SoundPlay("Sound/move", false, GameObject.Find("uis"), 1);
			
			if (!bPlayBack)
			{
				bPlayBack = true;
				nBackKeyCase = 0;
				fBackKeyTimer = 0;
			}
		}
		else if (Input.GetKeyUp(KeyCode.RightArrow))
		{
			isLeftKeyDown = 0;
			isRightKeyDown = 1;
			isUpKeyDown = 0;
			isDownKeyDown = 0;
			preTime = Time.fixedTime;
			
			UpdateNCase();
			
			GARLENOR_tools.SoundPlay("Sound/move", false, GameObject.Find("uis"), 1);
			
			if (!bPlayBack)
			{
				bPlayBack = true;
				nBackKeyCase = 0;
				fBackKeyTimer = 0;
			}
		}
		else if (Input.GetKeyUp(KeyCode.UpArrow))
		{
			isLeftKeyDown = 0;
			isRightKeyDown = 0;
			isUpKeyDown = 1;
			isDownKeyDown = 0;
			preTime = Time.fixedTime;
			
			UpdateNCase();
			
			GARLENOR_tools.SoundPlay("Sound/move", false, GameObject.Find("uis"), 1);
			
			if (!bPlayBack)
			{
				bPlayBack = true;
				nBackKeyCase = 0;
				fBackKeyTimer = 0;
			}
		}
		else if (Input.GetKeyUp(KeyCode.DownArrow))
		{
			isLeftKeyDown = 0;
			isRightKeyDown = 0;
			isUpKeyDown = 0;
			isDownKeyDown = 1;
			preTime = Time.fixedTime;
			
			UpdateNCase();
			
			GARLENOR_tools.SoundPlay("Sound/move", false, GameObject.Find("uis"), 1);
			
			if (!bPlayBack)
			{
				bPlayBack = true;
				nBackKeyCase = 0;
				fBackKeyTimer = 0;
			}
		}
	}
	
	private void AllNoBeChoose()
	{

	}
}

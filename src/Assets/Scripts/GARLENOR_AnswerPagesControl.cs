/*
 * Drives one menu scene: it loads three images for each packet entry from disk, lays them out in
 * pages of seven, connects to the server, and then runs keyboard navigation over seven top buttons
 * and the game items. Update runs a single state machine in nCase: negative states load images, 0
 * connects, 1 fills in level, gold and news, and 2 handles input every frame. The cursor
 * nCaseAnJian is shared by UpdateNCase, CheckAllClick and SetPositionAndNotes_itemselectstatus.
 * Values 0–6 pick a button, 7 picks gameItem0, and 7+k picks gameItem k. Arrow keys move the
 * cursor, and page slides move the "gameItems" parent in steps of 12.7 units.
 */
using UnityEngine;
using System.Collections.Generic;
using System.IO;
using LitJson;

public class GARLENOR_AnswerPagesControl : MonoBehaviour 
{
    /*     Logic     */
    private int nCase = -4;
    /// <summary>
    /// Failure dialog shared with the server control, which gets it by ref.
    /// CreateconnectServerFailedObj instantiates it only while it is null, so repeated failures do
    /// not stack dialogs.
    /// </summary>
    public  GameObject connectServerFailedObj;
    private float connectCountTime = 5;
    /// <summary>
    /// Created in InitDatas and destroyed by ShowAllNews when state 1 runs, so it covers the whole
    /// load and connect phase.
    /// </summary>
    private GameObject loadingDialogObj;
    /// <summary>
    /// One marker per page, Count/7+1 in all, named "progresspoint"+page so SetprogresspointStatus
    /// can find them.
    /// </summary>
    private List<GameObject> progresspoints = new List<GameObject>();
	/*     Logic     */
    private int initIndex = 0;
    /// <summary>
    /// Per-button animation state for indices 0–6, in the order BackKeyClip is called: notice,
    /// rank, friends, help, setting, present, shop. bPlayBack7 says whether the bounce runs,
    /// nBackKeyCase7 is its phase 0–3, and fBackKeyTimer7 counts the calls made within that phase.
    /// </summary>
    private bool[] bPlayBack7 = new bool[7];
    private int[] nBackKeyCase7 = new int[7];
    private int[] fBackKeyTimer7 = new int[7];  
    /// <summary>
    /// Index of the selected button (copied from nCaseAnJian). BackKeyClip keeps only this button's
    /// label visible when it is not animating.
    /// </summary>
    private int nIndexLine = 0;
	private GARLENOR_ServerControl_All mLSJ_ServerControl_All;
	private bool reConnectSuccess = false;
	private int connectTimes = 0;
	private float connectBeginTime = 0.0f;
    /*      Quit        */
	private float canClick_TimeBegin = 0.0f;
	private float canClick_TimeCount = 2.0f;
	private float willQuit_TimeBegin = 0.0f;
	private bool willQuit_Bool = false;
	private float willQuit_TimeCount = 2.0f;
    /*  SendMsg21027  */
    private bool boolSendmsg21027 = true;
    private float fTimeBeginSendmsg21027 = 0.0f;
    private float fCountTimeSendmsg21027 = 10.0f;
    /*  MoveToNext/Back  */
    private int indexMove = 0;
    /// <summary>
    /// Set by UpdateNCase when the cursor crosses a page edge. While either is true, state 2
    /// animates the slide instead of reading input.
    /// </summary>
    private bool backMoving = false;
    private bool nextMoving = false;
	/*     Assets     */
	private WWW mWWW;
	private int initCase = 0;
	/// <summary>
	/// Every image request that InitAssets starts is appended here; the same WWW is also stored on
	/// the packet entry.
	/// </summary>
	private List<WWW> initWWWs = new List<WWW>();
	/// <summary>
	/// GetAllNew state: the request, its phase (0 = start, 1 = poll), its start time in fixed time,
	/// the 15 s timeout and the parsed reply.
	/// </summary>
	private WWW wwwGetAllNew;
	private int nCaseGetAllNew = 0;
	private float nTimeGetAllNew = 0;
	private float fTimeCountGetAllNew = 15;
	private JsonData jd_GetAllNew;
    /// <summary>
    /// Same layout as the GetAllNew fields, used by GetJiangLiList.
    /// </summary>
    private WWW wwwGetJiangLiList;
    private int nCaseGetJiangLiList = 0;
    private float nTimeGetJiangLiList = 0;
    private float fTimeCountGetJiangLiList = 15;
    private JsonData jd_GetJiangLiList;
	/* read Framekey */
	private bool isLeftKeyDown  	= false;
    private bool isRightKeyDown 	= false;
    private bool isUpKeyDown 		= false;
    private bool isDownKeyDown 		= false;
	private float preTime = 0;			// 按下按键所用的时间
    /*       Game AnJian      */
    private int nCaseAnJian = 8;
    /// <summary>
    /// Last cursor value of 7 or more, kept each frame in state 2. Down from the button row returns
    /// here.
    /// </summary>
    private int nCaseAnJian_Pre;
    /// <summary>
    /// CheckGameIndexAndUpdate resets this to 0 every frame, and UpdateNCase only moves the cursor
    /// when it is 0.
    /// </summary>
    private int nGameIndex = 0;
    /// <summary>
    /// Object that the current cursor value maps to; it is passed to each IsUpBtn check in
    /// CheckAllClick.
    /// </summary>
    private GameObject objClick;
    private bool isFirst = true;
    /*     Function     */
    private void SetBallAll_Disable()
    {
        for (int i = 0; i < GARLENOR_tools.allGARLENOR_PacketInfo.Count; i++)
        {
            HideGameObject(GameObject.Find("gameItem" + (i + 1)));
            GameObject.Find("gameItem" + (i + 1)).transform.parent = null;
        }
        HideGameObject(GameObject.Find("gameItem0"));
    }
    /// <summary>
    /// Restores the page and the starting cursor after the items are loaded, then reattaches every
    /// item to "gameItems" and shows it.
    /// </summary>
    private void SetBallAll_Show()
    {
        if (GameObject.Find("gameItem1") != null)
        {
            // Recovers the page from where the first image of item 1 sits; slot 1 of page 0 is at
            // x = -1.268. Example: child at x = -26.668 gives (-26.668 + 1.268) / -12.7 = 2, plus
            // 0.5 = 2.5, truncated to page 2. The +0.5 rounds away small float error.
            indexMove = (int)((GameObject.Find("gameItem1").transform.GetChild(0).transform.position.x - (-1.268f)) / (-12.7f) + 0.5f);
            // Shifts the parent by the same -12.7 per page, so the detached items line up again
            // when they are reattached below.
            GameObject.Find("gameItems").transform.position = new Vector3(GameObject.Find("gameItems").transform.position.x + (indexMove * (-12.7f)), GameObject.Find("gameItems").transform.position.y,GameObject.Find("gameItems").transform.position.z);
        }
        // On page 0 the cursor starts on gameItem0 (7) when the match state is "1", on the first
        // item (8) when packets exist, and otherwise on the notice button (0). On any other page
        // it starts on that page's left slot, 7*(page+1).
        if (indexMove == 0)
        {   if(FW_RealMatchScript.strMatchState.Equals("1"))
            nCaseAnJian = 7;            // 从“开始闯关页面进入”，3D文字处于选中状态
            else if(GARLENOR_tools.allGARLENOR_PacketInfo != null && GARLENOR_tools.allGARLENOR_PacketInfo.Count>0)
               nCaseAnJian = 8;            // 从“游戏主界面第一个小关”，第一个小关的3D文字处于选中状态
            else
                nCaseAnJian = 0;            // 初始状态=》公告处于选中状态
        }
        else
            nCaseAnJian = 7 * (indexMove + 1);      // 初始页号


        // Setting Transform.parent keeps world position, so items keep the coordinates they were
        // placed at while the parent has already been offset above.
        for (int i = 0; i < GARLENOR_tools.allGARLENOR_PacketInfo.Count; i++)
        {
            GameObject.Find("gameItem" + (i + 1)).transform.parent = GameObject.Find("gameItems").transform;
            ShowGameObject(GameObject.Find("gameItem" + (i + 1)));
        }
       
    }
	/// <summary>
	/// The start time recorded here gates ESC handling for the first canClick_TimeCount seconds.
	/// </summary>
	void Start () 
    {
		Debug.Log (Time.time +"GARLENOR_tools.nameCurentScene===="+ GARLENOR_tools.nameCurentScene);	
		InitDatas();
		canClick_TimeBegin = Time.time;
	}
	
	/// <summary>
	/// The keepalive and the network service call run on every frame whatever the state; the switch
	/// in between advances loading, connection or input handling, and the ESC check runs last.
	/// </summary>
	void Update () 
    {

        // Once past the connect state, reconnection is attempted every frame. It gets the control
        // and the failure dialog by ref, so either can be replaced.
        if (nCase > 0)
        {
            mLSJ_ServerControl_All.reConnect(ref mLSJ_ServerControl_All, ref connectServerFailedObj);
        }

        /******** 长时间不发送消息  **************/
        if (mLSJ_ServerControl_All.ServerConnected && (Time.time - fTimeBeginSendmsg21027) > fCountTimeSendmsg21027)
        {
            // Reset before sending, so the next send comes a full interval later.
            fTimeBeginSendmsg21027 = Time.time;
            mLSJ_ServerControl_All.SendMsg(21027, GARLENOR_tools.userID);
        }
		/******** 长时间不发送消息 **************/
		switch (nCase)
		{ 
		   // Scan state. It walks the packets in order, creates any missing "gameItemN" holder,
		   // and stops at the first item that lacks one of its three images. It then jumps to the
		   // state that loads that image. When nothing is missing it moves to -5.
		   case -4:
		    int i = 0;
		    for(;i<GARLENOR_tools.allGARLENOR_PacketInfo.Count;i++)
			    {
			    // Each holder is an empty object with a 2x2x1 box collider placed over the item's
			    // slot. The loaded images become its children.
			    if(GameObject.Find("gameItem"+(i +1)) == null)
			      {
				   GameObject mGameObject = new GameObject ();																		
				   mGameObject.name = "gameItem"+(i +1);
				   mGameObject.transform.position = new Vector3(0,0,0);
				   mGameObject.AddComponent<BoxCollider>();
				   // Slot is index % 7 and page is index / 7, so slot 0 is the left middle spot of
				   // the next page. Example: item 9 gives slot 2 and page 1, so x = 2.151 + 12.7 =
				   // 14.851 and y = 0.968. Item 7 lands at -4.356 + 12.7 on page 1, because on
				   // page 0 that spot belongs to gameItem0.
				   int indexs = i +1;
				   Vector3 positions = new Vector3(0,0,0);
				  if(indexs == 0)
				      {
				      }
				  else if(indexs%7 == 0 && indexs != 0)
				  {
				       positions = new Vector3(-4.356f +12.7f*(indexs/7),-0.807f,0);
				  }
				  else if(indexs%7 == 1)
				  {
				  	positions = new Vector3(-0.968f +12.7f*(indexs/7),0.592f,0);
				  }
				  else if(indexs%7 == 2)
				  {
				        positions = new Vector3(2.151f+12.7f*(indexs/7),0.968f,0);
				  }
				  else if(indexs%7 == 3)
				  {
					positions = new Vector3(4.732f +12.7f*(indexs/7),0.376f,0);
				  }
				  else if(indexs%7 == 4)
				  {
				        positions = new Vector3(-1.248f +12.7f*(indexs/7),-2.18f,0);
				  }
				  else if(indexs%7 == 5)
				  {
				        positions = new Vector3(1.642f +12.7f*(indexs/7) ,-1.92f,0);
				  }
				  else if(indexs%7 == 6)
				  {
				        positions = new Vector3(4.568f +12.7f*(indexs/7),-2.245f,0);
				  }
				   // The collider center carries the slot position because the holder itself stays
				   // at the origin.
				   mGameObject.GetComponent<BoxCollider>().center = positions;
				   mGameObject.GetComponent<BoxCollider>().size = new Vector3(2.0f,2.0f,1f);
				   // The holder joins "gameItems" so page slides move it.
				   mGameObject.transform.parent = GameObject.Find("gameItems").transform;
			      }
			    // Image objects are named item number plus 0, 1 or 2. Item 3, for example, uses
			    // "30", "31" and "32". The first missing one decides whether loading starts at -3,
			    // -2 or -1.
			    if(GameObject.Find(((i + 1)+"0")) == null)																// 解锁小关
					{
					initIndex = i;
					nCase = -3;
					break;
					}
					if(GameObject.Find(((i + 1)+"1")) == null)															// 正确锁小关
					{
					initIndex = i;
					nCase = -2;
					break;
					}
					if(GameObject.Find(((i + 1)+"2")) == null)															// 完成状态锁小关
					{
					initIndex = i;
					nCase = -1;
					break;
					}
				}
				// Loading is complete when there are no packets, or when the loop ran past the
				// last item and all three images of the last item exist. A break on the last item
				// leaves i at Count-1, and its missing image fails this test.
				if(GARLENOR_tools.allGARLENOR_PacketInfo.Count == 0 || (i >= GARLENOR_tools.allGARLENOR_PacketInfo.Count-1 && GameObject.Find(GARLENOR_tools.allGARLENOR_PacketInfo.Count+"0")!=null && GameObject.Find(GARLENOR_tools.allGARLENOR_PacketInfo.Count+"1")!=null && GameObject.Find(GARLENOR_tools.allGARLENOR_PacketInfo.Count+"2")!=null))
				{
                nCase = -5;									// 共房间数+3张图片加载到客户端
                    Debug.Log("==============="+Time.time);
				}
		   break;
           // Each of the three load states calls InitAssets once per frame until that call changes
           // nCase. A state whose image already exists skips straight on to the next.
           case -3:	if(GameObject.Find(((initIndex+1)+"0")) == null)														// 开始创建解锁小关，正确房锁，完成房锁
            		 {
            	 	        // Arguments: file path and name of the first image, one-based item
            	 	        // number, object name "N0", next state -2 on success, 100 on failure,
            	 	        // and slot 0 for the wwwLoadIcon0 field.
            	 	        InitAssets(GARLENOR_tools.filePath_Down, "/" + GARLENOR_tools.allGARLENOR_PacketInfo[initIndex].nameStar0, (initIndex +1), ((initIndex +1)+"0"), -2, 100,new Vector3(0,0,0),0);
            		    }
            		else
            		  nCase = -2;
            break;
           // Second image, named "N1". Success moves on to -1.
           case -2:	if(GameObject.Find(((initIndex+1)+"1")) == null)																// 开始创建正确锁小关
						     {
						        InitAssets(GARLENOR_tools.filePath_Down, "/" + GARLENOR_tools.allGARLENOR_PacketInfo[initIndex].nameStar1, (initIndex +1), ((initIndex +1)+"1"), -1, 100,new Vector3(0,0,0),1);
						     }
						    else
						       nCase = -1;
			break;	
		   // Third image, named "N2". Success returns to -4, which rescans and picks the next item
		   // that still needs images.
		   case -1:	if(GameObject.Find(((initIndex+1)+"2")) == null)																// 开始创建完成锁小关
		                {
			              InitAssets(GARLENOR_tools.filePath_Down, "/" + GARLENOR_tools.allGARLENOR_PacketInfo[initIndex].nameStar2, (initIndex +1), ((initIndex +1)+"2"), -4, 100,new Vector3(0,0,0),2);
		                }
		                else
		                  nCase = -4;
            break;
		   // -5 and -6 only pass one frame each, so SetBallAll_Show runs on the third frame after
		   // loading finishes.
		   case -5:
            nCase = -6;
            break;
            case -6:
            nCase = -7;
            break;
            case -7:
            SetBallAll_Show();           
			nCase = 0;
			break;
		   // While disconnected, sceneFirstConnect gets nCase by ref and may change it. Once
		   // connected, the retry count is cleared and the state moves on.
		   case 0:
           if (!mLSJ_ServerControl_All.ServerConnected)
           {
               mLSJ_ServerControl_All.sceneFirstConnect(ref mLSJ_ServerControl_All, ref connectServerFailedObj, ref nCase, 0);
           }
           else
           {
               mLSJ_ServerControl_All.connectTimes = 0;
               nCase = 1;
           }
			break;
            // ShowAllNews sets nCase to 2, so this state runs for a single frame.
            case 1:
            ShowLevel();
            GameObject.Find("goldNum").GetComponent<TextMesh>().text = GARLENOR_tools.userMoney;
            ShowAllNews();
            break;
			// Input is read only when no page slide is running and no dialog is open. The arrow
			// indicators and page markers are refreshed in both cases.
			case 2:
                       if (backMoving == true)
                       {
                           moveToBack();
                       }
                       else if (nextMoving == true)
                       {
                           moveToNext();
                       }
                       else
                        {   if (GARLENOR_tools.boolDialog_Show())
                              {
                              }
                            else
                              { CheckAllClick();
                                // Runs after CheckAllClick has acted on the cursor. It clamps the
                                // cursor, then reads the arrow keys, so a key press shows on
                                // screen the next frame.
                                CheckGameIndexAndUpdate();
                                SetKeyDown();                                                           // 1：（连续处理代码）
                                // Kept only for game-area positions, so pressing Down from the
                                // button row returns to the last item chosen.
                                if(nCaseAnJian>=7)
                                nCaseAnJian_Pre = nCaseAnJian;
                              }
                            // Left indicator hides on page 0. Right indicator hides on the last
                            // page, Count/7. Example: 13 packets give 13/7 = 1, so on page 1 the
                            // right indicator is hidden.
                            if (indexMove == 0)
                               GameObject.Find("left_blue").renderer.enabled = false;
                            else
                               GameObject.Find("left_blue").renderer.enabled = true;
                            if (indexMove >= (GARLENOR_tools.allGARLENOR_PacketInfo.Count / 7))
                               GameObject.Find("right_blue").renderer.enabled = false;
                            else
                               GameObject.Find("right_blue").renderer.enabled = true;

                            SetprogresspointStatus(indexMove);
                        }
			break;
            case 3:

			break;
            case 4:
			break;
		}
		if (mLSJ_ServerControl_All != null)
        {
			// Services the network peer every frame after the state machine.
			mLSJ_ServerControl_All.peer.Service();
		}
		/******** 两次ESC退出  **************/
		if (GARLENOR_tools.boolDialog_Show())
        {
		}
		else if (Input.GetKeyUp(KeyCode.Escape) && (Time.time - canClick_TimeBegin) > canClick_TimeCount) 
        {
			// A release of ESC counts only when no dialog is shown and the startup delay has
			// passed. A second release within willQuit_TimeCount seconds of the first quits the
			// application.
			GARLENOR_tools.SoundPlay ("Sound/click", false, GameObject.Find ("uis"), 1);
			if (willQuit_Bool == true && (Time.time - willQuit_TimeBegin) < willQuit_TimeCount)
            {
				UnLoadAllAssets ();
				// Resets the flag that InitDatas checks, so its prompt can appear again on the
				// next launch.
				PlayerPrefs.SetString("willshowweizucetishi","1");
				Application.Quit ();
			}
			else 
            {
				// The first press starts the window and shows the "backnotes" hint.
				willQuit_TimeBegin = Time.time;
				willQuit_Bool = true;
				GameObject.Find("backnotes").renderer.enabled=true;
			}
			// Returning here keeps the timeout check below from hiding the hint in the same frame.
			return;
		}
		// After the window expires, the pending quit and the hint are both cleared.
		if ((Time.time- willQuit_TimeBegin) > willQuit_TimeCount)
        {
			if (willQuit_Bool == true ||  GameObject.Find("backnotes").renderer.enabled)
            {
				willQuit_Bool = false;
				GameObject.Find("backnotes").renderer.enabled=false;
			}
		}
      }
	/******** 初始化游戏数据  **************/
    private void InitDatas()
    { 
	  // Clears all seven animations, then runs one idle BackKeyClip on each button. That sets
	  // every button's scale to 1 and, with nIndexLine at 0, leaves only the notice label visible.
	  for (int ss = 0; ss < 7; ss++)  //case0背景透明  case1小到  case2来回动画  2fps  case3大到
	  {
	    bPlayBack7[ss] = false;
        nBackKeyCase7[ss] = 0;
	    fBackKeyTimer7[ss] = 0;
	  }
	  BackKeyClip(GameObject.Find("notice"),GameObject.Find("notice_word"),0);      	 // 1:实时更新
      BackKeyClip(GameObject.Find("rank"),GameObject.Find("ranking_word"),1);
      BackKeyClip(GameObject.Find("friends"),GameObject.Find("friend_word"),2);
      BackKeyClip(GameObject.Find("help"),GameObject.Find("help_word"),3);
      BackKeyClip(GameObject.Find("setting"),GameObject.Find("setting_word"),4);
      BackKeyClip(GameObject.Find("present"),GameObject.Find("gift_word"),5);
      BackKeyClip(GameObject.Find("shop"),GameObject.Find("shop_word"),6);
      // Hides the "new!" badge on item0–item6. GetAllNew and ShowFriendItem switch them back on.
      for (int v = 0; v < 7; v++)
      {
          GameObject.Find("item"+v).transform.FindChild("new!").renderer.enabled = false;
      }
      nIndexLine = 0;
            //Assets
	  mLSJ_ServerControl_All = GARLENOR_tools.GetInstance ();
      // The prefab is shown only for visitorType "0" when the user id equals the user name and the
      // stored flag is "1" (the default). Storing "0" stops it from showing again until the quit
      // path writes "1".
      if(GARLENOR_tools.visitorType.Equals("0")&& PlayerPrefs.GetString("willshowweizucetishi","1").Equals("1") && GARLENOR_tools.userID.Equals(GARLENOR_tools.userName))
      {
        GameObject mGameObject = (GameObject)Instantiate(Resources.Load("weizucetishi"));
        mGameObject.name = "weizucetishi";
        PlayerPrefs.SetString("willshowweizucetishi","0");
      }
      // Destroys any markers left from an earlier call before building the list again.
      if (progresspoints != null && progresspoints.Count > 0)
      {
          for (int ii = 0; ii < progresspoints.Count; ii++)
          {
              if (progresspoints[ii] != null)
                  Destroy(progresspoints[ii]);
          }
      }
      progresspoints = new List<GameObject>();
      // One marker per page. The count matches the last page index, Count/7, plus one.
      for (int ss = 0; ss < GARLENOR_tools.allGARLENOR_PacketInfo.Count / 7 + 1; ss++)
      {
          GameObject mGameObject = (GameObject)Instantiate(Resources.Load("progresspoint"));
          mGameObject.name = "progresspoint" + ss;
          // Markers sit evenly between x = 0.7 and 2.9. Example: 13 packets give 2 pages, so the
          // step is 2.2/3 and x is about 1.433 and 2.167.
          mGameObject.transform.position = new Vector3(0.7f + 2.2f / (GARLENOR_tools.allGARLENOR_PacketInfo.Count / 7 + 1 + 1) * (ss + 1), -3.25f, -0.01f);
          progresspoints.Add(mGameObject);
      }
      SetprogresspointStatus(indexMove);
	  willQuit_TimeBegin = Time.time;
	  GameObject.Find("backnotes").renderer.enabled=false;
      // The head image frame comes from userHeadID parsed as an integer.
      GARLENOR_tools.SetAnimFrame_Button(GameObject.Find("head").transform.FindChild("headImg").gameObject, "PersonHead", int.Parse(GARLENOR_tools.userHeadID));
      // Names longer than 7 characters are cut to the first 7 plus "..". A 9-character name shows
      // 7 characters and two dots.
      if(GARLENOR_tools.userName.Length<=7)
     	 GameObject.Find("head").transform.FindChild("name").GetComponent<TextMesh>().text = GARLENOR_tools.userName;
     	else
     	GameObject.Find("head").transform.FindChild("name").GetComponent<TextMesh>().text = GARLENOR_tools.userName.Substring(0,7)+"..";
      // Collapses the experience bar to zero width until ShowLevel sets it in state 1.
      GameObject.Find("LV_blue").transform.localScale = new Vector3(0f,1f,1f);
      GameObject.Find("left_blue").renderer.enabled = false;
      GameObject.Find("right_blue").renderer.enabled = false;
      GARLENOR_tools.SoundPlay("Sound/uibgm", true, GameObject.Find("Main Camera"), 0);
      // Created once only. ShowAllNews destroys it in state 1.
      if (loadingDialogObj == null)
      {	          
          loadingDialogObj = (GameObject)Instantiate(Resources.Load("loading"));
      }
        GameObject.Find("version").GetComponent<TextMesh>().text = "V" + GARLENOR_tools.codeVersion;
    }
    /*      SetprogresspointStatus           */
    private void SetprogresspointStatus(int nIndex_point)
    {
        // Sets every marker to frame 1 and then the current page's marker to frame 0, so exactly
        // one stands out.
        if (GARLENOR_tools.allGARLENOR_PacketInfo.Count > 0)
        {
            for (int i = 0; i < GARLENOR_tools.allGARLENOR_PacketInfo.Count / 7 + 1; i++)
                GARLENOR_tools.SetAnimFrame_Button(GameObject.Find("progresspoint" + i), "progresspoint", 1);
            GARLENOR_tools.SetAnimFrame_Button(GameObject.Find("progresspoint" + nIndex_point), "progresspoint", 0);
        }
        // Markers and their frame are shown only when there is more than one page. With a single
        // page, marker 0 and the frame are hidden.
        if (GARLENOR_tools.allGARLENOR_PacketInfo.Count / 7 + 1 > 1)
        {
            for (int i = 0; i < GARLENOR_tools.allGARLENOR_PacketInfo.Count / 7 + 1; i++)
            {
                GameObject.Find("progresspoint" + i).renderer.enabled = true;
            }
            GameObject.Find("progress_frame").renderer.enabled = true;
        }
        else
        {
            if (GameObject.Find("progresspoint" + (GARLENOR_tools.allGARLENOR_PacketInfo.Count / 7)) != null)
            {
                GameObject.Find("progresspoint" + (GARLENOR_tools.allGARLENOR_PacketInfo.Count / 7)).renderer.enabled = false;
            }
            GameObject.Find("progress_frame").renderer.enabled = false;
        }
    }
    /*   BoolNeedInit      */
    private bool BoolNeedInit(int i, GameObject obj)
    {
        return false; 
    }
    /******** 隐藏Obj包括Child  **************/
    public void HideGameObject(GameObject obj)
    {
        // Depth first over the whole tree: children are handled before the object itself.
        // Renderers and colliders are switched off, so hidden items also stop taking clicks.
        for (int i = 0; i < obj.transform.GetChildCount(); i++)
        {
            HideGameObject(obj.transform.GetChild(i).gameObject);
        }
        if (obj.renderer != null)
            obj.renderer.enabled = false;
        if (obj.collider != null)
            obj.collider.enabled = false;
    }
    public void ShowGameObject(GameObject obj)
    {
        // Mirror of HideGameObject: it switches renderers and colliders back on through the whole
        // tree.
        for (int i = 0; i < obj.transform.GetChildCount(); i++)
        {
            ShowGameObject(obj.transform.GetChild(i).gameObject);
        }
        if (obj.renderer != null)
            obj.renderer.enabled = true;
        if (obj.collider != null)
            obj.collider.enabled = true;
    }
	/******** 初始化游戏小关页面数据  **************/
    private void InitAssets(string strPath, string strName, int indexObj,string nameObj,int rightIndex, int wrongIndex, Vector3 mPosition,int index2)
    {
		// Works in two phases across frames. The first call starts the request and sets initCase
		// to 1. Later calls poll the request, and once it finishes they set initCase back to 0 and
		// set nCase to the success or failure state. Update keeps calling with the same arguments
		// until then.
		switch (initCase)
        {
			case 0:
            Debug.Log (File.Exists (GARLENOR_tools.LoadFile (strPath, "kk"))+"========strPath,strName=="+File.Exists(GARLENOR_tools.LoadFile (strPath,strName)));
			// The request path comes from GARLENOR_tools.LoadFile_WWW with the folder and the file
			// name.
			string strWWWPath =GARLENOR_tools.LoadFile_WWW (strPath,strName);
			mWWW = new WWW(strWWWPath);
			initWWWs.Add(mWWW);
                // The request is also stored on the packet entry in the field chosen by index2: 0,
                // 1 or 2 for the three images.
                if(index2 ==0)
                    GARLENOR_tools.allGARLENOR_PacketInfo[indexObj-1].wwwLoadIcon0 = mWWW;
                else if(index2 ==1)
                    GARLENOR_tools.allGARLENOR_PacketInfo[indexObj-1].wwwLoadIcon1 = mWWW;
                else
                    GARLENOR_tools.allGARLENOR_PacketInfo[indexObj-1].wwwLoadIcon2 = mWWW;
			initCase = 1;
			break;
            case 1:
            // The error is tested first so that a request that has ended with an error is never
            // turned into a sprite.
            if (mWWW.error == null && mWWW.isDone == true)
            {
                Debug.Log("rightindex==="+wrongIndex);
                    // The sprite covers the whole texture with its pivot at the center and 100
                    // pixels per unit.
                    Sprite mSprite = new Sprite();
                    mSprite = Sprite.Create(mWWW.texture, new Rect(0, 0, mWWW.texture.width, mWWW.texture.height), new Vector2(0.5f, 0.5f), 100.0f);
                    GameObject mGameObject = new GameObject();
                    mGameObject.name = nameObj;
                    mGameObject.AddComponent<SpriteRenderer>();
                    mGameObject.GetComponent<SpriteRenderer>().sprite = mSprite;
                  
                    // Parent first, then scale and position. The position is set in world space,
                    // so the holder's placement does not shift it.
                    mGameObject.transform.parent = GameObject.Find ("gameItem" +indexObj).transform;
                    // Scale 0.95 is local, relative to the holder.
                    mGameObject.transform.localScale = new Vector3 (0.95f,0.95f,0.95f);
                    // Images start hidden. SetBallAll_Show reveals the whole tree once every item
                    // is loaded.
                    mGameObject.renderer.enabled = false;
                    // Same slot and page rule as the holder colliders, but with its own offsets.
                    // The third image ("N2") gets z = -0.01 and the other two get z = -0.02, which
                    // sets the draw order at the same x and y.
                    if(index2==2)
                    {
                      if(indexObj ==0)
                         {}
                        else if(indexObj%7 == 0 && indexObj != 0)
                  {
                      mGameObject.transform.position = new Vector3(-4.356f +12.7f*(indexObj/7),-0.807f,-0.01f); 
                  }
                  else if(indexObj%7 == 1)
                  {
                    mGameObject.transform.position = new Vector3(-1.268f +12.7f*(indexObj/7),0.9f,-0.01f); 
                  }
                  else if(indexObj%7 == 2)
                  {
                   mGameObject.transform.position = new Vector3(1.49f+12.7f*(indexObj/7),0.9f,-0.01f);
                  }
                  else if(indexObj%7 == 3)
                  {
                      mGameObject.transform.position = new Vector3(4.232f +12.7f*(indexObj/7),0.9f,-0.01f);   
                  }
                  else if(indexObj%7 == 4)
                  {
                      mGameObject.transform.position = new Vector3(-1.248f +12.7f*(indexObj/7),-1.8f,-0.01f);
                  }
                  else if(indexObj%7 == 5)
                  {
                      mGameObject.transform.position = new Vector3(1.67f +12.7f*(indexObj/7) ,-1.8f,-0.01f);
                  }
                  else if(indexObj%7 == 6)
                  {
                      mGameObject.transform.position = new Vector3(4.568f +12.7f*(indexObj/7),-1.8f,-0.01f);
                  }
                    }
                    else
                    {
                      if(indexObj ==0)
                         {}
                        else if(indexObj%7 == 0 && indexObj != 0)
                  {
                      mGameObject.transform.position = new Vector3(-4.356f +12.7f*(indexObj/7),-0.807f,-0.02f); 
                  }
                  else if(indexObj%7 == 1)
                  {
                    mGameObject.transform.position = new Vector3(-1.268f +12.7f*(indexObj/7),0.9f,-0.02f); 
                  }
                  else if(indexObj%7 == 2)
                  {
                   mGameObject.transform.position = new Vector3(1.49f+12.7f*(indexObj/7),0.9f,-0.02f);
                  }
                  else if(indexObj%7 == 3)
                  {
                      mGameObject.transform.position = new Vector3(4.232f +12.7f*(indexObj/7),0.9f,-0.02f);   
                  }
                  else if(indexObj%7 == 4)
                  {
                      mGameObject.transform.position = new Vector3(-1.248f +12.7f*(indexObj/7),-1.8f,-0.02f);
                  }
                  else if(indexObj%7 == 5)
                  {
                      mGameObject.transform.position = new Vector3(1.67f +12.7f*(indexObj/7) ,-1.8f,-0.02f);
                  }
                  else if(indexObj%7 == 6)
                  {
                      mGameObject.transform.position = new Vector3(4.568f +12.7f*(indexObj/7),-1.8f,-0.02f);
                  }
                    }                 
                    
                // Success resets the phase for the next image and hands control to the next load
                // state.
                initCase = 0;
                nCase = rightIndex;
            }
			else if (mWWW.error != null)
            { Debug.Log("wrongIndex==="+wrongIndex);
              // Failure also resets the phase, sets the failure state (100 as passed in) and opens
              // the failure dialog.
              initCase = 0;
				nCase = wrongIndex;
				CreateconnectServerFailedObj();
			}
			break;
		}
	}
    public void UnLoadAllAssets()
    {
    }
    public static void ShowLevel()
    {
        // Level thresholds come from GARLENOR_LevelExs: strLevelTotal holds cumulative experience
        // and strLevelNeed holds the experience for each level. Both arrays are indexed together.
        // nLevel becomes the first index whose total is still above the player's experience.
        int nLevel = 0;
        for (int i = 0; i < GARLENOR_LevelExs.strLevelNeed.Length; i++)
        {
            if (GARLENOR_tools.ExperienceNum < GARLENOR_LevelExs.strLevelTotal[i])
            {
                nLevel = i;
                break;
            }
        }
        // Experience at or above the last total is the top level, strLevelTotal.Length.
        if (GARLENOR_tools.ExperienceNum >= GARLENOR_LevelExs.strLevelTotal[GARLENOR_LevelExs.strLevelNeed.Length-1])
        {
            nLevel = GARLENOR_LevelExs.strLevelTotal.Length;
        }
        // Converts to a 1-based level, capped at the array length. Example: with totals {100, 250,
        // ...} and needs {100, 150, ...}, experience 175 first falls below total[1], so it shows
        // level 2.
        if (nLevel < GARLENOR_LevelExs.strLevelTotal.Length)
        {
            nLevel += 1;
        }
        else
        {
            nLevel = GARLENOR_LevelExs.strLevelTotal.Length;
        }
        GameObject.Find("levelNum").GetComponent<TextMesh>().text = nLevel.ToString();
        Debug.Log(nLevel + "ssssssssssss--==" + GARLENOR_tools.ExperienceNum + "===========" + (0.75f * (GARLENOR_tools.ExperienceNum * 1.0f / GARLENOR_LevelExs.strLevelNeed[nLevel - 1])));
        // The bar's x scale is the fraction of the current level done, and its x is -4 +
        // 0.75*fraction. Level 1 measures from zero experience. Example above: (175 - 100) / 150 =
        // 0.5, so scale 0.5 and x = -3.625.
        if (nLevel == 1)
        {
            GameObject.Find("LV_blue").transform.localScale = new Vector3((GARLENOR_tools.ExperienceNum * 1.0f / GARLENOR_LevelExs.strLevelNeed[nLevel - 1])  , 1, 1);   
            GameObject.Find("LV_blue").transform.position
                = new Vector3(-4.0f+ (0.75f * (GARLENOR_tools.ExperienceNum * 1.0f / GARLENOR_LevelExs.strLevelNeed[nLevel - 1])),GameObject.Find("LV_blue").transform.position.y, GameObject.Find("LV_blue").transform.position.z);
        }
        else if (nLevel == GARLENOR_LevelExs.strLevelTotal.Length)
        {
            // At the top level the fraction is capped. Anything above 1 draws a full bar at x =
            // -3.25, the same value the formula gives for 1.
            if (((GARLENOR_tools.ExperienceNum - GARLENOR_LevelExs.strLevelTotal[nLevel - 2]) * 1.0f / GARLENOR_LevelExs.strLevelNeed[nLevel - 1]) > 1.0f)
            {
                GameObject.Find("LV_blue").transform.localScale = new Vector3(1, 1, 1);
                GameObject.Find("LV_blue").transform.position
                    = new Vector3(-3.25f , GameObject.Find("LV_blue").transform.position.y, GameObject.Find("LV_blue").transform.position.z);

            }
            else
            {
                GameObject.Find("LV_blue").transform.localScale = new Vector3((GARLENOR_tools.ExperienceNum - GARLENOR_LevelExs.strLevelTotal[nLevel - 2]) * 1.0f / GARLENOR_LevelExs.strLevelNeed[nLevel - 1], 1, 1);
                GameObject.Find("LV_blue").transform.position
                    = new Vector3(-4.0f + (0.75f * ((GARLENOR_tools.ExperienceNum - GARLENOR_LevelExs.strLevelTotal[nLevel - 2]) * 1.0f / GARLENOR_LevelExs.strLevelNeed[nLevel - 1])), GameObject.Find("LV_blue").transform.position.y, GameObject.Find("LV_blue").transform.position.z);
            }
        }
        else
        {
            GameObject.Find("LV_blue").transform.localScale 
                = new Vector3((GARLENOR_tools.ExperienceNum - GARLENOR_LevelExs.strLevelTotal[nLevel - 2]) * 1.0f / GARLENOR_LevelExs.strLevelNeed[nLevel - 1],1,1); 
            GameObject.Find("LV_blue").transform.position
                    = new Vector3(-4.0f + (0.75f * ((GARLENOR_tools.ExperienceNum - GARLENOR_LevelExs.strLevelTotal[nLevel - 2]) * 1.0f / GARLENOR_LevelExs.strLevelNeed[nLevel - 1])), GameObject.Find("LV_blue").transform.position.y, GameObject.Find("LV_blue").transform.position.z);
        }
    }
	private void GetAllNew(int nextCase)
    {
		  // Two-phase request driven by repeated calls. Phase 0 starts it, and phase 1 polls it
		  // until the timeout, an error or completion. A failure resets to phase 0 and leaves
		  // nCase as it is, so the next call makes a fresh request.
		  switch(nCaseGetAllNew)
            {
			case 0:
			// The URL is the base address, then the endpoint, then the user id.
			wwwGetAllNew = new WWW (GARLENOR_tools.allStrWWW + "" + GARLENOR_tools.urlGetAllNew+GARLENOR_tools.userID);		
			Debug.Log(Time.time+"wwwGetAllNew.url====" + wwwGetAllNew.url);
			nTimeGetAllNew = Time.fixedTime;
			nCaseGetAllNew = 1;
			break;
			case 1:
				// The timeout is measured in fixed time and checked before the error and
				// completion tests.
				if (Time.fixedTime - nTimeGetAllNew > fTimeCountGetAllNew)
                {
					nCaseGetAllNew = 0;
					CreateconnectServerFailedObj();
					return;
				}
			// The error is tested before isDone so that a failed reply is never parsed.
			if(wwwGetAllNew.error!=null)
			{
				nCaseGetAllNew = 0;
				CreateconnectServerFailedObj();
			}else
			if(wwwGetAllNew.isDone == true)
			{
        		string strGetAllNew = wwwGetAllNew.text;										
				// The reply must be JSON with the keys "gonggao", "haoyou" and "jiangli". Each
				// value is compared as text against "false".
				jd_GetAllNew =JsonMapper.ToObject<JsonData>(strGetAllNew);
				Debug.Log(Time.time+"strServerList=="+ "GonggaoList====" + strGetAllNew);
                if (jd_GetAllNew["gonggao"].ToString().Equals("false"))
                {
                    GameObject.Find("item0").transform.FindChild("new!").renderer.enabled = false;
                }
                else
                {
                    GameObject.Find("item0").transform.FindChild("new!").renderer.enabled = true;
                }
                if (jd_GetAllNew["haoyou"].ToString().Equals("false"))
                {
                    GameObject.Find("item2").transform.FindChild("new!").renderer.enabled = false;
                }
                else
                {
                    GameObject.Find("item2").transform.FindChild("new!").renderer.enabled = true;
                }
                // When FW_SettingScript.bNewFriendHint is off, the badge on item2 stays off
                // whatever the reply said.
                if (FW_SettingScript.bNewFriendHint)
                {
                }
                else
                {
                    GameObject.Find("item2").transform.FindChild("new!").renderer.enabled = false;
                }

                if (jd_GetAllNew["jiangli"].ToString().Equals("false"))
                {
                    GameObject.Find("item5").transform.FindChild("new!").renderer.enabled = false;
                }
                else
                {
                    GameObject.Find("item5").transform.FindChild("new!").renderer.enabled = true;
                }
                // Resets the phase so a later call starts a new request, then hands control to the
                // state the caller chose.
                nCaseGetAllNew = 0;
				nCase = nextCase;
			}
			break;
			}
	    }
    private void GetJiangLiList(int nextCase)
    {
        // Same two-phase pattern and 15 s timeout as GetAllNew.
        switch (nCaseGetJiangLiList)
        {
            case 0:
                wwwGetJiangLiList = new WWW(GARLENOR_tools.allStrWWW + "" + GARLENOR_tools.urlGetAchieveList + GARLENOR_tools.userID);
                Debug.Log("wwwGetJiangLiList.url====" + wwwGetJiangLiList.url);
                nTimeGetJiangLiList = Time.fixedTime;
                nCaseGetJiangLiList = 1;
                break;
            case 1:
                if (Time.fixedTime - nTimeGetJiangLiList > fTimeCountGetJiangLiList)
                {
                    nCaseGetJiangLiList = 0;
                    CreateconnectServerFailedObj();
                    return;
                }
                if (wwwGetJiangLiList.error != null)
                {
                    nCaseGetJiangLiList = 0;
                    CreateconnectServerFailedObj();
                }
                else if (wwwGetJiangLiList.isDone == true)
                {
                    string strJiangLiList = wwwGetJiangLiList.text;
                    jd_GetJiangLiList = JsonMapper.ToObject<JsonData>(strJiangLiList);
                    Debug.Log("strServerList==" + "GonggaoList====" + strJiangLiList);
                    // The list is rebuilt from scratch on each success. It holds nine entries in
                    // fixed order: version, match, rank, upgrade, friend, vs, vs_win, vs_keep_win,
                    // blood. Each one reads its key and key+"_collect", and rank, vs, vs_win,
                    // vs_keep_win and blood also read key+"_number".
                    GARLENOR_tools.allJiangLi = new List<GARLENOR_JiangLiData>();
                    GARLENOR_JiangLiData mLSJ_JiangLiData = new GARLENOR_JiangLiData();
                    mLSJ_JiangLiData.name = "version";
                    mLSJ_JiangLiData.compeleteLevel = jd_GetJiangLiList["version"].ToString();
                    mLSJ_JiangLiData.lingquLevel = jd_GetJiangLiList["version_collect"].ToString();
                    GARLENOR_tools.allJiangLi.Add(mLSJ_JiangLiData);
                    mLSJ_JiangLiData = new GARLENOR_JiangLiData();
                    mLSJ_JiangLiData.name = "match";
                    mLSJ_JiangLiData.compeleteLevel = jd_GetJiangLiList["match"].ToString();
                    mLSJ_JiangLiData.lingquLevel = jd_GetJiangLiList["match_collect"].ToString();
                    GARLENOR_tools.allJiangLi.Add(mLSJ_JiangLiData);
                    mLSJ_JiangLiData = new GARLENOR_JiangLiData();
                    mLSJ_JiangLiData.name = "rank";
                    mLSJ_JiangLiData.compeleteLevel = jd_GetJiangLiList["rank"].ToString();
                    mLSJ_JiangLiData.lingquLevel = jd_GetJiangLiList["rank_collect"].ToString();
                    mLSJ_JiangLiData.rank_number = jd_GetJiangLiList["rank_number"].ToString();
                    GARLENOR_tools.allJiangLi.Add(mLSJ_JiangLiData);
                    mLSJ_JiangLiData = new GARLENOR_JiangLiData();
                    mLSJ_JiangLiData.name = "upgrade";
                    mLSJ_JiangLiData.compeleteLevel = jd_GetJiangLiList["upgrade"].ToString();
                    mLSJ_JiangLiData.lingquLevel = jd_GetJiangLiList["upgrade_collect"].ToString();
                    GARLENOR_tools.allJiangLi.Add(mLSJ_JiangLiData);
                    mLSJ_JiangLiData = new GARLENOR_JiangLiData();
                    mLSJ_JiangLiData.name = "friend";
                    mLSJ_JiangLiData.compeleteLevel = jd_GetJiangLiList["friend"].ToString();
                    mLSJ_JiangLiData.lingquLevel = jd_GetJiangLiList["friend_collect"].ToString();
                    GARLENOR_tools.allJiangLi.Add(mLSJ_JiangLiData);
                    mLSJ_JiangLiData = new GARLENOR_JiangLiData();
                    mLSJ_JiangLiData.name = "vs";
                    mLSJ_JiangLiData.compeleteLevel = jd_GetJiangLiList["vs"].ToString();
                    mLSJ_JiangLiData.lingquLevel = jd_GetJiangLiList["vs_collect"].ToString();
                    mLSJ_JiangLiData.vs_number = jd_GetJiangLiList["vs_number"].ToString();
                    GARLENOR_tools.allJiangLi.Add(mLSJ_JiangLiData);
                    mLSJ_JiangLiData = new GARLENOR_JiangLiData();
                    mLSJ_JiangLiData.name = "vs_win";
                    mLSJ_JiangLiData.compeleteLevel = jd_GetJiangLiList["vs_win"].ToString();
                    mLSJ_JiangLiData.lingquLevel = jd_GetJiangLiList["vs_win_collect"].ToString();
                    mLSJ_JiangLiData.vs_win_number = jd_GetJiangLiList["vs_win_number"].ToString();
                    GARLENOR_tools.allJiangLi.Add(mLSJ_JiangLiData);
                    mLSJ_JiangLiData = new GARLENOR_JiangLiData();
                    mLSJ_JiangLiData.name = "vs_keep_win";
                    mLSJ_JiangLiData.compeleteLevel = jd_GetJiangLiList["vs_keep_win"].ToString();
                    mLSJ_JiangLiData.lingquLevel = jd_GetJiangLiList["vs_keep_win_collect"].ToString();
                    mLSJ_JiangLiData.vs_keep_win_number = jd_GetJiangLiList["vs_keep_win_number"].ToString();
                    GARLENOR_tools.allJiangLi.Add(mLSJ_JiangLiData);
                    mLSJ_JiangLiData = new GARLENOR_JiangLiData();
                    mLSJ_JiangLiData.name = "blood";
                    mLSJ_JiangLiData.compeleteLevel = jd_GetJiangLiList["blood"].ToString();
                    mLSJ_JiangLiData.lingquLevel = jd_GetJiangLiList["blood_collect"].ToString();
                    mLSJ_JiangLiData.blood_number = jd_GetJiangLiList["blood_number"].ToString();
                    GARLENOR_tools.allJiangLi.Add(mLSJ_JiangLiData);
                    // Resets the phase and moves the scene to the requested state, as GetAllNew
                    // does.
                    nCaseGetJiangLiList = 0;
                    nCase = nextCase;
                }
                break;
        }
    }
    private void CreateconnectServerFailedObj()
    {
        // Checked first so only one failure dialog exists at a time. The object may also have been
        // created through the ref parameters of the server control.
        if (connectServerFailedObj == null)
        {
            
            connectServerFailedObj = (GameObject)Instantiate(Resources.Load("failedDialog"));
        }
    }
    public void ShowFriendItem()
    {
        // The badge on item2 is switched on if any friend has fIsNew equal to "1". The loop stops
        // at the first match. The state then moves to 2.
        for (int i = 0; i < GARLENOR_tools.allFriendsList.Count; i++)
        {
            if (GARLENOR_tools.allFriendsList[i].fIsNew.Equals("1"))
            {
                GameObject.Find("item2").transform.FindChild("new!").renderer.enabled = true;
                break;
            }
        }
        nCase = 2;
    }

    private void ShowAllNews()
    {
        // Ends the loading overlay from InitDatas, then enters the input state.
        if (loadingDialogObj != null)
        {
            Destroy(loadingDialogObj);
        }
        
          nCase = 2;
    }
    /*         动画背包清楚：nIndexLine与nIndex7相同，显示文字与云背包，否，则放大p         */
    private void SetPositionAndNotes_itemselectstatus()
    {   for (int j = 0; j < 7; j++)
        {
        // Stops the bounce on every button except the one the cursor is on. Only cursor values 0–6
        // can match, so in the game area all seven animations stop.
        if (nCaseAnJian != j)
        { bPlayBack7[j] = false; }
        }
        // Syncs the selected label index before the seven BackKeyClip calls, which advance each
        // animation by one step per frame.
        nIndexLine = nCaseAnJian;
        // Each call pairs a button with its label and its index in the animation arrays.
        BackKeyClip(GameObject.Find("notice"), GameObject.Find("notice_word"), 0);      	 // 1:实时更新
        BackKeyClip(GameObject.Find("rank"), GameObject.Find("ranking_word"), 1);
        BackKeyClip(GameObject.Find("friends"), GameObject.Find("friend_word"), 2);
        BackKeyClip(GameObject.Find("help"), GameObject.Find("help_word"), 3);
        BackKeyClip(GameObject.Find("setting"), GameObject.Find("setting_word"), 4);
        BackKeyClip(GameObject.Find("present"), GameObject.Find("gift_word"), 5);
        BackKeyClip(GameObject.Find("shop"), GameObject.Find("shop_word"), 6);
      
        // Cursor 7 selects gameItem0. No item can equal i+7 for i ≥ 1 here, so every numbered item
        // shows as unselected.
        if(nCaseAnJian == 7)
        {
        	ShowBallStatus1(GameObject.Find("gameItem0"));
        	for(int i=1;i<=GARLENOR_tools.allGARLENOR_PacketInfo.Count;i++)
        	{
        	   if(nCaseAnJian == (i +7))
        	   ShowBallStatus1(GameObject.Find("gameItem"+(nCaseAnJian -7)));
        	   else
        	   ShowBallStatus0(GameObject.Find("gameItem"+i));
        	}
        }
        else if(nCaseAnJian >=7 && nCaseAnJian <= (7 +GARLENOR_tools.allGARLENOR_PacketInfo.Count))
        {
        	// Cursor 8 to Count+7 selects item cursor-7 and shows gameItem0 and every other item
        	// as unselected.
        	ShowBallStatus0(GameObject.Find("gameItem0"));
        	for(int i=1;i<=GARLENOR_tools.allGARLENOR_PacketInfo.Count;i++)
        	{
        	   if(nCaseAnJian == (i +7))
        	   ShowBallStatus1(GameObject.Find("gameItem"+(nCaseAnJian -7)));
        	   else
        	   ShowBallStatus0(GameObject.Find("gameItem"+i));
        	}
        }
        else
        {
        	// Button row, or out of range: every item shows as unselected.
        	ShowBallStatus0(GameObject.Find("gameItem0"));
        	for(int i=1;i<=GARLENOR_tools.allGARLENOR_PacketInfo.Count;i++)
        	{
        	  ShowBallStatus0(GameObject.Find("gameItem"+i));
        	}
        }
       
    }
    /// <summary>
    /// Advances one button's animation by one frame. While it runs, the label fades in by 0.02
    /// alpha and drops 0.01 per call until it is opaque, taking 50 calls from alpha 0. The button
    /// scale goes through four phases of 5, 5, 15 and 5 steps. The x changes add up to
    /// -0.1+0.31-0.29+0.08 = 0, and the y changes to +0.12-0.34+0.32-0.1 = 0, so the scale ends
    /// where it began.
    /// </summary>
    private void BackKeyClip(GameObject go, GameObject go1, int nIndex7)
    { if (bPlayBack7[nIndex7])
        {
        // Fade and drop stop once alpha reaches 1. The clamp keeps alpha from passing 1.
        if (go1.GetComponent<SpriteRenderer>().color.a < 1)
        {
            Color c = go1.GetComponent<SpriteRenderer>().color;
            c.a += 0.02f;
            if(c.a>1f)
            c.a = 1f;
            go1.GetComponent<SpriteRenderer>().color = c;
            Vector3 position = go1.transform.position;
            position.y -= 0.01f;
            go1.transform.position = position;
            
        }
            // Each phase spends one extra call moving to the next phase and resetting the step
            // counter.
            switch (nBackKeyCase7[nIndex7])
            {
                case 0:
                    {
                        if (fBackKeyTimer7[nIndex7] < 5)
                        {
                            Vector3 localScale = go.transform.localScale;
                            localScale.x -= 0.02f;
                            localScale.y += 0.024f;
                            go.transform.localScale = localScale;
                            fBackKeyTimer7[nIndex7]++;
                        }
                        else
                        {
                            nBackKeyCase7[nIndex7] = 1;
                            fBackKeyTimer7[nIndex7] = 0;
                        }
                        break;
                    }
                case 1:
                    {
                        if (fBackKeyTimer7[nIndex7] < 5)
                        {
                            Vector3 localScale = go.transform.localScale;
                            localScale.x = localScale.x + 0.062f;
                            localScale.y = localScale.y - 0.068f;
                            go.transform.localScale = localScale;
                            fBackKeyTimer7[nIndex7]++;
                        }
                        else
                        {
                            nBackKeyCase7[nIndex7] = 2;
                            fBackKeyTimer7[nIndex7] = 0;
                        }
                        break;
                    }
                case 2:
                    {
                        if (fBackKeyTimer7[nIndex7] < 15)
                        {
                            Vector3 localScale = go.transform.localScale;
                            localScale.x -= 0.019333333f;
                            localScale.y += 0.021333333f;
                            go.transform.localScale = localScale;
                            fBackKeyTimer7[nIndex7]++;
                        }
                        else
                        { nBackKeyCase7[nIndex7] = 3;
                            fBackKeyTimer7[nIndex7] = 0;
                        }
                        break;
                    }
                case 3:
                    {
                        // Last phase. When it ends, only the play flag is cleared; the phase stays
                        // 3 until SetKeyDown arms the animation again from phase 0.
                        if (fBackKeyTimer7[nIndex7] < 5)
                        {
                            Vector3 localScale = go.transform.localScale;
                            localScale.x += 0.015999999f;
                            localScale.y -= 0.02f;
                            go.transform.localScale = localScale;
                            fBackKeyTimer7[nIndex7]++;
                        }
                        else
                        { bPlayBack7[nIndex7] = false;
                        Debug.Log("sssssss");}
                        break;
                    }
            }
        }
        else
        {
            // When idle, the scale is forced back to 1, so a stopped animation leaves no
            // distortion.
            go.transform.localScale = new Vector3(1, 1, 1);
            // An unselected label is made transparent and moved to y = 2.75, the height the next
            // fade drops from. The selected label is made opaque where it stands.
            if (nIndexLine != nIndex7)
            {
            Color c = go1.GetComponent<SpriteRenderer>().color;
            c.a = 0;
            go1.GetComponent<SpriteRenderer>().color = c;
            Vector3 position = go1.transform.position;
            position.y = 2.75f;
            go1.transform.position = position;
            }
            else
            {
            Color c = go1.GetComponent<SpriteRenderer>().color;
            c.a = 1;
            go1.GetComponent<SpriteRenderer>().color = c;
            }
        }
    }
    /// <summary>
    /// Called every frame while nextMoving is set. Moves the parent left at 25 units per second
    /// until it reaches the next page at -(page+1)*12.7, then snaps to that exact x and increases
    /// the page. One page takes about 12.7/25 ≈ 0.51 s.
    /// </summary>
    private void moveToNext()
    {
        // On the last page, Count/7, the slide ends at once and the page stays the same.
        if (indexMove >= (GARLENOR_tools.allGARLENOR_PacketInfo.Count / 7))
        {
            indexMove = (GARLENOR_tools.allGARLENOR_PacketInfo.Count / 7);
            nextMoving = false;
        }
        else if (GameObject.Find("gameItems").transform.position.x > (-(indexMove + 1) * 12.7f))
        {
            GameObject.Find("gameItems").transform.position = GameObject.Find("gameItems").transform.position - new Vector3(25f * Time.deltaTime, 0f, 0f);            
        }
        else
        {
            // Snapping removes the overshoot of the last frame's step, so later page math works
            // from exact multiples of 12.7.
            indexMove += 1;
            GameObject.Find("gameItems").transform.position = new Vector3(-(indexMove) * 12.7f, GameObject.Find("gameItems").transform.position.y, GameObject.Find("gameItems").transform.position.z);
            nextMoving = false;
        }
    }

    /// <summary>
    /// Mirror of moveToNext: it moves right toward -(page-1)*12.7, snaps there and decreases the
    /// page. On page 0 it only clears the flag.
    /// </summary>
    private void moveToBack()
    {
        if (indexMove == 0)
        {
            indexMove = 0;
            backMoving = false;
        }
        else if (GameObject.Find("gameItems").transform.position.x < (-(indexMove-1) * 12.7f))
        {
            GameObject.Find("gameItems").transform.position = GameObject.Find("gameItems").transform.position + new Vector3(25f * Time.deltaTime, 0f, 0f);
        }
        else
        {
            indexMove -= 1;
            GameObject.Find("gameItems").transform.position = new Vector3(-(indexMove) * 12.7f, GameObject.Find("gameItems").transform.position.y, GameObject.Find("gameItems").transform.position.z);
            backMoving = false;
        }
    }
    /// <summary>
    /// Unselected look: child 0 is shown and children 1 and 2 are hidden. For numbered items these
    /// are the images created in order "N0", "N1", "N2".
    /// </summary>
    private void ShowBallStatus0(GameObject obj)
    {
     		 obj.transform.GetChild(0).transform.renderer.enabled = true;
             obj.transform.GetChild(1).transform.renderer.enabled = false;
             obj.transform.GetChild(2).transform.renderer.enabled = false;
    }
    /// <summary>
    /// Selected look: child 0 is hidden and children 1 and 2 are shown. Child 2 also turns at -45
    /// degrees per second about z, one step per call.
    /// </summary>
    private void ShowBallStatus1(GameObject obj)
    {
    		 obj.transform.GetChild(0).transform.renderer.enabled = false;
             obj.transform.GetChild(1).transform.renderer.enabled = true;
             obj.transform.GetChild(2).transform.renderer.enabled = true;
             obj.transform.GetChild(2).transform.Rotate(new Vector3(0f,0f,-45f)*Time.deltaTime);
    }
    /*      检查按键     */
    private void CheckAllClick()
    {
        // Maps the cursor to its target object: 0–6 to the named buttons, 7 to gameItem0, 8 to
        // Count+7 to the matching item. Any other value falls back to the notice button. Each
        // IsUpBtn check below receives this target.
        if (nCaseAnJian == 0)                                        // 公告按钮
        {
            objClick = GameObject.Find("notice"); 
        }
        else if (nCaseAnJian == 1)                                // 排行榜
        {
            objClick = GameObject.Find("rank"); 
        }
        else if (nCaseAnJian == 2)                                // 好友按钮
        {
            objClick = GameObject.Find("friends"); 
        }
        else if (nCaseAnJian == 3)                                   // 帮助按钮
        {
            objClick = GameObject.Find("help"); 
        }
        else if (nCaseAnJian == 4)                                  // 设置按钮
        {
            objClick = GameObject.Find("setting"); 
        }
        else if (nCaseAnJian == 5)                                  // 礼物
        {
            objClick = GameObject.Find("present"); 
        }
        else if (nCaseAnJian == 6)                                  // 道具商店按钮
        {
            objClick = GameObject.Find("shop"); 
        }
		else if(nCaseAnJian == 7)
		{
			objClick = GameObject.Find("gameItem0"); 
		}
		else if(nCaseAnJian >= 8 && nCaseAnJian <= (GARLENOR_tools.allGARLENOR_PacketInfo.Count + 7))
		{															// 开始游戏panel=》点击“探索”之后是这个	
            objClick = GameObject.Find("gameItem"+(nCaseAnJian-7)); 
		}
        else
            objClick = GameObject.Find("notice"); 
       
        // Refreshes the selection look before the button checks, so it runs every input frame even
        // when a scene change follows.
        SetPositionAndNotes_itemselectstatus();               // itemselected 
        
          int i = 0;

        // For each button, an IsUpBtn result of 2 triggers its action. Every action detaches and
        // hides the items, records the scene name in nameCurentScene and loads that scene.
        int backi = GARLENOR_tools.IsUpBtn (GameObject.Find("notice"), objClick);
        i = backi;
        if (backi != 0 && i == 2) 															// 公告到这
        {
            SetBallAll_Disable();
            GARLENOR_tools.nameCurentScene = "LSJ_GonggaoItemScene";
            Application.LoadLevel("LSJ_GonggaoItemScene"); 
        }
        int backi1 = GARLENOR_tools.IsUpBtn (GameObject.Find("rank"), objClick);
        i = backi1;
        if (backi1 != 0 && i == 2)
        {
            SetBallAll_Disable();
            // The rank button opens the match scene with nStarIndex 1; gameItem0 below opens the
            // real-match scene with 0.
            FW_MatchScript.nStarIndex = 1;
            GARLENOR_tools.nameCurentScene = "FW_MatchScene";
            Application.LoadLevel("FW_MatchScene"); 
        }

        int backi2 = GARLENOR_tools.IsUpBtn (GameObject.Find("friends"), objClick);
        i = backi2;
        if (backi2 != 0 && i == 2)
        {
            SetBallAll_Disable();
            GARLENOR_tools.nameCurentScene = "GARLENOR_HaoyouItemScene";
            Application.LoadLevel("GARLENOR_HaoyouItemScene"); 
        }

        int backi3 = GARLENOR_tools.IsUpBtn (GameObject.Find("help"), objClick);
        i = backi3;
        if (backi3 != 0 && i == 2)
        {
            SetBallAll_Disable();
            GARLENOR_tools.nameCurentScene = "LSJ_HelpScene";
            Application.LoadLevel("LSJ_HelpScene"); 
        }

        int backi4 = GARLENOR_tools.IsUpBtn (GameObject.Find("setting"),objClick);
        i = backi4;
        if (backi4 != 0 && i == 2)
        {
            SetBallAll_Disable();
            GARLENOR_tools.nameCurentScene = "FW_SettingScene";
            Application.LoadLevel("FW_SettingScene"); 
        }
        int backi5 = GARLENOR_tools.IsUpBtn (GameObject.Find("present"), objClick);
        i = backi5;
        if (backi5 != 0 && i == 2)
        {
            SetBallAll_Disable();
            GARLENOR_tools.nameCurentScene = "LSJ_JiangLiScene";
            Application.LoadLevel("LSJ_JiangLiScene"); 
        }
        int backi6 = GARLENOR_tools.IsUpBtn(GameObject.Find("shop"), objClick);
        i = backi6;
        if (backi6 != 0 && i == 2)
        {
            SetBallAll_Disable();
            GARLENOR_tools.nameCurentScene = "FW_ShopScene";
            Application.LoadLevel("FW_ShopScene");
        }
        int backi7 = GARLENOR_tools.IsUpBtn (GameObject.Find("gameItem0"), objClick);
        i = backi7;
        if (backi7 != 0 && i == 2)
        {
            SetBallAll_Disable();
            FW_MatchScript.nStarIndex = 0;
            GARLENOR_tools.nameCurentScene = "FW_RealMatchScene";
            Application.LoadLevel("FW_RealMatchScene");
            return;
        }

        // The item at zero-based ai is gameItem ai+1. Its package, name and id, plus the index
        // itself, are stored as statics for the packet scene before it loads.
        for(int ai=0;ai<GARLENOR_tools.allGARLENOR_PacketInfo.Count;ai++)
        {
          int backiii = GARLENOR_tools.IsUpBtn (GameObject.Find("gameItem"+(ai+1)), objClick);
          i = backiii;
          if (backiii != 0 && i == 2)
          {
              SetBallAll_Disable();
              FW_ChoiceChildPacketScript.m_stringPacketType = GARLENOR_tools.allGARLENOR_PacketInfo[ai].package;
              FW_ChoiceChildPacketScript.m_strPacketName = GARLENOR_tools.allGARLENOR_PacketInfo[ai].name;
              FW_ChoiceChildPacketScript.m_strIndexPacketClass = GARLENOR_tools.allGARLENOR_PacketInfo[ai].id;
              FW_ChoiceChildPacketScript.m_nIdxPacketInfo = ai;
              Debug.Log("FW_ChoiceChildPacketScript.m_strPacketName==="+FW_ChoiceChildPacketScript.m_strPacketName);
              UnLoadAllAssets();
              GARLENOR_tools.nameCurentScene = "FW_ChoiceChildPacketScene";
              Application.LoadLevel("FW_ChoiceChildPacketScene");
              return;
          }
        }
    }
	/******** 判断当前处于哪个游戏页面 **************/
    public void CheckGameIndexAndUpdate()
    {
        // Forces the game index to 0, then puts the cursor back on the notice button if it is
        // below 0 or above Count+7.
        if (nGameIndex != 0)
        {
            nGameIndex = 0;
        }
     
        if (nGameIndex == 0)
        {
            if (nCaseAnJian < 0 || nCaseAnJian > (GARLENOR_tools.allGARLENOR_PacketInfo.Count +7))
                {
                nCaseAnJian = 0;
                UpdateCursorPosition();
                }
        }
    }
	/*         Update NCASE             */
    public void UpdateNCase()
    {
        // Moves the cursor on the page grid; the flag set by SetKeyDown picks the direction. After
        // each move it plays choice1 for the button row or choice2 for the game area, then calls
        // UpdateCursorPosition.
        if (isLeftKeyDown)
        {
            if (nGameIndex == 0)
            {
                if (nCaseAnJian == 0)
                {
                }
                else if (nCaseAnJian > 0 && nCaseAnJian <= 6)
                {
                    // Left along the button row stops at 0.
                    nCaseAnJian = nCaseAnJian - 1;
                }
                else if (nCaseAnJian % 7 == 0)
                {
                    // Left from a left slot on page 1 or later goes to the upper right slot of the
                    // previous page and starts a slide back. Example: 14 minus 4 gives 10, slot 3
                    // of page 0. On page 0 the left slot (7) does not move.
                    if (nCaseAnJian >= 7 * 2)
                    {	nCaseAnJian = nCaseAnJian - 4;
                   		backMoving = true;
						GARLENOR_tools.SoundPlay ("Sound/page", false, GameObject.Find ("uis"), 1);
                    }
                    else
                    {
                    }
                }
				else if(nCaseAnJian >= 7+4 && nCaseAnJian %7 ==4)
				{
					// Left from the first lower slot goes to the left slot of the same page.
					// Example: 11 goes to 7.
					nCaseAnJian = nCaseAnJian-4;
				}
				else
				{
					// Every other position moves one place to the left. Example: 8 goes to 7.
					nCaseAnJian = nCaseAnJian - 1;
				}
            }
			if (nCaseAnJian >= 0 && nCaseAnJian <=6)
					GARLENOR_tools.SoundPlay ("Sound/choice1", false, GameObject.Find ("uis"), 1);
			else
					GARLENOR_tools.SoundPlay ("Sound/choice2", false, GameObject.Find ("uis"), 1);
              Debug.Log("1111111111nCaseAnJian=="+nCaseAnJian);
            UpdateCursorPosition();
        }
        if (isUpKeyDown)
        {
            if (nGameIndex == 0)
            {
                if (nCaseAnJian >= 0 && nCaseAnJian < 7)
                {
                }
                else 
                { 
                	// Up from the left slot or the upper row goes to the notice button (0). Up
                	// from the lower row goes 3 up, for example 12 to 9. The button row does not
                	// move.
                	if(nCaseAnJian%7 >= 0 && nCaseAnJian%7 <= 3)
                	{
                		nCaseAnJian = 0;
                	}else
                	nCaseAnJian = nCaseAnJian - 3;
                }
            }
			if (nCaseAnJian >= 0 && nCaseAnJian <=6)
					GARLENOR_tools.SoundPlay ("Sound/choice1", false, GameObject.Find ("uis"), 1);
			else
					GARLENOR_tools.SoundPlay ("Sound/choice2", false, GameObject.Find ("uis"), 1);
               UpdateCursorPosition();
        }
        // Right stops at button 6 and at the last item, Count+7. Along the button row it moves one
        // place.
        if (isRightKeyDown)
        {
            if (nGameIndex == 0)
            {
                if (nCaseAnJian == 6)                                                                   //  done( 14)
                {
                }
                else if (nCaseAnJian >= 0 && nCaseAnJian < 6)                                           // done( 0-3)
                {
                    nCaseAnJian = nCaseAnJian + 1;
                }
				else if(nCaseAnJian == (GARLENOR_tools.allGARLENOR_PacketInfo.Count+7))							// done (12)
				{
				}
				else if(nCaseAnJian%7 == 3 || nCaseAnJian%7 == 6)
				{											
					// From a right-column slot (value % 7 = 3 or 6), Right changes page only when
					// there are at least 7 packets and this is not the last page. Otherwise the
					// cursor does not move.
					if(GARLENOR_tools.allGARLENOR_PacketInfo.Count+7 > 13)
					{
						if(nCaseAnJian/7 < ((GARLENOR_tools.allGARLENOR_PacketInfo.Count+7)/7))                   // done (5/12)
						{
							// Jumps to the next page's left slot and starts the slide. Example:
							// with 10 packets the last cursor is 17. From 10, 10/7 = 1 is less
							// than 17/7 = 2, so the cursor goes to 14.
							nCaseAnJian = (nCaseAnJian/7+1)*7;
				         	nextMoving = true;
							GARLENOR_tools.SoundPlay ("Sound/page", false, GameObject.Find ("uis"), 1);
						}
						else                                                                                // done (9/10/11)
						{		
						}
						
					}else
					{														
					}
				}
				else                                                                               // done (others)
				{
					// Any other game-area slot moves one place to the right.
					nCaseAnJian = nCaseAnJian + 1;
				}
            }
            if (nCaseAnJian >= 0 && nCaseAnJian <= 6)
                GARLENOR_tools.SoundPlay("Sound/choice1", false, GameObject.Find("uis"), 1);
            else
                GARLENOR_tools.SoundPlay("Sound/choice2", false, GameObject.Find("uis"), 1);
            UpdateCursorPosition();
        }
        if (isDownKeyDown)
        {
            if (nGameIndex == 0)
            {
                // Down from the button row returns to the last game-area position kept in
                // nCaseAnJian_Pre.
                if (nCaseAnJian >= 0 && nCaseAnJian < 7)                                                // 1:Permission
                {
                    nCaseAnJian = nCaseAnJian_Pre;
                }
                else
                {
                    // Down from a left slot does not move.
                    if (nCaseAnJian % 7 == 0)																// 2：Permission
                    {
                    }
                    else if(nCaseAnJian +3 >(GARLENOR_tools.allGARLENOR_PacketInfo.Count+7))												//overlimit
                    {
                    	// Near the end of the list, an upper-row slot moves down only when the
                    	// last page's final cursor is in the lower row, and it lands on that
                    	// page's first lower slot. Example: 5 packets make 12 the last cursor
                    	// (slot 5), so Down from 10 goes to 7+4 = 11.
                    	if((GARLENOR_tools.allGARLENOR_PacketInfo.Count+7)%7 >= 4 && (GARLENOR_tools.allGARLENOR_PacketInfo.Count+7)%7 <= 6 && nCaseAnJian%7 >= 1 && nCaseAnJian%7<=3)
                    {																					// first clip

                            nCaseAnJian = (nCaseAnJian / 7) * 7 + 4;
                    }
                    }
                    else if(nCaseAnJian %7 >= 1 && nCaseAnJian%7 <= 3)											// Permission
                    {
                        // Otherwise an upper-row slot goes straight down 3 places, for example 8
                        // to 11. Lower-row slots do not move.
                        nCaseAnJian = nCaseAnJian + 3;
                    }else																					//!overlimit
                    {
                    }
                }
            }
			if (nCaseAnJian >= 0 && nCaseAnJian <=6)
					GARLENOR_tools.SoundPlay ("Sound/choice1", false, GameObject.Find ("uis"), 1);
			else
					GARLENOR_tools.SoundPlay ("Sound/choice2", false, GameObject.Find ("uis"), 1);
            UpdateCursorPosition();
        }
    }
	/*         Update CursorPosition             */
    public void UpdateCursorPosition()
    {	Debug.Log("UpdateCursorPosition============" + nCaseAnJian);
        // Logs the cursor. Each value from 0 to 10 calls AllNoBeChoose, and larger values call
        // nothing.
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
    /*         按键键盘响应          */
    public void SetKeyDown()
    {
			// Reacts to arrow key releases; only the first match in the order Left, Right, Up,
			// Down counts in a frame. It sets the matching direction flag, records the time in
			// preTime and moves the cursor.
			if (Input.GetKeyUp (KeyCode.LeftArrow))
            {
                isLeftKeyDown = true;
                isRightKeyDown = false;
                isUpKeyDown = false;
                isDownKeyDown = false;
                preTime = Time.fixedTime;
                UpdateNCase();
                // Arms the bounce from phase 0 on every button that is idle; one already running
                // keeps its phase. On the next frame SetPositionAndNotes_itemselectstatus stops
                // all but the selected button.
                for (int ss = 0; ss < 7; ss++)  //case0背景透明  case1小到  case2来回动画  2fps  case3大到
                {
                    if (bPlayBack7[ss] == false)
						{
							bPlayBack7[ss] = true;
							nBackKeyCase7[ss] = 0;
							fBackKeyTimer7[ss] = 0;
						}
                }
			}
            else if (Input.GetKeyUp(KeyCode.RightArrow))
            {
                isLeftKeyDown = false;
                isRightKeyDown = true;
                isUpKeyDown = false;
                isDownKeyDown = false;
                preTime = Time.fixedTime;
                UpdateNCase();
                for (int ss = 0; ss < 7; ss++)  //case0背景透明  case1小到  case2来回动画  2fps  case3大到
                {
                    if (bPlayBack7[ss] == false)
                    {
                        bPlayBack7[ss] = true;
                        nBackKeyCase7[ss] = 0;
                        fBackKeyTimer7[ss] = 0;
                    }
                }
			}
			else if (Input.GetKeyUp(KeyCode.UpArrow))
            { 
				isLeftKeyDown = false;
				isRightKeyDown = false;
				isUpKeyDown = true;
				isDownKeyDown = false;
                preTime = Time.fixedTime;
				UpdateNCase();
                for (int ss = 0; ss < 7; ss++)  //case0背景透明  case1小到  case2来回动画  2fps  case3大到
                {
                    if (bPlayBack7[ss] == false)
                    {
                        bPlayBack7[ss] = true;
                        nBackKeyCase7[ss] = 0;
                        fBackKeyTimer7[ss] = 0;
                    }
                }
			}
			else if (Input.GetKeyUp(KeyCode.DownArrow))
            { 
				isLeftKeyDown = false;
				isRightKeyDown = false;
				isUpKeyDown = false;
				isDownKeyDown = true;
                preTime = Time.fixedTime;
				UpdateNCase();
                for (int ss = 0; ss < 7; ss++)  //case0背景透明  case1小到  case2来回动画  2fps  case3大到
                {
                    if (bPlayBack7[ss] == false)
                    {
                        bPlayBack7[ss] = true;
                        nBackKeyCase7[ss] = 0;
                        fBackKeyTimer7[ss] = 0;
                    }
                }
			}
    }
	/*         NoContentLeft             */
    private void AllNoBeChoose()
    {
    }
}

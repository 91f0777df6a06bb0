/*
 * Drives a reward screen. Update runs an integer state machine held in nCase: it connects, fetches
 * the achievement list over HTTP, builds a grid of eight-item pages, then handles arrow-key and
 * button input. Claiming a reward moves nCase through 2, 4 and 3, calling UpdateJiangLiMsg,
 * UpdateGold and GetJiangLiList in turn. Each of these is a send-then-poll routine with its own
 * sub-state, timestamp and 15-second timeout. The grid, dialog and cursor all read the static list
 * GARLENOR_tools.allJiangLi, whose index order GetJiangLiList fixes, and objects are hidden by
 * parking them at x = 50.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using LitJson;

/// <summary>
/// 奖励界面控制器
/// </summary>
public class GARLENOR_JiangLiControl : MonoBehaviour
{
	/// <summary>
	/// Screen state read by Update: 0 connects, -1 fetches the list, -2 builds the grid, 1 is
	/// interactive, and 2, 4 and 3 claim a reward (send the claim, add gold, refetch). The three
	/// request routines change it only after a successful response. A failed request leaves it
	/// unchanged, so the next frame calls the same routine, which is back at its step 0 and sends a
	/// new request.
	/// </summary>
	int nCase=0;
	
	/// <summary>
	/// Loading overlay created by Init and again before a claim. While it is non-null, state 1
	/// ignores all grid input and clicks. It is destroyed when GetJiangLiList completes, or when
	/// any request fails or times out.
	/// </summary>
	GameObject loadingDialogObj;
	/// <summary>
	/// Failure dialog, also passed by reference to the server control's first-connect and reconnect
	/// calls. The request routines create a new one only when this is null, so repeated failures do
	/// not stack several copies.
	/// </summary>
	public GameObject failedDialogObj;
	
	/// <summary>
	/// Grid item objects, one per entry of GARLENOR_tools.allJiangLi and in the same order. List
	/// index i, data index i and cursor value i + 1 therefore all refer to the same achievement.
	/// </summary>
	List<GameObject> jiangLiList;
	/// <summary>
	/// Page indicator dots, one per page of eight items. They are named progresspoint0,
	/// progresspoint1 and so on, because SetprogresspointStatus looks them up by name rather than
	/// through this list.
	/// </summary>
	List<GameObject> progresspoints;
	
	GARLENOR_ServerControl_All mGARLENOR_ServerControl_All;
	
	int connectTimes=0;

    int nIndexLine=0;

    bool bPlayBack;
    int nBackKeyCase;
    int fBackKeyTimer;

    /// <summary>
    /// Index of the page on screen. Once a slide finishes, the gifts container sits at exactly x =
    /// -indexMove * 12, and the Down key uses this value to pick the first item of the visible
    /// page.
    /// </summary>
    int indexMove=0;

    /// <summary>
    /// Set by UpdateNCase when the cursor crosses to another page. While either flag is true, state
    /// 1 only advances the slide and takes no input; moveToNext or moveToBack clears the flag when
    /// the page is reached.
    /// </summary>
    bool backMoving=false;
    bool nextMoving=false;

    /// <summary>
    /// Index into allJiangLi of the achievement the dialog was last opened for. The OK/cancel
    /// checks, the cursor rules in dialog mode and the claim level recomputed after a fetch all
    /// read this entry.
    /// </summary>
    int achieveIndex_update=0;
    string achieveName_update=string.Empty;
    /// <summary>
    /// Level string sent with the claim request: the complete level for indices 0 to 2, otherwise
    /// lingquLevel + 1. ShowJiangLiDialog sets it, and GetJiangLiList recomputes it from fresh data
    /// after every successful fetch.
    /// </summary>
    string achieveLevel_update="1";

    /// <summary>
    /// Cursor value saved when the dialog opens and restored when it closes, so focus returns to
    /// the grid item that opened it. It starts at 1, which DisableJiangLiDialog applies as the
    /// first cursor when Init runs.
    /// </summary>
    int prenCase=1;

    int expNum;


    WWW wwwUpdateGold;//向服务器发送请求更新金币信息
    /// <summary>
    /// Sub-state of UpdateGold: 0 sends the request, 1 polls it. nTimeUpdateGold holds the send
    /// time and fTimeCountUpdateGold holds the timeout in seconds.
    /// </summary>
    int nCaseUpdateGold=0;
    float nTimeUpdateGold=0;
    float fTimeCountUpdateGold=15;
    JsonData jd_UpdateGold;
    /// <summary>
    /// Gold of the tier shown in the dialog. ShowJiangLiDialog sets it, UpdateGold adds it to the
    /// local balance in state 4, and the success dialog prints it after the refetch.
    /// </summary>
    int numGold=0;

    WWW wwwUpdateJiangLiMsg;//向服务器发送请求更新成就信息
    /// <summary>
    /// Send/poll sub-state for UpdateJiangLiMsg, the claim call made from state 2, with its own
    /// send time and timeout that work the same way as the gold request's.
    /// </summary>
    int nCaseUpdateJiangLiMsg=0;
    float nTimeUpdateJiangLiMsg=0;
    float fTimeCountUpdateJiangLiMsg=15;
    JsonData jd_UpdateJiangLiMsg;

    WWW wwwGetJiangLiList;//向服务器发送请求获取成就列表
    /// <summary>
    /// Send/poll sub-state for GetJiangLiList, shared by the first load from state -1 and the
    /// refresh from state 3.
    /// </summary>
    int nCaseGetJiangLiList=0;
    float nTimeGetJiangLiList=0;
    float fTimeCountGetJiangLiList=15;
    JsonData jd_GetJiangLiList;

    /// <summary>
    /// Keyboard cursor. Values 1 to jiangLiList.Count select a grid item, -1 selects the dialog's
    /// OK button and -2 its cancel button. 0 means nothing is selected, and CheckGameIndexAndUpdate
    /// raises it to 1.
    /// </summary>
    int nCaseAnJian = 1;

    bool isFirst = true;

    
    //上下左右按键
    bool isLeftKeyDown;
    bool isRightKeyDown;
    bool isUpKeyDown;
    bool isDownKeyDown;
    float preTime;

    /// <summary>
    /// Recomputed from the dialog's x position in each frame where input is processed, so key
    /// handling follows whether jianglidialog is on screen.
    /// </summary>
    int nGameIndex;//0大游戏，1对话框

    /// <summary>
    /// Object the cursor points at, passed as the second argument to every IsUpBtn call in
    /// CheckAllClick. It keeps its previous value while the cursor is 0.
    /// </summary>
    GameObject objClick;


	// Use this for initialization 
	void Start () 
	{
        // The server control is fetched before Init, so Update's connect state can use it from the
        // first frame.
        mGARLENOR_ServerControl_All = GARLENOR_tools.GetInstance();
        
        Init();
     
 	}
 
	// Update is called once per frame
	void Update ()
	{
        // Pumps the peer every frame, before any state handling, whenever both the control and its
        // peer exist.
        if (mGARLENOR_ServerControl_All != null && mGARLENOR_ServerControl_All.peer != null)
        {
            mGARLENOR_ServerControl_All.peer.Service();
        }
        // During the claim states 2, 3 and 4, the reconnect routine is called every frame and
        // receives the control and the failure dialog by reference.
        if (nCase > 1)
		{
            mGARLENOR_ServerControl_All.reConnect(ref mGARLENOR_ServerControl_All, ref failedDialogObj);
	 	}

        // Escape is handled only when no GARLENOR_tools dialog is showing. With the reward dialog
        // on screen (x = 0) it closes that dialog and restores the cursor. Otherwise it records
        // the main scene as current, loads it, and returns at once so no more state handling runs
        // this frame.
        if (GARLENOR_tools.boolDialog_Show() == false)
        {
        if (Input.GetKeyUp(KeyCode.Escape))
        {
            GARLENOR_tools.SoundPlay("Sound/click", false, GameObject.Find("uis"), 1);
            if (GameObject.Find("jianglidialog").transform.position.x == 0)
            {
                DisableJiangLiDialog();
            }
            else
            {
                GARLENOR_tools.nameCurentScene = "GARLENOR_MainScene";
                Application.LoadLevel("GARLENOR_MainScene");
                return;
            }
        }
        }

        switch (nCase)
        {
            // Connect step. If not yet connected, the shared connect routine receives nCase by
            // reference with -1 as the target. If already connected, the shared retry counter is
            // reset and the list fetch starts directly.
            case 0:
                #region
                if (mGARLENOR_ServerControl_All.ServerConnected == false)
                {
                    mGARLENOR_ServerControl_All.sceneFirstConnect(ref mGARLENOR_ServerControl_All, ref failedDialogObj, ref nCase, -1);
                }
                else
                {
		 			mGARLENOR_ServerControl_All.connectTimes = 0;
		 			nCase = -1;
                }
                #endregion
                break;
            // First list fetch, with isInitGetJiangli 0 so no success dialog appears; on success
            // it moves to -2.
            case -1:
                GetJiangLiList(0, -2);
                break;
            // Builds the grid once allJiangLi exists, then enters the interactive state 1.
            case -2:
                initObjs(1);
                break;
            case 1:
                #region
                //加载框显示时不处理
                if (loadingDialogObj != null)
                {
                }
                else
                {
                    // While a page slide runs, the tooltip is collapsed to zero scale and only the
                    // slide advances; key input and clicks are skipped until the slide clears its
                    // flag.
                    if (backMoving == true)
                    {
                        GameObject.Find("price_notice").transform.localScale = new Vector3(0, 0, 0);
                        moveToBack();
                    }
                    else if (nextMoving == true)
                    {
                        GameObject.Find("price_notice").transform.localScale = new Vector3(0, 0, 0);
                        moveToNext();
                    }
                    else
                    {
                        // Input runs only when no GARLENOR_tools dialog is open, and the order
                        // matters. CheckAllClick uses the cursor left by the previous frame.
                        // CheckGameIndexAndUpdate then forces the cursor into the valid range for
                        // grid or dialog mode. SetKeyDown applies this frame's arrow key last.
                        if (GARLENOR_tools.boolDialog_Show() == true)
                        {
                        }
                        else
                        {
                        CheckAllClick();
                        CheckGameIndexAndUpdate();
                        SetKeyDown();
                        }
                        // Arrow hints: the left one hides on page 0 and the right one on the last
                        // page, (jiangLiList.Count - 1) / 8. With 10 items the pages are 0 and 1,
                        // so on page 1 only the left hint shows.
                        if (indexMove <= 0)
                        {
                            GameObject.Find("left_blue").renderer.enabled = false;
                        }
                        else GameObject.Find("left_blue").renderer.enabled = true;
                        if (indexMove >= (jiangLiList.Count - 1) / 8)
                        {
                            GameObject.Find("right_blue").renderer.enabled = false;
                        }
                        else GameObject.Find("right_blue").renderer.enabled = true;
                        SetprogresspointStatus(indexMove);
                    }
                    // Tooltip pop-in: scale grows by 2 per second, so from 0 it reaches full size
                    // in half a second and is then clamped to exactly 1. Arrow releases and slides
                    // reset it to 0 each time, which restarts the animation at the new position.
                    float a = 2;
                    if (GameObject.Find("price_notice").transform.localScale.x < 1)
                    {
                        GameObject.Find("price_notice").transform.localScale = GameObject.Find("price_notice").transform.localScale + new Vector3(a * Time.deltaTime, a * Time.deltaTime, a * Time.deltaTime);
                    }
                    else
                    {
                        GameObject.Find("price_notice").transform.localScale = new Vector3(1, 1, 1);
                    }
                }
                #endregion
                break;
            // Claim sequence: 2 sends the claim with the saved name and level and goes to 4. State
            // 4 adds numGold locally and goes to 3. State 3 refetches the list, shows the success
            // dialog and returns to 1.
            case 2:
                UpdateJiangLiMsg(achieveName_update, achieveLevel_update, 4);
                break;
            case 3:
                GetJiangLiList(1, 1);
                break;
            case 4:
                UpdateGold(numGold, 3);
                break;
            default: break;
		}
	}

    void Init()
    {
        // The loading overlay covers the first fetch and is created only if none exists yet.
        if (loadingDialogObj == null)
        {
            loadingDialogObj = (GameObject)Instantiate(Resources.Load("loading"));
        }
        // Hides the reward dialog and sets the cursor from prenCase, which is 1 at this point.
        DisableJiangLiDialog();
        // Parks the tooltip off screen at x = 50 and raises it 1.4 units; CheckAllClick later
        // moves it above the focused item.
        GameObject.Find("price_notice").transform.position = new Vector3(50, GameObject.Find("price_notice").transform.position.y+1.4f, GameObject.Find("price_notice").transform.position.z);
        GARLENOR_tools.SoundPlay("Sound/uibgm", true, GameObject.Find("Main Camera"), 0);
    }

    /// <summary>
    /// Builds the grid from allJiangLi, so it must run after a successful GetJiangLiList. Items
    /// form pages of eight: column i % 4 spaced 2.35 apart, row (i / 4) % 2 at y 0.57 or -1.96, and
    /// page i / 8 shifted 12 units right. For i = 9 that is column 1, row 0 and page 1, giving x =
    /// -3.45 + 2.35 + 12 = 10.9 and y = 0.57.
    /// </summary>
    void initObjs(int nextCase)
    {
        jiangLiList = new List<GameObject>();
        for (int i = 0; i < GARLENOR_tools.allJiangLi.Count; i++)
        {
            GameObject jiangliitem = (GameObject)Instantiate(Resources.Load("jiangliitem"));
            if ((i / 4) % 2 == 0)
            {
                jiangliitem.transform.position = new Vector3(-3.45f + (i % 4) * 2.35f + (i / 8) * 12, 0.57f, -0.2f);
            }
            else
                jiangliitem.transform.position = new Vector3(-3.45f + (i % 4) * 2.35f + (i / 8) * 12, -1.96f, -0.2f);
            // The name carries the index. Parenting to gifts lets one container slide move every
            // page together. The icon comes from WordSources.strJiangLiIcon by the same index, so
            // that array needs at least as many entries as allJiangLi.
            jiangliitem.name = "jianglitubiao" + i;
            jiangliitem.transform.parent = GameObject.Find("gifts").transform;
            GARLENOR_tools.SetAnimFrame_Button(jiangliitem, "garlenor/jianglitubiao" + WordSources.strJiangLiIcon[i], 0);

            SetJiangLiIconStatus(i, jiangliitem);

            jiangLiList.Add(jiangliitem);
            Debug.Log("ncase=======Instantiate");
        }


        // Old indicator dots are destroyed before new ones are made, so a rebuild does not leave
        // extra dots behind.
        if (progresspoints != null && progresspoints.Count > 0)
        {
            for (int i = 0; i < progresspoints.Count; i++)
            {
                if (progresspoints[i] != null) Destroy(progresspoints[i]);
            }
        }
        progresspoints = new List<GameObject>();

        // One dot per page, (Count - 1) / 8 + 1 in all. Dots are spread over a 2.2-unit span
        // centred on 0 by cutting it into pages + 1 gaps. With two pages the gap is 2.2 / 3 and
        // the dots sit near -0.37 and 0.37; with one page the single dot sits at 0.
        for (int i = 0; i <= (jiangLiList.Count - 1) / 8; i++)
        {
            GameObject progresspoint = (GameObject)Instantiate(Resources.Load("progresspoint"));
            progresspoint.name = "progresspoint" + i;
            progresspoint.transform.position = new Vector3(-1.1f + ((float)(2.2) / ((jiangLiList.Count - 1) / 8 + 1 + 1)) * (i + 1), -3.25f, -0.1f);

            progresspoints.Add(progresspoint);
        }

        // Marks the current page, then hands control to the state the caller asked for.
        SetprogresspointStatus(indexMove);

        nCase = nextCase;
    }

    /// <summary>
    /// Sets every dot to frame 1 and the dot of page nIndex_point to frame 0. The dots and the
    /// progress frame show only when there is more than one page; with a single page its only dot
    /// and the frame are hidden. An empty list still counts as one page, since (0 - 1) / 8 is 0 in
    /// C# integer division.
    /// </summary>
    void SetprogresspointStatus(int nIndex_point)
    {
        if (jiangLiList.Count > 0)
        {
            for (int i = 0; i <= (jiangLiList.Count - 1) / 8; i++)
            {
                GARLENOR_tools.SetAnimFrame_Button(GameObject.Find("progresspoint" + i), "progresspoint", 1);
            }
            GARLENOR_tools.SetAnimFrame_Button(GameObject.Find("progresspoint" + nIndex_point), "progresspoint", 0);
        }
        if ((jiangLiList.Count - 1) / 8 + 1 > 1)
        {
            for (int i = 0; i <= (jiangLiList.Count - 1) / 8; i++)
            {
                GameObject.Find("progresspoint" + i).renderer.enabled = true;
            }
            GameObject.Find("progress_frame").renderer.enabled = true;
        }
        else
        {
            if (GameObject.Find("progresspoint" + (jiangLiList.Count - 1) / 8) != null)
            {
                GameObject.Find("progresspoint" + (jiangLiList.Count - 1) / 8).renderer.enabled = false;
            }
            GameObject.Find("progress_frame").renderer.enabled = false;
        }
    }

    /// <summary>
    /// Chooses the status badge of item i from its levels, which are strings that must parse as
    /// integers. When compeleteLevel exceeds lingquLevel, the same test that enables the OK button,
    /// the badge shows frame 0. Otherwise the badge is hidden, except for indices 3 and up when
    /// both levels equal 4, which show frame 1. The separate equal-level checks for indices 0-1
    /// (level 1) and 2 (level 5) also hide it.
    /// </summary>
    void SetJiangLiIconStatus(int i,GameObject obj)
    {
        if (i >= 0 && i < 2)
        {
            if (Int32.Parse(GARLENOR_tools.allJiangLi[i].compeleteLevel) > Int32.Parse(GARLENOR_tools.allJiangLi[i].lingquLevel))
            {
                GARLENOR_tools.SetAnimFrame_Button(obj.transform.FindChild("status").gameObject, "garlenor/jianglistatus", 0);
            }
            else if ((Int32.Parse(GARLENOR_tools.allJiangLi[i].compeleteLevel) == Int32.Parse(GARLENOR_tools.allJiangLi[i].lingquLevel)) && Int32.Parse(GARLENOR_tools.allJiangLi[i].compeleteLevel) == 1)
            {
                obj.transform.FindChild("status").renderer.enabled = false;
            }
            else
            {
                obj.transform.FindChild("status").renderer.enabled = false;
            }
        }
        else if (i == 2)
        {
            if (Int32.Parse(GARLENOR_tools.allJiangLi[i].compeleteLevel) > Int32.Parse(GARLENOR_tools.allJiangLi[i].lingquLevel))
            {
                GARLENOR_tools.SetAnimFrame_Button(obj.transform.FindChild("status").gameObject, "garlenor/jianglistatus", 0);
            }
            else if ((Int32.Parse(GARLENOR_tools.allJiangLi[i].compeleteLevel) == Int32.Parse(GARLENOR_tools.allJiangLi[i].lingquLevel)) && Int32.Parse(GARLENOR_tools.allJiangLi[i].compeleteLevel) == 5)
            {
                obj.transform.FindChild("status").renderer.enabled = false;
            }
            else
            {
                obj.transform.FindChild("status").renderer.enabled = false;
            }
        }
        else
        {
            if (Int32.Parse(GARLENOR_tools.allJiangLi[i].compeleteLevel) > Int32.Parse(GARLENOR_tools.allJiangLi[i].lingquLevel))
            {
                GARLENOR_tools.SetAnimFrame_Button(obj.transform.FindChild("status").gameObject, "garlenor/jianglistatus", 0);
            }
            else if ((Int32.Parse(GARLENOR_tools.allJiangLi[i].compeleteLevel) == Int32.Parse(GARLENOR_tools.allJiangLi[i].lingquLevel)) && Int32.Parse(GARLENOR_tools.allJiangLi[i].compeleteLevel) == 4)
            {
                GARLENOR_tools.SetAnimFrame_Button(obj.transform.FindChild("status").gameObject, "garlenor/jianglistatus", 1);
            }
            else
            {
                obj.transform.FindChild("status").renderer.enabled = false;
            }
        }
    }

    /// <summary>
    /// Opens the detail dialog for achievement nIndex and prepares the claim. It saves the cursor
    /// in prenCase, stores the name, index and level to send, and moves jianglidialog on screen at
    /// x = 0. It then fills text0, text4, text5 and text6 and sets numGold for the displayed tier.
    /// Index 2 picks its tier by compeleteLevel; indices 3 to 7 pick it by lingquLevel, so they
    /// show the next uncollected tier.
    /// </summary>
    void ShowJiangLiDialog(int nIndex)
    {
        prenCase = nCaseAnJian;
        achieveName_update = GARLENOR_tools.allJiangLi[nIndex].name;
        // Indices 0 to 2 claim at their complete level. The others claim the tier after the last
        // collected one, so lingquLevel "1" gives "2".
        if (nIndex >= 0 && nIndex <= 2)
        {
            achieveLevel_update = Int32.Parse(GARLENOR_tools.allJiangLi[nIndex].compeleteLevel) + "";
        }
        else
        {
            achieveLevel_update = (Int32.Parse(GARLENOR_tools.allJiangLi[nIndex].lingquLevel) + 1) + "";
        }

        achieveIndex_update = nIndex;
        GameObject.Find("jianglidialog").transform.position = new Vector3(0, GameObject.Find("jianglidialog").transform.position.y, GameObject.Find("jianglidialog").transform.position.z);

        // Index 0 has a single tier paying 10 gold, and text6 only reflects whether compeleteLevel
        // is "1"; index 1 below works the same way with 5 gold.
        if (nIndex == 0)
        {
            GameObject.Find("jianglidialog").transform.FindChild("text0").GetComponent<TextMesh>().text = WordSources.strJiangLiNotes0[nIndex];
            GameObject.Find("jianglidialog").transform.FindChild("text4").GetComponent<TextMesh>().text = "更新到最新版本";
            GameObject.Find("jianglidialog").transform.FindChild("text5").GetComponent<TextMesh>().text = "金币10";
            expNum = 20;
            numGold = 10;
            if (GARLENOR_tools.allJiangLi[nIndex].compeleteLevel.Equals("1"))
            {
                GameObject.Find("jianglidialog").transform.FindChild("text6").GetComponent<TextMesh>().text = "已升级";
            }
            else
            {
                GameObject.Find("jianglidialog").transform.FindChild("text6").GetComponent<TextMesh>().text = "未升级";
            }
        }
        else if (nIndex == 1)
        {
            GameObject.Find("jianglidialog").transform.FindChild("text0").GetComponent<TextMesh>().text = WordSources.strJiangLiNotes0[nIndex];
            GameObject.Find("jianglidialog").transform.FindChild("text4").GetComponent<TextMesh>().text = "参加举办中的活动";
            GameObject.Find("jianglidialog").transform.FindChild("text5").GetComponent<TextMesh>().text = "金币5";
            expNum = 15;
            numGold = 5;
            if (GARLENOR_tools.allJiangLi[nIndex].compeleteLevel.Equals("1"))
            {
                GameObject.Find("jianglidialog").transform.FindChild("text6").GetComponent<TextMesh>().text = "已参加";
            }
            else
            {
                GameObject.Find("jianglidialog").transform.FindChild("text6").GetComponent<TextMesh>().text = "未参加";
            }
        }
        else if (nIndex == 2)
        {
            // Rank reward: compeleteLevel "0" and "1" share the first tier at 10 gold, and "2" to
            // "5" pay 30, 80, 100 and 200 gold. Any other value shows the all-collected text with
            // 0 gold.
            GameObject.Find("jianglidialog").transform.FindChild("text0").GetComponent<TextMesh>().text = WordSources.strJiangLiNotes0[nIndex];
            if (GARLENOR_tools.allJiangLi[nIndex].compeleteLevel.Equals("0"))
            {
                GameObject.Find("jianglidialog").transform.FindChild("text4").GetComponent<TextMesh>().text = "最近一次活动获得前20排名";
                GameObject.Find("jianglidialog").transform.FindChild("text5").GetComponent<TextMesh>().text = "金币10";
                expNum = 200;
                numGold = 10;
            }
            else if (GARLENOR_tools.allJiangLi[nIndex].compeleteLevel.Equals("1"))
            {
                GameObject.Find("jianglidialog").transform.FindChild("text4").GetComponent<TextMesh>().text = "最近一次活动获得前20排名";
                GameObject.Find("jianglidialog").transform.FindChild("text5").GetComponent<TextMesh>().text = "金币10";
                expNum = 200;
                numGold = 10;
            }
            else if (GARLENOR_tools.allJiangLi[nIndex].compeleteLevel.Equals("2"))
            {
                GameObject.Find("jianglidialog").transform.FindChild("text4").GetComponent<TextMesh>().text = "最近一次活动获得前10排名";
                GameObject.Find("jianglidialog").transform.FindChild("text5").GetComponent<TextMesh>().text = "金币30";
                expNum = 300;
                numGold = 30;
            }
            else if (GARLENOR_tools.allJiangLi[nIndex].compeleteLevel.Equals("3"))
            {
                GameObject.Find("jianglidialog").transform.FindChild("text4").GetComponent<TextMesh>().text = "最近一次活动获得第3排名";
                GameObject.Find("jianglidialog").transform.FindChild("text5").GetComponent<TextMesh>().text = "金币80";
                expNum = 400;
                numGold = 80;
            }
            else if (GARLENOR_tools.allJiangLi[nIndex].compeleteLevel.Equals("4"))
            {
                GameObject.Find("jianglidialog").transform.FindChild("text4").GetComponent<TextMesh>().text = "最近一次活动获得第2排名";
                GameObject.Find("jianglidialog").transform.FindChild("text5").GetComponent<TextMesh>().text = "金币100";
                expNum = 500;
                numGold = 100;
            }
            else if (GARLENOR_tools.allJiangLi[nIndex].compeleteLevel.Equals("5"))
            {
                GameObject.Find("jianglidialog").transform.FindChild("text4").GetComponent<TextMesh>().text = "最近一次活动获得第1排名";
                GameObject.Find("jianglidialog").transform.FindChild("text5").GetComponent<TextMesh>().text = "金币200";
                expNum = 600;
                numGold = 200;
            }
            else
            {
                GameObject.Find("jianglidialog").transform.FindChild("text4").GetComponent<TextMesh>().text = "此奖励已领完";
                GameObject.Find("jianglidialog").transform.FindChild("text5").GetComponent<TextMesh>().text = "金币0";
                expNum = 0;
                numGold = 0;
            }
            // text6 shows no rank when rank_number is "-1" or the match state is "0". States "1"
            // and "2" show a provisional rank and "4" the final rank. For any other state text6 is
            // not written here and keeps its earlier text.
            if (GARLENOR_tools.allJiangLi[nIndex].rank_number.Equals("-1"))
            {
                GameObject.Find("jianglidialog").transform.FindChild("text6").GetComponent<TextMesh>().text = "暂时没有排名";
            }
            else if (FW_RealMatchScript.strMatchState.Equals("0"))
            {
                GameObject.Find("jianglidialog").transform.FindChild("text6").GetComponent<TextMesh>().text = "暂时没有排名";
            }
            else if (FW_RealMatchScript.strMatchState.Equals("1"))
            {
                GameObject.Find("jianglidialog").transform.FindChild("text6").GetComponent<TextMesh>().text = "暂时(非最终)排名" + GARLENOR_tools.allJiangLi[nIndex].rank_number + "";
            }
            else if (FW_RealMatchScript.strMatchState.Equals("2"))
            {
                GameObject.Find("jianglidialog").transform.FindChild("text6").GetComponent<TextMesh>().text = "暂时(非最终)排名" + GARLENOR_tools.allJiangLi[nIndex].rank_number + "";
            }
            else if (FW_RealMatchScript.strMatchState.Equals("4"))
            {
                GameObject.Find("jianglidialog").transform.FindChild("text6").GetComponent<TextMesh>().text = "最终排名" + GARLENOR_tools.allJiangLi[nIndex].rank_number;
            }
        }
        else if (nIndex == 3)
        {
            // Friend tiers by lingquLevel "0" to "3" pay 10, 40, 100 and 300 gold, and any other
            // value shows the all-collected text. text6 shows the size of
            // GARLENOR_tools.allFriendsList.
            if (GARLENOR_tools.allJiangLi[nIndex].lingquLevel.Equals("0"))
            {
                GameObject.Find("jianglidialog").transform.FindChild("text0").GetComponent<TextMesh>().text = WordSources.strJiangLiNotes0[nIndex];
                GameObject.Find("jianglidialog").transform.FindChild("text4").GetComponent<TextMesh>().text = "结识1个好友";
                GameObject.Find("jianglidialog").transform.FindChild("text5").GetComponent<TextMesh>().text = "金币" + 10;
                expNum = 15;
                numGold = 10;
            }
            else if (GARLENOR_tools.allJiangLi[nIndex].lingquLevel.Equals("1"))
            {
                GameObject.Find("jianglidialog").transform.FindChild("text0").GetComponent<TextMesh>().text = WordSources.strJiangLiNotes0[nIndex];
                GameObject.Find("jianglidialog").transform.FindChild("text4").GetComponent<TextMesh>().text = "结识10个好友";
                GameObject.Find("jianglidialog").transform.FindChild("text5").GetComponent<TextMesh>().text = "金币" + 40;
                expNum = 60;
                numGold = 40;
            }
            else if (GARLENOR_tools.allJiangLi[nIndex].lingquLevel.Equals("2"))
            {
                GameObject.Find("jianglidialog").transform.FindChild("text0").GetComponent<TextMesh>().text = WordSources.strJiangLiNotes0[nIndex];
                GameObject.Find("jianglidialog").transform.FindChild("text4").GetComponent<TextMesh>().text = "结识20个好友";
                GameObject.Find("jianglidialog").transform.FindChild("text5").GetComponent<TextMesh>().text = "金币" + 100;
                expNum = 135;
                numGold = 100;
            }
            else if (GARLENOR_tools.allJiangLi[nIndex].lingquLevel.Equals("3"))
            {
                GameObject.Find("jianglidialog").transform.FindChild("text0").GetComponent<TextMesh>().text = WordSources.strJiangLiNotes0[nIndex];
                GameObject.Find("jianglidialog").transform.FindChild("text4").GetComponent<TextMesh>().text = "结识50个好友";
                GameObject.Find("jianglidialog").transform.FindChild("text5").GetComponent<TextMesh>().text = "金币" + 300;
                expNum = 240;
                numGold = 300;
            }
            else
            {
                GameObject.Find("jianglidialog").transform.FindChild("text0").GetComponent<TextMesh>().text = WordSources.strJiangLiNotes0[nIndex];
                GameObject.Find("jianglidialog").transform.FindChild("text4").GetComponent<TextMesh>().text = "此奖励已领完";
                GameObject.Find("jianglidialog").transform.FindChild("text5").GetComponent<TextMesh>().text = "金币" + 0;
                expNum = 0;
                numGold = 0;
            }
            GameObject.Find("jianglidialog").transform.FindChild("text6").GetComponent<TextMesh>().text = "当前好友个数" + GARLENOR_tools.allFriendsList.Count;
        }
        else if (nIndex == 4)
        {
            // Battle-count tiers splice the target (10, 50, 100, 200) between strJiangLiNotes0 and
            // strJiangLiNotes1 and pay 10, 20, 30 and 40 gold. text6 shows the entry's vs_number.
            if (GARLENOR_tools.allJiangLi[nIndex].lingquLevel.Equals("0"))
            {
                GameObject.Find("jianglidialog").transform.FindChild("text0").GetComponent<TextMesh>().text = WordSources.strJiangLiNotes0[nIndex] + 10 + WordSources.strJiangLiNotes1[nIndex];
                GameObject.Find("jianglidialog").transform.FindChild("text4").GetComponent<TextMesh>().text = "对战场数达到10场";
                GameObject.Find("jianglidialog").transform.FindChild("text5").GetComponent<TextMesh>().text = "金币" + 10;
                expNum = 20;
                numGold = 10;
            }
            else if (GARLENOR_tools.allJiangLi[nIndex].lingquLevel.Equals("1"))
            {
                GameObject.Find("jianglidialog").transform.FindChild("text0").GetComponent<TextMesh>().text = WordSources.strJiangLiNotes0[nIndex] + 50 + WordSources.strJiangLiNotes1[nIndex];
                GameObject.Find("jianglidialog").transform.FindChild("text4").GetComponent<TextMesh>().text = "对战场数达到50场";
                GameObject.Find("jianglidialog").transform.FindChild("text5").GetComponent<TextMesh>().text = "金币" + 20;
                expNum = 80;
                numGold = 20;
            }
            else if (GARLENOR_tools.allJiangLi[nIndex].lingquLevel.Equals("2"))
            {
                GameObject.Find("jianglidialog").transform.FindChild("text0").GetComponent<TextMesh>().text = WordSources.strJiangLiNotes0[nIndex] + 100 + WordSources.strJiangLiNotes1[nIndex];
                GameObject.Find("jianglidialog").transform.FindChild("text4").GetComponent<TextMesh>().text = "对战场数达到100场";
                GameObject.Find("jianglidialog").transform.FindChild("text5").GetComponent<TextMesh>().text = "金币" + 30;
                expNum = 180;
                numGold = 30;
            }
            else if (GARLENOR_tools.allJiangLi[nIndex].lingquLevel.Equals("3"))
            {
                GameObject.Find("jianglidialog").transform.FindChild("text0").GetComponent<TextMesh>().text = WordSources.strJiangLiNotes0[nIndex] + 200 + WordSources.strJiangLiNotes1[nIndex];
                GameObject.Find("jianglidialog").transform.FindChild("text4").GetComponent<TextMesh>().text = "对战场数达到200场";
                GameObject.Find("jianglidialog").transform.FindChild("text5").GetComponent<TextMesh>().text = "金币" + 40;
                expNum = 320;
                numGold = 40;
            }
            else
            {
                GameObject.Find("jianglidialog").transform.FindChild("text0").GetComponent<TextMesh>().text = WordSources.strJiangLiNotes0[nIndex] + "的奖励";
                GameObject.Find("jianglidialog").transform.FindChild("text4").GetComponent<TextMesh>().text = "此奖励已领完";
                GameObject.Find("jianglidialog").transform.FindChild("text5").GetComponent<TextMesh>().text = "金币" + 0;
                expNum = 0;
                numGold = 0;
            }

            GameObject.Find("jianglidialog").transform.FindChild("text6").GetComponent<TextMesh>().text = "当前对战场数" + GARLENOR_tools.allJiangLi[nIndex].vs_number;
        }
        else if (nIndex == 5)
        {
            // Win-count tiers use targets 5, 30, 50 and 100 and pay 10, 20, 40 and 80 gold; text6
            // shows vs_win_number.
            if (GARLENOR_tools.allJiangLi[nIndex].lingquLevel.Equals("0"))
            {
                GameObject.Find("jianglidialog").transform.FindChild("text0").GetComponent<TextMesh>().text = WordSources.strJiangLiNotes0[nIndex] + 5 + WordSources.strJiangLiNotes1[nIndex];
                GameObject.Find("jianglidialog").transform.FindChild("text4").GetComponent<TextMesh>().text = "获得5场对战的胜利";
                GameObject.Find("jianglidialog").transform.FindChild("text5").GetComponent<TextMesh>().text = "金币" + 10;
                expNum = 20;
                numGold = 10;
            }
            else if (GARLENOR_tools.allJiangLi[nIndex].lingquLevel.Equals("1"))
            {
                GameObject.Find("jianglidialog").transform.FindChild("text0").GetComponent<TextMesh>().text = WordSources.strJiangLiNotes0[nIndex] + 30 + WordSources.strJiangLiNotes1[nIndex];
                GameObject.Find("jianglidialog").transform.FindChild("text4").GetComponent<TextMesh>().text = "获得30场对战的胜利";
                GameObject.Find("jianglidialog").transform.FindChild("text5").GetComponent<TextMesh>().text = "金币" + 20;
                expNum = 80;
                numGold = 20;
            }
            else if (GARLENOR_tools.allJiangLi[nIndex].lingquLevel.Equals("2"))
            {
                GameObject.Find("jianglidialog").transform.FindChild("text0").GetComponent<TextMesh>().text = WordSources.strJiangLiNotes0[nIndex] + 50 + WordSources.strJiangLiNotes1[nIndex];
                GameObject.Find("jianglidialog").transform.FindChild("text4").GetComponent<TextMesh>().text = "获得50场对战的胜利";
                GameObject.Find("jianglidialog").transform.FindChild("text5").GetComponent<TextMesh>().text = "金币" + 40;
                expNum = 180;
                numGold = 40;
            }
            else if (GARLENOR_tools.allJiangLi[nIndex].lingquLevel.Equals("3"))
            {
                GameObject.Find("jianglidialog").transform.FindChild("text0").GetComponent<TextMesh>().text = WordSources.strJiangLiNotes0[nIndex] + 100 + WordSources.strJiangLiNotes1[nIndex];
                GameObject.Find("jianglidialog").transform.FindChild("text4").GetComponent<TextMesh>().text = "获得100场对战的胜利";
                GameObject.Find("jianglidialog").transform.FindChild("text5").GetComponent<TextMesh>().text = "金币" + 80;
                expNum = 320;
                numGold = 80;
            }
            else
            {
                GameObject.Find("jianglidialog").transform.FindChild("text0").GetComponent<TextMesh>().text = WordSources.strJiangLiNotes0[nIndex] + "的奖励";
                GameObject.Find("jianglidialog").transform.FindChild("text4").GetComponent<TextMesh>().text = "此奖励已领完";
                GameObject.Find("jianglidialog").transform.FindChild("text5").GetComponent<TextMesh>().text = "金币" + 0;
                expNum = 0;
                numGold = 0;
            }

            GameObject.Find("jianglidialog").transform.FindChild("text6").GetComponent<TextMesh>().text = "当前胜利场数" + GARLENOR_tools.allJiangLi[nIndex].vs_win_number;
        }
        else if (nIndex == 6)
        {
            // Win-streak tiers use targets 3, 10, 20 and 50 and pay 10, 30, 100 and 300 gold;
            // text6 shows vs_keep_win_number.
            if (GARLENOR_tools.allJiangLi[nIndex].lingquLevel.Equals("0"))
            {
                GameObject.Find("jianglidialog").transform.FindChild("text0").GetComponent<TextMesh>().text = WordSources.strJiangLiNotes0[nIndex] + 3 + WordSources.strJiangLiNotes1[nIndex];
                GameObject.Find("jianglidialog").transform.FindChild("text4").GetComponent<TextMesh>().text = "在对战中连续3场取得胜利";
                GameObject.Find("jianglidialog").transform.FindChild("text5").GetComponent<TextMesh>().text = "金币" + 10;
                expNum = 25;
                numGold = 10;
            }
            else if (GARLENOR_tools.allJiangLi[nIndex].lingquLevel.Equals("1"))
            {
                GameObject.Find("jianglidialog").transform.FindChild("text0").GetComponent<TextMesh>().text = WordSources.strJiangLiNotes0[nIndex] + 10 + WordSources.strJiangLiNotes1[nIndex];
                GameObject.Find("jianglidialog").transform.FindChild("text4").GetComponent<TextMesh>().text = "在对战中连续10场取得胜利";
                GameObject.Find("jianglidialog").transform.FindChild("text5").GetComponent<TextMesh>().text = "金币" + 30;
                expNum = 100;
                numGold = 30;
            }
            else if (GARLENOR_tools.allJiangLi[nIndex].lingquLevel.Equals("2"))
            {
                GameObject.Find("jianglidialog").transform.FindChild("text0").GetComponent<TextMesh>().text = WordSources.strJiangLiNotes0[nIndex] + 20 + WordSources.strJiangLiNotes1[nIndex];
                GameObject.Find("jianglidialog").transform.FindChild("text4").GetComponent<TextMesh>().text = "在对战中连续20场取得胜利";
                GameObject.Find("jianglidialog").transform.FindChild("text5").GetComponent<TextMesh>().text = "金币" + 100;
                expNum = 225;
                numGold = 100;
            }
            else if (GARLENOR_tools.allJiangLi[nIndex].lingquLevel.Equals("3"))
            {
                GameObject.Find("jianglidialog").transform.FindChild("text0").GetComponent<TextMesh>().text = WordSources.strJiangLiNotes0[nIndex] + 50 + WordSources.strJiangLiNotes1[nIndex];
                GameObject.Find("jianglidialog").transform.FindChild("text4").GetComponent<TextMesh>().text = "在对战中连续50场取得胜利";
                GameObject.Find("jianglidialog").transform.FindChild("text5").GetComponent<TextMesh>().text = "金币" + 300;
                expNum = 400;
                numGold = 300;
            }
            else
            {
                GameObject.Find("jianglidialog").transform.FindChild("text0").GetComponent<TextMesh>().text = WordSources.strJiangLiNotes0[nIndex] + "的奖励";
                GameObject.Find("jianglidialog").transform.FindChild("text4").GetComponent<TextMesh>().text = "此奖励已领完";
                GameObject.Find("jianglidialog").transform.FindChild("text5").GetComponent<TextMesh>().text = "金币" + 0;
                expNum = 0;
                numGold = 0;
            }

            GameObject.Find("jianglidialog").transform.FindChild("text6").GetComponent<TextMesh>().text = "当前最大连胜场数" + GARLENOR_tools.allJiangLi[nIndex].vs_keep_win_number;
        }
        else if (nIndex == 7)
        {
            // Blood-mode tiers pay 10, 40, 100 and 300 gold without splicing a number into text0;
            // text6 shows blood_number.
            if (GARLENOR_tools.allJiangLi[nIndex].lingquLevel.Equals("0"))
            {
                GameObject.Find("jianglidialog").transform.FindChild("text0").GetComponent<TextMesh>().text = WordSources.strJiangLiNotes0[nIndex];
                GameObject.Find("jianglidialog").transform.FindChild("text4").GetComponent<TextMesh>().text = "血战模式连续答题超过20题";
                GameObject.Find("jianglidialog").transform.FindChild("text5").GetComponent<TextMesh>().text = "金币" + 10;
                expNum = 40;
                numGold = 10;
            }
            else if (GARLENOR_tools.allJiangLi[nIndex].lingquLevel.Equals("1"))
            {
                GameObject.Find("jianglidialog").transform.FindChild("text0").GetComponent<TextMesh>().text = WordSources.strJiangLiNotes0[nIndex];
                GameObject.Find("jianglidialog").transform.FindChild("text4").GetComponent<TextMesh>().text = "血战模式连续答题超过50题";
                GameObject.Find("jianglidialog").transform.FindChild("text5").GetComponent<TextMesh>().text = "金币" + 40;
                expNum = 80;
                numGold = 40;
            }
            else if (GARLENOR_tools.allJiangLi[nIndex].lingquLevel.Equals("2"))
            {
                GameObject.Find("jianglidialog").transform.FindChild("text0").GetComponent<TextMesh>().text = WordSources.strJiangLiNotes0[nIndex];
                GameObject.Find("jianglidialog").transform.FindChild("text4").GetComponent<TextMesh>().text = "血战模式连续答题超过100题";
                GameObject.Find("jianglidialog").transform.FindChild("text5").GetComponent<TextMesh>().text = "金币" + 100;
                expNum = 120;
                numGold = 100;
            }
            else if (GARLENOR_tools.allJiangLi[nIndex].lingquLevel.Equals("3"))
            {
                GameObject.Find("jianglidialog").transform.FindChild("text0").GetComponent<TextMesh>().text = WordSources.strJiangLiNotes0[nIndex];
                GameObject.Find("jianglidialog").transform.FindChild("text4").GetComponent<TextMesh>().text = "血战模式连续答题超过200题";
                GameObject.Find("jianglidialog").transform.FindChild("text5").GetComponent<TextMesh>().text = "金币" + 300;
                expNum = 160;
                numGold = 300;
            }
            else
            {
                GameObject.Find("jianglidialog").transform.FindChild("text0").GetComponent<TextMesh>().text = WordSources.strJiangLiNotes0[nIndex];
                GameObject.Find("jianglidialog").transform.FindChild("text4").GetComponent<TextMesh>().text = "此奖励已领完";
                GameObject.Find("jianglidialog").transform.FindChild("text5").GetComponent<TextMesh>().text = "金币0";
                expNum = 0;
                numGold = 0;
            }
            GameObject.Find("jianglidialog").transform.FindChild("text6").GetComponent<TextMesh>().text = "血战模式当前答题记录" + GARLENOR_tools.allJiangLi[nIndex].blood_number;
        }
    }

    /// <summary>
    /// Hides the dialog by moving it to x = 50 and restores the cursor saved by ShowJiangLiDialog.
    /// It is called from Init, on Escape, on cancel and on a confirmed claim.
    /// </summary>
    void DisableJiangLiDialog()
    {
        nCaseAnJian = prenCase;
        GameObject.Find("jianglidialog").transform.position = new Vector3(50, GameObject.Find("jianglidialog").transform.position.y, GameObject.Find("jianglidialog").transform.position.z);
    }

    /// <summary>
    /// Two-step request called once per frame from state 4. Step 0 builds the URL from the shared
    /// base, the gold endpoint, the user ID and the amount, starts the WWW and records the time.
    /// Step 1 polls it. After fTimeCountUpdateGold (15) seconds, or on a WWW error, it resets to
    /// step 0, removes the loading overlay and shows the failure dialog. When the request is done
    /// it parses the reply, credits nGoldPa locally and switches nCase to nextCase.
    /// </summary>
    void UpdateGold(int nGoldPa, int nextCase)
    {
        switch (nCaseUpdateGold)
        {
            case 0:
                {
                    wwwUpdateGold = new WWW(GARLENOR_tools.allStrWWW + GARLENOR_tools.urlUpdateGold + GARLENOR_tools.userID + "&gold=" + nGoldPa);
                    Debug.Log("wwwUpdateGold.url====" + wwwUpdateGold.url);
                    nTimeUpdateGold = Time.fixedTime;
                    nCaseUpdateGold = 1;
                }
                break;
            case 1:
                {
                    if (Time.fixedTime - nTimeUpdateGold > fTimeCountUpdateGold)
                    {
                        nCaseUpdateGold = 0;
                        if (failedDialogObj == null)
                        {
                            if (loadingDialogObj != null)
                            {
                                Destroy(loadingDialogObj);
                            }
                            failedDialogObj = (GameObject)Instantiate(Resources.Load("failedDialog"));
                        }
                    }
                    else
                    {
                        if (wwwUpdateGold.error != null)
                        {
                            nCaseUpdateGold = 0;
                            if (failedDialogObj == null)
                            {
                                if (loadingDialogObj != null)
                                {
                                    Destroy(loadingDialogObj);
                                }
                                failedDialogObj = (GameObject)Instantiate(Resources.Load("failedDialog"));
                            }
                        }
                        else if (wwwUpdateGold.isDone)
                        {

                            string strServerList = wwwUpdateGold.text;
                            jd_UpdateGold = LitJson.JsonMapper.ToObject<JsonData>(strServerList);
                            // userMoney is kept as a string, so it is parsed, increased and
                            // written back as text; "120" plus 30 gold becomes "150".
                            GARLENOR_tools.userMoney = (Int32.Parse(GARLENOR_tools.userMoney) + nGoldPa) + "";
                            Debug.Log("strServerList==GonggaoList====" + strServerList);
                            // Resetting the sub-state before switching nCase means the next call
                            // of this routine starts a fresh request.
                            nCaseUpdateGold = 0;
                            nCase = nextCase;
                        }

                    }
                }
                break;
        }
    }

    /// <summary>
    /// Same send/poll pattern as UpdateGold, used for the claim call in state 2. The URL carries
    /// the achievement name, user ID and level, and step 0 also creates the loading overlay if none
    /// exists. On success it stores the parsed reply and moves nCase to nextCase (4), which pays
    /// out numGold.
    /// </summary>
    void UpdateJiangLiMsg(string achieveName, string nlevel, int nextCase)
    {
        switch (nCaseUpdateJiangLiMsg)
        {
            case 0:
                {
                    wwwUpdateJiangLiMsg = new WWW(GARLENOR_tools.allStrWWW + GARLENOR_tools.urlCollectAchieve + achieveName + "&userId=" + GARLENOR_tools.userID + "&lv=" + nlevel);
                    Debug.Log("wwwUpdateJiangLiMsg.url====" + wwwUpdateJiangLiMsg.url);
                    if (loadingDialogObj == null)
                    {
                        loadingDialogObj = (GameObject)Instantiate(Resources.Load("loading"));
                    }
                    nTimeUpdateJiangLiMsg = Time.fixedTime;
                    nCaseUpdateJiangLiMsg = 1;
                }
                break;
            case 1:
                {
                    if (Time.fixedTime - nTimeUpdateJiangLiMsg > fTimeCountUpdateJiangLiMsg)
                    {
                        nCaseUpdateJiangLiMsg = 0;
                        if (failedDialogObj == null)
                        {
                            if (loadingDialogObj != null)
                            {
                                Destroy(loadingDialogObj);
                            }
                            failedDialogObj = (GameObject)Instantiate(Resources.Load("failedDialog"));
                        }
                    }
                    else
                    {
                        if (wwwUpdateJiangLiMsg.error != null)
                        {
                            nCaseUpdateJiangLiMsg = 0;
                            if (failedDialogObj == null)
                            {
                                if (loadingDialogObj != null)
                                {
                                    Destroy(loadingDialogObj);
                                }
                                failedDialogObj = (GameObject)Instantiate(Resources.Load("failedDialog"));
                            }
                        }
                        else if (wwwUpdateJiangLiMsg.isDone)
                        {

                            string strServerList = wwwUpdateJiangLiMsg.text;
                            jd_UpdateJiangLiMsg = LitJson.JsonMapper.ToObject<JsonData>(strServerList);

                            Debug.Log("strServerList==GonggaoList====" + strServerList);
                            nCaseUpdateJiangLiMsg = 0;
                            nCase = nextCase;
                        }

                    }
                }
                break;
        }
    }

    /// <summary>
    /// Fetches the achievement data and rebuilds GARLENOR_tools.allJiangLi. isInitGetJiangli 0 is
    /// the first load from state -1; 1 is the refresh after a claim, which also shows the success
    /// dialog. Timeout and failure handling match the other two requests.
    /// </summary>
    void GetJiangLiList(int isInitGetJiangli, int nextCase)
    {
        switch (nCaseGetJiangLiList)
        {
            case 0:
                {
                    wwwGetJiangLiList = new WWW(GARLENOR_tools.allStrWWW + GARLENOR_tools.urlGetAchieveList + GARLENOR_tools.userID);
                    Debug.Log("wwwGetJiangLiList.url====" + wwwGetJiangLiList.url);
                    nTimeGetJiangLiList = Time.fixedTime;
                    nCaseGetJiangLiList = 1;
                }
                break;
            case 1:
                {
                    if (Time.fixedTime - nTimeGetJiangLiList > fTimeCountGetJiangLiList)
                    {
                        nCaseGetJiangLiList = 0;
                        if (failedDialogObj == null)
                        {
                            if (loadingDialogObj != null)
                            {
                                Destroy(loadingDialogObj);
                            }
                            failedDialogObj = (GameObject)Instantiate(Resources.Load("failedDialog"));
                        }
                    }
                    else
                    {
                        if (wwwGetJiangLiList.error != null)
                        {
                            nCaseGetJiangLiList = 0;
                            if (failedDialogObj == null)
                            {
                                if (loadingDialogObj != null)
                                {
                                    Destroy(loadingDialogObj);
                                }
                                failedDialogObj = (GameObject)Instantiate(Resources.Load("failedDialog"));
                            }
                        }
                        else if (wwwGetJiangLiList.isDone)
                        {
                            // The loading overlay is removed on success in both modes. This is
                            // where the overlays from Init and from a confirmed claim go away,
                            // letting state 1 take input again.
                            if (loadingDialogObj != null)
                            {
                                Destroy(loadingDialogObj);
                            }
                            if (isInitGetJiangli == 0)
                            {

                            }
                            else
                            {
                                // At most one success dialog is created. It is named so the Find
                                // calls can reach it, centred at x = 0, y = 0, and its text
                                // reports numGold, the amount credited in state 4.
                                if (GameObject.Find("jiangliSuccessDialog") == null)
                                {
                                    GameObject jiangliSuccessDialog = (GameObject)Instantiate(Resources.Load("jiangliSuccessDialog", typeof(GameObject)));
                                    jiangliSuccessDialog.name = "jiangliSuccessDialog";
                                    GameObject.Find("jiangliSuccessDialog").transform.position = new Vector3(0, 0, GameObject.Find("jiangliSuccessDialog").transform.position.z);
                                    GameObject.Find("jiangliSuccessDialog").transform.FindChild("jiangliSuccessNotes").GetComponent<TextMesh>().text="你成功领取了"+numGold+"金币";
                                }
                            }

                            string strServerList = wwwGetJiangLiList.text;
                            jd_GetJiangLiList = LitJson.JsonMapper.ToObject<JsonData>(strServerList);

                            Debug.Log("strServerList==GonggaoList====" + strServerList);

                            // The list is rebuilt from scratch in a fixed order: version, match,
                            // rank, friend, vs, vs_win, vs_keep_win, blood, giving indices 0 to 7.
                            // ShowJiangLiDialog's index branches and the WordSources arrays rely
                            // on this order. Each level is stored as the JSON value's string form,
                            // and the extra counters are filled only for the entries that carry
                            // them.
                            GARLENOR_tools.allJiangLi = new List<GARLENOR_JiangLiData>();
                            GARLENOR_JiangLiData data = new GARLENOR_JiangLiData();
                            data.name = "version"; data.compeleteLevel = jd_GetJiangLiList["version"].ToString();
                            data.lingquLevel = jd_GetJiangLiList["version_collect"].ToString();
                            GARLENOR_tools.allJiangLi.Add(data);
                            data = new GARLENOR_JiangLiData();
                            data.name = "match"; data.compeleteLevel = jd_GetJiangLiList["match"].ToString();
                            data.lingquLevel = jd_GetJiangLiList["match_collect"].ToString();
                            GARLENOR_tools.allJiangLi.Add(data);
                            data = new GARLENOR_JiangLiData();
                            data.name = "rank"; data.compeleteLevel = jd_GetJiangLiList["rank"].ToString();
                            data.lingquLevel = jd_GetJiangLiList["rank_collect"].ToString();
                            data.rank_number = jd_GetJiangLiList["rank_number"].ToString();
                            GARLENOR_tools.allJiangLi.Add(data);
                            data = new GARLENOR_JiangLiData();
                            data.name = "friend"; data.compeleteLevel = jd_GetJiangLiList["friend"].ToString();
                            data.lingquLevel = jd_GetJiangLiList["friend_collect"].ToString();
                            GARLENOR_tools.allJiangLi.Add(data);
                            data = new GARLENOR_JiangLiData();
                            data.name = "vs"; data.compeleteLevel = jd_GetJiangLiList["vs"].ToString();
                            data.lingquLevel = jd_GetJiangLiList["vs_collect"].ToString();
                            data.vs_number = jd_GetJiangLiList["vs_number"].ToString();
                            GARLENOR_tools.allJiangLi.Add(data);
                            data = new GARLENOR_JiangLiData();
                            data.name = "vs_win"; data.compeleteLevel = jd_GetJiangLiList["vs_win"].ToString();
                            data.lingquLevel = jd_GetJiangLiList["vs_win_collect"].ToString();
                            data.vs_win_number = jd_GetJiangLiList["vs_win_number"].ToString();
                            GARLENOR_tools.allJiangLi.Add(data);
                            data = new GARLENOR_JiangLiData();
                            data.name = "vs_keep_win"; data.compeleteLevel = jd_GetJiangLiList["vs_keep_win"].ToString();
                            data.lingquLevel = jd_GetJiangLiList["vs_keep_win_collect"].ToString();
                            data.vs_keep_win_number = jd_GetJiangLiList["vs_keep_win_number"].ToString();
                            GARLENOR_tools.allJiangLi.Add(data);
                            data = new GARLENOR_JiangLiData();
                            data.name = "blood"; data.compeleteLevel = jd_GetJiangLiList["blood"].ToString();
                            data.lingquLevel = jd_GetJiangLiList["blood_collect"].ToString();
                            data.blood_number = jd_GetJiangLiList["blood_number"].ToString();
                            GARLENOR_tools.allJiangLi.Add(data);

                            // Recomputes the claim level from fresh data for the last opened
                            // achievement, so a second claim on the same item asks for the next
                            // tier. After vs_collect becomes "2", the level becomes "3".
                            // achieveIndex_update is 0 on the first load.
                            if (achieveIndex_update >= 0 && achieveIndex_update <= 2)
                            {
                                achieveLevel_update = Int32.Parse(GARLENOR_tools.allJiangLi[achieveIndex_update].compeleteLevel) + "";
                            }
                            else
                            {
                                achieveLevel_update = (Int32.Parse(GARLENOR_tools.allJiangLi[achieveIndex_update].lingquLevel) + 1) + "";
                            }

                            nCaseGetJiangLiList = 0;
                            nCase = nextCase;
                        }

                    }
                }
                break;
        }
    }

    /// <summary>
    /// Slides the gifts container left at 25 units per second until x reaches -(indexMove + 1) *
    /// 12. It then increments indexMove, snaps x to the exact page position and clears nextMoving,
    /// so from page 0 it stops at x = -12. On the last page it only clamps indexMove and clears the
    /// flag.
    /// </summary>
    void moveToNext()
    {
        if (indexMove >= ((jiangLiList.Count - 1) / 8))
        {
            indexMove =(jiangLiList.Count - 1) / 8;
            nextMoving = false;
        }
        else if (GameObject.Find("gifts").transform.position.x>-(indexMove + 1) * 12)
        {
            GameObject.Find("gifts").transform.position = GameObject.Find("gifts").transform.position - new Vector3(25 * Time.deltaTime, 0, 0);
        }
        else
        {
            indexMove++;
            GameObject.Find("gifts").transform.position = new Vector3(-indexMove * 12, GameObject.Find("gifts").transform.position.y, GameObject.Find("gifts").transform.position.z);
            nextMoving = false;
        }
    }
    /// <summary>
    /// Mirror of moveToNext: it slides right until x reaches -(indexMove - 1) * 12, then decrements
    /// and snaps; on page 0 it only clears backMoving.
    /// </summary>
    void moveToBack()
    {
        if (indexMove == 0)
        {
            indexMove = 0;
            backMoving = false;
        }
        else if (GameObject.Find("gifts").transform.position.x < -(indexMove - 1) * 12)
        {
            GameObject.Find("gifts").transform.position = GameObject.Find("gifts").transform.position + new Vector3(25 * Time.deltaTime, 0, 0);
        }
        else
        {
            indexMove--;
            GameObject.Find("gifts").transform.position = new Vector3(-indexMove * 12, GameObject.Find("gifts").transform.position.y, GameObject.Find("gifts").transform.position.z);
            backMoving = false;
        }
    }


    /// <summary>
    /// Per-frame visuals and clicks for state 1. It resolves the focused object from the cursor and
    /// resets every icon to frame 0 before highlighting the focused one. It then sets the OK/cancel
    /// frames, places the tooltip, refreshes all badges, and tests OK, cancel and each item with
    /// IsUpBtn; a result of 2 triggers the action.
    /// </summary>
    void CheckAllClick()
    {
        // Cursor 0 leaves objClick unchanged. Any value that is neither a grid index, -1 nor -2
        // points it at the back object.
        if (nCaseAnJian == 0)
        {

        }
        else if (jiangLiList != null && jiangLiList.Count > 0 && nCaseAnJian >= 1 && nCaseAnJian < 1 + jiangLiList.Count)
        {
            objClick = jiangLiList[nCaseAnJian - 1];
        }
        else if (nCaseAnJian == -1)
        {
            objClick = GameObject.Find("button_ok");
        }
        else if (nCaseAnJian == -2)
        {
            objClick = GameObject.Find("button_cancel");
        }
        else
        {
            objClick = GameObject.Find("back");
        }

        if (jiangLiList != null && jiangLiList.Count > 0)
        {
            for (int i = 0; i < jiangLiList.Count; i++)
            {
                GARLENOR_tools.SetAnimFrame_Button(jiangLiList[i], "garlenor/jianglitubiao" + WordSources.strJiangLiIcon[i], 0);
            }
        }

        // The OK frame depends on focus and on whether the shown achievement is claimable
        // (compeleteLevel greater than lingquLevel). Claimable gives frame 1 when focused and 0
        // when not; not claimable gives 3 and 2. Cancel uses 1 when focused and 0 otherwise.
        if (nCaseAnJian == -1)
        {
            if (Int32.Parse(GARLENOR_tools.allJiangLi[achieveIndex_update].compeleteLevel) <= Int32.Parse(GARLENOR_tools.allJiangLi[achieveIndex_update].lingquLevel))
            {
                GARLENOR_tools.SetAnimFrame_Button(GameObject.Find("button_ok"), "garlenor/jianglilingqu", 3);
                GARLENOR_tools.SetAnimFrame_Button(GameObject.Find("button_cancel"), "garlenor/jianglicancel", 0);
            }
            else
            {
                GARLENOR_tools.SetAnimFrame_Button(GameObject.Find("button_ok"), "garlenor/jianglilingqu", 1);
                GARLENOR_tools.SetAnimFrame_Button(GameObject.Find("button_cancel"), "garlenor/jianglicancel", 0);
            }
        }
        else if (nCaseAnJian == -2)
        {
            if (Int32.Parse(GARLENOR_tools.allJiangLi[achieveIndex_update].compeleteLevel) <= Int32.Parse(GARLENOR_tools.allJiangLi[achieveIndex_update].lingquLevel))
            {
                GARLENOR_tools.SetAnimFrame_Button(GameObject.Find("button_ok"), "garlenor/jianglilingqu", 2);
                GARLENOR_tools.SetAnimFrame_Button(GameObject.Find("button_cancel"), "garlenor/jianglicancel", 1);
            }
            else
            {
                GARLENOR_tools.SetAnimFrame_Button(GameObject.Find("button_ok"), "garlenor/jianglilingqu", 0);
                GARLENOR_tools.SetAnimFrame_Button(GameObject.Find("button_cancel"), "garlenor/jianglicancel", 1);
            }
        }
        // With an item focused, the tooltip sits 1.4 units above it and shows that item's entry
        // from strJiangLiChooseNotes. Otherwise it is moved to x = 50, off screen.
        if (jiangLiList != null && jiangLiList.Count > 0)
        {
            if (nCaseAnJian >= 1 && nCaseAnJian < 1 + jiangLiList.Count)
            {
                GARLENOR_tools.SetAnimFrame_Button(jiangLiList[nCaseAnJian - 1], "garlenor/jianglitubiao" + WordSources.strJiangLiIcon[nCaseAnJian - 1], 1);
                GameObject.Find("price_notice").transform.position = new Vector3(objClick.transform.position.x, objClick.transform.position.y + 1.4f, GameObject.Find("price_notice").transform.position.z);
                GameObject.Find("price_notice").transform.FindChild("itemNotes").GetComponent<TextMesh>().text = WordSources.strJiangLiChooseNotes[nCaseAnJian - 1];
            }
            else
            {
                GameObject.Find("price_notice").transform.position = new Vector3(50, objClick.transform.position.y + 1.4f, GameObject.Find("price_notice").transform.position.z);
            }
        }

        // Badges are re-evaluated every frame from allJiangLi, so they follow the list refreshed
        // after a claim.
        for (int i = 0; i < jiangLiList.Count; i++)
        {
            SetJiangLiIconStatus(i, jiangLiList[i]);
        }


        int a = 0;
        // OK acts only when the achievement is claimable. It then shows the loading overlay, which
        // pauses input in state 1, closes the dialog and restores the cursor. Finally it sets
        // nCase to 2 to start the claim with the name and level saved by ShowJiangLiDialog.
        if ((a = GARLENOR_tools.IsUpBtn(GameObject.Find("button_ok"), objClick)) == 2)
        {
            if (Int32.Parse(GARLENOR_tools.allJiangLi[achieveIndex_update].compeleteLevel) <= Int32.Parse(GARLENOR_tools.allJiangLi[achieveIndex_update].lingquLevel))
            {

            }
            else {
                if (loadingDialogObj == null)
                {
                    loadingDialogObj = (GameObject)Instantiate(Resources.Load("loading"));
                }
                DisableJiangLiDialog();
                nCase = 2;
            }
        }
        // Cancel only closes the dialog and restores the saved cursor.
        if ((a = GARLENOR_tools.IsUpBtn(GameObject.Find("button_cancel"), objClick)) == 2)
        {
            DisableJiangLiDialog();
        }
        // Any item that reports 2 opens its dialog. Moving the dialog to x = 0 switches the next
        // frame's handling into dialog mode.
        for (int i = 0; i < jiangLiList.Count; i++)
        {
            if ((a = GARLENOR_tools.IsUpBtn(jiangLiList[i], objClick)) == 2)
            {
                ShowJiangLiDialog(i);
            }
        }
    }

    /// <summary>
    /// Sets the mode from jianglidialog's x position (0 means open) and keeps the cursor valid for
    /// it. In grid mode any value outside 1..Count resets to 1. In dialog mode the cursor goes to
    /// OK if the item is claimable and to cancel otherwise, and a cursor left on OK for an item
    /// that is not claimable moves to cancel. Levels "3" and "3", for example, force -2.
    /// </summary>
    public void CheckGameIndexAndUpdate()
    {
        if (GameObject.Find("jianglidialog").transform.position.x == 0)
        {
            nGameIndex = 1;
        }
        else
        {
            nGameIndex = 0;
        }
        if (nGameIndex == 0)
        {
            if (nCaseAnJian <= 0 || nCaseAnJian > jiangLiList.Count)
            {
                nCaseAnJian = 1;
            }
        }

        if (nGameIndex == 1)
        {
            if (nCaseAnJian != -1 && nCaseAnJian != -2)
            {
                if (Int32.Parse(GARLENOR_tools.allJiangLi[achieveIndex_update].compeleteLevel) <= Int32.Parse(GARLENOR_tools.allJiangLi[achieveIndex_update].lingquLevel))
                {
                    nCaseAnJian = -2;
                }
                else
                {
                    nCaseAnJian = -1;
                }
            }

            if (nCaseAnJian == -1 && Int32.Parse(GARLENOR_tools.allJiangLi[achieveIndex_update].compeleteLevel) <= Int32.Parse(GARLENOR_tools.allJiangLi[achieveIndex_update].lingquLevel))
            {
                nCaseAnJian = -2;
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
    /// Applies the arrow flag set by SetKeyDown to the cursor. In the grid the cursor c is 1-based:
    /// its page is (c - 1) / 8, it is on the top row when c % 8 is 1 to 4, in the left column when
    /// c % 4 is 1 and in the right column when c % 4 is 0. In the dialog only left and right act,
    /// toggling between -1 and -2, and only when the achievement is claimable.
    /// </summary>
    public void UpdateNCase()
    {
        if (isLeftKeyDown)
        {
            if (nGameIndex == 0)
            {
                if (nCaseAnJian == 0)
                {

                }
                else
                {
                    // From the left column of any page after the first, the cursor jumps to the
                    // first item of the previous page and starts a slide; c = 13 gives (12 / 8 -
                    // 1) * 8 + 1 = 1. On page 0 the left column stops the cursor.
                    if (nCaseAnJian % 4 == 1)
                    {
                        if (nCaseAnJian >= 9)
                        {
                            nCaseAnJian = ((nCaseAnJian - 1) / 8 - 1) * 8 + 1;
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
            }
            if (nGameIndex == 1)
            {
                //以防服务器暂时没有获得奖励机会无法退出对话框。
                if (Int32.Parse(GARLENOR_tools.allJiangLi[achieveIndex_update].compeleteLevel) <= Int32.Parse(GARLENOR_tools.allJiangLi[achieveIndex_update].lingquLevel))
                {

                }
                else
                {
                    if (nCaseAnJian == -1)
                    {
                        nCaseAnJian = -2;
                    }
                    else
                    {
                        nCaseAnJian = -1;
                    }
                }
            }
            Debug.Log("1111111111nCaseAnJian==" + nCaseAnJian);
            UpdateCursorPosition();
        }

        if (isUpKeyDown)
        {
            if (nGameIndex == 0)
            {
                if (nCaseAnJian == 0)
                {

                }
                else
                {
                    // Up does nothing on the top row. From the bottom row it moves back 4, so 8
                    // (where 8 % 8 = 0) goes to 4.
                    if (nCaseAnJian % 8 >= 1 && nCaseAnJian % 8 <= 4)
                    {

                    }
                    else
                    {
                        nCaseAnJian = nCaseAnJian - 4;
                    }
                }
            }
            if (nGameIndex == 1)
            {

            }
            UpdateCursorPosition();
        }

        if (isRightKeyDown)
        {
            if (nGameIndex == 0)
            {
                if (nCaseAnJian == 0)
                {

                }
                else
                {
                    // Right stops at the last item. From the right column it jumps to the first
                    // item of the next page, if one exists, and starts a slide; c = 4 gives (3 / 8
                    // + 1) * 8 + 1 = 9.
                    if (nCaseAnJian == jiangLiList.Count)
                    {

                    }
                    else
                    {
                        if (nCaseAnJian % 4 == 0)
                        {
                            if ((nCaseAnJian - 1) / 8 < (jiangLiList.Count - 1) / 8)
                            {
                                nCaseAnJian = ((nCaseAnJian - 1) / 8 + 1) * 8 + 1;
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
                }
            }
            if (nGameIndex == 1)
            {
                if (Int32.Parse(GARLENOR_tools.allJiangLi[achieveIndex_update].compeleteLevel) <= Int32.Parse(GARLENOR_tools.allJiangLi[achieveIndex_update].lingquLevel))
                {

                }
                else
                {
                    if (nCaseAnJian == -1)
                    {
                        nCaseAnJian = -2;
                    }
                    else
                    {
                        nCaseAnJian = -1;
                    }
                }
            }
            UpdateCursorPosition();
        }

        if (isDownKeyDown)
        {
            if (nGameIndex == 0)
            {
                // Down with no selection picks the first item of the page on screen.
                if (nCaseAnJian == 0)
                {
                    nCaseAnJian = indexMove * 8 + 1;
                }
                else
                {
                    // When the slot directly below is past the end, a top-row cursor drops to the
                    // first item of the next row if that row exists. With 6 items, c = 3 goes to
                    // (2 / 4 + 1) * 4 + 1 = 5. Otherwise a top-row cursor moves down 4, and
                    // bottom-row cursors stay put.
                    if (nCaseAnJian + 4 > jiangLiList.Count)
                    {
                        if ((nCaseAnJian - 1) / 4 < (jiangLiList.Count - 1) / 4 && nCaseAnJian % 8 >= 1 && nCaseAnJian % 8 <= 4)
                        {
                            nCaseAnJian = ((nCaseAnJian - 1) / 4 + 1) * 4 + 1;
                        }
                    }
                    else
                    {
                        if (nCaseAnJian % 8 >= 1 && nCaseAnJian % 8 <= 4)
                        {
                            nCaseAnJian = nCaseAnJian + 4;
                        }
                        else
                        {
                        }
                    }
                }
            }
            if (nGameIndex == 1)
            {

            }
            UpdateCursorPosition();
        }
    }

    /// <summary>
    /// Cursor values 0 to 10 each call AllNoBeChoose, and any other value, including -1 and -2,
    /// calls nothing. AllNoBeChoose has an empty body, so this call leaves the scene as it was.
    /// </summary>
    public void UpdateCursorPosition()
    {
        Debug.Log("UpdateCursorPosition============" + nCaseAnJian);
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
    /// Acts on key release, not press, and the else-if chain takes at most one arrow per frame, in
    /// the order left, right, up, down. Exactly one direction flag is set before UpdateNCase reads
    /// them. The tooltip is collapsed to zero so it pops in again at the new position.
    /// </summary>
    public void SetKeyDown()
    {
        if (Input.GetKeyUp(KeyCode.LeftArrow))
        {
            isLeftKeyDown = true;
            isRightKeyDown = false;
            isUpKeyDown = false;
            isDownKeyDown = false;
            preTime = Time.fixedTime;
            UpdateNCase();
            GARLENOR_tools.SoundPlay("Sound/move", false, GameObject.Find("uis"), 1);
            GameObject.Find("price_notice").transform.localScale = new Vector3(0, 0, 0);
        }
        else if (Input.GetKeyUp(KeyCode.RightArrow))
        {
            isLeftKeyDown = false;
            isRightKeyDown = true;
            isUpKeyDown = false;
            isDownKeyDown = false;
            preTime = Time.fixedTime;
            UpdateNCase();
            GARLENOR_tools.SoundPlay("Sound/move", false, GameObject.Find("uis"), 1);
            GameObject.Find("price_notice").transform.localScale = new Vector3(0, 0, 0);
        }
        else if (Input.GetKeyUp(KeyCode.UpArrow))
        {
            isLeftKeyDown = false;
            isRightKeyDown = false;
            isUpKeyDown = true;
            isDownKeyDown = false;
            preTime = Time.fixedTime;
            UpdateNCase();
            GARLENOR_tools.SoundPlay("Sound/move", false, GameObject.Find("uis"), 1);
            GameObject.Find("price_notice").transform.localScale = new Vector3(0, 0, 0);
        }
        else if (Input.GetKeyUp(KeyCode.DownArrow))
        {
            isLeftKeyDown = false;
            isRightKeyDown = false;
            isUpKeyDown = false;
            isDownKeyDown = true;
            preTime = Time.fixedTime;
            UpdateNCase();
            GARLENOR_tools.SoundPlay("Sound/move", false, GameObject.Find("uis"), 1);
            GameObject.Find("price_notice").transform.localScale = new Vector3(0, 0, 0);
        }
       
    }
	
    void AllNoBeChoose()
    {
       
    }

}

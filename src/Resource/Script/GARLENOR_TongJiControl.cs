/*
 * Drives the post-match statistics screen. At start it computes this match's score from the life
 * comparison and the GARLENOR_tools counters, fills the scene's TextMesh and sprite objects, and
 * makes most of them transparent. Each Update then fades the results in one element at a time
 * through the nCase state machine. Meanwhile, one-shot WWW requests post the outcome, experience
 * and score to the server, and do the same for the AI account when GARLENOR_tools.isAI is set;
 * each is a send/poll routine with a 15-second timeout and its own enable flag. At nCase 7 the
 * screen takes arrow-key and button input, runs the back-key and level-up animations, and
 * simulates the AI's reply to a rematch. Adding a friend passes through nCase 8 and 9 to send the
 * request and reload GARLENOR_tools.allFriendsList, then returns to 7.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using LitJson;

/// <summary>
/// Reads most of its inputs from static members of GARLENOR_tools. It writes back ExperienceNum,
/// matchUserID, matchUserExperienceNum_AI, allFriendsList and nameCurentScene.
/// </summary>
public class GARLENOR_TongJiControl : MonoBehaviour
{


    //======================================================================================服务器连接用的
    GARLENOR_ServerControl_All mGARLENOR_ServerControl_All;

    //================================================界面状态
    int nCase = 0;

    //==========================================请求失败时弹出的Dialog
    public GameObject failedDialogObj;
    /// <summary>
    /// Shared by AddFriend and GetFriendsMSG, which each create the loading prefab only when this
    /// is null. A successful AddFriend leaves the dialog in place, so one loading dialog spans both
    /// requests until GetFriendsMSG destroys it on finishing or failing.
    /// </summary>
    public GameObject loadingDialogObj;

    //================================================错误提示框
    GameObject addFailTongjiObj;
    /// <summary>
    /// Set by AddFriend from the addsucessTongji prefab, and addFailTongjiObj from addFailTongji.
    /// The null checks stop a repeated outcome from stacking a second copy while the first
    /// reference is still held.
    /// </summary>
    GameObject addsucessTongjiObj;

    //======================================================提示正常退出的对话框
    GameObject yaoqingdaojishiDialog;
    GameObject agreeDialog;
    GameObject noAgreeDialog;

    //============================================退出返回键逻辑
    bool bPlayBack = false;
    /// <summary>
    /// Step index, 0 to 3, of the cancel-button squash animation that BackKeyClip plays while
    /// bPlayBack is true.
    /// </summary>
    int nBackKeyCase = 0;
    /// <summary>
    /// Counts frames, not seconds. BackKeyClip increments it once per call and moves to the next
    /// step after 5 or 15 frames.
    /// </summary>
    int fBackKeyTimer = 0;

    //最近对战是否为好友的标志位
    bool isFriend;

    //本次对战是否已经加为朋友
    bool boolClickFriend = false;

    //本次对战再来一局
    public bool boolClickAgain = false;

    //=================================================AI比赛随机退出比赛用的
    float waitCountTime_AI;
    /// <summary>
    /// Time.time when the simulated AI reply started waiting. It is compared against
    /// waitCountTime_AI, a whole number from 1 to 4 drawn in CheckAllClick.
    /// </summary>
    float beginWaitTime_AI;
    /// <summary>
    /// Holds the AI rematch reply: -1 means none pending, 0 means the AI will refuse, 1 means it
    /// will accept. Case 7 of Update acts on 0 or 1 once the wait has passed and sets it back to
    /// -1, so each reply is handled once.
    /// </summary>
    int statusOK_AI = -1;
    /// <summary>
    /// Limits the 21010 message carrying userID + 5 to a single send. Update clears this flag right
    /// after the first send made while connected and with ActorNr not equal to -10.
    /// </summary>
    bool boolChangeStarusBusy_begin = true;

    //playGame比赛结果用============PlayBack===
    int nCaseUpdateLevel_Show = 0;
    /// <summary>
    /// Once set, closes the level-display gate in case 7 of Update. UpdateLevel_Show sets it when
    /// no level is gained; UpdateLevel_Show3 sets it when the shine ends after a level-up.
    /// </summary>
    bool boolUpdateLevel_Show = false;
    /// <summary>
    /// Step of the LV_star2 pulse in UpdateLevel_Show2: 0 grows and fades in, 1 shrinks and fades
    /// out, 2 is done.
    /// </summary>
    int nCaseUpdateLevel_Show2 = 0;
    /// <summary>
    /// Step of the shine_LV burst in UpdateLevel_Show3: 0 resets, 1 grows in, 2 fades out, 3 is
    /// done.
    /// </summary>
    int nCaseUpdateLevel_Show3 = 0;
    /// <summary>
    /// Step of the level_up caption in UpdateLevel_Show4. Starting at -1 makes its first call
    /// record the start time and raise nIndexAni_Show4.
    /// </summary>
    int nCaseUpdateLevel_Show4 = -1;
    /// <summary>
    /// Time.time stamp that UpdateLevel_Show4 uses for its start check and for its 0.2 s hold at
    /// full opacity.
    /// </summary>
    float fTime_Show4 = 0f;
    /// <summary>
    /// Is 1 while the level_up caption plays. Case 7 of Update then skips UpdateLevel_Show,
    /// UpdateLevel_Show2 and UpdateLevel_Show3 until UpdateLevel_Show4 sets it back to 0.
    /// </summary>
    int nIndexAni_Show4 = 0;

    /// <summary>
    /// Seconds a vsFriend request may run before it counts as failed. Each request routine below
    /// uses the same 15 s limit, measured with Time.fixedTime.
    /// </summary>
    float fTimeCountvsFriend = 15f;
    WWW wwwvsFriend;
    /// <summary>
    /// 0 means the next call sends the request; 1 means it polls the pending one. Each nCase*
    /// request field below follows the same two-step pattern.
    /// </summary>
    int nCasevsFriend = 0;
    float nTimevsFriend;
    /// <summary>
    /// Update calls vsFriend every frame while this is true. It is cleared on timeout, error or
    /// completion, so the match record is posted once per scene.
    /// </summary>
    bool boolvsFriend = true;
    JsonData jd_vsFriend;
    int nIndexvsFriend = 0;
    /// <summary>
    /// Outcome set in InitDatas: 1 when userLife is above matchUserLife, 0 when equal, -1 when
    /// below. vsFriend sends it as is; vsFriend2 sends its negation for the opponent.
    /// </summary>
    int mResult = 0;

    //playGame比赛结果用============

    //playGame比赛结果用2============
    float fTimeCountvsFriend2 = 15f;
    WWW wwwvsFriend2;
    int nCasevsFriend2 = 0;
    float nTimevsFriend2;
    bool boolvsFriend2 = true;
    JsonData jd_vsFriend2;

    //===========================================好友信息的请求
    float fTimeCountGetFriendsMSG = 15f;
    WWW wwwGetFriendsMSG;
    int nCaseGetFriendsMSG = 0;
    float nTimeGetFriendsMSG;
    /// <summary>
    /// An array because GetFriendsMSG reads the response as a JSON array with one object per
    /// friend.
    /// </summary>
    JsonData[] jd_GetFriendsMSG;

    //===========================================加好友对战统计情况下的请求
    float fTimeCountAddFriend = 15f;
    WWW wwwAddFriend;
    int nCaseAddFriend = 0;
    float nTimeAddFriend;
    JsonData jd_AddFriend;

    //==============================================对战统计中中播放结束动画以及经验随机影响的请求
    float fTimeCountUpdateExperience = 15f;
    WWW wwwUpdateExperience;
    int nCaseUpdateExperience = 0;
    float nTimeUpdateExperience;
    /// <summary>
    /// Besides driving UpdateExperience, this flag holds back the level animation. Case 7 of Update
    /// starts that animation only after the experience request has finished, failed or timed out.
    /// </summary>
    bool boolUpdateExperience = true;
    JsonData jd_UpdateExperience;

    //AI也随机涨经验称号的请求
    float fTimeCountUpdateExperience2 = 15f;
    WWW wwwUpdateExperience2;
    int nCaseUpdateExperience2 = 0;
    float nTimeUpdateExperience2;
    /// <summary>
    /// Read only inside the GARLENOR_tools.isAI branch of Update, where it drives the experience
    /// post for the AI account.
    /// </summary>
    bool boolUpdateExperience2 = true;
    JsonData jd_UpdateExperience2;

    //========================================玩家最近对战情况统计中专家知识树添加新的小类别知识树的请求
    float fTimeCountAddScore = 15f;
    WWW wwwAddScore;
    int nCaseAddScore = 0;
    float nTimeAddScore;
    /// <summary>
    /// Stays true until the score post for this player has finished, failed or timed out.
    /// </summary>
    bool bUpdateAddScore = true;
    JsonData jd_AddScore;

    /// <summary>
    /// Mirror of the AddScore fields, used by AddScore2, which Update calls only inside the isAI
    /// branch.
    /// </summary>
    float fTimeCountAddScore2 = 15f;
    WWW wwwAddScore2;
    int nCaseAddScore2 = 0;
    float nTimeAddScore2;
    bool bUpdateAddScore2 = true;
    JsonData jd_AddScore2;

    //==================================玩家房间匹配界面计数器
    private int nGameIndex;

    //=============================================按键选择物
    GameObject objClick;

    /// <summary>
    /// Button selected for keyboard input: 0 cancel, 1 again, 2 back, 3 add friend, matching how
    /// CheckAllClick maps them. It starts on 1, and CheckGameIndexAndUpdate moves it off buttons
    /// that cannot be used.
    /// </summary>
    int nCaseAnJian = 1;

    /// <summary>
    /// Direction of the last arrow key released. SetKeyDown sets exactly one of the four flags,
    /// then calls UpdateNCase, which reads them.
    /// </summary>
    bool isLeftKeyDown;
    bool isRightKeyDown;
    bool isUpKeyDown;
    bool isDownKeyDown;

    //==================================按键处理=====················
    float preTime;
    bool isFirst = true;

    // Use this for initialization
    void Start()
    {
        // The controller must be in place before the first Update. Outside the peer.Service call,
        // Update calls methods on it without a null check.
        mGARLENOR_ServerControl_All = GARLENOR_tools.GetInstance();
        //初始化。。。。。。。
        InitDatas();
    }

    // Update is called once per frame
    void Update()
    {
        // Calls peer.Service() each frame while both the controller and its peer exist.
        if (mGARLENOR_ServerControl_All != null && mGARLENOR_ServerControl_All.peer != null)
        {
            mGARLENOR_ServerControl_All.peer.Service();
        }
        if (nCase > 1)
        {
            // From nCase 2 upwards, including the interactive and friend-request states, reConnect
            // runs every frame. The ref arguments let it replace the controller and the
            // failed-dialog reference held here.
            mGARLENOR_ServerControl_All.reConnect(ref mGARLENOR_ServerControl_All, ref failedDialogObj);
        }

        //显示系统对话框时，不响应触摸屏事件
        if (GARLENOR_tools.boolDialog_Show())
        {

        }

        //======================================正常退出时提示的选项======except==================================
        else
        {
            //返回的逻辑
            if (Input.GetKeyUp(KeyCode.Escape))
            {
                // Escape leaves the screen. It first sends 21010 with userID + 0, the same value
                // the cancel and back buttons send in CheckAllClick, then changes scene.
                mGARLENOR_ServerControl_All.SendMsg(21010, GARLENOR_tools.userID + 0);

                GARLENOR_tools.SoundPlay("Sound/click", false, GameObject.Find("uis"), 1);
                // An empty questionNormalChildId leads to FW_RealMatchScene and any other value to
                // FW_ChoiceChildPacketTypeScene. Both branches set nameCurentScene before calling
                // Application.LoadLevel.
                if (GARLENOR_tools.questionNormalChildId.Equals(string.Empty))
                {
                    GARLENOR_tools.nameCurentScene = "FW_RealMatchScene";
                    Application.LoadLevel("FW_RealMatchScene");
                }
                else
                {
                    GARLENOR_tools.nameCurentScene = "FW_ChoiceChildPacketTypeScene";
                    Application.LoadLevel("FW_ChoiceChildPacketTypeScene");
                }
            }
        }
        //======================================正常退出时提示的选项======================================
        if (Input.GetKeyUp(KeyCode.A))
        {
            //断线重连测试
            mGARLENOR_ServerControl_All.SendMsg(21035, string.Empty);
        }
        if (boolUpdateExperience)
        {
            // The amount is parsed from the total TextMesh, which InitDatas filled with the
            // rounded defen value, so that text must be a plain integer for int.Parse.
            UpdateExperience(int.Parse(GameObject.Find("total").GetComponent<TextMesh>().text));
        }

        // The last argument sets the source parameter: 0 when InitDatas found the opponent in
        // allFriendsList, 1 otherwise.
        if (boolvsFriend)
        {
            if (isFriend)
            {
                vsFriend(mResult, 0);
            }
            else if (!isFriend)
            {
                vsFriend(mResult, 1);
            }
            else
            {
                vsFriend(mResult, 2);
            }
        }

        // An empty questionNormalChildId selects argument 1, the urlAddScoreMatch form. Any other
        // value selects argument 0, the urlAddScore form with mode=dz.
        if (bUpdateAddScore && GARLENOR_tools.questionNormalChildId.Equals(string.Empty))
        {
            AddScore(1);
        }
        else if (bUpdateAddScore)
        {
            AddScore(0);
        }

        // Against the AI, this client also posts experience, the match record and the score for
        // the AI account. These calls use matchUserID, which InitDatas replaced with
        // matchUserID_AI.
        if (GARLENOR_tools.isAI)
        {
            if (boolUpdateExperience2)
            {
                UpdateExperience2(0);
            }

            if (boolvsFriend2)
            {
                if (isFriend)
                {
                    // Negating mResult records the same match from the opponent's side, so a 1 for
                    // this player is posted as -1 for the AI.
                    vsFriend2(-mResult, 0);
                }
                else if (!isFriend)
                {
                    vsFriend2(-mResult, 1);
                }
                else
                {
                    vsFriend2(-mResult, 2);
                }
            }

            if (bUpdateAddScore2 && GARLENOR_tools.questionNormalChildId.Equals(string.Empty))
            {
                // The AI's score post uses the same total as this player's and picks its URL by
                // the same questionNormalChildId test.
                AddScore2(1);
            }
            else if (bUpdateAddScore2)
            {
                AddScore2(0);
            }
        }

        //发送自己的状态
        if (boolChangeStarusBusy_begin && mGARLENOR_ServerControl_All.ServerConnected && GARLENOR_tools.ActorNr != -10)
        {
            // Sent at most once, on the first frame where the server is connected and ActorNr is
            // not -10.
            mGARLENOR_ServerControl_All.SendMsg(21010, GARLENOR_tools.userID + 5);
            boolChangeStarusBusy_begin = false;
        }

        // nCase runs the screen. Case 0 fades in the VS_win title; -1 and then 1 to 6 each fade in
        // one label, in the order listed; 7 takes input. Cases 8 and 9 run the add-friend and
        // friend-list requests and then return to 7; 10 does nothing.
        switch (nCase)
        {
            //显示VS胜利***********************************************************
            case 0:
                // Each fade helper sets nCase to its second argument once its object is fully
                // opaque, so the reveal moves on one object at a time.
                PlayAnimAlpha_Title(GameObject.Find("VS_win"), -1);
                break;
            case -1:
                // -1 sits between 0 and 1, so the player's name follows the title and comes before
                // the opponent's name.
                PlayAnimAlpha(GameObject.Find("selfname"), 1);
                break;
            case 1:
                PlayAnimAlpha(GameObject.Find("othername"), 2);
                break;
            case 2:
                PlayAnimAlpha(GameObject.Find("selfright"), 3);
                break;
            case 3:
                PlayAnimAlpha(GameObject.Find("otherright"), 4);
                break;
            case 4:
                PlayAnimAlpha(GameObject.Find("selfwrong"), 5);
                break;
            case 5:
                PlayAnimAlpha(GameObject.Find("otherwrong"), 6);
                break;
            case 6:
                PlayAnimAlpha(GameObject.Find("total"), 7);
                break;
            case 7:
                // Against the AI, a rematch invitation made in CheckAllClick gets its reply here
                // after the random delay, instead of from a server message.
                if (GARLENOR_tools.isAI)
                {

                    //显示对战结果随机离开比赛***********************************************************
                    if (statusOK_AI == 0)
                    {
                        // Refusal path: once the wait has passed, the loading and yaoqingdaojishi
                        // objects are removed and a notAgreeDialog is created if none exists. The
                        // dialog is then filled with the opponent's name and moved to x 0, y 0,
                        // keeping its z.
                        if (Time.time - beginWaitTime_AI > waitCountTime_AI)
                        {
                            statusOK_AI = -1;
                            if (GameObject.Find("loading") != null)
                            {
                                Destroy(GameObject.Find("loading"));
                            }
                            if (GameObject.Find("yaoqingdaojishi") != null)
                            {
                                Destroy(GameObject.Find("yaoqingdaojishi"));
                            }
                            if (GameObject.Find("notAgreeDialog") == null)
                            {
                                GameObject objectDialog = (GameObject)Instantiate(Resources.Load("notAgreeDialog", typeof(GameObject)));
                                objectDialog.name = "notAgreeDialog";
                            }
                            // Starts from matchUserName and replaces it with the fNickName of the
                            // first allFriendsList entry whose userID equals matchUserName. With
                            // no match, matchUserName itself is shown.
                            string matchUserName = GARLENOR_tools.matchUserName;
                            string nameString_AI = matchUserName;
                            for (int i = 0; i < GARLENOR_tools.allFriendsList.Count; i++)
                            {
                                if (GARLENOR_tools.allFriendsList[i].userID.Equals(matchUserName))
                                {
                                    nameString_AI = GARLENOR_tools.allFriendsList[i].fNickName;
                                    break;
                                }
                            }

                            // Names longer than 7 characters are cut to their first 7 plus "..".
                            // The name is wrapped in a rich-text color tag and followed by
                            // WordSources.str2_DuiZhanModelScene.
                            if (nameString_AI.Length > 7)
                            {
                                GameObject.Find("notAgreeNotes").GetComponent<TextMesh>().text = "<color=#ae5da1>" + nameString_AI.Substring(0, 7) + "..</color>" + WordSources.str2_DuiZhanModelScene;
                            }
                            else
                            {
                                GameObject.Find("notAgreeNotes").GetComponent<TextMesh>().text = "<color=#ae5da1>" + nameString_AI + "</color>" + WordSources.str2_DuiZhanModelScene;
                            }
                            GameObject.Find("notAgreeDialog").transform.position = new Vector3(0f, 0, GameObject.Find("notAgreeDialog").transform.position.z);
                        }
                    }
                    //此时AI方同意继续比赛
                    else if (statusOK_AI == 1)
                    {
                        // Acceptance path: after the same wait the dialogs are removed and 21010
                        // is sent with userID + 3. statusOK_AI is then reset, and 21009 is sent
                        // with userID + matchUserID.
                        if (Time.time - beginWaitTime_AI > waitCountTime_AI)
                        {
                            if (GameObject.Find("loading") != null)
                            {
                                Destroy(GameObject.Find("loading"));
                            }
                            if (GameObject.Find("yaoqingdaojishi") != null)
                            {
                                Destroy(GameObject.Find("yaoqingdaojishi"));
                            }
                            if (GARLENOR_tools.isAI)
                            {
                                mGARLENOR_ServerControl_All.SendMsg(21010, GARLENOR_tools.userID + 3);
                            }
                            statusOK_AI = -1;
                            mGARLENOR_ServerControl_All.SendMsg(21009, GARLENOR_tools.userID + GARLENOR_tools.matchUserID);
                        }
                    }
                }

                // Button and arrow-key handling are skipped while GARLENOR_tools reports a dialog
                // on screen, but the back-key and level animations below still run.
                if (GARLENOR_tools.boolDialog_Show())
                {

                }
                else
                {
                    // CheckAllClick runs first with the current selection, CheckGameIndexAndUpdate
                    // then moves the selection off unavailable buttons, and SetKeyDown applies any
                    // released arrow key. A change made here is drawn by CheckAllClick on the next
                    // frame.
                    CheckAllClick();
                    CheckGameIndexAndUpdate();
                    SetKeyDown();
                }
                //退出按键需求效果 波纹效果
                BackKeyClip();
                // The level display starts only after the experience request has ended, and stops
                // once boolUpdateLevel_Show is set. So the score is added to ExperienceNum after
                // the server post, not before.
                if (!boolUpdateExperience && !boolUpdateLevel_Show)
                {
                    if (nIndexAni_Show4 != 1)
                    {
                        // On its first pass UpdateLevel_Show decides the path. With no level gain
                        // it adds the score and sets boolUpdateLevel_Show, and the break ends the
                        // frame, so the star, shine and level_up animations never start.
                        UpdateLevel_Show();
                        if (boolUpdateLevel_Show)
                        {
                            break;
                        }
                        // On a level gain, the first frame starts all four animations.
                        // UpdateLevel_Show4 then raises nIndexAni_Show4, so the level_up caption
                        // plays alone first, and the other three resume when it finishes.
                        UpdateLevel_Show2();
                        UpdateLevel_Show3();
                    }
                    UpdateLevel_Show4();
                }
                break;
            case 8:
                // AddFriend sets nCase to 9 on success, or back to 7 on any failure.
                AddFriend(9);
                break;
            case 9:
                // GetFriendsMSG returns nCase to 7 whether or not the friend list loads.
                GetFriendsMSG(7);
                break;
            case 10:
                break;
        }
    }

    /// <summary>
    /// Runs once from Start, before any Update. It computes the score, fills the labels and both
    /// heads, and sets up the transparent starting state that the nCase reveal fades in.
    /// </summary>
    void InitDatas()
    {
        //取本地AI头像的名字
        if (GARLENOR_tools.isAI)
        {
            // Against the AI, matchUserID is replaced by matchUserID_AI, so the friend lookup
            // below and the later requests that name the opponent use the AI account's id.
            GARLENOR_tools.matchUserID = GARLENOR_tools.matchUserID_AI;
        }
        GameObject.Find("goldNum").GetComponent<TextMesh>().text = GARLENOR_tools.userMoney;

        // temp starts as a new record and becomes the first allFriendsList entry whose userID
        // matches. isFriend is set true only when such an entry is found.
        GARLENOR_FriendsData temp = new GARLENOR_FriendsData();
        for (int i = 0; i < GARLENOR_tools.allFriendsList.Count; i++)
        {
            if (GARLENOR_tools.allFriendsList[i].userID.Equals(GARLENOR_tools.matchUserID))
            {
                temp = GARLENOR_tools.allFriendsList[i];
                Debug.Log("==================result====3==" + GARLENOR_tools.allFriendsList[i].fYouWin + "==" + GARLENOR_tools.allFriendsList[i].fYouDraw + "==" + GARLENOR_tools.allFriendsList[i].fYouLose);
                isFriend = true;
                break;
            }
        }

        Debug.Log("==================result===0===" + temp.fYouWin + "==" + temp.fYouDraw + "==" + temp.fYouLose);

        float totalNum = 0f;
        Debug.Log("init===========" + GARLENOR_tools.datishuliang + "======" + GARLENOR_tools.datizongshijian_self + "======" + GARLENOR_tools.shiyongdaojuNum_self);


        // Lives decide the outcome. For example, userLife "3" against matchUserLife "1" gives base
        // 20 and mResult 1; equal lives give 10 and 0; fewer give 5 and -1. Both strings must
        // parse as integers.
        if (int.Parse(GARLENOR_tools.userLife) > int.Parse(GARLENOR_tools.matchUserLife))//结果为活
        {
            GARLENOR_tools.SetAnimFrame_Button(GameObject.Find("VS_win"), "garlenor/compeleteresult", 0);
            // The AI's local experience grows by 5 when userLife is higher, 10 when equal and 20
            // when lower. These are the same amounts UpdateExperience2 posts for it.
            GARLENOR_tools.matchUserExperienceNum_AI += 5L;

            if (isFriend)
            {
                // For a friend, the zhankuang line already counts this match. With stored fYouWin
                // "4", fYouDraw "1" and fYouLose "2", a win shows 5胜1平2负 and temp.fYouWin becomes
                // "5".
                GameObject.Find("zhankuang").GetComponent<TextMesh>().text = (int.Parse(temp.fYouWin) + 1) + "胜" + temp.fYouDraw + "平" + temp.fYouLose + "负";
                temp.fYouWin = (int.Parse(temp.fYouWin) + 1) + string.Empty;
            }
            GameObject.Find("jichudefen").GetComponent<TextMesh>().text = "20";//结果为活
            totalNum = 20;
            mResult = 1;
            GARLENOR_tools.SoundPlay("Sound/win", false, GameObject.Find("uis"), 1);
        }
        else if (int.Parse(GARLENOR_tools.userLife) == int.Parse(GARLENOR_tools.matchUserLife))//结果为平
        {
            GARLENOR_tools.SetAnimFrame_Button(GameObject.Find("VS_win"), "garlenor/compeleteresult", 1);
            GARLENOR_tools.matchUserExperienceNum_AI += 10L;
            if (isFriend)
            {
                GameObject.Find("zhankuang").GetComponent<TextMesh>().text = temp.fYouWin + "胜" + (int.Parse(temp.fYouDraw) + 1) + "平" + temp.fYouLose + "负";
                temp.fYouDraw = (int.Parse(temp.fYouDraw) + 1) + string.Empty;
            }
            GameObject.Find("jichudefen").GetComponent<TextMesh>().text = "10";//结果为平
            totalNum = 10;
            mResult = 0;
            GARLENOR_tools.SoundPlay("Sound/lose", false, GameObject.Find("uis"), 1);
        }
        else//结果为死
        {
            GARLENOR_tools.SetAnimFrame_Button(GameObject.Find("VS_win"), "garlenor/compeleteresult", 2);
            GARLENOR_tools.matchUserExperienceNum_AI += 20L;

            if (isFriend)
            {
                GameObject.Find("zhankuang").GetComponent<TextMesh>().text = temp.fYouWin + "胜" + temp.fYouDraw + "平" + (int.Parse(temp.fYouLose) + 1) + "负";
                temp.fYouLose = (int.Parse(temp.fYouLose) + 1) + string.Empty;
            }
            GameObject.Find("jichudefen").GetComponent<TextMesh>().text = "5";//结果为死
            totalNum = 5;
            mResult = -1;
            GARLENOR_tools.SoundPlay("Sound/draw", false, GameObject.Find("uis"), 1);
        }

        //设置更新战况
        if (!isFriend || GARLENOR_tools.questionNormalChildId.Equals(string.Empty))
        {
            // When the opponent is not a friend or questionNormalChildId is empty, the
            // head-to-head line is cleared and the green sprite shown. Otherwise the line stays
            // and green is hidden.
            GameObject.Find("zhankuang").GetComponent<TextMesh>().text = string.Empty;
            GameObject.Find("green").GetComponent<Renderer>().enabled = true;
        }
        else
        {
            GameObject.Find("green").GetComponent<Renderer>().enabled = false;
        }
        //设置完成
        if (!isFriend && !boolClickFriend)
        {
            // The add button uses frame 0 while a friend request is still possible, and frame 2
            // once the opponent is a friend or a request was sent. CheckAllClick follows the same
            // rule, using 1 and 3 for the selected look.
            GARLENOR_tools.SetAnimFrame_Button(GameObject.Find("add_friend_normal"), "duizhantongji/add", 0);
        }
        else
        {
            GARLENOR_tools.SetAnimFrame_Button(GameObject.Find("add_friend_normal"), "duizhantongji/add", 2);
        }

        // The score multipliers start here and compound. datishuliang of at least 10 gives 1.2, at
        // least 8 gives 1.1, at least 5 gives 1.05, and anything less keeps 1. Each branch also
        // writes the count to its label.
        if (GARLENOR_tools.datishuliang >= 10)
        {
            GameObject.Find("datishuliang").GetComponent<TextMesh>().text = GARLENOR_tools.datishuliang + string.Empty;
            totalNum *= 1.2f;
        }
        else if (GARLENOR_tools.datishuliang >= 8)
        {
            GameObject.Find("datishuliang").GetComponent<TextMesh>().text = GARLENOR_tools.datishuliang + string.Empty;
            totalNum *= 1.1f;
        }
        else if (GARLENOR_tools.datishuliang >= 5)
        {
            GameObject.Find("datishuliang").GetComponent<TextMesh>().text = GARLENOR_tools.datishuliang + string.Empty;
            totalNum *= 1.05f;
        }
        else
        {
            GameObject.Find("datishuliang").GetComponent<TextMesh>().text = GARLENOR_tools.datishuliang + string.Empty;
            totalNum *= 1;
        }

        // For a positive datishuliang, the label gets datizongshijian_self divided by
        // datishuliang, truncated to an int. With datishuliang at 0 or below it shows 0 and no
        // division is made.
        if (GARLENOR_tools.datishuliang > 0)
        {
            if (GARLENOR_tools.datizongshijian_self / GARLENOR_tools.datishuliang <= 3f)
            {
                GameObject.Find("pingjunyongshi").GetComponent<TextMesh>().text = (int)(GARLENOR_tools.datizongshijian_self / GARLENOR_tools.datishuliang) + string.Empty;
            }
            else if (GARLENOR_tools.datizongshijian_self / GARLENOR_tools.datishuliang <= 5f)
            {
                GameObject.Find("pingjunyongshi").GetComponent<TextMesh>().text = (int)(GARLENOR_tools.datizongshijian_self / GARLENOR_tools.datishuliang) + string.Empty;
            }
            else if (GARLENOR_tools.datizongshijian_self / GARLENOR_tools.datishuliang <= 8f)
            {
                GameObject.Find("pingjunyongshi").GetComponent<TextMesh>().text = (int)(GARLENOR_tools.datizongshijian_self / GARLENOR_tools.datishuliang) + string.Empty;
            }
            else
            {
                GameObject.Find("pingjunyongshi").GetComponent<TextMesh>().text = (int)(GARLENOR_tools.datizongshijian_self / GARLENOR_tools.datishuliang) + string.Empty;
            }
        }
        else
        {
            GameObject.Find("pingjunyongshi").GetComponent<TextMesh>().text = "0";
        }
        // When datishuliang is positive, this block sets the final pingjunyongshi text. Quotients
        // of 10 or more are shown as whole numbers; smaller ones go through Math.Round to one
        // decimal place.
        if (GARLENOR_tools.datishuliang <= 0)
        {
        }
        else if (GARLENOR_tools.datizongshijian_self / GARLENOR_tools.datishuliang >= 10f)
        {
            GameObject.Find("pingjunyongshi").GetComponent<TextMesh>().text = (int)(GARLENOR_tools.datizongshijian_self / GARLENOR_tools.datishuliang) + string.Empty;
        }
        else
        {
            GameObject.Find("pingjunyongshi").GetComponent<TextMesh>().text = System.Math.Round((double)(GARLENOR_tools.datizongshijian_self / GARLENOR_tools.datishuliang), 1) + string.Empty;
        }

        // Remaining lives: 3 or more multiply the score by 1.2, exactly 2 by 1.1, and anything
        // else by 1.
        if (int.Parse(GARLENOR_tools.userLife) >= 3)
        {
            GameObject.Find("shengmingjiacheng").GetComponent<TextMesh>().text = GARLENOR_tools.userLife;
            totalNum *= 1.2f;
        }
        else if (int.Parse(GARLENOR_tools.userLife) == 2)
        {
            GameObject.Find("shengmingjiacheng").GetComponent<TextMesh>().text = GARLENOR_tools.userLife;
            totalNum *= 1.1f;
        }
        else
        {
            GameObject.Find("shengmingjiacheng").GetComponent<TextMesh>().text = GARLENOR_tools.userLife;
            totalNum *= 1f;
        }

        // Items used lower the score: 3 or more multiply it by 0.85, 2 by 0.9, 1 by 0.95, and none
        // by 1.
        if (GARLENOR_tools.shiyongdaojuNum_self >= 3)
        {
            GameObject.Find("daojujiacheng").GetComponent<TextMesh>().text = GARLENOR_tools.shiyongdaojuNum_self + string.Empty;
            totalNum *= 0.85f;
        }
        else if (GARLENOR_tools.shiyongdaojuNum_self == 2)
        {
            GameObject.Find("daojujiacheng").GetComponent<TextMesh>().text = GARLENOR_tools.shiyongdaojuNum_self + string.Empty;
            totalNum *= 0.9f;
        }
        else if (GARLENOR_tools.shiyongdaojuNum_self == 1)
        {
            GameObject.Find("daojujiacheng").GetComponent<TextMesh>().text = GARLENOR_tools.shiyongdaojuNum_self + string.Empty;
            totalNum *= 0.95f;
        }
        else
        {
            GameObject.Find("daojujiacheng").GetComponent<TextMesh>().text = GARLENOR_tools.shiyongdaojuNum_self + string.Empty;
            totalNum *= 1f;
        }
        // Same 1-based level rule as ShowLevel, applied to ExperienceNum before this match's score
        // is added.
        int zhiShuLevel = 0;
        for (int i = 0; i < GARLENOR_LevelExs.strLevelNeed.Length; i++)
        {

            if (GARLENOR_tools.ExperienceNum < GARLENOR_LevelExs.strLevelTotal[i])
            {
                zhiShuLevel = i;
                break;
            }
        }

        if (GARLENOR_tools.ExperienceNum >= GARLENOR_LevelExs.strLevelTotal[GARLENOR_LevelExs.strLevelNeed.Length - 1])
        {
            zhiShuLevel = GARLENOR_LevelExs.strLevelTotal.Length;
        }
        if (zhiShuLevel < GARLENOR_LevelExs.strLevelTotal.Length)
        {
            zhiShuLevel = zhiShuLevel + 1;
        }
        else
        {
            zhiShuLevel = GARLENOR_LevelExs.strLevelTotal.Length;
        }

        // Each level above 1 adds 0.1 to the multiplier: level 1 gives 1.0, level 3 gives 1.2.
        // Worked example: a win (20) with datishuliang 8 gives 22, userLife 2 gives 24.2, one item
        // gives 22.99, and level 2 gives 25.289.
        totalNum *= zhiShuLevel / 10f + 0.9f;
        // Adding 0.5 before the int cast rounds a positive total to the nearest integer, so 25.289
        // shows 25 and 25.5 shows 26.
        GameObject.Find("defen").GetComponent<TextMesh>().text = (int)(totalNum + 0.5f) + string.Empty;

        // Sets the starting state: VS_win at 3× scale and fully transparent, and the score labels
        // transparent until the reveal or StopAnim raises them.
        GameObject.Find("VS_win").transform.localScale = new Vector3(3f, 3f, 1f);
        GameObject.Find("VS_win").GetComponent<SpriteRenderer>().color = new Color(GameObject.Find("VS_win").GetComponent<SpriteRenderer>().color.r, GameObject.Find("VS_win").GetComponent<SpriteRenderer>().color.g, GameObject.Find("VS_win").GetComponent<SpriteRenderer>().color.b, 0f);
        GameObject.Find("jichudefen").GetComponent<TextMesh>().color = new Color(GameObject.Find("jichudefen").GetComponent<TextMesh>().color.r, GameObject.Find("jichudefen").GetComponent<TextMesh>().color.g, GameObject.Find("jichudefen").GetComponent<TextMesh>().color.b, 0f);
        GameObject.Find("datishuliang").GetComponent<TextMesh>().color = new Color(GameObject.Find("datishuliang").GetComponent<TextMesh>().color.r, GameObject.Find("datishuliang").GetComponent<TextMesh>().color.g, GameObject.Find("datishuliang").GetComponent<TextMesh>().color.b, 0f);
        GameObject.Find("pingjunyongshi").GetComponent<TextMesh>().color = new Color(GameObject.Find("pingjunyongshi").GetComponent<TextMesh>().color.r, GameObject.Find("pingjunyongshi").GetComponent<TextMesh>().color.g, GameObject.Find("pingjunyongshi").GetComponent<TextMesh>().color.b, 0f);
        GameObject.Find("shengmingjiacheng").GetComponent<TextMesh>().color = new Color(GameObject.Find("shengmingjiacheng").GetComponent<TextMesh>().color.r, GameObject.Find("shengmingjiacheng").GetComponent<TextMesh>().color.g, GameObject.Find("shengmingjiacheng").GetComponent<TextMesh>().color.b, 0f);
        GameObject.Find("daojujiacheng").GetComponent<TextMesh>().color = new Color(GameObject.Find("daojujiacheng").GetComponent<TextMesh>().color.r, GameObject.Find("daojujiacheng").GetComponent<TextMesh>().color.g, GameObject.Find("daojujiacheng").GetComponent<TextMesh>().color.b, 0f);
        GameObject.Find("defen").GetComponent<TextMesh>().color = new Color(GameObject.Find("defen").GetComponent<TextMesh>().color.r, GameObject.Find("defen").GetComponent<TextMesh>().color.g, GameObject.Find("defen").GetComponent<TextMesh>().color.b, 0f);
        GameObject.Find("zhankuang").GetComponent<TextMesh>().color = new Color(GameObject.Find("zhankuang").GetComponent<TextMesh>().color.r, GameObject.Find("zhankuang").GetComponent<TextMesh>().color.g, GameObject.Find("zhankuang").GetComponent<TextMesh>().color.b, 0f);


        // Clears the back-key animation state, so BackKeyClip starts in its idle branch.
        bPlayBack = false;
        nBackKeyCase = 0;
        fBackKeyTimer = 0;
        // ================================统计初始化完成

        GameObject.Find("add_friend_normal").GetComponent<Renderer>().enabled = true;

        // Only x is reset to 0; y and z keep the scene's values.
        GameObject.Find("back_normal").transform.position = new Vector3(0, GameObject.Find("back_normal").transform.position.y, GameObject.Find("back_normal").transform.position.z);

        //设置玩家头像信息
        #region "设置玩家头像信息"
        //显示玩家用户名
        if (GARLENOR_tools.userName.Length <= 7)
        {
            // Names longer than 7 characters show their first 7 plus "..". The opponent's head and
            // the AI refusal dialog use the same rule.
            GameObject.Find("head").transform.FindChild("name").GetComponent<TextMesh>().text =  GARLENOR_tools.userName ;

        }
        else
        {
            GameObject.Find("head").transform.FindChild("name").GetComponent<TextMesh>().text = GARLENOR_tools.userName.Substring(0, 7) + "..";

        }
        if (GARLENOR_tools.matchUserName.Length <= 7)
        {
            GameObject.Find("head2").transform.FindChild("name").GetComponent<TextMesh>().text = GARLENOR_tools.matchUserName ;
        }
        else
        {
            GameObject.Find("head2").transform.FindChild("name").GetComponent<TextMesh>().text = GARLENOR_tools.matchUserName.Substring(0, 7) + ".." ;
        }
        //显示玩家头像

        GARLENOR_tools.SetAnimFrame_Button(GameObject.Find("head").transform.FindChild("headImg").gameObject, "PersonHead", int.Parse(GARLENOR_tools.userHeadID));
        // userHeadID and matchUserHeadID must parse as integers. Each selects the PersonHead image
        // through SetAnimFrame_Button.
        GARLENOR_tools.SetAnimFrame_Button(GameObject.Find("head2").transform.FindChild("headImg").gameObject, "PersonHead", int.Parse(GARLENOR_tools.matchUserHeadID));
        // Both bars are drawn from the experience held before this match. UpdateLevel_Show redraws
        // them after adding the score.
        ShowLevel();
        ShowLevel_MatchUser();
        // shine_LV and level_up start transparent; only the level-up animations in case 7 make
        // them visible.
        GameObject.Find("shine_LV").GetComponent<SpriteRenderer>().color = new Color(GameObject.Find("shine_LV").GetComponent<SpriteRenderer>().color.r, GameObject.Find("shine_LV").GetComponent<SpriteRenderer>().color.g, GameObject.Find("shine_LV").GetComponent<SpriteRenderer>().color.b, 0f);
        GameObject.Find("level_up").GetComponent<SpriteRenderer>().color = new Color(GameObject.Find("level_up").GetComponent<SpriteRenderer>().color.r, GameObject.Find("level_up").GetComponent<SpriteRenderer>().color.g, GameObject.Find("level_up").GetComponent<SpriteRenderer>().color.b, 0f);

        // texts2 repeats the names and the right and wrong counts. Its total label copies the
        // rounded defen text, and that copy is the value the experience, level and score steps
        // parse.
        GameObject.Find("texts2").transform.FindChild("selfname").GetComponent<TextMesh>().text = GameObject.Find("head").transform.FindChild("name").GetComponent<TextMesh>().text;
        GameObject.Find("texts2").transform.FindChild("othername").GetComponent<TextMesh>().text = GameObject.Find("head2").transform.FindChild("name").GetComponent<TextMesh>().text;
        GameObject.Find("texts2").transform.FindChild("selfright").GetComponent<TextMesh>().text = GARLENOR_tools.selfRightNum + string.Empty;
        GameObject.Find("texts2").transform.FindChild("selfwrong").GetComponent<TextMesh>().text = GARLENOR_tools.selfWrongNum + string.Empty;
        GameObject.Find("texts2").transform.FindChild("otherright").GetComponent<TextMesh>().text = GARLENOR_tools.otherRightNum + string.Empty;
        GameObject.Find("texts2").transform.FindChild("otherwrong").GetComponent<TextMesh>().text = GARLENOR_tools.otherWrongNum + string.Empty;
        GameObject.Find("texts2").transform.FindChild("total").GetComponent<TextMesh>().text = GameObject.Find("defen").GetComponent<TextMesh>().text;

        // These seven labels are the ones cases -1 to 6 of Update fade in, one after another.
        GameObject.Find("selfname").GetComponent<TextMesh>().color = new Color(GameObject.Find("selfname").GetComponent<TextMesh>().color.r, GameObject.Find("selfname").GetComponent<TextMesh>().color.g, GameObject.Find("selfname").GetComponent<TextMesh>().color.b, 0f);
        GameObject.Find("othername").GetComponent<TextMesh>().color = new Color(GameObject.Find("othername").GetComponent<TextMesh>().color.r, GameObject.Find("othername").GetComponent<TextMesh>().color.g, GameObject.Find("othername").GetComponent<TextMesh>().color.b, 0f);
        GameObject.Find("selfright").GetComponent<TextMesh>().color = new Color(GameObject.Find("selfright").GetComponent<TextMesh>().color.r, GameObject.Find("selfright").GetComponent<TextMesh>().color.g, GameObject.Find("selfright").GetComponent<TextMesh>().color.b, 0f);
        GameObject.Find("selfwrong").GetComponent<TextMesh>().color = new Color(GameObject.Find("selfwrong").GetComponent<TextMesh>().color.r, GameObject.Find("selfwrong").GetComponent<TextMesh>().color.g, GameObject.Find("selfwrong").GetComponent<TextMesh>().color.b, 0f);
        GameObject.Find("otherright").GetComponent<TextMesh>().color = new Color(GameObject.Find("otherright").GetComponent<TextMesh>().color.r, GameObject.Find("otherright").GetComponent<TextMesh>().color.g, GameObject.Find("otherright").GetComponent<TextMesh>().color.b, 0f);
        GameObject.Find("otherwrong").GetComponent<TextMesh>().color = new Color(GameObject.Find("otherwrong").GetComponent<TextMesh>().color.r, GameObject.Find("otherwrong").GetComponent<TextMesh>().color.g, GameObject.Find("otherwrong").GetComponent<TextMesh>().color.b, 0f);
        GameObject.Find("total").GetComponent<TextMesh>().color = new Color(GameObject.Find("total").GetComponent<TextMesh>().color.r, GameObject.Find("total").GetComponent<TextMesh>().color.g, GameObject.Find("total").GetComponent<TextMesh>().color.b, 0f);
        #endregion
    }
    /// <summary>
    /// 显示玩家军阶
    /// </summary>
    void ShowLevel()
    {
        // The level is 1-based: the first i where ExperienceNum is below strLevelTotal[i] gives
        // level i + 1. With thresholds 100, 300, 600, 250 stops at i = 1 and shows level 2, while
        // 700 passes all three and becomes strLevelTotal.Length. The loop bound and the top check
        // use strLevelNeed's length, so strLevelTotal needs at least as many entries.
        int zhiShuLevel = 0;
        for (int i = 0; i < GARLENOR_LevelExs.strLevelNeed.Length; i++)
        {
            if (GARLENOR_tools.ExperienceNum < GARLENOR_LevelExs.strLevelTotal[i])
            {
                zhiShuLevel = i;
                break;
            }
        }
        if (GARLENOR_tools.ExperienceNum >= GARLENOR_LevelExs.strLevelTotal[GARLENOR_LevelExs.strLevelNeed.Length - 1])
        {
            zhiShuLevel = GARLENOR_LevelExs.strLevelTotal.Length;
        }
        if (zhiShuLevel < GARLENOR_LevelExs.strLevelTotal.Length)
        {
            zhiShuLevel = zhiShuLevel + 1;
        }
        else
        {
            zhiShuLevel = GARLENOR_LevelExs.strLevelTotal.Length;
        }

        // levelNum under head shows the player's level; ShowLevel_MatchUser fills the one under
        // head2.
        GameObject.Find("head").transform.FindChild("levelNum").GetComponent<TextMesh>().text = zhiShuLevel + string.Empty;
        Debug.Log(zhiShuLevel + "ssssssssssss--==" + GARLENOR_tools.ExperienceNum + "===========" + 0.75f * ((GARLENOR_tools.ExperienceNum * 1f) / GARLENOR_LevelExs.strLevelNeed[zhiShuLevel - 1]));
        // Bar progress is the experience gained within the current level divided by strLevelNeed
        // for that level; at level 1 this is ExperienceNum itself. LV_blue's x scale is set to the
        // progress and its x to -4.25 + 0.75 × progress, so a full bar sits at -3.5.
        if (zhiShuLevel == 1)
        {
            GameObject.Find("head").transform.FindChild("LV_blue").transform.localScale = new Vector3((GARLENOR_tools.ExperienceNum * 1f) / GARLENOR_LevelExs.strLevelNeed[zhiShuLevel - 1], 1f, 1f);
            GameObject.Find("head").transform.FindChild("LV_blue").transform.position = new Vector3(-4.25f + 0.75f * ((GARLENOR_tools.ExperienceNum * 1f) / GARLENOR_LevelExs.strLevelNeed[zhiShuLevel - 1]), GameObject.Find("head").transform.FindChild("LV_blue").transform.position.y, GameObject.Find("head").transform.FindChild("LV_blue").transform.position.z);
        }
        else if (zhiShuLevel == GARLENOR_LevelExs.strLevelTotal.Length)
        {
            // At the top level, progress above 1 is clamped: scale 1 at x -3.5, the same place a
            // full bar reaches by the formula.
            if (((GARLENOR_tools.ExperienceNum - GARLENOR_LevelExs.strLevelTotal[zhiShuLevel - 2]) * 1f) / GARLENOR_LevelExs.strLevelNeed[zhiShuLevel - 1] > 1)
            {
                GameObject.Find("head").transform.FindChild("LV_blue").transform.localScale = new Vector3(1f, 1f, 1f);
                GameObject.Find("head").transform.FindChild("LV_blue").transform.position = new Vector3(-3.5f, GameObject.Find("head").transform.FindChild("LV_blue").transform.position.y, GameObject.Find("head").transform.FindChild("LV_blue").transform.position.z);
            }
            else
            {
                GameObject.Find("head").transform.FindChild("LV_blue").transform.localScale = new Vector3(((GARLENOR_tools.ExperienceNum - GARLENOR_LevelExs.strLevelTotal[zhiShuLevel - 2]) * 1f) / GARLENOR_LevelExs.strLevelNeed[zhiShuLevel - 1], 1f, 1f);
                GameObject.Find("head").transform.FindChild("LV_blue").transform.position = new Vector3(-4.25f + 0.75f * ((GARLENOR_tools.ExperienceNum - GARLENOR_LevelExs.strLevelTotal[zhiShuLevel - 2]) * 1f) / GARLENOR_LevelExs.strLevelNeed[zhiShuLevel - 1], GameObject.Find("head").transform.FindChild("LV_blue").transform.position.y, GameObject.Find("head").transform.FindChild("LV_blue").transform.position.z);
            }
        }
        else
        {
            // Middle levels subtract the previous total. With thresholds 100, 300 and needs 100,
            // 200, an ExperienceNum of 250 gives (250 - 100) / 200 = 0.75, so scale 0.75 and x
            // -4.25 + 0.5625 = -3.6875.
            GameObject.Find("head").transform.FindChild("LV_blue").transform.localScale = new Vector3(((GARLENOR_tools.ExperienceNum - GARLENOR_LevelExs.strLevelTotal[zhiShuLevel - 2]) * 1f) / GARLENOR_LevelExs.strLevelNeed[zhiShuLevel - 1], 1f, 1f);
            GameObject.Find("head").transform.FindChild("LV_blue").transform.position = new Vector3(-4.25f + 0.75f * ((GARLENOR_tools.ExperienceNum - GARLENOR_LevelExs.strLevelTotal[zhiShuLevel - 2]) * 1f) / GARLENOR_LevelExs.strLevelNeed[zhiShuLevel - 1], GameObject.Find("head").transform.FindChild("LV_blue").transform.position.y, GameObject.Find("head").transform.FindChild("LV_blue").transform.position.z);
        }
    }
    /// <summary>
    /// Same level and bar rules as ShowLevel, applied to matchUserExperienceNum and head2. Here the
    /// bar's x starts from 2.95 and a full bar sits at 3.7.
    /// </summary>
    void ShowLevel_MatchUser()
    {
        int zhiShuLevel = 0;
        for (int i = 0; i < GARLENOR_LevelExs.strLevelNeed.Length; i++)
        {
            if (GARLENOR_tools.matchUserExperienceNum < GARLENOR_LevelExs.strLevelTotal[i])
            {
                zhiShuLevel = i;
                break;
            }
        }
        if (GARLENOR_tools.matchUserExperienceNum >= GARLENOR_LevelExs.strLevelTotal[GARLENOR_LevelExs.strLevelNeed.Length - 1])
        {
            zhiShuLevel = GARLENOR_LevelExs.strLevelTotal.Length;
        }
        if (zhiShuLevel < GARLENOR_LevelExs.strLevelTotal.Length)
        {
            zhiShuLevel = zhiShuLevel + 1;
        }
        else
        {
            zhiShuLevel = GARLENOR_LevelExs.strLevelTotal.Length;
        }

        GameObject.Find("head2").transform.FindChild("levelNum").GetComponent<TextMesh>().text = zhiShuLevel + string.Empty;
        Debug.Log(zhiShuLevel + "ssssssssssss--==" + GARLENOR_tools.matchUserExperienceNum + "===========" + 0.75f * ((GARLENOR_tools.matchUserExperienceNum * 1f) / GARLENOR_LevelExs.strLevelNeed[zhiShuLevel - 1]));
        if (zhiShuLevel == 1)
        {
            GameObject.Find("head2").transform.FindChild("LV_blue").transform.localScale = new Vector3((GARLENOR_tools.matchUserExperienceNum * 1f) / GARLENOR_LevelExs.strLevelNeed[zhiShuLevel - 1], 1f, 1f);
            GameObject.Find("head2").transform.FindChild("LV_blue").transform.position = new Vector3(2.95f + 0.75f * ((GARLENOR_tools.matchUserExperienceNum * 1f) / GARLENOR_LevelExs.strLevelNeed[zhiShuLevel - 1]), GameObject.Find("head2").transform.FindChild("LV_blue").transform.position.y, GameObject.Find("head2").transform.FindChild("LV_blue").transform.position.z);
        }
        else if (zhiShuLevel == GARLENOR_LevelExs.strLevelTotal.Length)
        {
            if (((GARLENOR_tools.matchUserExperienceNum - GARLENOR_LevelExs.strLevelTotal[zhiShuLevel - 2]) * 1f) / GARLENOR_LevelExs.strLevelNeed[zhiShuLevel - 1] > 1)
            {
                GameObject.Find("head2").transform.FindChild("LV_blue").transform.localScale = new Vector3(1f, 1f, 1f);
                GameObject.Find("head2").transform.FindChild("LV_blue").transform.position = new Vector3(3.7f, GameObject.Find("head2").transform.FindChild("LV_blue").transform.position.y, GameObject.Find("head2").transform.FindChild("LV_blue").transform.position.z);
            }
            else
            {
                GameObject.Find("head2").transform.FindChild("LV_blue").transform.localScale = new Vector3(((GARLENOR_tools.matchUserExperienceNum - GARLENOR_LevelExs.strLevelTotal[zhiShuLevel - 2]) * 1f) / GARLENOR_LevelExs.strLevelNeed[zhiShuLevel - 1], 1f, 1f);
                GameObject.Find("head2").transform.FindChild("LV_blue").transform.position = new Vector3(2.95f + 0.75f * ((GARLENOR_tools.matchUserExperienceNum - GARLENOR_LevelExs.strLevelTotal[zhiShuLevel - 2]) * 1f) / GARLENOR_LevelExs.strLevelNeed[zhiShuLevel - 1], GameObject.Find("head2").transform.FindChild("LV_blue").transform.position.y, GameObject.Find("head2").transform.FindChild("LV_blue").transform.position.z);
            }
        }
        else
        {
            GameObject.Find("head2").transform.FindChild("LV_blue").transform.localScale = new Vector3(((GARLENOR_tools.matchUserExperienceNum - GARLENOR_LevelExs.strLevelTotal[zhiShuLevel - 2]) * 1f) / GARLENOR_LevelExs.strLevelNeed[zhiShuLevel - 1], 1f, 1f);
            GameObject.Find("head2").transform.FindChild("LV_blue").transform.position = new Vector3(2.95f + 0.75f * ((GARLENOR_tools.matchUserExperienceNum - GARLENOR_LevelExs.strLevelTotal[zhiShuLevel - 2]) * 1f) / GARLENOR_LevelExs.strLevelNeed[zhiShuLevel - 1], GameObject.Find("head2").transform.FindChild("LV_blue").transform.position.y, GameObject.Find("head2").transform.FindChild("LV_blue").transform.position.z);
        }
    }

    /// <summary>
    /// 数据的显示结束--显示完结帜背景图的
    /// </summary>
    void StopAnim(int nextNCase)
    {
        // Ends the reveal at once: VS_win goes back to scale 1, the title and every label become
        // fully opaque, and nCase jumps to nextNCase.
        GameObject.Find("VS_win").transform.localScale = new Vector3(1f, 1f, 1f);
        GameObject.Find("VS_win").GetComponent<SpriteRenderer>().color = new Color(GameObject.Find("VS_win").GetComponent<SpriteRenderer>().color.r, GameObject.Find("VS_win").GetComponent<SpriteRenderer>().color.g, GameObject.Find("VS_win").GetComponent<SpriteRenderer>().color.b, 1f);
        GameObject.Find("jichudefen").GetComponent<TextMesh>().color = new Color(GameObject.Find("jichudefen").GetComponent<TextMesh>().color.r, GameObject.Find("jichudefen").GetComponent<TextMesh>().color.g, GameObject.Find("jichudefen").GetComponent<TextMesh>().color.b, 1f);
        GameObject.Find("datishuliang").GetComponent<TextMesh>().color = new Color(GameObject.Find("datishuliang").GetComponent<TextMesh>().color.r, GameObject.Find("datishuliang").GetComponent<TextMesh>().color.g, GameObject.Find("datishuliang").GetComponent<TextMesh>().color.b, 1f);
        GameObject.Find("pingjunyongshi").GetComponent<TextMesh>().color = new Color(GameObject.Find("pingjunyongshi").GetComponent<TextMesh>().color.r, GameObject.Find("pingjunyongshi").GetComponent<TextMesh>().color.g, GameObject.Find("pingjunyongshi").GetComponent<TextMesh>().color.b, 1f);
        GameObject.Find("shengmingjiacheng").GetComponent<TextMesh>().color = new Color(GameObject.Find("shengmingjiacheng").GetComponent<TextMesh>().color.r, GameObject.Find("shengmingjiacheng").GetComponent<TextMesh>().color.g, GameObject.Find("shengmingjiacheng").GetComponent<TextMesh>().color.b, 1f);
        GameObject.Find("daojujiacheng").GetComponent<TextMesh>().color = new Color(GameObject.Find("daojujiacheng").GetComponent<TextMesh>().color.r, GameObject.Find("daojujiacheng").GetComponent<TextMesh>().color.g, GameObject.Find("daojujiacheng").GetComponent<TextMesh>().color.b, 1f);
        GameObject.Find("defen").GetComponent<TextMesh>().color = new Color(GameObject.Find("defen").GetComponent<TextMesh>().color.r, GameObject.Find("defen").GetComponent<TextMesh>().color.g, GameObject.Find("defen").GetComponent<TextMesh>().color.b, 1f);
        GameObject.Find("zhankuang").GetComponent<TextMesh>().color = new Color(GameObject.Find("zhankuang").GetComponent<TextMesh>().color.r, GameObject.Find("zhankuang").GetComponent<TextMesh>().color.g, GameObject.Find("zhankuang").GetComponent<TextMesh>().color.b, 1f);

        GameObject.Find("selfname").GetComponent<TextMesh>().color = new Color(GameObject.Find("selfname").GetComponent<TextMesh>().color.r, GameObject.Find("selfname").GetComponent<TextMesh>().color.g, GameObject.Find("selfname").GetComponent<TextMesh>().color.b, 1f);
        GameObject.Find("othername").GetComponent<TextMesh>().color = new Color(GameObject.Find("othername").GetComponent<TextMesh>().color.r, GameObject.Find("othername").GetComponent<TextMesh>().color.g, GameObject.Find("othername").GetComponent<TextMesh>().color.b, 1f);
        GameObject.Find("selfright").GetComponent<TextMesh>().color = new Color(GameObject.Find("selfright").GetComponent<TextMesh>().color.r, GameObject.Find("selfright").GetComponent<TextMesh>().color.g, GameObject.Find("selfright").GetComponent<TextMesh>().color.b, 1f);
        GameObject.Find("selfwrong").GetComponent<TextMesh>().color = new Color(GameObject.Find("selfwrong").GetComponent<TextMesh>().color.r, GameObject.Find("selfwrong").GetComponent<TextMesh>().color.g, GameObject.Find("selfwrong").GetComponent<TextMesh>().color.b, 1f);
        GameObject.Find("otherright").GetComponent<TextMesh>().color = new Color(GameObject.Find("otherright").GetComponent<TextMesh>().color.r, GameObject.Find("otherright").GetComponent<TextMesh>().color.g, GameObject.Find("otherright").GetComponent<TextMesh>().color.b, 1f);
        GameObject.Find("otherwrong").GetComponent<TextMesh>().color = new Color(GameObject.Find("otherwrong").GetComponent<TextMesh>().color.r, GameObject.Find("otherwrong").GetComponent<TextMesh>().color.g, GameObject.Find("otherwrong").GetComponent<TextMesh>().color.b, 1f);
        GameObject.Find("total").GetComponent<TextMesh>().color = new Color(GameObject.Find("total").GetComponent<TextMesh>().color.r, GameObject.Find("total").GetComponent<TextMesh>().color.g, GameObject.Find("total").GetComponent<TextMesh>().color.b, 1f);

        nCase = nextNCase;

    }

    /// <summary>
    /// 活动结束--军阶，军阶升了增加显示一个延时操作，看花哨一点
    /// </summary>
    void UpdateLevel_Show()
    {
        // Level-number step of the end-of-match animation. It adds the total label's score to
        // ExperienceNum either immediately when no level is gained, or after the number fades out
        // when one is.
        GameObject targetLevelNum_Show = GameObject.Find("levelNum");
        switch (nCaseUpdateLevel_Show)
        {
            case 0:
                // level_now applies the 1-based level rule to the current ExperienceNum;
                // level_result repeats it for ExperienceNum plus the total score.
                int level_now = 0;
                for (int i = 0; i < GARLENOR_LevelExs.strLevelNeed.Length; i++)
                {

                    if (GARLENOR_tools.ExperienceNum < GARLENOR_LevelExs.strLevelTotal[i])
                    {
                        level_now = i;
                        break;
                    }
                }
                if (level_now < GARLENOR_LevelExs.strLevelTotal.Length)
                {
                    level_now = level_now + 1;
                }
                else
                {
                    level_now = GARLENOR_LevelExs.strLevelTotal.Length;
                }
                int level_result = 0;
                for (int i = 0; i < GARLENOR_LevelExs.strLevelNeed.Length; i++)
                {

                    if (GARLENOR_tools.ExperienceNum + int.Parse(GameObject.Find("total").GetComponent<TextMesh>().text) < GARLENOR_LevelExs.strLevelTotal[i])
                    {
                        level_result = i;
                        break;
                    }
                }
                if (level_result < GARLENOR_LevelExs.strLevelTotal.Length)
                {
                    level_result = level_result + 1;
                }
                else
                {
                    level_result = GARLENOR_LevelExs.strLevelTotal.Length;
                }
                // Only a higher level_result counts as a gain. With thresholds 100, 300, 600,
                // ExperienceNum 280 and total 25 give levels 2 and 3, so the level-up sound plays
                // and step 1 begins.
                if (level_now < level_result)
                {
                    GARLENOR_tools.SoundPlay("Sound/lvup", false, GameObject.Find("uis"), 1);
                    nCaseUpdateLevel_Show = 1;
                }
                else
                {
                    // No gain: the score is added now, both heads are redrawn, and
                    // boolUpdateLevel_Show is set, which ends the level display.
                    GARLENOR_tools.ExperienceNum = GARLENOR_tools.ExperienceNum + int.Parse(GameObject.Find("total").GetComponent<TextMesh>().text);
                    ShowLevel();
                    ShowLevel_MatchUser();
                    boolUpdateLevel_Show = true;
                }
                break;
            case 1:
                // Fades levelNum out at 5 alpha per second, 0.2 s from full. It then adds the
                // score, redraws both heads at the new level, and enlarges levelNum to 2.9 for its
                // return.
                if (targetLevelNum_Show.GetComponent<TextMesh>().color.a > 0)
                {
                    targetLevelNum_Show.GetComponent<TextMesh>().color = new Color(targetLevelNum_Show.GetComponent<TextMesh>().color.r, targetLevelNum_Show.GetComponent<TextMesh>().color.g, targetLevelNum_Show.GetComponent<TextMesh>().color.b, targetLevelNum_Show.GetComponent<TextMesh>().color.a - (Time.deltaTime * 5));
                }
                else
                {
                    targetLevelNum_Show.GetComponent<TextMesh>().color = new Color(targetLevelNum_Show.GetComponent<TextMesh>().color.r, targetLevelNum_Show.GetComponent<TextMesh>().color.g, targetLevelNum_Show.GetComponent<TextMesh>().color.b, 0f);
                    GARLENOR_tools.ExperienceNum = GARLENOR_tools.ExperienceNum + int.Parse(GameObject.Find("total").GetComponent<TextMesh>().text);
                    ShowLevel();
                    ShowLevel_MatchUser();
                    targetLevelNum_Show.transform.localScale = new Vector3(2.9f, 2.9f, 1f);
                    nCaseUpdateLevel_Show = 2;
                }
                break;
            case 2:
                // Fades levelNum in at 2.5 per second while shrinking it by 4.75 per second. From
                // alpha 0 and scale 2.9, both reach about 1 after 0.4 s, where they are snapped to
                // exact values.
                if (targetLevelNum_Show.GetComponent<TextMesh>().color.a < 1)
                {
                    targetLevelNum_Show.GetComponent<TextMesh>().color = new Color(targetLevelNum_Show.GetComponent<TextMesh>().color.r, targetLevelNum_Show.GetComponent<TextMesh>().color.g, targetLevelNum_Show.GetComponent<TextMesh>().color.b, targetLevelNum_Show.GetComponent<TextMesh>().color.a + (Time.deltaTime * 2.5f));
                    targetLevelNum_Show.transform.localScale = targetLevelNum_Show.transform.localScale - new Vector3(Time.deltaTime * 4.75f, Time.deltaTime * 4.75f, 0f);
                }
                else
                {
                    targetLevelNum_Show.GetComponent<TextMesh>().color = new Color(targetLevelNum_Show.GetComponent<TextMesh>().color.r, targetLevelNum_Show.GetComponent<TextMesh>().color.g, targetLevelNum_Show.GetComponent<TextMesh>().color.b, 1f);
                    targetLevelNum_Show.transform.localScale = new Vector3(1f, 1f, 1f);
                    nCaseUpdateLevel_Show = 3;
                }
                break;
            case 3:
                break;
        }
    }

    /// <summary>
    /// 活动结束--军阶增加显示一个延时操作，看花哨一点
    /// </summary>
    void UpdateLevel_Show2()
    {
        // Star pulse: it grows at 3.4 per second while fading in toward half opacity, then fades
        // at 1 per second while shrinking at 1.36 per second. From alpha 0 and scale 1, the first
        // step takes 0.2 s and lands on 1.68, and the second takes 0.5 s to return to 1.
        GameObject LV_star2_Show = GameObject.Find("LV_star2");
        switch (nCaseUpdateLevel_Show2)
        {
            case 0:
                if (LV_star2_Show.GetComponent<SpriteRenderer>().color.a < 0.5f)
                {
                    LV_star2_Show.GetComponent<SpriteRenderer>().color = new Color(LV_star2_Show.GetComponent<SpriteRenderer>().color.r, LV_star2_Show.GetComponent<SpriteRenderer>().color.g, LV_star2_Show.GetComponent<SpriteRenderer>().color.b, LV_star2_Show.GetComponent<SpriteRenderer>().color.a + (Time.deltaTime * 2.5f));
                    LV_star2_Show.transform.localScale = LV_star2_Show.transform.localScale + new Vector3(Time.deltaTime * 3.4f, Time.deltaTime * 3.4f, 0f);
                }
                else
                {
                    LV_star2_Show.GetComponent<SpriteRenderer>().color = new Color(LV_star2_Show.GetComponent<SpriteRenderer>().color.r, LV_star2_Show.GetComponent<SpriteRenderer>().color.g, LV_star2_Show.GetComponent<SpriteRenderer>().color.b, 0.5f);
                    LV_star2_Show.transform.localScale = new Vector3(1.68f, 1.68f, 1);
                    nCaseUpdateLevel_Show2 = 1;
                }
                break;
            case 1:
                if (LV_star2_Show.GetComponent<SpriteRenderer>().color.a > 0f)
                {
                    LV_star2_Show.GetComponent<SpriteRenderer>().color = new Color(LV_star2_Show.GetComponent<SpriteRenderer>().color.r, LV_star2_Show.GetComponent<SpriteRenderer>().color.g, LV_star2_Show.GetComponent<SpriteRenderer>().color.b, LV_star2_Show.GetComponent<SpriteRenderer>().color.a - (Time.deltaTime * 1f));
                    LV_star2_Show.transform.localScale = LV_star2_Show.transform.localScale - new Vector3(Time.deltaTime * 1.36f, Time.deltaTime * 1.36f, 0f);
                }
                else
                {
                    LV_star2_Show.GetComponent<SpriteRenderer>().color = new Color(LV_star2_Show.GetComponent<SpriteRenderer>().color.r, LV_star2_Show.GetComponent<SpriteRenderer>().color.g, LV_star2_Show.GetComponent<SpriteRenderer>().color.b, 0f);
                    LV_star2_Show.transform.localScale = new Vector3(1f, 1f, 1f);
                    nCaseUpdateLevel_Show2 = 2;
                }
                break;
            case 2:
                break;
        }
    }
    /// <summary>
    /// 活动结束--军阶背景增加显示一个延时操作，看花哨一点
    /// </summary>
    void UpdateLevel_Show3()
    {
        // Shine: reset to alpha 0 and scale 0.17, then it grows by 4.15 per second while fading
        // in, reaching scale 1 after 0.2 s. It then fades out over 1 s while shrinking by 0.83,
        // back to 0.17.
        GameObject shine_LV_show = GameObject.Find("shine_LV");
        switch (nCaseUpdateLevel_Show3)
        {
            case 0:
                GameObject.Find("shine_LV").GetComponent<SpriteRenderer>().color = new Color(GameObject.Find("shine_LV").GetComponent<SpriteRenderer>().color.r, GameObject.Find("shine_LV").GetComponent<SpriteRenderer>().color.g, GameObject.Find("shine_LV").GetComponent<SpriteRenderer>().color.b, 0f);

                shine_LV_show.transform.localScale = new Vector3(0.17f, 0.17f, 1f);
                nCaseUpdateLevel_Show3 = 1;
                break;
            case 1:
                if (shine_LV_show.GetComponent<SpriteRenderer>().color.a < 1)
                {
                    shine_LV_show.GetComponent<SpriteRenderer>().color = new Color(shine_LV_show.GetComponent<SpriteRenderer>().color.r, shine_LV_show.GetComponent<SpriteRenderer>().color.g, shine_LV_show.GetComponent<SpriteRenderer>().color.b, shine_LV_show.GetComponent<SpriteRenderer>().color.a + (Time.deltaTime * 5));
                    shine_LV_show.transform.localScale = shine_LV_show.transform.localScale + new Vector3(Time.deltaTime * 4.15f, Time.deltaTime * 4.15f, 0f);
                }
                else
                {
                    shine_LV_show.GetComponent<SpriteRenderer>().color = new Color(shine_LV_show.GetComponent<SpriteRenderer>().color.r, shine_LV_show.GetComponent<SpriteRenderer>().color.g, shine_LV_show.GetComponent<SpriteRenderer>().color.b, 1f);
                    shine_LV_show.transform.localScale = new Vector3(1f, 1f, 1f);
                    nCaseUpdateLevel_Show3 = 2;
                }
                break;
            case 2:
                if (shine_LV_show.GetComponent<SpriteRenderer>().color.a > 0)
                {
                    shine_LV_show.GetComponent<SpriteRenderer>().color = new Color(shine_LV_show.GetComponent<SpriteRenderer>().color.r, shine_LV_show.GetComponent<SpriteRenderer>().color.g, shine_LV_show.GetComponent<SpriteRenderer>().color.b, shine_LV_show.GetComponent<SpriteRenderer>().color.a - (Time.deltaTime * 1f));
                    shine_LV_show.transform.localScale = shine_LV_show.transform.localScale - new Vector3(Time.deltaTime * 0.83f, Time.deltaTime * 0.83f, 0f);
                }
                else
                {
                    shine_LV_show.GetComponent<SpriteRenderer>().color = new Color(shine_LV_show.GetComponent<SpriteRenderer>().color.r, shine_LV_show.GetComponent<SpriteRenderer>().color.g, shine_LV_show.GetComponent<SpriteRenderer>().color.b, 0f);
                    shine_LV_show.transform.localScale = new Vector3(0.17f, 0.17f, 1f);
                    // The level-up path ends here. Setting boolUpdateLevel_Show stops case 7 from
                    // calling any of the four level methods again.
                    boolUpdateLevel_Show = true;
                    nCaseUpdateLevel_Show3 = 3;
                }
                break;
            case 3:
                break;
        }
    }
    /// <summary>
    /// 活动结束--军阶增加提示字样
    /// </summary>
    void UpdateLevel_Show4()
    {

        // level_up caption: after one setup frame it fades in at 3.333 per second while rising 2.5
        // units per second, taking about 0.3 s. It then holds for 0.2 s and fades out at 1.667 per
        // second while growing, taking about 0.6 s.
        GameObject level_up_show = GameObject.Find("level_up");
        switch (nCaseUpdateLevel_Show4)
        {
            case -1://重播情况下的

                nIndexAni_Show4 = 1;
                fTime_Show4 = Time.time;
                nCaseUpdateLevel_Show4 = 0;
                break;
            case 0:

                // Time.time minus a stamp taken on an earlier frame cannot be negative, so this
                // step only sets the alpha to 0 and moves on.
                if (Time.time - fTime_Show4 >= 0f)
                {
                    GameObject.Find("level_up").GetComponent<SpriteRenderer>().color = new Color(GameObject.Find("level_up").GetComponent<SpriteRenderer>().color.r, GameObject.Find("level_up").GetComponent<SpriteRenderer>().color.g, GameObject.Find("level_up").GetComponent<SpriteRenderer>().color.b, 0f);
                    nCaseUpdateLevel_Show4 = 1;
                }
                break;
            case 1:
                if (level_up_show.GetComponent<SpriteRenderer>().color.a < 1f)
                {
                    level_up_show.GetComponent<SpriteRenderer>().color = new Color(level_up_show.GetComponent<SpriteRenderer>().color.r, level_up_show.GetComponent<SpriteRenderer>().color.g, level_up_show.GetComponent<SpriteRenderer>().color.b, level_up_show.GetComponent<SpriteRenderer>().color.a + (Time.deltaTime * 3.333f));
                    level_up_show.transform.position = level_up_show.transform.position + new Vector3(0f, Time.deltaTime * 2.5f, 0f);
                }
                else
                {
                    level_up_show.GetComponent<SpriteRenderer>().color = new Color(level_up_show.GetComponent<SpriteRenderer>().color.r, level_up_show.GetComponent<SpriteRenderer>().color.g, level_up_show.GetComponent<SpriteRenderer>().color.b, 1f);
                    fTime_Show4 = Time.time;
                    // At full opacity the caption is snapped to y 0.75, however far it rose.
                    level_up_show.transform.position = new Vector3(level_up_show.transform.position.x, 0.75f, level_up_show.transform.position.z);
                    nCaseUpdateLevel_Show4 = 2;
                }
                break;
            case 2:
                if (Time.time - fTime_Show4 >= 0.2f)
                {
                    nCaseUpdateLevel_Show4 = 3;
                }
                break;
            case 3:
                if (level_up_show.GetComponent<SpriteRenderer>().color.a > 0)
                {
                    level_up_show.GetComponent<SpriteRenderer>().color = new Color(level_up_show.GetComponent<SpriteRenderer>().color.r, level_up_show.GetComponent<SpriteRenderer>().color.g, level_up_show.GetComponent<SpriteRenderer>().color.b, level_up_show.GetComponent<SpriteRenderer>().color.a - (Time.deltaTime * 1.667f));
                    level_up_show.transform.localScale = level_up_show.transform.localScale + new Vector3(Time.deltaTime * 1.667f, Time.deltaTime * 1.667f, 0f);
                }
                else
                {
                    level_up_show.GetComponent<SpriteRenderer>().color = new Color(level_up_show.GetComponent<SpriteRenderer>().color.r, level_up_show.GetComponent<SpriteRenderer>().color.g, level_up_show.GetComponent<SpriteRenderer>().color.b, 0f);
                    level_up_show.transform.localScale = new Vector3(2f, 2f, 1f);
                    nCaseUpdateLevel_Show4 = 4;
                    // Clearing nIndexAni_Show4 lets case 7 resume UpdateLevel_Show,
                    // UpdateLevel_Show2 and UpdateLevel_Show3 on the next frame.
                    nIndexAni_Show4 = 0;
                }
                break;
            case 4:
                break;
        }
    }

    //发起对战--------------------胜负平
    void vsFriend(int nResult, int nIndexVs2)
    {
        // Posts this player's match record. Case 0 builds the URL and starts the WWW; case 1 polls
        // it on later frames. nResult is mResult, and nIndexVs2 is the source value chosen in
        // Update.
        switch (nCasevsFriend)
        {
            case 0:
                // userID follows urlvsFriend directly, with no parameter name added here;
                // friendId, result and source follow as named parameters.
                wwwvsFriend = new WWW(GARLENOR_tools.allStrWWW + GARLENOR_tools.urlvsFriend + GARLENOR_tools.userID + "&friendId=" + GARLENOR_tools.matchUserID + "&result=" + nResult + "&source=" + nIndexVs2);

                Debug.Log("wwwvsFriend.url==00==" + wwwvsFriend.url);
                // The start time is taken from Time.fixedTime, and case 1 measures the 15 s limit
                // against that same clock.
                nTimevsFriend = Time.fixedTime;
                nCasevsFriend = 1;
                break;
            case 1:
                // Timeout is tested first, then error, then isDone. Each outcome resets
                // nCasevsFriend and clears boolvsFriend, and a failure creates failedDialog only
                // if none is held.
                if (((Time.fixedTime - nTimevsFriend) > fTimeCountvsFriend))//超时
                {
                    nCasevsFriend = 0;
                    boolvsFriend = false;
                    if (failedDialogObj == null)
                    {
                        failedDialogObj = (GameObject)Instantiate(Resources.Load("failedDialog"));
                    }

                }
                else if (wwwvsFriend.error != null)
                {
                    nCasevsFriend = 0;
                    boolvsFriend = false;
                    if (failedDialogObj == null)
                    {
                        failedDialogObj = (GameObject)Instantiate(Resources.Load("failedDialog"));
                    }
                }
                else if (wwwvsFriend.isDone)
                {
                    string strServerList = wwwvsFriend.text;
                    // The response text is parsed into jd_vsFriend with LitJson's JsonMapper.
                    jd_vsFriend = JsonMapper.ToObject<JsonData>(strServerList);
                    Debug.Log("strServerList==GonggaoList====" + strServerList);
                    boolvsFriend = false;
                    nCasevsFriend = 0;
                }
                break;
        }
    }

    //发起对战--------------------胜负平
    void vsFriend2(int nResult, int nIndexVs2)
    {
        // Same routine as vsFriend for the AI's side of the record. Its own state fields let both
        // requests be pending at once.
        switch (nCasevsFriend2)
        {
            case 0:
                // userID and matchUserID swap places, so the record is filed under the AI's id
                // with this player as friendId.
                wwwvsFriend2 = new WWW(GARLENOR_tools.allStrWWW + GARLENOR_tools.urlvsFriend + GARLENOR_tools.matchUserID + "&friendId=" + GARLENOR_tools.userID + "&result=" + nResult + "&source=" + nIndexVs2);

                Debug.Log("wwwvsFriend2.url====" + wwwvsFriend2.url);
                nTimevsFriend2 = Time.fixedTime;
                nCasevsFriend2 = 1;
                break;
            case 1:
                if (((Time.fixedTime - nTimevsFriend2) > fTimeCountvsFriend2))//超时
                {
                    nCasevsFriend2 = 0;
                    boolvsFriend2 = false;
                    if (failedDialogObj == null)
                    {
                        failedDialogObj = (GameObject)Instantiate(Resources.Load("failedDialog"));
                    }

                }
                else if (wwwvsFriend2.error != null)
                {
                    nCasevsFriend2 = 0;
                    boolvsFriend2 = false;
                    if (failedDialogObj == null)
                    {
                        failedDialogObj = (GameObject)Instantiate(Resources.Load("failedDialog"));
                    }
                }
                else if (wwwvsFriend2.isDone)
                {
                    string strServerList = wwwvsFriend2.text;
                    jd_vsFriend2 = JsonMapper.ToObject<JsonData>(strServerList);
                    Debug.Log("strServerList==GonggaoList====" + strServerList);
                    boolvsFriend2 = false;
                    nCasevsFriend2 = 0;
                }
                break;
        }
    }

    //获取好友信息
    void GetFriendsMSG(int nextCase)
    {
        // Reloads GARLENOR_tools.allFriendsList for this user. It is called each frame while nCase
        // is 9, and sets nCase to nextCase on success, error or timeout.
        switch (nCaseGetFriendsMSG)
        {
            case 0:
                wwwGetFriendsMSG = new WWW(GARLENOR_tools.allStrWWW + GARLENOR_tools.urlGetFriendsMSG + GARLENOR_tools.userID);
                Debug.Log("wwwGetFriendsMSG.url====" + wwwGetFriendsMSG.url);
                // After a successful AddFriend the loading dialog from that request is still held,
                // so this check reuses it rather than creating a second one.
                if (loadingDialogObj == null)
                {
                    loadingDialogObj = (GameObject)Instantiate(Resources.Load("loading"));
                }
                nTimeGetFriendsMSG = Time.fixedTime;
                nCaseGetFriendsMSG = 1;
                break;
            case 1:
                // On timeout or error the list is left unchanged, the loading dialog is removed
                // and failedDialog is shown.
                if (((Time.fixedTime - nTimeGetFriendsMSG) > fTimeCountGetFriendsMSG))//超时
                {
                    nCaseGetFriendsMSG = 0;
                    nCase = nextCase;
                    if (loadingDialogObj != null)
                    {
                        Destroy(loadingDialogObj);
                    }
                    if (failedDialogObj == null)
                    {
                        failedDialogObj = (GameObject)Instantiate(Resources.Load("failedDialog"));
                    }
                }
                else if (wwwGetFriendsMSG.error != null)
                {
                    nCaseGetFriendsMSG = 0;
                    nCase = nextCase;
                    if (loadingDialogObj != null)
                    {
                        Destroy(loadingDialogObj);
                    }
                    if (failedDialogObj == null)
                    {
                        failedDialogObj = (GameObject)Instantiate(Resources.Load("failedDialog"));
                    }
                }
                else if (wwwGetFriendsMSG.isDone)
                {
                    string strServerList = wwwGetFriendsMSG.text;
                    // The whole response is read as a JSON array; JsonMapper.ToObject<JsonData[]>
                    // gives one JsonData per friend.
                    jd_GetFriendsMSG = JsonMapper.ToObject<JsonData[]>(strServerList);
                    Debug.Log("strServerList==GonggaoList====" + strServerList);
                    if (loadingDialogObj != null)
                    {
                        Destroy(loadingDialogObj);
                    }

                    // The list is replaced with a new empty one before filling, so an empty array
                    // leaves no friends at all.
                    GARLENOR_tools.allFriendsList = new List<GARLENOR_FriendsData>();
                    if (jd_GetFriendsMSG.Length > 0)
                    {
                        GARLENOR_FriendsData temp = new GARLENOR_FriendsData();
                        for (int i = 0; i < jd_GetFriendsMSG.Length; i++)
                        {
                            temp = new GARLENOR_FriendsData();
                            temp.userID = jd_GetFriendsMSG[i]["userId"].ToString();

                            // Each null or empty field gets a default: an empty nickname, and "0"
                            // for gold, headID, isNew, experience and each win, draw and loss
                            // count. userId is read without a default.
                            if (jd_GetFriendsMSG[i]["nickname"] == null || jd_GetFriendsMSG[i]["nickname"].ToString().Equals(string.Empty))
                            {
                                temp.fNickName = string.Empty;
                            }
                            else
                            {
                                temp.fNickName = jd_GetFriendsMSG[i]["nickname"].ToString();
                            }
                            if (jd_GetFriendsMSG[i]["gold"] == null || jd_GetFriendsMSG[i]["gold"].ToString().Equals(string.Empty))
                            {
                                temp.fGold = "0";
                            }
                            else
                            {
                                temp.fGold = jd_GetFriendsMSG[i]["gold"].ToString();
                            }
                            if (jd_GetFriendsMSG[i]["headID"] == null || jd_GetFriendsMSG[i]["headID"].ToString().Equals(string.Empty))
                            {
                                temp.fHeadID = "0";
                            }
                            else
                            {
                                temp.fHeadID = jd_GetFriendsMSG[i]["headID"].ToString();
                            }
                            if (jd_GetFriendsMSG[i]["isNew"] == null || jd_GetFriendsMSG[i]["isNew"].ToString().Equals(string.Empty))
                            {
                                temp.fIsNew = "0";
                            }
                            else
                            {
                                temp.fIsNew = jd_GetFriendsMSG[i]["isNew"].ToString();
                            }

                            if (jd_GetFriendsMSG[i]["experience"] == null || jd_GetFriendsMSG[i]["experience"].ToString().Equals(string.Empty))
                            {
                                temp.fTotalExp = "0";
                            }
                            else
                            {
                                temp.fTotalExp = jd_GetFriendsMSG[i]["experience"].ToString();
                            }

                            if (jd_GetFriendsMSG[i]["draw"] == null || jd_GetFriendsMSG[i]["draw"].ToString().Equals(string.Empty))
                            {
                                temp.fTotalDraw = "0";
                            }
                            else
                            {
                                temp.fTotalDraw = jd_GetFriendsMSG[i]["draw"].ToString();
                            }
                            if (jd_GetFriendsMSG[i]["lost"] == null || jd_GetFriendsMSG[i]["lost"].ToString().Equals(string.Empty))
                            {
                                temp.fTotalLose = "0";
                            }
                            else
                            {
                                temp.fTotalLose = jd_GetFriendsMSG[i]["lost"].ToString();
                            }
                            if (jd_GetFriendsMSG[i]["win"] == null || jd_GetFriendsMSG[i]["win"].ToString().Equals(string.Empty))
                            {
                                temp.fTotalWin = "0";
                            }
                            else
                            {
                                temp.fTotalWin = jd_GetFriendsMSG[i]["win"].ToString();
                            }
                            if (jd_GetFriendsMSG[i]["youdraw"] == null || jd_GetFriendsMSG[i]["youdraw"].ToString().Equals(string.Empty))
                            {
                                temp.fYouDraw = "0";
                            }
                            else
                            {
                                temp.fYouDraw = jd_GetFriendsMSG[i]["youdraw"].ToString();
                            }
                            if (jd_GetFriendsMSG[i]["youlost"] == null || jd_GetFriendsMSG[i]["youlost"].ToString().Equals(string.Empty))
                            {
                                temp.fYouLose = "0";
                            }
                            else
                            {
                                temp.fYouLose = jd_GetFriendsMSG[i]["youlost"].ToString();
                            }
                            if (jd_GetFriendsMSG[i]["youwin"] == null || jd_GetFriendsMSG[i]["youwin"].ToString().Equals(string.Empty))
                            {
                                temp.fYouWin = "0";
                            }
                            else
                            {
                                temp.fYouWin = jd_GetFriendsMSG[i]["youwin"].ToString();
                            }

                            GARLENOR_tools.allFriendsList.Add(temp);
                        }
                    }
                    // Resetting the step means a later visit to nCase 9 sends a fresh request.
                    nCaseGetFriendsMSG = 0;
                    nCase = nextCase;
                }
                break;
        }
    }

    //A方加B方为好友的request
    void AddFriend(int nextCase)
    {
        // Sends a friend request from userID to matchUserID; it is called each frame while nCase
        // is 8.
        switch (nCaseAddFriend)
        {
            case 0:
                wwwAddFriend = new WWW(GARLENOR_tools.allStrWWW + GARLENOR_tools.urlAddFriend + GARLENOR_tools.userID + "&friendId=" + GARLENOR_tools.matchUserID);
                Debug.Log("wwwAddFriend.url====" + wwwAddFriend.url);
                if (loadingDialogObj == null)
                {
                    loadingDialogObj = (GameObject)Instantiate(Resources.Load("loading"));
                }
                nTimeAddFriend = Time.fixedTime;
                nCaseAddFriend = 1;
                break;
            case 1:
                // Every failure returns to nCase 7 with the loading dialog removed and
                // addFailTongji shown: a timeout, a network error, or a non-zero errorNo.
                // boolClickFriend stays set, so the add button remains unavailable.
                if (((Time.fixedTime - nTimeAddFriend) > fTimeCountAddFriend))//超时
                {
                    nCaseAddFriend = 0;
                    nCase = 7;
                    if (loadingDialogObj != null)
                    {
                        Destroy(loadingDialogObj);
                    }
                    if (addFailTongjiObj == null)
                    {
                        addFailTongjiObj = (GameObject)Instantiate(Resources.Load("addFailTongji"));
                    }
                }
                else if (wwwAddFriend.error != null)
                {
                    nCaseAddFriend = 0;
                    nCase = 7;
                    if (loadingDialogObj != null)
                    {
                        Destroy(loadingDialogObj);
                    }
                    if (addFailTongjiObj == null)
                    {
                        addFailTongjiObj = (GameObject)Instantiate(Resources.Load("addFailTongji"));
                    }
                }
                else if (wwwAddFriend.isDone)
                {
                    string strServerList = wwwAddFriend.text;
                    jd_AddFriend = JsonMapper.ToObject<JsonData>(strServerList);
                    Debug.Log("strServerList==GonggaoList====" + strServerList);
                    // Success means errorNo "0". It moves on to nextCase, 9, to reload the friend
                    // list and shows addsucessTongji, leaving the loading dialog for
                    // GetFriendsMSG.
                    if (jd_AddFriend["errorNo"].ToString().Equals("0"))
                    {
                        nCaseAddFriend = 0;
                        nCase = nextCase;
                        if (addsucessTongjiObj == null)
                        {
                            addsucessTongjiObj = (GameObject)Instantiate(Resources.Load("addsucessTongji"));
                        }
                    }
                    else
                    {
                        nCaseAddFriend = 0;
                        nCase = 7;
                        if (loadingDialogObj != null)
                        {
                            Destroy(loadingDialogObj);
                        }

                        if (addFailTongjiObj == null)
                        {
                            addFailTongjiObj = (GameObject)Instantiate(Resources.Load("addFailTongji"));
                        }
                    }
                }
                break;
        }
    }

    //获取经验的Request
    void UpdateExperience(int addExperience)
    {
        // Posts addExperience for userID. Update calls this every frame while boolUpdateExperience
        // is true; clearing that flag on any outcome also releases the level animation in case 7.
        switch (nCaseUpdateExperience)
        {
            case 0:
                // addExperience is appended straight after urlUpdateExperience, and the user goes
                // in a separate userId parameter.
                wwwUpdateExperience = new WWW(GARLENOR_tools.allStrWWW + GARLENOR_tools.urlUpdateExperience + addExperience + "&userId=" + GARLENOR_tools.userID);
                Debug.Log("wwwUpdateExperience.url====" + wwwUpdateExperience.url);
                nTimeUpdateExperience = Time.fixedTime;
                nCaseUpdateExperience = 1;
                break;
            case 1:
                if (((Time.fixedTime - nTimeUpdateExperience) > fTimeCountUpdateExperience))//超时
                {
                    nCaseUpdateExperience = 0;
                    boolUpdateExperience = false;
                    if (failedDialogObj == null)
                    {
                        failedDialogObj = (GameObject)Instantiate(Resources.Load("failedDialog"));
                    }
                }
                else if (wwwUpdateExperience.error != null)
                {
                    nCaseUpdateExperience = 0;
                    boolUpdateExperience = false;
                    if (failedDialogObj == null)
                    {
                        failedDialogObj = (GameObject)Instantiate(Resources.Load("failedDialog"));
                    }
                }
                else if (wwwUpdateExperience.isDone)
                {
                    boolUpdateExperience = false;

                    string strServerList = wwwUpdateExperience.text;
                    jd_UpdateExperience = JsonMapper.ToObject<JsonData>(strServerList);
                    Debug.Log("strServerList==GonggaoList====" + strServerList);

                    nCaseUpdateExperience = 0;
                }
                break;
        }
    }

    //更新AI获取经验+更新双方的对战关系
    void UpdateExperience2(int addExperience)
    {
        // Posts experience for the AI account. The amount comes from mResult: 5 when it is 1, 10
        // when it is 0, and 20 otherwise, matching the matchUserExperienceNum_AI increments in
        // InitDatas.
        switch (nCaseUpdateExperience2)
        {
            case 0:
                if (mResult == 1)
                {
                    wwwUpdateExperience2 = new WWW(GARLENOR_tools.allStrWWW + GARLENOR_tools.urlUpdateExperience + 5 + "&userId=" + GARLENOR_tools.matchUserID);
                }
                else if (mResult == 0)
                {
                    wwwUpdateExperience2 = new WWW(GARLENOR_tools.allStrWWW + GARLENOR_tools.urlUpdateExperience + 10 + "&userId=" + GARLENOR_tools.matchUserID);
                }
                else
                {
                    wwwUpdateExperience2 = new WWW(GARLENOR_tools.allStrWWW + GARLENOR_tools.urlUpdateExperience + 20 + "&userId=" + GARLENOR_tools.matchUserID);
                }
                Debug.Log("wwwUpdateExperience2.url====" + wwwUpdateExperience2.url);
                nTimeUpdateExperience2 = Time.fixedTime;
                nCaseUpdateExperience2 = 1;
                break;
            case 1:
                if (((Time.fixedTime - nTimeUpdateExperience2) > fTimeCountUpdateExperience2))//超时
                {
                    nCaseUpdateExperience2 = 0;
                    boolUpdateExperience2 = false;
                    if (failedDialogObj == null)
                    {
                        failedDialogObj = (GameObject)Instantiate(Resources.Load("failedDialog"));
                    }
                }
                else if (wwwUpdateExperience2.error != null)
                {
                    nCaseUpdateExperience2 = 0;
                    boolUpdateExperience2 = false;
                    if (failedDialogObj == null)
                    {
                        failedDialogObj = (GameObject)Instantiate(Resources.Load("failedDialog"));
                    }
                }
                else if (wwwUpdateExperience2.isDone)
                {
                    boolUpdateExperience2 = false;

                    string strServerList = wwwUpdateExperience2.text;
                    jd_UpdateExperience2 = JsonMapper.ToObject<JsonData>(strServerList);
                    Debug.Log("strServerList==GonggaoList====" + strServerList);

                    nCaseUpdateExperience2 = 0;
                }
                break;
        }
    }

    //天添加知识树
    void AddScore(int sgOrdz)
    {
        // Posts the total score for this user. sgOrdz 0 uses urlAddScore with packageId, addScore
        // and mode=dz; any other value uses urlAddScoreMatch with matchId=2, userId and score.
        // Both read the score from the total label when the request starts.
        switch (nCaseAddScore)
        {
            case 0:


                if (sgOrdz == 0)
                {
                    wwwAddScore = new WWW(GARLENOR_tools.allStrWWW + GARLENOR_tools.urlAddScore
                            + GARLENOR_tools.userID + "&packageId="
                            + GARLENOR_tools.questionNormalId + "&addScore="

                            + int.Parse(GameObject.Find("total").GetComponent<TextMesh>().text
                            ) + "&mode=dz");
                }
                else
                {
                    wwwAddScore = new WWW(GARLENOR_tools.allStrWWW + GARLENOR_tools.urlAddScoreMatch
                            + GARLENOR_tools.questionNormalId
                            + "&matchId=2"
                            + "&userId="
                            + GARLENOR_tools.userID
                            + "&score="
                            + int.Parse(GameObject.Find("total").GetComponent<TextMesh>().text));
                }
                Debug.Log(GARLENOR_tools.questionNormalChildId + "====wwwAddScore.url===="
                        + wwwAddScore.url);
                nTimeAddScore = Time.fixedTime;
                nCaseAddScore = 1;
                break;
            case 1:
                // Timeout, error and completion all clear bUpdateAddScore, so only one attempt is
                // made; the response text is only logged.
                if (((Time.fixedTime - nTimeAddScore) > fTimeCountAddScore))//超时
                {
                    nCaseAddScore = 0;
                    bUpdateAddScore = false;
                    if (failedDialogObj == null)
                    {
                        failedDialogObj = (GameObject)Instantiate(Resources.Load("failedDialog"));
                    }

                }
                else if (wwwAddScore.error != null)
                {
                    bUpdateAddScore = false;
                    nCaseAddScore = 0;
                    if (failedDialogObj == null)
                    {
                        failedDialogObj = (GameObject)Instantiate(Resources.Load("failedDialog"));
                    }
                }
                else if (wwwAddScore.isDone)
                {
                    bUpdateAddScore = false;
                    string strServerList = wwwAddScore.text;
                    Debug.Log("strServerList==GonggaoList====" + strServerList);
                    nCaseAddScore = 0;
                }
                break;
        }
    }

    //A-B天添加知识树   B--A天添加知识树
    void AddScore2(int sgOrdz)
    {
        // Same as AddScore, but filed under matchUserID, the AI account, with the same score and
        // the same URL choice.
        switch (nCaseAddScore2)
        {
            case 0:

                if (sgOrdz == 0)
                {
                    wwwAddScore2 = new WWW(GARLENOR_tools.allStrWWW + GARLENOR_tools.urlAddScore
                            + GARLENOR_tools.matchUserID + "&packageId="
                            + GARLENOR_tools.questionNormalId + "&addScore="

                            + int.Parse(GameObject.Find("total").GetComponent<TextMesh>().text
                            ) + "&mode=dz");
                }
                else
                {
                    wwwAddScore2 = new WWW(GARLENOR_tools.allStrWWW + GARLENOR_tools.urlAddScoreMatch
                            + GARLENOR_tools.questionNormalId
                            + "&matchId=2"
                            + "&userId="
                            + GARLENOR_tools.matchUserID
                            + "&score="
                            + int.Parse(GameObject.Find("total").GetComponent<TextMesh>().text));
                }
                Debug.Log(GARLENOR_tools.questionNormalChildId + "====wwwAddScore2.url===="
                        + wwwAddScore2.url);
                nTimeAddScore2 = Time.fixedTime;
                nCaseAddScore2 = 1;
                break;
            case 1:
                if (((Time.fixedTime - nTimeAddScore2) > fTimeCountAddScore2))//超时
                {
                    nCaseAddScore2 = 0;
                    bUpdateAddScore2 = false;
                    if (failedDialogObj == null)
                    {
                        failedDialogObj = (GameObject)Instantiate(Resources.Load("failedDialog"));
                    }
                }
                else if (wwwAddScore2.error != null)
                {
                    bUpdateAddScore2 = false;
                    nCaseAddScore2 = 0;
                    if (failedDialogObj == null)
                    {
                        failedDialogObj = (GameObject)Instantiate(Resources.Load("failedDialog"));
                    }
                }
                else if (wwwAddScore2.isDone)
                {
                    bUpdateAddScore2 = false;
                    string strServerList = wwwAddScore2.text;
                    Debug.Log("strServerList==GonggaoList====" + strServerList);
                    nCaseAddScore2 = 0;
                }
                break;
        }
    }

    /// <summary>
    /// 从战况表出来的动画效果
    /// </summary>
    void BackKeyClip()
    {
        // Called every frame in nCase 7. While bPlayBack is true it plays the cancel-button squash
        // and the quit_word slide; otherwise it holds both at rest.
        GameObject cancel = GameObject.Find("cancel");//退出
        GameObject quit_word = GameObject.Find("quit_word");//退出
        if (bPlayBack)
        {
            // quit_word gains 0.02 alpha and drops 0.01 in y each frame. From alpha 0 at y 2.75 it
            // reaches full opacity after about 50 frames, near y 2.25.
            if (quit_word.GetComponent<SpriteRenderer>().color.a < 1f)
            {
                Color temp_currentColor = quit_word.GetComponent<SpriteRenderer>().color;
                temp_currentColor.a += 0.02f;
                if (temp_currentColor.a > 1f)
                {
                    temp_currentColor.a = 1f;
                }
                quit_word.GetComponent<SpriteRenderer>().color = temp_currentColor;
                Vector3 temp_currPosition = quit_word.transform.position;
                temp_currPosition.y -= 0.01f;
                quit_word.transform.position = temp_currPosition;

            }
            // Four frame-counted steps change cancel's scale. x changes by -0.1, +0.31, -0.29,
            // +0.08 and y by +0.12, -0.34, +0.32, -0.1; both sums are zero, so the button ends at
            // the scale it started from.
            switch (nBackKeyCase)
            {
                case 0://放大过渡
                    {
                        // Each step spends one extra frame after its count is reached, just to
                        // switch step and reset the counter.
                        if (fBackKeyTimer < 5)
                        {
                            Vector3 temp_currentScale = cancel.transform.localScale;
                            temp_currentScale.x -= 0.02f;
                            temp_currentScale.y += 0.024f;
                            cancel.transform.localScale = temp_currentScale;
                            fBackKeyTimer++;
                        }
                        else
                        {
                            nBackKeyCase = 1;
                            fBackKeyTimer = 0;
                        }
                    }
                    break;
                case 1:
                    {
                        if (fBackKeyTimer < 5)
                        {
                            Vector3 temp_currentScale = cancel.transform.localScale;
                            temp_currentScale.x += 0.062f;
                            temp_currentScale.y -= 0.068f;
                            cancel.transform.localScale = temp_currentScale;
                            fBackKeyTimer++;
                        }
                        else
                        {
                            nBackKeyCase = 2;
                            fBackKeyTimer = 0;
                        }
                    }
                    break;
                case 2:
                    {
                        if (fBackKeyTimer < 15)
                        {
                            Vector3 temp_currentScale = cancel.transform.localScale;
                            temp_currentScale.x -= 0.019333333f;
                            temp_currentScale.y += 0.021333333f;
                            cancel.transform.localScale = temp_currentScale;
                            fBackKeyTimer++;
                        }
                        else
                        {
                            nBackKeyCase = 3;
                            fBackKeyTimer = 0;
                        }
                    }
                    break;
                case 3:
                    {
                        if (fBackKeyTimer < 5)
                        {
                            Vector3 temp_currentScale = cancel.transform.localScale;
                            temp_currentScale.x += 0.015999999f;
                            temp_currentScale.y -= 0.02f;
                            cancel.transform.localScale = temp_currentScale;
                            fBackKeyTimer++;
                        }
                        else
                        {
                            // Clearing bPlayBack hands over to the rest branch on the next call,
                            // which sets cancel back to exactly scale 1.
                            bPlayBack = false;
                        }
                    }
                    break;
            }
        }
        else
        {
            cancel.transform.localScale = new Vector3(1f, 1f, 1f);
            // When cancel is not selected, quit_word is hidden and parked at y 2.75, ready for the
            // next slide. While cancel stays selected it is held at full opacity.
            if (nCaseAnJian != 0)
            {
                Color temp_currentColor = quit_word.GetComponent<SpriteRenderer>().color;
                temp_currentColor.a = 0f;
                quit_word.GetComponent<SpriteRenderer>().color = temp_currentColor;
                Vector3 temp_currPosition = quit_word.transform.position;
                temp_currPosition.y = 2.75f;
                quit_word.transform.position = temp_currPosition;
            }
            else
            {
                Color temp_currentColor = quit_word.GetComponent<SpriteRenderer>().color;
                temp_currentColor.a = 1f;
                quit_word.GetComponent<SpriteRenderer>().color = temp_currentColor;
            }
        }
    }
    /// <summary>
    /// 从动画效果
    /// </summary>
    void PlayAnimAlpha_Title(GameObject go, int index)
    {
        // Fades a sprite in at 2 alpha per second while shrinking it by 4 per second. From the
        // alpha 0 and 3× scale InitDatas gives VS_win, both reach 1 after 0.5 s; the values are
        // then snapped and nCase set to index.
        if (go.GetComponent<SpriteRenderer>().color.a < 1f)
        {
            go.GetComponent<SpriteRenderer>().color = new Color(go.GetComponent<SpriteRenderer>().color.r, go.GetComponent<SpriteRenderer>().color.g, go.GetComponent<SpriteRenderer>().color.b, go.GetComponent<SpriteRenderer>().color.a + Time.deltaTime * 2f);
            go.transform.localScale = new Vector3(go.transform.localScale.x - Time.deltaTime * 4f, go.transform.localScale.y - Time.deltaTime * 4f, go.transform.localScale.z);

        }
        else
        {
            go.GetComponent<SpriteRenderer>().color = new Color(go.GetComponent<SpriteRenderer>().color.r, go.GetComponent<SpriteRenderer>().color.g, go.GetComponent<SpriteRenderer>().color.b, 1f);
            go.transform.localScale = new Vector3(1f, 1f, 1f);
            nCase = index;
        }
    }
    /// <summary>
    /// 从动画效果
    /// </summary>
    void PlayAnimAlpha(GameObject go, int index)
    {
        // TextMesh version without scaling: alpha rises 2 per second, so each label takes about
        // 0.5 s from 0 before nCase moves to index.
        if (go.GetComponent<TextMesh>().color.a < 1f)
        {
            go.GetComponent<TextMesh>().color = new Color(go.GetComponent<TextMesh>().color.r, go.GetComponent<TextMesh>().color.g, go.GetComponent<TextMesh>().color.b, go.GetComponent<TextMesh>().color.a + Time.deltaTime * 2f);

        }
        else
        {
            go.GetComponent<TextMesh>().color = new Color(go.GetComponent<TextMesh>().color.r, go.GetComponent<TextMesh>().color.g, go.GetComponent<TextMesh>().color.b, 1f);
            nCase = index;
        }
    }


    //=============================================检查角色选择是否在特殊按键上
    void CheckAllClick()
    {
        // Runs each frame in nCase 7 while no dialog is shown. It draws the four buttons for the
        // current nCaseAnJian, then handles a press on any of them; objClick holds the selected
        // button and is passed to every IsUpBtn check below.
        if (nCaseAnJian == 0)//back
        {
            objClick = GameObject.Find("cancel");
            // The again button uses frames 0 (normal) and 1 (selected) while a rematch can still
            // be asked, and frames 2 and 3 once asked or when questionNormalChildId is empty. Back
            // always uses 0 and 1, and add friend uses 0/1 or 2/3 by the InitDatas rule.
            if (!boolClickAgain && !GARLENOR_tools.questionNormalChildId.Equals(string.Empty))
            {
                GARLENOR_tools.SetAnimFrame_Button(GameObject.Find("again_normal"), "duizhantongji/again", 0);
            }
            else
            {
                GARLENOR_tools.SetAnimFrame_Button(GameObject.Find("again_normal"), "duizhantongji/again", 2);
            }

            GARLENOR_tools.SetAnimFrame_Button(GameObject.Find("back_normal"), "duizhantongji/back", 0);

            if (!isFriend && !boolClickFriend)
            {
                GARLENOR_tools.SetAnimFrame_Button(GameObject.Find("add_friend_normal"), "duizhantongji/add", 0);
            }
            else
            {
                GARLENOR_tools.SetAnimFrame_Button(GameObject.Find("add_friend_normal"), "duizhantongji/add", 2);
            }

        }
        else if (nCaseAnJian == 1)//again
        {
            objClick = GameObject.Find("again_normal");
            if (!boolClickAgain && !GARLENOR_tools.questionNormalChildId.Equals(string.Empty))
            {
                GARLENOR_tools.SetAnimFrame_Button(GameObject.Find("again_normal"), "duizhantongji/again", 1);
            }
            else
            {
                GARLENOR_tools.SetAnimFrame_Button(GameObject.Find("again_normal"), "duizhantongji/again", 3);
            }

            GARLENOR_tools.SetAnimFrame_Button(GameObject.Find("back_normal"), "duizhantongji/back", 0);

            if (!isFriend && !boolClickFriend)
            {
                GARLENOR_tools.SetAnimFrame_Button(GameObject.Find("add_friend_normal"), "duizhantongji/add", 0);
            }
            else
            {
                GARLENOR_tools.SetAnimFrame_Button(GameObject.Find("add_friend_normal"), "duizhantongji/add", 2);
            }
        }
        else if (nCaseAnJian == 2)//back
        {
            objClick = GameObject.Find("back_normal");
            if (!boolClickAgain && !GARLENOR_tools.questionNormalChildId.Equals(string.Empty))
            {
                GARLENOR_tools.SetAnimFrame_Button(GameObject.Find("again_normal"), "duizhantongji/again", 0);
            }
            else
            {
                GARLENOR_tools.SetAnimFrame_Button(GameObject.Find("again_normal"), "duizhantongji/again", 2);
            }

            GARLENOR_tools.SetAnimFrame_Button(GameObject.Find("back_normal"), "duizhantongji/back", 1);

            if (!isFriend && !boolClickFriend)
            {
                GARLENOR_tools.SetAnimFrame_Button(GameObject.Find("add_friend_normal"), "duizhantongji/add", 0);
            }
            else
            {
                GARLENOR_tools.SetAnimFrame_Button(GameObject.Find("add_friend_normal"), "duizhantongji/add", 2);
            }
        }
        else if (nCaseAnJian == 3)//加好友
        {
            objClick = GameObject.Find("add_friend_normal");
            if (!boolClickAgain && !GARLENOR_tools.questionNormalChildId.Equals(string.Empty))
            {
                GARLENOR_tools.SetAnimFrame_Button(GameObject.Find("again_normal"), "duizhantongji/again", 0);
            }
            else
            {
                GARLENOR_tools.SetAnimFrame_Button(GameObject.Find("again_normal"), "duizhantongji/again", 2);
            }

            GARLENOR_tools.SetAnimFrame_Button(GameObject.Find("back_normal"), "duizhantongji/back", 0);

            if (!isFriend && !boolClickFriend)
            {
                GARLENOR_tools.SetAnimFrame_Button(GameObject.Find("add_friend_normal"), "duizhantongji/add", 1);
            }
            else
            {
                GARLENOR_tools.SetAnimFrame_Button(GameObject.Find("add_friend_normal"), "duizhantongji/add", 3);
            }

        }

        //退出
        int result = GARLENOR_tools.IsUpBtn(GameObject.Find("cancel"), objClick);
        int n_result = result;
        // n_result always equals result here, so each button acts only when IsUpBtn returns 2.
        if (result != 0 && n_result == 2)
        {
            // Cancel behaves like Escape in Update: it sends 21010 with userID + 0 and uses the
            // same scene choice.
            mGARLENOR_ServerControl_All.SendMsg(21010, GARLENOR_tools.userID + 0);

            if (GARLENOR_tools.questionNormalChildId.Equals(string.Empty))
            {
                GARLENOR_tools.nameCurentScene = "FW_RealMatchScene";
                Application.LoadLevel("FW_RealMatchScene");
            }
            else
            {
                GARLENOR_tools.nameCurentScene = "FW_ChoiceChildPacketTypeScene";
                Application.LoadLevel("FW_ChoiceChildPacketTypeScene");
            }
        }
        //再来一局
        int result_2 = GARLENOR_tools.IsUpBtn(GameObject.Find("again_normal"), objClick);
        n_result = result_2;
        if (result_2 != 0 && n_result == 2)
        {
            // A rematch can be asked only once: boolClickAgain blocks repeats, and an empty
            // questionNormalChildId blocks it entirely.
            if (!boolClickAgain && !GARLENOR_tools.questionNormalChildId.Equals(string.Empty))
            {
                if (!GARLENOR_tools.isAI)
                {
                    if (yaoqingdaojishiDialog == null)
                    {
                        yaoqingdaojishiDialog = (GameObject)Instantiate(Resources.Load("yaoqingdaojishi", typeof(GameObject)));
                    }
                    // Against a person, the invitation goes to the server as 21004 and the
                    // yaoqingdaojishi dialog appears.
                    mGARLENOR_ServerControl_All.SendMsg(21004);
                    boolClickAgain = true;
                }
                else
                {
                    if (yaoqingdaojishiDialog == null)
                    {
                        yaoqingdaojishiDialog = (GameObject)Instantiate(Resources.Load("yaoqingdaojishi", typeof(GameObject)));
                    }
                    boolClickAgain = true;
                    // Against the AI the reply is simulated. Random.Range(0, 100) gives 0 to 99,
                    // so 0 to 19, a 20% chance, means refusal and the rest means acceptance.
                    int randomAgree = UnityEngine.Random.Range(0, 100);
                    if (randomAgree < 20)
                    {
                        statusOK_AI = 0;
                    }
                    else
                    {
                        statusOK_AI = 1;
                    }
                    // The int overload of Random.Range excludes its upper bound, so the AI replies
                    // after 1, 2, 3 or 4 seconds, timed with Time.time in case 7 of Update.
                    int n_time = UnityEngine.Random.Range(1, 5);
                    waitCountTime_AI = n_time;
                    beginWaitTime_AI = Time.time;
                }
            }
        }

        //返回
        int result_3 = GARLENOR_tools.IsUpBtn(GameObject.Find("back_normal"), objClick);
        n_result = result_3;
        if (result_3 != 0 && n_result == 2)//back
        {
            mGARLENOR_ServerControl_All.SendMsg(21010, GARLENOR_tools.userID + 0);
            if (GARLENOR_tools.questionNormalChildId.Equals(string.Empty))
            {
                GARLENOR_tools.nameCurentScene = "FW_RealMatchScene";
                Application.LoadLevel("FW_RealMatchScene");
            }
            else
            {
                GARLENOR_tools.nameCurentScene = "FW_ChoiceChildPacketTypeScene";
                Application.LoadLevel("FW_ChoiceChildPacketTypeScene");
            }
        }
        //加好友
        int result_4 = GARLENOR_tools.IsUpBtn(GameObject.Find("add_friend_normal"), objClick);
        n_result = result_4;
        // Add friend also requires that the opponent is not a friend and no request was sent.
        // nCase 8 then runs AddFriend from the next Update.
        if (result_4 != 0 && n_result == 2 && !isFriend && !boolClickFriend)
        {
            boolClickFriend = true;
            nCase = 8;
        }
    }
    /// <summary>
    /// Moves the selection off buttons that cannot be used, in a fixed order: 0 becomes 1, then 1
    /// becomes 2 when no rematch is possible, then 3 becomes 2 when no friend can be added. Because
    /// the checks run in sequence, a selection of 0 with no rematch ends on 2 in a single call.
    /// </summary>
    public void CheckGameIndexAndUpdate()
    {
        if (nCaseAnJian == 0)
        {
            nCaseAnJian = 1;
            UpdateCursorPosition();
        }
        if (!boolClickAgain && !GARLENOR_tools.questionNormalChildId.Equals(string.Empty))
        {

        }
        else
        {
            if (nCaseAnJian == 1)
            {
                nCaseAnJian = 2;
                UpdateCursorPosition();
            }
        }
        if (!isFriend && !boolClickFriend)
        {

        }
        else
        {
            if (nCaseAnJian == 3)
            {
                nCaseAnJian = 2;
                UpdateCursorPosition();
            }
        }

    }

    /// <summary>
    ///  添加提示信息,鼠标位置，做加一步计算
    /// </summary>
    public void UpdateNCase()
    {
        // Arrow-key movement over the buttons available right now; back, 2, is always in the set.
        // Case a, with all three available: left cycles 3, 2, 1 and wraps to 3, and right runs the
        // other way. Up and down only refresh the cursor.
        if (!boolClickAgain && !GARLENOR_tools.questionNormalChildId.Equals(string.Empty) && !isFriend && !boolClickFriend)//a:没有再来一局信息、没有加好友信息、没有Replay信息--只有左右键盘
        {
            //键左
            if (isLeftKeyDown)
            {
                if (nCaseAnJian != 0)
                {
                    if (nCaseAnJian == 1)
                    {
                        nCaseAnJian = 3;
                    }
                    else
                    {
                        nCaseAnJian--;
                    }
                }
                Debug.Log("1111111111nCaseAnJian==" + nCaseAnJian);
                UpdateCursorPosition();
            }
            if (isUpKeyDown)
            {
                UpdateCursorPosition();
            }
            //键右
            if (isRightKeyDown)
            {
                if (nCaseAnJian != 0)
                {
                    if (nCaseAnJian == 3)
                    {
                        nCaseAnJian = 1;
                    }
                    else
                    {
                        nCaseAnJian++;
                    }
                }
                UpdateCursorPosition();
            }
            if (isDownKeyDown)
            {
                UpdateCursorPosition();
            }
        }
        else if (!isFriend && !boolClickFriend)//b:没有再来一局信息、没有加好友信息--左--只有左右键盘、右--
        {
            //键左
            if (isLeftKeyDown)
            {
                // Case b, no rematch but a friend can be added: left and right both toggle between
                // 2 and 3, and any other non-zero value goes to 2.
                if (nCaseAnJian != 0)
                {
                    if (nCaseAnJian == 2)
                    {
                        nCaseAnJian = 3;
                    }
                    else
                    {
                        nCaseAnJian = 2;
                    }
                }
                Debug.Log("1111111111nCaseAnJian==" + nCaseAnJian);
                UpdateCursorPosition();
            }
            if (isUpKeyDown)
            {
                UpdateCursorPosition();
            }
            //键右
            if (isRightKeyDown)
            {
                if (nCaseAnJian != 0)
                {
                    if (nCaseAnJian == 2)
                    {
                        nCaseAnJian = 3;
                    }
                    else
                    {
                        nCaseAnJian = 2;
                    }
                }
                UpdateCursorPosition();
            }
            if (isDownKeyDown)
            {
                UpdateCursorPosition();
            }
        }
        else if (!boolClickAgain && !GARLENOR_tools.questionNormalChildId.Equals(string.Empty))//c:没有再来一局信息、没有Replay信息--左--没有加好友键屏蔽的左右，右--左、加好友
        {
            //键左
            if (isLeftKeyDown)
            {
                // Case c, a rematch is possible but no friend can be added: both keys toggle
                // between 1 and 2, and any other non-zero value goes to 2.
                if (nCaseAnJian != 0)
                {
                    if (nCaseAnJian == 2)
                    {
                        nCaseAnJian = 1;
                    }
                    else
                    {
                        nCaseAnJian = 2;
                    }
                }
                Debug.Log("1111111111nCaseAnJian==" + nCaseAnJian);
                UpdateCursorPosition();
            }
            if (isUpKeyDown)
            {
                UpdateCursorPosition();
            }
            //键右
            if (isRightKeyDown)
            {
                if (nCaseAnJian != 0)
                {
                    if (nCaseAnJian == 2)
                    {
                        nCaseAnJian = 1;
                    }
                    else
                    {
                        nCaseAnJian = 2;
                    }
                }
                UpdateCursorPosition();
            }
            if (isDownKeyDown)
            {
                UpdateCursorPosition();
            }
        }
        else//d:不能再来一局、不能加好友--只有返回键
        {
            //键左
            if (isLeftKeyDown)
            {
                // Case d, only back is available: both keys set any non-zero selection to 2.
                if (nCaseAnJian != 0)
                {
                    nCaseAnJian = 2;
                }
                Debug.Log("1111111111nCaseAnJian==" + nCaseAnJian);
                UpdateCursorPosition();
            }
            if (isUpKeyDown)
            {
                UpdateCursorPosition();
            }
            //键右
            if (isRightKeyDown)
            {
                if (nCaseAnJian != 0)
                {
                    nCaseAnJian = 2;
                }
                UpdateCursorPosition();
            }
            if (isDownKeyDown)
            {
                UpdateCursorPosition();
            }
        }
        //键返回-加一个过度动画
        if (nCaseAnJian == 0 && !bPlayBack)
        {
            // A selection of 0, cancel, starts the BackKeyClip animation once; bPlayBack stays
            // true until that animation completes its last step.
            bPlayBack = true;
            nBackKeyCase = 0;
            fBackKeyTimer = 0;
        }
    }

    //更新角色位置
    public void UpdateCursorPosition()
    {
        // Each value from 0 to 10 leads to AllNoBeChoose. The highlight the player sees is redrawn
        // from nCaseAnJian by CheckAllClick on the next frame.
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

    //键盘按键处理
    public void SetKeyDown()
    {
        // Acts on key release, one key per frame, with the else-if chain giving left priority over
        // right, up and down. Only the chosen direction flag is set, so UpdateNCase sees a single
        // direction, and the move sound plays afterwards.
        if (Input.GetKeyUp(KeyCode.LeftArrow))
        {
            isLeftKeyDown = true;
            isRightKeyDown = false;
            isUpKeyDown = false;
            isDownKeyDown = false;
            preTime = Time.fixedTime;


            UpdateNCase();
            GARLENOR_tools.SoundPlay("Sound/move", false, GameObject.Find("uis"), 1);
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

        }
    }

    private void AllNoBeChoose()
    {
    }
}

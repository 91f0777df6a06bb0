using UnityEngine;
using LitJson;
using System.Timers;
using System.Collections.Generic;
using System;

public class GARLENOR_HaoyouItemControl1105 : MonoBehaviour
{
    public int nCase = 0;
    public int nCaseFriends = 0;
    private GameObject loadingDialogObj;

    public GameObject failedDialogObj;
    public List<GameObject> friendsList;
    public List<GARLENOR_FriendsData> newfriendsList;
    private GARLENOR_ServerControl_All mGARLENOR_ServerControl_All;
    int connectTimes = 0;

    private int nIndexLine = 0;
    private bool bPlayBack = false;
    private int nBackKeyCase = 0;
    private int fBackKeyTimer = 0;

    private int nCaseAnJian_pre = 1;
    private int indexMove = 0;
    private bool backMoving = false;
    private bool nextMoving = false;

    public bool boolWillSend21002 = true;
    public float countTimeWillSend21002 = 15f;
    public float beginTimeWillSend21002 = 0;
    string friendId_haoyouItem = "-1";
    float countTimeOpenUrl = 5f;
    float beginOpenUrl = 0;
    float fCountTimeSendmsg21027 = 15f;
    float fTimeBeginSendmsg21027 = 0;
    public bool hasNewFriend = false;
    #region check Friends
    WWW wwwMarkAllFriendsStatus;
    int nCaseMarkAllFriendsStatus = 0;
    private float fTimeCountMarkAllFriendsStatus = 15f;
    private float nTimeMarkAllFriendsStatus;
    LitJson.JsonData jd_MarkAllFriendsStatus;
    #endregion check Friends

    WWW wwwGetFriendsMSG;
    int nCaseGetFriendsMSG = 0;
    private float fTimeCountGetFriendsMSG = 20f;
    private float nTimeGetFriendsMSG;
    LitJson.JsonData[] jd_GetFriendsMSG;

    WWW wwwAddFriend;
    int nCaseAddFriend = 0;
    private float fTimeCountAddFriend = 15f;
    private float nTimeAddFriend;
    LitJson.JsonData jd_AddFriend;

    WWW wwwDeleteFriend;
    int nCaseDeleteFriend = 0;
    private float fTimeCountDeleteFriend = 15f;
    private float nTimeDeleteFriend;
    LitJson.JsonData jd_DeleteFriend;

    private int nCaseAnJian = 1;

    # region 按键x ，y 轴方向获取
    private bool isFirst = true;
    private bool isLeftKeyDown = false;
    private bool isRightKeyDown = false;
    private bool isUpKeyDown = false;
    private bool isDownKeyDown = false;

    private float preTime = 0f;

    private int nGameIndex = 0;//0 主,1 增加好友成功对话框，2 删除好友确认对话框
    private GameObject objClick;
    #endregion 按键x ，y 轴方向获取

    private AudioSource[] sounds = new AudioSource[2];


    // Use this for initialization
    void Start()
    {
        mGARLENOR_ServerControl_All = GARLENOR_tools.GetInstance();
        Init();
    }

    // Update is called once per frame
    void Update()
    {
        #region PhotonPeer
        if (mGARLENOR_ServerControl_All != null && mGARLENOR_ServerControl_All.peer != null)
        {
            mGARLENOR_ServerControl_All.peer.Service();
        }

        if (nCase > 1)
        {
            mGARLENOR_ServerControl_All.reConnect(ref mGARLENOR_ServerControl_All, ref failedDialogObj);
        }

        #endregion PhotonPeer


        #region 按键
        if (!GARLENOR_tools.boolDialog_Show() && Input.GetKeyUp(KeyCode.Escape))
        {
            GARLENOR_tools.SoundPlay("Sound/click", false, GameObject.Find("uis"), 1);
            //这里把iphone手机 返回功能改成 回到好友列表.
            if (nCaseAnJian == GARLENOR_tools.allFriendsList.Count + 4)
            {
                nCaseAnJian = nCaseAnJian_pre;
            }
            else if (GameObject.Find("friendadddialog").transform.position.x == 0)
            {
                Disablefriendadddialog();
                nCaseAnJian = nCaseAnJian_pre;
            }
            else if (GameObject.Find("deletedialog").transform.position.x == 0)
            {
                Disabledeletedialog();
                nCaseAnJian = nCaseAnJian_pre;
            }
            else
            {
                GARLENOR_tools.nameCurentScene = "GARLENOR_MainScene";
                Application.LoadLevel("GARLENOR_MainScene");
            }
            return;
        }
        #endregion 按键
        #region 通过服务器通讯设置此场景的状态.
        switch (nCase)
        {
            case 0:

                if (!mGARLENOR_ServerControl_All.ServerConnected)
                {
                    mGARLENOR_ServerControl_All.sceneFirstConnect(ref mGARLENOR_ServerControl_All, ref failedDialogObj, ref nCase, 1);
                    break;
                }
                else
                {
                    mGARLENOR_ServerControl_All.connectTimes = 0;
                    nCase = 7;
                }
                break;
            case -1:
                if (GameObject.Find("friendadddialog").transform.position.x == 0)
                {
                    MarkAllFriendsStatus(5, true, -1);
                }
                else
                {
                    nCase = 5;
                }
                break;
            case 1:
                #region
                if (loadingDialogObj != null)
                {
                    return;
                }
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
                    #region check Dialog
                    if (!GARLENOR_tools.boolDialog_Show())
                    {
                        CheckAllClick();
                        CheckGameIndexAndUpdate();
                        SetKeyDown();
                    }

                    #endregion check Dialog

                    ShowFriendsControl();
                    if (indexMove == 0)
                    {
                        if (nCaseAnJian == 1)
                        {
                            GARLENOR_tools.SetAnimFrame_Button(GameObject.Find("up_red"), "garlenor/up", 3);
                        }
                        else
                        {
                            GARLENOR_tools.SetAnimFrame_Button(GameObject.Find("up_red"), "garlenor/up", 2);
                        }

                        if (nCaseAnJian == 1)
                        {
                            GameObject.Find("up_red").transform.localScale = new Vector3(1.1f, 1.1f, 1);
                        }
                        else
                        {
                            GameObject.Find("up_red").transform.localScale = new Vector3(1f, 1f, 1);
                        }
                    }
                    else
                    {
                        GameObject.Find("up_red").transform.localScale = new Vector3(1f, 1f, 1);
                        if (nCaseAnJian == 1)
                        {
                            GARLENOR_tools.SetAnimFrame_Button(GameObject.Find("up_red"), "garlenor/up", 1);
                        }
                        else
                        {
                            GARLENOR_tools.SetAnimFrame_Button(GameObject.Find("up_red"), "garlenor/up", 0);
                        }

                    }
                    if (indexMove >= (GARLENOR_tools.allFriendsList.Count - 4) / 3)
                    {
                        if (nCaseAnJian == (GARLENOR_tools.allFriendsList.Count + 2))
                        {
                            GARLENOR_tools.SetAnimFrame_Button(GameObject.Find("down_red"), "garlenor/down", 3);
                        }
                        else
                        {
                            GARLENOR_tools.SetAnimFrame_Button(GameObject.Find("down_red"), "garlenor/down", 2);
                        }

                        if (nCaseAnJian == (GARLENOR_tools.allFriendsList.Count + 2))
                        {
                            GameObject.Find("down_red").transform.localScale = new Vector3(1.1f, 1.1f, 1);
                        }
                        else
                        {
                            GameObject.Find("down_red").transform.localScale = new Vector3(1f, 1f, 1);
                        }
                    }
                    else
                    {
                        GameObject.Find("down_red").transform.localScale = new Vector3(1f, 1f, 1);
                        if (nCaseAnJian == (GARLENOR_tools.allFriendsList.Count + 2))
                        {
                            GARLENOR_tools.SetAnimFrame_Button(GameObject.Find("down_red"), "garlenor/down", 1);
                        }
                        else
                        {
                            GARLENOR_tools.SetAnimFrame_Button(GameObject.Find("down_red"), "garlenor/down", 0);
                        }
                    }
                }

                if (nCaseAnJian != 0)
                {
                    bPlayBack = false;
                }

                BackKeyClip();

                ShowFriendMsg(nCaseAnJian - 2);
                if (nCaseAnJian != GARLENOR_tools.allFriendsList.Count + 4)
                {
                    nCaseAnJian_pre = nCaseAnJian;
                }
                if (nCaseAnJian_pre == GARLENOR_tools.allFriendsList.Count + 4)
                {
                    nCaseAnJian_pre = GARLENOR_tools.allFriendsList.Count + 3;
                }

                #region 通讯sendmsg 21027
                if (mGARLENOR_ServerControl_All.ServerConnected)
                {
                    if (Time.time - fTimeBeginSendmsg21027 > fCountTimeSendmsg21027)
                    {
                        fTimeBeginSendmsg21027 = Time.time;
                        mGARLENOR_ServerControl_All.SendMsg(21027, GARLENOR_tools.userID);
                    }

                }

                #endregion 通讯sendmsg 21027

                #region 通讯WillSend 21002
                if (Time.time - beginTimeWillSend21002 > countTimeWillSend21002
                    && friendsList.Count > 0)
                {
                    mGARLENOR_ServerControl_All.SendMsg(21002);
                    beginTimeWillSend21002 = Time.time;
                }
                #endregion 通讯WillSend 21002

                #region 寻找新好友动作
                #region 有向服务器发送请求指令
                if (nCaseAnJian != GARLENOR_tools.allFriendsList.Count + 4 && !GARLENOR_tools.boolDialog_Show())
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

                        case 1:
                            GetFriendsMSG(1, false, 2);
                            break;
                        case 3:
                            if (GARLENOR_tools.allFriendsList != null && GARLENOR_tools.allFriendsList.Count > 0)
                            {
                                for (int i = 0; i < GARLENOR_tools.allFriendsList.Count; i++)
                                {
                                    if (GARLENOR_tools.allFriendsList[i].fIsNew.Equals("1"))
                                    {
                                        newfriendsList.Add(GARLENOR_tools.allFriendsList[i]);
                                        friendId_haoyouItem = GARLENOR_tools.allFriendsList[i].userID;
                                        Showfriendadddialog(GARLENOR_tools.allFriendsList[i].fNickName);

                                    }
                                }
                                if (!FW_SettingScript.bNewFriendHint)
                                {
                                    Disablefriendadddialog();
                                }
                            }
                            nCaseFriends = 0;
                            nCase = 5;
                            break;
                        case 2:
                            MarkAllFriendsStatus(1, false, 3);
                            break;
                        case 4:
                            break;
                    }
                }
                #endregion
                #endregion
                #endregion

                break;
            case 2:
                if (Time.time - beginOpenUrl > countTimeOpenUrl)
                {
                    nCase = 6;
                }
                break;
            case 3:
                DeleteFriend(4, friendId_haoyouItem);
                break;
            case 4:
                GetFriendsMSG(5, true, -1);
                break;
            case 5:
                CreatFriendObjs();
                if (loadingDialogObj != null)
                {
                    Destroy(loadingDialogObj);
                }
                if (GARLENOR_tools.allFriendsList != null && GARLENOR_tools.allFriendsList.Count > 0)
                {
                    for (int i = 0; i < GARLENOR_tools.allFriendsList.Count; i++)
                    {
                        GARLENOR_tools.allFriendsList[i].fIsNew = "0";
                    }
                }
                nCase = 1;
                break;
            case 6:
                MarkAllFriendsStatus(4, true, -1);
                break;
            case 7:
                for (int i = 0; i < GARLENOR_tools.allFriendsList.Count; i++)
                {
                    if (GARLENOR_tools.allFriendsList[i].fIsNew.Equals("1"))
                    {
                        newfriendsList.Add(GARLENOR_tools.allFriendsList[i]);
                        friendId_haoyouItem = GARLENOR_tools.allFriendsList[i].userID;
                        Showfriendadddialog(GARLENOR_tools.allFriendsList[i].fNickName);

                    }

                }
                if (!FW_SettingScript.bNewFriendHint)
                {
                    Disablefriendadddialog();
                }
                ShowFriendMsg(nCaseAnJian - 2);
                nCase = -1;
                break;
            case 8:
                nCase = 9;
                break;

            case 9:
                break;

        }
        #endregion 通过服务器通讯设置此场景的状态.
    }

    #region 初始化此场景.
    /// <summary>
    /// 初始化此场景.
    /// </summary>
    void Init()
    {
        Disabledeletedialog();
        Disablefriendadddialog();
        //初始化光标位置。
        if (GARLENOR_tools.allFriendsList.Count > 0)
        {
            nCaseAnJian = 2;
        }
        else
        {
            nCaseAnJian = GARLENOR_tools.allFriendsList.Count + 3;

        }

        ShowFriendMsg(nCaseAnJian - 2);
        GARLENOR_tools.SoundPlay("Sound/uibgm", true, GameObject.Find("Main Camera"), 0);
        GameObject.Find("no_pal").renderer.enabled = false;
        GameObject.Find("no_pal_info").renderer.enabled = false;
        newfriendsList = new List<GARLENOR_FriendsData>();
    }
    #endregion 初始化此场景.

    #region 创建朋友列表图.
    /// <summary>
    /// 创建朋友列表图.
    /// </summary>
    void CreatFriendObjs()
    {
        if (friendsList != null && friendsList.Count > 0)
        {
            for (int i = 0; i < friendsList.Count; i++)
            {
                if (friendsList[i] != null)
                {
                    Destroy(friendsList[i]);
                }
            }
        }
        if (GARLENOR_tools.allFriendsList.Count == 0)
        {
            HideGameObject(GameObject.Find("head"));
            HideGameObject(GameObject.Find("texts"));
            GARLENOR_tools.SetAnimFrame_Button(GameObject.Find("pal_info"), "garlenor/haoyouItem0", 1);
            GameObject.Find("no_pal").renderer.enabled = true;
            GameObject.Find("no_pal_info").renderer.enabled = true;
        }
        else
        {
            ShowGameObject(GameObject.Find("head"));
            ShowGameObject(GameObject.Find("texts"));
            GARLENOR_tools.SetAnimFrame_Button(GameObject.Find("pal_info"), "garlenor/haoyouItem0", 0);
            GameObject.Find("no_pal").renderer.enabled = false;
            GameObject.Find("no_pal_info").renderer.enabled = false;
        }
        friendsList = new List<GameObject>();
        for (int i = 0; i < GARLENOR_tools.allFriendsList.Count; i++)
        {
            GameObject obj = (GameObject)Instantiate(Resources.Load("haoyouitemhead"));
            obj.name = "haoyouitemhead" + i;
            ShowFriendsControl();
            obj.transform.parent = GameObject.Find("headItems").transform;
            if (GARLENOR_tools.allFriendsList[i].fNickName.Length > 7)
            {
                obj.transform.FindChild("name").GetComponent<TextMesh>().text = GARLENOR_tools.allFriendsList[i].fNickName.Substring(0, 7) + "..";
            }
            else
            { obj.transform.FindChild("name").GetComponent<TextMesh>().text = GARLENOR_tools.allFriendsList[i].fNickName; }
            GARLENOR_tools.SetAnimFrame_Button(obj.transform.FindChild("headImg").gameObject, "PersonHead", System.Int32.Parse(GARLENOR_tools.allFriendsList[i].fHeadID));
            obj.transform.FindChild("new!").renderer.enabled = false;
            friendsList.Add(obj);
        }
        for (int i = 0; i < newfriendsList.Count; i++)
        {
            for (int j = 0; j < GARLENOR_tools.allFriendsList.Count; j++)
            {
                if (newfriendsList[i].fNickName.Equals(GARLENOR_tools.allFriendsList[j].fNickName))
                {
                    friendsList[j].transform.FindChild("new!").renderer.enabled = true;

                }
            }
        }
    }
    #endregion 创建朋友列表图.

    public void SetFriendsOrder_Status(string strOrder)
    {
        var number = System.Int32.Parse(strOrder.Substring(0, 1)) * 10 + System.Int32.Parse(strOrder.Substring(1, 1));
        if (number <= 1)
        {
            return;
        }
        List<GARLENOR_FriendsData> listOnline = new List<GARLENOR_FriendsData>();
        List<GARLENOR_FriendsData> listBeChoose = new List<GARLENOR_FriendsData>();
        List<GARLENOR_FriendsData> listDuiyi = new List<GARLENOR_FriendsData>();
        List<GameObject> listOnlineObj = new List<GameObject>();
        List<GameObject> listBeChooseObj = new List<GameObject>();
        List<GameObject> listDuiyiObj = new List<GameObject>();
        if (number > 0)
        {
            for (int i = 0; i < number; i++)
            {

                if (System.Int32.Parse(strOrder.Substring(1 + (i + 1) * 33, 1)) > 2)
                {
                    listBeChooseObj.Add(friendsList[i]);
                    listBeChoose.Add(GARLENOR_tools.allFriendsList[i]);
                }
                else if (System.Int32.Parse(strOrder.Substring(1 + (i + 1) * 33, 1)) == 2)
                {
                    listDuiyiObj.Add(friendsList[i]);
                    listDuiyi.Add(GARLENOR_tools.allFriendsList[i]);
                }
                else if (System.Int32.Parse(strOrder.Substring(1 + (i + 1) * 33, 1)) == 1)
                {
                    listBeChooseObj.Add(friendsList[i]);
                    listBeChoose.Add(GARLENOR_tools.allFriendsList[i]);
                }
                else if (System.Int32.Parse(strOrder.Substring(1 + (i + 1) * 33, 1)) == 0)
                {
                    listOnlineObj.Add(friendsList[i]);
                    listOnline.Add(GARLENOR_tools.allFriendsList[i]);
                }

            }
        }

        friendsList.Clear();
        GARLENOR_tools.allFriendsList.Clear();

        if (listOnline.Count > 0)
        {
            for (int i = 0; i < listOnline.Count; i++)
            {
                friendsList.Add(listOnlineObj[i]);
                GARLENOR_tools.allFriendsList.Add(listOnline[i]);
            }
        }
        if (listBeChoose.Count > 0)
        {
            for (int i = 0; i < listBeChoose.Count; i++)
            {
                friendsList.Add(listBeChooseObj[i]);
                GARLENOR_tools.allFriendsList.Add(listBeChoose[i]);
            }
        }
        if (listDuiyi.Count > 0)
        {
            for (int i = 0; i < listDuiyi.Count; i++)
            {
                friendsList.Add(listDuiyiObj[i]);
                GARLENOR_tools.allFriendsList.Add(listDuiyi[i]);
            }
        }
        for (int i = 0; i < friendsList.Count; i++)
        {
            friendsList[i].name = "haoyouitemhead" + i;
        }
    }

    #region 其他方法.
    void ShowFriendMsg(int nIndex)
    {
        if (GARLENOR_tools.allFriendsList != null && nCaseAnJian == GARLENOR_tools.allFriendsList.Count + 4
            && GARLENOR_tools.allFriendsList.Count > 0
            && nCaseAnJian_pre - 2 >= 0 && nCaseAnJian_pre - 2 < GARLENOR_tools.allFriendsList.Count)
        {
            nIndex = nCaseAnJian_pre - 2;
            ShowGameObject(GameObject.Find("head"));
            ShowGameObject(GameObject.Find("texts"));
            GARLENOR_tools.SetAnimFrame_Button(GameObject.Find("pal_info"), "garlenor/haoyouItem0", 0);
            if (GARLENOR_tools.userName.Length > 7)
            {
                GameObject.Find("texts").transform.FindChild("headchoosename").GetComponent<TextMesh>().text = GARLENOR_tools.userName.Substring(0, 7) + "..";
            }
            else
            {
                GameObject.Find("texts").transform.FindChild("headchoosename").GetComponent<TextMesh>().text = GARLENOR_tools.userName;
            }

            GameObject.Find("headchooseTotallose").GetComponent<TextMesh>().text = GARLENOR_tools.allFriendsList[nIndex].fTotalLose;
            GameObject.Find("headchooseTotalwin").GetComponent<TextMesh>().text = GARLENOR_tools.allFriendsList[nIndex].fTotalWin;
            GameObject.Find("headchooseVslose").GetComponent<TextMesh>().text = GARLENOR_tools.allFriendsList[nIndex].fYouWin;//交换处为了和对方的我相同
            GameObject.Find("headchooseVswin").GetComponent<TextMesh>().text = GARLENOR_tools.allFriendsList[nIndex].fYouLose;//交换处为了和对方的我相同
            GameObject.Find("goldnum").GetComponent<TextMesh>().text = GARLENOR_tools.allFriendsList[nIndex].fGold;
            if (GARLENOR_tools.allFriendsList[nIndex].fNickName.Length > 7)
            {
                GameObject.Find("headchoose").transform.FindChild("name").GetComponent<TextMesh>().text = GARLENOR_tools.allFriendsList[nIndex].fNickName.Substring(0, 7) + "..";
            }
            else
            { GameObject.Find("headchoose").transform.FindChild("name").GetComponent<TextMesh>().text = GARLENOR_tools.allFriendsList[nIndex].fNickName; }
            GameObject.Find("LV_blue").transform.localScale = new Vector3(0f, 1f, 1f);
            GARLENOR_tools.SetAnimFrame_Button(GameObject.Find("headchoose").transform.FindChild("headImg").gameObject, "PersonHead", System.Int32.Parse(GARLENOR_tools.allFriendsList[nCaseAnJian_pre - 2].fHeadID));
            GameObject.Find("headchoose").transform.FindChild("headImg").renderer.enabled = true;
            ShowLevel_Friend(nCaseAnJian_pre - 2);
            return;
        }
        if (nIndex < 0 || nIndex >= GARLENOR_tools.allFriendsList.Count)
        {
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
            GameObject.Find("LV_blue").transform.localScale = new Vector3(0f, 1f, 1f);
            GARLENOR_tools.SetAnimFrame_Button(GameObject.Find("headchoose").transform.FindChild("headImg").gameObject, "PersonHead", 0);
            GameObject.Find("headchoose").transform.FindChild("headImg").renderer.enabled = false;
            ShowLevel_Friend(nIndex);
        }
        else
        {
            ShowGameObject(GameObject.Find("head"));
            ShowGameObject(GameObject.Find("texts"));
            GARLENOR_tools.SetAnimFrame_Button(GameObject.Find("pal_info"), "garlenor/haoyouItem0", 0);
            if (GARLENOR_tools.userName.Length > 7)
            {
                GameObject.Find("texts").transform.FindChild("headchoosename").GetComponent<TextMesh>().text = GARLENOR_tools.userName.Substring(0, 7) + "..";
            }
            else
            {
                GameObject.Find("texts").transform.FindChild("headchoosename").GetComponent<TextMesh>().text = GARLENOR_tools.userName;
            }

            GameObject.Find("headchooseTotallose").GetComponent<TextMesh>().text = GARLENOR_tools.allFriendsList[nIndex].fTotalLose;
            GameObject.Find("headchooseTotalwin").GetComponent<TextMesh>().text = GARLENOR_tools.allFriendsList[nIndex].fTotalWin;
            GameObject.Find("headchooseVslose").GetComponent<TextMesh>().text = GARLENOR_tools.allFriendsList[nIndex].fYouWin;//交换处为了和对方的我相同
            GameObject.Find("headchooseVswin").GetComponent<TextMesh>().text = GARLENOR_tools.allFriendsList[nIndex].fYouLose;//交换处为了和对方的我相同
            GameObject.Find("goldnum").GetComponent<TextMesh>().text = GARLENOR_tools.allFriendsList[nIndex].fGold;
            if (GARLENOR_tools.allFriendsList[nIndex].fNickName.Length > 7)
            {
                GameObject.Find("headchoose").transform.FindChild("name").GetComponent<TextMesh>().text = GARLENOR_tools.allFriendsList[nIndex].fNickName.Substring(0, 7) + "..";
            }
            else
            { GameObject.Find("headchoose").transform.FindChild("name").GetComponent<TextMesh>().text = GARLENOR_tools.allFriendsList[nIndex].fNickName; }
            GameObject.Find("LV_blue").transform.localScale = new Vector3(0f, 1f, 1f);
            GARLENOR_tools.SetAnimFrame_Button(GameObject.Find("headchoose").transform.FindChild("headImg").gameObject, "PersonHead", System.Int32.Parse(GARLENOR_tools.allFriendsList[nIndex].fHeadID));
            GameObject.Find("headchoose").transform.FindChild("headImg").renderer.enabled = true;
            ShowLevel_Friend(nIndex);
        }
    }

    /// <summary>
    /// 计算经验。由"经验总值"算玩家等级
    /// </summary>
    /// <param name="nIndex"></param>
    public void ShowLevel_Friend(int nIndex)
    {
        if (nIndex < 0 ||
           nIndex >= GARLENOR_tools.allFriendsList.Count)
        {
            return;
        }
        #region s
        long nTotalExp = long.Parse(GARLENOR_tools.allFriendsList[nIndex].fTotalExp);
        int nLevel = 0;
        for (int i = 0; i < GARLENOR_LevelExs.strLevelNeed.Length; i++)
        {
            if (nTotalExp < GARLENOR_LevelExs.strLevelTotal[i])
            {
                nLevel = i;
                break;
            }
        }
        if (nTotalExp >= GARLENOR_LevelExs.strLevelTotal[GARLENOR_LevelExs.strLevelNeed.Length - 1])
        {
            nLevel = GARLENOR_LevelExs.strLevelTotal.Length;
        }
        if (nLevel < GARLENOR_LevelExs.strLevelTotal.Length)
        {
            nLevel = nLevel + 1;
        }
        else
        {
            nLevel = GARLENOR_LevelExs.strLevelTotal.Length;
        }
        GameObject.Find("levelNum").GetComponent<TextMesh>().text = nLevel.ToString();
        if (nLevel == 1)
        {
            GameObject.Find("LV_blue").transform.localScale = new Vector3(((nTotalExp) * 1f) / GARLENOR_LevelExs.strLevelNeed[nLevel - 1], 1f, 1f);
            GameObject.Find("LV_blue").transform.position = new Vector3(2.9f + 0.75f * (((nTotalExp) * 1f) / GARLENOR_LevelExs.strLevelNeed[nLevel - 1]), GameObject.Find("LV_blue").transform.position.y, GameObject.Find("LV_blue").transform.position.z);
        }
        else
        {
            if (nLevel == GARLENOR_LevelExs.strLevelTotal.Length)
            {
                if (((nTotalExp - GARLENOR_LevelExs.strLevelTotal[nLevel - 2]) * 1f) / GARLENOR_LevelExs.strLevelNeed[nLevel - 1] > 1f)
                {
                    GameObject.Find("LV_blue").transform.localScale = new Vector3(1f, 1f, 1f);
                    GameObject.Find("LV_blue").transform.position = new Vector3(3.65f, GameObject.Find("LV_blue").transform.position.y, GameObject.Find("LV_blue").transform.position.z);
                }
                else
                {
                    GameObject.Find("LV_blue").transform.localScale = new Vector3(((nTotalExp - GARLENOR_LevelExs.strLevelTotal[nLevel - 2]) * 1f) / GARLENOR_LevelExs.strLevelNeed[nLevel - 1], 1f, 1f);
                    GameObject.Find("LV_blue").transform.position = new Vector3(2.9f + 0.75f * (((nTotalExp - GARLENOR_LevelExs.strLevelTotal[nLevel - 2]) * 1f) / GARLENOR_LevelExs.strLevelNeed[nLevel - 1]), GameObject.Find("LV_blue").transform.position.y, GameObject.Find("LV_blue").transform.position.z);
                }
            }
            else
            {
                GameObject.Find("LV_blue").transform.localScale = new Vector3(((nTotalExp - GARLENOR_LevelExs.strLevelTotal[nLevel - 2]) * 1f) / GARLENOR_LevelExs.strLevelNeed[nLevel - 1], 1f, 1f);
                GameObject.Find("LV_blue").transform.position = new Vector3(2.9f + 0.75f * (((nTotalExp - GARLENOR_LevelExs.strLevelTotal[nLevel - 2]) * 1f) / GARLENOR_LevelExs.strLevelNeed[nLevel - 1]), GameObject.Find("LV_blue").transform.position.y, GameObject.Find("LV_blue").transform.position.z);
            }

        }
        #endregion

    }

    void ShowFriendsControl()
    {
        if ((indexMove) * 3 + 6 < friendsList.Count)
        {
            for (int i = 0; i < friendsList.Count; i++)
            {
                friendsList[i].transform.position = new Vector3(-4.45f + 1.5f * (i % 3), 0.8f + (-1.7f) * (i / 3) + 1.7f * indexMove, -0.1f) + new Vector3(100, 0, 0);
            }
            for (int i = indexMove * 3; i < (indexMove) * 3 + 6; i++)
            {
                friendsList[i].transform.position = new Vector3(-4.45f + 1.5f * (i % 3), 0.8f + (-1.7f) * (i / 3) + 1.7f * indexMove, -0.1f);
            }
        }
        else
        {
            for (int i = 0; i < friendsList.Count; i++)
            {
                friendsList[i].transform.position = new Vector3(-4.45f + 1.5f * (i % 3), 0.8f + (-1.7f) * (i / 3) + 1.7f * indexMove, -0.1f) + new Vector3(100, 0, 0);
            }
            for (int i = indexMove * 3; i < friendsList.Count; i++)
            {
                friendsList[i].transform.position = new Vector3(-4.45f + 1.5f * (i % 3), 0.8f + (-1.7f) * (i / 3) + 1.7f * indexMove, -0.1f);
            }
        }

    }
    /// <summary>
    ///  隐藏物体及其所有子物体的图。
    /// </summary>
    /// <param name="obj"></param>
    public void HideGameObject(GameObject obj)
    {
        if ((obj.transform).renderer != null)
        {
            (obj.transform).renderer.enabled = false;
        }
        for (int i = 0; i < obj.transform.childCount; i++)
        {
            HideGameObject(obj.transform.GetChild(i).gameObject);
        }
    }
    /// <summary>
    /// 显示物体及其所有子物体的图。
    /// </summary>
    /// <param name="obj"></param>
    public void ShowGameObject(GameObject obj)
    {
        if ((obj.transform).renderer != null)
        {
            (obj.transform).renderer.enabled = true;
        }
        for (int i = 0; i < obj.transform.childCount; i++)
        {
            ShowGameObject(obj.transform.GetChild(i).gameObject);
        }
    }

    public void ControlFriendsStatus()
    {
    }
    #endregion 其他方法.

    /// <summary>
    /// 1
    /// </summary>
    void MarkAllFriendsStatus(int nextCase, bool boolShowLoading, int nextCaseFriend)
    {
        switch (nCaseMarkAllFriendsStatus)
        {
            case 0:
                wwwMarkAllFriendsStatus = new WWW(GARLENOR_tools.allStrWWW + GARLENOR_tools.urlMarkAllFriendsStatus + GARLENOR_tools.userID);
                Debug.Log("wwwMarkAllFriendsStatus.url====" + wwwMarkAllFriendsStatus.url);
                if (boolShowLoading && loadingDialogObj == null)
                {
                    loadingDialogObj = (GameObject)Instantiate(Resources.Load("loading"));
                }
                nTimeMarkAllFriendsStatus = Time.fixedTime;
                nCaseMarkAllFriendsStatus++;
                break;
            case 1:
                if (Time.fixedTime - nTimeMarkAllFriendsStatus > fTimeCountMarkAllFriendsStatus)
                {
                    if (loadingDialogObj != null)
                    {
                        Destroy(loadingDialogObj);
                    }
                    nCaseMarkAllFriendsStatus = 0;
                    if (failedDialogObj == null)
                    {
                        failedDialogObj = (GameObject)Instantiate(Resources.Load("failedDialog"));
                    }
                    break;
                }

                if (wwwMarkAllFriendsStatus.error != null)
                {
                    if (loadingDialogObj != null)
                    {
                        Destroy(loadingDialogObj);
                    }
                    nCaseMarkAllFriendsStatus = 0;
                    if (failedDialogObj == null)
                    {
                        failedDialogObj = (GameObject)Instantiate(Resources.Load("failedDialog"));
                    }
                }
                else if (wwwMarkAllFriendsStatus.isDone)
                {
                    string strServerList = wwwMarkAllFriendsStatus.text;
                    Debug.Log("strServerList==GonggaoList====" + strServerList);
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


    /// <summary>
    /// 2
    /// </summary>
    void GetFriendsMSG(int nextCase, bool boolShowLoading, int nextCaseFriend)
    {
        switch (nCaseGetFriendsMSG)
        {
            case 0:
                wwwGetFriendsMSG = new WWW(GARLENOR_tools.allStrWWW + GARLENOR_tools.urlGetFriendsMSG + GARLENOR_tools.userID);
                Debug.Log("wwwGetFriendsMSG.url====" + wwwGetFriendsMSG.url);
                if (boolShowLoading && loadingDialogObj == null)
                {
                    loadingDialogObj = (GameObject)Instantiate(Resources.Load("loading"));
                }
                nTimeGetFriendsMSG = Time.fixedTime;
                nCaseGetFriendsMSG++;
                break;
            case 1:
                if (Time.fixedTime - nTimeGetFriendsMSG > fTimeCountGetFriendsMSG)
                {
                    if (loadingDialogObj != null)
                    {
                        Destroy(loadingDialogObj);
                    }
                    nCaseGetFriendsMSG = 0;
                    if (failedDialogObj == null)
                    {
                        failedDialogObj = (GameObject)Instantiate(Resources.Load("failedDialog"));
                    }
                    break;
                }
                if (wwwGetFriendsMSG.error != null)
                {
                    if (loadingDialogObj != null)
                    {
                        Destroy(loadingDialogObj);
                    }
                    nCaseGetFriendsMSG = 0;
                    if (failedDialogObj == null)
                    {
                        failedDialogObj = (GameObject)Instantiate(Resources.Load("failedDialog"));
                    }
                }
                else if (wwwGetFriendsMSG.isDone)
                {
                    string strServerList = wwwGetFriendsMSG.text;
                    jd_GetFriendsMSG = LitJson.JsonMapper.ToObject<LitJson.JsonData[]>(strServerList);
                    Debug.Log("strServerList==GonggaoList====" + strServerList);
                    GARLENOR_tools.allFriendsList = new List<GARLENOR_FriendsData>();
                    if (jd_GetFriendsMSG.Length > 0)
                    {
                        GARLENOR_FriendsData oneFF;
                        for (int i = 0; i < jd_GetFriendsMSG.Length; i++)
                        {
                            oneFF = new GARLENOR_FriendsData();
                            oneFF.userID = jd_GetFriendsMSG[i]["userId"].ToString();
                            if (jd_GetFriendsMSG[i]["nickname"] == null || jd_GetFriendsMSG[i]["nickname"].ToString().Equals(string.Empty))
                            {
                                oneFF.fNickName = string.Empty;
                            }
                            else
                            {
                                oneFF.fNickName = jd_GetFriendsMSG[i]["nickname"].ToString();
                            }
                            if (jd_GetFriendsMSG[i]["gold"] == null || jd_GetFriendsMSG[i]["gold"].ToString().Equals(string.Empty))
                            {
                                oneFF.fGold = "0";
                            }
                            else
                            {
                                oneFF.fGold = jd_GetFriendsMSG[i]["gold"].ToString();
                            }

                            if (jd_GetFriendsMSG[i]["headID"] == null || jd_GetFriendsMSG[i]["headID"].ToString().Equals(string.Empty))
                            {
                                oneFF.fHeadID = "0";
                            }
                            else
                            {
                                oneFF.fHeadID = jd_GetFriendsMSG[i]["headID"].ToString();
                            }
                            if (jd_GetFriendsMSG[i]["isNew"] == null || jd_GetFriendsMSG[i]["isNew"].ToString().Equals(string.Empty))
                            {
                                oneFF.fIsNew = "0";
                            }
                            else
                            {
                                oneFF.fIsNew = jd_GetFriendsMSG[i]["isNew"].ToString();
                            }
                            if (jd_GetFriendsMSG[i]["experience"] == null || jd_GetFriendsMSG[i]["experience"].ToString().Equals(string.Empty))
                            {
                                oneFF.fTotalExp = "0";
                            }
                            else
                            {
                                oneFF.fTotalExp = jd_GetFriendsMSG[i]["experience"].ToString();
                            }
                            if (jd_GetFriendsMSG[i]["draw"] == null || jd_GetFriendsMSG[i]["draw"].ToString().Equals(string.Empty))
                            {
                                oneFF.fTotalDraw = "0";
                            }
                            else
                            {
                                oneFF.fTotalDraw = jd_GetFriendsMSG[i]["draw"].ToString();
                            }
                            if (jd_GetFriendsMSG[i]["lost"] == null || jd_GetFriendsMSG[i]["lost"].ToString().Equals(string.Empty))
                            {
                                oneFF.fTotalLose = "0";
                            }
                            else
                            {
                                oneFF.fTotalLose = jd_GetFriendsMSG[i]["lost"].ToString();
                            }
                            if (jd_GetFriendsMSG[i]["win"] == null || jd_GetFriendsMSG[i]["win"].ToString().Equals(string.Empty))
                            {
                                oneFF.fTotalWin = "0";
                            }
                            else
                            {
                                oneFF.fTotalWin = jd_GetFriendsMSG[i]["win"].ToString();
                            }

                            if (jd_GetFriendsMSG[i]["youdraw"] == null || jd_GetFriendsMSG[i]["youdraw"].ToString().Equals(string.Empty))
                            {
                                oneFF.fYouDraw = "0";
                            }
                            else
                            {
                                oneFF.fYouDraw = jd_GetFriendsMSG[i]["youdraw"].ToString();
                            }

                            if (jd_GetFriendsMSG[i]["youlost"] == null || jd_GetFriendsMSG[i]["youlost"].ToString().Equals(string.Empty))
                            {
                                oneFF.fYouLose = "0";
                            }
                            else
                            {
                                oneFF.fYouLose = jd_GetFriendsMSG[i]["youlost"].ToString();
                            }

                            if (jd_GetFriendsMSG[i]["youwin"] == null || jd_GetFriendsMSG[i]["youwin"].ToString().Equals(string.Empty))
                            {
                                oneFF.fYouWin = "0";
                            }
                            else
                            {
                                oneFF.fYouWin = jd_GetFriendsMSG[i]["youwin"].ToString();
                            }

                            GARLENOR_tools.allFriendsList.Add(oneFF);
                        }
                    }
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
    /// 3
    /// </summary>
    void AddFriend(int nextCase, string matchUserId)
    {
        switch (nCaseAddFriend)
        {
            case 0:
                wwwAddFriend = new WWW(GARLENOR_tools.allStrWWW + GARLENOR_tools.urlAddFriend + GARLENOR_tools.userID + "&friendId=" + matchUserId);
                Debug.Log("wwwAddFriend.url====" + wwwAddFriend.url);
                if (loadingDialogObj == null)
                {
                    loadingDialogObj = (GameObject)Instantiate(Resources.Load("loading"));
                }
                nTimeAddFriend = Time.fixedTime;
                nCaseAddFriend++;
                break;
            case 1:
                if (Time.fixedTime - nTimeAddFriend > fTimeCountAddFriend)
                {
                    if (loadingDialogObj != null)
                    {
                        Destroy(loadingDialogObj);
                    }
                    nCaseAddFriend = 0;
                    if (failedDialogObj == null)
                    {
                        failedDialogObj = (GameObject)Instantiate(Resources.Load("failedDialog"));
                    }
                    break;
                }
                if (wwwAddFriend.error != null)
                {
                    if (loadingDialogObj != null)
                    {
                        Destroy(loadingDialogObj);
                    }
                    nCaseAddFriend = 0;
                    if (failedDialogObj == null)
                    {
                        failedDialogObj = (GameObject)Instantiate(Resources.Load("failedDialog"));
                    }
                }
                else if (wwwAddFriend.isDone)
                {
                    if (loadingDialogObj != null)
                    {
                        Destroy(loadingDialogObj);
                    }

                    string strServerList = wwwAddFriend.text;
                    jd_AddFriend = LitJson.JsonMapper.ToObject<LitJson.JsonData>(strServerList);
                    Debug.Log("strServerList==GonggaoList====" + strServerList);

                    if (jd_AddFriend["errorNo"].ToString().Equals("0"))
                    {
                        nCaseAddFriend = 0;
                        nCase = nextCase;
                    }
                    else
                    {
                        nCaseAddFriend = 0;
                        if (failedDialogObj == null)
                        {
                            failedDialogObj = (GameObject)Instantiate(Resources.Load("failedDialog"));
                        }
                    }
                }
                break;
        }
    }

    /// <summary>
    /// 4
    /// </summary>
    void DeleteFriend(int nextCase, string matchUserId)
    {
        //{"errorNo":"0"}
        switch (nCaseDeleteFriend)
        {
            case 0:
                wwwDeleteFriend = new WWW(GARLENOR_tools.allStrWWW + GARLENOR_tools.urlDeleteFriend + GARLENOR_tools.userID + "&friendId=" + matchUserId);
                Debug.Log("wwwDeleteFriend.url====" + wwwDeleteFriend.url);
                if (loadingDialogObj == null)
                {
                    loadingDialogObj = (GameObject)Instantiate(Resources.Load("loading"));
                }
                nTimeDeleteFriend = Time.fixedTime;
                nCaseDeleteFriend++;
                break;
            case 1:
                if (Time.fixedTime - nTimeDeleteFriend > fTimeCountDeleteFriend)
                {
                    nCaseDeleteFriend = 0;
                    if (loadingDialogObj != null)
                    {
                        Destroy(loadingDialogObj);
                    }
                    if (failedDialogObj == null)
                    {
                        failedDialogObj = (GameObject)Instantiate(Resources.Load("failedDialog"));
                    }
                    break;
                }
                if (wwwDeleteFriend.error != null)
                {
                    if (loadingDialogObj != null)
                    {
                        Destroy(loadingDialogObj);
                    }
                    nCaseDeleteFriend = 0;
                    if (failedDialogObj == null)
                    {
                        failedDialogObj = (GameObject)Instantiate(Resources.Load("failedDialog"));
                    }
                }
                else if (wwwDeleteFriend.isDone)
                {
                    string strServerList = wwwDeleteFriend.text;
                    jd_DeleteFriend = LitJson.JsonMapper.ToObject<LitJson.JsonData>(strServerList);
                    Debug.Log("strServerList==GonggaoList====" + strServerList);

                    if (jd_DeleteFriend["errorNo"].ToString().Equals("0"))
                    {
                        nCaseDeleteFriend = 0;
                        nCase = nextCase;
                    }
                    else
                    {
                        nCaseDeleteFriend = 0;
                        if (failedDialogObj == null)
                        {
                            failedDialogObj = (GameObject)Instantiate(Resources.Load("failedDialog"));
                        }
                    }
                }
                break;
        }
    }

    void Showfriendadddialog(string strName)
    {
        GARLENOR_tools.SoundPlay("Sound/window", false, GameObject.Find("uis"), 1);
        GameObject.Find("friendadddialog").transform.position = new Vector3(0f, GameObject.Find("friendadddialog").transform.position.y, GameObject.Find("friendadddialog").transform.position.z);
        GameObject.Find("friendadddialog").transform.FindChild("deletetext").GetComponent<TextMesh>().text = WordSources.strDialog02_HaoyouItemScene;
    }
    void Disablefriendadddialog()
    {
        GameObject.Find("friendadddialog").transform.position = new Vector3(20, GameObject.Find("friendadddialog").transform.position.y, GameObject.Find("friendadddialog").transform.position.z);
    }

    void Showdeletedialog(string strName)
    {
        GARLENOR_tools.SoundPlay("Sound/window", false, GameObject.Find("uis"), 1);
        GameObject.Find("deletedialog").transform.position = new Vector3(0f, GameObject.Find("deletedialog").transform.position.y, GameObject.Find("deletedialog").transform.position.z);
        if (strName.Length > 7)
        {
            GameObject.Find("deletedialog").transform.FindChild("deletetext").GetComponent<TextMesh>().text
              = WordSources.strDialog10_HaoyouItemScene + "<color=#ae5da1>" + strName.Substring(0, 7) + ".." + "</color>" + WordSources.strDialog11_HaoyouItemScene;
        }
        else
        {
            GameObject.Find("deletedialog").transform.FindChild("deletetext").GetComponent<TextMesh>().text
              = WordSources.strDialog10_HaoyouItemScene + "<color=#ae5da1>" + strName + "</color>" + WordSources.strDialog11_HaoyouItemScene;
        }
    }
    void Disabledeletedialog()
    {
        GameObject.Find("deletedialog").transform.position = new Vector3(20, GameObject.Find("deletedialog").transform.position.y, GameObject.Find("deletedialog").transform.position.z);
    }
    #region move
    private void moveToNext()
    {
        if (indexMove >= (GARLENOR_tools.allFriendsList.Count - 4) / 3)
        {
            if (indexMove < 0)
            {
                indexMove = (GARLENOR_tools.allFriendsList.Count - 4) / 3;
            }
            else
            {
                indexMove = 0;
            }
            nextMoving = false;
        }
        else
        {
            indexMove++;
            nextMoving = false;
        }
    }
    private void moveToBack()
    {
        if (indexMove <= 0)
        {
            indexMove = 0;
            backMoving = false;
        }
        else
        {
            indexMove--;
            backMoving = false;
        }
    }
    #endregion
    #region body clip

    void BackKeyClip()
    {
        GameObject back = GameObject.Find("back");
        GameObject but_back = GameObject.Find("quit_word");
        if (bPlayBack)
        {
            if (but_back.GetComponent<SpriteRenderer>().color.a < 1)
            {
                Color color = but_back.GetComponent<SpriteRenderer>().color;
                color.a += 0.02f;
                if (color.a > 1)
                {
                    color.a = 1;
                }
                but_back.GetComponent<SpriteRenderer>().color = color;
                Vector3 vect = but_back.transform.position;
                vect.y -= 0.01f;
                but_back.transform.position = vect;
            }
            switch (nBackKeyCase)
            {
                case 0:
                    if (fBackKeyTimer < 5)
                    {
                        Vector3 vect = back.transform.localScale;
                        vect.x -= 0.02f;
                        vect.y += 0.024f;
                        back.transform.localScale = vect;
                        fBackKeyTimer++;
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
                        Vector3 vect = back.transform.localScale;
                        vect.x += 0.062f;
                        vect.y -= 0.068f;
                        back.transform.localScale = vect;
                        fBackKeyTimer++;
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
                        Vector3 vect = back.transform.localScale;
                        vect.x -= 0.019333333f;
                        vect.y += 0.021333333f;
                        back.transform.localScale = vect;
                        fBackKeyTimer++;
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
                        Vector3 vect = back.transform.localScale;
                        vect.x += 0.015999999f;
                        vect.y -= 0.02f;
                        back.transform.localScale = vect;
                        fBackKeyTimer++;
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
            back.transform.localScale = new Vector3(1, 1, 1);
            //hide_or_show
            if (nCaseAnJian != 0)
            {
                Color color = but_back.GetComponent<SpriteRenderer>().color;
                color.a = 0;
                but_back.GetComponent<SpriteRenderer>().color = color;
                Vector3 vect = but_back.transform.position;
                vect.y = 2.75f;
                but_back.transform.position = vect;
            }
            else
            {
                Color color = but_back.GetComponent<SpriteRenderer>().color;
                color.a = 1;
                but_back.GetComponent<SpriteRenderer>().color = color;
            }
        }
    }
    #endregion
    #region jianpan
    /* 更新所有按钮状态。
     * 
     */
    void CheckAllClick()
    {
        //把所有friends群体变为未选中状态。
        for (int i = 0; i < friendsList.Count; i++)
        {
            friendsList[i].transform.FindChild("user_normal").renderer.enabled = true;
            friendsList[i].transform.FindChild("user_yellow").renderer.enabled = false;
        }
        GARLENOR_tools.SetAnimFrame_Button(GameObject.Find("add_pal1"), "garlenor/addfri", 0);
        GARLENOR_tools.SetAnimFrame_Button(GameObject.Find("del_pal1"), "garlenor/deletefri", 0);
        GARLENOR_tools.SetAnimFrame_Button(GameObject.Find("friendadddialog").transform.FindChild("del_pal").gameObject, "garlenor/deletefridialog", 0);
        GARLENOR_tools.SetAnimFrame_Button(GameObject.Find("friendadddialog").transform.FindChild("OK").gameObject, "garlenor/okdialog", 0);
        GARLENOR_tools.SetAnimFrame_Button(GameObject.Find("deletedialog").transform.FindChild("del_pal").gameObject, "garlenor/deletefridialog", 0);
        GARLENOR_tools.SetAnimFrame_Button(GameObject.Find("deletedialog").transform.FindChild("button_cancel").gameObject, "garlenor/canceldialog", 0);
        //设为选中状态。
        if (nCaseAnJian == 0)
        {
            objClick = GameObject.Find("back");
        }
        else if (nCaseAnJian == 1)
        {
            objClick = GameObject.Find("up_red");
        }
        else if (nCaseAnJian >= 2 && nCaseAnJian <= GARLENOR_tools.allFriendsList.Count + 1)
        {
            objClick = GameObject.Find("haoyouitemhead" + (nCaseAnJian - 2));
            objClick.transform.FindChild("user_normal").renderer.enabled = false;
            objClick.transform.FindChild("user_yellow").renderer.enabled = true;
            friendId_haoyouItem = GARLENOR_tools.allFriendsList[nCaseAnJian - 2].userID;
        }
        else if (nCaseAnJian == GARLENOR_tools.allFriendsList.Count + 2)
        {
            objClick = GameObject.Find("down_red");
        }
        else if (nCaseAnJian == GARLENOR_tools.allFriendsList.Count + 3)
        {
            objClick = GameObject.Find("add_pal1");
            GARLENOR_tools.SetAnimFrame_Button(GameObject.Find("add_pal1"), "garlenor/addfri", 1);
        }
        else if (nCaseAnJian == GARLENOR_tools.allFriendsList.Count + 4)
        {
            objClick = GameObject.Find("del_pal1");
            GARLENOR_tools.SetAnimFrame_Button(GameObject.Find("del_pal1"), "garlenor/deletefri", 1);
        }
        else if (nCaseAnJian == -1)
        {
            objClick = GameObject.Find("friendadddialog").transform.FindChild("del_pal").gameObject;
            GARLENOR_tools.SetAnimFrame_Button(GameObject.Find("friendadddialog").transform.FindChild("del_pal").gameObject, "garlenor/deletefridialog", 1);
        }
        else if (nCaseAnJian == -2)
        {
            objClick = GameObject.Find("friendadddialog").transform.FindChild("OK").gameObject;
            GARLENOR_tools.SetAnimFrame_Button(GameObject.Find("friendadddialog").transform.FindChild("OK").gameObject, "garlenor/okdialog", 1);
        }
        else if (nCaseAnJian == -3)
        {
            objClick = GameObject.Find("deletedialog").transform.FindChild("del_pal").gameObject;
            GARLENOR_tools.SetAnimFrame_Button(GameObject.Find("deletedialog").transform.FindChild("del_pal").gameObject, "garlenor/deletefridialog", 1);
        }
        else if (nCaseAnJian == -4)
        {
            objClick = GameObject.Find("deletedialog").transform.FindChild("button_cancel").gameObject;
            GARLENOR_tools.SetAnimFrame_Button(GameObject.Find("deletedialog").transform.FindChild("button_cancel").gameObject, "garlenor/canceldialog", 1);
        }


        else
        {
            objClick = GameObject.Find("add_pal1");
            GARLENOR_tools.SetAnimFrame_Button(GameObject.Find("add_pal1"), "garlenor/addfri", 1);
        }

        #region singleControl
        #region 返回
        int IsUpBack = GARLENOR_tools.IsUpBtn(GameObject.Find("back"), objClick);
        #endregion 返回
        #region 上翻页
        int IsUpReset_up = GARLENOR_tools.IsUpBtn(GameObject.Find("up_red"), objClick);
        if (IsUpReset_up != 0)
        {

            if (IsUpReset_up == 2)
            {
                backMoving = true;
                GARLENOR_tools.SoundPlay("Sound/page", false, GameObject.Find("uis"), 1);
            }
        }
        #endregion 上翻页
        #region 下翻页
        int IsUpReset_down = GARLENOR_tools.IsUpBtn(GameObject.Find("down_red"), objClick);
        if (IsUpReset_down != 0)
        {

            if (IsUpReset_down == 2)
            {
                nextMoving = true;
                GARLENOR_tools.SoundPlay("Sound/page", false, GameObject.Find("uis"), 1);
            }
        }
        #endregion 下翻页
        #region add
        int IsUpadd_pal1 = GARLENOR_tools.IsUpBtn(GameObject.Find("add_pal1"), objClick);
        if (IsUpadd_pal1 != 0)
        {

            if (IsUpadd_pal1 == 2)
            {

                nCase = 2;
                beginOpenUrl = Time.time;
                if (loadingDialogObj == null)
                {
                    loadingDialogObj = (GameObject)Instantiate(Resources.Load("loading"));

                }
                if (Application.platform == RuntimePlatform.IPhonePlayer)
                {
                    GARLENOR_tools.OpenWebView_GARLENOR(GARLENOR_tools.allStrWWW + "addFriend.php?userId=" + GARLENOR_tools.userID);
                }
                else
                {
                    Application.OpenURL(GARLENOR_tools.allStrWWW + "addFriend.php?userId=" + GARLENOR_tools.userID);
                }
            }
        }
        #endregion add
        #region del
        int IsUpdel_pal1 = GARLENOR_tools.IsUpBtn(GameObject.Find("del_pal1"), objClick);
        if (IsUpdel_pal1 != 0)
        {

            if (IsUpdel_pal1 == 2 && nCaseAnJian_pre - 2 >= 0 && nCaseAnJian_pre - 2 < GARLENOR_tools.allFriendsList.Count)
            {

                Showdeletedialog(GARLENOR_tools.allFriendsList[nCaseAnJian_pre - 2].fNickName);
            }
        }
        #endregion del
        #region deleteFriend
        int IsUpdel_insure = GARLENOR_tools.IsUpBtn(GameObject.Find("deletedialog").transform.FindChild("del_pal").gameObject, objClick);
        if (IsUpdel_insure != 0)
        {

            if (IsUpdel_insure == 2)
            {
                Disabledeletedialog();
                nCase = 3;
            }
        }
        #endregion deleteFriend
        #region cancelDeleteFriend
        int IsUpdel_back = GARLENOR_tools.IsUpBtn(GameObject.Find("deletedialog").transform.FindChild("button_cancel").gameObject, objClick);
        if (IsUpdel_back != 0)
        {

            if (IsUpdel_back == 2)
            {
                Disabledeletedialog();
            }
        }
        #endregion cancelDeleteFriend
        #region friendadd delete
        int IsUperedie_del = GARLENOR_tools.IsUpBtn(GameObject.Find("friendadddialog").transform.FindChild("del_pal").gameObject, objClick);
        if (IsUperedie_del != 0)
        {

            if (IsUperedie_del == 2)
            {
                Disablefriendadddialog();
                nCase = 3;

            }
        }
        #endregion friendadd delete
        #region friendadd ok
        int IsUperedie_add = GARLENOR_tools.IsUpBtn(GameObject.Find("friendadddialog").transform.FindChild("OK").gameObject, objClick);
        if (IsUperedie_add != 0)
        {

            if (IsUperedie_add == 2)
            {
                Disablefriendadddialog();
            }
        }
        #endregion friendadd ok
        #region singleControl
        for (int i = 0; i < GARLENOR_tools.allFriendsList.Count; i++)
        {
            int IsUpheads = GARLENOR_tools.IsUpBtn(GameObject.Find("haoyouitemhead" + i), objClick);
            if (IsUpheads != 0)
            {
                if (IsUpheads == 2)
                {
                    nCaseAnJian = GARLENOR_tools.allFriendsList.Count + 4;

                }
            }
        }
        #endregion singleControl
        #endregion singleControl
    }

    public void CheckGameIndexAndUpdate()
    {
        if (GameObject.Find("friendadddialog").transform.position.x == 0)
        {
            nGameIndex = 1;
        }
        else if (GameObject.Find("deletedialog").transform.position.x == 0)
        {
            nGameIndex = 2;

        }
        else
        {
            nGameIndex = 0;
        }
        if (nGameIndex == 0)
        {
            if (nCaseAnJian < 0 || nCaseAnJian > GARLENOR_tools.allFriendsList.Count + 4)
            {
                nCaseAnJian = 1;
                UpdateCursorPosition();
            }
        }
        if (nGameIndex == 1)
        {
            if (nCaseAnJian != -1 && nCaseAnJian != -2)
            {
                nCaseAnJian = -2;
                UpdateCursorPosition();
            }
        }
        if (nGameIndex == 2)
        {
            if (nCaseAnJian != -3 && nCaseAnJian != -4)
            {
                nCaseAnJian = -3;
                UpdateCursorPosition();
            }
        }
        if (nCaseAnJian == 0)
        {
            nCaseAnJian = 1;
            UpdateCursorPosition();
        }
    }
    public void UpdateNCase()
    {
        if (isLeftKeyDown)
        {
            if (nGameIndex == 0)
            {
                if (nCaseAnJian >= 2 && nCaseAnJian <= GARLENOR_tools.allFriendsList.Count + 1 && nCaseAnJian % 3 != 2)
                {
                    nCaseAnJian = nCaseAnJian - 1;
                }
            }
            if (nGameIndex == 1)
            {
                if (nCaseAnJian == -1)
                {
                    nCaseAnJian = -2;
                }
                else
                {
                    nCaseAnJian = -2;
                }
            }
            if (nGameIndex == 2)
            {
                if (nCaseAnJian == -3)
                {
                    nCaseAnJian = -4;
                }
                else
                {
                    nCaseAnJian = -3;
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
                else if (nCaseAnJian == 1)
                {
                    // do nothing
                }
                else if (nCaseAnJian == GARLENOR_tools.allFriendsList.Count + 4)
                {

                }
                else if (nCaseAnJian == GARLENOR_tools.allFriendsList.Count + 3)
                {
                    nCaseAnJian = GARLENOR_tools.allFriendsList.Count + 2;
                }
                else if (nCaseAnJian == GARLENOR_tools.allFriendsList.Count + 2)
                {
                    if (GARLENOR_tools.allFriendsList.Count >= 4)
                    {
                        nCaseAnJian = indexMove * 3 + 5;
                    }
                    else if (GARLENOR_tools.allFriendsList.Count == 0)
                    {
                        nCaseAnJian = 1;
                    }
                    else
                    {
                        nCaseAnJian = 2;
                    }
                }
                else if (nCaseAnJian - indexMove * 3 >= 2 && nCaseAnJian - indexMove * 3 <= 4)
                {
                    nCaseAnJian = 1;
                }
                else
                {
                    nCaseAnJian = nCaseAnJian - 3;
                }
            }
            UpdateCursorPosition();
        }
        if (isRightKeyDown)
        {
            if (nGameIndex == 0)
            {
                if ((nCaseAnJian >= 2 && nCaseAnJian <= GARLENOR_tools.allFriendsList.Count + 1) && (nCaseAnJian % 3 != 1) && nCaseAnJian != GARLENOR_tools.allFriendsList.Count + 1)
                {
                    nCaseAnJian = nCaseAnJian + 1;
                }
            }
            if (nGameIndex == 1)
            {
                if (nCaseAnJian == -1)
                {
                    nCaseAnJian = -2;
                }
                else
                {
                    nCaseAnJian = -2;
                }
            }
            if (nGameIndex == 2)
            {
                if (nCaseAnJian == -3)
                {
                    nCaseAnJian = -4;
                }
                else
                {
                    nCaseAnJian = -3;
                }

            }


            UpdateCursorPosition();
        }
        if (isDownKeyDown)
        {
            if (nGameIndex == 0)
            {
                if (nCaseAnJian == 0)
                {
                    nCaseAnJian = 1;
                }
                else if (nCaseAnJian == 1)
                {
                    if (GARLENOR_tools.allFriendsList.Count == 0)
                    {

                        nCaseAnJian = 2;
                    }
                    else
                    {

                        nCaseAnJian = indexMove * 3 + 2;
                    }
                }
                else if (nCaseAnJian == GARLENOR_tools.allFriendsList.Count + 4)
                {

                }
                else if (nCaseAnJian == GARLENOR_tools.allFriendsList.Count + 3)
                {
                }
                else if (nCaseAnJian == GARLENOR_tools.allFriendsList.Count + 2)
                {
                    nCaseAnJian = GARLENOR_tools.allFriendsList.Count + 3;


                }
                else if (nCaseAnJian - indexMove * 3 >= 2 && nCaseAnJian - indexMove * 3 <= 4)
                {

                    if (nCaseAnJian + 3 <= GARLENOR_tools.allFriendsList.Count + 1)
                    {

                        nCaseAnJian = nCaseAnJian + 3;
                    }
                    else if (indexMove * 3 + 5 <= GARLENOR_tools.allFriendsList.Count + 1)
                    {
                        nCaseAnJian = indexMove * 3 + 5;
                    }
                    else
                    {
                        nCaseAnJian = GARLENOR_tools.allFriendsList.Count + 2;
                    }
                }
                else
                {
                    nCaseAnJian = GARLENOR_tools.allFriendsList.Count + 2;
                }
            }
            UpdateCursorPosition();
        }
    }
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
            if (bPlayBack == false)
            {
                bPlayBack = true;
                nBackKeyCase = 0;
                fBackKeyTimer = 0;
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
            GARLENOR_tools.SoundPlay("Sound/move", false, GameObject.Find("uis"), 1);
            if (bPlayBack == false)
            {
                bPlayBack = true;
                nBackKeyCase = 0;
                fBackKeyTimer = 0;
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
            GARLENOR_tools.SoundPlay("Sound/move", false, GameObject.Find("uis"), 1);
            if (bPlayBack == false)
            {
                bPlayBack = true;
                nBackKeyCase = 0;
                fBackKeyTimer = 0;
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
            GARLENOR_tools.SoundPlay("Sound/move", false, GameObject.Find("uis"), 1);
            if (bPlayBack == false)
            {
                bPlayBack = true;
                nBackKeyCase = 0;
                fBackKeyTimer = 0;
            }
        }
    }
    void AllNoBeChoose()
    {

    }
    #endregion 键盘

}

using UnityEngine;
using System.Collections;
using System.Text.RegularExpressions;
using System.Collections.Generic;

public class GARLENOR_AIGameSceneControl : MonoBehaviour
{
    public GameObject failedDialogObj;

    private bool isFirstInit = true;
    public GameObject[] answerItemObj;
    private int indexAnswer = 0;
    public int nCase = 0;
    public string strRightAnswer = string.Empty;
    public string resutltChoose = string.Empty;
    public float fTime_Clock = 0;
    public bool isSingleChoose = true;
    public bool isSelfAnswer;
    public bool isAnswering = false;
    public int resultCode = 0;
    public string[] resultID;
    private int indexPlayAnswer = 0;
    private float countTime_Disconn = 45f;
    private float totalTimeBegin_Disconn;
    private GameObject[] rightAnswerItemObj;
    private GameObject[] rightAnswerItemPan;
    public bool hasSound_Title = false;
    private string strSoundQuestionID = "M";
    public bool isPlaying_Title = false;
    private string strQuestionKey = string.Empty;
    public string strSoundTitle = string.Empty;
    private List<GameObject> showAnswerObjs;

    private GARLENOR_ServerControl_All mLSJ_ServerControl_All;

    public bool get61106 = false;
    private float fCountTime_Get61106 = 0.1f;
    public float fTime_Get61106 = 0;
    public string str61106 = string.Empty;

    private string str61101 = string.Empty;

    public bool isGameOver = false;
    private float fCountTime_isGameOver = 0.1f;
    public float fTime_isGameOver = 0f;
    private float connectBeginTime;
    private float connectCountTime = 5f;
    private bool reConnectSuccess = false;

    private bool isChangeToDaoJu = false;
    private bool isChangeToAnswer = false;

    public bool isWillSend21013 = false;
    public float fTime_isWillSend21013 = 0f;
    private float fCountTime_isWillSend21013 = 2f;


    //添加用户启用道具的参数 
    private float fCountTime_PlayDaoJu = 1f;
    private bool boolPlayDaoJu0 = false;
    private bool boolPlayDaoJu1 = false;
    private float beginTime_PlayDaoJu;

    //添加播放wait动画的参数
    public Sprite[] anims;
    public float fTime;
    public float fTimeCount;
    public float fShowFrameCount;
    private int nCasePlayAnim_Wait;
    private float fTimePlayAnim_Wait;

    //添加答案展开的时间
    private int nShowAnswerIndex_Change, nShowAnswerIndex_Change2;
    private float fShowAnswerAngel_Change, fShowAnswerAngel_Change2;

    //添加题干移动的时间
    private float fQuestionMoveCount;
    private float fQuestionMovePatch = 0.1f;
    private int nQuestionMoveIdx;

    //添加答案的动画
    public float fErrorY;

    //添加答错的震动时间
    public int nErroeCount;
    public int nErroeEffectForward = 1;

    //添加答对效果时间
    public int nCorrectEffectCase;
    public float fCorrectEfectPatch = 0.05f;

    //添加答案显示
    public int nShowAnswerIndex = 0;
    public float fShowAnswerAngel = 0f;

    ArrayList alMsg;

    string[] str61101_Arr;

    private int nCaseAnJian = 0;
    private bool isLeftKeyDown = false;
    private bool isRightKeyDown = false;
    private bool isUpKeyDown = false;
    private bool isDownKeyDown = false;
    private bool isFirst = true;
    private float preTime = 0;

    private int nGameIndex = 0;

    private GameObject objClick;

    // Use this for initialization
    void Start()
    {

        isFirstInit = true;
    }

    // Update is called once per frame
    void Update()
    {

        GameObject.Find("test2").GetComponent<TextMesh>().text = "RightAnswer===============" + strRightAnswer + "==get61106==" + get61106;


        if (nCase > 0)
        {
            if (mLSJ_ServerControl_All.statusPre == 0)
            {
                GameObject.Find("test1").GetComponent<TextMesh>().text = "0===time====" + (Time.time - mLSJ_ServerControl_All.beginTimePre) + "====true====" + mLSJ_ServerControl_All.ServerConnected + "==actor==" + GARLENOR_tools.ActorNr;
            }
            else if (mLSJ_ServerControl_All.statusPre == 1)
            {
                GameObject.Find("test1").GetComponent<TextMesh>().text = "1===time====" + (Time.time - mLSJ_ServerControl_All.beginTimePre) + "==" + mLSJ_ServerControl_All.msgStrPre + "====true====" + mLSJ_ServerControl_All.ServerConnected + "==actor==" + GARLENOR_tools.ActorNr;
            }
            else
            {
                GameObject.Find("test1").GetComponent<TextMesh>().text = "-1===time====" + (Time.time - mLSJ_ServerControl_All.beginTimePre) + "====true====" + mLSJ_ServerControl_All.ServerConnected + "==actor==" + GARLENOR_tools.ActorNr;
            }
        }

        if (isFirstInit)
        {
            //初始化服务器通讯类
            mLSJ_ServerControl_All = GARLENOR_tools.GetInstance();
            connectBeginTime = Time.time;
            InitDatas();
            isFirstInit = false;
        }

        //不停运行底层通讯协议
        if (mLSJ_ServerControl_All != null && mLSJ_ServerControl_All.peer != null)
        {
            mLSJ_ServerControl_All.peer.Service();
        }

        //计算本轮游戏时间
        if (isAnswering)
        {
            GARLENOR_tools.datizongshijian_self += Time.deltaTime;
        }

        //播放道具动画（展示用户使用道具效果）
        if (boolPlayDaoJu0)
        {
            PlayAnimAlpha(GameObject.Find("daojupicitem0"));
        }
        else
        {
            GameObject.Find("daojupicitem0").GetComponent<SpriteRenderer>().color = new Color(GameObject.Find("daojupicitem0").GetComponent<SpriteRenderer>().color.r, GameObject.Find("daojupicitem0").GetComponent<SpriteRenderer>().color.g, GameObject.Find("daojupicitem0").GetComponent<SpriteRenderer>().color.b, 0);
        }

        if (boolPlayDaoJu1)
        {
            PlayAnimAlpha(GameObject.Find("daojupicitem1"));
        }
        else
        {
            GameObject.Find("daojupicitem1").GetComponent<SpriteRenderer>().color = new Color(GameObject.Find("daojupicitem1").GetComponent<SpriteRenderer>().color.r, GameObject.Find("daojupicitem1").GetComponent<SpriteRenderer>().color.g, GameObject.Find("daojupicitem1").GetComponent<SpriteRenderer>().color.b, 0);
        }



        if (failedDialogObj != null || GameObject.Find("matcherQuitTurn") != null)
        {
            return;
        }



        if (Input.GetKeyUp(KeyCode.Escape) && GameObject.Find("isQuitTurn") == null)
        {
            Instantiate(Resources.Load("isQuitTurn"));
        }



        switch (nCase)
        {
            case 0:
                if (!mLSJ_ServerControl_All.ServerConnected)
                {
                    mLSJ_ServerControl_All.sceneFirstConnect(ref mLSJ_ServerControl_All, ref failedDialogObj, ref nCase, 0);
                }
                else
                {
                    mLSJ_ServerControl_All.willReSend = false;
                    mLSJ_ServerControl_All.statusPre = -1;
                    if (isSelfAnswer)
                    {
                        mLSJ_ServerControl_All.SendMsg(52107);
                    }

                    mLSJ_ServerControl_All.connectTimes = 0;
                    nCase = 1;
                }
                break;

            case 1:

                if (!isAnswering)
                {
                    if (Time.time - totalTimeBegin_Disconn > countTime_Disconn)
                    {
                        CreatefailedDialogObj();
                    }
                }
                break;
            case 2:
                if (!isSelfAnswer)
                {
                    PlayAnim_Wait(GameObject.Find("wait"));
                }

                if (!isAnswering)
                {
                    if (Time.time - totalTimeBegin_Disconn > countTime_Disconn)
                    {
                        CreatefailedDialogObj();
                    }
                    if (!isSelfAnswer)
                    {
                        ShowTimeBar(2);
                        ControlTimeBarColor(2);
                    }
                    else
                    {

                        ShowTimeBar(1);
                        ControlTimeBarColor(1);
                    }
                    if (Time.time - fTime_Clock <= 15)
                    {
                        if (!isSelfAnswer)
                        {
                            ControlTimeBarLength2();
                        }
                        else
                        {
                            ControlTimeBarLength1();
                        }
                    }
                    else
                    {
                        GameObject.Find("p2").transform.FindChild("time1").transform.position = new Vector3(3.2f, GameObject.Find("p2").transform.FindChild("time1").transform.position.y, GameObject.Find("p2").transform.FindChild("time1").transform.position.z);
                        GameObject.Find("p2").transform.FindChild("time1_red").transform.position = new Vector3(3.2f, GameObject.Find("p2").transform.FindChild("time1_red").transform.position.y, GameObject.Find("p2").transform.FindChild("time1_red").transform.position.z);

                    }

                }
                else
                {
                    ShowTimeBar(1);
                    ControlTimeBarColor(1);
                    if (Time.time - fTime_Clock <= 15)
                    {
                        ControlTimeBarLength1();
                    }
                    else
                    {
                        GameObject.Find("p1").transform.FindChild("time3").transform.position = new Vector3(-3.15f, GameObject.Find("p1").transform.FindChild("time3").transform.position.y, GameObject.Find("p1").transform.FindChild("time3").transform.position.z);
                        GameObject.Find("p1").transform.FindChild("time3_red").transform.position = new Vector3(-3.15f, GameObject.Find("p1").transform.FindChild("time3_red").transform.position.y, GameObject.Find("p1").transform.FindChild("time3_red").transform.position.z);

                        WrongAnswerWithOutTime();
                    }

                }

                //AI对手延时后提交选项
                if (!isSelfAnswer && isWillSend21013 && (Time.time - fTime_isWillSend21013 > fCountTime_isWillSend21013))
                {
                    isWillSend21013 = false;

                    //AI答对：选择正确的选项
                    if (resultCode == 0)
                    {
                        for (int i = 0; i < resultID.Length; i++)
                        {
                            if (strRightAnswer.Equals(resultID[i]))
                            {
                                nCaseAnJian = i;
                                break;
                            }
                        }
                    }
                    else //AI答错：选择一个错误的选项
                    {
                        for (int i = 0; i < resultID.Length; i++)
                        {
                            if (!strRightAnswer.Equals(resultID[i]))
                            {
                                nCaseAnJian = i;
                                break;
                            }
                        }
                    }

                    mLSJ_ServerControl_All.SendMsg(21013);

                }

                if (isChangeToDaoJu)
                {
                    isChangeToAnswer = false;
                    ChangeToDaoJu();
                }
                else if (isChangeToAnswer)
                {
                    isChangeToDaoJu = false;
                    ChangeToAnswer();
                }
                else
                {
                    if (!GARLENOR_tools.boolDialog_Show())
                    {
                        //检测结果
                        CheckAllClick();

                        if (isAnswering)
                        {
                            //更新当前游戏的状态
                            CheckGameIndexAndUpdate();
                            SetKeyDown();
                        }
                    }
                }
                break;
            //初始化题目
            case 3:
                isAnswering = false;
                if (!isAnswering)
                {
                    if (Time.time - totalTimeBegin_Disconn > countTime_Disconn)
                    {
                        CreatefailedDialogObj();
                    }
                }

                if (get61106 && (Time.time - fTime_Get61106 > fCountTime_Get61106))
                {
                    {
                        Debug.Log("case3333333333322222222222222");
                        GameObject.Find("right").renderer.enabled = false;
                        GameObject.Find("wrong").renderer.enabled = false;
                        if (answerItemObj != null && answerItemObj.Length > 0)
                        {
                            int num = answerItemObj.Length;
                            for (int i = num - 1; i >= 0; i--)
                            {
                                if (null != answerItemObj[i])
                                {
                                    Destroy(answerItemObj[i]);
                                }
                            }
                        }



                        if (str61101 != string.Empty && str61101.Substring(0, 1).Equals(strSoundQuestionID))
                        {
                            if (rightAnswerItemPan != null && rightAnswerItemPan.Length > 0)
                            {
                                int num = rightAnswerItemPan.Length;
                                for (int i = num - 1; i >= 0; i--)
                                {
                                    if (null != rightAnswerItemPan[i])
                                    {
                                        Destroy(rightAnswerItemPan[i]);
                                    }
                                }
                            }

                            if (showAnswerObjs != null && showAnswerObjs.Count > 0)
                            {
                                int num = showAnswerObjs.Count;

                                for (int i = showAnswerObjs.Count - 1; i >= 0; i--)
                                {
                                    if (showAnswerObjs[i] != null)
                                    {
                                        Destroy(showAnswerObjs[i]);
                                    }
                                }
                            }
                        }
                        Debug.Log("case3333333333322222222222222ssssssss");
                        if (str61106.Substring(0, 32).Equals(GARLENOR_tools.userID))
                        {
                            isSelfAnswer = false;
                            //主题消息后，进入提交选择的状态
                            mLSJ_ServerControl_All.SendMsg(21012);
                            //发送完成后进入第1阶段
                        }
                        else
                        {
                            isSelfAnswer = true;
                            //主题消息后，进入提交选择的状态
                            mLSJ_ServerControl_All.SendMsg(52107);
                        }

                        SetClockUIs();
                        nCase = 1;
                    }
                }
                break;
            //游戏结束
            case 4:
                if (!isAnswering)
                {
                    if (Time.time - totalTimeBegin_Disconn > countTime_Disconn)
                    {
                        CreatefailedDialogObj();
                    }
                }
                if (isGameOver && (Time.time - fTime_isGameOver > fCountTime_isGameOver))
                {
                    if (GARLENOR_tools.isAI)
                    {
                        mLSJ_ServerControl_All.SendMsg(21107);
                    }

                    GARLENOR_tools.selfRightNum = GARLENOR_tools.datishuliang - (3 - int.Parse(GARLENOR_tools.userLife));
                    GARLENOR_tools.selfWrongNum = 3 - int.Parse(GARLENOR_tools.userLife);

                    GARLENOR_tools.otherRightNum = GARLENOR_tools.datishuliang_AllPeople - GARLENOR_tools.datishuliang - (3 - int.Parse(GARLENOR_tools.matchUserLife));
                    GARLENOR_tools.otherWrongNum = 3 - int.Parse(GARLENOR_tools.matchUserLife);

                    GARLENOR_tools.nameCurentScene = "GARLENOR_TongJiScene";
                    Application.LoadLevel("GARLENOR_TongJiScene");
                }
                break;
            //题干移入
            case 5:
                if (!isAnswering)
                {
                    if (Time.time - totalTimeBegin_Disconn > countTime_Disconn)
                    {
                        CreatefailedDialogObj();
                    }
                }
                QuestionMoveIn();
                break;
            //展开备选
            case 6:
                if (!isAnswering)
                {
                    if (Time.time - totalTimeBegin_Disconn > countTime_Disconn)
                    {
                        CreatefailedDialogObj();
                    }
                }
                ShowAnswer();
                break;
            //提交选项
            case 7:
                if (!isAnswering)
                {
                    if (Time.time - totalTimeBegin_Disconn > countTime_Disconn)
                    {
                        CreatefailedDialogObj();
                    }
                }

                if (isSelfAnswer)
                {
                    mLSJ_ServerControl_All.SendMsg(52101);
                    nCase = 1;
                }
                else
                {
                    fTime_Clock = Time.time;
                    if (isSelfAnswer)
                    {
                        isAnswering = true;
                    }

                    nCase = 2;


                    //AI延时提交选项的时间
                    fCountTime_isWillSend21013 = Random.Range(2, 7);
                    isWillSend21013 = true;

                    int rand = Random.Range(0, 100);
                    if (GARLENOR_tools.rightNum == 100)
                    {
                        resultCode = 0;
                    }
                    else if (GARLENOR_tools.rightNum == 0)
                    {
                        resultCode = 1;
                    }
                    else if (rand < GARLENOR_tools.rightNum)
                    {

                        resultCode = 0;
                    }
                    else
                    {
                        resultCode = 1;
                    }

                    fTime_isWillSend21013 = Time.time;
                }


                for (int i = 0; i < 4; i++)
                {
                    for (int j = 0; j < GameObject.Find("answeritem" + i).transform.childCount; j++)
                    {
                        GameObject.Find("answeritem" + i).transform.GetChild(j).transform.localScale = new Vector3(1f, 1f, 1f);
                    }
                }
                break;
            //题干移出
            case 8:
                if (!isAnswering)
                {
                    if (Time.time - totalTimeBegin_Disconn > countTime_Disconn)
                    {
                        CreatefailedDialogObj();
                    }
                }
                QuestionMoveOut();
                break;
            //答对效果
            case 9:
                if (!isAnswering)
                {
                    if (Time.time - totalTimeBegin_Disconn > countTime_Disconn)
                    {
                        CreatefailedDialogObj();
                    }
                }
                CorrectEffect();
                break;
            //答错效果
            case 10:
                if (!isAnswering)
                {
                    if (Time.time - totalTimeBegin_Disconn > countTime_Disconn)
                    {
                        CreatefailedDialogObj();
                    }
                }

                if (isSelfAnswer)
                {
                    PlayAnim(GameObject.Find("lifeItem0" + GARLENOR_tools.userLife), 18);
                }
                else
                {
                    PlayAnim(GameObject.Find("lifeItem1" + GARLENOR_tools.matchUserLife), 18);
                }
                Debug.Log("10100101010");
                ErroeEffect();
                break;
            default:
                break;

        }


        //测试网络的断开和回复发送消息
        if (nCase > 0)
        {
            mLSJ_ServerControl_All.reConnect2(ref mLSJ_ServerControl_All, ref failedDialogObj, ref fTime_Clock);
        }

        if (mLSJ_ServerControl_All.willReSend)
        {
            if ((Time.time - mLSJ_ServerControl_All.beginTimePre) > mLSJ_ServerControl_All.countTimePre && mLSJ_ServerControl_All.statusPre == 0)
            {
                mLSJ_ServerControl_All.statusPre = -1;
                mLSJ_ServerControl_All = GARLENOR_tools.GetInstance();
                mLSJ_ServerControl_All.peer.Disconnect();
                mLSJ_ServerControl_All = null;
                mLSJ_ServerControl_All = GARLENOR_tools.GetInstance();
            }

            if (((Time.time - mLSJ_ServerControl_All.beginTimePre)) > mLSJ_ServerControl_All.countTimePre2 && mLSJ_ServerControl_All.ServerConnected && GARLENOR_tools.ActorNr != -10 && mLSJ_ServerControl_All.statusPre != 1)
            {
                mLSJ_ServerControl_All.SendMsg(mLSJ_ServerControl_All.msgIDPre, mLSJ_ServerControl_All.msgStrPre);
            }
        }
    }

    private void InitDatas()
    {
        FW_LargeScript.nIndex = -2;

        if (GARLENOR_tools.userID.Equals(GARLENOR_tools.firstAnswerUserID))
        {
            isSelfAnswer = true;
        }
        else
        {
            isSelfAnswer = false;
        }

        for (int i = 0; i < 4; i++)
        {
            GameObject.Find("answer_frame_grey" + i).renderer.enabled = true;
            GameObject.Find("answer_frame_white" + i).renderer.enabled = false;
            GameObject.Find("answer_frame_yellow" + i).renderer.enabled = false;
        }

        GameObject.Find("right").renderer.enabled = false;
        GameObject.Find("wrong").renderer.enabled = false;


        GameObject.Find("daoju0").renderer.enabled = false;
        GameObject.Find("daoju1").renderer.enabled = false;

        GARLENOR_tools.datishuliang_AllPeople = 0;
        GARLENOR_tools.datishuliang = 0;
        GARLENOR_tools.datizongshijian_self = 0;

        GARLENOR_tools.shiyongdaojuNum_self = 0;

        GARLENOR_tools.SetAnimFrame_Button(GameObject.Find("item_rest_0"), "lsj/gamedaojunum", 3 - GARLENOR_tools.shiyongdaojuNum_self);

        HideGameObject(GameObject.Find("item_rest"));

        SetClockUIs();

        //初始化自己名字、金币
        if (GARLENOR_tools.userName.Length > 7)
        {
            GameObject.Find("1p_name").GetComponent<TextMesh>().text = GARLENOR_tools.userName.Substring(0, 7) + "..";
        }
        else
        {
            GameObject.Find("1p_name").GetComponent<TextMesh>().text = GARLENOR_tools.userName;
        }

        //初始化对手名字
        if (GARLENOR_tools.matchUserName.Length > 7)
        {
            GameObject.Find("2p_name").GetComponent<TextMesh>().text = GARLENOR_tools.matchUserName.Substring(0, 7) + "..";
        }
        else
        {
            GameObject.Find("2p_name").GetComponent<TextMesh>().text = GARLENOR_tools.matchUserName;
        }
        GameObject.Find("head0").transform.FindChild("goldNum").GetComponent<TextMesh>().text = GARLENOR_tools.userMoney;

        if (GARLENOR_tools.questionNormal.Equals("music"))
        {
            GameObject.Find("BG").GetComponent<AudioSource>().Stop();
        }

        DisableDialog_DaoJu();

        //初始化双方等级
        ShowLevel();
        ShowLevel_MatchUser();

        GARLENOR_tools.SetAnimFrame_Button(GameObject.Find("head0").transform.FindChild("headImg").gameObject, "PersonHead", int.Parse(GARLENOR_tools.userHeadID));
        GARLENOR_tools.SetAnimFrame_Button(GameObject.Find("head1").transform.FindChild("headImg").gameObject, "PersonHead", int.Parse(GARLENOR_tools.matchUserHeadID));

        //添加背景音乐
        GARLENOR_tools.SoundPlay("Sound/gamebgm", true, GameObject.Find("Main Camera"), 0);
    }

    //隐藏所有显示的物体
    public void HideGameObject(GameObject obj)
    {
        if (((Transform)obj.transform).renderer != null)
        {
            ((Transform)obj.transform).renderer.enabled = false;
        }
        for (int i = 0; i < obj.transform.childCount; i++)
        {
            HideGameObject(((Transform)obj.transform.GetChild(i)).gameObject);
        }
    }

    public void ShowGameObject(GameObject obj)
    {
        if (((Transform)obj.transform).renderer != null)
        {
            ((Transform)obj.transform).renderer.enabled = true;
        }
        for (int i = 0; i < obj.transform.childCount; i++)
        {
            ShowGameObject(((Transform)obj.transform.GetChild(i)).gameObject);
        }
    }


    private void PlayAnimAlpha(GameObject go)
    {

        if (go.GetComponent<SpriteRenderer>().color.a < 1)
        {
            go.GetComponent<SpriteRenderer>().color = new Color(go.GetComponent<SpriteRenderer>().color.r, go.GetComponent<SpriteRenderer>().color.g, go.GetComponent<SpriteRenderer>().color.b, go.GetComponent<SpriteRenderer>().color.a + Time.deltaTime * 2f);
            beginTime_PlayDaoJu = Time.time;
        }
        else
        {
            if (Time.time - beginTime_PlayDaoJu < fCountTime_PlayDaoJu)
            {
                go.GetComponent<SpriteRenderer>().color = new Color(go.GetComponent<SpriteRenderer>().color.r, go.GetComponent<SpriteRenderer>().color.g, go.GetComponent<SpriteRenderer>().color.b, 1);
            }
            else
            {
                go.GetComponent<SpriteRenderer>().color = new Color(go.GetComponent<SpriteRenderer>().color.r, go.GetComponent<SpriteRenderer>().color.g, go.GetComponent<SpriteRenderer>().color.b, 0);
                boolPlayDaoJu0 = false;
                boolPlayDaoJu1 = false;
            }
        }
    }



    public void InitAnim(string strPath, int frameCount)
    {
        anims = Resources.LoadAll<Sprite>(strPath);
        fTime = Time.time;
        fShowFrameCount = frameCount;
    }

    //播放动画
    public void PlayAnim(GameObject go, int frameNums)
    {
        go.GetComponent<SpriteRenderer>().sprite = anims[((int)((Time.time - fTime) / (1f / frameNums))) % anims.Length];

        if ((int)((Time.time - fTime) / (1f / frameNums)) > anims.Length - 1)
        {
            Debug.Log("cccccccccccc");
            go.GetComponent<SpriteRenderer>().sprite = anims[anims.Length - 1];
            go.renderer.enabled = false;
        }
    }

    void ShowLevel()
    {
        int nLevel = 0;
        for (int i = 0; i < GARLENOR_LevelExs.strLevelNeed.Length; i++)
        {
            if (GARLENOR_tools.ExperienceNum < GARLENOR_LevelExs.strLevelTotal[i])
            {
                nLevel = i;
                break;
            }
        }

        if (GARLENOR_tools.ExperienceNum >= GARLENOR_LevelExs.strLevelTotal[GARLENOR_LevelExs.strLevelNeed.Length - 1])
        {
            nLevel = GARLENOR_LevelExs.strLevelTotal.Length;
        }

        if (nLevel < GARLENOR_LevelExs.strLevelTotal.Length)
        {
            nLevel += 1;
        }
        else
        {
            nLevel = GARLENOR_LevelExs.strLevelTotal.Length;
        }


        GameObject.Find("head0").transform.FindChild("levelNum").GetComponent<TextMesh>().text = nLevel.ToString();
        Debug.Log(nLevel + "ssssssssssss--==" + GARLENOR_tools.ExperienceNum + "===========" + 0.75f * (((float)GARLENOR_tools.ExperienceNum) / ((float)GARLENOR_LevelExs.strLevelNeed[nLevel - 1])));

        if (nLevel == 1)
        {
            GameObject.Find("head0").transform.FindChild("LV_blue").transform.localScale = new Vector3(GARLENOR_tools.ExperienceNum / ((float)GARLENOR_LevelExs.strLevelNeed[nLevel - 1]), 1, 1);
            //等级头像位置
            GameObject.Find("head0").transform.FindChild("LV_blue").transform.position = new Vector3(-4.25f + 0.75f * ((float)GARLENOR_tools.ExperienceNum / (float)GARLENOR_LevelExs.strLevelNeed[nLevel - 1]), GameObject.Find("head0").transform.FindChild("LV_blue").transform.position.y, GameObject.Find("head0").transform.FindChild("LV_blue").transform.position.z);
        }
        else if (nLevel == GARLENOR_LevelExs.strLevelTotal.Length)
        {
            if (((float)(GARLENOR_tools.ExperienceNum - GARLENOR_LevelExs.strLevelTotal[nLevel - 2])) / ((float)GARLENOR_LevelExs.strLevelNeed[nLevel - 1]) > 1)
            {
                GameObject.Find("head0").transform.FindChild("LV_blue").transform.localScale = new Vector3(1, 1, 1);
                GameObject.Find("head0").transform.FindChild("LV_blue").transform.position = new Vector3(-3.5f, GameObject.Find("head0").transform.FindChild("LV_blue").transform.position.y, GameObject.Find("head0").transform.FindChild("LV_blue").transform.position.z);
            }
            else
            {
                GameObject.Find("head0").transform.FindChild("LV_blue").transform.localScale = new Vector3(((float)(GARLENOR_tools.ExperienceNum - GARLENOR_LevelExs.strLevelTotal[nLevel - 2])) / ((float)GARLENOR_LevelExs.strLevelNeed[nLevel - 1]), 1, 1);
                GameObject.Find("LV_blue").transform.position = new Vector3(-4.25f + 0.75f * (((float)(GARLENOR_tools.ExperienceNum - GARLENOR_LevelExs.strLevelTotal[nLevel - 2])) / ((float)GARLENOR_LevelExs.strLevelNeed[nLevel - 1])), GameObject.Find("head0").transform.FindChild("LV_blue").transform.position.y, GameObject.Find("head0").transform.FindChild("LV_blue").transform.position.z);
            }
        }
        else
        {
            GameObject.Find("head0").transform.FindChild("LV_blue").transform.localScale = new Vector3(((float)(GARLENOR_tools.ExperienceNum - GARLENOR_LevelExs.strLevelTotal[nLevel - 2])) / ((float)GARLENOR_LevelExs.strLevelNeed[nLevel - 1]), 1, 1);
            GameObject.Find("head0").transform.FindChild("LV_blue").transform.position = new Vector3(-4.25f + 0.75f * (((float)(GARLENOR_tools.ExperienceNum - GARLENOR_LevelExs.strLevelTotal[nLevel - 2])) / ((float)GARLENOR_LevelExs.strLevelNeed[nLevel - 1])), GameObject.Find("head0").transform.FindChild("LV_blue").transform.position.y, GameObject.Find("head0").transform.FindChild("LV_blue").transform.position.z);
        }
    }

    void ShowLevel_MatchUser()
    {
        int nLevel = 0;
        for (int i = 0; i < GARLENOR_LevelExs.strLevelNeed.Length; i++)
        {
            if (GARLENOR_tools.matchUserExperienceNum < GARLENOR_LevelExs.strLevelTotal[i])
            {
                nLevel = i;
                break;
            }
        }

        if (GARLENOR_tools.matchUserExperienceNum >= GARLENOR_LevelExs.strLevelTotal[GARLENOR_LevelExs.strLevelNeed.Length - 1])
        {
            nLevel = GARLENOR_LevelExs.strLevelTotal.Length;
        }

        if (nLevel < GARLENOR_LevelExs.strLevelTotal.Length)
        {
            nLevel += 1;
        }
        else
        {
            nLevel = GARLENOR_LevelExs.strLevelTotal.Length;
        }

        //显示对方达到的等级
        GameObject.Find("head1").transform.FindChild("levelNum").GetComponent<TextMesh>().text = nLevel.ToString();
        Debug.Log(nLevel + "ssssssssssss--==" + GARLENOR_tools.matchUserExperienceNum + "===========" + 0.75f * (((float)GARLENOR_tools.matchUserExperienceNum) / ((float)GARLENOR_LevelExs.strLevelNeed[nLevel - 1])));

        //显示对方经验的位置
        if (nLevel == 1)
        {
            GameObject.Find("head1").transform.FindChild("LV_blue").transform.localScale = new Vector3(GARLENOR_tools.matchUserExperienceNum / ((float)GARLENOR_LevelExs.strLevelNeed[nLevel - 1]), 1, 1);
            GameObject.Find("head1").transform.FindChild("LV_blue").transform.position = new Vector3(2.92f + 0.75f * ((float)GARLENOR_tools.matchUserExperienceNum / (float)GARLENOR_LevelExs.strLevelNeed[nLevel - 1]), GameObject.Find("head1").transform.FindChild("LV_blue").transform.position.y, GameObject.Find("head1").transform.FindChild("LV_blue").transform.position.z);
        }
        else if (nLevel == GARLENOR_LevelExs.strLevelTotal.Length)
        {
            if (((float)(GARLENOR_tools.matchUserExperienceNum - GARLENOR_LevelExs.strLevelTotal[nLevel - 2])) / ((float)GARLENOR_LevelExs.strLevelNeed[nLevel - 1]) > 1)
            {
                GameObject.Find("head1").transform.FindChild("LV_blue").transform.localScale = new Vector3(1, 1, 1);
                GameObject.Find("head1").transform.FindChild("LV_blue").transform.position = new Vector3(3.67f, GameObject.Find("head1").transform.FindChild("LV_blue").transform.position.y, GameObject.Find("head1").transform.FindChild("LV_blue").transform.position.z);
            }
            else
            {
                GameObject.Find("head1").transform.FindChild("LV_blue").transform.localScale = new Vector3(((float)(GARLENOR_tools.matchUserExperienceNum - GARLENOR_LevelExs.strLevelTotal[nLevel - 2])) / ((float)GARLENOR_LevelExs.strLevelNeed[nLevel - 1]), 1, 1);
                GameObject.Find("head1").transform.FindChild("LV_blue").transform.position = new Vector3(2.92f + 0.75f * (((float)(GARLENOR_tools.matchUserExperienceNum - GARLENOR_LevelExs.strLevelTotal[nLevel - 2])) / ((float)GARLENOR_LevelExs.strLevelNeed[nLevel - 1])), GameObject.Find("head1").transform.FindChild("LV_blue").transform.position.y, GameObject.Find("head1").transform.FindChild("LV_blue").transform.position.z);
            }
        }
        else
        {
            GameObject.Find("head1").transform.FindChild("LV_blue").transform.localScale = new Vector3(((float)(GARLENOR_tools.matchUserExperienceNum - GARLENOR_LevelExs.strLevelTotal[nLevel - 2])) / ((float)GARLENOR_LevelExs.strLevelNeed[nLevel - 1]), 1, 1);
            GameObject.Find("head1").transform.FindChild("LV_blue").transform.position = new Vector3(2.92f + 0.75f * (((float)(GARLENOR_tools.matchUserExperienceNum - GARLENOR_LevelExs.strLevelTotal[nLevel - 2])) / ((float)GARLENOR_LevelExs.strLevelNeed[nLevel - 1])), GameObject.Find("head1").transform.FindChild("LV_blue").transform.position.y, GameObject.Find("head1").transform.FindChild("LV_blue").transform.position.z);
        }
    }

    public void SetClockUIs()
    {
        isAnswering = false;
        indexAnswer++;
        indexPlayAnswer = 0;
        resutltChoose = string.Empty;
        strRightAnswer = string.Empty;
        strSoundTitle = string.Empty;

        totalTimeBegin_Disconn = Time.time;

        showAnswerObjs = new List<GameObject>();

        if (GameObject.Find("uis").GetComponent<AudioSource>().clip != null)
        {
            GameObject.Find("uis").GetComponent<AudioSource>().Stop();
        }


        fTime_Clock = Time.time;

        if (isSelfAnswer)
        {
            ShowTimeBar(1);
            ControlTimeBarColor(1);
            ControlTimeBarLength1();
        }
        else
        {
            ShowTimeBar(2);
            ControlTimeBarColor(2);
            ControlTimeBarLength2();
        }

        if (isSelfAnswer)
        {
            GameObject.Find("item").renderer.enabled = true;
            GameObject.Find("wait").renderer.enabled = false;
        }
        else
        {
            GameObject.Find("item").renderer.enabled = false;
            GameObject.Find("wait").renderer.enabled = true;
            GameObject.Find("wait").GetComponent<SpriteRenderer>().color = new Color(GameObject.Find("wait").GetComponent<SpriteRenderer>().color.r, GameObject.Find("wait").GetComponent<SpriteRenderer>().color.g, GameObject.Find("wait").GetComponent<SpriteRenderer>().color.b, 1);
        }


        GameObject.Find("daoju0").renderer.enabled = false;
        GameObject.Find("daoju1").renderer.enabled = false;

        nGameIndex = 0;
        nCaseAnJian = 0;

        fQuestionMoveCount = 0;
        nQuestionMoveIdx = 0;

        UpdateCursorPosition();
    }


    private void ShowTimeBar(int indexPeople)
    {
        if (indexPeople == 1)
        {
            HideGameObject(GameObject.Find("p2"));
            ShowGameObject(GameObject.Find("p1"));
        }
        else if (indexPeople == -1)
        {
            HideGameObject(GameObject.Find("p1").transform.FindChild("time3_red").gameObject);
            HideGameObject(GameObject.Find("p1").transform.FindChild("time3").gameObject);
            HideGameObject(GameObject.Find("p1").transform.FindChild("time1_red").gameObject);
            HideGameObject(GameObject.Find("p1").transform.FindChild("time1").gameObject);

            HideGameObject(GameObject.Find("p2").transform.FindChild("time3_red").gameObject);
            HideGameObject(GameObject.Find("p2").transform.FindChild("time3").gameObject);
            HideGameObject(GameObject.Find("p2").transform.FindChild("time1_red").gameObject);
            HideGameObject(GameObject.Find("p2").transform.FindChild("time1").gameObject);
        }
        else
        {
            HideGameObject(GameObject.Find("p1"));
            ShowGameObject(GameObject.Find("p2"));
        }
    }


    private void ControlTimeBarColor(int indexPeople)
    {
        if (Time.time - fTime_Clock >= (9.5f))
        {
            HideGameObject(GameObject.Find("p" + indexPeople).transform.FindChild("time1").gameObject);
            HideGameObject(GameObject.Find("p" + indexPeople).transform.FindChild("time3").gameObject);
            ShowGameObject(GameObject.Find("p" + indexPeople).transform.FindChild("time1_red").gameObject);
            ShowGameObject(GameObject.Find("p" + indexPeople).transform.FindChild("time3_red").gameObject);
        }
        else
        {
            ShowGameObject(GameObject.Find("p" + indexPeople).transform.FindChild("time1").gameObject);
            ShowGameObject(GameObject.Find("p" + indexPeople).transform.FindChild("time3").gameObject);
            HideGameObject(GameObject.Find("p" + indexPeople).transform.FindChild("time1_red").gameObject);
            HideGameObject(GameObject.Find("p" + indexPeople).transform.FindChild("time3_red").gameObject);
        }
    }



    private void ControlTimeBarLength1()
    {
        if (Time.time - fTime_Clock >= 0)
        {
            GameObject.Find("p1").transform.FindChild("time3").transform.position = new Vector3(3.8f - 6.95f * ((Time.time - fTime_Clock) / 15f), GameObject.Find("p1").transform.FindChild("time3").transform.position.y, GameObject.Find("p1").transform.FindChild("time3").transform.position.z);
            GameObject.Find("p1").transform.FindChild("time3_red").transform.position = new Vector3(3.8f - 6.95f * ((Time.time - fTime_Clock) / 15f), GameObject.Find("p1").transform.FindChild("time3_red").transform.position.y, GameObject.Find("p1").transform.FindChild("time3_red").transform.position.z);
        }
        else
        {
            GameObject.Find("p1").transform.FindChild("time3").transform.position = new Vector3(3.8f, GameObject.Find("p1").transform.FindChild("time3").transform.position.y, GameObject.Find("p1").transform.FindChild("time3").transform.position.z);
            GameObject.Find("p1").transform.FindChild("time3_red").transform.position = new Vector3(3.8f, GameObject.Find("p1").transform.FindChild("time3_red").transform.position.y, GameObject.Find("p1").transform.FindChild("time3_red").transform.position.z);


        }
    }

    private void ControlTimeBarLength2()
    {
        if (Time.time - fTime_Clock >= 0)
        {
            GameObject.Find("p2").transform.FindChild("time1").transform.position = new Vector3(-3.75f + 6.95f * ((Time.time - fTime_Clock) / 15f), GameObject.Find("p2").transform.FindChild("time1").transform.position.y, GameObject.Find("p2").transform.FindChild("time1").transform.position.z);
            GameObject.Find("p2").transform.FindChild("time1_red").transform.position = new Vector3(-3.75f + 6.95f * ((Time.time - fTime_Clock) / 15f), GameObject.Find("p2").transform.FindChild("time1_red").transform.position.y, GameObject.Find("p2").transform.FindChild("time1_red").transform.position.z);
        }
        else
        {
            GameObject.Find("p2").transform.FindChild("time1").transform.position = new Vector3(-3.75f, GameObject.Find("p2").transform.FindChild("time1").transform.position.y, GameObject.Find("p2").transform.FindChild("time1").transform.position.z);
            GameObject.Find("p2").transform.FindChild("time1_red").transform.position = new Vector3(-3.75f, GameObject.Find("p2").transform.FindChild("time1_red").transform.position.y, GameObject.Find("p2").transform.FindChild("time1_red").transform.position.z);
        }
    }

    private void WrongAnswerWithOutTime()
    {
        isAnswering = false;

        resultCode = 1;


        if (strRightAnswer.Equals(resultID[0]))
        {
            if (resultID != null && resultID.Length >= 2 && resultID[1] != null)
            {
                if (str61101.Substring(0, 1).Equals(strSoundQuestionID))
                {
                    if (GameObject.Find("uis").GetComponent<AudioSource>().clip != null)
                    {
                        GameObject.Find("uis").GetComponent<AudioSource>().Stop();
                    }
                    GameObject.Find("uis").GetComponent<AudioSource>().clip = (AudioClip)Resources.Load("music/M" + resultID[1]);
                    GameObject.Find("uis").GetComponent<AudioSource>().volume = 1;
                    GameObject.Find("uis").GetComponent<AudioSource>().Play();

                    GameObject button1 = (GameObject)Instantiate(answerItemObj[1]);
                    button1.transform.transform.localScale = new Vector3(0.125f, 0.2f, 1f);
                    if (showAnswerObjs.Count > 0)
                    {
                        button1.transform.position = rightAnswerItemPan[showAnswerObjs.Count].transform.position + new Vector3(0, 0, -0.1f);
                    }
                    else
                    {
                        button1.transform.position = rightAnswerItemPan[0].transform.position + new Vector3(0, 0, -0.1f);
                    }
                    showAnswerObjs.Add(button1);
                }

                resutltChoose = resutltChoose + resultID[1];

                if (strRightAnswer.Equals(resultID[1]))
                {
                    isAnswering = false;

                    mLSJ_ServerControl_All.SendMsg(52104);

                }
                else
                {
                    isAnswering = false;

                    mLSJ_ServerControl_All.SendMsg(52104);
                }
            }
        }
        else
        {
            isAnswering = false;

            if (resultID != null && resultID.Length >= 1 && resultID[0] != null)
            {
                if (str61101.Substring(0, 1).Equals(strSoundQuestionID))
                {

                    if (GameObject.Find("uis").GetComponent<AudioSource>().clip != null)
                    {
                        GameObject.Find("uis").GetComponent<AudioSource>().Stop();
                    }
                    GameObject.Find("uis").GetComponent<AudioSource>().clip = (AudioClip)Resources.Load("music/M" + resultID[0]);
                    GameObject.Find("uis").GetComponent<AudioSource>().volume = 1;
                    GameObject.Find("uis").GetComponent<AudioSource>().Play();

                    GameObject button1 = (GameObject)Instantiate(answerItemObj[0]);
                    button1.transform.transform.localScale = new Vector3(0.125f, 0.2f, 1f);
                    if (showAnswerObjs.Count > 0)
                    {
                        button1.transform.position = rightAnswerItemPan[showAnswerObjs.Count].transform.position + new Vector3(0, 0, -0.1f);
                    }
                    else
                    {
                        button1.transform.position = rightAnswerItemPan[0].transform.position + new Vector3(0, 0, -0.1f);
                    }
                    showAnswerObjs.Add(button1);
                }

                resutltChoose = resutltChoose + resultID[0];

                if (strRightAnswer.Equals(resultID[0]))
                {
                    isAnswering = false;

                    mLSJ_ServerControl_All.SendMsg(52104);

                }
                else
                {
                    isAnswering = false;

                    mLSJ_ServerControl_All.SendMsg(52104);
                }
            }


        }
    }

    public void SetClockImgs(int indexClock, int indexClockPic)
    {

    }


    public void ShowFriendsChoose()
    {
        if (!isSelfAnswer)
        {
            GameObject.Find("answer_frame_grey" + nCaseAnJian).renderer.enabled = false;
            GameObject.Find("answer_frame_white" + nCaseAnJian).renderer.enabled = false;
            GameObject.Find("answer_frame_yellow" + nCaseAnJian).renderer.enabled = true;
        }
    }

    private void PlayAnim_Wait(GameObject go)
    {

        switch (nCasePlayAnim_Wait)
        {
            case 0:
                if (go.GetComponent<SpriteRenderer>().color.a > 0)
                {
                    go.GetComponent<SpriteRenderer>().color = new Color(go.GetComponent<SpriteRenderer>().color.r, go.GetComponent<SpriteRenderer>().color.g, go.GetComponent<SpriteRenderer>().color.b, go.GetComponent<SpriteRenderer>().color.a - Time.deltaTime * 1.67f);

                }
                else
                {
                    go.GetComponent<SpriteRenderer>().color = new Color(go.GetComponent<SpriteRenderer>().color.r, go.GetComponent<SpriteRenderer>().color.g, go.GetComponent<SpriteRenderer>().color.b, 0);
                    fTimePlayAnim_Wait = Time.time;
                    nCasePlayAnim_Wait = 1;
                }
                break;

            case 1:
                if (Time.time - fTimePlayAnim_Wait > 0.1f)
                {
                    nCasePlayAnim_Wait = 2;
                }
                break;
            case 2:
                if (go.GetComponent<SpriteRenderer>().color.a < 1)
                {
                    go.GetComponent<SpriteRenderer>().color = new Color(go.GetComponent<SpriteRenderer>().color.r, go.GetComponent<SpriteRenderer>().color.g, go.GetComponent<SpriteRenderer>().color.b, go.GetComponent<SpriteRenderer>().color.a + Time.deltaTime * 1.67f);
                }
                else
                {
                    go.GetComponent<SpriteRenderer>().color = new Color(go.GetComponent<SpriteRenderer>().color.r, go.GetComponent<SpriteRenderer>().color.g, go.GetComponent<SpriteRenderer>().color.b, 1);
                    fTimePlayAnim_Wait = Time.time;
                    nCasePlayAnim_Wait = 3;
                }
                break;
            case 3:
                if (Time.time - fTimePlayAnim_Wait > 0.2f)
                {
                    nCasePlayAnim_Wait = 0;
                }
                break;

        }

    }

    //设置答题者的倒计时图片的显示个数,eg;1,2。我方为1，对方为2
    public void SetClockNotes(int indexClock, int nIndex)
    {
        if (indexClock == 1)
        {
            if (nIndex == 1)
            {

            }
            else if (nIndex == 2)
            {

            }
        }
        else
        {

        }
    }

    void ShowDialog_DaoJus()
    {
    }

    void DisableDialog_DaoJu()
    {

    }

    void CreatefailedDialogObj()
    {
        if (failedDialogObj == null)
        {
            failedDialogObj = (GameObject)Instantiate(Resources.Load("failedDialog"));
        }
    }

    public void PerformProperty(string str)
    {
        string str0 = str.Substring(0, 1);
        string str1 = str.Substring(1, 1);

        if (str1 == "0")
        {
            Debug.Log("jin bi bu zu=====================");
        }
        else if (str0 == "0")
        {
            //剔除一个选项
            if (!isSelfAnswer)
            {
                boolPlayDaoJu0 = true;
                boolPlayDaoJu1 = false;
            }
            int num01 = int.Parse(GameObject.Find("head0").transform.FindChild("goldNum").GetComponent<TextMesh>().text);
            num01 -= 10;
            GARLENOR_tools.userMoney = (int.Parse(GARLENOR_tools.userMoney) - 10).ToString();
            GameObject.Find("head0").transform.FindChild("goldNum").GetComponent<TextMesh>().text = num01.ToString();

            //取一个随机的选项
            int rand = Random.Range(0, resultID.Length - 1);

            if (strRightAnswer.Equals(resultID[rand]) || (answerItemObj[rand].GetComponent<TextMesh>().text.Equals(string.Empty)))
            {
                for (int i = 0; i < resultID.Length; i++)
                {
                    if (strRightAnswer.Equals(resultID[i]) || (answerItemObj[i].GetComponent<TextMesh>().text.Equals(string.Empty)))
                    {

                    }
                    else
                    {
                        answerItemObj[i].GetComponent<TextMesh>().text = string.Empty;
                        break;
                    }
                }
            }
            else
            {
                //剔除它
                answerItemObj[rand].GetComponent<TextMesh>().text = string.Empty;
            }


            GARLENOR_tools.SoundPlay("Sound/eraser", false, GameObject.Find("uis"), 1);
        }
        else if (str0 == "1")
        {
            //直接跳过该题
            if (!isSelfAnswer)
            {
                boolPlayDaoJu0 = false;
                boolPlayDaoJu1 = true;
            }
            int num01 = int.Parse(GameObject.Find("head0").transform.FindChild("goldNum").GetComponent<TextMesh>().text);
            num01 -= 20;
            GARLENOR_tools.userMoney = (int.Parse(GARLENOR_tools.userMoney) - 20).ToString();
            GameObject.Find("head0").transform.FindChild("goldNum").GetComponent<TextMesh>().text = num01.ToString();
            GameObject.Find("daoju0").renderer.enabled = false;
            GameObject.Find("daoju1").renderer.enabled = false;
            HideGameObject(GameObject.Find("item_rest"));
            isAnswering = false;
            resultCode = 0;

            //发送选择结果
            mLSJ_ServerControl_All.SendMsg(52104);


            GARLENOR_tools.SoundPlay("Sound/skip", false, GameObject.Find("uis"), 1);
            return;

        }

        nGameIndex = 0;
        nCaseAnJian = 0;
        isChangeToDaoJu = false;
        isChangeToAnswer = true;

        UpdateCursorPosition();
    }

    //在技能状态的切换上，技能对象为不隐藏状态

    void ChangeToDaoJu()
    {
        for (int i = 0; i < 4; i++)
        {
            if (fShowAnswerAngel_Change < 1)
            {

                GameObject answerObj = GameObject.Find("answer_frame_grey" + i);
                Vector3 v3 = answerObj.transform.localScale;
                fShowAnswerAngel_Change = fShowAnswerAngel_Change + 0.05f;
                v3.y = fShowAnswerAngel_Change;
                answerObj.transform.localScale = v3;

                answerObj = GameObject.Find("answer_frame_white" + i);
                v3 = answerObj.transform.localScale;
                v3.y = fShowAnswerAngel_Change;
                answerObj.transform.localScale = v3;

                //答案翻转到一半
                if (fShowAnswerAngel_Change > (0.5f))
                {
                    if (i < answerItemObj.Length)
                    {
                        answerItemObj[i].renderer.enabled = false;
                    }

                    //显示技能物体
                    GameObject.Find("daoju0").renderer.enabled = true;
                    GameObject.Find("daoju1").renderer.enabled = true;
                    GameObject.Find("answer_frame_grey" + i).renderer.enabled = false;
                    GameObject.Find("answer_frame_white" + i).renderer.enabled = true;
                }

            }
            else
            {



                GameObject.Find("answer_frame_grey" + i).transform.localScale = new Vector3(1f, 1f, 1f);
                GameObject.Find("answer_frame_white" + i).transform.localScale = new Vector3(1f, 1f, 1f);
                GameObject.Find("answer_frame_yellow" + i).transform.localScale = new Vector3(1f, 1f, 1f);

                if (i == 3)
                {
                    fShowAnswerAngel_Change = 0;
                    isChangeToDaoJu = false;
                    ShowGameObject(GameObject.Find("item_rest"));
                }

            }

        }


    }

    void ChangeToAnswer()
    {
        for (int i = 0; i < 4; i++)
        {
            if (fShowAnswerAngel_Change2 < 1)
            {



                GameObject answerObj = GameObject.Find("answer_frame_grey" + i);
                Vector3 v3 = answerObj.transform.localScale;
                fShowAnswerAngel_Change2 = fShowAnswerAngel_Change2 + 0.05f;
                v3.y = fShowAnswerAngel_Change2;
                answerObj.transform.localScale = v3;

                answerObj = GameObject.Find("answer_frame_white" + i);
                v3 = answerObj.transform.localScale;
                v3.y = fShowAnswerAngel_Change2;
                answerObj.transform.localScale = v3;

                //答案翻转到一半
                if (fShowAnswerAngel_Change2 > (0.5f))
                {

                    if (i < answerItemObj.Length)
                    {
                        answerItemObj[i].renderer.enabled = true;
                    }

                    //隐藏技能物体
                    GameObject.Find("daoju0").renderer.enabled = false;
                    GameObject.Find("daoju1").renderer.enabled = false;

                    GameObject.Find("answer_frame_grey" + i).renderer.enabled = false;
                    GameObject.Find("answer_frame_white" + i).renderer.enabled = true;
                }

            }
            else
            {

                //隐藏技能物体
                GameObject.Find("daoju0").renderer.enabled = false;
                GameObject.Find("daoju1").renderer.enabled = false;

                GameObject.Find("answer_frame_grey" + i).transform.localScale = new Vector3(1f, 1f, 1f);
                GameObject.Find("answer_frame_white" + i).transform.localScale = new Vector3(1f, 1f, 1f);
                GameObject.Find("answer_frame_yellow" + i).transform.localScale = new Vector3(1f, 1f, 1f);

                if (i == 3)
                {
                    fShowAnswerAngel_Change2 = 0;
                    isChangeToAnswer = false;
                    HideGameObject(GameObject.Find("item_rest"));
                }

            }

        }
    }


    //题干移入
    void QuestionMoveIn()
    {
        string strQuestion = alMsg[1].ToString();
        int index = strQuestion.Length / 16 + (strQuestion.Length % 16 == 0 ? 0 : 1) + 1;
        nQuestionMoveIdx = 0;
        while (nQuestionMoveIdx < index)
        {
            if (fQuestionMoveCount < 4f)
            {
                GameObject questionTemp = GameObject.Find("QuestionTitle" + nQuestionMoveIdx.ToString());
                //题干移动一次
                Vector3 v3 = questionTemp.transform.position;
                v3.x = v3.x - fQuestionMovePatch;
                if (nQuestionMoveIdx == index - 1)
                {
                    fQuestionMoveCount = fQuestionMoveCount + fQuestionMovePatch;
                }
                questionTemp.transform.position = v3;

            }
            else
            {
                nShowAnswerIndex = 0;
                fShowAnswerAngel = 0f;
                nCase = 6;
            }
            nQuestionMoveIdx++;
        }



    }

    //题干移出
    void QuestionMoveOut()
    {
        string strQuestion = alMsg[1].ToString();
        int index = strQuestion.Length / 16 + (strQuestion.Length % 16 == 0 ? 0 : 1) + 1;
        nQuestionMoveIdx = 0;
        while (nQuestionMoveIdx < index)
        {
            if (fQuestionMoveCount < 4.5f)
            {
                GameObject questionTemp = GameObject.Find("QuestionTitle" + nQuestionMoveIdx.ToString());
                //题干移动一次
                Vector3 v3 = questionTemp.transform.position;
                v3.x = v3.x - fQuestionMovePatch;
                if (nQuestionMoveIdx == index - 1)
                {
                    fQuestionMoveCount = fQuestionMoveCount + fQuestionMovePatch;
                }
                questionTemp.transform.position = v3;
            }
            else
            {
                for (int j = 0; j < index; j++)
                {
                    GameObject questionTemp = GameObject.Find("QuestionTitle" + j.ToString());
                    questionTemp.GetComponent<TextMesh>().text = string.Empty;

                    Vector3 v3 = questionTemp.transform.position;
                    if (j == 0)
                    {
                        v3.x = -3.616342f;
                    }
                    else
                    {
                        v3.x = -3.550230f;
                    }
                    questionTemp.transform.position = v3;
                }

                for (int j = 0; j < 4; j++)
                {
                    GameObject.Find("answer_frame_grey" + j.ToString()).renderer.enabled = true;
                    GameObject.Find("answer_frame_white" + j.ToString()).renderer.enabled = false;
                    GameObject.Find("answer_frame_yellow" + j.ToString()).renderer.enabled = false;
                }

                if (nQuestionMoveIdx == 0)
                {
                    GARLENOR_tools.datishuliang_AllPeople = indexAnswer;
                    if (isSelfAnswer)
                    {
                        GARLENOR_tools.datishuliang++;
                    }
                }

                if (get61106) //继续下一题，否则游戏结束
                {
                    nCase = 3;
                }
                else
                {
                    nCase = 4;
                }
            }
            nQuestionMoveIdx++;
        }
    }


    //答错的效果
    void ErroeEffect()
    {
        if (nErroeCount < 40)
        {
            if (nErroeCount % 8 == 0)
            {
                if (GameObject.Find("wrong").renderer.enabled)
                {
                    GameObject.Find("wrong").renderer.enabled = false;
                }
                else
                {
                    GameObject.Find("wrong").renderer.enabled = true;
                }
            }

            GameObject go = GameObject.Find("Main Camera");
            Vector3 v3 = go.transform.position;
            v3.y = v3.y + 0.05f * nErroeEffectForward;

            if (nErroeEffectForward == 1)
            {
                if (v3.y > fErrorY + 0.1f)
                {
                    nErroeEffectForward = -1;
                }
            }
            else
            {
                if (v3.y < fErrorY - 0.1f)
                {
                    nErroeEffectForward = 1;
                }
            }

            go.transform.position = v3;
            nErroeCount++;
        }
        else
        {
            GameObject.Find("wrong").renderer.enabled = false;
            GameObject go = GameObject.Find("Main Camera");
            Vector3 v3 = go.transform.position;
            v3.y = fErrorY;
            go.transform.position = v3;

            fQuestionMoveCount = 0;
            nQuestionMoveIdx = 0;

            for (int i = 0; i < 3; i++)
            {
                if (i >= int.Parse(GARLENOR_tools.userLife))
                {
                    GameObject.Find("lifeItem0" + i).renderer.enabled = false;
                }

                if (i >= int.Parse(GARLENOR_tools.matchUserLife))
                {
                    GameObject.Find("lifeItem1" + i).renderer.enabled = false;
                }
            }


            nCase = 8;
        }
    }

    //答对的效果
    void CorrectEffect()
    {

        GameObject go = GameObject.Find("right");
        Vector3 v3 = go.transform.localScale;
        go.renderer.enabled = true;

        if (nCorrectEffectCase == 0)
        {
            v3 = go.transform.localScale;
            if (v3.x > 0.5f)
            {
                v3.x = v3.x - fCorrectEfectPatch;
                v3.y = v3.y - fCorrectEfectPatch;
            }
            else
            {
                nCorrectEffectCase = 1;
            }
        }
        else if (nCorrectEffectCase == 1)
        {
            v3 = go.transform.localScale;
            if (v3.x < 1)
            {
                v3.x = v3.x + fCorrectEfectPatch;
                v3.y = v3.y + fCorrectEfectPatch;
            }
            else
            {
                nCorrectEffectCase = 2;
            }
        }
        else if (nCorrectEffectCase == 2)
        {
            v3 = go.transform.localScale;
            if (v3.x > 0.5f)
            {
                v3.x = v3.x - fCorrectEfectPatch;
                v3.y = v3.y - fCorrectEfectPatch;
            }
            else
            {
                nCorrectEffectCase = 3;
            }
        }
        else if (nCorrectEffectCase == 3)
        {
            v3 = go.transform.localScale;
            if (v3.x < 1)
            {
                v3.x = v3.x + fCorrectEfectPatch;
                v3.y = v3.y + fCorrectEfectPatch;
            }
            else
            {
                go.renderer.enabled = false;
                fQuestionMoveCount = 0;
                nQuestionMoveIdx = 0;
                nCase = 8;
            }
        }

        go.transform.localScale = v3;

    }

    //展开备选
    void ShowAnswer()
    {
        if (nShowAnswerIndex < int.Parse(alMsg[4].ToString()))
        {
            if (fShowAnswerAngel < 1)
            {

                GameObject answerObj = GameObject.Find("answer_frame_grey" + nShowAnswerIndex.ToString());
                Vector3 v3 = answerObj.transform.localScale;
                fShowAnswerAngel = fShowAnswerAngel + 0.05f;
                v3.y = fShowAnswerAngel;
                answerObj.transform.localScale = v3;

                answerObj = GameObject.Find("answer_frame_white" + nShowAnswerIndex.ToString());
                v3 = answerObj.transform.localScale;
                v3.y = fShowAnswerAngel;
                answerObj.transform.localScale = v3;

                if (fShowAnswerAngel > 0.5f)
                {
                    answerItemObj[nShowAnswerIndex].renderer.enabled = true;
                    if (isSelfAnswer)
                    {
                        GameObject.Find("answer_frame_grey" + nShowAnswerIndex.ToString()).renderer.enabled = false;
                        GameObject.Find("answer_frame_white" + nShowAnswerIndex.ToString()).renderer.enabled = true;
                    }
                    else
                    {
                        GameObject.Find("answer_frame_grey" + nShowAnswerIndex.ToString()).renderer.enabled = true;
                        GameObject.Find("answer_frame_white" + nShowAnswerIndex.ToString()).renderer.enabled = false;
                    }

                }

            }
            else
            {
                fShowAnswerAngel = 0;
                nShowAnswerIndex++;
            }
        }
        else
        {
            //显示所有选项
            for (int i = 0; i < answerItemObj.Length; i++)
            {
                answerItemObj[i].renderer.enabled = true;
            }

            if (isSelfAnswer)
            {
                for (int i = resultID.Length; i < 4; i++)
                {
                    GameObject.Find("answer_frame_grey" + i).renderer.enabled = true;
                    GameObject.Find("answer_frame_white" + i).renderer.enabled = false;
                    GameObject.Find("answer_frame_yellow" + i).renderer.enabled = false;
                }

                for (int i = 0; i < resultID.Length; i++)
                {
                    if (i == 0)
                    {
                        GameObject.Find("answer_frame_grey" + i).renderer.enabled = false;
                        GameObject.Find("answer_frame_white" + i).renderer.enabled = false;
                        GameObject.Find("answer_frame_yellow" + i).renderer.enabled = true;
                    }
                    else
                    {
                        GameObject.Find("answer_frame_grey" + i).renderer.enabled = false;
                        GameObject.Find("answer_frame_white" + i).renderer.enabled = true;
                        GameObject.Find("answer_frame_yellow" + i).renderer.enabled = false;
                    }

                }
            }
            else
            {
                for (int i = resultID.Length; i < 4; i++)
                {
                    GameObject.Find("answer_frame_grey" + i).renderer.enabled = true;
                    GameObject.Find("answer_frame_white" + i).renderer.enabled = false;
                    GameObject.Find("answer_frame_yellow" + i).renderer.enabled = false;
                }

                for (int i = 0; i < resultID.Length; i++)
                {

                    GameObject.Find("answer_frame_grey" + i).renderer.enabled = true;
                    GameObject.Find("answer_frame_white" + i).renderer.enabled = false;
                    GameObject.Find("answer_frame_yellow" + i).renderer.enabled = false;

                }
            }

            for (int i = 0; i < 4; i++)
            {
                GameObject.Find("answer_frame_grey" + i.ToString()).transform.localScale = new Vector3(1, 1, 1);
                GameObject.Find("answer_frame_white" + i.ToString()).transform.localScale = new Vector3(1, 1, 1);
                GameObject.Find("answer_frame_yellow" + i.ToString()).transform.localScale = new Vector3(1, 1, 1);
            }
            nCase = 7;
        }
    }

    public void InitQuestion(string strMsg)
    {
        alMsg = new ArrayList();
        int nStep = 0;

        string str = string.Empty;




        while (true)
        {
            if (nStep + 1 >= strMsg.Length)
            {
                break;
            }
            if (strMsg.Substring(nStep, 1) != "&")
            {
                str = str + strMsg.Substring(nStep, 1);
                nStep++;
            }
            else
            {
                alMsg.Add(str);
                nStep = nStep + 2;
                str = string.Empty;
            }
        }

        //如果对战中的一方异常了，做容错处理
        if (alMsg.Count < 6)
        {
            mLSJ_ServerControl_All.SendMsg(52107);
            return;
        }



        GameObject.Find("QuestionTitle0").GetComponent<TextMesh>().text = WordSources.strQuestionTitle00 + indexAnswer + WordSources.strQuestionTitle01;

        Vector3 v33 = GameObject.Find("QuestionTitle0").transform.position;
        v33.x = v33.x + 4.2f;
        GameObject.Find("QuestionTitle0").transform.position = v33;
        string strQuestion = alMsg[1].ToString();
        int index = strQuestion.Length / 16 + (strQuestion.Length % 16 == 0 ? 0 : 1);
        int nTags = 0;
        for (; nTags < index; nTags++)
        {
            GameObject.Find("QuestionTitle" + (nTags + 1).ToString()).GetComponent<TextMesh>().text = strQuestion.Substring(nTags * 16, (strQuestion.Length - nTags * 16) >= 16 ? 16 : (strQuestion.Length - nTags * 16));

            Vector3 v3 = GameObject.Find("QuestionTitle" + (nTags + 1).ToString()).transform.position;
            v3.x = v3.x + 4.2f;
            GameObject.Find("QuestionTitle" + (nTags + 1).ToString()).transform.position = v3;
        }
        for (; nTags < 4; nTags++)
        {
            GameObject.Find("QuestionTitle" + (nTags + 1).ToString()).GetComponent<TextMesh>().text = string.Empty;
        }


        int nCountChoose = int.Parse(alMsg[4].ToString());

        resultID = new string[nCountChoose];

        //重置选项按钮
        if (answerItemObj != null && answerItemObj.Length > 0)
        {
            int num = answerItemObj.Length;
            for (nTags = num - 1; nTags >= 0; nTags--)
            {
                if (null != answerItemObj[nTags])
                {
                    Destroy(answerItemObj[nTags]);
                }
            }
        }


        answerItemObj = new GameObject[nCountChoose];
        rightAnswerItemPan = answerItemObj;
        Debug.Log("======questionNum===" + nCountChoose);


        isSingleChoose = true;
        strRightAnswer = alMsg[5].ToString();

        for (nTags = 0; nTags < nCountChoose; nTags++)
        {

            answerItemObj[nTags] = (GameObject)Instantiate(Resources.Load("questionitemText", typeof(GameObject)));
            resultID[nTags] = alMsg[6 + nTags].ToString();
            answerItemObj[nTags].GetComponent<TextMesh>().text = alMsg[6 + nTags].ToString();
            answerItemObj[nTags].renderer.enabled = false;


            string temp = answerItemObj[nTags].GetComponent<TextMesh>().text.ToString();

            int len = 0;
            int len2 = 0;
            for (int i = 0; i < temp.Length; i++)
            {

                if (Regex.IsMatch(temp[i].ToString(), @"[，。；？~！：‘“”’【】（）\u4e00-\u9fbb]"))
                {
                    Debug.Log(temp[i] + "是汉字");
                    len += 2;
                    len2 += 2;
                }
                else
                {
                    len++;
                    len2++;
                    Debug.Log(temp[i] + "不是汉字");
                }


                if ((len / 18) >= 1)
                {
                    len = 0;
                    answerItemObj[nTags].GetComponent<TextMesh>().text = answerItemObj[nTags].GetComponent<TextMesh>().text.ToString().Substring(0, i) + "\n" + answerItemObj[nTags].GetComponent<TextMesh>().text.ToString().Substring(i);
                }


            }

            Debug.Log("cC2==" + len2 + "==ccount==" + len);

            //调整答案

            if (nTags == 0)
            {
                answerItemObj[nTags].transform.position = GameObject.Find("answeritem0").transform.position + new Vector3(0, 0, -0.01f);
            }
            else if (nTags == 1)
            {
                answerItemObj[nTags].transform.position = GameObject.Find("answeritem1").transform.position + new Vector3(0, 0, -0.01f);
            }
            else if (nTags == 2)
            {
                answerItemObj[nTags].transform.position = GameObject.Find("answeritem2").transform.position + new Vector3(0, 0, -0.01f);
            }
            else if (nTags == 3)
            {
                answerItemObj[nTags].transform.position = GameObject.Find("answeritem3").transform.position + new Vector3(0, 0, -0.01f);
            }
        }



        fQuestionMoveCount = 0;
        nQuestionMoveIdx = 0;


        nCase = 5;

        GARLENOR_tools.SoundPlay("Sound/change1", false, GameObject.Find("uis"), 1);
    }

    public void ShowQuestionUI(string str)
    {
        get61106 = false;
        str61101 = str;

        InitQuestion(str61101);
    }

    //以下为按键控制的实现

    private void CheckAllClick()
    {
        if (nCaseAnJian == 0)
        {
            objClick = GameObject.Find("answeritem0");
        }
        else if (nCaseAnJian == 1)
        {
            objClick = GameObject.Find("answeritem1");
        }
        else if (nCaseAnJian == 2)
        {
            objClick = GameObject.Find("answeritem2");
        }
        else if (nCaseAnJian == 3)
        {
            objClick = GameObject.Find("answeritem3");
        }
        else if (nCaseAnJian == 4)
        {
            if (failedDialogObj != null)
            {
                objClick = failedDialogObj;
            }
        }
        else if (nCaseAnJian == 5)
        {
            objClick = GameObject.Find("answeritem0");
        }
        else if (nCaseAnJian == 6)
        {
            objClick = GameObject.Find("answeritem1");
        }
        else
        {
            objClick = GameObject.Find("answeritem0");
        }

        //显示所有按钮的样子
        if (nGameIndex == 0)
        {
            if (isAnswering)
            {

                for (int i = resultID.Length; i < 4; i++)
                {
                    GameObject.Find("answer_frame_grey" + i).renderer.enabled = true;
                    GameObject.Find("answer_frame_white" + i).renderer.enabled = false;
                    GameObject.Find("answer_frame_yellow" + i).renderer.enabled = false;
                }
                for (int i = 0; i < resultID.Length; i++)
                {
                    if (i == nCaseAnJian)
                    {
                        GameObject.Find("answer_frame_grey" + i).renderer.enabled = false;
                        GameObject.Find("answer_frame_white" + i).renderer.enabled = false;
                        GameObject.Find("answer_frame_yellow" + i).renderer.enabled = true;
                    }
                    else
                    {
                        GameObject.Find("answer_frame_grey" + i).renderer.enabled = false;
                        GameObject.Find("answer_frame_white" + i).renderer.enabled = true;
                        GameObject.Find("answer_frame_yellow" + i).renderer.enabled = false;
                    }
                }
            }
            else
            {

            }

        }
        else if (nGameIndex == 1)
        {
            if (nCaseAnJian == 5)
            {
                GameObject.Find("answer_frame_grey0").renderer.enabled = false;
                GameObject.Find("answer_frame_white0").renderer.enabled = false;
                GameObject.Find("answer_frame_yellow0").renderer.enabled = true;
                if (int.Parse(GameObject.Find("head0").transform.FindChild("goldNum").GetComponent<TextMesh>().text) < 20)
                {
                    GameObject.Find("answer_frame_grey1").renderer.enabled = true;
                    GameObject.Find("answer_frame_white1").renderer.enabled = false;
                    GameObject.Find("answer_frame_yellow1").renderer.enabled = false;
                }
                else
                {
                    GameObject.Find("answer_frame_grey1").renderer.enabled = false;
                    GameObject.Find("answer_frame_white1").renderer.enabled = true;
                    GameObject.Find("answer_frame_yellow1").renderer.enabled = false;
                }
            }
            else if (nCaseAnJian == 6)
            {

                if (int.Parse(GameObject.Find("head0").transform.FindChild("goldNum").GetComponent<TextMesh>().text) < 10)
                {
                    GameObject.Find("answer_frame_grey0").renderer.enabled = true;
                    GameObject.Find("answer_frame_white0").renderer.enabled = false;
                    GameObject.Find("answer_frame_yellow0").renderer.enabled = false;
                }
                else
                {
                    GameObject.Find("answer_frame_grey0").renderer.enabled = false;
                    GameObject.Find("answer_frame_white0").renderer.enabled = true;
                    GameObject.Find("answer_frame_yellow0").renderer.enabled = false;

                }
                GameObject.Find("answer_frame_grey1").renderer.enabled = false;
                GameObject.Find("answer_frame_white1").renderer.enabled = false;
                GameObject.Find("answer_frame_yellow1").renderer.enabled = true;
            }
            GameObject.Find("answer_frame_grey2").renderer.enabled = true;
            GameObject.Find("answer_frame_white2").renderer.enabled = false;
            GameObject.Find("answer_frame_yellow2").renderer.enabled = false;
            GameObject.Find("answer_frame_grey3").renderer.enabled = true;
            GameObject.Find("answer_frame_white3").renderer.enabled = false;
            GameObject.Find("answer_frame_yellow3").renderer.enabled = false;
        }
        else
        {

        }

        for (int i = 0; i < 4; i++)
        {
            GameObject.Find("answer_frame_grey" + i.ToString()).transform.localScale = new Vector3(1, 1, 1);
            GameObject.Find("answer_frame_white" + i.ToString()).transform.localScale = new Vector3(1, 1, 1);
            GameObject.Find("answer_frame_yellow" + i.ToString()).transform.localScale = new Vector3(1, 1, 1);

        }

        int value = 0;


        if (!isAnswering)
        {
            return;
        }

        value = GARLENOR_tools.IsUpBtn(GameObject.Find("answeritem0"), objClick);
        if (value != 0 && value == 2)
        {
            if (nCaseAnJian == 5)
            {
                //计算可用的选项
                int num01 = 0;
                if (answerItemObj != null && answerItemObj.Length > 0)
                {
                    for (int i = 0; i < answerItemObj.Length; i++)
                    {
                        if (!answerItemObj[i].GetComponent<TextMesh>().text.Equals(string.Empty))
                        {
                            num01++;
                        }
                    }
                }

                if (GARLENOR_tools.shiyongdaojuNum_self < 3 && num01 > 1 && int.Parse(GameObject.Find("head0").transform.FindChild("goldNum").GetComponent<TextMesh>().text) >= 10)
                {
                    GARLENOR_tools.shiyongdaojuNum_self += 1;
                    GARLENOR_tools.SetAnimFrame_Button(GameObject.Find("item_rest_0"), "lsj/gamedaojunum", 3 - GARLENOR_tools.shiyongdaojuNum_self);

                    //将道具发给服务器
                    mLSJ_ServerControl_All.SendMsg(21025, GARLENOR_tools.userID + 0);
                }
                else
                {

                }

            }
            else
            {
                if (resultID != null && resultID.Length >= 1 && resultID[0] != null && (!answerItemObj[0].GetComponent<TextMesh>().text.Equals(string.Empty)))
                {
                    resutltChoose = resutltChoose + resultID[0];

                    if (strRightAnswer.Equals(resultID[0]))
                    {
                        isAnswering = false;
                        resultCode = 0;

                        mLSJ_ServerControl_All.SendMsg(52104);

                    }
                    else
                    {
                        isAnswering = false;
                        resultCode = 1;

                        mLSJ_ServerControl_All.SendMsg(52104);
                    }
                }
            }

        }

        value = GARLENOR_tools.IsUpBtn(GameObject.Find("answeritem1"), objClick);
        if (value != 0 && value == 2)
        {
            if (nCaseAnJian == 6)
            {
                //计算可用的选项
                int num02 = 0;
                if (answerItemObj != null && answerItemObj.Length > 0)
                {
                    for (int i = 0; i < answerItemObj.Length; i++)
                    {
                        if (!answerItemObj[i].GetComponent<TextMesh>().text.Equals(string.Empty))
                        {
                            num02++;
                        }
                    }
                }

                if (GARLENOR_tools.shiyongdaojuNum_self < 3 && num02 > 1 && int.Parse(GameObject.Find("head0").transform.FindChild("goldNum").GetComponent<TextMesh>().text) >= 20)
                {
                    isAnswering = false;
                    GARLENOR_tools.shiyongdaojuNum_self += 1;
                    GARLENOR_tools.SetAnimFrame_Button(GameObject.Find("item_rest_0"), "lsj/gamedaojunum", 3 - GARLENOR_tools.shiyongdaojuNum_self);

                    //将道具发给服务器
                    mLSJ_ServerControl_All.SendMsg(21025, GARLENOR_tools.userID + 1);
                }
                else
                {

                }

            }
            else
            {
                if (resultID != null && resultID.Length >= 2 && resultID[1] != null && (!answerItemObj[1].GetComponent<TextMesh>().text.Equals(string.Empty)))
                {
                    resutltChoose = resutltChoose + resultID[1];

                    if (strRightAnswer.Equals(resultID[1]))
                    {
                        isAnswering = false;
                        resultCode = 0;
                        mLSJ_ServerControl_All.SendMsg(52104);

                    }
                    else
                    {
                        isAnswering = false;
                        resultCode = 1;

                        mLSJ_ServerControl_All.SendMsg(52104);
                    }

                }
            }
        }

        value = GARLENOR_tools.IsUpBtn(GameObject.Find("answeritem2"), objClick);
        if (value != 0 && value == 2)
        {
            if (resultID != null && resultID.Length >= 3 && resultID[2] != null && (!answerItemObj[2].GetComponent<TextMesh>().text.Equals(string.Empty)))
            {
                resutltChoose = resutltChoose + resultID[2];

                if (strRightAnswer.Equals(resultID[2]))
                {
                    isAnswering = false;

                    resultCode = 0;
                    mLSJ_ServerControl_All.SendMsg(52104);

                }
                else
                {
                    isAnswering = false;
                    resultCode = 1;

                    mLSJ_ServerControl_All.SendMsg(52104);
                }
            }
        }

        value = GARLENOR_tools.IsUpBtn(GameObject.Find("answeritem3"), objClick);
        if (value != 0 && value == 2)
        {
            if (resultID != null && resultID.Length >= 4 && resultID[3] != null && (!answerItemObj[3].GetComponent<TextMesh>().text.Equals(string.Empty)))
            {
                resutltChoose = resutltChoose + resultID[3];

                if (strRightAnswer.Equals(resultID[3]))
                {
                    isAnswering = false;

                    resultCode = 0;
                    mLSJ_ServerControl_All.SendMsg(52104);

                }
                else
                {
                    isAnswering = false;

                    resultCode = 1;
                    mLSJ_ServerControl_All.SendMsg(52104);
                }
            }
        }




    }




    public void CheckGameIndexAndUpdate()
    {
        //防止游戏中弹出对话框，打断正常的nCaseAnJian游戏逻辑步骤,nGameIndex为2的时候nCaseAnJian默认为4
        if (failedDialogObj != null)
        {
            nGameIndex = 2;
        }
        else if (failedDialogObj == null && nGameIndex == 2)
        {
            nGameIndex = 0;
            nCaseAnJian = 0;
        }


        //nGameIndex只能为0,1,2，其他值时重置为0
        if (nGameIndex < 0 || nGameIndex > 2)
        {
            nGameIndex = 0;
        }


        //nGameIndex为0（选项区）的时候nCaseAnJian只能为0,1,2,3，否则默认为0
        if (nGameIndex == 0)
        {
            if (nCaseAnJian < 0 || nCaseAnJian > 3)
            {
                nCaseAnJian = 0;
                UpdateCursorPosition();
            }
        }

        //nGameIndex为1（道具区）的时候nCaseAnJian只能为5,6，否则默认为5
        if (nGameIndex == 1 && nCaseAnJian != 5 && nCaseAnJian != 6)
        {
            nCaseAnJian = 5;
            UpdateCursorPosition();
        }

        //nGameIndex为2（对话框）的时候nCaseAnJian默认为4
        if (nGameIndex == 2 && nCaseAnJian != 4)
        {
            nCaseAnJian = 4;
            UpdateCursorPosition();
        }
    }

    public void UpdateNCase()
    {
        if (isLeftKeyDown)
        {
            if (nGameIndex == 0)
            {
                nGameIndex = 1;
                nCaseAnJian = 5;

                isChangeToDaoJu = true;
                isChangeToAnswer = false;
            }
            else if (nGameIndex == 1)
            {
                nGameIndex = 0;
                nCaseAnJian = 0;

                isChangeToDaoJu = false;
                isChangeToAnswer = true;
            }

            GARLENOR_tools.SoundPlay("Sound/change2", false, GameObject.Find("uis"), 1);
            Debug.Log("1111111111nCaseAnJian==" + nCaseAnJian);
            UpdateCursorPosition();
        }

        if (isUpKeyDown)
        {



            if (nGameIndex == 0)
            {
                if (nCaseAnJian == 0)
                {
                    nCaseAnJian = resultID.Length - 1;
                }
                else
                {
                    nCaseAnJian = nCaseAnJian - 1;
                }
            }
            else if (nGameIndex == 1)
            {
                if (nCaseAnJian == 5)
                {
                    nCaseAnJian = 6;
                }
                else
                {
                    nCaseAnJian = 5;
                }
            }
            else
            {

            }

            UpdateCursorPosition();
        }

        if (isRightKeyDown)
        {
            if (nGameIndex == 0)
            {
                nGameIndex = 1;
                nCaseAnJian = 5;

                isChangeToDaoJu = true;
                isChangeToAnswer = false;
            }
            else if (nGameIndex == 1)
            {
                nGameIndex = 0;
                nCaseAnJian = 0;

                isChangeToDaoJu = false;
                isChangeToAnswer = true;
            }
            GARLENOR_tools.SoundPlay("Sound/change2", false, GameObject.Find("uis"), 1);
            UpdateCursorPosition();
        }

        if (isDownKeyDown)
        {
            if (nGameIndex == 0)
            {
                if (nCaseAnJian == resultID.Length - 1)
                {
                    nCaseAnJian = 0;
                }
                else
                {
                    nCaseAnJian = nCaseAnJian + 1;
                }
            }
            else if (nGameIndex == 1)
            {
                if (nCaseAnJian == 5)
                {
                    nCaseAnJian = 6;
                }
                else
                {
                    nCaseAnJian = 5;
                }
            }
            else
            {

            }

            UpdateCursorPosition();
        }

        if (nCaseAnJian < 0 || nCaseAnJian > 3)
        {
            if (nGameIndex == 0)
            {
                nCaseAnJian = 0;
                UpdateCursorPosition();
            }
        }

        if (nGameIndex == 1 && nCaseAnJian != 5 && nCaseAnJian != 6)
        {
            nCaseAnJian = 5;
            UpdateCursorPosition();
        }

        if (nCaseAnJian != 4 && nGameIndex == 2)
        {
            nCaseAnJian = 4;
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

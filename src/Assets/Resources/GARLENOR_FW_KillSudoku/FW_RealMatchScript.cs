using UnityEngine;
using System.Collections;
using LitJson;

public class FW_RealMatchScript : MonoBehaviour
{

    private Sprite[] headIcon;

    private string[] strBGName = new string[]{
        "BG_0",
        "BG_1",
        "BG_2"
    };

    private int nButtomIdx;
    private int nIdxArea;

    private float fPatch = 0.01f;
    //Change model to contrl
    private int nCase;
    private int nScoreIdx;
    private int nMaxScoreNum;
    private float fScoreMoveCount;
    private string str;
    private WWW www;
    private WWW[] wwwList;
    private Sprite sprite;
    private GameObject go;
    private Vector3 v3;

    private ArrayList alCaseBuffer = new ArrayList();

    //full  database
    private ArrayList alPersonName;
    private ArrayList alPersonScore;
    private ArrayList alPersonNameCopy;
    private ArrayList alPersonScoreCopy;
    private ArrayList alPersonHeadIdCopy;
    //now match data.
    private ArrayList alMatchPersonName;
    private ArrayList alMatchPersonScore;


    public static int nMatchPackageID;
    public static string strMatchPackageID;
    public static string strMacthID;
    public static string strMatchState;
    public static string strMatchPath;



    public static string strStarResPath = GARLENOR_tools.filePath_Down;

    public static int nStarIndex = 0;

    private bool bWWWOver;
    private string strMyPostion;
    private string strMyName;
    private string strMyScore;
    private string strMyPostionT;
    private string strMyNameT;
    private string strMyScoreT;


    private Sprite[] loading;
    private GameObject loadingGO;
    private int nLoadingCount;
    private int nIdxLoading;
    private ArrayList alPackageID;

    private int nLeftReflash;
    private int nRightReflash;
    private AudioSource[] asPPP;
    private bool[] alIsRead;

    private float fCount;

    //服务器控制参数服务器控制参数服务器控制参数服务器控制参数服务器控制参数服务器控制参
    private GARLENOR_ServerControl_All mGARLENOR_ServerControl_All = null;
    private float connectBeginTime = 0;
    private float canClick_TimeBegin = 0;
    public GameObject connectServerFailedPrefab;
    public GameObject connectServerFailedObj = null;
    private GameObject failedDialogObj;
    private bool isSend21007;
    private float fTimeSend21007;
    private int nDialogDelay;
    //服务器控制参数服务器控制参数服务器控制参数服务器控制参数服务器控制参数服务器控制参
    private void Start()
    {



        asPPP = GetComponents<AudioSource>();
        mGARLENOR_ServerControl_All = GARLENOR_tools.GetInstance();

        //DataBase..
        headIcon = Resources.LoadAll<Sprite>("PersonHead");

        nButtomIdx = 0;

        alPersonName = new ArrayList();
        alPersonScore = new ArrayList();
        alPersonNameCopy = new ArrayList();
        alPersonScoreCopy = new ArrayList();
        alPersonHeadIdCopy = new ArrayList();

        strMyPostion = string.Empty;
        strMyName = string.Empty;
        strMyScore = string.Empty;
        strMyPostionT = string.Empty;
        strMyNameT = string.Empty;
        strMyScoreT = string.Empty;

        loading = Resources.LoadAll<Sprite>("loading2");
        nIdxLoading = 0;
        loadingGO = new GameObject();
        loadingGO.AddComponent<SpriteRenderer>();
        loadingGO.GetComponent<SpriteRenderer>().sprite = loading[0];

        loadingGO.transform.position = new Vector3(0, 0, 5);
        loadingGO.name = "loadingzk";
        nLoadingCount = 0;

        alPackageID = new ArrayList();

        if (!FW_SettingScript.bBGMusic)
            asPPP[0].Stop();

        HideGameObject(GameObject.Find("notice_frame"));
        HideGameObject(GameObject.Find("intro_frame"));

        for (int i = 0; i < 5; i++)
            HideGameObject(GameObject.Find("score_frame" + i));

        HideGameObject(GameObject.Find("ButtomList"));

        GameObject.Find("notice_pause_rank").renderer.enabled = false;
        GameObject.Find("notice_wait").renderer.enabled = false;
        GameObject.Find("notice_game_end").renderer.enabled = false;

        GameObject.Find("left_blue").renderer.enabled = false;
        GameObject.Find("right_blue").renderer.enabled = false;

        nScoreIdx = 0;
        nMaxScoreNum = 1;

        //Change model to contrl
        nCase = 0;



        fCount = Time.time;

        mGARLENOR_ServerControl_All.willReSend = false;
        mGARLENOR_ServerControl_All.statusPre = -1;
    }
    private float fTimeCountSend21007 = 15f;

    private void Update()
    {
        if (GARLENOR_tools.boolDialog_Show())
        {
            nDialogDelay = 10;
            return;
        }
        if (nDialogDelay > 0)
        {
            --nDialogDelay;
            return;
        }

        mGARLENOR_ServerControl_All.reConnect(ref mGARLENOR_ServerControl_All, ref connectServerFailedObj);

        if (mGARLENOR_ServerControl_All != null)
        {
            mGARLENOR_ServerControl_All.peer.Service();
        }

        if (mGARLENOR_ServerControl_All.willReSend)
        {
            if ((Time.time - mGARLENOR_ServerControl_All.beginTimePre) > mGARLENOR_ServerControl_All.countTimePre &&
                mGARLENOR_ServerControl_All.statusPre == 0)
            {
                mGARLENOR_ServerControl_All.statusPre = -1;
                mGARLENOR_ServerControl_All = GARLENOR_tools.GetInstance();
                mGARLENOR_ServerControl_All.peer.Disconnect();
                mGARLENOR_ServerControl_All = null;
                mGARLENOR_ServerControl_All = GARLENOR_tools.GetInstance();
            }


            if ((Time.time - mGARLENOR_ServerControl_All.beginTimePre) > mGARLENOR_ServerControl_All.countTimePre2 &&
                mGARLENOR_ServerControl_All.ServerConnected && GARLENOR_tools.ActorNr != -10 &&
                mGARLENOR_ServerControl_All.statusPre != 1)
            {
                mGARLENOR_ServerControl_All.SendMsg(mGARLENOR_ServerControl_All.msgIDPre, mGARLENOR_ServerControl_All.msgStrPre);
            }
        }


        //Loading image.
        if (nCase != 3)
        {
            loadingGO.renderer.enabled = true;

            loadingGO.transform.Rotate(new Vector3(0, 0, -10f));
        }
        else
        {
            loadingGO.renderer.enabled = false;
        }

        //服务器状态改变
        if (alCaseBuffer.Count > 0)
        {
            if (nCase != 4 && nCase != 5)
            {
                nCase = int.Parse(alCaseBuffer[0].ToString());
                alCaseBuffer.RemoveAt(0);
            }
        }



        if (nScoreIdx > 0)
            GameObject.Find("left_blue").renderer.enabled = true;
        else
            GameObject.Find("left_blue").renderer.enabled = false;

        if ((nScoreIdx + 1) == nMaxScoreNum)
            GameObject.Find("right_blue").renderer.enabled = false;
        else
            GameObject.Find("right_blue").renderer.enabled = true;


        switch (nCase)
        {
            case 0:
                {
                    mGARLENOR_ServerControl_All.SendMsg(21033, GARLENOR_tools.userID + strMacthID);
                    mGARLENOR_ServerControl_All.SendMsg(21034, GARLENOR_tools.userID + strMacthID);

                    string str = GARLENOR_tools.LoadFile_WWW("/mainscenedown", "/" + strMatchPath);

                    www = new WWW(str);
                    nCase = 4;
                }
                break;
            case 1:
                {
                    ReflashBSScoreList();
                }
                break;
            case 2:
                {
                    ReflashMyBSScore();
                }
                break;
            case 3:
                {
                    ReflashEffect();
                    IsChangeToPageUpdata();

                    Control();
                }
                break;
            case 4:
                {
                    if (www.isDone && www.error == null)
                    {
                        sprite = new Sprite();
                        sprite = Sprite.Create(www.texture, new Rect(0, 0, 1280, 720), new Vector2(0.5f, 0.5f), 100);
                        go = new GameObject();
                        go.AddComponent<SpriteRenderer>();
                        go.GetComponent<SpriteRenderer>().sprite = sprite;
                        go.name = "ShowMatch";
                        v3 = go.transform.localScale;
                        v3.x = 1f;
                        v3.y = 1f;
                        go.transform.localScale = v3;
                        go.transform.position = new Vector3(0f, 0f, 4.9f);
                        nCase = 5;
                    }
                    else if (www.error != null)
                    {
                        GARLENOR_tools.nameCurentScene = "GARLENOR_MainScene";
                        Application.LoadLevel("GARLENOR_MainScene");
                    }
                }
                break;
            case 5:
                {
                    ReflashEffect();

                    nCase = 3;
                }
                break;
            case 6:
                {
                    loadingGO.renderer.enabled = false;

                    if (isSend21007 && Time.time - fTimeSend21007 > fTimeCountSend21007)
                    {
                        GameObject.Find("wtrert").transform.position = new Vector3(0, GameObject.Find("wtrert").transform.position.y, GameObject.Find("wtrert").transform.position.z);
                        mGARLENOR_ServerControl_All.SendMsg(21107);
                        nCase = 3;
                        isSend21007 = false;
                        HideGameObject(GameObject.Find("notice_frame"));
                    }
                    else
                    {
                        int nTime = 15 - (int)(Time.time - fTimeSend21007);
                        GameObject.Find("TimeText").GetComponent<TextMesh>().text = nTime.ToString();

                        if (!bWWWOver)
                        {
                            if (www.isDone)
                            {
                                bWWWOver = true;

                                JsonData[] jd = JsonMapper.ToObject<JsonData[]>(www.text);

                                if (www.text == string.Empty && failedDialogObj == null)
                                {
                                    failedDialogObj = Instantiate(Resources.Load("failedDialog")) as GameObject;

                                    Vector3 v3_tmp = failedDialogObj.transform.localPosition;
                                    v3_tmp.z = 1f;
                                    failedDialogObj.transform.localPosition = v3_tmp;
                                    return;
                                }


                                print(www.text);

                                strMatchState = jd[0]["stat"].ToString();
                                strMacthID = jd[0]["matchId"].ToString();
                                strMatchPackageID = jd[0]["packageId"].ToString();
                                strMatchPath = jd[0]["pic"].ToString();
                                GARLENOR_MatchGameTongJiControl.numAnswerTotal = int.Parse(jd[0]["questionNum"].ToString());

                                if (strMatchState != "1")
                                {
                                    GameObject.Find("notice_game_end").renderer.enabled = true;
                                    mGARLENOR_ServerControl_All.SendMsg(21107);
                                    nCase = 3;
                                    isSend21007 = false;
                                    HideGameObject(GameObject.Find("notice_frame"));
                                }
                                else
                                {
                                    GARLENOR_tools.nameCurentScene = "FW_MatchPlayScene";
                                    Application.LoadLevel("FW_MatchPlayScene");
                                }
                            }
                            else if (www.error != null && failedDialogObj == null)
                            {
                                failedDialogObj = Instantiate(Resources.Load("failedDialog")) as GameObject;

                                Vector3 v3_tmp = failedDialogObj.transform.localPosition;
                                v3_tmp.z = 1f;
                                failedDialogObj.transform.localPosition = v3_tmp;
                                return;
                            }
                        }
                    }
                }
                break;
            case 7:
                {
                    GameObject.Find("left_blue").renderer.enabled = false;
                    GameObject.Find("right_blue").renderer.enabled = false;
                    GameObject go = GameObject.Find("intro_frame");

                    Vector3 v3 = go.transform.position;
                    v3.x += 0.2f;
                    go.transform.position = v3;

                    for (int i = 0; i < 3; i++)
                    {
                        GameObject go2 = GameObject.Find("LPersonHead" + i);

                        Vector3 v32 = go2.transform.position;
                        v32.x += 0.2f;
                        go2.transform.position = v32;
                    }
                    for (int i = 0; i < 5; i++)
                    {
                        GameObject go3 = GameObject.Find("score_frame" + i);

                        Vector3 v33 = go3.transform.position;
                        v33.x += 0.2f;
                        go3.transform.position = v33;
                    }

                    fScoreMoveCount += 0.2f;
                    if (fScoreMoveCount >= 12.6f)
                    {
                        nCase = 3;
                    }
                }
                break;
            case 8:
                {
                    GameObject.Find("left_blue").renderer.enabled = false;
                    GameObject.Find("right_blue").renderer.enabled = false;
                    GameObject go = GameObject.Find("intro_frame");

                    Vector3 v3 = go.transform.position;
                    v3.x -= 0.2f;
                    go.transform.position = v3;

                    for (int i = 0; i < 3; i++)
                    {
                        GameObject go2 = GameObject.Find("LPersonHead" + i);

                        Vector3 v32 = go2.transform.position;
                        v32.x -= 0.2f;
                        go2.transform.position = v32;
                    }
                    for (int i = 0; i < 5; i++)
                    {
                        GameObject go3 = GameObject.Find("score_frame" + i);

                        Vector3 v33 = go3.transform.position;
                        v33.x -= 0.2f;
                        go3.transform.position = v33;
                    }

                    fScoreMoveCount += 0.2f;
                    if (fScoreMoveCount >= 12.6f)
                    {
                        nCase = 3;
                    }
                }
                break;

            default:
                break;

        }

        MoveBG();
    }

    private void ReflashMyBSScore()
    {
        nCase = 3;

        strMyPostion = strMyPostionT;
        strMyName = strMyNameT;
        strMyScore = strMyScoreT;
    }
    public void ReadMyBSScore(string strMsg)
    {
        int i = 0;
        string str = string.Empty;
        int nState = 0;

        strMyPostionT = string.Empty;
        strMyNameT = string.Empty;
        strMyScoreT = string.Empty;

        while (true)
        {
            if (i + 1 >= strMsg.Length)
                break;
            if (strMsg.Substring(i, 1) != "&")
                str += strMsg.Substring(i++, 1);
            else
            {
                if (nState == 0)
                {
                    strMyScoreT = str;
                }
                else if (nState == 1)
                {
                    strMyPostionT = str;
                }
                else if (nState == 2)
                {
                    strMyNameT = str;

                    print(strMsg + "|||||||||" + strMyNameT);
                }


                nState++;

                if (nState >= 3)
                {
                    nState = 0;
                }

                i = i + 2;
                str = string.Empty;
            }
        }
        alCaseBuffer.Add(2);
    }
    private void ReflashBSScoreList()
    {
        nCase = 3;
        alPersonName.Clear();
        alPersonScore.Clear();

        for (int i = 0; i < alPersonNameCopy.Count; i++)
        {
            alPersonName.Add(alPersonNameCopy[i]);
            alPersonScore.Add(alPersonScoreCopy[i]);

            if (i < 3)
            {
                string str = alPersonHeadIdCopy[i].ToString();

                GameObject LPersonHead = GameObject.Find("LPersonHead" + i);

                if (LPersonHead == null)
                {
                    LPersonHead = new GameObject();
                    LPersonHead.AddComponent<SpriteRenderer>();
                }

                LPersonHead.GetComponent<SpriteRenderer>().sprite = headIcon[int.Parse(str)];
                LPersonHead.transform.localScale = new Vector3(0.38f, 0.38f, 0.38f);
                LPersonHead.transform.position = new Vector3(-4.6f + i * 1.5f, 0.75f, 7f);
                LPersonHead.name = "LPersonHead" + i;
                LPersonHead.renderer.enabled = false;
            }
        }

        int num = (alPersonName.Count - 7) / 10;

        if ((alPersonName.Count - 7) % 10 > 0)
            num++;


        if ((1 + num) % 2 > 0)
        {
            nMaxScoreNum = 1;
        }

        nMaxScoreNum += num / 2;
    }
    public void ReadBSScoreList(string strMsg)
    {
        print("ReadBSScoreList");
        int i = 0;
        string str = string.Empty;
        int nState = 0;

        alPersonNameCopy.Clear();
        alPersonScoreCopy.Clear();
        alPersonHeadIdCopy.Clear();

        while (true)
        {

            if (i + 1 >= strMsg.Length)
                break;
            if (strMsg.Substring(i, 1) != "&")
                str += strMsg.Substring(i++, 1);
            else
            {
                if (nState == 0)
                {
                    alPersonNameCopy.Add(str);
                }
                else if (nState == 1)
                {
                    alPersonScoreCopy.Add(str);
                }
                else if (nState == 2)
                {
                    alPersonHeadIdCopy.Add(str);
                }
                nState++;

                if (nState >= 3)
                {
                    nState = 0;
                }


                i = i + 2;
                str = string.Empty;
            }
        }
        alCaseBuffer.Add(1);
    }

    private void Control()
    {

        if (FW_WordSources.IsEnter())
        {
            if (GameObject.Find("wtrert").transform.position.x == 0)
            {
                GameObject.Find("wtrert").transform.position = new Vector3(50f, GameObject.Find("wtrert").transform.position.y, GameObject.Find("wtrert").transform.position.z);
                return;
            }
            else if (GameObject.Find("notice_game_end").renderer.enabled)
            {
                GameObject.Find("notice_game_end").renderer.enabled = false;
                return;
            }
            else if (GameObject.Find("notice_pause_rank").renderer.enabled)
            {
                GameObject.Find("notice_pause_rank").renderer.enabled = false;
                return;
            }
            else if (GameObject.Find("notice_wait").renderer.enabled)
            {
                GameObject.Find("notice_wait").renderer.enabled = false;
                return;
            }
            else if (strMatchState == "0")
            {
                GameObject.Find("notice_wait").renderer.enabled = true;
                return;
            }
            else if (strMatchState == "1")
            {
                if (nButtomIdx == 0)
                {
                    FW_ChoiceChildPacketScript.m_stringPacketType = "normal";
                    FW_ChoiceChildPacketScript.m_strIndexPacketClass = strMatchPackageID;

                    isSend21007 = true;
                    fTimeSend21007 = Time.time;

                    ShowGameObject(GameObject.Find("notice_frame"));
                    GameObject.Find("TimeText").GetComponent<TextMesh>().text = "15";

                    www = new WWW(GARLENOR_tools.allStrWWW + "match.php?action=get");
                    bWWWOver = false;
                    nCase = 6;
                }
                else if (nButtomIdx == 1)
                {
                    ShowGameObject(GameObject.Find("intro_frame"));

                    for (int i = 0; i < 5; i++)
                        ShowGameObject(GameObject.Find("score_frame" + i));

                    nIdxArea = 1;
                }
            }
            else
            {
                if (nButtomIdx == 0)
                {
                    GameObject.Find("notice_pause_rank").renderer.enabled = true;
                    return;
                }
                else if (nButtomIdx == 1)
                {
                    ShowGameObject(GameObject.Find("intro_frame"));

                    for (int i = 0; i < 5; i++)
                        ShowGameObject(GameObject.Find("score_frame" + i));

                    nIdxArea = 1;
                }
            }
        }
        else if (IsUpKey(KeyCode.Escape) == 1)
        {
            if (nIdxArea == 0)
            {
                GARLENOR_tools.nameCurentScene = "GARLENOR_MainScene";
                Application.LoadLevel("GARLENOR_MainScene");
            }
            else
            {
                HideGameObject(GameObject.Find("intro_frame"));
                for (int i = 0; i < 5; i++)
                    HideGameObject(GameObject.Find("score_frame" + i));

                nIdxArea = 0;
            }
        }

        if (GameObject.Find("wtrert").transform.position.x != 0 && GameObject.Find("ShowMatch") != null && GameObject.Find("ShowMatch").renderer.enabled == true)
            if (IsUpKey(KeyCode.LeftArrow) == 1 || IsUpKey(KeyCode.RightArrow) == 1)
            {

                if (FW_SettingScript.bSound)
                {
                    asPPP[1].Stop();
                    asPPP[1].Play();
                }

                if (nButtomIdx == 0)
                    nButtomIdx = 1;
                else
                    nButtomIdx = 0;
            }

        if (GameObject.Find("wtrert").transform.position.x != 0 && GameObject.Find("ShowMatch") != null &&
            GameObject.Find("ShowMatch").renderer.enabled == false)
        {
            if (nButtomIdx == 1)
            {
                if (IsUpKey(KeyCode.LeftArrow) == 1)
                {
                    if (nScoreIdx > 0)
                    {
                        fScoreMoveCount = 0;
                        nScoreIdx--;
                        nCase = 7;
                    }
                }
                else if (IsUpKey(KeyCode.RightArrow) == 1)
                {

                    print(nMaxScoreNum);
                    if ((nScoreIdx + 1) < nMaxScoreNum)
                    {
                        fScoreMoveCount = 0;
                        nScoreIdx++;
                        nCase = 8;
                    }
                }
            }
        }
    }
    string CalcTime(float fTotalTime)
    {
        int nMScoreMS = (int)(fTotalTime * 100) % 100;
        int nMScoreS = ((int)fTotalTime) % 60;
        int nMScoreM = (int)(fTotalTime / 60) % 60;

        string str = nMScoreMS.ToString().Length < 2 ? string.Concat("0" + nMScoreMS.ToString()) : nMScoreMS.ToString();
        string str2 = nMScoreS.ToString().Length < 2 ? string.Concat("0" + nMScoreS.ToString()) : nMScoreS.ToString();
        string str3 = nMScoreM.ToString().Length < 2 ? string.Concat("0" + nMScoreM.ToString()) : nMScoreM.ToString();

        return string.Concat(str3 + ":" + str2 + "." + str);
    }

    private void ReflashPage00(string str, ArrayList alName, ArrayList alScore)
    {

        if (alName.Count > 0 && alScore.Count > 0)
        {
            for (int i = 0; i < 10; i++)
            {
                if (i < 5)
                {
                    GameObject.Find(str + "score" + i + "Name").renderer.enabled = false;
                    GameObject.Find(str + "score" + i + "Value").renderer.enabled = false;

                }
                else
                {
                    if (i - 2 < alName.Count)
                    {
                        string strName = string.Empty;
                        strName = alName[i - 2].ToString();

                        GameObject.Find(str + "score" + i + "Name").renderer.enabled = true;
                        GameObject.Find(str + "score" + i + "Value").renderer.enabled = true;

                        GameObject.Find(str + "score" + i + "Name").GetComponent<TextMesh>().text = (i - 1) + " " + strName;

                        GameObject.Find(str + "score" + i + "Value").GetComponent<TextMesh>().text = CalcTime(float.Parse(alScore[i - 2].ToString()));


                        string name = strMyName;
                        if (alName[i - 2].ToString() == name)
                        {
                            GameObject.Find(str + "score" + i + "Name").GetComponent<TextMesh>().color = new Color(1f, 0, 0);
                            GameObject.Find(str + "score" + i + "Value").GetComponent<TextMesh>().color = new Color(1f, 0, 0);
                        }
                        else
                        {
                            GameObject.Find(str + "score" + i + "Name").GetComponent<TextMesh>().color = new Color(1f, 1f, 1f);
                            GameObject.Find(str + "score" + i + "Value").GetComponent<TextMesh>().color = new Color(1f, 1f, 1f);
                        }
                    }
                }
            }

            for (int i = 0; i < 3; i++)
            {
                if (i < alName.Count)
                {
                    string strName = string.Empty;
                    strName = alName[i].ToString();

                    GameObject.Find(str + "user" + i + "Name").GetComponent<TextMesh>().text = strName;

                    GameObject.Find(str + "user" + i + "Value").GetComponent<TextMesh>().text = CalcTime(float.Parse(alScore[i].ToString()));
                }
            }
            string name2 = strMyName;
            for (int i = 0; i < 3; i++)
            {
                if (i < alName.Count)
                {
                    if (alName[i].ToString() == name2)
                    {
                        GameObject.Find(str + "user" + i + "Name").GetComponent<TextMesh>().color = new Color(1f, 0, 0);
                        GameObject.Find(str + "user" + i + "Value").GetComponent<TextMesh>().color = new Color(1f, 0, 0);
                    }
                    else
                    {
                        GameObject.Find(str + "user" + i + "Name").GetComponent<TextMesh>().color = new Color(0f, 0, 0);
                        GameObject.Find(str + "user" + i + "Value").GetComponent<TextMesh>().color = new Color(0f, 0, 0);
                    }
                }
            }
            ShowGameObject(GameObject.Find(str + "user_rank0"));
            ShowGameObject(GameObject.Find(str + "user_rank1"));
            ShowGameObject(GameObject.Find(str + "user_rank2"));

            if (GameObject.Find(str + "PersonHead0") != null)
            {
                GameObject.Find(str + "PersonHead0").renderer.enabled = true;
                GameObject.Find(str + "PersonHead1").renderer.enabled = true;
                GameObject.Find(str + "PersonHead2").renderer.enabled = true;
            }
        }



        string stcName = strMyPostion;
        string strCScore = strMyScore;
        if (stcName != string.Empty && float.Parse(strMyScore) != 0.0f)
        {
            if (int.Parse(stcName) <= 50)
            {
                GameObject.Find("scoreMyName").renderer.enabled = true;
                GameObject.Find("scoreMyValue").renderer.enabled = true;

                GameObject.Find("scoreMyName").GetComponent<TextMesh>().text = string.Empty;
                GameObject.Find("scoreMyValue").GetComponent<TextMesh>().text = FW_WordSources.strSSDSD + stcName +
                    FW_WordSources.strSSDSD2 + CalcTime(float.Parse(strCScore));
            }
            else
            {
                GameObject.Find("scoreMyName").renderer.enabled = true;
                GameObject.Find("scoreMyValue").renderer.enabled = true;

                GameObject.Find("scoreMyName").GetComponent<TextMesh>().text = string.Empty;
                GameObject.Find("scoreMyValue").GetComponent<TextMesh>().text = FW_WordSources.strRankOut50;
            }
        }
    }
    private void ReflashPage0X(string str, int nIndex, ArrayList alName, ArrayList alScore)
    {
        GameObject go = GameObject.Find(str + "score_frame" + nIndex);
        if (alName.Count > 0 && alScore.Count > 0)
        {
            for (int i = 0; i < 10; i++)
            {
                //เพิ่มข้อมูลรายการคะแนน
                if ((8 + i) + nIndex * 10 < alName.Count)
                {
                    string strName = string.Empty;
                    strName = alName[(8 + i) + nIndex * 10].ToString();

                    go.transform.FindChild(str + "score" + i + "Name").renderer.enabled = true;
                    go.transform.FindChild(str + "score" + i + "Value").renderer.enabled = true;


                    if ((8 + i) + 1 + nIndex * 10 > 9)
                    {
                        go.transform.FindChild(str + "score" + i + "Name").GetComponent<TextMesh>().text = ((8 + i) + 1 + nIndex * 10) + " " + strName;
                    }
                    else
                    {
                        go.transform.FindChild(str + "score" + i + "Name").GetComponent<TextMesh>().text = " " + ((8 + i) + 1 + nIndex * 10) + " " + strName;
                    }

                    go.transform.FindChild(str + "score" + i + "Value").GetComponent<TextMesh>().text = CalcTime(float.Parse(alScore[(8 + i) + nIndex * 10].ToString()));

                    string name = strMyName;
                    if (alName[(8 + i) + nIndex * 10].ToString() == name)
                    {
                        go.transform.FindChild(str + "score" + i + "Name").GetComponent<TextMesh>().color = new Color(1f, 0, 0);
                        go.transform.FindChild(str + "score" + i + "Value").GetComponent<TextMesh>().color = new Color(1f, 0, 0);
                    }
                    else
                    {
                        go.transform.FindChild(str + "score" + i + "Name").GetComponent<TextMesh>().color = new Color(1f, 1f, 1f);
                        go.transform.FindChild(str + "score" + i + "Value").GetComponent<TextMesh>().color = new Color(1f, 1f, 1f);
                    }

                }
                else
                {

                    go.transform.FindChild(str + "score" + i + "Name").GetComponent<TextMesh>().text = string.Empty;
                    go.transform.FindChild(str + "score" + i + "Value").GetComponent<TextMesh>().text = string.Empty;
                }
            }
        }
    }

    private void IsChangeToPageUpdata()
    {
        //Title
        ReflashPage00("L", alPersonName, alPersonScore);

        for (int i = 0; i < 5; i++)
        {
            ReflashPage0X(string.Empty, i, alPersonName, alPersonScore);
        }

    }
    //nIdxArea, nButtomIdx
    private void ReflashEffect()
    {
        if (nIdxArea == 0)
        {
            if (GameObject.Find("ShowMatch") != null)
            {
                ShowGameObject(GameObject.Find("ShowMatch"));
                ShowGameObject(GameObject.Find("ButtomList"));

                if (nButtomIdx == 0)
                {
                    GameObject.Find("join_game_click").renderer.enabled = true;
                    GameObject.Find("join_game").renderer.enabled = false;
                    GameObject.Find("game_ranking_click").renderer.enabled = false;
                    GameObject.Find("game_ranking").renderer.enabled = true;
                }
                else
                {
                    GameObject.Find("join_game_click").renderer.enabled = false;
                    GameObject.Find("join_game").renderer.enabled = true;
                    GameObject.Find("game_ranking_click").renderer.enabled = true;
                    GameObject.Find("game_ranking").renderer.enabled = false;
                }
            }
        }
        else
        {
            if (GameObject.Find("ShowMatch") != null)
            {
                HideGameObject(GameObject.Find("ShowMatch"));
                HideGameObject(GameObject.Find("ButtomList"));
            }
        }

    }

    private void MoveBG()
    {
        for (int i = 0; i < 3; i++)
        {
            Vector3 v3 = GameObject.Find(strBGName[i]).transform.position;

            if (v3.x - fPatch <= -12.8f)
            {
                v3.x = 25.6f;
            }
            else
                v3.x -= fPatch;

            GameObject.Find(strBGName[i]).transform.position = v3;
        }
    }
    public int IsUpKey(KeyCode key)
    {
        if (Input.GetKeyUp(key))
            return 1;
        return 0;
    }

    public int IsDownKey(KeyCode key)
    {
        if (Input.GetKeyDown(key))
            return 1;
        return 0;
    }

    public int IsUpBtn(GameObject obj)
    {
        if (Input.GetMouseButtonUp(0))
        {
            Ray camRay = Camera.main.ScreenPointToRay(Input.mousePosition);
            RaycastHit[] hits = Physics.RaycastAll(camRay, 30f);

            if (hits.Length != 0)
            {
                for (int i = 0; i < hits.Length; i++)
                {
                    if (hits[i].collider.name == obj.name)
                    {
                        return 2;
                    }
                }
            }

            return 1;
        }
        return 0;
    }

    public int IsDownBtn(GameObject obj)
    {
        if (Input.GetMouseButtonDown(0))
        {
            Ray camRay = Camera.main.ScreenPointToRay(Input.mousePosition);
            RaycastHit[] hits = Physics.RaycastAll(camRay, 30f);

            if (hits.Length != 0)
            {
                for (int i = 0; i < hits.Length; i++)
                {
                    if (hits[i].collider.name == obj.name)
                    {
                        return 2;
                    }
                }
            }
            return 1;
        }
        return 0;
    }

    public void HideGameObject(GameObject obj)
    {
        if (obj.transform.renderer != null)
            obj.transform.renderer.enabled = false;

        for (int i = 0; i < obj.transform.childCount; i++)
        {
            HideGameObject(obj.transform.GetChild(i).gameObject);
        }
    }

    public void ShowGameObject(GameObject obj)
    {
        if (obj.transform.renderer != null)
            obj.transform.renderer.enabled = true;

        for (int i = 0; i < obj.transform.childCount; i++)
        {
            ShowGameObject(obj.transform.GetChild(i).gameObject);
        }
    }

    public static string LoadFile(string pathName, string fileName)
    {
        string str = string.Empty;

        if (Application.platform == RuntimePlatform.Android)
        {
            str = "file:///" + Application.persistentDataPath + pathName + "/" + fileName;
        }
        else if (Application.platform == RuntimePlatform.IPhonePlayer)
        {
            str = "file:///" + Application.persistentDataPath + pathName + "/" + fileName;
        }
        else
        {
            str = "file:///" + Application.streamingAssetsPath + pathName + "/" + fileName;
        }

        return str;
    }


    IEnumerator loadImage()
    {
        WWW www = new WWW("http://u3dchina.com/template/singcere_dw/common/images/logo.png");

        yield return www;

        Texture2D txt2d = new Texture2D(333, 340, TextureFormat.DXT1, false);
        www.LoadImageIntoTexture(txt2d);
    }
}

using UnityEngine;
using System.Collections;

public class FW_MatchPlayScript : MonoBehaviour {
    public int nCase = 0;
    private Sprite[] headIcon;
    private int nHeadid = 0;
    private static float fPerExperience = 0.1f;
    private static int nPersonLevel = 14;
    public static string m_strTableID = "";
    private float fTotalTime = 0.0f;
    System.Collections.ArrayList alMsg = null;
    private int nSelectAnswerIdx = 0;
    private int nQuestionIdex = 0;
    private int nCorrectNum = 0;
    public static int m_nMaxQuestion = GARLENOR_MatchGameTongJiControl.numAnswerTotal;
    private AudioSource[] asPPP = null;
    private int nHavePropertyNum = 3;
    private int nQuitDialogIdx = 0;
    private float fTime = 0;
    
    public int nPrevSendMsgID = 0;
    private string strPrevSendMsgInfo = "";

    private GARLENOR_ServerControl_All mGARLENOR_ServerControl_All;

    private float connectBeginTime;
    private float canClick_TimeBegin;
    public GameObject connectServerFailedPrefab = null;
    public GameObject connectServerFailedObj = null;
    private int nDialogDelay = 0;
    private bool bReSend = false;

    // Use this for initialization
    void Start () {
        m_nMaxQuestion = GARLENOR_MatchGameTongJiControl.numAnswerTotal;
        asPPP = GetComponents<AudioSource>();
        mGARLENOR_ServerControl_All = GARLENOR_tools.GetInstance ();
        for(int i=0;i<4;i++) {
            GameObject.Find("answer_frame_yellow"+i.ToString()).renderer.enabled = false;
            GameObject.Find("answer_frame_white"+i.ToString()).renderer.enabled = false;
            GameObject.Find("answer_frame_grey"+i.ToString()).renderer.enabled = true;
        }
        ShowGameObject(GameObject.Find("time1"));
        ShowGameObject(GameObject.Find("time3"));
        HideGameObject(GameObject.Find("time1_red"));
        HideGameObject(GameObject.Find("time3_red"));
        HideGameObject(GameObject.Find("time1_red1"));
        HideGameObject(GameObject.Find("time3_red1"));
        GameObject.Find("Property0").renderer.enabled = false;
        GameObject.Find("Property1").renderer.enabled = false;
        m_strTableID = string.Empty;
        FW_LargeScript.nIndex =-3;
        nHavePropertyNum = 3;
        HideGameObject(GameObject.Find("notice_frame"));
        HideGameObject(GameObject.Find("CoverAnswer"));
        GameObject.Find("correct").renderer.enabled = false;
        GameObject.Find("wrong").renderer.enabled = false;

        nCase = 0;
        if(!FW_SettingScript.bBGMusic)
            asPPP[0].Stop();
        nPrevSendMsgID = 0;
        fTotalTime = 0.0f;
    }
    
    // Update is called once per frame
    void Update () {
        mGARLENOR_ServerControl_All.reConnect ( ref mGARLENOR_ServerControl_All ,ref connectServerFailedObj);
        if (mGARLENOR_ServerControl_All != null) {
            mGARLENOR_ServerControl_All.peer.Service ();
        }
        if (GARLENOR_tools.boolDialog_Show ()) {
            nDialogDelay = 10;
            return;
        } else {
            if(nDialogDelay>0) {
                nDialogDelay--;
                return;
            }
        }
        if (GameObject.Find ("notice_frame").renderer.enabled) {		
						//退出游戏对话框显示时阻止goback键的关闭
						ShowGameObject(GameObject.Find ("CoverAnswer"));			
		} else {
			HideGameObject (GameObject.Find ("CoverAnswer"));			
		}
        Control();


        GameObject.Find("correct_NumLabel").GetComponent<TextMesh> ().text = nCorrectNum + "/" + m_nMaxQuestion;

        if (nHavePropertyNum == 0) {
            GameObject.Find("item_rest_0").renderer.enabled = true;
        }else {
            GameObject.Find("item_rest_0").renderer.enabled = false;
        }
        if(nHavePropertyNum==1) {
            GameObject.Find("item_rest_1").renderer.enabled = true;
        }else {
            GameObject.Find("item_rest_1").renderer.enabled = false;
        }
        if(nHavePropertyNum==2) {
            GameObject.Find("item_rest_2").renderer.enabled = true;
        }else {
            GameObject.Find("item_rest_2").renderer.enabled = false;
        }
        if(nHavePropertyNum==3) {
            GameObject.Find("item_rest_3").renderer.enabled = true;
        }else {
            GameObject.Find("item_rest_3").renderer.enabled = false;
        }

    }

    public void InitQuestion(string strMsg) {
        ShowGameObject(GameObject.Find("time1"));
        ShowGameObject(GameObject.Find("time3"));
        HideGameObject(GameObject.Find("time1_red"));
        HideGameObject(GameObject.Find("time3_red"));
        HideGameObject(GameObject.Find("time1_red1"));
        HideGameObject(GameObject.Find("time3_red1"));

        GameObject aaa = GameObject.Find("time3");
        Vector3 vv = aaa.transform.position;
        vv.x = 5.850672f;
        aaa.transform.position = vv;
        alMsg = new System.Collections.ArrayList ();

        int i = 0;
        string strT = string.Empty;
        while (i + 1 < strMsg.Length) {
            if (strMsg.Substring (i, 1) != "&") {
                strT += strMsg.Substring (i++, 1);
            } else {
                alMsg.Add ((object)strT);
                i += 2;
                strT = string.Empty;
            }
        }
        if (alMsg.Count < 6) {
            fTime = Time.time;
            nCase = 15;
            mGARLENOR_ServerControl_All.SendMsg (21015);
            nPrevSendMsgID = 21015;
            lsjadd_discon = true;
            bReSend = false;
            strPrevSendMsgInfo = string.Empty;

            return;
        }

        GameObject.Find ("New Text1").GetComponent<TextMesh> ().text = alMsg[5].ToString ();


        GameObject xxx = GameObject.Find ("QuestionTitle0");
        xxx.GetComponent<TextMesh> ().text = FW_WordSources.strQuestionStart + nQuestionIdex + FW_WordSources.strQuestionEnd;
        Vector3 vecPostion = xxx.transform.position;
        vecPostion.x += 4.5f;
        xxx.transform.position = vecPostion;

        string strQuestion = alMsg [1].ToString ();
        int nLine = 0;
        if (strQuestion.Length > 64)
            strQuestion = strQuestion.Substring (0, 64);
        int nSingleNum = 0;
        int nLineSingleNum = 0;
        for (i = 0; i < 4; i++) {
            GameObject.Find ("QuestionTitle" + (i + 1).ToString ()).GetComponent<TextMesh> ().text = string.Empty;
            xxx = GameObject.Find ("QuestionTitle" + (i + 1).ToString ());
            vecPostion = xxx.transform.position;
            vecPostion.x += 4.5f;
            xxx.transform.position = vecPostion;
        }
        
        while (nSingleNum + 1 <= strQuestion.Length) {
            string strChar = strQuestion.Substring (nSingleNum, 1);
            if (System.Text.RegularExpressions.Regex.IsMatch (strChar, "[，。；？~！：‘“”’【】（）\\u4e00-\\u9fbb]")) {
                if (nLineSingleNum + 2 <= 32) {
                    nLineSingleNum += 2;
                } else {
                    Debug.Log(GameObject.Find ("QuestionTitle" + (nLine + 1).ToString ()).GetComponent<TextMesh> ().text);
                    nLineSingleNum = 2;nLine++;
                }
            } else {
                if (nLineSingleNum + 1 <= 32) {
                    nLineSingleNum++;
                } else {
                    Debug.Log(GameObject.Find ("QuestionTitle" + (nLine + 1).ToString ()).GetComponent<TextMesh> ().text);
                    nLineSingleNum = 1;nLine++;
                }
            }
            xxx = GameObject.Find ("QuestionTitle" + (nLine + 1).ToString ());
            xxx.GetComponent<TextMesh> ().text += strChar ;
            nSingleNum++;
        }
        Debug.Log(GameObject.Find ("QuestionTitle" + (nLine + 1).ToString ()).GetComponent<TextMesh> ().text);
        int nMaxAnswerNum = int.Parse (alMsg [4].ToString ());
        if (nMaxAnswerNum > 4)
            nMaxAnswerNum = 4;
        for (i = 0; i < nMaxAnswerNum; i++) {
            string strAnswerMsg = alMsg [6 + i].ToString ();
            nSingleNum = 0;nLine = 0;nLineSingleNum = 0;
            string strSingle0 = string.Empty;
            string strSingle1 = string.Empty;
            while (nSingleNum + 1 <= strAnswerMsg.Length) {
                string strChar = strAnswerMsg.Substring (nSingleNum, 1);
                if (System.Text.RegularExpressions.Regex.IsMatch (strChar, "[，。；？~！：‘“”’【】（）\\u4e00-\\u9fbb]")) {
                    if (nLineSingleNum + 2 < 18) {
                        nLineSingleNum += 2;
                    } else {
                        nLineSingleNum = 0;nLine++;
                    }
                } else {
                    if (nLineSingleNum + 1 < 18) {
                        nLineSingleNum++;
                    } else {
                        nLineSingleNum = 0;nLine++;
                    }
                }
                if (nLine == 0)
                    strSingle0 += strChar;
                else
                    strSingle1 += strChar;
                nSingleNum++;
            }
            Debug.Log("nLine ="+nLine+" strT = "+strAnswerMsg+" strLine0 = "+strSingle0+" strLine1 = "+strSingle1);
            if(strSingle0!=string.Empty)
                nLine++;
            if(strSingle1!=string.Empty)
                nLine++;
            if(nLine==1) {
                GameObject.Find("Answer"+i.ToString()+"0").renderer.enabled = false;
				GameObject.Find("Answer"+i.ToString()+"1").renderer.enabled = false;
                GameObject.Find("Answer"+i.ToString()+"2").renderer.enabled = false;

                GameObject.Find("Answer"+i.ToString()+"0").GetComponent<TextMesh>().text = string.Empty;
                GameObject.Find("Answer"+i.ToString()+"1").GetComponent<TextMesh>().text = string.Empty;
                GameObject.Find("Answer"+i.ToString()+"2").GetComponent<TextMesh>().text = strAnswerMsg;
            }
            else {
                GameObject.Find("Answer"+i.ToString()+"0").renderer.enabled = false;
                GameObject.Find("Answer"+i.ToString()+"1").renderer.enabled = false;
                GameObject.Find("Answer"+i.ToString()+"2").renderer.enabled = false;
                GameObject.Find("Answer"+i.ToString()+"0").GetComponent<TextMesh>().text = strSingle0;
                GameObject.Find("Answer"+i.ToString()+"1").GetComponent<TextMesh>().text = strSingle1;
                GameObject.Find("Answer"+i.ToString()+"2").GetComponent<TextMesh>().text = string.Empty;
            }
        }
        
        for (; i < 4; i++) {
            GameObject.Find("Answer"+i.ToString()+"0").renderer.enabled = false;
			GameObject.Find("Answer"+i.ToString()+"1").renderer.enabled = false;
			GameObject.Find("Answer"+i.ToString()+"2").renderer.enabled = false;
        }
        fQuestionMoveCount = 0.0f;
        nCase = 1;
		if(FW_SettingScript.bSound)
        	asPPP [2].Play ();
    }
    
    public void Init(string strTableID,string strNiceName,string strGoldNum,string strHeadID) {
        nQuestionIdex = 0;
        nCorrectNum = 0;
        m_strTableID = strTableID.Substring (32);
        headIcon = Resources.LoadAll<Sprite> ("PersonHead");
        GameObject matchHeadIcon = new GameObject ();
        matchHeadIcon.AddComponent<SpriteRenderer> ();
        nHeadid = int.Parse (strHeadID.Substring (32));
        matchHeadIcon.GetComponent<SpriteRenderer> ().sprite = headIcon [nHeadid];
        matchHeadIcon.transform.localScale = new Vector3 (0.38f, 0.38f, 0.38f);
        matchHeadIcon.transform.position = new Vector3 (-5.31f, 1.72f, 8.0f);
        matchHeadIcon.name = "PersonHead";


        string tempStr = strNiceName.Substring (32);
        if(tempStr.Length<=8)
            GameObject.Find ("personName").GetComponent<TextMesh> ().text = tempStr;
        else
            GameObject.Find ("personName").GetComponent<TextMesh> ().text = tempStr.Substring(0,7)+"..";
        
        
        ShowLevel();
        
        matchHeadIcon = GameObject.Find ("LV_blue");
        Vector3 tempVer = matchHeadIcon.transform.position;
        tempVer.x = (tempVer.x + fPerExperience * 1.47f);
        matchHeadIcon.transform.position = tempVer;
        GameObject.Find ("LV_Level").GetComponent<TextMesh> ().text = nPersonLevel.ToString ();
        GameObject.Find ("GoldNum").GetComponent<TextMesh> ().text = strGoldNum.Substring (32);


        nQuestionIdex++;
        mGARLENOR_ServerControl_All.SendMsg (21015);
        nPrevSendMsgID = 21015;
        strPrevSendMsgInfo = string.Empty;
        bReSend = false;
        fQuestionMoveCount = 0.0f;
        fQuestionMovePatch = 0.1f;
        nShowAnswerIndex = 0;
        fShowAnswerAngel = 0.0f;
        nSelectAnswerIdx = 0;

        
    }
    private float fSingleStartTime = -1.0f;
    int nClockForward = 1;
    void Control() {
        if(fSingleStartTime>= 0 ) {
            if(nCase==3 || nCase==8 || nCase==9 || nCase ==10) {
                MoveTimeWithSingleQuestion();
            }
        }
        if (!bReSend) {
            GameObject.Find ("New Text").GetComponent<TextMesh> ().text = mGARLENOR_ServerControl_All.ServerConnected.ToString () + 
                " " + nPrevSendMsgID.ToString () + 
                    " " + (Time.time - fTime).ToString ();
        }
        switch (nCase) {
        case 15:
            if (Time.time - fTime > 10) {
                if(lsjadd_discon)
                {
                    lsjadd_discon =false;
                    mGARLENOR_ServerControl_All = GARLENOR_tools.GetInstance ();
                    mGARLENOR_ServerControl_All.peer.Disconnect ();
                    mGARLENOR_ServerControl_All = null;
                    mGARLENOR_ServerControl_All = GARLENOR_tools.GetInstance ();

                }
                
            }
            
            if (Time.time - fTime > 15 && !bReSend && mGARLENOR_ServerControl_All.ServerConnected) {
				//再次发送
                fTime--;
                if (strPrevSendMsgInfo == string.Empty) {
                    mGARLENOR_ServerControl_All.SendMsg (nPrevSendMsgID);
                } else {
                    mGARLENOR_ServerControl_All.SendMsg (nPrevSendMsgID, strPrevSendMsgInfo);
                }
                GameObject.Find ("New Text").GetComponent<TextMesh> ().text = nPrevSendMsgID.ToString ();
                bReSend = true;
            }
            if (Time.time - fTime > 30 && GameObject.Find ("failedDialog") == null) {
                //失败
                GameObject failedDialog = (GameObject)Object.Instantiate (Resources.Load ("failedDialog"));
                Vector3 vvv = failedDialog.transform.position;
                vvv.z = 4;
                failedDialog.transform.position = vvv;
            }
            break;
        case 0:
            mGARLENOR_ServerControl_All.SendMsg (21014);
            nPrevSendMsgID = 21014;
            strPrevSendMsgInfo = string.Empty;
			bReSend = false;
            fTime = Time.time;
            lsjadd_discon = true;
            nCase = 15;
            break;
        case 1:
            QuestionMoveIn();
            break;
        case 2:
            ShowAnswer();
            break;
        case 3:
            KeyControl();
            break;
        case 4:
            CorrectEffect();
            break;
        case 5:
            ErroeEffect();
            break;
        case 6:
            QuestionMoveOut();
            break;
        case 7://问题归初
            if (asPPP [8].isPlaying&&FW_SettingScript.bSound) {
                asPPP [8].Stop ();
            }
            GameObject.Find("Property0").renderer.enabled = false;
            GameObject.Find("Property1").renderer.enabled = false;
            nQuestionIdex++;
            nSelectAnswerIdx = 0;
            fTime = Time.time;
            nCase = 15;
            mGARLENOR_ServerControl_All.SendMsg (21015);
            nPrevSendMsgID = 21015;
            bReSend = false;
            lsjadd_discon = true;
            strPrevSendMsgInfo = string.Empty;
            break;
        case 8:
            ChangeToProperty();
            break;
        case 9:
            ChangeToAnswer();
            break;
        case 10:
            PropertyControl();
            break;
        case 11:
            mGARLENOR_ServerControl_All.SendMsg (21107);
            FW_NoUntilEndScoreScript.m_nQuestionNum = nQuestionIdex - 1;
            FW_NoUntilEndScoreScript.m_strPersonName = GameObject.Find ("personName").GetComponent<TextMesh> ().text;
            FW_NoUntilEndScoreScript.m_nHeadID = nHeadid;
            FW_NoUntilEndScoreScript.m_nGold = int.Parse (GameObject.Find ("GoldNum").GetComponent<TextMesh> ().text);
            FW_NoUntilEndScoreScript.m_fPerExperience = fPerExperience;
            FW_NoUntilEndScoreScript.m_nPersonLevel = nPersonLevel;

            GARLENOR_tools.userMoney = GameObject.Find ("GoldNum").GetComponent<TextMesh> ().text;

            GARLENOR_MatchGameTongJiControl.numAnswer = nCorrectNum;
            GARLENOR_MatchGameTongJiControl.nTimeAnswer = (int)(fTotalTime*100)/100.0f;
            GARLENOR_tools.nameCurentScene = "GARLENOR_MatchGameTongJiScene";
            Application.LoadLevel ("GARLENOR_MatchGameTongJiScene");
            break;
        case 12://问题中退出对话框
            if (FW_WordSources.IsEnter ()) {
                if (nQuitDialogIdx == 0) {
                    fTime = Time.time;
                    fSingleStartTime = Time.fixedTime-fSingleStartTime;
                    HideGameObject( GameObject.Find ("notice_frame") );
                    nCase = 3;
                    return;
                } else {
                    //**返回大厅
                    mGARLENOR_ServerControl_All.SendMsg (21107);
                    GARLENOR_tools.nameCurentScene = "FW_RealMatchScene";
                    Application.LoadLevel ("FW_RealMatchScene");
                }
            }
            if (IsUpKey (KeyCode.RightArrow) == 1 || IsUpKey (KeyCode.LeftArrow) == 1) {
                if(FW_SettingScript.bSound)
                	asPPP [3].Play ();
                if (nQuitDialogIdx == 0) {
                    nQuitDialogIdx = 1;
                } else {
                    nQuitDialogIdx = 0;
                }
                if (nQuitDialogIdx == 0) {
                    GameObject.Find ("button_cancel_click").renderer.enabled = true;
                    GameObject.Find ("button_cancel").renderer.enabled = false;
                    GameObject.Find ("button_certain_click").renderer.enabled = false;
                    GameObject.Find ("button_certain").renderer.enabled = true;
                } else {
                    GameObject.Find ("button_cancel_click").renderer.enabled = false;
                    GameObject.Find ("button_cancel").renderer.enabled = true;
                    GameObject.Find ("button_certain_click").renderer.enabled = true;
                    GameObject.Find ("button_certain").renderer.enabled = false;
                }
            }
            break;
        case 13://道具中退出
            if (FW_WordSources.IsEnter ()) {
                if (nQuitDialogIdx == 0) {
                    fTime = Time.time;
                    fSingleStartTime = Time.fixedTime-fSingleStartTime;
                    HideGameObject( GameObject.Find ("notice_frame") );
                    nCase = 10;
                    return;
                } else {
                    //**返回大厅
                    mGARLENOR_ServerControl_All.SendMsg (21107);
                    GARLENOR_tools.nameCurentScene = "FW_RealMatchScene";
                    Application.LoadLevel ("FW_RealMatchScene");
                }
            }
            if (IsUpKey (KeyCode.RightArrow) == 1 || IsUpKey (KeyCode.LeftArrow) == 1) {
                if(FW_SettingScript.bSound)
                	asPPP [3].Play ();
                if (nQuitDialogIdx == 0) {
                    nQuitDialogIdx = 1;
                } else {
                    nQuitDialogIdx = 0;
                }
                if (nQuitDialogIdx == 0) {
                    GameObject.Find ("button_cancel_click").renderer.enabled = true;
                    GameObject.Find ("button_cancel").renderer.enabled = false;
                    GameObject.Find ("button_certain_click").renderer.enabled = false;
                    GameObject.Find ("button_certain").renderer.enabled = true;
                } else {
                    GameObject.Find ("button_cancel_click").renderer.enabled = false;
                    GameObject.Find ("button_cancel").renderer.enabled = true;
                    GameObject.Find ("button_certain_click").renderer.enabled = true;
                    GameObject.Find ("button_certain").renderer.enabled = false;
                }
            }
            break;
        default:
            break;
		}

	}
	void KeyControl () {
        string strAnswerSelect = string.Empty;
        if (FW_WordSources.IsEnter()) {
            if(GameObject.Find("Answer" + nSelectAnswerIdx.ToString() + "0").GetComponent<TextMesh>().text.Length > 0) {
                strAnswerSelect = GameObject.Find("Answer" + nSelectAnswerIdx.ToString() + "0").GetComponent<TextMesh>().text;
                strAnswerSelect += GameObject.Find("Answer" + nSelectAnswerIdx.ToString() + "1").GetComponent<TextMesh>().text;
            }
            else {
                strAnswerSelect = GameObject.Find("Answer" + nSelectAnswerIdx.ToString() + "2").GetComponent<TextMesh>().text;
            }

            
            if (strAnswerSelect == alMsg [5].ToString ()) {
                nCorrectNum++;
                fSingleStartTime = -1.0f;
                nCorrectEffectCase = 0;
                fCorrectEfectPatch = 0.05f;
                nCase = 4;
                if(FW_SettingScript.bSound)
                	asPPP [6].Play ();
            } else if(strAnswerSelect !=string.Empty){
                fSingleStartTime = -1.0f;
                nErroeEffectForward = 1;
                fErrorY = GameObject.Find("Main Camera").transform.position.y;
                nErroeCount = 0;
                nCase = 5;
                if(FW_SettingScript.bSound)
                	asPPP [7].Play ();
            }
        } else if (IsUpKey (KeyCode.Escape) == 1) {
            ShowGameObject(GameObject.Find("notice_frame"));
            GameObject.Find ("button_cancel_click").renderer.enabled = true;
            GameObject.Find ("button_cancel").renderer.enabled = false;
            GameObject.Find ("button_certain_click").renderer.enabled = false;
            GameObject.Find ("button_certain").renderer.enabled = true;
            nQuitDialogIdx = 0;
            nCase = 12;
            fSingleStartTime = Time.fixedTime-fSingleStartTime;
        }
        if (IsUpKey (KeyCode.RightArrow) == 1 || IsUpKey (KeyCode.LeftArrow) == 1) {
            if(FW_SettingScript.bSound)
            	asPPP [3].Play ();
            nSelectAnswerIdx = 0;
            fChangeToPropertyAngel = 0.0f;
            nCase = 8;
        }
        if (IsUpKey (KeyCode.UpArrow)==1) {
            if(FW_SettingScript.bSound) {
                asPPP [1].Stop();
                asPPP [1].Play ();
            }
            if (nSelectAnswerIdx - 1 < 0) {
                nSelectAnswerIdx = int.Parse(alMsg [4].ToString ()) - 1;
            } else {
                nSelectAnswerIdx--;
            }
        }else if (IsUpKey (KeyCode.DownArrow) == 1) {
            if(FW_SettingScript.bSound) {
                asPPP [1].Stop();
                asPPP [1].Play ();
            }
            if (nSelectAnswerIdx + 1 >= int.Parse(alMsg [4].ToString ())) {
                nSelectAnswerIdx = 0;
            } else {
                nSelectAnswerIdx++;
            }
        }
        for (int i = 0; i < int.Parse(alMsg [4].ToString ()); i++) {
            if (i != nSelectAnswerIdx) {
                GameObject.Find ("answer_frame_yellow" + i.ToString()).renderer.enabled = false;
                GameObject.Find ("answer_frame_white" + i.ToString()).renderer.enabled = true;
            } else {
                GameObject.Find ("answer_frame_yellow" + i.ToString()).renderer.enabled = true;
                GameObject.Find ("answer_frame_white" + i.ToString()).renderer.enabled = false;
            }
        }
	}

    public void PerformProperty(string str) {
        int nMaxAnswerNum = int.Parse (alMsg [4].ToString ());
        if (nMaxAnswerNum > 4)
            nMaxAnswerNum = 4;

        string strPerformType, strIsUse;
        strPerformType = str.Substring(0,1);
        strIsUse = str.Substring(1,1);
        
        if(strIsUse == "0") {
            if (FW_SettingScript.bSound)
                asPPP [7].Play ();
            nSelectAnswerIdx = 0;
            fChangeToPropertyAngel = 0.0f;
            nCase = 9;
            return;
        }
        nHavePropertyNum--;

        if (strPerformType == "0") {//删除
            if (FW_SettingScript.bSound)
                asPPP [4].Play ();
            string strAnswerSelect = string.Empty;              
            int nGlod = int.Parse (GameObject.Find ("GoldNum").GetComponent<TextMesh> ().text);
            nGlod -= 10;
            GameObject.Find ("GoldNum").GetComponent<TextMesh> ().text = nGlod.ToString ();
            GARLENOR_tools.userMoney = nGlod.ToString ();
            System.Collections.ArrayList strUnSelectAnswer = new System.Collections.ArrayList ();
            for (int i = 0; i < nMaxAnswerNum; i++) {
                if(GameObject.Find("Answer" + i.ToString() + "0").GetComponent<TextMesh>().text.Length > 0) {
                    strAnswerSelect = GameObject.Find("Answer" + i.ToString() + "0").GetComponent<TextMesh>().text;
                    strAnswerSelect += GameObject.Find("Answer" + i.ToString() + "1").GetComponent<TextMesh>().text;
                }
                else {
                    strAnswerSelect = GameObject.Find("Answer" + i.ToString() + "2").GetComponent<TextMesh>().text;
                }
                
                if (strAnswerSelect != string.Empty) {
                    if(strAnswerSelect != alMsg[5].ToString()) {  
                        strUnSelectAnswer.Add ((object)i);
                    }
                }
            }
            if (strUnSelectAnswer.Count > 0) {
                int nIndex = (int)strUnSelectAnswer [Random.Range (0, strUnSelectAnswer.Count - 1)];
                if (GameObject.Find ("Answer" + nIndex.ToString () + "0").GetComponent<TextMesh> ().text.Length > 0) {
                    GameObject.Find ("Answer" + nIndex.ToString () + "0").GetComponent<TextMesh> ().text = string.Empty;
                    GameObject.Find ("Answer" + nIndex.ToString () + "1").GetComponent<TextMesh> ().text = string.Empty;
                } else {
                    string tempStr = string.Empty;
                    GameObject.Find ("Answer" + nIndex.ToString () + "2").GetComponent<TextMesh> ().text = tempStr;
                    strAnswerSelect = tempStr;
                }
                
            }
        } else if (strPerformType == "1") {//双倍
            if (FW_SettingScript.bSound)
                asPPP [5].Play ();
            int nGlod = int.Parse (GameObject.Find ("GoldNum").GetComponent<TextMesh> ().text);
            nGlod -= 20;
            GameObject.Find ("GoldNum").GetComponent<TextMesh> ().text = nGlod.ToString ();
            GARLENOR_tools.userMoney = nGlod.ToString ();
            GameObject.Find ("Property0").renderer.enabled = false;
            GameObject.Find ("Property1").renderer.enabled = false;
            nCorrectNum++;
            if(nCorrectNum>=m_nMaxQuestion) {
                nCase = 11;
            }else {
                nCase = 6;
            }
            return;
        }
        nSelectAnswerIdx = 0;
        fChangeToPropertyAngel = 0.0f;
        nCase = 9;
    }

    void PropertyControl() {
        if (FW_WordSources.IsEnter ()) {
			if(nHavePropertyNum > 0) {
            	fTime = Time.time;
            	nCase = 15;
            	mGARLENOR_ServerControl_All.SendMsg (( 21025 ), GARLENOR_tools.userID + nSelectAnswerIdx.ToString());
            	nPrevSendMsgID = 21025;
            	strPrevSendMsgInfo = GARLENOR_tools.userID + nSelectAnswerIdx.ToString ();
            	bReSend = false;
           		lsjadd_discon = true;
			}else {
				if(FW_SettingScript.bSound)
					asPPP[7].Play();
			}
        }else if (IsUpKey (KeyCode.Escape) == 1) {
            ShowGameObject(GameObject.Find("notice_frame"));
            GameObject.Find ("button_cancel_click").renderer.enabled = true;
            GameObject.Find ("button_cancel").renderer.enabled = false;
            GameObject.Find ("button_certain_click").renderer.enabled = false;
            GameObject.Find ("button_certain").renderer.enabled = true;
            nQuitDialogIdx = 0;
            nCase = 13;
            fSingleStartTime = Time.fixedTime-fSingleStartTime;
        }
        if (IsUpKey (KeyCode.RightArrow) == 1 || IsUpKey (KeyCode.LeftArrow) == 1) {
            if(FW_SettingScript.bSound)
            	asPPP [3].Play ();
            nSelectAnswerIdx = 0;
            fChangeToPropertyAngel = 0.0f;
            nCase = 9;
        }
        if (IsUpKey (KeyCode.UpArrow)==1) {
            if(FW_SettingScript.bSound) {
                asPPP [1].Stop();
            	asPPP [1].Play ();
            }
            if (nSelectAnswerIdx - 1 < 0) {
                nSelectAnswerIdx = 1;
            } else {
                nSelectAnswerIdx--;
            }
        }else if (IsUpKey (KeyCode.DownArrow) == 1) {
            if(FW_SettingScript.bSound) {
                asPPP [1].Stop();
            	asPPP [1].Play ();
            }
            if (nSelectAnswerIdx + 1 >= 2) {
                nSelectAnswerIdx = 0;
            } else {
                nSelectAnswerIdx++;
            }
        }
        for (int i = 0; i < 2; i++) {
            if (i != nSelectAnswerIdx) {
                GameObject.Find ("answer_frame_yellow" + i.ToString()).renderer.enabled = false;
                GameObject.Find ("answer_frame_white" + i.ToString()).renderer.enabled = true;
            } else {
                GameObject.Find ("answer_frame_yellow" + i.ToString()).renderer.enabled = true;
                GameObject.Find ("answer_frame_white" + i.ToString()).renderer.enabled = false;
            }
        }

    }

    float fChangeToPropertyAngel = 0.0f;
    void ChangeToProperty() {
        if (fChangeToPropertyAngel < 1.0f) {
            for (int i = 0; i < 4; i++) {
                GameObject aaa = GameObject.Find ("answer_frame_grey" + i.ToString());
                Quaternion vv = aaa.transform.localRotation;
                fChangeToPropertyAngel += 0.05f;
                vv.x = fChangeToPropertyAngel;
                aaa.transform.localRotation = vv;
                aaa = GameObject.Find ("answer_frame_white" + i.ToString());
                vv = aaa.transform.localRotation;
                vv.x = fChangeToPropertyAngel;
                aaa.transform.localRotation = vv;
                aaa = GameObject.Find ("answer_frame_yellow" + i.ToString());
                vv = aaa.transform.localRotation;
                vv.x = fChangeToPropertyAngel;
                aaa.transform.localRotation = vv;
				if (fChangeToPropertyAngel > 0.5f) {
					GameObject.Find("Answer" + i.ToString() + "0").renderer.enabled = false;
                    GameObject.Find("Answer" + i.ToString() + "1").renderer.enabled = false;
                    GameObject.Find("Answer" + i.ToString() + "2").renderer.enabled = false;
                    if ( i < 2) {
                        GameObject.Find ("answer_frame_grey" + i.ToString()).renderer.enabled = false;
                        GameObject.Find ("answer_frame_yellow" + i.ToString()).renderer.enabled = false;
                        GameObject.Find ("answer_frame_white" + i.ToString()).renderer.enabled = true;
                    } else {
                        GameObject.Find ("answer_frame_grey" + i.ToString()).renderer.enabled = true;
                        GameObject.Find ("answer_frame_yellow" + i.ToString()).renderer.enabled = false;
                        GameObject.Find ("answer_frame_white" + i.ToString()).renderer.enabled = false;
                    }
                    GameObject.Find ("Property0").renderer.enabled = true;
                    GameObject.Find ("Property1").renderer.enabled = true;
                }
            }
        } else {
            for (int i = 0; i < 4; i++) {
                GameObject aaa = GameObject.Find ("answer_frame_grey" + i.ToString());
                Quaternion vv = aaa.transform.localRotation;
                vv.x = 0.0f;
                aaa.transform.localRotation = vv;
                aaa = GameObject.Find ("answer_frame_white" + i.ToString());
                vv = aaa.transform.localRotation;
                vv.x = 0.0f;
                aaa.transform.localRotation = vv;
                aaa = GameObject.Find ("answer_frame_yellow" + i.ToString());
                vv = aaa.transform.localRotation;
                vv.x = 0.0f;
                aaa.transform.localRotation = vv;
            }


            if(nHavePropertyNum == 0) {
                GameObject.Find("item_rest_0").renderer.enabled = true;
            }else {
                GameObject.Find("item_rest_0").renderer.enabled = false;
            }
            if(nHavePropertyNum==1) {
                GameObject.Find("item_rest_1").renderer.enabled = true;
            }else {
                GameObject.Find("item_rest_1").renderer.enabled = false;
            }
            if(nHavePropertyNum==2) {
                GameObject.Find("item_rest_2").renderer.enabled = true;
            }else {
                GameObject.Find("item_rest_2").renderer.enabled = false;
            }
            if(nHavePropertyNum==3) {
                GameObject.Find("item_rest_3").renderer.enabled = true;
            }else {
                GameObject.Find("item_rest_3").renderer.enabled = false;
            }

            nSelectAnswerIdx = 0;
            nCase = 10;
        }
    }

    void ChangeToAnswer() {
        if (fChangeToPropertyAngel < 1.0f) {
            for (int i = 0; i < 4; i++) {
                GameObject aaa = GameObject.Find ("answer_frame_grey" + i.ToString());
                Quaternion vv = aaa.transform.localRotation;
                fChangeToPropertyAngel += 0.05f;
                vv.x = fChangeToPropertyAngel;
                aaa.transform.localRotation = vv;
                aaa = GameObject.Find ("answer_frame_white" + i.ToString());
                vv = aaa.transform.localRotation;
                vv.x = fChangeToPropertyAngel;
                aaa.transform.localRotation = vv;
                aaa = GameObject.Find ("answer_frame_yellow" + i.ToString());
                vv = aaa.transform.localRotation;
                vv.x = fChangeToPropertyAngel;
                aaa.transform.localRotation = vv;
                if (fChangeToPropertyAngel > 0.5f) {
                    if(i<int.Parse(alMsg [4].ToString ())) {
                        if(GameObject.Find("Answer" + i.ToString() + "0").GetComponent<TextMesh>().text.Length > 0) {
                            GameObject.Find("Answer" + i.ToString() + "0").renderer.enabled = true;
                        }
                        if(GameObject.Find("Answer" + i.ToString() + "1").GetComponent<TextMesh>().text.Length > 0) {
                            GameObject.Find("Answer" + i.ToString() + "1").renderer.enabled = true;
                        }
                        if(GameObject.Find("Answer" + i.ToString() + "2").GetComponent<TextMesh>().text.Length > 0) {
                            GameObject.Find("Answer" + i.ToString() + "2").renderer.enabled = true;
                        }
                                        
                        GameObject.Find ("answer_frame_grey" + i.ToString()).renderer.enabled = false;
                        GameObject.Find ("answer_frame_yellow" + i.ToString()).renderer.enabled = false;
                        GameObject.Find ("answer_frame_white" + i.ToString()).renderer.enabled = true;
                    } else {
                        GameObject.Find ("answer_frame_grey" + i.ToString()).renderer.enabled = true;
                        GameObject.Find ("answer_frame_yellow" + i.ToString()).renderer.enabled = false;
                        GameObject.Find ("answer_frame_white" + i.ToString()).renderer.enabled = false;
                    }
                    GameObject.Find ("Property0").renderer.enabled = false;
                    GameObject.Find ("Property1").renderer.enabled = false;
                }
            }
        } else {
            for (int i = 0; i < 4; i++) {
                GameObject aaa = GameObject.Find ("answer_frame_grey" + i.ToString());
                Quaternion vv = aaa.transform.localRotation;
                vv.x = 0.0f;
                aaa.transform.localRotation = vv;
                aaa = GameObject.Find ("answer_frame_white" + i.ToString());
                vv = aaa.transform.localRotation;
                vv.x = 0.0f;
                aaa.transform.localRotation = vv;
                aaa = GameObject.Find ("answer_frame_yellow" + i.ToString());
                vv = aaa.transform.localRotation;
                vv.x = 0.0f;
                aaa.transform.localRotation = vv;
            }
            nSelectAnswerIdx = 0;
            nCase = 3;
        }
    }

    int nErroeEffectForward = 1;
    float fErrorY = 3.7f;
    int nErroeCount = 0;
    void ErroeEffect() {
        if (asPPP [8].isPlaying&&FW_SettingScript.bSound) {
            asPPP [8].Stop ();
        }
        if (nErroeCount < 40) {
            if (nErroeCount % 8 == 0) {
                if (GameObject.Find("wrong").renderer.enabled) {
                    GameObject.Find("wrong").renderer.enabled = false;
                } else {
                    GameObject.Find("wrong").renderer.enabled = true;
                }
            }
            GameObject aaa = GameObject.Find("Main Camera");
            Vector3 vv = aaa.transform.position;
            vv.y += 0.05f * nErroeEffectForward;
            if(nErroeEffectForward == 1) {
                if(vv.y > fErrorY + 0.1f) {
                    nErroeEffectForward = -1;
                }
            }
            else {
                if(vv.y < fErrorY - 0.1f) {
                    nErroeEffectForward = 1;
                }
            }
            aaa.transform.position = vv;
            nErroeCount++;

        }else {
            GameObject.Find("wrong").renderer.enabled = false;
            GameObject aaa = GameObject.Find("Main Camera");
            Vector3 vv = aaa.transform.position;
            vv.y = fErrorY;
            aaa.transform.position = vv;
            fQuestionMoveCount = 0.0f;
            nCase = 11;
        }
    }
    int nCorrectEffectCase = 0;
    float fCorrectEfectPatch = 0.0f;
    void CorrectEffect() {
		if (asPPP [8].isPlaying&&FW_SettingScript.bSound) {
			asPPP [8].Stop ();
		}
        GameObject SetPanel = GameObject.Find ("correct");
        Vector3 vv = SetPanel.transform.localScale;
        SetPanel.renderer.enabled = true;
        if (nCorrectEffectCase == 0) {
            vv = SetPanel.transform.localScale;
            if (vv.x > 0.5f) {
                vv.x -= fCorrectEfectPatch;
                vv.y -= fCorrectEfectPatch;
            } else {
                nCorrectEffectCase = 1;
            }
        }else if (nCorrectEffectCase == 1) {
            vv = SetPanel.transform.localScale;
            if (vv.x < 1.0f) {
                vv.x += fCorrectEfectPatch;
                vv.y += fCorrectEfectPatch;
            } else {
                nCorrectEffectCase = 2;
            }
        }else if (nCorrectEffectCase == 2) {
            vv = SetPanel.transform.localScale;
            if (vv.x > 0.5f) {
                vv.x -= fCorrectEfectPatch;
                vv.y -= fCorrectEfectPatch;
            } else {
                nCorrectEffectCase = 3;
            }
        }else if (nCorrectEffectCase == 3) {
            vv = SetPanel.transform.localScale;
            if (vv.x < 1.0f) {
                vv.x += fCorrectEfectPatch;
                vv.y += fCorrectEfectPatch;
            } else {
                SetPanel.renderer.enabled = false;
                fQuestionMoveCount = 0.0f;
                if(nCorrectNum>=m_nMaxQuestion) {
                    nCase = 11;
                }else {
                    nCase = 6;
                }						
                return;
            }
        }
        SetPanel.transform.localScale = vv;
    }

    int nShowAnswerIndex = 0;
    float fShowAnswerAngel = 0.0f;
    void ShowAnswer() {
        if (nShowAnswerIndex < int.Parse (alMsg [4].ToString ())) {
            if (fShowAnswerAngel < 1.0f) {
                GameObject aaa = GameObject.Find ("answer_frame_grey" + nShowAnswerIndex.ToString());
                Quaternion vv = aaa.transform.localRotation;
                fShowAnswerAngel += 0.05f;
                vv.x = fShowAnswerAngel;
                aaa.transform.localRotation = vv;
                aaa = GameObject.Find ("answer_frame_white" + nShowAnswerIndex.ToString());
                vv = aaa.transform.localRotation;
                vv.x = fShowAnswerAngel;
                aaa.transform.localRotation = vv;
                if (fShowAnswerAngel > 0.5f) {
                    if(GameObject.Find("Answer" + nShowAnswerIndex.ToString() + "0").GetComponent<TextMesh>().text.Length > 0) {
                        GameObject.Find("Answer" + nShowAnswerIndex.ToString() + "0").renderer.enabled = true;
                    }else {
                        GameObject.Find("Answer" + nShowAnswerIndex.ToString() + "0").renderer.enabled = false;
                    }
                    if(GameObject.Find("Answer" + nShowAnswerIndex.ToString() + "1").GetComponent<TextMesh>().text.Length > 0) {
                        GameObject.Find("Answer" + nShowAnswerIndex.ToString() + "1").renderer.enabled = true;
                    }else {
                        GameObject.Find("Answer" + nShowAnswerIndex.ToString() + "1").renderer.enabled = false;
                    }
                    if(GameObject.Find("Answer" + nShowAnswerIndex.ToString() + "2").GetComponent<TextMesh>().text.Length > 0) {
                        GameObject.Find("Answer" + nShowAnswerIndex.ToString() + "2").renderer.enabled = true;
                    }else {
                        GameObject.Find("Answer" + nShowAnswerIndex.ToString() + "2").renderer.enabled = false;
                    }	
                    GameObject.Find ("answer_frame_grey" + nShowAnswerIndex.ToString()).renderer.enabled = false;
                    GameObject.Find ("answer_frame_white" + nShowAnswerIndex.ToString()).renderer.enabled = true;
                }
            } else {
                GameObject aaa = GameObject.Find ("answer_frame_grey" + nShowAnswerIndex.ToString());
                Quaternion vv = aaa.transform.localRotation;
                vv.x = 0.0f;
                aaa.transform.localRotation = vv;
                aaa = GameObject.Find ("answer_frame_white" + nShowAnswerIndex.ToString());
                vv = aaa.transform.localRotation;
                vv.x = 0.0f;
                aaa.transform.localRotation = vv;
                fShowAnswerAngel = 0.0f;
                nShowAnswerIndex++;
            }
        } else {
            fSingleStartTime = Time.time;
            nCase = 3;
        }
    }
    float fQuestionMoveCount = 0;
    float fQuestionMovePatch = 0.1f;
    void QuestionMoveOut() {
        string strQuestion = alMsg [1].ToString ();

        if (strQuestion.Length > 64)
            strQuestion = strQuestion.Substring (0, 64);
        int nAllLine = strQuestion.Length / 16 + (strQuestion.Length % 16 == 0 ? 0 : 1) + 1;
        fQuestionMoveCount += fQuestionMovePatch;
        if (fQuestionMoveCount < 4.5f) {
			GameObject aaa;
			Vector3 v31;
            for (int i = 0; i < 5; i++) {
                aaa = GameObject.Find ("QuestionTitle" + i.ToString());
                if(aaa.GetComponent<TextMesh>().text != string.Empty) {
                    v31 = aaa.transform.position;
                    v31.x -= fQuestionMovePatch;
                    aaa.transform.position = v31;
                }
			}
        } else {
            for (int i = 0; i < 5; i++) {
                GameObject aaa = GameObject.Find ("QuestionTitle" + i.ToString());
                aaa.GetComponent<TextMesh> ().text = string.Empty;
                Vector3 vv = aaa.transform.position;
                if(i==0)
                    vv.x = -3.616342f;
                else
                    vv.x = -3.55023f;
                aaa.transform.position = vv;
            }
            for (int i = 0; i < 4; i++) {
                GameObject.Find("Answer"+i.ToString()+"0").GetComponent<TextMesh>().text = string.Empty;
				GameObject.Find("Answer"+i.ToString()+"1").GetComponent<TextMesh>().text = string.Empty;
				GameObject.Find("Answer"+i.ToString()+"2").GetComponent<TextMesh>().text = string.Empty;
				
                GameObject.Find ("answer_frame_grey" + i.ToString()).renderer.enabled = true;
                GameObject.Find ("answer_frame_white" + i.ToString()).renderer.enabled = false;
                GameObject.Find ("answer_frame_yellow" + i.ToString()).renderer.enabled = false;
            }
            nCase = 7;
        }
    }

    void QuestionMoveIn() {
        string strQuestion = alMsg [1].ToString ();
        
        if (strQuestion.Length > 64)
            strQuestion = strQuestion.Substring (0, 64);
        
        int nAllLine = strQuestion.Length / 16 + (strQuestion.Length % 16 == 0 ? 0 : 1) + 1;
        if (fQuestionMoveCount == 0.0f)
        {
		    if (FW_SettingScript.bSound)
		        asPPP[2].Play();
        }
        if (fQuestionMoveCount < 4.5f) {
            fQuestionMoveCount += fQuestionMovePatch;
			
			GameObject aaa;
			Vector3 v31;
            for (int i = 0; i < 5; i++) {
                aaa = GameObject.Find ("QuestionTitle" + i.ToString());
                if(aaa.GetComponent<TextMesh>().text != string.Empty) {
                    v31 = aaa.transform.position;
                    v31.x -= fQuestionMovePatch;
                    if (v31.x < -3.650229f) {
                        v31.x = -3.650229f;
                    }
                    aaa.transform.position = v31;
                }
			}			
        } else {
            nShowAnswerIndex = 0;
            fShowAnswerAngel = 0.0f;
            nCase = 2;
        }
    }

    void MoveTimeWithSingleQuestion() {
        fTotalTime += Time.deltaTime;
        GameObject timeLabel = GameObject.Find ("time_Label");
        int n1 = (int)(fTotalTime * 100) % 100;
        int n2 = (int)(fTotalTime) % 60;
        int n3 = (int)(fTotalTime / 60) % 60;
        int n4 = (int)(fTotalTime / 3600) % 60;

        string str1 = n1.ToString ().Length < 2 ? "0" + n1.ToString () : n1.ToString ();
        string str2 = n2.ToString ().Length < 2 ? "0" + n2.ToString () : n2.ToString ();
        string str3 = n3.ToString ().Length < 2 ? "0" + n3.ToString () : n3.ToString ();
        string str4 = n4.ToString ().Length < 2 ? "0" + n4.ToString () : n4.ToString ();
        timeLabel.GetComponent<TextMesh> ().text = str4 + ":" + str3 + ":" +
                str2 + "." +
                str1;
    }

    static void ShowLevel () {
        for(int i=0;i<GARLENOR_LevelExs.strLevelNeed.Length;i++) {
            if(GARLENOR_tools.ExperienceNum < GARLENOR_LevelExs.strLevelTotal[i]) {
                nPersonLevel = i;
                break;
            }
        }
        if(GARLENOR_tools.ExperienceNum >= GARLENOR_LevelExs.strLevelTotal[GARLENOR_LevelExs.strLevelNeed.Length-1]) {
            nPersonLevel = GARLENOR_LevelExs.strLevelTotal.Length;
        }
        if(nPersonLevel<GARLENOR_LevelExs.strLevelTotal.Length)
        {
            nPersonLevel ++;
        }else{
            nPersonLevel = GARLENOR_LevelExs.strLevelTotal.Length;
        }
        if(nPersonLevel == 1)
        {
            fPerExperience = (GARLENOR_tools.ExperienceNum*1.0f)/(GARLENOR_LevelExs.strLevelNeed[nPersonLevel- 1]);
        } 
        else{
            fPerExperience = (GARLENOR_tools.ExperienceNum - GARLENOR_LevelExs.strLevelTotal[nPersonLevel - 2]*1.0f) / (GARLENOR_LevelExs.strLevelNeed[nPersonLevel-1]);
        }

        if(nPersonLevel == GARLENOR_LevelExs.strLevelTotal.Length )
        {
            if ((GARLENOR_tools.ExperienceNum - GARLENOR_LevelExs.strLevelTotal[nPersonLevel-2] * 1.0f) / 
                    (GARLENOR_LevelExs.strLevelNeed[nPersonLevel-1]) > 1f)
            {
                fPerExperience = 1f;
            }else{
                fPerExperience = (GARLENOR_tools.ExperienceNum - GARLENOR_LevelExs.strLevelTotal[nPersonLevel-2] * 1.0f) / 
                                                        (GARLENOR_LevelExs.strLevelNeed[nPersonLevel-1]);
            }
        }
    }

    public int IsUpKey (KeyCode key) { //is up key
        if (Input.GetKeyUp (key)) {
            return 1;
        }
        return 0;
    }

    public int IsDownKey (KeyCode key) { //is down key
        if (Input.GetKeyDown (key)) {
            return 1;
        }
        return 0;
    }
    
    public int IsUpBtn (GameObject obj) { //is click obj
        if (Input.GetMouseButtonUp (0)) {
            Ray ray = Camera.main.ScreenPointToRay (Input.mousePosition);
            RaycastHit[] objs = Physics.RaycastAll (ray, 30);
            if (objs.Length != 0) {
                for (int i = 0; i < objs.Length; i++) {
                    if (objs [i].collider.name == obj.name) {
                        return 2;
                    }
                }
            }
            return 1;
        }
        return 0;
    }

    public int IsDownBtn (GameObject obj) { //is click obj
        if (Input.GetMouseButtonDown (0)) {
            Ray ray = Camera.main.ScreenPointToRay (Input.mousePosition);
            RaycastHit[] objs = Physics.RaycastAll (ray, 30);
            if (objs.Length != 0) {
                for (int i = 0; i < objs.Length; i++) {
                    if (objs [i].collider.name == obj.name) {
                        return 2;
                    }
                }
            }
            return 1;
        }
        return 0;
    }
	bool lsjadd_discon = true;
	public void HideGameObject (GameObject obj) { 
        if (obj.transform.renderer != null) 
            obj.transform.renderer.enabled = false;
        for (int i=0; i<obj.transform.childCount; i++) { 
            HideGameObject (obj.transform.GetChild (i).gameObject); 
        }
    }

    public void ShowGameObject (GameObject obj) { 
        if (obj.transform.renderer != null) 
            obj.transform.renderer.enabled = true;
        for (int i=0; i<obj.transform.childCount; i++) { 
            ShowGameObject (obj.transform.GetChild (i).gameObject); 
        }
    }
}

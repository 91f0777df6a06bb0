using UnityEngine;
using System.Collections;
using System.Text.RegularExpressions;

public class FW_LargeInFightUntilForNormalScript : MonoBehaviour {
    private Sprite[]    headIcon;
    private int         nHeadid;
    public int          nCase = 0;
    public static string m_strTableID;
    private ArrayList   alMsg;
    private int         nSelectAnswerIdx = 0;
	private int			nQuestionIdex = 0;
    private int         nCorrectNum = 0;
    private AudioSource[] asPPP;
    private int         nHavePropertyNum;
    private int         nQuitDialogIdx = 0;
    private float       fTime;
    public int          nPrevSendMsgID = 0;
    private string      strPrevSendMsgInfo;

    private float		fSingleStartTime = -1;
	private int			nClockForward = 1;

    private GARLENOR_ServerControl_All   mGARLENOR_ServerControl_All;
    private float   connectBeginTime;
    private bool lsjadd_discon = true;

    private float canClick_TimeBegin;
    
    public GameObject connectServerFailedPrefab;

    public GameObject connectServerFailedObj;

    void Start () {
        

        asPPP = GetComponents<AudioSource>();

        mGARLENOR_ServerControl_All = GARLENOR_tools.GetInstance();

        for (int i = 0; i < 4; i++) {
            GameObject.Find("answer_frame_yellow" + i).renderer.enabled = false;
            GameObject.Find("answer_frame_white" + i).renderer.enabled = false;
            GameObject.Find("answer_frame_grey" + i).renderer.enabled = true;
        }

        ShowGameObject(GameObject.Find("time1"));
		ShowGameObject(GameObject.Find("time3"));
		HideGameObject(GameObject.Find("time1_red"));
		HideGameObject(GameObject.Find("time3_red"));
        HideGameObject(GameObject.Find("time1_red1"));
		HideGameObject(GameObject.Find("time3_red1"));

        GameObject.Find("Property0").renderer.enabled = false;
		GameObject.Find("Property1").renderer.enabled = false;

        m_strTableID = "";

        FW_LargeScript.nIndex = -1;

        nHavePropertyNum = 3;

        HideGameObject(GameObject.Find("notice_frame"));
        HideGameObject(GameObject.Find("CoverAnswer"));
        GameObject.Find("correct").renderer.enabled = false;
        GameObject.Find("wrong").renderer.enabled = false;

        nCase = 0;
        if (FW_SettingScript.bBGMusic == false) {
            asPPP[0].Stop();
        }
        nPrevSendMsgID = 0;
	}

    private float fChangeToPropertyAngel;
    private int     nErroeEffectForward;
    private float   fErrorY;
    private int nErroeCount;
    
    void Update () {


        mGARLENOR_ServerControl_All.reConnect(ref mGARLENOR_ServerControl_All, ref connectServerFailedObj);

        if (mGARLENOR_ServerControl_All != null)
        {
            mGARLENOR_ServerControl_All.peer.Service();
        }

        if (GARLENOR_tools.boolDialog_Show()) {
            nDialogDelay = 10;
            return;
        }
        else {
            if (nDialogDelay > 0) {
                nDialogDelay--;
                return;
            }

        }
        if (GameObject.Find("notice_frame").renderer.enabled)
        {
            ShowGameObject(GameObject.Find("CoverAnswer"));
        }
        else
        {
            HideGameObject(GameObject.Find("CoverAnswer"));
        }
                
        Control();
		GameObject.Find("correct_NumLabel").GetComponent<TextMesh>().text = nCorrectNum.ToString();
		
		if(nHavePropertyNum == 0) {
			GameObject.Find("item_rest_0").renderer.enabled = true;
		} else {
			GameObject.Find("item_rest_0").renderer.enabled = false;
		}

		if(nHavePropertyNum == 1) {
			GameObject.Find("item_rest_1").renderer.enabled = true;
		} else {
			GameObject.Find("item_rest_1").renderer.enabled = false;
		}

		if(nHavePropertyNum == 2) {
			GameObject.Find("item_rest_2").renderer.enabled = true;
		} else {
			GameObject.Find("item_rest_2").renderer.enabled = false;
		}

		if(nHavePropertyNum == 3) {
			GameObject.Find("item_rest_3").renderer.enabled = true;
		} else {
			GameObject.Find("item_rest_3").renderer.enabled = false;
		}
	}

	public void InitQuestion(string strMsg)
    {
		ShowGameObject(GameObject.Find("time1"));
		ShowGameObject(GameObject.Find("time3"));
		HideGameObject(GameObject.Find("time1_red"));
		HideGameObject(GameObject.Find("time3_red"));
		HideGameObject(GameObject.Find("time1_red1"));
		HideGameObject(GameObject.Find("time3_red1"));

		GameObject t_NumberBar = GameObject.Find("time3");
		Vector3	t_vObjPosition = t_NumberBar.transform.position;
		t_vObjPosition.x = 5.850672f;
		t_NumberBar.transform.position = t_vObjPosition;

		alMsg = new ArrayList();
        int i = 0;
        string strTemp = "";
		while (i + 1 < strMsg.Length) {
            if(strMsg.Substring(i, 1) != "&") {
                strTemp = strTemp + strMsg.Substring(i++, 1);
            }
            else {
                alMsg.Add(strTemp);
                i = i + 2;
                strTemp = "";
            }
        }

        if(alMsg.Count < 6) {
            fTime = Time.time;
            nCase = 15;
            mGARLENOR_ServerControl_All.SendMsg(21015);
            nPrevSendMsgID = 21015;
            lsjadd_discon = true;
            bReSend = false;
            strPrevSendMsgInfo = "";
            return;
        } 

		GameObject.Find("New Text1").GetComponent<TextMesh>().text = alMsg[5].ToString();

		GameObject obj;
		Vector3	t_v;
		obj = GameObject.Find("QuestionTitle0");
        obj.GetComponent<TextMesh>().text = FW_WordSources.strQuestionStart + (nQuestionIdex).ToString() + FW_WordSources.strQuestionEnd;
		t_v = obj.transform.position;
		t_v.x	+= 4.5f;
		obj.transform.position = t_v;
		
        string strTitleContent = alMsg[1].ToString();
        int j = 0;
        int k = 0;
        int l = 0;

        if (strTitleContent.Length > 64) {
            strTitleContent = strTitleContent.Substring(0, 64);
        }

		for(int indx = 0; indx < 4; indx++) {
			obj = GameObject.Find("QuestionTitle" + (indx+1).ToString());
			obj.GetComponent<TextMesh>().text = "";
			
			obj = GameObject.Find("QuestionTitle" + (indx+1).ToString());
			t_v = obj.transform.position;
			t_v.x	+= 4.5f;
			obj.transform.position = t_v;
		}

        for (k = 0; k + 1 <= strTitleContent.Length; k++) {
            string c = strTitleContent.Substring(k, 1);
            if(Regex.IsMatch(c, "[，。；？~！：‘“”’【】（）\\u4e00-\\u9fbb]")) {  // 中文
                if(l + 2 <= 32) {
                    l += 2;
                } else {
                    Debug.Log(GameObject.Find("QuestionTitle" + (j+1).ToString()).GetComponent<TextMesh>().text);
                    l = 2;
                    j++;
                }
            } else {
                if(l + 1 <= 32) {
                    l++;
                } else {
                    Debug.Log(GameObject.Find("QuestionTitle" + (j+1).ToString()).GetComponent<TextMesh>().text);
                    l = 1;
                    j++;
                }
            }
            obj = GameObject.Find("QuestionTitle" + (j+1).ToString());
            obj.GetComponent<TextMesh>().text = obj.GetComponent<TextMesh>().text + c;
        }


        int m = int.Parse(alMsg[4].ToString());
        if(m > 4) {
            m = 4;
        }
        for(int indx = 0; indx < m; indx++) {
            string strT = alMsg[6 + indx].ToString();
            k = 0;
            j = 0;
            l = 0;
            string strLine0 = "";
            string strLine1 = "";
            while (k + 1 <= strT.Length) {
                string c = strT.Substring(k, 1);
                if(Regex.IsMatch(c, "[，。；？~！：‘“”’【】（）\\u4e00-\\u9fbb]")) {  // 中文
                    if(l + 2 < 18) {
                        l += 2;
                    } else {
                        l = 0;
                        j++;
                    }
                } else {
                    if (l + 1 < 18) {
                        l++;
                    } else {
                        l = 0;
                        j++;
                    }
                }
            
                if(j == 0) {
                    strLine0 += c;
                } else {
                    strLine1 += c;
                }

                k++;
            }
            Debug.Log("nLine =" + j + " strT = " + strT + " strLine0 = " + strLine0 + " strLine1 = " + strLine1);
            if(strLine0 != "") {
                j++;
            }
            if(strLine1 != "") {
                j++;
            }

            if(j == 1) {
                GameObject.Find("Answer" + indx + "0").renderer.enabled = false;
                GameObject.Find("Answer" + indx + "1").renderer.enabled = false;
                GameObject.Find("Answer" + indx + "2").renderer.enabled = false;
                GameObject.Find("Answer" + indx + "0").GetComponent<TextMesh>().text = "";
                GameObject.Find("Answer" + indx + "1").GetComponent<TextMesh>().text = "";
                GameObject.Find("Answer" + indx + "2").GetComponent<TextMesh>().text = strT;
            }else {
                GameObject.Find("Answer" + indx + "0").renderer.enabled = false;
                GameObject.Find("Answer" + indx + "1").renderer.enabled = false;
                GameObject.Find("Answer" + indx + "2").renderer.enabled = false;
                GameObject.Find("Answer" + indx + "0").GetComponent<TextMesh>().text = strLine0;
                GameObject.Find("Answer" + indx + "1").GetComponent<TextMesh>().text = strLine1;
                GameObject.Find("Answer" + indx + "2").GetComponent<TextMesh>().text = "";
            }
        }

		for(int indx = m; indx < 4; indx++) {
            GameObject.Find("Answer" + indx + "0").renderer.enabled = false;
            GameObject.Find("Answer" + indx + "1").renderer.enabled = false;
            GameObject.Find("Answer" + indx + "2").renderer.enabled = false;
		}

        fQuestionMoveCount = 0;
        nCase = 1;
        
        if(FW_SettingScript.bSound == true) {
            asPPP[2].Play();
        }
        
    }

    private int     nShowAnswerIndex;
    private float   fShowAnswerAngel;

    public void Init(string strTableID, string strNiceName, string strGoldNum, string strHeadID) {

  

        nQuestionIdex = 0;
        nCorrectNum = 0;
        m_strTableID = strTableID.Substring(32);
        headIcon = Resources.LoadAll<Sprite>("PersonHead");

        GameObject t_obj = new GameObject();
        t_obj.AddComponent<SpriteRenderer>();
        nHeadid = int.Parse(strHeadID.Substring(32));
        t_obj.GetComponent<SpriteRenderer>().sprite = headIcon[nHeadid];
        t_obj.transform.localScale = new Vector3(0.38f, 0.38f, 0.38f);
        t_obj.transform.position = new Vector3(-5.31f, 1.72f, 8.0f);
        t_obj.name = "PersonHead";

        string t_Str = strNiceName.Substring(32);
        if(t_Str.Length <= 8) {
            GameObject.Find("personName").GetComponent<TextMesh>().text = t_Str;
        }
        else {
            GameObject.Find("personName").GetComponent<TextMesh>().text = t_Str.Substring(0, 7) + "..";
        }

        ShowLevel();

        GameObject t_LVBar = GameObject.Find("LV_blue");
        Vector3	t_vObjPosition = t_LVBar.transform.position;
        t_vObjPosition.x = t_vObjPosition.x + fPerExperience*1.47f;
        t_LVBar.transform.position = t_vObjPosition;

        GameObject.Find("LV_Level").GetComponent<TextMesh>().text = nPersonLevel.ToString();
        GameObject.Find("GoldNum").GetComponent<TextMesh>().text = strGoldNum.Substring(32);

		nQuestionIdex++;
        mGARLENOR_ServerControl_All.SendMsg(21015);
        nPrevSendMsgID = 21015;
        strPrevSendMsgInfo = "";
        bReSend = false;

		fQuestionMoveCount = 0;
        fQuestionMovePatch = 0.1f;
        nShowAnswerIndex = 0;
        fShowAnswerAngel = 0;
        nSelectAnswerIdx = 0;
    }
    private static float fPerExperience = 0.1f;
    private static int nPersonLevel = 14;
    private static void ShowLevel() {

        for(int i = 0; i < GARLENOR_LevelExs.strLevelNeed.Length; i++) {
            if(GARLENOR_tools.ExperienceNum < GARLENOR_LevelExs.strLevelTotal[i]) {
                nPersonLevel = i;
                break;
            }
        }

        if(GARLENOR_tools.ExperienceNum >= GARLENOR_LevelExs.strLevelTotal[GARLENOR_LevelExs.strLevelNeed.Length - 1]) {
            nPersonLevel = GARLENOR_LevelExs.strLevelTotal.Length;
        }

        if(nPersonLevel < GARLENOR_LevelExs.strLevelTotal.Length) {
            nPersonLevel++;
        } else {
            nPersonLevel = GARLENOR_LevelExs.strLevelTotal.Length;
        }

	    if(nPersonLevel == 1) {
			fPerExperience = GARLENOR_tools.ExperienceNum * 1.0f / GARLENOR_LevelExs.strLevelNeed[nPersonLevel-1];
		} else{
			fPerExperience = (GARLENOR_tools.ExperienceNum - GARLENOR_LevelExs.strLevelTotal[nPersonLevel-2]) * 1.0f / GARLENOR_LevelExs.strLevelNeed[nPersonLevel-1];
		}

        if(nPersonLevel == GARLENOR_LevelExs.strLevelTotal.Length) {
            if ((GARLENOR_tools.ExperienceNum - GARLENOR_LevelExs.strLevelTotal[nPersonLevel - 2]) * 1.0f / GARLENOR_LevelExs.strLevelNeed[nPersonLevel - 1] > 1) {
                fPerExperience = 1;
            } else {
                fPerExperience = (GARLENOR_tools.ExperienceNum - GARLENOR_LevelExs.strLevelTotal[nPersonLevel - 2]) * 1.0f / GARLENOR_LevelExs.strLevelNeed[nPersonLevel - 1];
            }
        }
    }
    
    private int nDialogDelay = 0;
    private bool bReSend = false;
    private float fQuestionMoveCount = 0;
    private float fQuestionMovePatch = 0.1f;
    private void Control() {
        

        if (fSingleStartTime >= 0) {
            if(nCase == 3 || nCase == 8 || nCase == 9 || nCase == 10) {
                MoveTimeWithSingleQuestion();
		    }
        }
        if(!bReSend) {
            GameObject.Find("New Text").GetComponent<TextMesh>().text = mGARLENOR_ServerControl_All.ServerConnected + " " + nPrevSendMsgID + " " + (Time.time - fTime).ToString();
        }
        switch (nCase) {
            case 15:
                if(Time.time - fTime > 10 && lsjadd_discon == true) {
                    lsjadd_discon = false;
                    mGARLENOR_ServerControl_All = GARLENOR_tools.GetInstance();
                    mGARLENOR_ServerControl_All.peer.Disconnect();
                    
                        mGARLENOR_ServerControl_All = null;
                        mGARLENOR_ServerControl_All = GARLENOR_tools.GetInstance();
                    
                }
                if(Time.time - fTime > 15 && bReSend == false && mGARLENOR_ServerControl_All.ServerConnected == true) {
                    fTime--;
                    if (strPrevSendMsgInfo == "") {
                        mGARLENOR_ServerControl_All.SendMsg(nPrevSendMsgID);
                    } else {
                        mGARLENOR_ServerControl_All.SendMsg(nPrevSendMsgID, strPrevSendMsgInfo);
                    }
                    GameObject.Find("New Text").GetComponent<TextMesh>().text = nPrevSendMsgID.ToString();
                    bReSend = true;
                }
                if(Time.time - fTime > 30 && GameObject.Find("failedDialog") == null) {
                    GameObject t_obj = (GameObject)Instantiate(Resources.Load("failedDialog"));
                    Vector3 v = t_obj.transform.position;
                    v.z = 4;
                    t_obj.transform.position = v;
                }
                break;
            case 0:
                mGARLENOR_ServerControl_All.SendMsg(21014);
                nPrevSendMsgID = 21014;
                strPrevSendMsgInfo = "";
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
            case 7:
                if (asPPP[8].isPlaying) {
                    if (FW_SettingScript.bSound == true)
                    {
                        asPPP[8].Stop();
                    }
                }
                GameObject.Find("Property0").renderer.enabled = false;
		        GameObject.Find("Property1").renderer.enabled = false;
                nQuestionIdex++;
                nSelectAnswerIdx = 0;
                fTime = Time.time;
                nCase = 15;
                mGARLENOR_ServerControl_All.SendMsg(21015);
                nPrevSendMsgID = 21015;
                bReSend = false;
                lsjadd_discon = true;
                strPrevSendMsgInfo = "";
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
            case 11: // 进入计分场景
                mGARLENOR_ServerControl_All.SendMsg(21107);

                FW_NoUntilEndScoreScript.m_nQuestionNum = nQuestionIdex-1;

                FW_NoUntilEndScoreScript.m_strPersonName = GameObject.Find("personName").GetComponent<TextMesh>().text;
                FW_NoUntilEndScoreScript.m_nHeadID = nHeadid;
                FW_NoUntilEndScoreScript.m_nGold = int.Parse(GameObject.Find("GoldNum").GetComponent<TextMesh>().text);
                FW_NoUntilEndScoreScript.m_fPerExperience = fPerExperience;
                FW_NoUntilEndScoreScript.m_nPersonLevel = nPersonLevel;
                GARLENOR_tools.nameCurentScene = "FW_NoUntilEndScoreScene";
                Application.LoadLevel("FW_NoUntilEndScoreScene");
                break;
            case 12:
                if (FW_WordSources.IsEnter()) {
                    if (nQuitDialogIdx == 0)
                    {
                        fTime = Time.time;
                        fSingleStartTime = Time.fixedTime - fSingleStartTime;
                        HideGameObject(GameObject.Find("notice_frame"));
                        nCase = 3;
                        return;
                    }
                    else
                    {
                        mGARLENOR_ServerControl_All.SendMsg(21107);
                        GARLENOR_tools.nameCurentScene = "FW_ChoiceChildPacketScene";
                        Application.LoadLevel("FW_ChoiceChildPacketScene");
                    }
                }
                if (IsUpKey(KeyCode.RightArrow) == 1 || IsUpKey(KeyCode.LeftArrow) == 1)
                {
                    if (FW_SettingScript.bSound)
                    {
                        asPPP[3].Play();
                    }
                    if (nQuitDialogIdx == 0)
                    {
                        nQuitDialogIdx = 1;
                    }
                    else
                    {
                        nQuitDialogIdx = 0;
                    }

                    if (nQuitDialogIdx == 0)
                    {
                        GameObject.Find("button_cancel_click").renderer.enabled = true;
                        GameObject.Find("button_cancel").renderer.enabled = false;
                        GameObject.Find("button_certain_click").renderer.enabled = false;
                        GameObject.Find("button_certain").renderer.enabled = true;
                    }
                    else
                    {
                        GameObject.Find("button_cancel_click").renderer.enabled = false;
                        GameObject.Find("button_cancel").renderer.enabled = true;
                        GameObject.Find("button_certain_click").renderer.enabled = true;
                        GameObject.Find("button_certain").renderer.enabled = false;
                    }
                }
                break;
            case 13:
                if (FW_WordSources.IsEnter()) {
                    if (nQuitDialogIdx == 0){
                        fTime = Time.time;
                        fSingleStartTime = Time.fixedTime - fSingleStartTime;
                        HideGameObject(GameObject.Find("notice_frame"));
                        nCase = 10;
                        return;}
                    else
                    {
                        mGARLENOR_ServerControl_All.SendMsg(21107);
                        GARLENOR_tools.nameCurentScene = "FW_ChoiceChildPacketScene";
                        Application.LoadLevel("FW_ChoiceChildPacketScene");
                    }
                }
                if (IsUpKey(KeyCode.RightArrow) == 1 || IsUpKey(KeyCode.LeftArrow) == 1)
                {
                    if (FW_SettingScript.bSound)
                    {
                        asPPP[3].Play();
                    }
                    if (nQuitDialogIdx == 0)
                    {
                        nQuitDialogIdx = 1;
                    }
                    else
                    {
                        nQuitDialogIdx = 0;
                    }

                    if (nQuitDialogIdx == 0)
                    {
                        GameObject.Find("button_cancel_click").renderer.enabled = true;
                        GameObject.Find("button_cancel").renderer.enabled = false;
                        GameObject.Find("button_certain_click").renderer.enabled = false;
                        GameObject.Find("button_certain").renderer.enabled = true;
                    }
                    else
                    {
                        GameObject.Find("button_cancel_click").renderer.enabled = false;
                        GameObject.Find("button_cancel").renderer.enabled = true;
                        GameObject.Find("button_certain_click").renderer.enabled = true;
                        GameObject.Find("button_certain").renderer.enabled = false;
                    }
                }
                break;
        }
    }

    private void KeyControl() {
        string t_str = "";
		if(FW_WordSources.IsEnter()) {
			if(GameObject.Find("Answer"+nSelectAnswerIdx+"0").GetComponent<TextMesh>().text.Length > 0) {
				t_str = GameObject.Find("Answer"+nSelectAnswerIdx+"0").GetComponent<TextMesh>().text;
				t_str = t_str + GameObject.Find("Answer"+nSelectAnswerIdx+"1").GetComponent<TextMesh>().text;
			}
            else {
				t_str = GameObject.Find("Answer"+nSelectAnswerIdx+"2").GetComponent<TextMesh>().text;
			}

			if(t_str == alMsg[5].ToString()) {
				nCorrectNum++;
                fSingleStartTime = -1;
                nCorrectEffectCase = 0;
                fCorrectEfectPatch = 0.05f;
                nCase = 4;
                if (FW_SettingScript.bSound == true)
                {
                    asPPP[6].Play();
                }
			} else if(t_str != "") {
                fSingleStartTime = -1;
                nErroeEffectForward = 1;
                fErrorY = GameObject.Find("Main Camera").transform.position.y;
                nErroeCount = 0;
                nCase = 5;
                if (FW_SettingScript.bSound == true)
                {
                    asPPP[7].Play();
                }
            }
		} else if(IsUpKey(KeyCode.Escape) == 1) {  // exit
			ShowGameObject(GameObject.Find("notice_frame"));
            GameObject.Find("button_cancel_click").renderer.enabled = true;
            GameObject.Find("button_cancel").renderer.enabled = false;
            GameObject.Find("button_certain_click").renderer.enabled = false;
            GameObject.Find("button_certain").renderer.enabled = true;
			nQuitDialogIdx = 0;
            nCase = 12;
            fSingleStartTime = Time.fixedTime - fSingleStartTime;
        }

        if(IsUpKey(KeyCode.RightArrow) == 1 || IsUpKey(KeyCode.LeftArrow) == 1) {
            if (FW_SettingScript.bSound)
            {
                asPPP[3].Play();
            }
            nSelectAnswerIdx = 0;
            fChangeToPropertyAngel = 0;
            nCase = 8;
        }

        if(IsUpKey(KeyCode.UpArrow) == 1) {
			if(FW_SettingScript.bSound == true) {
				asPPP[1].Stop();
	            asPPP[1].Play();
			}
			if(nSelectAnswerIdx - 1  < 0) {
				nSelectAnswerIdx = System.Math.Min(int.Parse(alMsg[4].ToString()), 4) - 1;
			}else {
				nSelectAnswerIdx--;
			}
            
        } else if(IsUpKey(KeyCode.DownArrow) == 1) {
            if (FW_SettingScript.bSound == true)
            {
                asPPP[1].Stop();
                asPPP[1].Play();
            }
            if (nSelectAnswerIdx + 1 >= System.Math.Min(int.Parse(alMsg[4].ToString()), 4))
            {
                nSelectAnswerIdx = 0;
            }
            else
            {
                nSelectAnswerIdx++;
            }
        }

        for(int indx = 0; indx < System.Math.Min(int.Parse(alMsg[4].ToString()), 4); indx++) {
            if(indx != nSelectAnswerIdx) {
                GameObject.Find("answer_frame_yellow" + indx).renderer.enabled = false;
                GameObject.Find("answer_frame_white" + indx).renderer.enabled = true;
            } else {
                GameObject.Find("answer_frame_yellow" + indx).renderer.enabled = true;
                GameObject.Find("answer_frame_white" + indx).renderer.enabled = false;
            }
        }
    }

	// ******属性*******
	private void	PropertyControl() {
		
		if(FW_WordSources.IsEnter()) {
			if(nHavePropertyNum > 0) {
                // 发送属性通知
                fTime = Time.time;
                nCase = 15;
                mGARLENOR_ServerControl_All.SendMsg(21025, GARLENOR_tools.userID + nSelectAnswerIdx.ToString());
                nPrevSendMsgID = 21025;
                strPrevSendMsgInfo = GARLENOR_tools.userID + nSelectAnswerIdx.ToString();
                bReSend = false;
                lsjadd_discon = true;
            } else {
				if(FW_SettingScript.bSound == true) {
                    asPPP[7].Play();
                }
			}
		} else if(IsUpKey(KeyCode.Escape) == 1) {
			ShowGameObject(GameObject.Find("notice_frame"));
            GameObject.Find("button_cancel_click").renderer.enabled = true;
            GameObject.Find("button_cancel").renderer.enabled = false;
            GameObject.Find("button_certain_click").renderer.enabled = false;
            GameObject.Find("button_certain").renderer.enabled = true;
			nQuitDialogIdx = 0;
            nCase = 13;
            fSingleStartTime = Time.fixedTime - fSingleStartTime;
        }
		
		
		if (IsUpKey(KeyCode.RightArrow) == 1 || IsUpKey(KeyCode.LeftArrow) == 1)
        {
            if (FW_SettingScript.bSound)
            {
                asPPP[3].Play();
            }
            nSelectAnswerIdx = 0;
            fChangeToPropertyAngel = 0;
            nCase = 9;
        }

        if(IsUpKey(KeyCode.UpArrow) == 1) {
			if(FW_SettingScript.bSound == true) {
				asPPP[1].Stop();
				asPPP[1].Play();
			}
            if (nSelectAnswerIdx - 1 < 0) {
                nSelectAnswerIdx = 1;
            } else {
                nSelectAnswerIdx--;
            }
		} else if(IsUpKey(KeyCode.DownArrow) == 1) {
            if (FW_SettingScript.bSound == true)
            {
                asPPP[1].Stop();
                asPPP[1].Play();
            }
            if(nSelectAnswerIdx + 1 >= 2) {
                nSelectAnswerIdx = 0;
            }else {
                nSelectAnswerIdx++;
            }
		}

		for(int indx = 0; indx < 2; indx++) {
            if (indx != nSelectAnswerIdx) {
                GameObject.Find("answer_frame_yellow" + indx).renderer.enabled = false;
                GameObject.Find("answer_frame_white" + indx).renderer.enabled = true;
            } else {
                GameObject.Find("answer_frame_yellow" + indx).renderer.enabled = true;
                GameObject.Find("answer_frame_white" + indx).renderer.enabled = false;
            }
        }
	}

    public void PerformProperty(string str) {
        Debug.Log(str);

        int m = int.Parse(alMsg[4].ToString());
        if(m > 4) {
            m = 4;
        }

        string strM = str.Substring(0, 1);
        string strN = str.Substring(1, 1);
        if(strN == "0") {
            if (FW_SettingScript.bSound)
            {
                asPPP[7].Play();
            }
            nSelectAnswerIdx = 0;
            fChangeToPropertyAngel = 0;
            nCase = 9;
            return;
        } 

        nHavePropertyNum--;

        if (strM == "0") {  // 剔除错误答案

            if (FW_SettingScript.bSound == true)
            {
                asPPP[4].Play();
            }
            string strL = "";
            int t_i = int.Parse(GameObject.Find("GoldNum").GetComponent<TextMesh>().text);
            t_i = t_i - 10;
            GameObject.Find("GoldNum").GetComponent<TextMesh>().text = t_i.ToString();
            GARLENOR_tools.userMoney = t_i.ToString();

            ArrayList al = new ArrayList();

            int t_Indx;
            for(t_Indx = 0; t_Indx < m; t_Indx++) {
			    if(GameObject.Find("Answer" + t_Indx + "0").GetComponent<TextMesh>().text.Length > 0) {
				    strL = GameObject.Find("Answer" + t_Indx + "0").GetComponent<TextMesh>().text;
				    strL = strL + GameObject.Find("Answer" + t_Indx + "1").GetComponent<TextMesh>().text;
			    }
                else {
				    strL = GameObject.Find("Answer" + t_Indx + "2").GetComponent<TextMesh>().text;
			    }
                if(strL != "" && strL != alMsg[5].ToString()) {
                    al.Add(t_Indx);
                }
		    }
            if(al.Count > 0) {
                t_Indx = (int)al[Random.Range(0, al.Count)];
                if (GameObject.Find("Answer" + t_Indx + "0").GetComponent<TextMesh>().text.Length > 0) {
                    GameObject.Find("Answer" + t_Indx + "0").GetComponent<TextMesh>().text = "";
                    GameObject.Find("Answer" + t_Indx + "1").GetComponent<TextMesh>().text = "";
                } else {
                    string strT = "";
                    GameObject.Find("Answer" + t_Indx + "2").GetComponent<TextMesh>().text = strT;
                    strL = strT;
                }
            }
        } else if (strM == "1") {

            if (FW_SettingScript.bSound == true)
            {
                asPPP[5].Play();
            }
            int t_i = int.Parse(GameObject.Find("GoldNum").GetComponent<TextMesh>().text);
            t_i = t_i - 20;
            GameObject.Find("GoldNum").GetComponent<TextMesh>().text = t_i.ToString();
            GARLENOR_tools.userMoney = t_i.ToString();

            GameObject.Find("Property0").renderer.enabled = false;
            GameObject.Find("Property1").renderer.enabled = false;
            nCorrectNum++;
            nCase = 6;
            return;
        }
        nSelectAnswerIdx = 0;
        fChangeToPropertyAngel = 0;
        nCase = 9;
    }

	private int	nCorrectEffectCase;
    private float  fCorrectEfectPatch;
	private void CorrectEffect() {
        if (asPPP[8].isPlaying)
        {
            if (FW_SettingScript.bSound == true)
            {
                asPPP[8].Stop();
            }
        }

        GameObject t_obj = GameObject.Find("correct");
		Vector3 v = t_obj.transform.localScale;
		t_obj.renderer.enabled = true;
        if (nCorrectEffectCase == 0)
        {
            v = t_obj.transform.localScale;
            if (v.x > 0.5f)
            {
                v.x -= fCorrectEfectPatch;
                v.y -= fCorrectEfectPatch;
            }
            else
            {
                nCorrectEffectCase = 1;
            }
        }
        else if (nCorrectEffectCase == 1)
        {
            v = t_obj.transform.localScale;
            if (v.x < 1.0f)
            {
                v.x += fCorrectEfectPatch;
                v.y += fCorrectEfectPatch;
            }
            else
            {
                nCorrectEffectCase = 2;
            }
        }
        else if (nCorrectEffectCase == 2)
        {
            v = t_obj.transform.localScale;
            if (v.x > 0.5f)
            {
                v.x -= fCorrectEfectPatch;
                v.y -= fCorrectEfectPatch;
            }
            else
            {
                nCorrectEffectCase = 3;
            }
        }
        else if (nCorrectEffectCase == 3)
        {
            v = t_obj.transform.localScale;
            if (v.x < 1.0f)
            {
                v.x += fCorrectEfectPatch;
                v.y += fCorrectEfectPatch;
            }
            else
            {
                t_obj.renderer.enabled = false;
                fQuestionMoveCount = 0;
                nCase = 6;
            }
        }
        
		t_obj.transform.localScale = v;
	}
	private void ErroeEffect() {
        if (asPPP[8].isPlaying)
        {
            if (FW_SettingScript.bSound == true)
            {
                asPPP[8].Stop();
            }
        }

        if (nErroeCount < 40) {
			if(nErroeCount % 8 == 0) {
                if (GameObject.Find("wrong").renderer.enabled) {
                    GameObject.Find("wrong").renderer.enabled = false;
                } else {
                    GameObject.Find("wrong").renderer.enabled = true;
                }
            }
			GameObject t_obj = GameObject.Find("Main Camera");
			
			Vector3 t_v = t_obj.transform.position;
			t_v.y = t_v.y + 0.05f*nErroeEffectForward;
			if(nErroeEffectForward == 1) {
				if(t_v.y > fErrorY + 0.1f) {
					nErroeEffectForward = -1;
				}
			} else {
				if(t_v.y < fErrorY - 0.1f) {
					nErroeEffectForward = 1;
				}
			}
			t_obj.transform.position = t_v;
            nErroeCount++;
		} else {
			
			GameObject.Find("wrong").renderer.enabled = false;
			GameObject t_obj = GameObject.Find("Main Camera");
			Vector3 t_v = t_obj.transform.position;
			t_v.y = fErrorY;
			t_obj.transform.position = t_v;
			fQuestionMoveCount = 0;
			nCase = 11;
		}
	}

	private void QuestionMoveOut() {
		fQuestionMoveCount += fQuestionMovePatch;

		if(fQuestionMoveCount < 4.5f) {
			for(int indx = 0; indx < 5; indx++)	{
				GameObject  t_obj = GameObject.Find("QuestionTitle" + indx.ToString());
				if (t_obj.GetComponent<TextMesh>().text != "") {
					Vector3 t_vPos = t_obj.transform.position;
					t_vPos.x = t_vPos.x - fQuestionMovePatch;
					t_obj.transform.position = t_vPos;
				}
			}
		} else {
			for(int indx = 0; indx < 5; indx++)	{
				GameObject  t_obj = GameObject.Find("QuestionTitle" + indx.ToString());
				t_obj.GetComponent<TextMesh>().text = "";
				Vector3 t_vPos = t_obj.transform.position;
                if(indx == 0) {
				    t_vPos.x = -3.616342f;
                }
                else {
                    t_vPos.x = -3.55023f;
                }
				t_obj.transform.position = t_vPos;
			}
			
			for (int indx = 0; indx < 4; indx++) {
				GameObject.Find("Answer" + indx + "0").GetComponent<TextMesh>().text = "";
                GameObject.Find("Answer" + indx + "1").GetComponent<TextMesh>().text = "";
                GameObject.Find("Answer" + indx + "2").GetComponent<TextMesh>().text = "";
                GameObject.Find("answer_frame_grey" + (indx)).renderer.enabled = true;
                GameObject.Find("answer_frame_white" + (indx)).renderer.enabled = false;
                GameObject.Find("answer_frame_yellow" + (indx)).renderer.enabled = false;
            }

			nCase = 7;
		}
	}
	
    private void ChangeToProperty() {
        if (fChangeToPropertyAngel < 1f)
        {
            for (int indx = 0; indx < 4; indx++)
            {
                GameObject t_obj = GameObject.Find("answer_frame_grey" + indx);
                Quaternion q = t_obj.transform.localRotation;
                fChangeToPropertyAngel += 0.05f;
                q.x = fChangeToPropertyAngel;
                t_obj.transform.localRotation = q;
                t_obj = GameObject.Find("answer_frame_white" + indx);
                q = t_obj.transform.localRotation;
                q.x = fChangeToPropertyAngel;
                t_obj.transform.localRotation = q;
                t_obj = GameObject.Find("answer_frame_yellow" + indx);
                q = t_obj.transform.localRotation;
                q.x = fChangeToPropertyAngel;
                t_obj.transform.localRotation = q;

                if (fChangeToPropertyAngel > 0.5f)
                {
                    GameObject.Find("Answer" + indx + "0").renderer.enabled = false;
                    GameObject.Find("Answer" + indx + "1").renderer.enabled = false;
                    GameObject.Find("Answer" + indx + "2").renderer.enabled = false;
                    if (indx < 2)
                    {
                        GameObject.Find("answer_frame_grey" + indx).renderer.enabled = false;
                        GameObject.Find("answer_frame_yellow" + indx).renderer.enabled = false;
                        GameObject.Find("answer_frame_white" + indx).renderer.enabled = true;
                    }
                    else
                    {
                        GameObject.Find("answer_frame_grey" + indx).renderer.enabled = true;
                        GameObject.Find("answer_frame_yellow" + indx).renderer.enabled = false;
                        GameObject.Find("answer_frame_white" + indx).renderer.enabled = false;
                    }

                    GameObject.Find("Property0").renderer.enabled = true;
                    GameObject.Find("Property1").renderer.enabled = true;
                }
            }
        }
        else
        {
            for (int indx = 0; indx < 4; indx++)
            {
                GameObject t_obj = GameObject.Find("answer_frame_grey" + indx);
                Quaternion q = t_obj.transform.localRotation;
                q.x = 0;
                t_obj.transform.localRotation = q;
                t_obj = GameObject.Find("answer_frame_white" + indx);
                q = t_obj.transform.localRotation;
                q.x = 0;
                t_obj.transform.localRotation = q;
                t_obj = GameObject.Find("answer_frame_yellow" + indx);
                q = t_obj.transform.localRotation;
                q.x = 0;
                t_obj.transform.localRotation = q;
            }
            if(nHavePropertyNum == 0) {
			    GameObject.Find("item_rest_0").renderer.enabled = true;
		    } else {
			    GameObject.Find("item_rest_0").renderer.enabled = false;
		    }

		    if(nHavePropertyNum == 1) {
			    GameObject.Find("item_rest_1").renderer.enabled = true;
		    } else {
			    GameObject.Find("item_rest_1").renderer.enabled = false;
		    }

		    if(nHavePropertyNum == 2) {
			    GameObject.Find("item_rest_2").renderer.enabled = true;
		    } else {
			    GameObject.Find("item_rest_2").renderer.enabled = false;
		    }

		    if(nHavePropertyNum == 3) {
			    GameObject.Find("item_rest_3").renderer.enabled = true;
		    } else {
			    GameObject.Find("item_rest_3").renderer.enabled = false;
		    }

            nSelectAnswerIdx = 0;
            nCase = 10;
        }
    }

    private void ChangeToAnswer() {
        if (fChangeToPropertyAngel < 1f)
        {
            for (int indx = 0; indx < 4; indx++)
            {
                GameObject t_obj = GameObject.Find("answer_frame_grey" + indx);
                Quaternion q = t_obj.transform.localRotation;
                fChangeToPropertyAngel += 0.05f;
                q.x = fChangeToPropertyAngel;
                t_obj.transform.localRotation = q;
                t_obj = GameObject.Find("answer_frame_white" + indx);
                q = t_obj.transform.localRotation;
                q.x = fChangeToPropertyAngel;
                t_obj.transform.localRotation = q;
                t_obj = GameObject.Find("answer_frame_yellow" + indx);
                q = t_obj.transform.localRotation;
                q.x = fChangeToPropertyAngel;
                t_obj.transform.localRotation = q;

                if (fChangeToPropertyAngel > 0.5f)
                {
                    if (indx < int.Parse(alMsg[4].ToString()))
                    {
                        if (GameObject.Find("Answer" + indx + "0").GetComponent<TextMesh>().text.Length > 0)
                        {
                            GameObject.Find("Answer" + indx + "0").renderer.enabled = true;
                        }
                        if (GameObject.Find("Answer" + indx + "1").GetComponent<TextMesh>().text.Length > 0)
                        {
                            GameObject.Find("Answer" + indx + "1").renderer.enabled = true;
                        }
                        if (GameObject.Find("Answer" + indx + "2").GetComponent<TextMesh>().text.Length > 0)
                        {
                            GameObject.Find("Answer" + indx + "2").renderer.enabled = true;
                        }
                        GameObject.Find("answer_frame_grey" + indx).renderer.enabled = false;
                        GameObject.Find("answer_frame_yellow" + indx).renderer.enabled = false;
                        GameObject.Find("answer_frame_white" + indx).renderer.enabled = true;
                    }
                    else
                    {
                        GameObject.Find("answer_frame_grey" + indx).renderer.enabled = true;
                        GameObject.Find("answer_frame_yellow" + indx).renderer.enabled = false;
                        GameObject.Find("answer_frame_white" + indx).renderer.enabled = false;
                    }

                    GameObject.Find("Property0").renderer.enabled = false;
                    GameObject.Find("Property1").renderer.enabled = false;
                }
            }
        }
        else
        {
            for (int indx = 0; indx < 4; indx++)
            {
                GameObject t_obj = GameObject.Find("answer_frame_grey" + indx);
                Quaternion q = t_obj.transform.localRotation;
                q.x = 0;
                t_obj.transform.localRotation = q;
                t_obj = GameObject.Find("answer_frame_white" + indx);
                q = t_obj.transform.localRotation;
                q.x = 0;
                t_obj.transform.localRotation = q;
                t_obj = GameObject.Find("answer_frame_yellow" + indx);
                q = t_obj.transform.localRotation;
                q.x = 0;
                t_obj.transform.localRotation = q;
            }
            nSelectAnswerIdx = 0;
            nCase = 3;
        }
    }
    private void QuestionMoveIn() {

        if (fQuestionMoveCount == 0 && FW_SettingScript.bSound == true)
        {
            asPPP[2].Play();
        }

        if (fQuestionMoveCount < 4.5f) {
            fQuestionMoveCount += fQuestionMovePatch;
            for(int indx = 0; indx < 5; indx++)	{
				GameObject  t_obj = GameObject.Find("QuestionTitle" + indx.ToString());
				if (t_obj.GetComponent<TextMesh>().text != "") {
					Vector3 t_vPos = t_obj.transform.position;
					t_vPos.x = t_vPos.x - fQuestionMovePatch;
				    if(t_vPos.x < -3.650229f) {
					    t_vPos.x = -3.650229f;
				    }
					t_obj.transform.position = t_vPos;
				}
			}
		} else {
            nShowAnswerIndex = 0;
            fShowAnswerAngel = 0;
            nCase = 2;
        }
    }
    private void ShowAnswer() {
		if(nShowAnswerIndex < System.Math.Min(int.Parse(alMsg[4].ToString()), 4)) {
            if(fShowAnswerAngel < 1f) {
                GameObject t_obj = GameObject.Find("answer_frame_grey" + nShowAnswerIndex);
			    Quaternion q = t_obj.transform.localRotation;
			    fShowAnswerAngel += 0.05f;
			    q.x = fShowAnswerAngel;
			    t_obj.transform.localRotation = q;
			    t_obj = GameObject.Find("answer_frame_white" + nShowAnswerIndex);
			    q = t_obj.transform.localRotation;
			    q.x = fShowAnswerAngel;
			    t_obj.transform.localRotation = q;

                if(fShowAnswerAngel > 0.5f) {
				    if(GameObject.Find("Answer" + nShowAnswerIndex + "0").GetComponent<TextMesh>().text.Length > 0 ) {
					    GameObject.Find("Answer" + nShowAnswerIndex + "0").renderer.enabled = true;
				    } else {
					    GameObject.Find("Answer" + nShowAnswerIndex + "0").renderer.enabled = false;
				    }
				    if(GameObject.Find("Answer" + nShowAnswerIndex + "1").GetComponent<TextMesh>().text.Length > 0 ) {
					    GameObject.Find("Answer" + nShowAnswerIndex + "1").renderer.enabled = true;
				    } else {
					    GameObject.Find("Answer" + nShowAnswerIndex + "1").renderer.enabled = false;
				    }
				    if(GameObject.Find("Answer" + nShowAnswerIndex + "2").GetComponent<TextMesh>().text.Length > 0 ) {
					    GameObject.Find("Answer" + nShowAnswerIndex + "2").renderer.enabled = true;
				    } else {
					    GameObject.Find("Answer" + nShowAnswerIndex + "2").renderer.enabled = false;
				    }
                    GameObject.Find("answer_frame_grey" + nShowAnswerIndex).renderer.enabled = false;
                    GameObject.Find("answer_frame_white" + nShowAnswerIndex).renderer.enabled = true;
                }
            } else {

                GameObject t_obj = GameObject.Find("answer_frame_grey" + nShowAnswerIndex);
                Quaternion q = t_obj.transform.localRotation;
                q.x = 0;
                t_obj.transform.localRotation = q;
                t_obj = GameObject.Find("answer_frame_white" + nShowAnswerIndex);
                q = t_obj.transform.localRotation;
                q.x = 0;
                t_obj.transform.localRotation = q;

                fShowAnswerAngel = 0;
                nShowAnswerIndex++;
            }
        } else {
			fSingleStartTime = Time.time;
            nCase = 3;
        }
    }

    // 每显示一道题进度条时间移动
	private void MoveTimeWithSingleQuestion() {
		float	t_time;
		float	t_f;
		
		t_time = Time.fixedTime - fSingleStartTime;
		t_f = t_time / 10f;
		
		if((1 - t_f) > 0.3f) {
			ShowGameObject(GameObject.Find("time1"));
			ShowGameObject(GameObject.Find("time3"));
			HideGameObject(GameObject.Find("time1_red"));
			HideGameObject(GameObject.Find("time3_red"));
            HideGameObject(GameObject.Find("time1_red1"));
            HideGameObject(GameObject.Find("time3_red1"));

            GameObject t_NumberBar = GameObject.Find("time3");
			Vector3	t_vObjPosition = t_NumberBar.transform.position;
			
			t_vObjPosition.x = 5.850672f - t_f*6.75f;
			t_NumberBar.transform.position = t_vObjPosition;
		} else if((1 - t_f) > 0.0001f) {
            if (FW_SettingScript.bSound == true)
            {
                if (!asPPP[8].isPlaying && GameObject.Find("notice_frame").renderer.enabled == false) {
                    asPPP[8].Play();
                }
            }
			HideGameObject(GameObject.Find("time1"));
			HideGameObject(GameObject.Find("time3"));
            if (nClockForward == 1) {
                ShowGameObject(GameObject.Find("time1_red"));
                ShowGameObject(GameObject.Find("time3_red"));
                HideGameObject(GameObject.Find("time1_red1"));
                HideGameObject(GameObject.Find("time3_red1"));
            } else {
                ShowGameObject(GameObject.Find("time1_red1"));
                ShowGameObject(GameObject.Find("time3_red1"));
                HideGameObject(GameObject.Find("time1_red"));
                HideGameObject(GameObject.Find("time3_red"));
            }

			GameObject t_NumberBar = GameObject.Find("time3_red");
			Vector3	t_vObjPosition = t_NumberBar.transform.position;
			t_vObjPosition.x = 5.850672f - t_f*6.75f;
			t_NumberBar.transform.position = t_vObjPosition;
			t_NumberBar = GameObject.Find("time3_red1");
			t_NumberBar.transform.position = t_vObjPosition;
			
			t_NumberBar = GameObject.Find("alarm");
			t_vObjPosition = t_NumberBar.transform.position;
			if(t_vObjPosition.x < -1.29f) {
				nClockForward = 1;
			} else if(t_vObjPosition.x > -1.25f) {
				nClockForward = -1;
			}
			t_vObjPosition.x = t_vObjPosition.x + 0.01f*nClockForward;
			t_NumberBar.transform.position = t_vObjPosition;
			
		} else if((1 - t_f) <= 0) {
			Debug.Log("跳转显示错误叉叉");
            if (asPPP[8].isPlaying && FW_SettingScript.bSound == true)
            {
                asPPP[8].Stop();
            }
            if (FW_SettingScript.bSound == true)
            {
                asPPP[7].Play();
            }

            nErroeEffectForward = 1;
            fErrorY = GameObject.Find("Main Camera").transform.position.y;
            nErroeCount = 0;
            fSingleStartTime = -1;
			nCase = 5; // 跳转到错误闪烁场景
		}
    }

	

	
	public int IsUpKey(KeyCode key) {
        if(Input.GetKeyUp(key)) {
            return 1;
        }else {
            return 0;
        }
	}

	public int IsDownKey(KeyCode key) {
		if(Input.GetKeyDown(key)) {
			return 1;
		}else {
			return 0;
		}
	}

	public int IsUpBtn(GameObject obj) {
		if(Input.GetMouseButtonUp(0)) {
			Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
			RaycastHit[] hits = Physics.RaycastAll(ray, 30.0f);
			if(hits.Length != 0) {
				for(int i = 0; i < hits.Length; i++) {
					if(hits[i].collider.name == obj.name) {
						return 2;
					}
				}
			}
			return 1;
		}else {
			return 0;
		}
	}
	public int IsDownBtn(GameObject obj) {
		if(Input.GetMouseButtonDown(0)) {
			Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
			RaycastHit[] hits = Physics.RaycastAll(ray, 30.0f);
			if(hits.Length != 0) {
				for(int i = 0; i < hits.Length; i++) {
					if(hits[i].collider.name == obj.name) {
						return 2;
					}
				}
			}
			return 1;
		}else {
			return 0;
		}
	}
	
	public void HideGameObject(GameObject obj) {
		if(obj.transform.renderer != null) {
			obj.transform.renderer.enabled = false;
		}
		for(int i = 0; i < obj.transform.childCount; i++) {
			HideGameObject(obj.transform.GetChild(i).gameObject);
		}
	}
	
	public void ShowGameObject(GameObject obj) {
		if(obj.transform.renderer != null) {
			obj.transform.renderer.enabled = true;
		}
		for(int i = 0; i < obj.transform.childCount; i++) {
			ShowGameObject(obj.transform.GetChild(i).gameObject);
		}
	}
}

using UnityEngine;
using System.Collections;

public class FW_LargeInLessLostForNormalScript : MonoBehaviour
{
	Sprite[] headIcon;
    int nHeadid;
	int nCase = 0;
	public static string m_strTableID = string.Empty;
	System.Collections.ArrayList alMsg;
	int nSelectAnswerIdx = 0;
	int nQuestionIdex;
	float fStartTime = -1.0f;
	float fSingleStartTime = -1.0f;
	int nClockForward = 1;
	
	int nWrongNum = 0;
    AudioSource[] asPPP;
	
	int nHavePropertyNum;
	GARLENOR_ServerControl_All mGARLENOR_ServerControl_All;
    static float fPerExperience = 0.1f;
    static int nPersonLevel = 14;
	
	float connectBeginTime = 0.0f;
	float canClick_TimeBegin = 0.0f;
    public GameObject connectServerFailedPrefab;
    public GameObject connectServerFailedObj;

    float fQuestionMoveCount = 0.0f;
    int nQuestionMoveIdx = 0;

    // Use this for initialization
    void Start()
    {
        asPPP = GetComponents<AudioSource>() as AudioSource[];

        mGARLENOR_ServerControl_All = GARLENOR_tools.GetInstance();

        for (int i = 0; i < 4; i++)
        {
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
        UnityEngine.GameObject.Find("Property0").renderer.enabled = false;
        UnityEngine.GameObject.Find("Property1").renderer.enabled = false;

        m_strTableID = string.Empty;
        UnityEngine.GameObject.Find("correct").renderer.enabled = false;
        UnityEngine.GameObject.Find("wrong").renderer.enabled = false;

        nHavePropertyNum = 3;

        HideGameObject(GameObject.Find("item_rest"));

        nCase = 0;

        if (!FW_SettingScript.bBGMusic)
        {
            asPPP[0].Stop();
        }
    }

    // Update is called once per frame
    void Update()
    {
        mGARLENOR_ServerControl_All.reConnect(ref mGARLENOR_ServerControl_All, ref connectServerFailedObj);
		if (mGARLENOR_ServerControl_All != null)
        {
			mGARLENOR_ServerControl_All.peer.Service ();
		}
        
        Control();
        
        if (fStartTime >= 0)
        {
            MoveTime();
        }

        GameObject.Find("correctNumLabel").GetComponent<TextMesh>().text = nWrongNum.ToString();
    }

    public void InitQuestion(string strMsg)
    {
        alMsg = new System.Collections.ArrayList();
        int nIdx = 0;
        string strTemp = string.Empty;
        while (nIdx + 1 < strMsg.Length)
        {
            if (strMsg.Substring(nIdx, 1) != "&")
            {
                strTemp += strMsg.Substring(nIdx++, 1);
            }
            else
            {
                alMsg.Add(strTemp);
                nIdx += 2;
                strTemp = string.Empty;
            }
        }
        if (alMsg.Count < 6)
        {
            nCase = 15;
            mGARLENOR_ServerControl_All.SendMsg(21015);
            return;
        }

        GameObject objTitle = GameObject.Find("QuestionTitle0");
        objTitle.GetComponent<TextMesh>().text = FW_WordSources.strQuestionStart + nQuestionIdex + FW_WordSources.strQuestionEnd;
        Vector3 pos = objTitle.transform.position;
        pos.x += 4.5f;
        objTitle.transform.position = pos;

        string strTitle = alMsg[1].ToString();
        if (strTitle.Length > 64)
        {
            strTitle = strTitle.Substring(0, 64);
        }
        int nLines = strTitle.Length / 16 + ((strTitle.Length % 16 == 0) ? 0 : 1);
        int i = 0;
        for (; i < nLines; i++)
        {
            objTitle = GameObject.Find("QuestionTitle" + (i + 1));
            if (strTitle.Length - i * 16 >= 16)
            {
                objTitle.GetComponent<TextMesh>().text = strTitle.Substring(i * 16, 16);
            }
            else
            {
                objTitle.GetComponent<TextMesh>().text = strTitle.Substring(i * 16);
            }
            pos = objTitle.transform.position;
            pos.x += 4.5f;
            objTitle.transform.position = pos;
        }
        for (; i < 4; i++)
        {
            GameObject.Find("QuestionTitle" + (i + 1)).GetComponent<TextMesh>().text = string.Empty;
        }

        int nAnswerNum = int.Parse(alMsg[4].ToString());
        if (nAnswerNum > 4)
        {
            nAnswerNum = 4;
        }
        i = 0;
        for (; i < nAnswerNum; i++)
        {
            string strAnswer = alMsg[6 + i].ToString();
            GameObject.Find("Answer" + i + "0").renderer.enabled = false;
            GameObject.Find("Answer" + i + "1").renderer.enabled = false;
            GameObject.Find("Answer" + i + "2").renderer.enabled = false;
            if (strAnswer.Length <= 9)
            {
                GameObject.Find("Answer" + i + "0").GetComponent<TextMesh>().text = string.Empty;
                GameObject.Find("Answer" + i + "1").GetComponent<TextMesh>().text = string.Empty;
                GameObject.Find("Answer" + i + "2").GetComponent<TextMesh>().text = strAnswer;
            }
            else
            {
                GameObject.Find("Answer" + i + "0").GetComponent<TextMesh>().text = strAnswer.Substring(0, 9);
                GameObject.Find("Answer" + i + "1").GetComponent<TextMesh>().text = strAnswer.Substring(9);
                GameObject.Find("Answer" + i + "2").GetComponent<TextMesh>().text = string.Empty;
            }
        }
        for (; i < 4; i++)
        {
            GameObject.Find("Answer" + i + "0").renderer.enabled = false;
            GameObject.Find("Answer" + i + "1").renderer.enabled = false;
            GameObject.Find("Answer" + i + "2").renderer.enabled = false;
        }

        fQuestionMoveCount = 0.0f;
        nQuestionMoveIdx = 0;
        fSingleStartTime = UnityEngine.Time.time;
        nCase = 1;
        if (FW_SettingScript.bSound)
        {
            asPPP[2].Play();
        }
    }

    void Control()
    {
        if (fSingleStartTime >= 0)
        {
            if (nCase == 3 || nCase == 8 || nCase == 9 || nCase == 10)
            {
                MoveTimeWithSingleQuestion();
            }
        }
        switch (nCase)
        {
            case 0:
                mGARLENOR_ServerControl_All.SendMsg(21014);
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
                if (asPPP[8].isPlaying && FW_SettingScript.bSound)
                {
                    asPPP[8].Stop();
                }
                GameObject.Find("Property0").renderer.enabled = false;
                GameObject.Find("Property1").renderer.enabled = false;
                nQuestionIdex++;
                nSelectAnswerIdx = 0;
                nCase = 15;
                mGARLENOR_ServerControl_All.SendMsg(21015);

                break;
            case 8:
                ChangeToProperty();
                MoveTimeWithSingleQuestion();
                break;
            case 9:
                ChangeToAnswer();
                break;
            case 10:
                PropertyControl();
                break;
            case 11:
                mGARLENOR_ServerControl_All.SendMsg(21107);
                if (nWrongNum < 1)
                {
                    FW_ScoreScript.m_nStarNum = 3;
                }
                else if (nWrongNum < 2)
                {
                    FW_ScoreScript.m_nStarNum = 2;
                }
                else if (nWrongNum < 3)
                {
                    FW_ScoreScript.m_nStarNum = 1;
                }
                else
                {
                    FW_ScoreScript.m_nStarNum = 0;
                }
                FW_ScoreScript.m_fPerExperience = fPerExperience;
                FW_ScoreScript.m_nPersonLevel = nPersonLevel;
                FW_ScoreScript.m_strPersonName = GameObject.Find("personName").GetComponent<TextMesh>().text;
                FW_ScoreScript.m_nHeadID = nHeadid;
                FW_ScoreScript.m_nGold = int.Parse(GameObject.Find("GoldNum").GetComponent<TextMesh>().text);

                FW_ScoreScript.m_nIndexType = 1;

                GARLENOR_tools.nameCurentScene = "FW_ScoreScene";
                Application.LoadLevel("FW_ScoreScene");
                break;
        }
    }

	void KeyControl()
	{
        string strMixA = string.Empty;
        if (FW_WordSources.IsEnter())
        {
            if (GameObject.Find("Answer" + nSelectAnswerIdx + "0").GetComponent<TextMesh>().text.Length > 0)
            {
                strMixA = GameObject.Find("Answer" + nSelectAnswerIdx + "0").GetComponent<TextMesh>().text;
                strMixA += GameObject.Find("Answer" + nSelectAnswerIdx + "1").GetComponent<TextMesh>().text;
            }
            else
            {
                strMixA = GameObject.Find("Answer" + nSelectAnswerIdx + "2").GetComponent<TextMesh>().text;
            }
            if (strMixA == alMsg[5].ToString())
            {
                fSingleStartTime = -1;
                nCorrectEffectCase = 0;
                fCorrectEfectPatch = 0.05f;
                nCase = 4;
                if (FW_SettingScript.bSound)
                {
                    asPPP[6].Play();
                }
            }
            else if (strMixA != string.Empty)
            {
                nWrongNum += 1;
                fSingleStartTime = -1;
                nErroeEffectForward = 1;
                fErrorY = GameObject.Find("Main Camera").transform.position.y;
                nErroeCount = 0;
                nCase = 5;
                if (FW_SettingScript.bSound)
                {
                    asPPP[7].Play();
                }
            }
            else
            {
            }
        }
        else if (IsUpKey(KeyCode.Escape) == 1)
        {
            mGARLENOR_ServerControl_All.SendMsg(21107);
            GARLENOR_tools.nameCurentScene = "FW_LargeScene";
            Application.LoadLevel("FW_LargeScene");
        }
        
        if (IsUpKey(KeyCode.RightArrow) == 1 || IsUpKey(KeyCode.LeftArrow) == 1)
        {
            if (FW_SettingScript.bSound)
            {
                asPPP[3].Play();
            }
            nSelectAnswerIdx = 0;
            fChangeToPropertyAngel = 0.0f;
            nCase = 8;
        }
        if (IsUpKey(KeyCode.UpArrow) == 1)
        {
            if (FW_SettingScript.bSound)
            {
                asPPP[1].Stop();
                asPPP[1].Play();
            }
            if (nSelectAnswerIdx - 1 < 0)
            {
				nSelectAnswerIdx = System.Math.Min(int.Parse(alMsg[4].ToString()), 4) - 1;
            }
            else
            {
                nSelectAnswerIdx--;
            }
        }
        else if (IsUpKey(KeyCode.DownArrow) == 1)
        {
            if (FW_SettingScript.bSound)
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
        for (int i = 0; i < System.Math.Min(int.Parse(alMsg[4].ToString()), 4); i++)
        {
            if (i == nSelectAnswerIdx)
            {
                GameObject.Find("answer_frame_yellow" + i).renderer.enabled = true;
                GameObject.Find("answer_frame_white" + i).renderer.enabled = false;
            }
            else
            {
                GameObject.Find("answer_frame_yellow" + i).renderer.enabled = false;
                GameObject.Find("answer_frame_white" + i).renderer.enabled = true;
            }
        }

	}

    public void PerformProperty(string str)
    {
		int a = int.Parse(alMsg[4].ToString());
		if(a > 4)
		{
			a = 4;	
		}
        if (str.Substring(1, 1) == "0")
        {

        }
        else
        {
            if (str.Substring(0, 1) == "0")
            {
                if (FW_SettingScript.bSound)
                {
                    asPPP[4].Play();
                }
                string strMixA = string.Empty;
                int nGold = int.Parse(GameObject.Find("GoldNum").GetComponent<TextMesh>().text);
                nGold -= 10;
                GameObject.Find("GoldNum").GetComponent<TextMesh>().text = nGold.ToString();
                System.Collections.ArrayList mAL = new System.Collections.ArrayList();
                for (int i = 0; i < a; i++)
                {
                    if (GameObject.Find("Answer" + i + "0").GetComponent<TextMesh>().text.Length > 0)
                    {
                        strMixA = GameObject.Find("Answer" + i + "0").GetComponent<TextMesh>().text;
                        strMixA += GameObject.Find("Answer" + i + "1").GetComponent<TextMesh>().text;
                    }
                    else
                    {
                        strMixA = GameObject.Find("Answer" + i + "2").GetComponent<TextMesh>().text;
                    }
                    if (strMixA != string.Empty && strMixA != alMsg[5].ToString())
                    {
                        mAL.Add(i);
                    }
                }
                if (mAL.Count > 0)
                {
                    int nIdx = (int)mAL[UnityEngine.Random.Range(0, mAL.Count)];
                    if (GameObject.Find("Answer" + nIdx + "0").GetComponent<TextMesh>().text.Length > 0)
                    {
                        GameObject.Find("Answer" + nIdx + "0").GetComponent<TextMesh>().text = string.Empty;
                        GameObject.Find("Answer" + nIdx + "1").GetComponent<TextMesh>().text = string.Empty;
                    }
                    else
                    {
                        string strMixDelete = string.Empty;
                        GameObject.Find("Answer" + nIdx + "2").GetComponent<TextMesh>().text = strMixDelete;
                        strMixA = strMixDelete;
                    }
                }
            }
            else if (str.Substring(0, 1) == "1")
            {
                if (FW_SettingScript.bSound)
                {
                    asPPP[5].Play();
                }
                int nGold = int.Parse(GameObject.Find("GoldNum").GetComponent<TextMesh>().text);
                nGold -= 20;
                GameObject.Find("GoldNum").GetComponent<TextMesh>().text = nGold.ToString();
                GameObject.Find("Property0").renderer.enabled = false;
                GameObject.Find("Property1").renderer.enabled = false;
                nCase = 6;
                return;
            }
        }
        nSelectAnswerIdx = 0;
        fChangeToPropertyAngel = 0.0f;
        nCase = 9;
    }

    void PropertyControl()
    {
        if (FW_WordSources.IsEnter())
        {
            if (nHavePropertyNum > 0)
            {
                nHavePropertyNum--;

                nCase = 15;
                mGARLENOR_ServerControl_All.SendMsg(21025, GARLENOR_tools.userID + nSelectAnswerIdx.ToString());
            }
            else if (FW_SettingScript.bSound)
            {
                asPPP[7].Play();
            }
        }
        else if (IsUpKey(KeyCode.Escape) == 1)
        {
            mGARLENOR_ServerControl_All.SendMsg(21107);
            GARLENOR_tools.nameCurentScene = "FW_LargeScene";
            Application.LoadLevel("FW_LargeScene");
        }

        if (IsUpKey(KeyCode.RightArrow) == 1 || IsUpKey(KeyCode.LeftArrow) == 1)
        {
            if (FW_SettingScript.bSound)
            {
                asPPP[3].Play();
            }
            nSelectAnswerIdx = 0;
            fChangeToPropertyAngel = 0.0f;
            nCase = 9;
        }
        if (IsUpKey(KeyCode.UpArrow) == 1)
        {
            if (FW_SettingScript.bSound)
            {
                asPPP[1].Stop();
                asPPP[1].Play();
            }
            if (nSelectAnswerIdx - 1 < 0)
            {
                nSelectAnswerIdx = 1;
            }
            else
            {
                nSelectAnswerIdx--;
            }
        }
        else if (IsUpKey(KeyCode.DownArrow) == 1)
        {
            if (FW_SettingScript.bSound)
            {
                asPPP[1].Stop();
                asPPP[1].Play();
            }
            if (nSelectAnswerIdx + 1 >= 2)
            {
                nSelectAnswerIdx = 0;
            }
            else
            {
                nSelectAnswerIdx++;
            }
        }
        for (int i = 0; i < 2; i++)
        {
            if (i == nSelectAnswerIdx)
            {
                GameObject.Find("answer_frame_yellow" + i).renderer.enabled = true;
                GameObject.Find("answer_frame_white" + i).renderer.enabled = false;
            }
            else
            {
                GameObject.Find("answer_frame_yellow" + i).renderer.enabled = false;
                GameObject.Find("answer_frame_white" + i).renderer.enabled = true;
            }
        }
    }

    void ChangeToProperty()
    {
        if (fChangeToPropertyAngel < 1.0f)
        {
            for (int i = 0; i < 4; i++)
            {
                GameObject objGrey = GameObject.Find("answer_frame_grey" + i);
                Quaternion ang = objGrey.transform.localRotation;
                fChangeToPropertyAngel += 0.05f;
                ang.x = fChangeToPropertyAngel;
                objGrey.transform.localRotation = ang;
                GameObject objWhite = GameObject.Find("answer_frame_white" + i);
                ang = objWhite.transform.localRotation;
                ang.x = fChangeToPropertyAngel;
                objWhite.transform.localRotation = ang;
                GameObject objYellow = GameObject.Find("answer_frame_yellow" + i);
                ang = objYellow.transform.localRotation;
                ang.x = fChangeToPropertyAngel;
                objYellow.transform.localRotation = ang;
                if (fChangeToPropertyAngel > 0.5f)
                {
                    GameObject.Find("Answer" + i + "0").renderer.enabled = false;
                    GameObject.Find("Answer" + i + "1").renderer.enabled = false;
                    GameObject.Find("Answer" + i + "2").renderer.enabled = false;
                    if (i < 2)
                    {
                        GameObject.Find("answer_frame_grey" + i).renderer.enabled = false;
                        GameObject.Find("answer_frame_yellow" + i).renderer.enabled = false;
                        GameObject.Find("answer_frame_white" + i).renderer.enabled = true;
                    }
                    else
                    {
                        GameObject.Find("answer_frame_grey" + i).renderer.enabled = true;
                        GameObject.Find("answer_frame_yellow" + i).renderer.enabled = false;
                        GameObject.Find("answer_frame_white" + i).renderer.enabled = false;
                    }
                    GameObject.Find("Property0").renderer.enabled = true;
                    GameObject.Find("Property1").renderer.enabled = true;
                }
            }
        }
        else
        {
            for (int i = 0; i < 4; i++)
            {
                GameObject objGrey = GameObject.Find("answer_frame_grey" + i);
                Quaternion ang = objGrey.transform.localRotation;
                ang.x = 0.0f;
                objGrey.transform.localRotation = ang;
                GameObject objWhite = GameObject.Find("answer_frame_white" + i);
                ang = objWhite.transform.localRotation;
                ang.x = 0.0f;
                objWhite.transform.localRotation = ang;
                GameObject objYellow = GameObject.Find("answer_frame_yellow" + i);
                ang = objYellow.transform.localRotation;
                ang.x = 0.0f;
                objYellow.transform.localRotation = ang;
            }
            ShowGameObject(GameObject.Find("item_rest"));
            if (nHavePropertyNum == 0)
            {
                GameObject.Find("item_rest_0").renderer.enabled = true;
            }
            else
            {
                GameObject.Find("item_rest_0").renderer.enabled = false;
            }
            if (nHavePropertyNum == 1)
            {
                GameObject.Find("item_rest_1").renderer.enabled = true;
            }
            else
            {
                GameObject.Find("item_rest_1").renderer.enabled = false;
            }
            if (nHavePropertyNum == 2)
            {
                GameObject.Find("item_rest_2").renderer.enabled = true;
            }
            else
            {
                GameObject.Find("item_rest_2").renderer.enabled = false;
            }
            if (nHavePropertyNum == 3)
            {
                GameObject.Find("item_rest_3").renderer.enabled = true;
            }
            else
            {
                GameObject.Find("item_rest_3").renderer.enabled = false;
            }
            nSelectAnswerIdx = 0;
            nCase = 10;
        }
    }

    void ChangeToAnswer()
    {
        if (fChangeToPropertyAngel < 1.0f)
        {
            for (int i = 0; i < 4; i++)
            {
                GameObject objGrey = GameObject.Find("answer_frame_grey" + i);
                Quaternion ang = objGrey.transform.localRotation;
                fChangeToPropertyAngel += 0.05f;
                ang.x = fChangeToPropertyAngel;
                objGrey.transform.localRotation = ang;
                GameObject objWhite = GameObject.Find("answer_frame_white" + i);
                ang = objWhite.transform.localRotation;
                ang.x = fChangeToPropertyAngel;
                objWhite.transform.localRotation = ang;
                GameObject objYellow = GameObject.Find("answer_frame_yellow" + i);
                ang = objYellow.transform.localRotation;
                ang.x = fChangeToPropertyAngel;
                objYellow.transform.localRotation = ang;
                if (fChangeToPropertyAngel > 0.5f)
                {
					if(i < int.Parse(alMsg[4].ToString()))
					{
                        if(GameObject.Find("Answer" + i + "0").GetComponent<TextMesh>().text.Length > 0)
                        {
                            GameObject.Find("Answer" + i + "0").renderer.enabled = true;
                        }
                        if(GameObject.Find("Answer" + i + "1").GetComponent<TextMesh>().text.Length > 0)
                        {
                            GameObject.Find("Answer" + i + "1").renderer.enabled = true;
                        }
                        if(GameObject.Find("Answer" + i + "2").GetComponent<TextMesh>().text.Length > 0)
                        {
                            GameObject.Find("Answer" + i + "2").renderer.enabled = true;
                        }
						GameObject.Find("answer_frame_grey" + i).renderer.enabled = false;
						GameObject.Find("answer_frame_yellow" + i).renderer.enabled = false;
						GameObject.Find("answer_frame_white" + i).renderer.enabled = true;
					}
					else
					{
						GameObject.Find("answer_frame_grey" + i).renderer.enabled = true;
						GameObject.Find("answer_frame_yellow" + i).renderer.enabled = false;
						GameObject.Find("answer_frame_white" + i).renderer.enabled = false;
					}
                    GameObject.Find("Property0").renderer.enabled = false;
                    GameObject.Find("Property1").renderer.enabled = false;
                }
            }
        }
        else
        {
            for (int i = 0; i < 4; i++)
            {
                GameObject objGrey = GameObject.Find("answer_frame_grey" + i);
                Quaternion ang = objGrey.transform.localRotation;
                ang.x = 0.0f;
                objGrey.transform.localRotation = ang;
                GameObject objWhite = GameObject.Find("answer_frame_white" + i);
                ang = objWhite.transform.localRotation;
                ang.x = 0.0f;
                objWhite.transform.localRotation = ang;
                GameObject objYellow = GameObject.Find("answer_frame_yellow" + i);
                ang = objYellow.transform.localRotation;
                ang.x = 0.0f;
                objYellow.transform.localRotation = ang;
            }
            HideGameObject(GameObject.Find("item_rest"));
            nSelectAnswerIdx = 0;
            nCase = 3;
        }
    }

    void ErroeEffect()
    {
        if (asPPP[8].isPlaying && FW_SettingScript.bSound)
        {
            asPPP[8].Stop();
        }
        if (nErroeCount < 40)
        {
            Debug.Log("nErroeCount = " + nErroeCount);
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
            GameObject objCamera = GameObject.Find("Main Camera");
            Vector3 pos = objCamera.transform.position;
           
            pos.y += 0.05f * nErroeEffectForward;
            if (nErroeEffectForward == 1)
            {
                if (pos.y > fErrorY + 0.1f)
                {
                    nErroeEffectForward = -1;
                }
            }
            else
            {
                if (pos.y < fErrorY - 0.1f)
                {
                    nErroeEffectForward = 1;
                }
            }
            objCamera.transform.position = pos;
            nErroeCount++;
        }
        else
        {
            Debug.Log("TTTTT1" + nWrongNum);
            GameObject.Find("wrong").renderer.enabled = false;
            GameObject objCamera = GameObject.Find("Main Camera");
            Vector3 pos = objCamera.transform.position;
            pos.y = fErrorY;
            objCamera.transform.position = pos;
            fQuestionMoveCount = 0;
            nQuestionMoveIdx = 0;
            objCamera = GameObject.Find("time3");
            pos = objCamera.transform.position;
            pos.x = 5.850672f;
            objCamera.transform.position = pos;
            if (nWrongNum >= 3)
            {
                Debug.Log("TTTTT" + nWrongNum);
                nCase = 11;
            }
            else
            {
                Debug.Log("TTTTT");
                nCase = 6;
            }
        }
    }

    int nCorrectEffectCase = 0;
    float fCorrectEfectPatch = 0.05f;
    void CorrectEffect()
    {
        if (asPPP[8].isPlaying && FW_SettingScript.bSound)
        {
            asPPP[8].Stop();
        }
        GameObject objCorrectEffect = UnityEngine.GameObject.Find("correct");
		Vector3 distance = objCorrectEffect.transform.localScale;
        objCorrectEffect.renderer.enabled = true;
        if (nCorrectEffectCase == 0)
        {
            distance = objCorrectEffect.transform.localScale;
			if (distance.x > 0.5f)
            {
                distance.x -= fCorrectEfectPatch;
                distance.y -= fCorrectEfectPatch;
            }
            else
            {
                nCorrectEffectCase = 1;
            }
        }
        else if (nCorrectEffectCase == 1)
        {
            distance = objCorrectEffect.transform.localScale;
			if (distance.x < 1)
            {
                distance.x += fCorrectEfectPatch;
                distance.y += fCorrectEfectPatch;
            }
            else
            {
                nCorrectEffectCase = 2;
            }
        }
        else if (nCorrectEffectCase == 2)
        {
            distance = objCorrectEffect.transform.localScale;
			if (distance.x > 0.5f)
            {
                distance.x -= fCorrectEfectPatch;
                distance.y -= fCorrectEfectPatch;
            }
            else
            {
                nCorrectEffectCase = 3;
            }
        }
        else if (nCorrectEffectCase == 3)
        {
            distance = objCorrectEffect.transform.localScale;
			if (distance.x < 1)
            {
                distance.x += fCorrectEfectPatch;
                distance.y += fCorrectEfectPatch;
            }
            else
            {
                objCorrectEffect.renderer.enabled = false;
                fQuestionMoveCount = 0.0f;
                nQuestionMoveIdx = 0;
                nCase = 6;
            }
        }
        objCorrectEffect.transform.localScale = distance;
    }
    
    void ShowAnswer()
    {
		if(nShowAnswerIndex < System.Math.Min(int.Parse(alMsg[4].ToString()), 4))
		{
            if (fShowAnswerAngel < 1.0f)
            {
                GameObject objGrey = GameObject.Find("answer_frame_grey" + nShowAnswerIndex);
                Quaternion ang = objGrey.transform.localRotation;
                fShowAnswerAngel += 0.05f;
                ang.x = fShowAnswerAngel;
                objGrey.transform.localRotation = ang;
                GameObject objWhite = GameObject.Find("answer_frame_white" + nShowAnswerIndex);
                ang = objWhite.transform.localRotation;
                ang.x = fShowAnswerAngel;
                objWhite.transform.localRotation = ang;
                if (fShowAnswerAngel > 0.5f)
                {
                    if (GameObject.Find("Answer" + nShowAnswerIndex + "0").GetComponent<TextMesh>().text.Length > 0)
                    {
                        GameObject.Find("Answer" + nShowAnswerIndex + "0").renderer.enabled = true;
                    }
                    else
                    {
                        GameObject.Find("Answer" + nShowAnswerIndex + "0").renderer.enabled = false;
                    }
                    if (GameObject.Find("Answer" + nShowAnswerIndex + "1").GetComponent<TextMesh>().text.Length > 0)
                    {
                        GameObject.Find("Answer" + nShowAnswerIndex + "1").renderer.enabled = true;
                    }
                    else
                    {
                        GameObject.Find("Answer" + nShowAnswerIndex + "1").renderer.enabled = false;
                    }
                    if (GameObject.Find("Answer" + nShowAnswerIndex + "2").GetComponent<TextMesh>().text.Length > 0)
                    {
                        GameObject.Find("Answer" + nShowAnswerIndex + "2").renderer.enabled = true;
                    }
                    else
                    {
                        GameObject.Find("Answer" + nShowAnswerIndex + "2").renderer.enabled = false;
                    }
                    GameObject.Find("answer_frame_grey" + nShowAnswerIndex).renderer.enabled = false;
                    GameObject.Find("answer_frame_white" + nShowAnswerIndex).renderer.enabled = true;
                }
            }
            else
            {
                GameObject objGrey = GameObject.Find("answer_frame_grey" + nShowAnswerIndex);
                Quaternion ang = objGrey.transform.localRotation;
                ang.x = 0.0f;
                objGrey.transform.localRotation = ang;
                GameObject objWhite = GameObject.Find("answer_frame_white" + nShowAnswerIndex);
                ang = objWhite.transform.localRotation;
                ang.x = 0.0f;
                objWhite.transform.localRotation = ang;
                fShowAnswerAngel = 0.0f;
                nShowAnswerIndex++;
            }
		}
		else
		{
			fSingleStartTime = UnityEngine.Time.time;
			nCase = 3;
		}
    }

    void QuestionMoveOut()
    {
		string strTitle = alMsg[1].ToString();
		if(strTitle.Length > 64)
		{
			strTitle = strTitle.Substring(0, 64);
		}
		int nTotalLines = strTitle.Length / 16 + ((strTitle.Length % 16 == 0)? 0:1) + 1;
        if (fQuestionMoveCount < 4.5f)
        {
            GameObject obj = GameObject.Find("QuestionTitle" + nQuestionMoveIdx);
            Vector3 pos = obj.transform.position;
            pos.x -= fQuestionMovePatch;
            fQuestionMoveCount += fQuestionMovePatch;
            obj.transform.position = pos;
        }
        else if (nQuestionMoveIdx + 1 < nTotalLines)
        {
            fQuestionMoveCount = 0f;
            nQuestionMoveIdx++;
        }
        else
        {
            for (int i = 0; i < nTotalLines; i++)
            {
                GameObject obj = GameObject.Find("QuestionTitle" + i);
                obj.GetComponent<TextMesh>().text = string.Empty;
                Vector3 pos = obj.transform.position;
                if (i == 0)
                {
                    pos.x = -3.616342f;
                }
                else
                {
                    pos.x = -3.55023f;
                }
                obj.transform.position = pos;
            }
            for (int i = 0; i < 4; i++)
            {
                GameObject.Find("Answer" + i + "0").GetComponent<TextMesh>().text = string.Empty;
                GameObject.Find("Answer" + i + "1").GetComponent<TextMesh>().text = string.Empty;
                GameObject.Find("Answer" + i + "2").GetComponent<TextMesh>().text = string.Empty;
                GameObject.Find("answer_frame_grey" + i).renderer.enabled = true;
                GameObject.Find("answer_frame_white" + i).renderer.enabled = false;
                GameObject.Find("answer_frame_yellow" + i).renderer.enabled = false;
            }
            nCase = 7;
        }
    }

    int nShowAnswerIndex = 0;
    float fShowAnswerAngel = 0.0f;
    void QuestionMoveIn()
    {
		string strTitle = alMsg[1].ToString();
		if(strTitle.Length > 64)
		{
			strTitle = strTitle.Substring(0, 64);
		}
		int nTotalLines = strTitle.Length / 16 + ((strTitle.Length % 16 == 0)? 0:1) + 1;
        if (fQuestionMoveCount < 4.5f)
        {
            GameObject obj = GameObject.Find("QuestionTitle" + nQuestionMoveIdx);
            Vector3 pos = obj.transform.position;
            pos.x -= fQuestionMovePatch;
            fQuestionMoveCount += fQuestionMovePatch;
            obj.transform.position = pos;
        }
        else if (nQuestionMoveIdx + 1 < nTotalLines)
        {
            fQuestionMoveCount = 0f;
            nQuestionMoveIdx++;
            if (FW_SettingScript.bSound)
            {
                asPPP[2].Play();
            }
        }
        else
        {
            nShowAnswerIndex = 0;
            fShowAnswerAngel = 0.0f;
            nCase = 2;
        }
    }

    void MoveTimeWithSingleQuestion()
    {
        float fNowTime = Time.fixedTime - fSingleStartTime;
        float fTemp = fNowTime / 10.0f;
        if (1.0f - fTemp > 0.3f)
        {
            ShowGameObject(GameObject.Find("time1"));
            ShowGameObject(GameObject.Find("time3"));
            HideGameObject(GameObject.Find("time1_red"));
            HideGameObject(GameObject.Find("time3_red"));
            HideGameObject(GameObject.Find("time1_red1"));
            HideGameObject(GameObject.Find("time3_red1"));
            GameObject objPosXRed = GameObject.Find("time3");
            Vector3 pos = objPosXRed.transform.position;
            pos.x = 5.850672f - fTemp * 6.5f;
            objPosXRed.transform.position = pos;
        }
        else if (1.0f - fTemp > 0.003f)
        {
            if (!asPPP[8].isPlaying && FW_SettingScript.bSound)
            {
                asPPP[8].Play();
            }
            HideGameObject(GameObject.Find("time1"));
            HideGameObject(GameObject.Find("time3"));
            if (nClockForward == 1)
            {
                ShowGameObject(GameObject.Find("time1_red"));
                ShowGameObject(GameObject.Find("time3_red"));
                HideGameObject(GameObject.Find("time1_red1"));
                HideGameObject(GameObject.Find("time3_red1"));
            }
            else
            {
                ShowGameObject(GameObject.Find("time1_red1"));
                ShowGameObject(GameObject.Find("time3_red1"));
                HideGameObject(GameObject.Find("time1_red"));
                HideGameObject(GameObject.Find("time3_red"));
            }
            GameObject objPosXRed = GameObject.Find("time3_red");
            Vector3 pos = objPosXRed.transform.position;
            pos.x = 5.850672f - fTemp * 6.5f;
            objPosXRed.transform.position = pos;
            objPosXRed = GameObject.Find("time3_red1");
            objPosXRed.transform.position = pos;
            objPosXRed = GameObject.Find("alarm");
            pos = objPosXRed.transform.position;
            if (pos.x < -1.29f)
            {
                nClockForward = 1;
            }
            else if (pos.x > -1.25f)
            {
                nClockForward = -1;
            }
            pos.x += 0.01f * nClockForward;
            objPosXRed.transform.position = pos;
        }
        else if (1.0f - fTemp <= 0.0f)
        {
            Debug.Log("跳转显示错误叉叉");
            nWrongNum++;
            nErroeEffectForward = 1;
            fErrorY = GameObject.Find("Main Camera").transform.position.y;
            nErroeCount = 0;
            fSingleStartTime = -1;
            nCase = 5;
            if (FW_SettingScript.bSound)
            {
                asPPP[7].Play();
            }
        }
    }

    
    void MoveTime()
    {
        float fNowTime = Time.fixedTime - fStartTime;
        float fTemp = fNowTime / 120.0f;
        if (fNowTime <= 120.0f)
        {
            GameObject.Find("timeMinuteLabel").GetComponent<TextMesh>().text = ((int)(2.0f - (fNowTime / 60.0f))).ToString();
            string strTemp;
            if ((60.0f - fNowTime % 60.0f) < 10.0f)
            {
                strTemp = "0" + ((int)(60.0f - fNowTime % 60.0f));
            }
            else
            {
                strTemp = ((int)(60 - fNowTime % 60.0f)).ToString();
            }
            GameObject.Find("timeSecondLabel").GetComponent<TextMesh>().text = strTemp;
        }
        if (1.0f - fTemp <= 0.0f)
        {
            Debug.Log(fTemp);
            nCase = 11;
        }
    }

    public void Init(string strTableID, string strNiceName, string strGoldNum, string strHeadID)
    {
        nQuestionIdex = 0;
        nWrongNum = 0;
		m_strTableID = strTableID.Substring(32);
        headIcon = UnityEngine.Resources.LoadAll<Sprite>("PersonHead");
        GameObject tempHead = new GameObject();
        tempHead.AddComponent<SpriteRenderer>();
        tempHead.GetComponent<SpriteRenderer>().sprite = headIcon[int.Parse(strHeadID.Substring(32))];
        nHeadid = int.Parse(strHeadID.Substring(32));
        tempHead.transform.localScale = new Vector3(0.38f, 0.38f, 0.38f);

        tempHead.transform.position = new Vector3(-5.31f, 1.72f, 8);
        tempHead.name = "PersonHead";

		string strMixA = strNiceName.Substring(32);
		if(strMixA.Length <= 8)
		{
            UnityEngine.GameObject.Find("personName").GetComponent<TextMesh>().text = strMixA;
		}
		else
		{
            UnityEngine.GameObject.Find("personName").GetComponent<TextMesh>().text = strMixA.Substring(0, 7) + "..";
		}

        ShowLevel();

        tempHead = UnityEngine.GameObject.Find("LV_blue");
        Vector3 posBlue = tempHead.transform.position;
        posBlue.x += fPerExperience * 1.47f;
        tempHead.transform.position = posBlue;

        UnityEngine.GameObject.Find("LV_Level").GetComponent<TextMesh>().text = nPersonLevel.ToString();

        UnityEngine.GameObject.Find("GoldNum").GetComponent<TextMesh>().text = strGoldNum.Substring(32);

        nQuestionIdex++;


        mGARLENOR_ServerControl_All.SendMsg(21015);

        fQuestionMoveCount = 0.0f;
        fQuestionMovePatch = 0.1f;
        nQuestionMoveIdx = 0;
        nShowAnswerIndex = 0;
        fShowAnswerAngel = 0.0f;
        nSelectAnswerIdx = 0;

        fStartTime = UnityEngine.Time.time;
    }

    float fChangeToPropertyAngel = 0.0f;
    int nErroeEffectForward = 1;
    float fErrorY = 0.0f;
    int nErroeCount = 0;
    float fQuestionMovePatch = 0.1f;
    private static void ShowLevel()
    {
        for (int i = 0; i < GARLENOR_LevelExs.strLevelNeed.Length; i++)
        {
            if (GARLENOR_tools.ExperienceNum < GARLENOR_LevelExs.strLevelTotal[i])
            {
                nPersonLevel = i;
                break;
            }
        }
        if (nPersonLevel < GARLENOR_LevelExs.strLevelTotal.Length)
        {
            nPersonLevel++;
        }
        else
        {
            nPersonLevel = GARLENOR_LevelExs.strLevelTotal.Length;
        }
        if (nPersonLevel == 1)
        {
            fPerExperience = (GARLENOR_tools.ExperienceNum * 1.0f) / (GARLENOR_LevelExs.strLevelNeed[nPersonLevel - 1]);
        }
        else
        {
            fPerExperience = (GARLENOR_tools.ExperienceNum - GARLENOR_LevelExs.strLevelTotal[nPersonLevel - 2]) * 1.0f / GARLENOR_LevelExs.strLevelNeed[nPersonLevel - 1];
        }
    }

    /// <summary>
    /// 检查是否按键按下/松开
    /// </summary>
    public int IsUpKey(KeyCode key)
    {
        if (Input.GetKeyUp(key))
        {
            return 1;
        }
        return 0;
    }

    public int IsDownKey(KeyCode key)
    {
        if (Input.GetKeyDown(key))
        {
            return 1;
        }
        return 0;
    }

    /// <summary>
    /// 检查鼠标是否在某物体上按下/松开
    /// </summary>
    public int IsUpBtn(GameObject obj)
    {
        if (Input.GetMouseButtonUp(0))
        {
            var a = Camera.main.ScreenPointToRay(Input.mousePosition);
            var ray = Physics.RaycastAll(a, 30);
            if (ray.Length != 0)
            {
                for (int i = 0; i < ray.Length; i++)
                {
                    if (ray[i].collider.name == obj.name)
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
            var a = Camera.main.ScreenPointToRay(Input.mousePosition);
            var ray = Physics.RaycastAll(a, 30);
            if (ray.Length != 0)
            {
                for (int i = 0; i < ray.Length; i++)
                {
                    if (ray[i].collider.name == obj.name)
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
        {
            obj.transform.renderer.enabled = false;
        }
        for (int i = 0; i < obj.transform.childCount; i++)
        {
            HideGameObject(obj.transform.GetChild(i).gameObject);
        }
    }

    public void ShowGameObject(GameObject obj)
    {
        if (obj.transform.renderer != null)
        {
            obj.transform.renderer.enabled = true;
        }
        for (int i = 0; i < obj.transform.childCount; i++)
        {
            ShowGameObject(obj.transform.GetChild(i).gameObject);
        }
    }


}

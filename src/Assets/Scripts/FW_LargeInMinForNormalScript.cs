using UnityEngine;
using System.Collections;
using ExitGames.Client.Photon; 

public class FW_LargeInMinForNormalScript : MonoBehaviour
{

	private Sprite[] headIcon;
		
	private int nHeadid = 0;
		private int nCase = 0 ;
	public static string m_strTableID ;
	private ArrayList alMsg ; 
	private int nSelectAnswerIdx = 0; 
	static float fPerExperience = 0.1f;
		static int nPersonLevel = 14;
	//音效
	private AudioSource[] asPPP = null;
	private int nHavePropertyNum = 0;
	private int nQuestionIdex = 0;
	private int nCorrectNum = 0;
	//和服务器交互
	private GARLENOR_ServerControl_All mGARLENOR_ServerControl_All = null;
	private float connectBeginTime = 0f;
	private float canClick_TimeBegin = 0f;
	//网络连接断开图片
	public GameObject connectServerFailedPrefab ;	
	public GameObject connectServerFailedObj ;
	//变成属性答案用到的参数
	private float fChangeToPropertyAngel = 0f;
	//答错时用到的参数
	private int nErroeEffectForward = 0;
	//答错时用到的参数
	private float fErrorY = 0f;
	//答错时用到的参数
	private int nErroeCount = 0;
	//答对时特效参数
	private int nCorrectEffectCase = 0;
	//答对时特效参数
	private float fCorrectEfectPatch = 0f;
	//显示答案参数
	private int nShowAnswerIndex = 0;
	//显示答案参数
	private float fShowAnswerAngel = 0f;
	//问题移动参数
	private float fStartTime = -1.0f;
	//问题移动参数
	private float fQuestionMoveCount = 0f;
	//问题移动参数
	private float fQuestionMovePatch = 0.1f;
	//问题移动参数
	private int nQuestionMoveIdx = 0;
	
	// Use this for initialization
	void Start ()
	{
		asPPP = gameObject.GetComponents<AudioSource>();
	
		mGARLENOR_ServerControl_All = GARLENOR_tools.GetInstance();

		for (int i = 0; i < 4; i++)
		{
			GameObject.Find("answer_frame_yellow"+i).renderer.enabled = false;
			GameObject.Find("answer_frame_white"+i).renderer.enabled = false;
			GameObject.Find("answer_frame_grey"+i).renderer.enabled = true;
		}
		
		HideGameObject(GameObject.Find("time1"));
		HideGameObject(GameObject.Find("time3"));
		HideGameObject(GameObject.Find("time1_red"));
		HideGameObject(GameObject.Find("time3_red"));
		
		GameObject.Find("Property0").renderer.enabled = false;
		GameObject.Find("Property1").renderer.enabled = false;
		
		m_strTableID = string.Empty;
		
		GameObject.Find("correct").renderer.enabled = false;
		GameObject.Find("wrong").renderer.enabled = false;

		nHavePropertyNum = 3;
	
		HideGameObject(GameObject.Find("item_rest"));

		nCase	= 0 ;

		if (FW_SettingScript.bBGMusic == false)
		{
			asPPP[0].Stop();
		}
	}
	
	// Update is called once per frame
	void Update ()
	{
		mGARLENOR_ServerControl_All.reConnect(ref mGARLENOR_ServerControl_All, ref connectServerFailedObj);
		
		if(mGARLENOR_ServerControl_All != null)
		{
			mGARLENOR_ServerControl_All.peer.Service();
		}
		
		Control();

		if (fStartTime >= 0)
		{
			MoveTime();
		}
	}

	public void InitQuestion(string strMsg)
	{
		alMsg = new ArrayList();
		int i = 0;
		string strMsgTemp = string.Empty;
		while (true)
		{
			if (i + 1 < strMsg.Length)
			{
				if (strMsg.Substring(i, 1) == "&")
				{
					alMsg.Add(strMsgTemp);
					i += 2;
					strMsgTemp = string.Empty;
					continue;
				}
				else
				{
					strMsgTemp += strMsg.Substring(i, 1);
					i++;
				}
			}
			else
			{
				break;
			}
		}

		if (alMsg.Count < 6)
		{
			nCase = 15;
			mGARLENOR_ServerControl_All.SendMsg(21015);
			return;
		}

        GameObject obj = GameObject.Find("QuestionTitle0");
        obj.GetComponent<TextMesh>().text = FW_WordSources.strQuestionStart + nQuestionIdex + FW_WordSources.strQuestionEnd;
        Vector3 vNewPosition = obj.transform.position;
        vNewPosition.x += 4.5f;
        obj.transform.position = vNewPosition;
		
        string strTime = alMsg[1].ToString();
        if (strTime.Length > 16 * 4)
        {
            strTime = strTime.Substring(0, 16 * 4);
        }
        int nLength = strTime.Length / 16 + (strTime.Length % 16 == 0 ? 0 : 1);
        // 问题显示
        int itr	= 0;
        for (; itr < nLength; itr++)
        {
            obj = GameObject.Find("QuestionTitle" + (itr + 1).ToString());
            if (strTime.Length - itr * 16 >= 16 )
            {
                obj.GetComponent<TextMesh>().text = strTime.Substring(itr * 16, 16);
            }
            else
            {
                obj.GetComponent<TextMesh>().text = strTime.Substring(itr * 16);
            }
            vNewPosition = obj.transform.position;
            vNewPosition.x += 4.5f;
            obj.transform.position = vNewPosition;
        }
        for (; itr < 4; itr++)
        {
            GameObject.Find("QuestionTitle" + (itr + 1).ToString()).GetComponent<TextMesh>().text = string.Empty;
        }

		//问题文件的答案
		int nAnswerNum = int.Parse(alMsg[4].ToString());
		if (nAnswerNum > 4)
		{
			nAnswerNum = 4;
		}
		
		for (itr = 0; itr < nAnswerNum; itr++)
		{
			string strAnswerTemp = alMsg[6 + itr].ToString();
			if (strAnswerTemp.Length <= 9)
			{
				GameObject.Find("Answer" + itr + "0").renderer.enabled = false;
				GameObject.Find("Answer" + itr + "1").renderer.enabled = false;
				GameObject.Find("Answer" + itr + "2").renderer.enabled = false;
				
				GameObject.Find("Answer" + itr + "0").GetComponent<TextMesh>().text = string.Empty;
				GameObject.Find("Answer" + itr + "1").GetComponent<TextMesh>().text = string.Empty;
				GameObject.Find("Answer" + itr + "2").GetComponent<TextMesh>().text = strAnswerTemp;
				
			}
			else
			{
				GameObject.Find("Answer" + itr + "0").renderer.enabled = false;
				GameObject.Find("Answer" + itr + "1").renderer.enabled = false;
				GameObject.Find("Answer" + itr + "2").renderer.enabled = false;
				
				GameObject.Find("Answer" + itr + "0").GetComponent<TextMesh>().text = strAnswerTemp.Substring(0, 9);
				GameObject.Find("Answer" + itr + "1").GetComponent<TextMesh>().text = strAnswerTemp.Substring(9);
				GameObject.Find("Answer" + itr + "2").GetComponent<TextMesh>().text = string.Empty;
			}
		}
		
		for (; itr < 4; itr++)
		{
			GameObject.Find("Answer" + itr + "0").renderer.enabled = false;
			GameObject.Find("Answer" + itr + "1").renderer.enabled = false;
			GameObject.Find("Answer" + itr + "2").renderer.enabled = false;
		}

		fQuestionMoveCount = 0f;
		nQuestionMoveIdx = 0;
		nCase = 1;
		
		if (FW_SettingScript.bSound == true)
		{
			asPPP[2].Play();
		}
	}
	
	public void Init(string strTableID, string strNiceName, string strGoldNum, string strHeadID)
	{
		nQuestionIdex = 0;
		nCorrectNum = 0;
		m_strTableID = strTableID.Substring(32);
		//获得人物头像
		headIcon = Resources.LoadAll<Sprite>("PersonHead");
		GameObject image = new GameObject();
		image.AddComponent<SpriteRenderer>();
		image.GetComponent<SpriteRenderer>().sprite = headIcon[int.Parse(strHeadID.Substring(32))];
		nHeadid = int.Parse(strHeadID.Substring(32));
		image.transform.localScale = new Vector3(0.38f, 0.38f, 0.38f);
		image.transform.position = new Vector3(-5.31f, 1.72f, 8f);
		image.name = "PersonHead";

		string strName = strNiceName.Substring(32);
		if (strName.Length <= 8)
		{
			GameObject.Find("personName").GetComponent<TextMesh>().text = strName;
		}
		else
		{
			GameObject.Find("personName").GetComponent<TextMesh>().text = strName.Substring(0, 7) + "..";
		}

		ShowLevel();

		image = GameObject.Find("LV_blue");
		Vector3 vNewPosition = image.transform.position;
		vNewPosition.x = vNewPosition.x + fPerExperience * 1.47f;
		image.transform.position = vNewPosition;

		GameObject.Find("LV_Level").GetComponent<TextMesh>().text = nPersonLevel.ToString();

		GameObject.Find("GoldNum").GetComponent<TextMesh>().text = strGoldNum.Substring(32);
		fStartTime = Time.time;
		
		nQuestionIdex++;
		
		mGARLENOR_ServerControl_All.SendMsg(21015);
		

		fQuestionMoveCount = 0f;
		fQuestionMovePatch = 0.1f;
		nQuestionMoveIdx = 0;
		nShowAnswerIndex = 0;
		fShowAnswerAngel = 0f;
		nSelectAnswerIdx = 0;
	}

	void Control()
	{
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
				GameObject.Find("Property0").renderer.enabled = false;
				GameObject.Find("Property1").renderer.enabled = false;
				
				nQuestionIdex++;
				nSelectAnswerIdx = 0;
				nCase = 15;
				mGARLENOR_ServerControl_All.SendMsg(21015);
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
				mGARLENOR_ServerControl_All.SendMsg(21107);
				if (nCorrectNum >= 15)
				{
					FW_ScoreScript.m_nStarNum = 3f;
				}
				else if (nCorrectNum >= 12)
				{
					FW_ScoreScript.m_nStarNum = 2f;
				}
				else if (nCorrectNum >= 10)
				{
					FW_ScoreScript.m_nStarNum = 1f;
				}
				else
				{
					FW_ScoreScript.m_nStarNum = 0f;
				}
				FW_ScoreScript.m_fPerExperience = fPerExperience;
				FW_ScoreScript.m_nPersonLevel = nPersonLevel;
                FW_ScoreScript.m_strPersonName = GameObject.Find("personName").GetComponent<TextMesh>().text;
				FW_ScoreScript.m_nHeadID = nHeadid;
				
				FW_ScoreScript.m_nGold = int.Parse(GameObject.Find("GoldNum").GetComponent<TextMesh>().text);
				FW_ScoreScript.m_nIndexType = 0;
				GARLENOR_tools.nameCurentScene = "FW_ScoreScene";
				Application.LoadLevel("FW_ScoreScene");
				break;
		}
	}
	//按键相应
	void KeyControl()
	{
		
		string strValue = string.Empty;
		if (FW_WordSources.IsEnter())
		{
			if (GameObject.Find("Answer" + nSelectAnswerIdx + "0").GetComponent<TextMesh>().text.Length > 0)
			{
				strValue = GameObject.Find("Answer" + nSelectAnswerIdx + "0").GetComponent<TextMesh>().text;
				strValue += GameObject.Find("Answer" + nSelectAnswerIdx + "1").GetComponent<TextMesh>().text;
			}
			else
			{
				strValue = GameObject.Find("Answer" + nSelectAnswerIdx + "2").GetComponent<TextMesh>().text;
			}
			
			if (strValue == alMsg[5].ToString())
			{
				nCorrectNum++;
				
				nCorrectEffectCase = 0;
				fCorrectEfectPatch = 0.05f;
				nCase = 4;
				if (FW_SettingScript.bSound == true)
				{
					asPPP[5].Play();
				}
			}
			else if (strValue != string.Empty)
			{
				//按错键
				nErroeEffectForward = 1;
				fErrorY = GameObject.Find("Main Camera").transform.position.y;
				nErroeCount = 0;
				nCase = 5;
				if (FW_SettingScript.bSound == true)
				{
					asPPP[6].Play();
				}
			}
		}
		else if (IsUpKey(KeyCode.Escape) == 1)
		{
			mGARLENOR_ServerControl_All.SendMsg(21107);
			GARLENOR_tools.nameCurentScene = "FW_LargeScene";
			Application.LoadLevel("FW_LargeScene");
		}
		
		if (IsUpKey(KeyCode.RightArrow) == 1 
		|| IsUpKey(KeyCode.LeftArrow) == 1)
		{
			if (FW_SettingScript.bSound == true)
			{
				asPPP[2].Play();
			}
			nSelectAnswerIdx = 0;
			fChangeToPropertyAngel = 0f;
			nCase = 8;
		}
		
		if (IsUpKey(KeyCode.UpArrow) == 1)
		{
			if (FW_SettingScript.bSound == true)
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
		
		for (int i = 0; i < System.Math.Min(int.Parse(alMsg[4].ToString()), 4); i++)
		{
			if (i != nSelectAnswerIdx)
			{
				GameObject.Find("answer_frame_yellow" + i).renderer.enabled = false;
				GameObject.Find("answer_frame_white" + i).renderer.enabled = true;
			}
			else
			{
				GameObject.Find("answer_frame_yellow" + i).renderer.enabled = true;
				GameObject.Find("answer_frame_white" + i).renderer.enabled = false;
			}
		}
		
		GameObject.Find("correctNumLabel").GetComponent<TextMesh>().text = nCorrectNum.ToString();
	}

	public void PerformProperty(string str)
	{
		//问题文件的答案
		int nAnswerNum = int.Parse(alMsg[4].ToString());
		if (nAnswerNum > 4)
		{
			nAnswerNum = 4;
		}
		
		string strPropertyIndex = str.Substring(0, 1);
		string strIsHave = str.Substring(1, 1);
		if (strIsHave == "0")
		{
			//没有属性道具
		}
		else
		{
			if (strPropertyIndex == "0")
			{
				if (FW_SettingScript.bSound == true)
				{
					asPPP[3].Play();
				}
				string strValue = string.Empty;
				int nGoldNum = int.Parse(GameObject.Find("GoldNum").GetComponent<TextMesh>().text);
				nGoldNum = nGoldNum - 10;
				GameObject.Find("GoldNum").GetComponent<TextMesh>().text = nGoldNum.ToString();
				ArrayList alNowAnswer = new ArrayList();
				//取得当前的所有答案
				for (int i = 0; i < nAnswerNum; i++)
				{
					if (GameObject.Find("Answer" + i + "0").GetComponent<TextMesh>().text.Length > 0)
					{
						strValue = GameObject.Find("Answer" + i + "0").GetComponent<TextMesh>().text;
						strValue += GameObject.Find("Answer" + i + "1").GetComponent<TextMesh>().text;
					}
					else
					{
						strValue = GameObject.Find("Answer" + i + "2").GetComponent<TextMesh>().text;
					}
					
					if (strValue != string.Empty && strValue != alMsg[5].ToString())
					{
						alNowAnswer.Add(i);
					}
				}
				
				if (alNowAnswer.Count > 0)
				{
					int nRandomIndex = Random.Range(0, alNowAnswer.Count);
					int nAnswerIdx = (int)alNowAnswer[nRandomIndex];
					if (GameObject.Find("Answer" + nAnswerIdx + "0").GetComponent<TextMesh>().text.Length > 0)
					{
						GameObject.Find("Answer" + nAnswerIdx + "0").GetComponent<TextMesh>().text = string.Empty;
						GameObject.Find("Answer" + nAnswerIdx + "1").GetComponent<TextMesh>().text = string.Empty;
					}
					else
					{
						string strTemp = string.Empty;
						GameObject.Find("Answer" + nAnswerIdx + "2").GetComponent<TextMesh>().text = strTemp;
						strValue = strTemp;
					}
				}
			}
			else if (strPropertyIndex == "1")
			{
				if (FW_SettingScript.bSound == true)
				{
					asPPP[4].Play();
				}
				int nGoldNum = int.Parse(GameObject.Find("GoldNum").GetComponent<TextMesh>().text);
				nGoldNum = nGoldNum - 20;
				GameObject.Find("GoldNum").GetComponent<TextMesh>().text = nGoldNum.ToString();
				GameObject.Find("Property0").renderer.enabled = false;
				GameObject.Find("Property1").renderer.enabled = false;

				nCorrectNum++;
				nCase = 6;
				return;
			}
		}

		nSelectAnswerIdx = 0;
		fChangeToPropertyAngel = 0f;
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
			else
			{
				if (FW_SettingScript.bSound == true)
				{
					asPPP[6].Play();
				}	
			}
		}
		else if (IsUpKey(KeyCode.Escape) == 1)
		{
			mGARLENOR_ServerControl_All.SendMsg(21107);
			GARLENOR_tools.nameCurentScene = "FW_LargeScene";
			Application.LoadLevel("FW_LargeScene");
		}
		
		if (IsUpKey(KeyCode.RightArrow) == 1 
		|| IsUpKey(KeyCode.LeftArrow) == 1)
		{
			if (FW_SettingScript.bSound == true)
			{
				asPPP[2].Play();
			}
			nSelectAnswerIdx = 0;
			fChangeToPropertyAngel = 0f;
			nCase = 9;
		}
		
		if (IsUpKey(KeyCode.UpArrow) == 1)
		{
			if (FW_SettingScript.bSound == true)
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
			if (FW_SettingScript.bSound == true)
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
			if (i != nSelectAnswerIdx)
			{
				GameObject.Find("answer_frame_yellow" + i).renderer.enabled = false;
				GameObject.Find("answer_frame_white" + i).renderer.enabled = true;
			}
			else
			{
				GameObject.Find("answer_frame_yellow" + i).renderer.enabled = true;
				GameObject.Find("answer_frame_white" + i).renderer.enabled = false;
			}
		}
	}

	void ChangeToProperty()
	{
		if (fChangeToPropertyAngel < 1f)
		{
			for (int i = 0; i < 4; i++)
			{
				GameObject obj = GameObject.Find("answer_frame_grey" + i);
				Quaternion qTemp = obj.transform.localRotation;
				fChangeToPropertyAngel += 0.05f;
				qTemp.x = fChangeToPropertyAngel;
				obj.transform.localRotation = qTemp;
				
				obj = GameObject.Find("answer_frame_white" + i);
				qTemp = obj.transform.localRotation;
				qTemp.x = fChangeToPropertyAngel;
				obj.transform.localRotation = qTemp;
				
				obj = GameObject.Find("answer_frame_yellow" + i);
				qTemp = obj.transform.localRotation;
				qTemp.x = fChangeToPropertyAngel;
				obj.transform.localRotation = qTemp;
				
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
				GameObject obj = GameObject.Find("answer_frame_grey" + i);
				Quaternion qTemp = obj.transform.localRotation;
				qTemp.x = 0f;
				obj.transform.localRotation = qTemp;
				
				obj = GameObject.Find("answer_frame_white" + i);
				qTemp = obj.transform.localRotation;
				qTemp.x = 0f;
				obj.transform.localRotation = qTemp;
				
				obj = GameObject.Find("answer_frame_yellow" + i);
				qTemp = obj.transform.localRotation;
				qTemp.x = 0f;
				obj.transform.localRotation = qTemp;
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
		if (fChangeToPropertyAngel < 1f)
		{
			for (int i = 0; i < 4; i++)
			{
				GameObject obj = GameObject.Find("answer_frame_grey" + i);
				Quaternion qTemp = obj.transform.localRotation;
				fChangeToPropertyAngel += 0.05f;
				qTemp.x = fChangeToPropertyAngel;
				obj.transform.localRotation = qTemp;
				
				obj = GameObject.Find("answer_frame_white" + i);
				qTemp = obj.transform.localRotation;
				qTemp.x = fChangeToPropertyAngel;
				obj.transform.localRotation = qTemp;
				
				obj = GameObject.Find("answer_frame_yellow" + i);
				qTemp = obj.transform.localRotation;
				qTemp.x = fChangeToPropertyAngel;
				obj.transform.localRotation = qTemp;
				
				if (fChangeToPropertyAngel > 0.5f)
				{
					if (i < int.Parse(alMsg[4].ToString()))
					{
						if (GameObject.Find("Answer" + i + "0").GetComponent<TextMesh>().text.Length > 0)
						{
							GameObject.Find("Answer" + i + "0").renderer.enabled = true;
						}
						if (GameObject.Find("Answer" + i + "1").GetComponent<TextMesh>().text.Length > 0)
						{
							GameObject.Find("Answer" + i + "1").renderer.enabled = true;
						}
						if (GameObject.Find("Answer" + i + "2").GetComponent<TextMesh>().text.Length > 0)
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
				GameObject obj = GameObject.Find("answer_frame_grey" + i);
				Quaternion qTemp = obj.transform.localRotation;
				qTemp.x = 0f;
				obj.transform.localRotation = qTemp;
				
				obj = GameObject.Find("answer_frame_white" + i);
				qTemp = obj.transform.localRotation;
				qTemp.x = 0f;
				obj.transform.localRotation = qTemp;
				
				obj = GameObject.Find("answer_frame_yellow" + i);
				qTemp = obj.transform.localRotation;
				qTemp.x = 0f;
				obj.transform.localRotation = qTemp;
			}
			HideGameObject(GameObject.Find("item_rest"));
			
			nSelectAnswerIdx = 0;
			nCase = 3;
		}
	}

	void ErroeEffect()
	{
		if (nErroeCount < 40)
		{
			if (nErroeCount % 8 == 0)
			{
				if (GameObject.Find("wrong").renderer.enabled == true)
				{
					GameObject.Find("wrong").renderer.enabled = false;
				}
				else
				{
					GameObject.Find("wrong").renderer.enabled = true;
				}
			}
			
			GameObject mainCameraObj = GameObject.Find("Main Camera");
			Vector3 vTemp = mainCameraObj.transform.position;
			vTemp.y = vTemp.y + 0.05f * nErroeEffectForward;
			if (nErroeEffectForward == 1)
			{
				if (vTemp.y > fErrorY + 0.1f)
				{
					nErroeEffectForward = -1;
				}
			}
			else
			{
				if (vTemp.y < fErrorY - 0.1f)
				{
					nErroeEffectForward = 1;
				}
			}
			
			mainCameraObj.transform.position = vTemp;
			
			nErroeCount++;
		}
		else
		{
			GameObject.Find("wrong").renderer.enabled = false;
			GameObject mainCameraObj = GameObject.Find("Main Camera");
			Vector3 vTemp = mainCameraObj.transform.position;
			vTemp.y = fErrorY;
			mainCameraObj.transform.position = vTemp;
			fQuestionMoveCount = 0f;
			nQuestionMoveIdx = 0;
			nCase = 6;
		}
	}

	void CorrectEffect()
	{
		GameObject obj = GameObject.Find("correct");
		Vector3 vTemp = obj.transform.localScale;
		obj.renderer.enabled = true;
		if (nCorrectEffectCase == 0)
		{
			vTemp = obj.transform.localScale;
			if (vTemp.x > 0.5f)
			{
				vTemp.x -= fCorrectEfectPatch;
				vTemp.y -= fCorrectEfectPatch;
			}
			else
			{
				nCorrectEffectCase = 1;
			}
		}
		else if (nCorrectEffectCase == 1)
		{
			vTemp = obj.transform.localScale;
			if (vTemp.x < 1f)
			{
				vTemp.x += fCorrectEfectPatch;
				vTemp.y += fCorrectEfectPatch;
			}
			else
			{
				nCorrectEffectCase = 2;
			}
		}
		else if (nCorrectEffectCase == 2)
		{
			vTemp = obj.transform.localScale;
			if (vTemp.x > 0.5f)
			{
				vTemp.x -= fCorrectEfectPatch;
				vTemp.y -= fCorrectEfectPatch;
			}
			else
			{
				nCorrectEffectCase = 3;
			}
		}
		else if (nCorrectEffectCase == 3)
		{
			vTemp = obj.transform.localScale;
			if (vTemp.x < 1f)
			{
				vTemp.x += fCorrectEfectPatch;
				vTemp.y += fCorrectEfectPatch;
			}
			else
			{
				obj.renderer.enabled = false;
				fQuestionMoveCount = 0f;
				nQuestionMoveIdx = 0;
				if (nCorrectNum >= 15)
				{
					Debug.Log(nCorrectNum);
					nCase = 11;
				}
				else
				{
					nCase = 6;
				}
			}
		}
		
		obj.transform.localScale = vTemp;
	}

	void ShowAnswer()
	{
		if (nShowAnswerIndex < System.Math.Min(int.Parse(alMsg[4].ToString()), 4))
		{
			if (fShowAnswerAngel < 1f)
			{
				GameObject obj = GameObject.Find("answer_frame_grey" + nShowAnswerIndex);
				Quaternion qTemp = obj.transform.localRotation;
				fShowAnswerAngel += 0.05f;
				qTemp.x = fShowAnswerAngel;
				obj.transform.localRotation = qTemp;
				
				obj = GameObject.Find("answer_frame_white" + nShowAnswerIndex);
				qTemp = obj.transform.localRotation;
				qTemp.x = fShowAnswerAngel;
				obj.transform.localRotation = qTemp;
				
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
				GameObject obj = GameObject.Find("answer_frame_grey" + nShowAnswerIndex);
				Quaternion qTemp = obj.transform.localRotation;
				qTemp.x = 0f;
				obj.transform.localRotation = qTemp;
				
				obj = GameObject.Find("answer_frame_white" + nShowAnswerIndex);
				qTemp = obj.transform.localRotation;
				qTemp.x = 0f;
				obj.transform.localRotation = qTemp;
				
				fShowAnswerAngel = 0f;
				nShowAnswerIndex++;
			}
		}
		else
		{
			nCase = 3;
		}
	}

	void QuestionMoveOut()
	{
		string strTime = alMsg[1].ToString();
		if (strTime.Length > 16 * 4)
		{
			strTime = strTime.Substring(0, 16 * 4);
		}
		int nLength = strTime.Length / 16 + (strTime.Length % 16 == 0 ? 0 : 1) + 1;
		if (fQuestionMoveCount < 4.5f)
		{
			GameObject obj = GameObject.Find("QuestionTitle" + nQuestionMoveIdx);
			Vector3 vTemp = obj.transform.position;
			vTemp.x -= fQuestionMovePatch;
			fQuestionMoveCount += fQuestionMovePatch;
			obj.transform.position = vTemp;
		}
		else
		{
			if (nQuestionMoveIdx + 1 < nLength)
			{
				fQuestionMoveCount = 0f;
				nQuestionMoveIdx++;
			}
			else
			{
				//消除
				for (int i = 0; i < nLength; i++)
				{
					GameObject obj = GameObject.Find("QuestionTitle" + i);
					obj.GetComponent<TextMesh>().text = string.Empty;
					Vector3 vNewPosition = obj.transform.position;
					if (i == 0)
					{
						vNewPosition.x = -3.616342f;
					}
					else
					{
						vNewPosition.x = -3.55023f;
					}
					obj.transform.position = vNewPosition;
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
	}	

	void QuestionMoveIn()
	{
		string strTime = alMsg[1].ToString();
		if (strTime.Length > 16 * 4)
		{
			strTime = strTime.Substring(0, 16 * 4);
		}
		int nLength = strTime.Length / 16 + (strTime.Length % 16 == 0 ? 0 : 1) + 1;
		if (fQuestionMoveCount < 4.5f)
		{
			GameObject obj = GameObject.Find("QuestionTitle" + nQuestionMoveIdx);
			Vector3 vTemp = obj.transform.position;
			vTemp.x -= fQuestionMovePatch;
			fQuestionMoveCount += fQuestionMovePatch;
			obj.transform.position = vTemp;
		}
		else
		{
			if (nQuestionMoveIdx + 1 < nLength)
			{
				fQuestionMoveCount = 0f;
				nQuestionMoveIdx++;
				if (FW_SettingScript.bSound == true)
				{
					asPPP[2].Play();
				}
			}
			else
			{
				nShowAnswerIndex = 0;
				fShowAnswerAngel = 0f;
				nCase = 2;
			}
		}
	}

	void MoveTime()
	{
		float fTimeTemp = Time.fixedTime - fStartTime;
		float fNowTime = fTimeTemp / 120f;
		
		if (fTimeTemp <= 120f)
		{
			GameObject.Find("timeMinuteLabel").GetComponent<TextMesh>().text = ((int)(2 - fTimeTemp / 60)).ToString();

			string str;
			if ((60 - fTimeTemp % 60 < 10))
			{
				str = "0" + ((int)(60 - fTimeTemp % 60));
			}
			else
			{
				str = ((int)(60 - fTimeTemp % 60)).ToString();
			}
			GameObject.Find("timeSecondLabel").GetComponent<TextMesh>().text = str;
		}

		if (1f - fNowTime <= 0f)
		{
			nCase = 11;
		}
	}

	static private void ShowLevel()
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
			fPerExperience =
				(float)GARLENOR_tools.ExperienceNum
				/ (float)GARLENOR_LevelExs.strLevelNeed[nPersonLevel - 1];//总经验 / 升级经验
		}
		else
		{
			fPerExperience =
				(GARLENOR_tools.ExperienceNum - GARLENOR_LevelExs.strLevelTotal[nPersonLevel - 2])
					/ (float)GARLENOR_LevelExs.strLevelNeed[nPersonLevel - 1];//(总经验 - 上级所需总经验) / 升级经验
		}
	}
	
	public int IsUpKey(KeyCode key)
	{		
		if (Input.GetKeyUp(key))
		{		
			return 1 ;	
		}		
		return 0 ;	
	}
	
	public int IsDownKey(KeyCode key)
	{		
		if (Input.GetKeyDown(key))
		{		
			return 1 ;	
		}		
		return 0 ;	
	}
	
	public int IsUpBtn(GameObject obj)
	{
		if(Input.GetMouseButtonUp(0))
		{
			Ray ray = Camera.main.ScreenPointToRay (Input.mousePosition);
			RaycastHit[] hits = Physics.RaycastAll(ray,30);
			if(hits.Length != 0)
			{
				for( int i=0;i<hits.Length;i++)
				{
					if(hits[i].collider.name == obj.name)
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
		if(Input.GetMouseButtonDown(0))
		{
			Ray ray = Camera.main.ScreenPointToRay (Input.mousePosition);
			RaycastHit[] hits = Physics.RaycastAll(ray,30);
			if(hits.Length != 0)
			{
				for( int i=0;i<hits.Length;i++)
				{
					if(hits[i].collider.name == obj.name)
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
		if( obj.transform.renderer != null)
		{
			obj.transform.renderer.enabled = false;
		}
		for(int i = 0 ; i < obj.transform.childCount ; i++)
		{
			HideGameObject(obj.transform.GetChild(i).gameObject);
		}
	}
	
	
	public void ShowGameObject(GameObject obj)
	{
		if( obj.transform.renderer != null)
		{
			obj.transform.renderer.enabled = true;
		}
		for(int i = 0 ; i < obj.transform.childCount ; i++)
		{
			ShowGameObject(obj.transform.GetChild(i).gameObject);
		}
	}
	
	
	
}

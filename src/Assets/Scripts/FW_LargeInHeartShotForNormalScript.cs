using UnityEngine;
using System.Collections;
using LitJson;

public class FW_LargeInHeartShotForNormalScript : MonoBehaviour
{
	private Sprite[] headIcon;				// 头像数组
	private int nHeadid;					// 头像id
	private int nCase;						// 当前界面执行case
	public static string m_strTableID;		// 当前表ID
	private ArrayList alMsg;				// 题目信息
	private int nSelectAnswerIdx;			// 当前选中的答案
	private int nQuestionIdex;				// 题目计数
	private int nCorrectNum;				// 正确答案计数
	private AudioSource[] asPPP;			//音效
	private int nHavePropertyNum;			//是否道具
	private GARLENOR_ServerControl_All mGARLENOR_ServerControl_All;			// 服务器连接
	private float connectBeginTime;										// 服务器连接重试计时
	private float canClick_TimeBegin;									// 服务器连接重试限制开始时间
	public GameObject connectServerFailedPrefab;						// 服务器连接失败的对象
	public GameObject connectServerFailedObj;							// 服务器连接失败的对象


	private float  fChangeToPropertyAngel;  //选择道具时的转场动画角度
	private float fQuestionMovePatch = 0.1f;		// 题目滚动偏移
	private int nErroeEffectForward;		// 答错题目震动前进方向
	private float fErrorY;					// 答错题目震动摄像机原始坐标
	private int nErroeCount;				// 答错题目震动计数
	private int nCorrectEffectCase;			// 正确动画case
	private float fCorrectEfectPatch;		// 正确动画偏移
	private int nShowAnswerIndex;			// 当前展示答案
	private float fShowAnswerAngel;			// 展示答案计数
	private float fQuestionMoveCount;		// 题目滚动倒计时
	private int nQuestionMoveIdx;			// 题目滚动索引
	private float fStartTime = -1;			// 倒计时开始时间

	
	// Use this for initialization
	void Start () 
	{
		asPPP=GetComponents<AudioSource>();
		mGARLENOR_ServerControl_All = GARLENOR_tools.GetInstance();

		for(int i=0; i<4; i++)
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
		
		nHavePropertyNum=3;
		HideGameObject(GameObject.Find("item_rest"));
		
		// 重新开始初始化
		nCase = 0;
		//播放音效
		if(FW_SettingScript.bBGMusic==false)
		{
			asPPP[0].Stop();
		}
	}
	
	void Update () 
	{
		mGARLENOR_ServerControl_All.reConnect(ref mGARLENOR_ServerControl_All,ref connectServerFailedObj);
		
		if(mGARLENOR_ServerControl_All!=null)
		{
			mGARLENOR_ServerControl_All.peer.Service();
		}

		Control ();
		
		if (fStartTime >= 0)
		{
			MoveTime();
		}
	}

	/// <summary>
	/// 初始化题目
	/// </summary>
	public void InitQuestion(string strMsg)
	{
		alMsg = new ArrayList();
		int nPos = 0;
		string strItem = string.Empty;
		while(nPos+1 < strMsg.Length)
		{
			if(strMsg.Substring(nPos,1) != "&")
			{
				strItem += strMsg.Substring(nPos++,1);
			}
			else
			{
				alMsg.Add(strItem);
				nPos += 2;
				strItem = string.Empty;
			}
		}
		if(alMsg.Count < 6)
		{
			nCase = 15;
			mGARLENOR_ServerControl_All.SendMsg(21015);
			return;
		}

		// 题目标题
		GameObject obj = GameObject.Find("QuestionTitle0");
		obj.GetComponent<TextMesh>().text = FW_WordSources.strQuestionStart + nQuestionIdex.ToString() + FW_WordSources.strQuestionEnd;
		Vector3 vPosition = obj.transform.position;
		vPosition.x += 4.5f;
		obj.transform.position = vPosition;

		// 题目内容
		string strQuestion = alMsg[1].ToString();
		if(strQuestion.Length > 64)
		{
			strQuestion = strQuestion.Substring(0, 64);
		}
		int nRow = strQuestion.Length/16 + (strQuestion.Length%16==0?0:1);
		int i = 0;
		for(; i<nRow; i++)
		{
			obj = GameObject.Find("QuestionTitle"+(i+1));
			if(strQuestion.Length - i*16 >= 16)
			{
				obj.GetComponent<TextMesh>().text = strQuestion.Substring(i*16, 16);
			}
			else
			{
				obj.GetComponent<TextMesh>().text = strQuestion.Substring(i*16);
			}
			vPosition = obj.transform.position;
			vPosition.x += 4.5f;
			obj.transform.position = vPosition;
		}
		for(; i<4; i++)
		{
			GameObject.Find("QuestionTitle"+(i+1)).GetComponent<TextMesh>().text = string.Empty;
		}

		// 答案
		int nCount = int.Parse(alMsg[4].ToString());
		if(nCount > 4)
		{
			nCount = 4;
		}
		i = 0;
		for(; i<nCount; i++)
		{
			string strAnswer = alMsg[6+i].ToString();
			GameObject.Find("Answer"+i+"0").renderer.enabled = false;
			GameObject.Find("Answer"+i+"1").renderer.enabled = false;
			GameObject.Find("Answer"+i+"2").renderer.enabled = false;
			if(strAnswer.Length <= 9)
			{
				GameObject.Find("Answer"+i+"0").GetComponent<TextMesh>().text = string.Empty;
				GameObject.Find("Answer"+i+"1").GetComponent<TextMesh>().text = string.Empty;
				GameObject.Find("Answer"+i+"2").GetComponent<TextMesh>().text = strAnswer;
			}
			else
			{
				GameObject.Find("Answer"+i+"0").GetComponent<TextMesh>().text = strAnswer.Substring(0, 9);
				GameObject.Find("Answer"+i+"1").GetComponent<TextMesh>().text = strAnswer.Substring(9);
				GameObject.Find("Answer"+i+"2").GetComponent<TextMesh>().text = string.Empty;
			}
		}
		for(; i<4; i++)
		{
			GameObject.Find("Answer"+i+"0").renderer.enabled = false;
			GameObject.Find("Answer"+i+"1").renderer.enabled = false;
			GameObject.Find("Answer"+i+"2").renderer.enabled = false;
		}

		fQuestionMoveCount = 0;
		nQuestionMoveIdx = 0;
		nCase = 1;
		if(FW_SettingScript.bSound==true)
		{
			asPPP[2].Play();
		}
	}

	/// <summary>
	/// 初始化玩家信息
	/// </summary>
	public void Init(string strTableID, string strNiceName, string strGoldNum, string strHeadID)
	{
		nQuestionIdex = 0;
		nCorrectNum = 0;
		m_strTableID = strTableID.Substring(32);

		// 头像
		headIcon = Resources.LoadAll<Sprite>("PersonHead");
		GameObject obj = new GameObject();
		obj.AddComponent<SpriteRenderer>();
		obj.GetComponent<SpriteRenderer>().sprite = headIcon[int.Parse(strHeadID.Substring(32))];
		nHeadid = int.Parse(strHeadID.Substring(32));
		obj.transform.localScale = new Vector3(0.38f, 0.38f, 0.38f);
		obj.transform.position = new Vector3(-5.31f, 1.72f, 8f);
		obj.name = "PersonHead";

		// 昵称
		string strName = strNiceName.Substring(32);
		if(strName.Length <= 8)
		{
			GameObject.Find("personName").GetComponent<TextMesh>().text = strName;
		}
		else
		{
			GameObject.Find("personName").GetComponent<TextMesh>().text = strName.Substring(0, 7) + "..";
		}

		// 等级和经验
		ShowLevel();
		obj = GameObject.Find("LV_blue");
		Vector3 vPosition = obj.transform.position;
		vPosition.x = vPosition.x + fPerExperience * 1.47f;
		obj.transform.position = vPosition;
		GameObject.Find("LV_Level").GetComponent<TextMesh>().text = nPersonLevel.ToString();

		// 金币
		GameObject.Find("GoldNum").GetComponent<TextMesh>().text = strGoldNum.Substring(32);

		fStartTime = Time.time;
		nQuestionIdex ++;
		mGARLENOR_ServerControl_All.SendMsg(21015);
		fQuestionMoveCount = 0;
		fQuestionMovePatch = 0.1f;
		nQuestionMoveIdx = 0;
		nShowAnswerIndex = 0;
		fShowAnswerAngel = 0f;
		nSelectAnswerIdx = 0;
	}
	
	/// <summary>
	/// 控制
	/// </summary>
	private void Control()
	{
		switch(nCase)
		{
		case 15:
			break;
		case 0:
			mGARLENOR_ServerControl_All.SendMsg (21014);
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
			nQuestionIdex ++;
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
			mGARLENOR_ServerControl_All.SendMsg (21107);
			if(nCorrectNum >= 12)
			{
				FW_ScoreScript.m_nStarNum = 3;
			}
			else if(nCorrectNum >= 8)
			{
				FW_ScoreScript.m_nStarNum = 2;
			}
			else if(nCorrectNum >= 5)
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
			FW_ScoreScript.m_nIndexType = 3;
			GARLENOR_tools.nameCurentScene = "FW_ScoreScene";
			Application.LoadLevel(GARLENOR_tools.nameCurentScene);
			break;

		}
	}


	/// <summary>
	/// 输入控制
	/// </summary>
	private void KeyControl()
	{
		string strContext = string.Empty;
		// 确定
		if(FW_WordSources.IsEnter())
		{
			if(GameObject.Find("Answer"+nSelectAnswerIdx+"0").GetComponent<TextMesh>().text.Length>0)
			{
				strContext = GameObject.Find("Answer"+nSelectAnswerIdx+"0").GetComponent<TextMesh>().text;
				strContext += GameObject.Find("Answer"+nSelectAnswerIdx+"1").GetComponent<TextMesh>().text;
			}
			else
			{
				strContext = GameObject.Find("Answer"+nSelectAnswerIdx+"2").GetComponent<TextMesh>().text;
			}
			if(strContext==alMsg[5].ToString())
			{
				nCorrectNum ++;
				nCorrectEffectCase = 0;
				fCorrectEfectPatch = 0.05f;
				nCase = 4;
				if(FW_SettingScript.bSound==true)
				{
					asPPP[6].Play();
				}
			}
			else if(strContext!=string.Empty)
			{
				nCorrectNum = 0;
				nErroeEffectForward = 1;
				fErrorY = GameObject.Find("Main Camera").transform.position.y;
				nErroeCount = 0;
				nCase = 5;
				if(FW_SettingScript.bSound==true)
				{
					asPPP[7].Play();
				}
			}
		}
		// 返回
		else if(IsUpKey(KeyCode.Escape)==1)
		{
			mGARLENOR_ServerControl_All.SendMsg (21107);
			GARLENOR_tools.nameCurentScene = "FW_LargeScene";
			Application.LoadLevel(GARLENOR_tools.nameCurentScene);
		}
		// 选择道具使用模式（在FW_LargeScene 中使用初始化道具）
		if(IsUpKey(KeyCode.RightArrow)==1 || IsUpKey(KeyCode.LeftArrow)==1)
		{
			if(FW_SettingScript.bSound==true)
			{
				asPPP[3].Play();
			}
			nSelectAnswerIdx = 0;
			fChangeToPropertyAngel = 0;
			nCase = 8;
		}

		// 向上选择
		if(IsUpKey(KeyCode.UpArrow)==1)
		{
			if(FW_SettingScript.bSound==true)
			{
				asPPP[1].Stop();
				asPPP[1].Play();
			}
			if(nSelectAnswerIdx-1<0)
			{
				nSelectAnswerIdx = System.Math.Min(int.Parse(alMsg[4].ToString()), 4)-1;
			}
			else
			{
				nSelectAnswerIdx --;
			}
		}
		// 向下选择
		else if(IsUpKey(KeyCode.DownArrow)==1)
		{
			if(FW_SettingScript.bSound==true)
			{
				asPPP[1].Stop();
				asPPP[1].Play();
			}
			if(nSelectAnswerIdx+1>=System.Math.Min(int.Parse(alMsg[4].ToString()), 4))
			{
				nSelectAnswerIdx = 0;
			}
			else
			{
				nSelectAnswerIdx ++;
			}
		}
		
		// 光圈
		for(int i=0; i<System.Math.Min(int.Parse(alMsg[4].ToString()), 4); i++)
		{
			if(i!=nSelectAnswerIdx)
			{
				GameObject.Find("answer_frame_yellow"+i).renderer.enabled = false;
				GameObject.Find("answer_frame_white"+i).renderer.enabled = true;
			}
			else
			{
				GameObject.Find("answer_frame_yellow"+i).renderer.enabled = true;
				GameObject.Find("answer_frame_white"+i).renderer.enabled = false;
			}
		}
		
		GameObject.Find("correctNumLabel").GetComponent<TextMesh>().text = nCorrectNum.ToString();
	}

	/// <summary>
	///执行道具
	/// </summary>
	public void PerformProperty(string str)
	{
		int nCount = int.Parse(alMsg[4].ToString());
		if(nCount > 4)
		{
			nCount = 4;
		}
		string strPropertyIdx = str.Substring(0,1);
		string strPropertyIdy = str.Substring(1,1);
		if(strPropertyIdy == "0")
		{
			//道具 未使用
			
		}
		else if(strPropertyIdx == "0")
		{
			//执行A道具
			if(FW_SettingScript.bSound==true)
			{
				asPPP[4].Play();
			}
			string strAnswer = string.Empty;
			int nGoldNum = int.Parse(GameObject.Find("GoldNum").GetComponent<TextMesh>().text);
			nGoldNum -= 10;
			GameObject.Find("GoldNum").GetComponent<TextMesh>().text = nGoldNum.ToString();
			ArrayList alFalseAnswer = new ArrayList();
			for(int i=0; i<nCount; i++)
			{
				if(GameObject.Find("Answer"+i+"0").GetComponent<TextMesh>().text.Length>0)
				{
					strAnswer = GameObject.Find("Answer"+i+"0").GetComponent<TextMesh>().text;
					strAnswer += GameObject.Find("Answer"+i+"1").GetComponent<TextMesh>().text;
				}
				else
				{
					strAnswer = GameObject.Find("Answer"+i+"2").GetComponent<TextMesh>().text;
				}
				if(strAnswer!=string.Empty && strAnswer != alMsg[5].ToString())
				{
					alFalseAnswer.Add (i);
				}
			}
			if(alFalseAnswer.Count>0)
			{
				int nIdx = (int)alFalseAnswer[Random.Range(0, alFalseAnswer.Count)];
				if(GameObject.Find("Answer"+nIdx+"0").GetComponent<TextMesh>().text.Length>0)
				{
					GameObject.Find("Answer"+nIdx+"0").GetComponent<TextMesh>().text = string.Empty;
					GameObject.Find("Answer"+nIdx+"1").GetComponent<TextMesh>().text = string.Empty;
				}
				else
				{
					strAnswer = string.Empty;
					GameObject.Find("Answer"+nIdx+"2").GetComponent<TextMesh>().text = strAnswer;
				}
			}

		}
		//B道具
		else if(strPropertyIdx == "1")
		{
			if(FW_SettingScript.bSound==true)
			{
				asPPP[5].Play();
			}
			int nGoldNum = int.Parse(GameObject.Find("GoldNum").GetComponent<TextMesh>().text);
			nGoldNum -= 20;
			GameObject.Find("GoldNum").GetComponent<TextMesh>().text = nGoldNum.ToString();
			GameObject.Find("Property0").renderer.enabled = false;
			GameObject.Find("Property1").renderer.enabled = false;
			nCorrectNum ++;
			nCase = 6;
			return;
		}
		nSelectAnswerIdx = 0;
		fChangeToPropertyAngel = 0;
		nCase = 9;
	}

	/// <summary>
	/// 道具选择控制
	/// </summary>
	private void PropertyControl()		//道具出来后的操作
	{
		// 确定
		if(FW_WordSources.IsEnter())
		{
			if(nHavePropertyNum>0)
			{
				nHavePropertyNum--;
				nCase = 15;
				mGARLENOR_ServerControl_All.SendMsg (21025,
				                                GARLENOR_tools.userID + nSelectAnswerIdx.ToString());
			}
			else
			{
				if(FW_SettingScript.bSound==true)
				{
					asPPP[7].Play();
				}
			}
			
		}
		// 返回
		else if(IsUpKey(KeyCode.Escape)==1)
		{
			mGARLENOR_ServerControl_All.SendMsg (21107);
			GARLENOR_tools.nameCurentScene = "FW_LargeScene";
			Application.LoadLevel(GARLENOR_tools.nameCurentScene);
		}
		// 选择道具使用模式（在FW_LargeScene 中使用初始化道具）
		if(IsUpKey(KeyCode.RightArrow)==1 || IsUpKey(KeyCode.LeftArrow)==1)
		{
			if(FW_SettingScript.bSound==true)
			{
				asPPP[3].Play();
			}
			nSelectAnswerIdx = 0;
			fChangeToPropertyAngel = 0;
			nCase = 9;
		}
		
		// 向上选择
		if(IsUpKey(KeyCode.UpArrow)==1)
		{
			if(FW_SettingScript.bSound==true)
			{
				asPPP[1].Stop();
				asPPP[1].Play();
			}
			if(nSelectAnswerIdx-1<0)
			{
				nSelectAnswerIdx = 1;
			}
			else
			{
				nSelectAnswerIdx --;
			}
		}
		// 向下选择
		else if(IsUpKey(KeyCode.DownArrow)==1)
		{
			if(FW_SettingScript.bSound==true)
			{
				asPPP[1].Stop();
				asPPP[1].Play();
			}
			if(nSelectAnswerIdx+1>=2)
			{
				nSelectAnswerIdx = 0;
			}
			else
			{
				nSelectAnswerIdx ++;
			}
		}
		
		// 光圈
		for(int i=0; i<2; i++)
		{
			if(i!=nSelectAnswerIdx)
			{
				GameObject.Find("answer_frame_yellow"+i).renderer.enabled = false;
				GameObject.Find("answer_frame_white"+i).renderer.enabled = true;
			}
			else
			{
				GameObject.Find("answer_frame_yellow"+i).renderer.enabled = true;
				GameObject.Find("answer_frame_white"+i).renderer.enabled = false;
			}
		}
		
	}

	/// <summary>
	/// 道具选择
	/// </summary>
	private void ChangeToProperty()
	{
		if(fChangeToPropertyAngel<1f)
		{
			for(int i=0; i<4; i++)
			{
				GameObject obj = GameObject.Find("answer_frame_grey"+i);
				Quaternion quaNowRotation = obj.transform.localRotation;
				fChangeToPropertyAngel += 0.05f;
				quaNowRotation.x = fChangeToPropertyAngel;
				obj.transform.localRotation = quaNowRotation;
				
				obj = GameObject.Find("answer_frame_white"+i);
				quaNowRotation = obj.transform.localRotation;
				quaNowRotation.x = fChangeToPropertyAngel;
				obj.transform.localRotation = quaNowRotation;
				
				obj = GameObject.Find("answer_frame_yellow"+i);
				quaNowRotation = obj.transform.localRotation;
				quaNowRotation.x = fChangeToPropertyAngel;
				obj.transform.localRotation = quaNowRotation;
				
				if(fChangeToPropertyAngel>0.5f)
				{
					GameObject.Find("Answer"+i+"0").renderer.enabled = false;
					GameObject.Find("Answer"+i+"1").renderer.enabled = false;
					GameObject.Find("Answer"+i+"2").renderer.enabled = false;
					if(i < 2)
					{
						GameObject.Find ("answer_frame_grey"+i).renderer.enabled = false;
						GameObject.Find ("answer_frame_yellow"+i).renderer.enabled = false;
						GameObject.Find ("answer_frame_white"+i).renderer.enabled = true;
					}
					else
					{
						GameObject.Find ("answer_frame_grey"+i).renderer.enabled = true;
						GameObject.Find ("answer_frame_yellow"+i).renderer.enabled = false;
						GameObject.Find ("answer_frame_white"+i).renderer.enabled = false;
					}
					GameObject.Find("Property0").renderer.enabled = true;
					GameObject.Find("Property1").renderer.enabled = true;
				}
			}
		}
		else
		{
			for(int i=0; i<4; i++)
			{
				GameObject obj = GameObject.Find("answer_frame_grey"+i);
				Quaternion quaNowRotation = obj.transform.localRotation;
				quaNowRotation.x = 0;
				obj.transform.localRotation = quaNowRotation;
				
				obj = GameObject.Find("answer_frame_white"+i);
				quaNowRotation = obj.transform.localRotation;
				quaNowRotation.x = 0;
				obj.transform.localRotation = quaNowRotation;
				
				obj = GameObject.Find("answer_frame_yellow"+i);
				quaNowRotation = obj.transform.localRotation;
				quaNowRotation.x = 0;
				obj.transform.localRotation = quaNowRotation;				
			}
			
			ShowGameObject(GameObject.Find("item_rest"));
			if(nHavePropertyNum == 0)
			{
				GameObject.Find("item_rest_0").renderer.enabled = true;
			}
			else
			{
				GameObject.Find("item_rest_0").renderer.enabled = false;
			}
			if(nHavePropertyNum == 1)
			{
				GameObject.Find("item_rest_1").renderer.enabled = true;
			}
			else
			{
				GameObject.Find("item_rest_1").renderer.enabled = false;
			}
			if(nHavePropertyNum == 2)
			{
				GameObject.Find("item_rest_2").renderer.enabled = true;
			}
			else
			{
				GameObject.Find("item_rest_2").renderer.enabled = false;
			}
			if(nHavePropertyNum == 3)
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

	
	/// <summary>
	/// 选择答案
	/// </summary>
	private void ChangeToAnswer()
	{
		if(fChangeToPropertyAngel<1f)
		{
			for(int i=0; i<4; i++)
			{
				GameObject obj = GameObject.Find("answer_frame_grey"+i);
				Quaternion quaNowRotation = obj.transform.localRotation;
				fChangeToPropertyAngel += 0.05f;
				quaNowRotation.x = fChangeToPropertyAngel;
				obj.transform.localRotation = quaNowRotation;
				
				obj = GameObject.Find("answer_frame_white"+i);
				quaNowRotation = obj.transform.localRotation;
				quaNowRotation.x = fChangeToPropertyAngel;
				obj.transform.localRotation = quaNowRotation;
				
				obj = GameObject.Find("answer_frame_yellow"+i);
				quaNowRotation = obj.transform.localRotation;
				quaNowRotation.x = fChangeToPropertyAngel;
				obj.transform.localRotation = quaNowRotation;
				
				if(fChangeToPropertyAngel>0.5f)
				{
					if(i<int.Parse (alMsg[4].ToString()))
					{
						if(GameObject.Find("Answer"+i+"0").GetComponent<TextMesh>().text.Length>0)
						{
							GameObject.Find("Answer"+i+"0").renderer.enabled = true;
						}
						if(GameObject.Find("Answer"+i+"1").GetComponent<TextMesh>().text.Length>0)
						{
							GameObject.Find("Answer"+i+"1").renderer.enabled = true;
						}
						if(GameObject.Find("Answer"+i+"2").GetComponent<TextMesh>().text.Length>0)
						{
							GameObject.Find("Answer"+i+"2").renderer.enabled = true;
						}
						GameObject.Find ("answer_frame_grey"+i).renderer.enabled = false;
						GameObject.Find ("answer_frame_yellow"+i).renderer.enabled = false;
						GameObject.Find ("answer_frame_white"+i).renderer.enabled = true;
					}
					else
					{
						GameObject.Find ("answer_frame_grey"+i).renderer.enabled = true;
						GameObject.Find ("answer_frame_yellow"+i).renderer.enabled = false;
						GameObject.Find ("answer_frame_white"+i).renderer.enabled = false;
					}

					GameObject.Find("Property0").renderer.enabled = false;
					GameObject.Find("Property1").renderer.enabled = false;
				}
			}
		}
		else
		{
			for(int i=0; i<4; i++)
			{
				GameObject obj = GameObject.Find("answer_frame_grey"+i);
				Quaternion quaNowRotation = obj.transform.localRotation;
				quaNowRotation.x = 0;
				obj.transform.localRotation = quaNowRotation;
				
				obj = GameObject.Find("answer_frame_white"+i);
				quaNowRotation = obj.transform.localRotation;
				quaNowRotation.x = 0;
				obj.transform.localRotation = quaNowRotation;
				
				obj = GameObject.Find("answer_frame_yellow"+i);
				quaNowRotation = obj.transform.localRotation;
				quaNowRotation.x = 0;
				obj.transform.localRotation = quaNowRotation;				
			}
			HideGameObject(GameObject.Find("item_rest"));
			nSelectAnswerIdx = 0;
			nCase = 3;
		}
	}
	
	/// <summary>
	/// 答错题目动画
	/// </summary>
	private void ErroeEffect()
	{
		if(nErroeCount < 40)
		{
			if(nErroeCount % 8 == 0)
			{
				if(GameObject.Find("wrong").renderer.enabled)
				{
					GameObject.Find("wrong").renderer.enabled = false;
				}
				else
				{
					GameObject.Find("wrong").renderer.enabled = true;
				}
			}
			GameObject obj = GameObject.Find("Main Camera");
			Vector3 vPosition = obj.transform.position;
			vPosition.y += 0.05f * nErroeEffectForward;
			if(nErroeEffectForward == 1)
			{
				if(vPosition.y > fErrorY + 0.1f)
				{
					nErroeEffectForward = -1;
				}
			}
			else
			{
				if(vPosition.y < fErrorY - 0.1f)
				{
					nErroeEffectForward = 1;
				}
			}
			obj.transform.position = vPosition;
			nErroeCount ++;
		}
		else
		{
			GameObject.Find("wrong").renderer.enabled = false;
			GameObject obj = GameObject.Find("Main Camera");
			Vector3 vPosition = obj.transform.position;
			vPosition.y = fErrorY;
			obj.transform.position = vPosition;
			fQuestionMoveCount = 0;
			nQuestionMoveIdx = 0;
			nCase = 6;
		}
	}
	
	
	/// <summary>
	/// 正确动画
	/// </summary>
	private void CorrectEffect()
	{
		GameObject obj = GameObject.Find("correct");
		Vector3 vTranscale = obj.transform.localScale;
		obj.renderer.enabled = true;
		if(nCorrectEffectCase==0)
		{
			vTranscale = obj.transform.localScale;
			if(vTranscale.x>0.5f)
			{
				vTranscale.x -= fCorrectEfectPatch;
				vTranscale.y -= fCorrectEfectPatch;
			}
			else
			{
				nCorrectEffectCase = 1;
			}
		}
		else if(nCorrectEffectCase==1)
		{
			vTranscale = obj.transform.localScale;
			if(vTranscale.x<1f)
			{
				vTranscale.x += fCorrectEfectPatch;
				vTranscale.y += fCorrectEfectPatch;
			}
			else
			{
				nCorrectEffectCase = 2;
			}
		}
		else if (nCorrectEffectCase==2)
		{
			vTranscale = obj.transform.localScale;
			if(vTranscale.x>0.5f)
			{
				vTranscale.x -= fCorrectEfectPatch;
				vTranscale.y -= fCorrectEfectPatch;
			}
			else
			{
				nCorrectEffectCase = 3;
			}
		}
		else if (nCorrectEffectCase==3)
		{
			vTranscale = obj.transform.localScale;
			if(vTranscale.x<1f)
			{
				vTranscale.x += fCorrectEfectPatch;
				vTranscale.y += fCorrectEfectPatch;
			}
			else
			{
				obj.renderer.enabled = false;
				fQuestionMoveCount = 0;
				nQuestionMoveIdx = 0;
				if(nCorrectNum >= 12)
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
		obj.transform.localScale = vTranscale;
	}
	
	
	/// <summary>
	/// 展示答案
	/// </summary>
	private void ShowAnswer()
	{
		if(nShowAnswerIndex < System.Math.Min(int.Parse(alMsg[4].ToString()), 4))
		{
			if(fShowAnswerAngel<1f)
			{
				GameObject obj = GameObject.Find("answer_frame_grey"+nShowAnswerIndex);
				Quaternion quaNowRotation = obj.transform.localRotation;
				fShowAnswerAngel += 0.05f;
				quaNowRotation.x = fShowAnswerAngel;
				obj.transform.localRotation = quaNowRotation;
				
				obj = GameObject.Find("answer_frame_white"+nShowAnswerIndex);
				quaNowRotation = obj.transform.localRotation;
				quaNowRotation.x = fShowAnswerAngel;
				obj.transform.localRotation = quaNowRotation; 
				
				if(fShowAnswerAngel > 0.5f)
				{
					if(GameObject.Find("Answer"+nShowAnswerIndex+"0").GetComponent<TextMesh>().text.Length>0)
					{
						GameObject.Find("Answer"+nShowAnswerIndex+"0").renderer.enabled = true;
					}
					else
					{
						GameObject.Find("Answer"+nShowAnswerIndex+"0").renderer.enabled = false;
					}
					if(GameObject.Find("Answer"+nShowAnswerIndex+"1").GetComponent<TextMesh>().text.Length>0)
					{
						GameObject.Find("Answer"+nShowAnswerIndex+"1").renderer.enabled = true;
					}
					else
					{
						GameObject.Find("Answer"+nShowAnswerIndex+"1").renderer.enabled = false;
					}
					if(GameObject.Find("Answer"+nShowAnswerIndex+"2").GetComponent<TextMesh>().text.Length>0)
					{
						GameObject.Find("Answer"+nShowAnswerIndex+"2").renderer.enabled = true;
					}
					else
					{
						GameObject.Find("Answer"+nShowAnswerIndex+"2").renderer.enabled = false;
					}
					GameObject.Find("answer_frame_grey"+nShowAnswerIndex).renderer.enabled = false;
					GameObject.Find("answer_frame_white"+nShowAnswerIndex).renderer.enabled = true;
				}
			}
			else
			{
				GameObject obj = GameObject.Find("answer_frame_grey"+nShowAnswerIndex);
				Quaternion quaNowRotation = obj.transform.localRotation;
				quaNowRotation.x = 0;
				obj.transform.localRotation = quaNowRotation;
				
				obj = GameObject.Find("answer_frame_white"+nShowAnswerIndex);
				quaNowRotation = obj.transform.localRotation;
				quaNowRotation.x = 0;
				obj.transform.localRotation = quaNowRotation; 
				
				fShowAnswerAngel = 0f;
				nShowAnswerIndex++;
			}
			
		}
		else
		{
			nCase = 3;
		}
	}
	
	/// <summary>
	/// 题目和答案旋转切出
	/// </summary>
	private void QuestionMoveOut()
	{
		string strQuestion = alMsg[1].ToString();
		if(strQuestion.Length > 64)
		{
			strQuestion = strQuestion.Substring(0, 64);
		}
		int nRow = strQuestion.Length/16 + (strQuestion.Length%16==0?0:1) + 1;
		if(fQuestionMoveCount < 4.5f)
		{
			GameObject obj = GameObject.Find("QuestionTitle"+nQuestionMoveIdx);
			Vector3 vPosition = obj.transform.position;
			vPosition.x -= fQuestionMovePatch;
			fQuestionMoveCount += fQuestionMovePatch;
			obj.transform.position = vPosition;
		}
		else if(nQuestionMoveIdx+1<nRow)
		{
			fQuestionMoveCount = 0;
			nQuestionMoveIdx ++;
		}
		else
		{
			for(int i=0; i<nRow; i++)
			{
				GameObject obj = GameObject.Find("QuestionTitle"+i);
				obj.GetComponent<TextMesh>().text = string.Empty;
				Vector3 vPosition = obj.transform.position;
				if(i==0)
				{
					vPosition.x = -3.616342f;
				}
				else
				{
					vPosition.x = -3.55023f;
				}
				obj.transform.position = vPosition;
			}
			for(int i=0; i<4; i++)
			{
				GameObject.Find("Answer"+i+"0").GetComponent<TextMesh>().text = string.Empty;
				GameObject.Find("Answer"+i+"1").GetComponent<TextMesh>().text = string.Empty;
				GameObject.Find("Answer"+i+"2").GetComponent<TextMesh>().text = string.Empty;
				GameObject.Find("answer_frame_grey"+i).renderer.enabled = true;
				GameObject.Find("answer_frame_white"+i).renderer.enabled = false;
				GameObject.Find("answer_frame_yellow"+i).renderer.enabled = false;
			}
			nCase = 7;
		}
	}
	
	/// <summary>
	/// 题目旋转切入
	/// </summary>
	private void QuestionMoveIn()
	{
		string strQuestion = alMsg[1].ToString();
		if(strQuestion.Length > 64)
		{
			strQuestion = strQuestion.Substring(0, 64);
		}
		int nRow = strQuestion.Length/16 + (strQuestion.Length%16==0?0:1) + 1;
		if(fQuestionMoveCount < 4.5f)
		{
			GameObject obj = GameObject.Find("QuestionTitle"+nQuestionMoveIdx);
			Vector3 vPosition = obj.transform.position;
			vPosition.x -= fQuestionMovePatch;
			fQuestionMoveCount += fQuestionMovePatch;
			obj.transform.position = vPosition;
		}
		else if(nQuestionMoveIdx+1<nRow)
		{
			fQuestionMoveCount = 0;
			nQuestionMoveIdx ++;
			if(FW_SettingScript.bSound==true)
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
	
	

	//120s倒计时
	private void MoveTime()
	{
		float fNowTime = Time.fixedTime - fStartTime;		// 现在时间
		float fPer = fNowTime / 120;			// ^百分比
		
		if (fNowTime <= 120)
		{
			GameObject.Find ("timeMinuteLabel").GetComponent<TextMesh>().text = ((int)(2 - fNowTime / 60)).ToString();
			string strTemp;
			if (60 - (fNowTime % 60) < 10)
			{
				strTemp = "0" + ((int)(60 - fNowTime % 60)).ToString();
			}
			else
			{
				strTemp = ((int)(60 - fNowTime % 60)).ToString();
			}
			GameObject.Find ("timeSecondLabel").GetComponent<TextMesh>().text = strTemp;
		}
		
		if (1 - fPer <= 0)
		{
			nCase = 11;
		}
	}

	private static float fPerExperience = 0.1f;//百分之几
	private static int  nPersonLevel =14;

	/// <summary>
	/// 显示经验
	/// </summary>
	static void ShowLevel()		// 得到等级和经验多少
	{
		for (int i = 0; i < GARLENOR_LevelExs.strLevelNeed.Length ; i++)
		{
			if(GARLENOR_tools.ExperienceNum<GARLENOR_LevelExs.strLevelTotal[i])
			{
				nPersonLevel = i;break;
			}
		}
		if(nPersonLevel<GARLENOR_LevelExs.strLevelTotal.Length)
		{
			nPersonLevel++;
		}
		else
		{
			nPersonLevel = GARLENOR_LevelExs.strLevelTotal.Length;
		}
		if(nPersonLevel == 1)
		{
			fPerExperience = (GARLENOR_tools.ExperienceNum*1f)/GARLENOR_LevelExs.strLevelNeed[nPersonLevel-1];
		}
		else
		{
			fPerExperience = ((GARLENOR_tools.ExperienceNum-GARLENOR_LevelExs.strLevelTotal[nPersonLevel-2])*1f)/GARLENOR_LevelExs.strLevelNeed[nPersonLevel-1];
		}
	}

	#region 自定用函数
	//判断UpKey
	public int IsUpKey(KeyCode key)
	{
		if (Input.GetKeyUp(key)) { return 1; }
		return 0;
	}
	
	//判断DownKey
	public int IsDownKey(KeyCode key)
	{
		if (Input.GetKeyDown(key)) { return 1; }
		return 0;
	}
	
	//判断UpBtn
	public int IsUpBtn(GameObject obj)
	{
		if (Input.GetMouseButtonUp(0))
		{
			Ray ray = Camera.main.ScreenPointToRay (Input.mousePosition);
			RaycastHit[] hits = Physics.RaycastAll (ray, 30);
			if (hits.Length != 0)
			{
				for (int i = 0; i < hits.Length; i ++)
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
	
	//判断DownBtn
	public int IsDownBtn(GameObject obj)
	{
		if (Input.GetMouseButtonDown(0))
		{
			Ray ray = Camera.main.ScreenPointToRay (Input.mousePosition);
			RaycastHit[] hits = Physics.RaycastAll (ray, 30);
			if (hits.Length != 0)
			{
				for (int i = 0; i < hits.Length; i ++)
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

	//隐藏物体
	//隐藏obj
	public void HideGameObject(GameObject obj )
	{
		if(obj.transform.renderer != null)
		{
			obj.transform.renderer.enabled = false;
		}
		for(int i=0; i<obj.transform.childCount; i++)
		{
			HideGameObject(obj.transform.GetChild(i).gameObject);
		}
	}
	//显示obj
	public void ShowGameObject(GameObject obj)
	{   
		if(obj.transform.renderer != null)
		{
			obj.transform.renderer.enabled = true;
		}
		for(int i=0; i<obj.transform.childCount; i++)
		{
			ShowGameObject(obj.transform.GetChild(i).gameObject);
		}
	}
	#endregion
}

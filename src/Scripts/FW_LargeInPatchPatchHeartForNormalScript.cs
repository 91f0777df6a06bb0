using UnityEngine;
using System.Collections;

public class FW_LargeInPatchPatchHeartForNormalScript : MonoBehaviour 
{
	Sprite[] headIcon;
	int nHeadid;
	int nCase=0;
	public static string m_strTableID;
	System.Collections.ArrayList  alMsg;
	int nSelectAnswerIdx;
	int nQuestionIdex;
	int nWrongNum;
	AudioSource[] asPPP;
	int nHavePropertyNum;
	GARLENOR_ServerControl_All mLSJ_ServerControl_All;
	float connectBeginTime;
	float canClick_TimeBegin;
	public GameObject connectServerFailedPrefab;
	public GameObject connectServerFailedObj;
	static float fPerExperience=0.1f;
	static int nPersonLevel=14;
	void Start () 
	{
		asPPP=GetComponents<AudioSource>();
		mLSJ_ServerControl_All=GARLENOR_tools.GetInstance();
		int i=0;
		for(i=0;i<4;i++)
		{
			GameObject.Find("answer_frame_yellow"+i.ToString()).renderer.enabled=false;
			GameObject.Find("answer_frame_white"+i.ToString()).renderer.enabled=false;
			GameObject.Find("answer_frame_grey"+i.ToString()).renderer.enabled=true;
		}
		ShowGameObject(GameObject.Find("time1"));
		ShowGameObject(GameObject.Find("time3"));
		HideGameObject(GameObject.Find("time1_red"));
		HideGameObject(GameObject.Find("time3_red"));
		HideGameObject(GameObject.Find("time1_red1"));
		HideGameObject(GameObject.Find("time3_red1"));
		GameObject.Find("Property0").renderer.enabled=false;
		GameObject.Find("Property1").renderer.enabled=false;
		m_strTableID=string.Empty;
		GameObject.Find("correct").renderer.enabled=false;
		GameObject.Find("wrong").renderer.enabled=false;
		nHavePropertyNum=3;
		HideGameObject(GameObject.Find("item_rest"));
		nCase=0;
		if(!FW_SettingScript.bBGMusic)
		{
			asPPP[0].Stop();
		}
	}
	void Update () 
	{
		mLSJ_ServerControl_All.reConnect(ref mLSJ_ServerControl_All, ref connectServerFailedObj);
		if(mLSJ_ServerControl_All!=null)
		{
			mLSJ_ServerControl_All.peer.Service();
		}
		Control();
		if(fStartTime>=0)
		{
			MoveTime();

		}
	}
	float fChangeToPropertyAngel;
	int nErroeEffectForward;
	float fErrorY;
	int nErroeCount;
	int nCorrectEffectCase;
	float fCorrectEfectPatch;
	int nShowAnswerIndex;
	float fShowAnswerAngel;
	float fStartTime=-1;
	float fSingleStartTime=-1;
	public void InitQuestion(string strMsg)
	{
		alMsg=new System.Collections.ArrayList();

		int i=0;
		string str=string.Empty;
		while(i+1<strMsg.Length)
		{
			if(strMsg.Substring(i,1)=="&")
			{

				alMsg.Add(str);
				i+=2;
				str=string.Empty;
			}
			else
			{
				str+=strMsg.Substring(i,1);
				i++;
			}
		}
		if(alMsg.Count<6)
		{
			nCase=15;
			mLSJ_ServerControl_All.SendMsg(21015);
			return;
		}
		GameObject gameObject=GameObject.Find("QuestionTitle0");
		gameObject.GetComponent<TextMesh>().text=FW_WordSources.strQuestionStart+nQuestionIdex+FW_WordSources.strQuestionEnd;
		Vector3 vector=gameObject.transform.position;
		vector.x+=4.5f;
		gameObject.transform.position=vector;
		string tStr=alMsg[1].ToString();
		if(tStr.Length>64)
		{
			tStr=tStr.Substring(0,64);
		}
		int tIndexCount=tStr.Length/16+(tStr.Length%16==0?0:1);
		for(i=0;i<tIndexCount;i++)
		{
			gameObject=GameObject.Find("QuestionTitle"+(i+1));
			if(tStr.Length-i*16>=16)
			{
				gameObject.GetComponent<TextMesh>().text=tStr.Substring(i*16,16);
			}
			else
			{
				gameObject.GetComponent<TextMesh>().text=tStr.Substring(i*16);
			}
			vector=gameObject.transform.position;
			vector.x+=4.5f;
			gameObject.transform.position=vector;
		}
		for(;i<4;i++)
		{
			GameObject.Find("QuestionTitle"+(i+1)).GetComponent<TextMesh>().text=string.Empty;
		}
		int maxIndex=int.Parse(alMsg[4].ToString());
		if(maxIndex>4)
		{
			maxIndex=4;
		}
		for(i=0;i<maxIndex;i++)
		{
			string aStr=alMsg[6+i].ToString();
			if(aStr.Length<=9)
			{
				GameObject.Find("Answer"+i+"0").renderer.enabled=false;
				GameObject.Find("Answer"+i+"1").renderer.enabled=false;
				GameObject.Find("Answer"+i+"2").renderer.enabled=false;
				GameObject.Find("Answer"+i+"0").GetComponent<TextMesh>().text=string.Empty;
				GameObject.Find("Answer"+i+"1").GetComponent<TextMesh>().text=string.Empty;
				GameObject.Find("Answer"+i+"2").GetComponent<TextMesh>().text=aStr;
				
			}
			else
			{
				GameObject.Find("Answer"+i+"0").renderer.enabled=false;
				GameObject.Find("Answer"+i+"1").renderer.enabled=false;
				GameObject.Find("Answer"+i+"2").renderer.enabled=false;
				GameObject.Find("Answer"+i+"0").GetComponent<TextMesh>().text=aStr.Substring(0,9);
				GameObject.Find("Answer"+i+"1").GetComponent<TextMesh>().text=aStr.Substring(9);
				GameObject.Find("Answer"+i+"2").GetComponent<TextMesh>().text=string.Empty;
			}
		}
		for(;i<4;i++)
		{
			GameObject.Find("Answer"+i+"0").renderer.enabled=false;
			GameObject.Find("Answer"+i+"1").renderer.enabled=false;
			GameObject.Find("Answer"+i+"2").renderer.enabled=false;
		}
		fQuestionMoveCount=0;
		nQuestionMoveIdx=0;
		fSingleStartTime=Time.time;
		nCase=1;
		if(FW_SettingScript.bSound)
		{
			asPPP[2].Play();
		}
	}
	public void Init(string strTableID,string strNiceName,string strGoldNum,string strHeadID)
	{
		nQuestionIdex=0;
		nWrongNum=0;
		m_strTableID=strTableID.Substring(32);
		headIcon=Resources.LoadAll<Sprite>("PersonHead");
		GameObject temGame=new GameObject();
		temGame.AddComponent<SpriteRenderer>();
		temGame.GetComponent<SpriteRenderer>().sprite=headIcon[int.Parse(strHeadID.Substring(32))];
		nHeadid=int.Parse(strHeadID.Substring(32));
		temGame.transform.localScale=new Vector3(0.38f,0.38f,0.38f);
		temGame.transform.position=new Vector3(-5.31f,1.72f,8);
		temGame.name="PersonHead";

		string tmpp=strNiceName.Substring(32);
		if(tmpp.Length<=8)
		{
			GameObject.Find("personName").GetComponent<TextMesh>().text=tmpp;
		}
		else
		{
			GameObject.Find("personName").GetComponent<TextMesh>().text=tmpp.Substring(0,7)+"..";
		}
		ShowLevel();
      	temGame=GameObject.Find("LV_blue");

        Vector3 vector=temGame.transform.position;

        vector.x+=fPerExperience*1.47f;

        temGame.transform.position=vector;
		GameObject.Find("LV_Level").GetComponent<TextMesh>().text=nPersonLevel.ToString();
		GameObject.Find("GoldNum").GetComponent<TextMesh>().text=strGoldNum.Substring(32);
		nQuestionIdex++;
		mLSJ_ServerControl_All.SendMsg(21015);
		fQuestionMoveCount=0;
		fQuestionMovePatch=0.1f;
		nQuestionMoveIdx=0;
		nShowAnswerIndex=0;
		fShowAnswerAngel=0;
		nSelectAnswerIdx=0;

		fStartTime=Time.time;
	}
	void Control()
	{
		if(fSingleStartTime>=0)
		{
			if(nCase==3||nCase==8||nCase==9||nCase==10)
			{
				MoveTimeWithSingleQuestion();
			}
		}
		switch(nCase)
		{
		case 15:
		{
			
		}
		break;
		case 0:
		{

			mLSJ_ServerControl_All.SendMsg(21014);
			nCase=15;
		}
		break;
		case 1:
		{
			QuestionMoveIn();
		}
		break;
		case 2:
		{
			ShowAnswer();
		}
		break;
		case 3:
		{
			KeyControl();
		}
		break;
		case 4:
		{
			CorrectEffect();
		}
		break;
		case 5:
		{
			ErroeEffect();
		}
		break;
		case 6:
		{
			QuestionMoveOut();
		}
		break;
		case 7:
		{
			if(asPPP[8].isPlaying&&FW_SettingScript.bSound)
			{
				asPPP[8].Stop();
			}
			GameObject.Find("Property0").renderer.enabled=false;
			GameObject.Find("Property1").renderer.enabled=false;
			nQuestionIdex++;
			nSelectAnswerIdx=0;
			nCase=15;
			mLSJ_ServerControl_All.SendMsg(21015);
		}
		break;
		case 8:
		{
			ChangeToProperty();
		}
		break;
		case 9:
		{
			ChangeToAnswer();
		}
		break;
		case 10:
		{
			PropertyControl();
		}
		break;
		case 11:
		{
			mLSJ_ServerControl_All.SendMsg(21107);
			if(nWrongNum==0)
			{
				FW_ScoreScript.m_nStarNum=3f;
			}
			else
			{
				FW_ScoreScript.m_nStarNum=0f;
			}
			FW_ScoreScript.m_fPerExperience=fPerExperience;
			FW_ScoreScript.m_nPersonLevel=nPersonLevel;
			FW_ScoreScript.m_strPersonName=GameObject.Find("personName").GetComponent<TextMesh>().text;
			FW_ScoreScript.m_nHeadID=nHeadid;
			FW_ScoreScript.m_nGold=int.Parse(GameObject.Find("GoldNum").GetComponent<TextMesh>().text);
			FW_ScoreScript.m_nIndexType=2;
			GARLENOR_tools.nameCurentScene = "FW_ScoreScene";
			Application.LoadLevel("FW_ScoreScene");
		}
		break;
		}
	}
	void KeyControl()
	{

		if(FW_WordSources.IsEnter())
		{
			string tStr=string.Empty;
			if(GameObject.Find("Answer"+nSelectAnswerIdx+"0").GetComponent<TextMesh>().text.Length>0)
			{
				tStr=GameObject.Find("Answer"+nSelectAnswerIdx+"0").GetComponent<TextMesh>().text;
				tStr+=GameObject.Find("Answer"+nSelectAnswerIdx+"1").GetComponent<TextMesh>().text;
			}
			else
			{
				tStr=GameObject.Find("Answer"+nSelectAnswerIdx+"2").GetComponent<TextMesh>().text;
			}
			if(tStr==alMsg[5].ToString())
			{
				fSingleStartTime=-1;
				nCorrectEffectCase=0;
				fCorrectEfectPatch=0.05f;
				nCase=4;
				if(FW_SettingScript.bSound)
				{
					asPPP[6].Play();
				}
			}
			else if(tStr!=string.Empty)
			{
				nWrongNum++;
				fSingleStartTime=-1;
				nErroeEffectForward=1;
				fErrorY=GameObject.Find("Main Camera").transform.position.y;
				nErroeCount=0;
				nCase=5;
				if(FW_SettingScript.bSound)
				{
					asPPP[7].Play();
				}
			}
			else
			{

			}
		}
		else if(IsUpKey(KeyCode.Escape)==1)
		{
			mLSJ_ServerControl_All.SendMsg(21107);
			GARLENOR_tools.nameCurentScene = "FW_LargeScene";
			Application.LoadLevel("FW_LargeScene");
		}
		
		if(IsUpKey(KeyCode.RightArrow)==1||IsUpKey(KeyCode.LeftArrow)==1)
		{
			if(FW_SettingScript.bSound)
			{
				asPPP[3].Play();
			}
			nSelectAnswerIdx=0;
			fChangeToPropertyAngel=0;
			nCase=8;
		}
		if(IsUpKey(KeyCode.UpArrow)==1)
		{
			if(FW_SettingScript.bSound)
			{
				asPPP[1].Stop();
				asPPP[1].Play();
			}
			if(nSelectAnswerIdx-1<0)
			{
				nSelectAnswerIdx=System.Math.Min(int.Parse(alMsg[4].ToString()), 4)-1;
			}
			else
			{
				nSelectAnswerIdx--;
			}
		}
		else if(IsUpKey(KeyCode.DownArrow)==1)
		{
			if(FW_SettingScript.bSound)
			{
				asPPP[1].Stop();
				asPPP[1].Play();
			}
			if(nSelectAnswerIdx+1>=System.Math.Min(int.Parse(alMsg[4].ToString()), 4))
			{
				nSelectAnswerIdx=0;
			}
			else
			{
				nSelectAnswerIdx++;
			}
		}
		for(int i=0;i<System.Math.Min(int.Parse(alMsg[4].ToString()), 4);i++)
		{
			if(i!=nSelectAnswerIdx)
			{
				GameObject.Find("answer_frame_yellow"+i).renderer.enabled=false;
				GameObject.Find("answer_frame_white"+i).renderer.enabled=true;
			}
			else
			{
				GameObject.Find("answer_frame_yellow"+i).renderer.enabled=true;
				GameObject.Find("answer_frame_white"+i).renderer.enabled=false;
			}
		}
	}
	public void PerformProperty(string str)
	{
		int maxIndex=int.Parse(alMsg[4].ToString());
		if(maxIndex>4)
		{
			maxIndex=4;
		}
		string tCase=string.Empty;
		tCase=str.Substring(0,1);
		string tStr=str.Substring(1,1);
		if(tStr=="0")
		{
			nSelectAnswerIdx=0;
			fChangeToPropertyAngel=0;
			nCase=9;
		}
		else
		{
			if(tCase=="0")
			{
				if(FW_SettingScript.bSound)
				{
					asPPP[4].Play();
				}
				string tAnswerStr=string.Empty;
				int tGold=int.Parse(GameObject.Find("GoldNum").GetComponent<TextMesh>().text);
				tGold-=10;
				GameObject.Find("GoldNum").GetComponent<TextMesh>().text=tGold.ToString();
				ArrayList tAl=new ArrayList();
				for(int i=0;i<maxIndex;i++)
				{
					if(GameObject.Find("Answer"+i+"0").GetComponent<TextMesh>().text.Length>0)
					{
						tAnswerStr=GameObject.Find("Answer"+i+"0").GetComponent<TextMesh>().text;
						tAnswerStr+=GameObject.Find("Answer"+i+"1").GetComponent<TextMesh>().text;
					}
					else
					{
						tAnswerStr=GameObject.Find("Answer"+i+"2").GetComponent<TextMesh>().text;
					}
					if(tAnswerStr!=string.Empty&&tAnswerStr!=alMsg[5].ToString())
					{
						tAl.Add(i);
					}
				}
				if(tAl.Count>0)
				{
					int tRandom=(int)tAl[Random.Range(0,tAl.Count-1)];
					if(GameObject.Find("Answer"+tRandom+"0").GetComponent<TextMesh>().text.Length>0)
					{
						GameObject.Find("Answer"+tRandom+"0").GetComponent<TextMesh>().text=string.Empty;
						GameObject.Find("Answer"+tRandom+"1").GetComponent<TextMesh>().text=string.Empty;
					}
					else
					{
						string tP=string.Empty;
						GameObject.Find("Answer"+tRandom+"2").GetComponent<TextMesh>().text=tP;
					tAnswerStr=tP;
					}
					
				}
			}	
			else if(tCase=="1")
			{
				if(FW_SettingScript.bSound)
				{
					asPPP[5].Play();
				}
				int tGold=int.Parse(GameObject.Find("GoldNum").GetComponent<TextMesh>().text);
				tGold-=20;
				GameObject.Find("GoldNum").GetComponent<TextMesh>().text=tGold.ToString();
				GameObject.Find("Property0").renderer.enabled=false;
				GameObject.Find("Property1").renderer.enabled=false;
				nCase=6;
				return;
			}
		}
		nSelectAnswerIdx=0;
		fChangeToPropertyAngel=0;
		nCase=9;
	}
	void PropertyControl()
	{
		if(FW_WordSources.IsEnter())
		{
			if(nHavePropertyNum>0)
			{
				nHavePropertyNum--;
				nCase=15;
				mLSJ_ServerControl_All.SendMsg(21025,GARLENOR_tools.userID+nSelectAnswerIdx.ToString());
			}
			else
			{
				if(FW_SettingScript.bSound)
				{
					asPPP[7].Play();
				}
				//道具不足无法使用道具
			}
		}
		else if(IsUpKey(KeyCode.Escape)==1)
		{
			mLSJ_ServerControl_All.SendMsg(21107);
			GARLENOR_tools.nameCurentScene = "FW_LargeScene";
			Application.LoadLevel("FW_LargeScene");
		}
		
		if(IsUpKey(KeyCode.RightArrow)==1||IsUpKey(KeyCode.LeftArrow)==1)
		{
			if(FW_SettingScript.bSound)
			{
				asPPP[3].Play();
			}
			nSelectAnswerIdx=0;
			fChangeToPropertyAngel=0;
			nCase=9;
		}
		
		if(IsUpKey(KeyCode.UpArrow)==1)
		{
			if(FW_SettingScript.bSound)
			{
				asPPP[1].Stop();
				asPPP[1].Play();
			}
			if(nSelectAnswerIdx-1<0)
			{
				nSelectAnswerIdx=1;
			}
			else
			{
				nSelectAnswerIdx--;
			}
		}
		else if(IsUpKey(KeyCode.DownArrow)==1)
		{
			if(FW_SettingScript.bSound)
			{
				asPPP[1].Stop();
				asPPP[1].Play();
			}
			if(nSelectAnswerIdx+1>=2)
			{
				nSelectAnswerIdx=0;
			}
			else
			{
				nSelectAnswerIdx++;
			}
		}
		for(int i=0;i<2;i++)
		{
			if(i!=nSelectAnswerIdx)
			{
				GameObject.Find("answer_frame_yellow"+i).renderer.enabled=false;
				GameObject.Find("answer_frame_white"+i).renderer.enabled=true;
			}
			else
			{
				GameObject.Find("answer_frame_yellow"+i).renderer.enabled=true;
				GameObject.Find("answer_frame_white"+i).renderer.enabled=false;
			}
		}
	}
	float fQuestionMoveCount;
	float fQuestionMovePatch=0.1f;
	int nQuestionMoveIdx;
	int nClockForward=1;
	void ChangeToProperty()
	{
		if(fChangeToPropertyAngel<1f)
		{
			for(int i=0;i<4;i++)
			{
				GameObject tG=GameObject.Find("answer_frame_grey"+i);
				Quaternion tQ=tG.transform.localRotation;
				fChangeToPropertyAngel+=0.05f;
				tQ.x=fChangeToPropertyAngel;
				tG.transform.localRotation=tQ;
				tG=GameObject.Find("answer_frame_white"+i);
				tQ=tG.transform.localRotation;
				tQ.x=fChangeToPropertyAngel;
				tG.transform.localRotation=tQ;
				tG=GameObject.Find("answer_frame_yellow"+i);
				tQ=tG.transform.localRotation;
				tQ.x=fChangeToPropertyAngel;
				tG.transform.localRotation=tQ;
				if(fChangeToPropertyAngel>0.5f)
				{
					GameObject.Find("Answer"+i+"0").renderer.enabled=false;
					GameObject.Find("Answer"+i+"1").renderer.enabled=false;
					GameObject.Find("Answer"+i+"2").renderer.enabled=false;
					if(i<2)
					{
						GameObject.Find("answer_frame_grey"+i).renderer.enabled=false;
						GameObject.Find("answer_frame_yellow"+i).renderer.enabled=false;
						GameObject.Find("answer_frame_white"+i).renderer.enabled=true;
					}
					else
					{
						GameObject.Find("answer_frame_grey"+i).renderer.enabled=true;
						GameObject.Find("answer_frame_yellow"+i).renderer.enabled=false;
						GameObject.Find("answer_frame_white"+i).renderer.enabled=false;
					}
					GameObject.Find("Property0").renderer.enabled=true;
					GameObject.Find("Property1").renderer.enabled=true;
				}
			}
		}
		else
		{
			for(int i=0;i<4;i++)
			{
				GameObject tG=GameObject.Find("answer_frame_grey"+i);
				Quaternion tQ=tG.transform.localRotation;
				tQ.x=0;
				tG.transform.localRotation=tQ;
				tG=GameObject.Find("answer_frame_white"+i);
				tQ=tG.transform.localRotation;
				tQ.x=0;
				tG.transform.localRotation=tQ;
				tG=GameObject.Find("answer_frame_yellow"+i);
				tQ=tG.transform.localRotation;
				tQ.x=0;
				tG.transform.localRotation=tQ;
			}
			ShowGameObject(GameObject.Find("item_rest"));
			if(nHavePropertyNum==0)
			{
				GameObject.Find("item_rest_0").renderer.enabled=true;
			}
			else
			{
				GameObject.Find("item_rest_0").renderer.enabled=false;
			}
			if(nHavePropertyNum==1)
			{
				GameObject.Find("item_rest_1").renderer.enabled=true;
			}
			else
			{
				GameObject.Find("item_rest_1").renderer.enabled=false;
			}
			if(nHavePropertyNum==2)
			{
				GameObject.Find("item_rest_2").renderer.enabled=true;
			}
			else
			{
				GameObject.Find("item_rest_2").renderer.enabled=false;
			}
			if(nHavePropertyNum==3)
			{
				GameObject.Find("item_rest_3").renderer.enabled=true;
			}
			else
			{
				GameObject.Find("item_rest_3").renderer.enabled=false;
			}
			nSelectAnswerIdx=0;
			nCase=10;
		}
	}
	void ChangeToAnswer()
	{
		if(fChangeToPropertyAngel<1f)
		{
			for(int i=0;i<4;i++)
			{
				GameObject tG=GameObject.Find("answer_frame_grey"+i);
				Quaternion tQ=tG.transform.localRotation;
				fChangeToPropertyAngel+=0.05f;
				tQ.x=fChangeToPropertyAngel;
				tG.transform.localRotation=tQ;
				tG=GameObject.Find("answer_frame_white"+i);
				tQ=tG.transform.localRotation;
				tQ.x=fChangeToPropertyAngel;
				tG.transform.localRotation=tQ;
				tG=GameObject.Find("answer_frame_yellow"+i);
				tQ=tG.transform.localRotation;
				tQ.x=fChangeToPropertyAngel;
				tG.transform.localRotation=tQ;
				if(fChangeToPropertyAngel>0.5f)
				{

					if(i<int.Parse(alMsg[4].ToString()))
					{
						if(GameObject.Find("Answer"+i+"0").GetComponent<TextMesh>().text.Length>0)
						{
							GameObject.Find("Answer"+i+"0").renderer.enabled=true;
						}
						if(GameObject.Find("Answer"+i+"1").GetComponent<TextMesh>().text.Length>0)
						{
							GameObject.Find("Answer"+i+"1").renderer.enabled=true;
						}
						if(GameObject.Find("Answer"+i+"2").GetComponent<TextMesh>().text.Length>0)
						{
							GameObject.Find("Answer"+i+"2").renderer.enabled=true;
						}
						GameObject.Find("answer_frame_grey"+i).renderer.enabled=false;
						GameObject.Find("answer_frame_yellow"+i).renderer.enabled=false;
						GameObject.Find("answer_frame_white"+i).renderer.enabled=true;
					}
					else
					{
						GameObject.Find("answer_frame_grey"+i).renderer.enabled=true;
						GameObject.Find("answer_frame_yellow"+i).renderer.enabled=false;
						GameObject.Find("answer_frame_white"+i).renderer.enabled=false;
					}
					GameObject.Find("Property0").renderer.enabled=false;
					GameObject.Find("Property1").renderer.enabled=false;
				}
			}
		}
		else
		{
			for(int i=0;i<4;i++)
			{
				GameObject tG=GameObject.Find("answer_frame_grey"+i);
				Quaternion tQ=tG.transform.localRotation;
				tQ.x=0;
				tG.transform.localRotation=tQ;
				tG=GameObject.Find("answer_frame_white"+i);
				tQ=tG.transform.localRotation;
				tQ.x=0;
				tG.transform.localRotation=tQ;
				tG=GameObject.Find("answer_frame_yellow"+i);
				tQ=tG.transform.localRotation;
				tQ.x=0;
				tG.transform.localRotation=tQ;
			}
			HideGameObject(GameObject.Find("item_rest"));
			nSelectAnswerIdx=0;
			nCase=3;
		}
	}
	void ErroeEffect()
	{
		if(asPPP[8].isPlaying&&FW_SettingScript.bSound)
		{
			asPPP[8].Stop();
		}
		if(nErroeCount<40)
		{
			if(nErroeCount%8==0)
			{
				if(GameObject.Find("wrong").renderer.enabled)
				{
					GameObject.Find("wrong").renderer.enabled=false;
				}
				else
				{
					GameObject.Find("wrong").renderer.enabled=true;
				}
			}
			GameObject temGame=GameObject.Find("Main Camera");
			Vector3 temVector=temGame.transform.position;
			temVector.y+=0.05f*nErroeEffectForward;
			if(nErroeEffectForward==1)
			{
				if(temVector.y>fErrorY+0.1f)
				{
					nErroeEffectForward=-1;
				}
			}
			else
			{
				if(temVector.y<fErrorY-0.1f)
				{
					nErroeEffectForward=1;
				}
			}
			temGame.transform.position=temVector;
			nErroeCount++;
		}
		else
		{
			Debug.Log("TTTTT1"+nWrongNum);
			GameObject.Find("wrong").renderer.enabled=false;
			GameObject temGame=GameObject.Find("Main Camera");
			Vector3 temVector=temGame.transform.position;
			temVector.y=fErrorY;
			temGame.transform.position=temVector;
			fQuestionMoveCount=0;
			nQuestionMoveIdx=0;
						temGame=GameObject.Find("time3");
			temVector=temGame.transform.position;
			temVector.x=(5.850672f);
			temGame.transform.position=temVector;
			if(nWrongNum>=1)
			{
				Debug.Log("TTTTT"+nWrongNum);
				nCase=11;
			}
			else
			{
				Debug.Log("TTTTT");
				nCase=6;
			}
		}
	}
	void CorrectEffect()
	{
		if(asPPP[8].isPlaying&&FW_SettingScript.bSound)
		{
			asPPP[8].Stop();
		}
		GameObject temGame=GameObject.Find("correct");
		Vector3 temVector=temGame.transform.localScale;
		temGame.renderer.enabled=true;
		if(nCorrectEffectCase==0)
		{
			temVector=temGame.transform.localScale;
			if(temVector.x>0.5f)
			{
				temVector.x-=fCorrectEfectPatch;
				temVector.y-=fCorrectEfectPatch;
			}
			else
			{
				nCorrectEffectCase=1;
			}
		}
		else if(nCorrectEffectCase==1)
		{
			temVector=temGame.transform.localScale;
			if(temVector.x<1f)
			{
				temVector.x+=fCorrectEfectPatch;
				temVector.y+=fCorrectEfectPatch;
			}
			else
			{
				nCorrectEffectCase=2;
			}
		}
		else if(nCorrectEffectCase==2)
		{
			temVector=temGame.transform.localScale;
			if(temVector.x>0.5f)
			{
				temVector.x-=fCorrectEfectPatch;
				temVector.y-=fCorrectEfectPatch;
			}
			else
			{
				nCorrectEffectCase=3;
			}
		}
		else if(nCorrectEffectCase==3)
		{
			temVector=temGame.transform.localScale;
			if(temVector.x<1f)
			{
				temVector.x+=fCorrectEfectPatch;
				temVector.y+=fCorrectEfectPatch;
			}
			else
			{
				temGame.renderer.enabled=false;
				fQuestionMoveCount=0;
				nQuestionMoveIdx=0;
				nCase=6;
			}
		}
		temGame.transform.localScale=temVector;
	}
	void ShowAnswer()
	{
		if(nShowAnswerIndex<System.Math.Min(int.Parse(alMsg[4].ToString()), 4))
		{
			if(fShowAnswerAngel<1f)
			{
				GameObject tG=GameObject.Find("answer_frame_grey"+nShowAnswerIndex);
				Quaternion tQ=tG.transform.localRotation;
				fShowAnswerAngel+=0.05f;
				tQ.x=fShowAnswerAngel;
				tG.transform.localRotation=tQ;
				tG=GameObject.Find("answer_frame_white"+nShowAnswerIndex);
				tQ=tG.transform.localRotation;
				tQ.x=fShowAnswerAngel;
				tG.transform.localRotation=tQ;
				if(fShowAnswerAngel>0.5f)
				{
					if(GameObject.Find("Answer"+nShowAnswerIndex+"0").GetComponent<TextMesh>().text.Length>0)
					{
						GameObject.Find("Answer"+nShowAnswerIndex+"0").renderer.enabled=true;
					}
					else
					{
						GameObject.Find("Answer"+nShowAnswerIndex+"0").renderer.enabled=false;
					}
					if(GameObject.Find("Answer"+nShowAnswerIndex+"1").GetComponent<TextMesh>().text.Length>0)
					{
						GameObject.Find("Answer"+nShowAnswerIndex+"1").renderer.enabled=true;
					}
					else
					{
						GameObject.Find("Answer"+nShowAnswerIndex+"1").renderer.enabled=false;
					}
					if(GameObject.Find("Answer"+nShowAnswerIndex+"2").GetComponent<TextMesh>().text.Length>0)
					{
						GameObject.Find("Answer"+nShowAnswerIndex+"2").renderer.enabled=true;
					}
					else
					{
						GameObject.Find("Answer"+nShowAnswerIndex+"2").renderer.enabled=false;
					}
					GameObject.Find("answer_frame_grey"+nShowAnswerIndex).renderer.enabled=false;
					GameObject.Find("answer_frame_white"+nShowAnswerIndex).renderer.enabled=true;
				}
			}
			else
			{
				GameObject tG=GameObject.Find("answer_frame_grey"+nShowAnswerIndex);
				Quaternion tQ=tG.transform.localRotation;
				tQ.x=0;
				tG.transform.localRotation=tQ;
				tG=GameObject.Find("answer_frame_white"+nShowAnswerIndex);
				tQ=tG.transform.localRotation;
				tQ.x=0;
				tG.transform.localRotation=tQ;
				fShowAnswerAngel=0;
				nShowAnswerIndex++;
			}
		}
		else
		{
			fSingleStartTime=Time.time;
			nCase=3;
		}
	}
	void QuestionMoveOut()
	{
		string tStr=alMsg[1].ToString();
		if(tStr.Length>64)
		{
			tStr=tStr.Substring(0,64);
		}
		int tIndexCount=tStr.Length/16+(tStr.Length%16==0?0:1)+1;
		if(fQuestionMoveCount<4.5)
		{

			GameObject tGO=GameObject.Find("QuestionTitle"+nQuestionMoveIdx);
			Vector3 tVector=tGO.transform.position;
			tVector.x-=fQuestionMovePatch;
			fQuestionMoveCount+=fQuestionMovePatch;
			tGO.transform.position=tVector;
		}
		else
		{
			if(nQuestionMoveIdx+1<tIndexCount)
			{
				fQuestionMoveCount=0;
				nQuestionMoveIdx++;
			}
			else
			{
				for(int i=0;i<tIndexCount;i++)
				{
					GameObject gameObject=GameObject.Find("QuestionTitle"+i);
					gameObject.GetComponent<TextMesh>().text=string.Empty;
					Vector3 vector=gameObject.transform.position;
					if(i==0)
					{
						vector.x=-3.616342f;
					}
					else
					{
						vector.x=-3.55023f;
					}
					gameObject.transform.position=vector;
				}
				for(int i=0;i<4;i++)
				{
					GameObject.Find("Answer"+i+"0").GetComponent<TextMesh>().text=string.Empty;
					GameObject.Find("Answer"+i+"1").GetComponent<TextMesh>().text=string.Empty;
					GameObject.Find("Answer"+i+"2").GetComponent<TextMesh>().text=string.Empty;
					GameObject.Find("answer_frame_grey"+i).renderer.enabled=true;
					GameObject.Find("answer_frame_white"+i).renderer.enabled=false;
					GameObject.Find("answer_frame_yellow"+i).renderer.enabled=false;
				}
				nCase=7;
			}
		}
	}
	void QuestionMoveIn()
	{
		string tStr=alMsg[1].ToString();
		if(tStr.Length>64)
		{
			tStr=tStr.Substring(0,64);
		}
		int tIndexCount=tStr.Length/16+(tStr.Length%16==0?0:1)+1;
		if(fQuestionMoveCount<4.5)
		{
			
			GameObject tGO=GameObject.Find("QuestionTitle"+nQuestionMoveIdx);
			Vector3 tVector=tGO.transform.position;
			tVector.x-=fQuestionMovePatch;
			fQuestionMoveCount+=fQuestionMovePatch;
			tGO.transform.position=tVector;
		}
		else
		{
			if(nQuestionMoveIdx+1<tIndexCount)
			{
				fQuestionMoveCount=0;
				nQuestionMoveIdx++;
				if(FW_SettingScript.bSound)
				{
					asPPP[2].Play();
				}
			}
			else
			{
				nShowAnswerIndex=0;
				fShowAnswerAngel=0;
				nCase=2;
			}
		}
	}
	void MoveTimeWithSingleQuestion()
	{
		float fNowTime=Time.fixedTime-fSingleStartTime;
		float fCount=(fNowTime/10);
		if(1-fCount>0.3f)
		{
			ShowGameObject(GameObject.Find("time1"));
			ShowGameObject(GameObject.Find("time3"));
			HideGameObject(GameObject.Find("time1_red"));
			HideGameObject(GameObject.Find("time3_red"));
			HideGameObject(GameObject.Find("time1_red1"));
			HideGameObject(GameObject.Find("time3_red1"));
			GameObject tGO=GameObject.Find("time3");
			Vector3 tVector=tGO.transform.position;
			tVector.x=(5.850672f)-fCount*6.5f;
			tGO.transform.position=tVector;
		}
		else if(1-fCount>0.003f)
		{
			if(!asPPP[8].isPlaying&&FW_SettingScript.bSound)
			{
				asPPP[8].Play();
			}
			HideGameObject(GameObject.Find("time1"));
			HideGameObject(GameObject.Find("time3"));
			if(nClockForward==1)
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
			GameObject tGO=GameObject.Find("time3_red");
			Vector3 tVector=tGO.transform.position;
			tVector.x=(5.850672f)-fCount*6.5f;
			tGO.transform.position=tVector;
			tGO=GameObject.Find("time3_red1");
			tGO.transform.position=tVector;
			tGO=GameObject.Find("alarm");
			tVector=tGO.transform.position;
			if(tVector.x<-1.29f)
			{
				nClockForward=1;
			}
			else if(tVector.x>-1.25f)
			{
				nClockForward=-1;
			}
			tVector.x+=0.01f*nClockForward;
			tGO.transform.position=tVector;
		}
		else if(1-fCount<=0)
		{
			Debug.Log("跳转显示错误叉叉");
			nWrongNum++;
			nErroeEffectForward=1;
			fErrorY=GameObject.Find("Main Camera").transform.position.y;
			nErroeCount=0;
			fSingleStartTime=-1;
			nCase=5;
			if(FW_SettingScript.bSound)
			{
				asPPP[7].Play();
			}
		}
	}
	void MoveTime()
	{
		float fNowTime=Time.fixedTime-fStartTime;
		float fCount=(fNowTime/120);
		if(fNowTime<=120)
		{
			GameObject.Find("timeMinuteLabel").GetComponent<TextMesh>().text=((int)(2-fNowTime/60)).ToString();
			string str;
			if(60-fNowTime%60<10)
			{
				str="0"+((int)(60-fNowTime%60));
			}
			else
			{
				str=((int)(60-fNowTime%60)).ToString();
			}
			GameObject.Find("timeSecondLabel").GetComponent<TextMesh>().text=str;
		}
		if(1-fCount<=0)
		{
			Debug.Log(fCount);
			nCase=11;
		}
	}
	
	
	static void ShowLevel()
	{
		
		
		
		for(int i=0;i<GARLENOR_LevelExs.strLevelNeed.Length;i++)
		{
			if(GARLENOR_tools.ExperienceNum<GARLENOR_LevelExs.strLevelTotal[i])
			{
				nPersonLevel=i;
				break;
			}
		}
		if(nPersonLevel<GARLENOR_LevelExs.strLevelTotal.Length)
		{
			nPersonLevel++;
		}
		else nPersonLevel=GARLENOR_LevelExs.strLevelTotal.Length;
		if(nPersonLevel==1)
		{
			fPerExperience=GARLENOR_tools.ExperienceNum*1.0f/GARLENOR_LevelExs.strLevelNeed[(int)nPersonLevel-1];
		}
		else
		{
			fPerExperience=(GARLENOR_tools.ExperienceNum-GARLENOR_LevelExs.strLevelTotal[(int)nPersonLevel-2])*1.0f/GARLENOR_LevelExs.strLevelNeed[(int)nPersonLevel-1];
		}
	}
	public int IsUpKey(KeyCode key)
	{
		if(Input.GetKeyUp(key))
		{
			return 1;
		}
		else
		{
			return 0;
		}
	}
	public int IsDownKey(KeyCode key)
	{
		if(Input.GetKeyDown(key))
		{
			return 1;
		}
		else
		{
			return 0;
		}
	}
	public int IsUpBtn(GameObject obj)
	{
		if(Input.GetMouseButtonUp(0))
		{
			Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
			RaycastHit[] hits=Physics.RaycastAll (ray,30);
			if(hits.Length!=0)
			{
				for(int i=0;i<hits.Length;i++)
				{
					if(hits[i].collider.name==obj.name)
					{
						return 2;
					}
				}
			}
			return 1;
		}
		return 0;
	}
	public  int IsDownBtn(GameObject obj)
	{
		if(Input.GetMouseButtonDown(0))
		{
			Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
			RaycastHit[] hits=Physics.RaycastAll (ray,30);
			if(hits.Length!=0)
			{

				for(int i=0;i<hits.Length;i++)
				{

					if(hits[i].collider.name==obj.name)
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
		if(obj.transform.renderer!=null)
		{
			obj.transform.renderer.enabled=false;
		}
		for(int i=0;i<obj.transform.childCount;i++)
		{
			HideGameObject(obj.transform.GetChild(i).gameObject);
		}
	}
	public void ShowGameObject(GameObject obj)
	{
		if(obj.transform.renderer!=null)
		{
			obj.transform.renderer.enabled=true;
		}
		for(int i=0;i<obj.transform.childCount;i++)
		{
			ShowGameObject(obj.transform.GetChild(i).gameObject);
		}
	}
}

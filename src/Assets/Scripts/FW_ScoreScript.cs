using UnityEngine;
using LitJson;

public class FW_ScoreScript : MonoBehaviour {
	public static int m_nHeadID;
	public static int m_nGold;
	public static float m_fPerExperience = 0.5f;
	public static int m_nPersonLevel = 14;
	public static string m_strPersonName = GARLENOR_tools.userName;
	public static float m_nStarNum = 0.5f;
	public static int m_nIndexType = 0;
	private Sprite[] headIcon;
	private int nBaseScore = 10;
	private int nCase;								//状态序号
	private WWW www;
	private int nIdxSelect;
	private AudioSource[] asPPP;
	private int nOldLevel;
	private float nAddExp;
	private int nWebStar = 3;
	private GARLENOR_ServerControl_All mGARLENOR_ServerControl_All;
	public GameObject connectServerFailedPrefab;
	public GameObject connectServerFailedObj;
	/// Use this for initialization
	void Start () {
		asPPP = GetComponents<AudioSource> ();
		m_nHeadID = System.Int32.Parse (GARLENOR_tools.userHeadID);
		GARLENOR_tools.userMoney = m_nGold.ToString ();
		mGARLENOR_ServerControl_All = GARLENOR_tools.GetInstance ();
		www = new WWW (GARLENOR_tools.allStrWWW + "user.php?action=getUserById&userId="+GARLENOR_tools.userID);
		GameObject.Find("1st_complete").renderer.enabled = true;
		GameObject.Find("QANum_Label").GetComponent<TextMesh>().text = "";
		Init();
		nIdxSelect = 0;
		nCase = 0;
	}
	
	// Update is called once per frame
	void Update () {
		mGARLENOR_ServerControl_All.reConnect (ref mGARLENOR_ServerControl_All, ref connectServerFailedObj);
		if (mGARLENOR_ServerControl_All != null) {
			mGARLENOR_ServerControl_All.peer.Service ();
		}

		if(GARLENOR_tools.boolDialog_Show())
			return;
		
		switch(nCase)
		{
		case 0:
			if (www.isDone == true && www.error == null)
			{
				JsonData[] json = JsonMapper.ToObject<JsonData[]>(www.text);
				if (System.Int32.Parse(json[0]["ACTstage"+m_nIndexType.ToString()].ToString()) >= 0)
					nWebStar = System.Int32.Parse(json[0]["ACTstage"+m_nIndexType.ToString()].ToString());
				else
					nWebStar = 3;
				nCase ++;
			}
			else if (www.error != null)
			{	
				nWebStar = 3;
				nCase ++;
				
			}
			break;
		case 1:
			Debug.Log("m_nStarNum = "+m_nStarNum);
			if (nWebStar < m_nStarNum)
			{
				www = new WWW (GARLENOR_tools.allStrWWW + "user.php?action=updateAct&stage=ACTstage"+m_nIndexType.ToString()+"&userId="+GARLENOR_tools.userID+"&star="+m_nStarNum.ToString());
				nCase ++;
			}
			else
			{
				GameObject.Find("QANum_Label").renderer.enabled = false;
				GameObject.Find("GoldSum_Label").GetComponent<TextMesh>().text = "+ "+ (nBaseScore*(m_nStarNum+1)*0.5f).ToString();
				nAddExp = nBaseScore*(m_nStarNum+1)*0.5f;
				nCase = 3;
			}
			break;
		case 2:
			if (www.isDone == true)
			{
				if (m_nStarNum == 3)
				{
					Debug.Log("TTTTTT");
					GameObject.Find("QANum_Label").renderer.enabled = true;
					GameObject.Find("QANum_Label").transform.localScale = new Vector3(2, 2, 2);
					GameObject.Find("QANum_Label").GetComponent<TextMesh>().text = "+ 50";
					GameObject.Find("GoldSum_Label").GetComponent<TextMesh>().text = "+ "+ (nBaseScore*(m_nStarNum+1)*0.5f).ToString();
					nAddExp = 50+nBaseScore*(m_nStarNum+1)*0.5f;
				}
				else
				{
					GameObject.Find("QANum_Label").renderer.enabled = false;
					GameObject.Find("GoldSum_Label").GetComponent<TextMesh>().text = "+ "+ (nBaseScore*(m_nStarNum+1)*0.5f).ToString();
					nAddExp = nBaseScore*(m_nStarNum+1)*0.5f;
				}
				
				www = new WWW (GARLENOR_tools.allStrWWW + "user.php?action=updateExperience&experience=experience&value="+(nBaseScore+nAddExp).ToString()+"&userId="+GARLENOR_tools.userID);
				nAddExp += nBaseScore;
				if (FW_SettingScript.bSound)
					asPPP[4].Play();
				nCase ++;
				
			}
			else if (www.error != null)
			{
				if (m_nStarNum == 3)
				{
					Debug.Log("TTTTTT");
					GameObject.Find("QANum_Label").renderer.enabled = true;
					GameObject.Find("QANum_Label").transform.localScale = new Vector3(2, 2, 2);
					GameObject.Find("QANum_Label").GetComponent<TextMesh>().text = "+ 50";
					GameObject.Find("GoldSum_Label").GetComponent<TextMesh>().text = "+ "+ (nBaseScore*(m_nStarNum+1)*0.5f).ToString();
					nAddExp = 50+nBaseScore*(m_nStarNum+1)*0.5f;
				}
				else
				{
					GameObject.Find("QANum_Label").renderer.enabled = false;
					GameObject.Find("GoldSum_Label").GetComponent<TextMesh>().text = "+ "+ (nBaseScore*(m_nStarNum+1)*0.5f).ToString();
					nAddExp = nBaseScore*(m_nStarNum+1)*0.5f;
				}
				www = new WWW (GARLENOR_tools.allStrWWW + "user.php?action=updateExperience&experience=experience&value="+(nBaseScore+nBaseScore*(m_nStarNum+1)*0.5f).ToString()+"&userId="+GARLENOR_tools.userID);
				if (FW_SettingScript.bSound)
					asPPP[4].Play();
				nAddExp += nBaseScore;

				nCase ++;
			}
			break;
		case 3:
			ShowFont();
			nOldLevel = m_nPersonLevel;
			break;
		case 4:
			Control();
			break;
		case 5:
			if (asPPP[3].isPlaying == false)
			{
				if (nIdxSelect == 0)
				{
					if (FW_ChoiceChildPacketScript.m_stringPacketType == "normal") {
						switch (m_nIndexType) {
						case 0:
							FW_LargeScript.nIndex = 0;
							GARLENOR_tools.nameCurentScene = "FW_LargeInMinuteScene";
							Application.LoadLevel("FW_LargeInMinuteScene");
							break;
						case 1:
							FW_LargeScript.nIndex = 1;
							GARLENOR_tools.nameCurentScene = "FW_LargeInLessLostScene";
							Application.LoadLevel("FW_LargeInLessLostScene");
							break;
						case 2:
							FW_LargeScript.nIndex = 2;
							GARLENOR_tools.nameCurentScene = "FW_LargeInPatchPatchHeartScene";
							Application.LoadLevel("FW_LargeInPatchPatchHeartScene");
							break;
						case 3:
							FW_LargeScript.nIndex = 3;
							GARLENOR_tools.nameCurentScene = "FW_LargeInHeartShotScene";
							Application.LoadLevel("FW_LargeInHeartShotScene");
							break;
						}
					}
					else if (FW_ChoiceChildPacketScript.m_stringPacketType == "picture") {
						switch (m_nIndexType) {
						case 0:
							break;
						case 1:
							break;
						case 2:
							break;
						case 3:
							break;
						}
					}
					else if (FW_ChoiceChildPacketScript.m_stringPacketType == "music") {
						switch (m_nIndexType) {
						case 0:
							break;
						case 1:
							break;
						case 2:
							break;
						case 3:
							break;
						}
					}
				}
				else
				{
					GARLENOR_tools.nameCurentScene = "FW_LargeScene";
					Application.LoadLevel("FW_LargeScene");					
				}
			}
			break;
		case 20:
			if (nAddExp > 0)
			{
				CalcLevel(1);
				nAddExp --;
			}
			else if (nOldLevel < m_nPersonLevel)
			{
				asPPP[5].Play();
				nCase = 21;
			}
			else
			{
				nCase = 4;
			}
			break;
		case 21:
			if (GameObject.Find("LV_star").transform.localScale.x < 1.5)
			{
				Vector3 v = GameObject.Find("LV_star").transform.localScale;
				v.x += 0.05f;
				v.y += 0.05f;
				GameObject.Find("LV_star").transform.localScale = v;
				
				v = GameObject.Find("LV_Label").transform.localScale;
				v.x += 0.05f;
				v.y += 0.05f;
				GameObject.Find("LV_Label").transform.localScale = v;
			}
			else
			{
				nCase = 22;
			}
			break;
		case 22:
			if (GameObject.Find("LV_star").transform.localScale.x > 1)
			{
				Vector3 v = GameObject.Find("LV_star").transform.localScale;
				v.x -= 0.05f;
				v.y -= 0.05f;
				GameObject.Find("LV_star").transform.localScale = v;
				
				v = GameObject.Find("LV_Label").transform.localScale;
				v.x -= 0.05f;
				v.y -= 0.05f;
				GameObject.Find("LV_Label").transform.localScale = v;
			}
			else
			{
				nCase = 4;
			}
			break;
		}

		if(mGARLENOR_ServerControl_All != null)
		{
			mGARLENOR_ServerControl_All.peer.Service();
		}
		
		mGARLENOR_ServerControl_All.reConnect (ref mGARLENOR_ServerControl_All, ref connectServerFailedObj);
	}
	
	//控制
	void Control()
	{
		if(FW_WordSources.IsEnter())
		{
			if(FW_SettingScript.bSound)
			{
				asPPP[3].Play();
			}
			nCase = 5;
		}
		else if (IsUpKey(KeyCode.Escape) == 1) {
			GARLENOR_tools.nameCurentScene = "FW_LargeScene";
			Application.LoadLevel("FW_LargeScene");
		}
		if (IsUpKey(KeyCode.LeftArrow) == 1 || IsUpKey(KeyCode.RightArrow) == 1)
		{
			if (FW_SettingScript.bSound)
			{
				asPPP[2].Stop();
				asPPP[2].Play();
			}
			
			if (nIdxSelect == 0)
			{
				nIdxSelect = 1;
			}
			else
			{
				nIdxSelect = 0;
			}
		}
		
		//外围
		if (nIdxSelect == 0)
		{
			GameObject.Find("again_normal").renderer.enabled = false;
			GameObject.Find("again_click").renderer.enabled = true;
			
			GameObject.Find("back_normal").renderer.enabled = true;
			GameObject.Find("back_click").renderer.enabled = false;
		}
		else if (nIdxSelect == 1)
		{
			GameObject.Find("again_normal").renderer.enabled = true;
			GameObject.Find("again_click").renderer.enabled = false;
			
			GameObject.Find("back_normal").renderer.enabled = false;
			GameObject.Find("back_click").renderer.enabled = true;
		}
	}
	
	//计算等级
	void CalcLevel(int nExperince)
	{
		GARLENOR_tools.ExperienceNum += nExperince;
		for (int i = 0; i < GARLENOR_LevelExs.strLevelNeed.Length; i ++)
		{
			if (GARLENOR_tools.ExperienceNum < GARLENOR_LevelExs.strLevelTotal[i])
			{
				m_nPersonLevel = i;
				break;
			}
		}
		if (m_nPersonLevel < GARLENOR_LevelExs.strLevelTotal.Length)
		{
			m_nPersonLevel = m_nPersonLevel + 1;
		}
		else
		{
			m_nPersonLevel = GARLENOR_LevelExs.strLevelTotal.Length;
		}
		//计算标尺
		if (m_nPersonLevel == 1)
		{
			m_fPerExperience = (GARLENOR_tools.ExperienceNum*1.0f/GARLENOR_LevelExs.strLevelNeed[m_nPersonLevel-1]);
		}
		else
		{
			m_fPerExperience = ((GARLENOR_tools.ExperienceNum-GARLENOR_LevelExs.strLevelTotal[m_nPersonLevel-2])*1.0f/GARLENOR_LevelExs.strLevelNeed[m_nPersonLevel-1]);
		}
		Debug.Log(GARLENOR_tools.ExperienceNum+" "+m_fPerExperience);
		
		//标尺
		GameObject go = GameObject.Find("LV_blue");
		Vector3 v = go.transform.position;
		v.x = -3.5f - (1-m_fPerExperience)*1.5f;
		go.transform.position = v;
		//最后显示最新的LV
		GameObject.Find("LV_Label").GetComponent<TextMesh>().text = m_nPersonLevel.ToString();
	}
	
	//显示过程
	void ShowFont()
	{
		Vector3 v;
		
		if (GameObject.Find("QANum_Label").renderer.enabled)
		{
			if (GameObject.Find("QANum_Label").transform.localScale.x > 1)
			{
				GameObject.Find("QANum_Label").renderer.enabled = true;
				v = GameObject.Find("QANum_Label").transform.localScale;
				v.x -= 0.1f;
				v.y -= 0.1f;
				v.z -= 0.1f;
				if (System.Math.Abs(v.x-1)<0.0001 && FW_SettingScript.bSound) asPPP[4].Play();
				GameObject.Find("QANum_Label").transform.localScale = v;
				return;
			}
		}
		if (GameObject.Find("Condition_Label").transform.localScale.x > 1)
		{
			GameObject.Find("Condition_Label").renderer.enabled = true;
			v = GameObject.Find("Condition_Label").transform.localScale;
			v.x -= 0.05f;
			v.y -= 0.05f;
			v.z -= 0.05f;
			if (System.Math.Abs(v.x-1)<0.0001 && FW_SettingScript.bSound) asPPP[4].Play();
			GameObject.Find("Condition_Label").transform.localScale = v;
		}
		else if (GameObject.Find("Experience_Label").transform.localScale.x > 1)
		{
			GameObject.Find("Experience_Label").renderer.enabled = true;
			v = GameObject.Find("Experience_Label").transform.localScale;
			v.x -= 0.05f;
			v.y -= 0.05f;
			v.z -= 0.05f;
			if (System.Math.Abs(v.x-1)<0.0001 && FW_SettingScript.bSound) asPPP[4].Play();
			GameObject.Find("Experience_Label").transform.localScale = v;
		}
		else if (GameObject.Find("GoldSum_Label").transform.localScale.x > 1)
		{
			GameObject.Find("GoldSum_Label").renderer.enabled = true;
			v = GameObject.Find("GoldSum_Label").transform.localScale;
			v.x -= 0.05f;
			v.y -= 0.05f;
			v.z -= 0.05f;
			GameObject.Find("GoldSum_Label").transform.localScale = v;
		}
		else
		{
			nCase = 20;
		}
	}
	
	
	
	//初始化
	private void Init()
	{
		//Load图片资源
		headIcon = Resources.LoadAll<Sprite> ("PersonHead");
		
		//设置头像和名称：比较	name	headpic
		GameObject go = new GameObject ();
		go.AddComponent<SpriteRenderer> ();
		go.GetComponent<SpriteRenderer> ().sprite = headIcon [m_nHeadID];
		go.transform.localScale = new Vector3 (0.38f, 0.38f, 0.38f);
		
		go.transform.position = new Vector3 (-5.31f, 1.72f, 8.0f);
		
		go.name = "PersonHead";
		if (m_strPersonName.Length <= 8)
			GameObject.Find ("PersonName_Label").GetComponent<TextMesh> ().text = m_strPersonName;
		else
			GameObject.Find ("PersonName_Label").GetComponent<TextMesh> ().text = m_strPersonName.Substring (0, 7) + "..";
		go = GameObject.Find ("LV_blue");
		Vector3 v = go.transform.position;
		v.x = v.x - (1 - m_fPerExperience) * 1.5f;
		go.transform.position = v;
		
		GameObject.Find ("LV_Label").GetComponent<TextMesh> ().text = m_nPersonLevel.ToString ();
		GameObject.Find ("Gold_Label").GetComponent<TextMesh> ().text = m_nGold.ToString ();
		GameObject.Find ("Condition_Label").GetComponent<TextMesh> ().text = "x "+((m_nStarNum+1)*0.5f).ToString();
		GameObject.Find("Condition_Label").renderer.enabled = false;
		GameObject.Find("Condition_Label").transform.localScale = new Vector3(2, 2, 2);
		
		GameObject.Find("Experience_Label").GetComponent<TextMesh>().text = nBaseScore.ToString();
		GameObject.Find("Experience_Label").renderer.enabled = false;
		GameObject.Find("Experience_Label").transform.localScale = new Vector3(2, 2, 2);
		
		GameObject.Find("GoldSum_Label").renderer.enabled = false;
		GameObject.Find("GoldSum_Label").transform.localScale = new Vector3(2, 2, 2);
		
		GameObject.Find("again_click").renderer.enabled = false;
		GameObject.Find("again_normal").renderer.enabled = true;
		
		GameObject.Find("back_click").renderer.enabled = false;
		GameObject.Find("back_normal").renderer.enabled = true;
		
		//总输出文字是否显示
		if (m_nStarNum == 3)
		{
			if (FW_SettingScript.bBGMusic)
				asPPP[0].Play();
			GameObject.Find("complete").renderer.enabled = true;
			GameObject.Find("failed").renderer.enabled = false;
		}
		else
		{
			if (FW_SettingScript.bBGMusic)
				asPPP[1].Play();
			GameObject.Find("complete").renderer.enabled = false;
			GameObject.Find("failed").renderer.enabled = true;
		}
		
		for (int i = 0; i < 3; i ++)
		{
			if (i < m_nStarNum-0.5f)
			{
				GameObject.Find("star_data_grey"+i).renderer.enabled = false;
				GameObject.Find("star_data_light"+i).renderer.enabled = true;
			}
			else
			{
				GameObject.Find("star_data_grey"+i).renderer.enabled = true;
				GameObject.Find("star_data_light"+i).renderer.enabled = false;
			}
		}
		
		GameObject.Find("less_lose").renderer.enabled = false;
		GameObject.Find("nervous").renderer.enabled = false;
		GameObject.Find("speed").renderer.enabled = false;
		GameObject.Find("time").renderer.enabled = false;
		switch(m_nIndexType)
		{
		case 0:
			GameObject.Find("time").renderer.enabled = true;
			break;
		case 1:
			GameObject.Find("less_lose").renderer.enabled = true;
			break;
		case 2:
			GameObject.Find("nervous").renderer.enabled = true;
			break;
		case 3:
			GameObject.Find("speed").renderer.enabled = true;
			break;
		}
	}
	
	/////////////////通用函数
	//按键弹起判断
	public int IsUpKey(KeyCode key)
	{
		if(Input.GetKeyUp(key))
		{
			return 1;
		}
		return 0;
	}
	//按键按下判断
	public int IsDownKey(KeyCode key)
	{
		if(Input.GetKeyDown(key))
		{
			return 1;
		}
		return 0;
	}
	//鼠标弹起的判定
	public int IsUpBtn(GameObject obj)
	{
		if(Input.GetMouseButtonUp(0))
		{
			Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);          //从摄像头发出到点击坐标的射线
			RaycastHit[] hits = Physics.RaycastAll(ray, 30);                      //碰撞检测 检测的结果放在一个数组里 射线长30
			
			if(hits.Length!=0)
			{
				for (int i=0; i<hits.Length; i++)
					if (hits[i].collider.name == obj.name)
						return 2;
			}
			return 1;
		}
		return 0;
	}
	//鼠标按下的判定
	public int IsDownBtn(GameObject obj)
	{
		if(Input.GetMouseButtonDown(0))
		{
			Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);        
			RaycastHit[] hits = Physics.RaycastAll(ray, 30);                   
			if(hits.Length!=0)
			{
				for (int i=0; i<hits.Length; i++)
					if (hits[i].collider.name == obj.name)
						return 2;
			}
			return 1;
		}
		return 0;
	}
	//隐藏游戏对象
	public void HideGameObject(GameObject obj)
	{
		if (obj.transform.renderer != null)
			obj.transform.renderer.enabled = false;
		for (int i=0; i<obj.transform.childCount; i++)
			HideGameObject(obj.transform.GetChild(i).gameObject);
	}
	//显示游戏对象
	public void ShowGameObject(GameObject obj)
	{
		if (obj.transform.renderer != null)
			obj.transform.renderer.enabled = true;
		for (int i=0; i<obj.transform.childCount; i++)
			ShowGameObject(obj.transform.GetChild(i).gameObject);
	}
}

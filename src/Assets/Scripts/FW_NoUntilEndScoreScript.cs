using UnityEngine;
using System;
using ExitGames.Client.Photon;
using LitJson;

public class FW_NoUntilEndScoreScript : MonoBehaviour
{
	Sprite[] headIcon;	// the array of head icon
	public static int m_nHeadID;	// the head id
	public static int m_nGold;	// the gold

	public static float m_fPerExperience = 0.5f;	// the perrcent of the experience
	public static int m_nPersonLevel = 14;	// the level of the person
	public static string m_strPersonName = GARLENOR_tools.userName;	// the name of the person

	public static int m_nQuestionNum = 3;	// the num of the question you did
	int nQuestionMaxNum;	// the max num of the question you did

	int nPaiMing = 0;	// the pai ming
	float fTime_Show4;

	int nCase = 0;
	WWW www;	// the www object
	int nIdxSelect;	// the idx of selecting

	AudioSource[] asPPP;	// the audio resources

	// record the old levele of the person
	int nOldLevel;

	// record the time of get http where the thread connect
	float fCountTime;

	// record the control object
	GARLENOR_ServerControl_All mLSJ_ServerControl_All;

	// record the begin time of connecting
	private float connectBeginTime;

	// record can click times
	private float canClick_TimeBegin;

	// record the connect prefab
	public GameObject connectServerFailedPrefab;

	// record the connect instance object
	public GameObject connectServerFailedObj;

	// record the delay times
	int nDialogDelay;

	// Use this for initialization
	void Start ()
	{
		// get the audio source
		asPPP = this.GetComponents<AudioSource> ();

		// get the head id
		m_nHeadID = int.Parse (GARLENOR_tools.userHeadID);

		// set the money of the person
		GARLENOR_tools.userMoney = m_nGold.ToString ();

		// get the server control object
		mLSJ_ServerControl_All = GARLENOR_tools.GetInstance ();

		// get the http connect
		www = new WWW (GARLENOR_tools.allStrWWW + "user.php?action=getAchievement11&packageId=" + FW_ChoiceChildPacketScript.m_strIndexPacketClass + "&userId=" + GARLENOR_tools.userID + "&value=" + m_nQuestionNum.ToString());
		Debug.Log(GARLENOR_tools.allStrWWW + "user.php?action=getAchievement11&packageId=" + FW_ChoiceChildPacketScript.m_strIndexPacketClass + "&userId=" + GARLENOR_tools.userID + "&value=" + m_nQuestionNum.ToString());

		// initial the variable
		Init ();

		// hide the word you surpass your old record
		GameObject.Find ("level_up").renderer.enabled = false;
		GameObject.Find ("new_rec").renderer.enabled = false;
		GameObject.Find ("shine_LV").renderer.enabled = false;
		GameObject.Find ("xuezhan_board_max2").renderer.enabled = false;
		GameObject.Find ("xuezhan_board_max3").renderer.enabled = false;

		// initial the value
		nIdxSelect = 0;
		nCase = 0;

		// check the background music whether set off
		if (FW_SettingScript.bBGMusic == false) {
			asPPP [0].Stop ();
		}

		// get the current time
		fCountTime = Time.time;
	}
	
	// Update is called once per frame
	void Update ()
	{
		// check the connect is lost or not
		mLSJ_ServerControl_All.reConnect (ref mLSJ_ServerControl_All, ref connectServerFailedObj);

		// process periodically
		if (mLSJ_ServerControl_All != null) {
			mLSJ_ServerControl_All.peer.Service();
		}

		// exist the dialog
		if (GARLENOR_tools.boolDialog_Show ()) {
			nDialogDelay = 10;
			return;
		}
		if (nDialogDelay > 0) {
			--nDialogDelay;
			return;
		} 

		switch (nCase) {
		case 0:	// set the value of the question
			if(Time.time - fCountTime > 10.0f)
			{
				// set the value
				nQuestionMaxNum = m_nQuestionNum;
				if(FW_SettingScript.bSound == true)
					asPPP [1].Play();
				nCase = 1;
			}
			else if (www.isDone == true && www.error == null) {	// check the paiming 
				// get the text
				string strJSson = www.text;
				JsonData jsonObject = JsonMapper.ToObject<JsonData>(strJSson);
				nPaiMing = int.Parse(jsonObject["rank"].ToString());
				if(nPaiMing > 0)
					GameObject.Find("PaiMing_Label").GetComponent<TextMesh>().text = nPaiMing.ToString();
				else
					GameObject.Find("PaiMing_Label").GetComponent<TextMesh>().text = string.Empty;

					GameObject.Find("PaiMing_Label").renderer.enabled = false;
					GameObject.Find("PaiMing_Label").transform.localScale = new Vector3(2.0f,2.0f,2.0f);
					if(nPaiMing == -1)
					{
						GameObject.Find("xuezhan_board_max2").renderer.enabled = true;
						GameObject.Find("xuezhan_board_max3").renderer.enabled = false;
					}
					else
					{
						GameObject.Find("xuezhan_board_max2").renderer.enabled = false;
						GameObject.Find("xuezhan_board_max3").renderer.enabled = true;
					}

					if(jsonObject["new"].ToString() == "1")
					{
						nQuestionMaxNum = m_nQuestionNum;
						GameObject.Find("new_rec").transform.localScale = new Vector3(2.0f,2.0f,2.0f);
						
						www = new WWW(GARLENOR_tools.allStrWWW + "user.php?action=updateExperience&experience=experience&value=" + ((int)(( FW_NoUntilEndScoreScript.m_nQuestionNum * (FW_NoUntilEndScoreScript.m_nPersonLevel / 10.0f + 0.9f) + 0.5f))).ToString() + "&userId=" + GARLENOR_tools.userID);
						fCountTime = Time.time;

						nCase = 3;
					}
					else
					{
						www = new WWW(GARLENOR_tools.allStrWWW + "user.php?action=updateExperience&experience=experience&value=" + ((int)(( FW_NoUntilEndScoreScript.m_nQuestionNum * (FW_NoUntilEndScoreScript.m_nPersonLevel / 10.0f + 0.9f) + 0.5f))).ToString() + "&userId=" + GARLENOR_tools.userID);
						string strAchive = jsonObject["achievement11"][0]["cg"].ToString();
						Debug.Log(strAchive);
						nQuestionMaxNum = int.Parse(strAchive.ToString());
						if(FW_SettingScript.bSound == true)
							asPPP [1].Play();
						nCase = 1;
					}
			}
			else if (www.error != null) {
				// set the value
				nQuestionMaxNum = m_nQuestionNum;
				if(FW_SettingScript.bSound == true)
					asPPP [1].Play();
				nCase = 1;
			}
			break;
		case 1:	// show all word
			GameObject.Find("MaxQuestion_Label").GetComponent<TextMesh>().text = nQuestionMaxNum.ToString();
			ShowFont();
			nOldLevel = m_nPersonLevel;
			break;
		case 2:	// enter selecting case
			Control();
			break;
		case 3: // wait updating process 
			if(Time.time - fCountTime > 10.0f)
			{
				if(FW_SettingScript.bSound == true)
					asPPP [1].Play();
				nCase = 1;
				break;
			}
			else if (www.isDone == true) {
				if(FW_SettingScript.bSound == true)
					asPPP [1].Play();
				nCase = 1;
			}
			else if (www.error != null) {
				if(FW_SettingScript.bSound == true)
					asPPP [1].Play();
				nCase = 1;
			}
			break;
		case 4:	// enter the next level
			if(asPPP[4].isPlaying == false)
			{
				if(nIdxSelect == 0)
				{
					GARLENOR_tools.nameCurentScene = "FW_LargeInFightUntilScene";
					Application.LoadLevel("FW_LargeInFightUntilScene");
				}
				else
				{
					GARLENOR_tools.nameCurentScene = "FW_ChoiceChildPacketScene";
					Application.LoadLevel("FW_ChoiceChildPacketScene");
				}
			}
			break;
		case 20:	// check the level is up or not
			if(m_nQuestionNum > 0)
			{	// calc the level
				CalcLevel(1);
				--m_nQuestionNum;	// decrease the correct quiz num
			}
			else
			{
				// judge the old level and new level
				if(nOldLevel < m_nPersonLevel)
				{	// setp to level up picture show
					asPPP [5].Play();
					GameObject.Find("shine_LV").transform.localScale = new Vector3(0.0f, 0.0f, 0.0f);
					GameObject.Find("shine_LV").renderer.enabled = true;
					nCase = 23;
					fTime_Show4 = Time.time;
				}
				else
				{
					nCase = 2;
				}
			}
			break;
		case 23:	// make picture have A
			GameObject.Find("level_up").GetComponent<SpriteRenderer>().color = new Color(GameObject.Find("level_up").GetComponent<SpriteRenderer>().color.r, GameObject.Find("level_up").GetComponent<SpriteRenderer>().color.g, GameObject.Find("level_up").GetComponent<SpriteRenderer>().color.b, 0.0f);
			GameObject.Find("level_up").renderer.enabled = true;
			
			nCase = 24;
			break;
		case 24:
			if(GameObject.Find("level_up").GetComponent<SpriteRenderer>().color.a < 1.0f)
			{
				// make the new picture from invision to vision
				GameObject.Find("level_up").GetComponent<SpriteRenderer>().color = new Color(GameObject.Find("level_up").GetComponent<SpriteRenderer>().color.r, GameObject.Find("level_up").GetComponent<SpriteRenderer>().color.g, GameObject.Find("level_up").GetComponent<SpriteRenderer>().color.b, 
				                                                                               GameObject.Find("level_up").GetComponent<SpriteRenderer>().color.a + Time.deltaTime * (1.0f / 0.3f));
				// move the new picture up
				GameObject.Find("level_up").transform.position += new Vector3(0.0f, Time.deltaTime * 2.5f, 0.0f);
			}
			else
			{
				GameObject.Find("level_up").GetComponent<SpriteRenderer>().color = new Color(GameObject.Find("level_up").GetComponent<SpriteRenderer>().color.r, GameObject.Find("level_up").GetComponent<SpriteRenderer>().color.g, GameObject.Find("level_up").GetComponent<SpriteRenderer>().color.b, 1.0f);
				fTime_Show4 = Time.time;
				GameObject.Find("level_up").transform.position = new Vector3(GameObject.Find("level_up").transform.position.x, 0.75f, GameObject.Find("level_up").transform.position.z);
				nCase = 25;
			}
			break;
		case 25:
			if(Time.time - fTime_Show4 >= 0.2f)
				nCase = 26;
			break;
		case 26:	// make new picture invision
			GameObject objNewPicture = GameObject.Find("level_up");
			if(objNewPicture.GetComponent<SpriteRenderer>().color.a > 0.0f)
			{	// gradually make picture from vision to invision and make the size of picture from big to small
				objNewPicture.GetComponent<SpriteRenderer>().color = new Color(objNewPicture.GetComponent<SpriteRenderer>().color.r, objNewPicture.GetComponent<SpriteRenderer>().color.g, objNewPicture.GetComponent<SpriteRenderer>().color.b, 
				                                                               objNewPicture.GetComponent<SpriteRenderer>().color.a - Time.deltaTime * (1.0f / 0.6f));
				objNewPicture.transform.localScale += new Vector3(Time.deltaTime * (1.0f / 0.6f), Time.deltaTime * (1.0f / 0.6f), 0.0f);
			}
			else
			{	// set the value
				objNewPicture.GetComponent<SpriteRenderer>().color = new Color(objNewPicture.GetComponent<SpriteRenderer>().color.r, objNewPicture.GetComponent<SpriteRenderer>().color.g, objNewPicture.GetComponent<SpriteRenderer>().color.b, 0.0f);
				objNewPicture.transform.localScale = new Vector3(2.0f, 2.0f, 1.0f);
				// enter the next step
				nCase = 21;
			}
			break;
		case 21:	// make the star bigger
			if(GameObject.Find("LV_star").transform.localScale.x < 1.5f)
			{	// gradually make the size of star change from small to big
				Vector3 CurrentScale_Star = GameObject.Find("LV_star").transform.localScale;
				CurrentScale_Star.x += 0.05f;
				CurrentScale_Star.y += 0.05f;
				GameObject.Find("LV_star").transform.localScale = CurrentScale_Star;
				
				CurrentScale_Star = GameObject.Find("LV_Label").transform.localScale;
				CurrentScale_Star.x+=0.05f;
				CurrentScale_Star.y+=0.05f;
				GameObject.Find("LV_Label").transform.localScale = CurrentScale_Star;
				
				CurrentScale_Star = GameObject.Find("shine_LV").transform.localScale;
				CurrentScale_Star.x+=0.02f;
				CurrentScale_Star.y+=0.02f;
				GameObject.Find("shine_LV").transform.localScale = CurrentScale_Star;
			}
			else
			{	// set the value and enter the next step
				Vector3 CurrentScale_Star = GameObject.Find("shine_LV").transform.localScale;
				CurrentScale_Star.x = 1.0f;
				CurrentScale_Star.y = 1.0f;
				GameObject.Find("shine_LV").transform.localScale = CurrentScale_Star;
				
				nCase = 22;
			}
			break;
		case 22:	// make the star smaller
			if(GameObject.Find("LV_star").transform.localScale.x > 1.0f)
			{	// gradually make the size of star to smaller
				Vector3 CurrentScale_Star = GameObject.Find("LV_star").transform.localScale;
				CurrentScale_Star.x-=0.05f;
				CurrentScale_Star.y-=0.05f;
				GameObject.Find("LV_star").transform.localScale = CurrentScale_Star;
				
				CurrentScale_Star = GameObject.Find("LV_Label").transform.localScale;
				CurrentScale_Star.x-=0.05f;
				CurrentScale_Star.y-=0.05f;
				GameObject.Find("LV_Label").transform.localScale = CurrentScale_Star;
				
				CurrentScale_Star = GameObject.Find("shine_LV").transform.localScale;
				CurrentScale_Star.x-=0.02f;
				CurrentScale_Star.y-=0.02f;
				GameObject.Find("shine_LV").transform.localScale = CurrentScale_Star;
			}
			else
			{	// set the value and enter next step
				Vector3 CurrentScale_Star = GameObject.Find("shine_LV").transform.localScale;
				CurrentScale_Star.x = 0.0f;
				CurrentScale_Star.y = 0.0f;
				GameObject.Find("shine_LV").transform.localScale = CurrentScale_Star;
				GameObject.Find("shine_LV").renderer.enabled = false;
				
				nCase = 2;
			}
			break;
		}
	}

	void Control()
	{
		if (FW_WordSources.IsEnter ()) {	// check the enter down
			if(FW_SettingScript.bSound == true)
				asPPP[4].Play();
			nCase = 4;
		} else if (IsUpKey(KeyCode.Escape) == 1) {	// hand back
			GARLENOR_tools.nameCurentScene = "FW_ChoiceChildPacketScene";
			Application.LoadLevel("FW_ChoiceChildPacketScene");
		}

		if (IsUpKey(KeyCode.LeftArrow) == 1 || IsUpKey(KeyCode.RightArrow) == 1) {	// move between two options
			if(FW_SettingScript.bSound == true)
			{
				asPPP [3].Stop ();
				asPPP [3].Play ();
			}
			if(nIdxSelect == 0)
				nIdxSelect = 1;
			else
				nIdxSelect = 0;
		}
		if(nIdxSelect == 0)
		{
			GameObject.Find("again_normal").renderer.enabled = false;
			GameObject.Find("again_click").renderer.enabled = true;
			GameObject.Find("back_normal").renderer.enabled = true;
			GameObject.Find("back_click").renderer.enabled = false;
		}
		else if(nIdxSelect == 1)
		{
			GameObject.Find("again_normal").renderer.enabled = true;
			GameObject.Find("again_click").renderer.enabled = false;
			GameObject.Find("back_normal").renderer.enabled = false;
			GameObject.Find("back_click").renderer.enabled = true;
	
		}
	}

	void ShowFont()
	{	// gradually make things appear
		// set the show order is:question_number->correct_number->new_record
		Vector3 temp;
		if (GameObject.Find ("Question_Label").transform.localScale.x > 1.0f) {	// make the word of question number visible
			GameObject.Find ("Question_Label").renderer.enabled = true;
			
			temp = GameObject.Find ("Question_Label").transform.localScale;
			temp.x -= 0.05f;
			temp.y -= 0.05f;
			temp.z -= 0.05f;
			if(Math.Abs(temp.x - 1.0f) < 0.0001f && FW_SettingScript.bSound == true)
				asPPP [1].Play ();
			GameObject.Find ("Question_Label").transform.localScale = temp;
		} else if (GameObject.Find ("ScoreNum_Label").transform.localScale.x > 1.0f) {	// make the word of correct number visible
			GameObject.Find ("ScoreNum_Label").renderer.enabled = true;
			
			temp = GameObject.Find ("ScoreNum_Label").transform.localScale;
			temp.x -= 0.05f;
			temp.y -= 0.05f;
			temp.z -= 0.05f;
			if(Math.Abs(temp.x - 1.0f) < 0.0001f)
			{
				if(GameObject.Find ("new_rec").transform.localScale.x > 1.0f && FW_SettingScript.bSound == true)
					asPPP [2].Play ();
			}
			GameObject.Find ("ScoreNum_Label").transform.localScale = temp;
		} else if (GameObject.Find ("new_rec").transform.localScale.x > 1.0f) {	// make the word of new record visible
			GameObject.Find ("new_rec").renderer.enabled = true;
			
			temp = GameObject.Find ("new_rec").transform.localScale;
			temp.x -= 0.1f;
			temp.y -= 0.1f;
			temp.z -= 0.1f;
			GameObject.Find ("new_rec").transform.localScale = temp;
		} else if (GameObject.Find("PaiMing_Label").transform.localScale.x > 1.0f) {
			GameObject.Find ("PaiMing_Label").renderer.enabled = true;
			
			temp = GameObject.Find ("PaiMing_Label").transform.localScale;
			temp.x -= 0.1f;
			temp.y -= 0.1f;
			temp.z -= 0.1f;
			GameObject.Find ("PaiMing_Label").transform.localScale = temp;
		}
		else {	// enter next step
			m_nQuestionNum = (int)(( m_nQuestionNum * (m_nPersonLevel / 10.0f + 0.9f) + 0.5f));	// the experience to add, one a frame
			nCase = 20;
		}
	}

	void Init ()
	{	// initial all word though material
		// get the type of head
		headIcon = Resources.LoadAll<Sprite> ("PersonHead");
		GameObject tempGameObject = new GameObject ();
		tempGameObject.AddComponent<SpriteRenderer>();
		tempGameObject.GetComponent<SpriteRenderer> ().sprite = headIcon [m_nHeadID];
		tempGameObject.transform.localScale = new Vector3(0.38f, 0.38f, 0.38f);
		tempGameObject.transform.position = new Vector3 (-5.31f, 1.72f, 8.0f);
		tempGameObject.name = "PersonHead";

		// set the name of the person
		if (m_strPersonName.Length <= 8) {
			GameObject.Find ("PersonName_Label").GetComponent<TextMesh> ().text = m_strPersonName;
		}
		else {
			GameObject.Find ("PersonName_Label").GetComponent<TextMesh> ().text = m_strPersonName.Substring (0, 7) + "..";
		}

		// set the level of the person, level icon
		tempGameObject = GameObject.Find ("LV_blue");
		Vector3 tmp_position = tempGameObject.transform.position;
		tmp_position.x = tmp_position.x - (1.0f - m_fPerExperience) * 1.5f;
		tempGameObject.transform.position = tmp_position;
		
		GameObject.Find ("LV_Label").GetComponent<TextMesh> ().text = m_nPersonLevel.ToString ();

		// set the gold
		GameObject.Find ("Gold_Label").GetComponent<TextMesh> ().text = m_nGold.ToString ();

		// set the values and visables of the word
		GameObject.Find ("Question_Label").GetComponent<TextMesh> ().text = ((int)(( FW_NoUntilEndScoreScript.m_nQuestionNum * (FW_NoUntilEndScoreScript.m_nPersonLevel / 10.0f + 0.9f) + 0.5f))).ToString ();
		GameObject.Find ("Question_Label").renderer.enabled = false;
		GameObject.Find ("Question_Label").transform.localScale = new Vector3 (2.0f, 2.0f, 2.0f);

		GameObject.Find ("ScoreNum_Label").GetComponent<TextMesh> ().text = m_nQuestionNum.ToString ();
		GameObject.Find ("ScoreNum_Label").renderer.enabled = false;
		GameObject.Find ("ScoreNum_Label").transform.localScale = new Vector3 (2.0f, 2.0f, 2.0f);

		GameObject.Find ("again_click").renderer.enabled = false;
		GameObject.Find ("again_normal").renderer.enabled = true;
		GameObject.Find ("back_click").renderer.enabled = false;
		GameObject.Find ("back_normal").renderer.enabled = true;
	}

	void CalcLevel(int nExperince)
	{	// calc the level of the person
		// increase the experience of the person
		GARLENOR_tools.ExperienceNum += nExperince;
		for (int i = 0; i < GARLENOR_LevelExs.strLevelNeed.Length; ++i) {	// calc the supremum
			if(GARLENOR_tools.ExperienceNum < GARLENOR_LevelExs.strLevelTotal[i])
			{
				m_nPersonLevel = i;
				break;
			}
		}

		if (GARLENOR_tools.ExperienceNum >= GARLENOR_LevelExs.strLevelTotal [GARLENOR_LevelExs.strLevelNeed.Length - 1]) {
			m_nPersonLevel = GARLENOR_LevelExs.strLevelTotal.Length;
		}

		// the offset of the person level
		if (m_nPersonLevel < GARLENOR_LevelExs.strLevelTotal.Length) {
			++m_nPersonLevel;
		} else {
			m_nPersonLevel = GARLENOR_LevelExs.strLevelTotal.Length;
		}

		// calc the proportation of the current experince
		if(m_nPersonLevel == 1)
			m_fPerExperience = GARLENOR_tools.ExperienceNum * 1.0f / GARLENOR_LevelExs.strLevelNeed[m_nPersonLevel - 1];
		else
			m_fPerExperience = (GARLENOR_tools.ExperienceNum - GARLENOR_LevelExs.strLevelTotal[m_nPersonLevel - 2]) * 1.0f / GARLENOR_LevelExs.strLevelNeed[m_nPersonLevel - 1];

		if (m_nPersonLevel == GARLENOR_LevelExs.strLevelTotal.Length) {	// check the experience of person is max or not
			if((GARLENOR_tools.ExperienceNum - GARLENOR_LevelExs.strLevelTotal[m_nPersonLevel - 2]) * 1.0f / GARLENOR_LevelExs.strLevelNeed[m_nPersonLevel - 1] > 1.0f)
				m_fPerExperience = 1.0f;
			else
				m_fPerExperience = (GARLENOR_tools.ExperienceNum - GARLENOR_LevelExs.strLevelTotal[m_nPersonLevel - 2]) * 1.0f / GARLENOR_LevelExs.strLevelNeed[m_nPersonLevel - 1];
		}

		Debug.Log (GARLENOR_tools.ExperienceNum + " " + m_fPerExperience);
		// set the level icon and word
		GameObject tempGameObject = GameObject.Find ("LV_blue");
		Vector3 tmp_position = tempGameObject.transform.position;
		tmp_position.x = -3.5f - (1.0f - m_fPerExperience) * 1.5f;
		tempGameObject.transform.position = tmp_position;
		
		GameObject.Find ("LV_Label").GetComponent<TextMesh> ().text = m_nPersonLevel.ToString ();
	}

	public int IsUpKey (KeyCode key)
	{	// check is up key
		if (Input.GetKeyUp (key) == true) {
			return 1;
		}
		return 0;
	}

	public int IsDownKey (KeyCode key)
	{	// check is down key
		if (Input.GetKeyDown (key) == true) {
			return 1;
		}
		return 0;
	}
	
	public int IsUpBtn (GameObject obj)
	{	// check is up the button
		if (Input.GetMouseButtonUp(0)) {
			Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
			RaycastHit[] hit = Physics.RaycastAll(ray, 30);
			if (hit.Length != 0) {
				for (int index = 0; index < hit.Length; ++index) {
					if (hit[index].collider.name == obj.name) {
						return 2;
					}
				}
			}
			return 1;
		}
		return 0;
	}
	
	public int IsDownBtn (GameObject obj)
	{	// check is down the button
		if (Input.GetMouseButtonDown(0)) {
			Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
			RaycastHit[] hit = Physics.RaycastAll(ray, 30);
			if (hit.Length != 0) {
				for (int index = 0; index < hit.Length; ++index) {
					if (hit[index].collider.name == obj.name) {
						return 2;
					}
				}
			}
			
			return 1;
		}
		return 0;
	}

	public void HideGameObject (GameObject obj)
	{	// hide the content of object
		if (obj.transform.renderer != null) {
			obj.transform.renderer.enabled = false;
		}
		for (int i = 0; i < obj.transform.childCount; ++i) {
			HideGameObject (obj.transform.GetChild (i).gameObject);
		}
	}
	
	public void ShowGameObject (GameObject obj)
	{	// show the content of object
		if (obj.transform.renderer != null) {
			obj.transform.renderer.enabled = true;
		}
		for (int i = 0; i < obj.transform.childCount; ++i) {
			ShowGameObject (obj.transform.GetChild (i).gameObject);
		}
	}
}

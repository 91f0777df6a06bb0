using UnityEngine;

public class FW_ChoiceChildPacketTypeScript : MonoBehaviour {
	private string[] strBGCNightName = {"bg_night0", "bg_night1", "bg_night2"};
	private string[] strBGCloudName = {"bg_cloud0", "bg_cloud1", "bg_cloud2"};
	private string[] strBGStarName = {"bg_star0", "bg_star1", "bg_star2"};
	private string[] strButtomName = {"buttom0", "buttom1", "buttom2"};
	private int nIdx = 0;
	private int nCase = 0;
	private float fPatch;
	private int nCount;

	public static int			m_nIdxChildPacket = 0;

	private AudioSource[] asPPP;
	
	private int		nCountDelay;
	private int		nLoopCase;
	
	private int			nMatchShowCase;
	private float		fMatchTime;

	private Sprite[] loading;

	private GameObject loadingGO;
	
	private GameObject loadingGO1;
	
	private GARLENOR_ServerControl_All mGARLENOR_ServerControl_All;  
	private float connectBeginTime;
	private float canClick_TimeBegin;

	public GameObject connectServerFailedPrefab;
	public GameObject connectServerFailedObj;

	private bool isSend21007 = false;
	private float fTimeSend21007;
	private float fTimeCountSend21007=15.0f;
	private bool isSend21009_re=false;
	private float fTimeSend21009_re;
	private float fTimeCountSend21009_re=15.0f;

	private int nDialogDelay;
	// Use this for initialization
	void Start () {

		loading = Resources.LoadAll<Sprite>("Matchnum");
		loadingGO = new GameObject();
		loadingGO.AddComponent<SpriteRenderer>();
		loadingGO.GetComponent<SpriteRenderer>().sprite=loading[0];
		loadingGO.transform.position=new Vector3(0.5f,-1.2f,5);
		loadingGO.name="loadingge";
		loadingGO.renderer.enabled=false;
		
		loadingGO1 = new GameObject();
		loadingGO1.AddComponent<SpriteRenderer>();
		loadingGO1.GetComponent<SpriteRenderer>().sprite=loading[0];
		loadingGO1.transform.position=new Vector3(-0.5f,-1.2f,5);
		loadingGO1.name="loadingshi";
		loadingGO1.renderer.enabled=false;
		
		nMatchShowCase = 0;
		fMatchTime = Time.time;
		
		nCountDelay = 0;
		
		asPPP = GetComponents<AudioSource>();
		nIdx = 0;
		nCase = 0;
		fPatch = 0.01f;
		nLoopCase = 0;
		
		mGARLENOR_ServerControl_All =GARLENOR_tools.GetInstance();	
		
		if (!FW_SettingScript.bBGMusic)
		{
			asPPP[0].Stop();
		}

		mGARLENOR_ServerControl_All.willReSend=false;
		mGARLENOR_ServerControl_All.statusPre=-1;
		
	}
	
	// Update is called once per frame
	void Update ()
	{

		if (isSend21007 && (Time.time - fTimeSend21007)>fTimeCountSend21007)
		{
			mGARLENOR_ServerControl_All.SendMsg(21009);
			isSend21007=false;
		}
		if (isSend21007 && (Time.time - fTimeSend21007)<=fTimeCountSend21007)
		{
			int second=(int)(Time.time - fTimeSend21007);
			
			loadingGO.GetComponent<SpriteRenderer>().sprite=loading[second%10];
			loadingGO1.GetComponent<SpriteRenderer>().sprite=loading[second/10];
		}	

		mGARLENOR_ServerControl_All.reConnect(ref mGARLENOR_ServerControl_All, ref connectServerFailedObj);

		if( mGARLENOR_ServerControl_All != null )
			mGARLENOR_ServerControl_All.peer.Service();
		
		
		if(mGARLENOR_ServerControl_All.willReSend)
		{
			if(Time.time-mGARLENOR_ServerControl_All.beginTimePre > mGARLENOR_ServerControl_All.countTimePre)
			{
				if(mGARLENOR_ServerControl_All.statusPre==0)
				{

					mGARLENOR_ServerControl_All.statusPre=-1;
					
					mGARLENOR_ServerControl_All=GARLENOR_tools.GetInstance();
					mGARLENOR_ServerControl_All.peer.Disconnect();
					mGARLENOR_ServerControl_All=null;
					mGARLENOR_ServerControl_All=GARLENOR_tools.GetInstance();
					
				}
					
			}
			
			if(Time.time-mGARLENOR_ServerControl_All.beginTimePre > mGARLENOR_ServerControl_All.countTimePre2)
			{
				if(mGARLENOR_ServerControl_All.ServerConnected && GARLENOR_tools.ActorNr != -10 
				   && mGARLENOR_ServerControl_All.statusPre!=1)
				{
					mGARLENOR_ServerControl_All.SendMsg(mGARLENOR_ServerControl_All.msgIDPre, mGARLENOR_ServerControl_All.msgStrPre);	
					isSend21009_re=true;
					fTimeSend21009_re=Time.time;
					
				}
				
			}
			
			
		}
		
		MoveBG(strBGCNightName, 0.01f);
		MoveBG(strBGStarName, 0.02f);
		
		PlayAnimLoading();
		
		if(GARLENOR_tools.boolDialog_Show())
		{
			nDialogDelay = 10;
			return;
		}
		
		if(nDialogDelay>0)
		{
			nDialogDelay --;
			return;
		}

		
		if (nLoopCase >= 3)
		{
			ShowGameObject(GameObject.Find("MacthMacth"));

			loadingGO.renderer.enabled=true;
			loadingGO1.renderer.enabled=true;
		}
		else
		{
			HideGameObject(GameObject.Find("MacthMacth"));

			loadingGO.renderer.enabled=false;
			loadingGO1.renderer.enabled=false;
		}

		switch (nLoopCase)
		{
		case 0:
			if (nCountDelay > 20)
			{
				Control();
			}
			else
			{
				nCountDelay++;
			}
			break;

		case 1:
			if (!asPPP[1].isPlaying)
			{
				Debug.Log("TT");
				GARLENOR_tools.nameCurentScene = "FW_LargeScene";
				Application.LoadLevel("FW_LargeScene");
			}
			break;

		case 2:
			if (!asPPP[1].isPlaying)
			{
				GARLENOR_tools.questionNormal = FW_ChoiceChildPacketScript.m_stringPacketType;
				GARLENOR_tools.questionNormal_SelfChoose=FW_ChoiceChildPacketScript.m_stringPacketType;
				
				
				GARLENOR_tools.questionNormalId= FW_ChoiceChildPacketScript.m_strIndexPacketClass;
				GARLENOR_tools.questionNormalId_SelfChoose= FW_ChoiceChildPacketScript.m_strIndexPacketClass;
				
				GARLENOR_tools.questionNormalChildId = m_nIdxChildPacket.ToString();
				GARLENOR_tools.questionNormalChildId_SelfChoose = m_nIdxChildPacket.ToString();;
				GARLENOR_tools.nameCurentScene = "GARLENOR_HaoyouScene";
				Application.LoadLevel("GARLENOR_HaoyouScene");
			}
			break;

		case 3:
			if (!asPPP[1].isPlaying)
			{
				GARLENOR_tools.questionNormal = FW_ChoiceChildPacketScript.m_stringPacketType;
				GARLENOR_tools.questionNormal_SelfChoose=FW_ChoiceChildPacketScript.m_stringPacketType;
				
				
				GARLENOR_tools.questionNormalId= FW_ChoiceChildPacketScript.m_strIndexPacketClass;
				GARLENOR_tools.questionNormalId_SelfChoose= FW_ChoiceChildPacketScript.m_strIndexPacketClass;
				
				GARLENOR_tools.questionNormalChildId = m_nIdxChildPacket.ToString();
				GARLENOR_tools.questionNormalChildId_SelfChoose = m_nIdxChildPacket.ToString();;
				
				mGARLENOR_ServerControl_All.SendMsg(21007);
				fTimeCountSend21007 = Random.Range(5, (12));
				
				Debug.Log("fTimeCountSend21007"+(int)fTimeCountSend21007);
				
				isSend21007=true;
				fTimeSend21007=Time.time;
				
				
				nLoopCase = 4;
				
			}
			break;

		case 4:
			if((Time.time-fTimeSend21009_re) > fTimeCountSend21009_re
			   && isSend21009_re && GameObject.Find("failedDialog")==null  )
			{
				GameObject go = (GameObject)GameObject.Instantiate(Resources.Load("failedDialog"));
				Vector3 vec = go.transform.position;
				vec.z = 4;
				go.transform.position = vec;
			}
			break;
		}

		ButtomClip();
	}
	
	void Control()
	{
		if(GARLENOR_tools.boolDialog_Show())
			return;
		if (FW_WordSources.IsEnter())
		{
			if (nIdx == 0)
			{
				if (FW_SettingScript.bSound)
				{
					asPPP[2].Play();
				}
				
				nLoopCase = 3;
			}
			else if (nIdx == 1)
			{
				if (FW_SettingScript.bSound)
				{
					asPPP[2].Play();
				}
				nLoopCase = 2;
			}				
			else
			{
				if (FW_SettingScript.bSound)
				{
					asPPP[2].Play();
				}
				nLoopCase = 1;
			}
		}
		else if (IsUpKey(KeyCode.Escape) == 1)
		{
			GARLENOR_tools.nameCurentScene = "FW_ChoiceChildPacketScene";
			Application.LoadLevel("FW_ChoiceChildPacketScene");
		}
		if (IsUpKey(KeyCode.LeftArrow) == 1)
		{
			if (FW_SettingScript.bSound)
			{
				asPPP[1].Stop();
				asPPP[1].Play();
			}
			GameObject gggG = GameObject.Find(strButtomName[nIdx]);
			Quaternion qqqQ = gggG.transform.rotation;
			qqqQ.z = 0.0f;
			gggG.transform.rotation = qqqQ;
			if (nIdx - 1 < 0)
			{
				nIdx = 1;
			}
			else
			{
				nIdx --;
			}
		}
		else if (IsUpKey(KeyCode.RightArrow) == 1)
		{
			if (FW_SettingScript.bSound)
			{
				asPPP[1].Stop();
				asPPP[1].Play();
			}
			GameObject gggG = GameObject.Find(strButtomName[nIdx]);
			Quaternion qqqQ = gggG.transform.rotation;
			qqqQ.z = 0.0f;
			gggG.transform.rotation = qqqQ;
			if (nIdx + 1 > 1)
			{
				nIdx = 0;
			}
			else
			{
				nIdx ++;
			}
		}
	}
	
	void ButtomClip()
	{
		GameObject gggG = GameObject.Find(strButtomName[nIdx]);
		Quaternion qqqQ = gggG.transform.rotation;
		if (nCount++ % 2 == 0)
		{
			switch (nCase)
			{
				case 0:
					if (qqqQ.z - fPatch > -0.1f)
					{
						qqqQ.z -= fPatch;
						gggG.transform.rotation = qqqQ;
					}
					else
					{
						qqqQ.z = -0.1f;
						gggG.transform.rotation = qqqQ;
						nCase = 1;
					}
					break;
				
				case 1:
					if (qqqQ.z + fPatch < 0.1f)
					{
						qqqQ.z += fPatch;
						gggG.transform.rotation = qqqQ;
					}
					else
					{
						qqqQ.z = 0.1f;
						gggG.transform.rotation = qqqQ;
						nCase = 0;
					}
					break;
			}
		}
	}
	
	void MoveBG(string[] str, float f)
	{
		for (int i = 0; i < 3; i ++)
		{
			Vector3 ppPp = GameObject.Find(str[i]).transform.position;
			if (ppPp.x - f <= -12.8f)
			{
				ppPp.x = 25.6f;
			}
			else
			{
				ppPp.x -= f;
			}
			GameObject.Find(str[i]).transform.position = ppPp;
		}
	}
	
	void PlayAnimLoading()
	{
		float MatchHeighx = 1.25f;
		float MatchHeighs = -2.5f;
		switch (nMatchShowCase)
		{
		case 0:
			if(Time.time-fMatchTime > 0.2f)
			{
				nMatchShowCase = 1;
			}
			break;
			
		case 1:
			GameObject.Find("pi").transform.Translate(new Vector3(0, MatchHeighx * Time.deltaTime, 0));
			if (GameObject.Find("pi").transform.position.y >= 0.2f)
			{
				GameObject.Find("pi").transform.position = new Vector3(GameObject.Find("pi").transform.position.x, 0.2f, GameObject.Find("pi").transform.position.z);
				nMatchShowCase = 2;
			}
			break;
			
		case 2:
			GameObject.Find("pi").transform.Translate(new Vector3(0, MatchHeighs * Time.deltaTime, 0));
			GameObject.Find("pei").transform.Translate(new Vector3(0, MatchHeighx * Time.deltaTime, 0));
			if (GameObject.Find("pi").transform.position.y < 0)
			{
				GameObject.Find("pi").transform.position = new Vector3(GameObject.Find("pi").transform.position.x, 0f, GameObject.Find("pi").transform.position.z);
			}
			if (GameObject.Find("pei").transform.position.y >= 0.2f)
			{
				GameObject.Find("pei").transform.position = new Vector3(GameObject.Find("pei").transform.position.x, 0.2f, GameObject.Find("pei").transform.position.z);
				nMatchShowCase = 3;
			}
			break;
			
		case 3:
			GameObject.Find("pei").transform.Translate(new Vector3(0, MatchHeighs * Time.deltaTime, 0));
			GameObject.Find("dui").transform.Translate(new Vector3(0, MatchHeighx * Time.deltaTime, 0));
			if (GameObject.Find("pei").transform.position.y < 0)
			{
				GameObject.Find("pei").transform.position = new Vector3(GameObject.Find("pei").transform.position.x, 0f, GameObject.Find("pei").transform.position.z);
			}
			if (GameObject.Find("dui").transform.position.y >= 0.2f)
			{
				GameObject.Find("dui").transform.position = new Vector3(GameObject.Find("dui").transform.position.x, 0.2f, GameObject.Find("dui").transform.position.z);
				nMatchShowCase = 4;
			}
			break;
			
		case 4:
			GameObject.Find("dui").transform.Translate(new Vector3(0, MatchHeighs * Time.deltaTime, 0));
			GameObject.Find("shou").transform.Translate(new Vector3(0, MatchHeighx * Time.deltaTime, 0));
			if (GameObject.Find("dui").transform.position.y < 0)
			{
				GameObject.Find("dui").transform.position = new Vector3(GameObject.Find("dui").transform.position.x, 0f, GameObject.Find("dui").transform.position.z);
			}
			if (GameObject.Find("shou").transform.position.y >= 0.2f)
			{
				GameObject.Find("shou").transform.position = new Vector3(GameObject.Find("shou").transform.position.x, 0.2f, GameObject.Find("shou").transform.position.z);
				nMatchShowCase = 5;
			}
			break;
			
		case 5:
			GameObject.Find("shou").transform.Translate(new Vector3(0, MatchHeighs * Time.deltaTime, 0));
			GameObject.Find("zhong").transform.Translate(new Vector3(0, MatchHeighx * Time.deltaTime, 0));
			if (GameObject.Find("shou").transform.position.y < 0)
			{
				GameObject.Find("shou").transform.position = new Vector3(GameObject.Find("shou").transform.position.x, 0f, GameObject.Find("shou").transform.position.z);
			}
			if (GameObject.Find("zhong").transform.position.y >= 0.2f)
			{
				GameObject.Find("zhong").transform.position = new Vector3(GameObject.Find("zhong").transform.position.x, 0.2f, GameObject.Find("zhong").transform.position.z);
				nMatchShowCase = 6;
			}
			break;
			
		case 6:
			GameObject.Find("zhong").transform.Translate(new Vector3(0, MatchHeighs * Time.deltaTime, 0));
			GameObject.Find("xing0").transform.Translate(new Vector3(0, MatchHeighx * Time.deltaTime, 0));
			if (GameObject.Find("zhong").transform.position.y < 0)
			{
				GameObject.Find("zhong").transform.position = new Vector3(GameObject.Find("zhong").transform.position.x, 0f, GameObject.Find("zhong").transform.position.z);
			}
			if (GameObject.Find("xing0").transform.position.y >= 0.2f)
			{
				GameObject.Find("xing0").transform.position = new Vector3(GameObject.Find("xing0").transform.position.x, 0.2f, GameObject.Find("xing0").transform.position.z);
				nMatchShowCase = 7;
			}
			break;
			
		case 7:
			GameObject.Find("xing0").transform.Translate(new Vector3(0, MatchHeighs * Time.deltaTime, 0));
			GameObject.Find("xing1").transform.Translate(new Vector3(0, MatchHeighx * Time.deltaTime, 0));
			if (GameObject.Find("xing0").transform.position.y < 0)
			{
				GameObject.Find("xing0").transform.position = new Vector3(GameObject.Find("xing0").transform.position.x, 0f, GameObject.Find("xing0").transform.position.z);
			}
			if (GameObject.Find("xing1").transform.position.y >= 0.2f)
			{
				GameObject.Find("xing1").transform.position = new Vector3(GameObject.Find("xing1").transform.position.x, 0.2f, GameObject.Find("xing1").transform.position.z);
				nMatchShowCase = 8;
			}
			break;
			
		case 8:
			GameObject.Find("xing1").transform.Translate(new Vector3(0, MatchHeighs * Time.deltaTime, 0));
			GameObject.Find("xing2").transform.Translate(new Vector3(0, MatchHeighx * Time.deltaTime, 0));
			if (GameObject.Find("xing1").transform.position.y < 0)
			{
				GameObject.Find("xing1").transform.position = new Vector3(GameObject.Find("xing1").transform.position.x, 0f, GameObject.Find("xing1").transform.position.z);
			}
			if (GameObject.Find("xing2").transform.position.y >= 0.2f)
			{
				GameObject.Find("xing2").transform.position = new Vector3(GameObject.Find("xing2").transform.position.x, 0.2f, GameObject.Find("xing2").transform.position.z);
				nMatchShowCase = 9;
			}
			break;
			
		case 9:
			GameObject.Find("xing2").transform.Translate(new Vector3(0, MatchHeighs * Time.deltaTime, 0));
			if (GameObject.Find("xing2").transform.position.y < 0)
			{
				GameObject.Find("xing2").transform.position = new Vector3(GameObject.Find("xing2").transform.position.x, 0f, GameObject.Find("xing2").transform.position.z);
				fMatchTime = Time.time;
				nMatchShowCase = 10;
			}
			break;
			
		case 10:
			if(Time.time-fMatchTime > 0.2f)
			{
				nMatchShowCase = 0;
			}
			break;
		}
	}
	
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
	
	public int IsUpBtn(GameObject obj)
	{
		if (Input.GetMouseButtonUp(0))
		{
			Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
			RaycastHit[] hits;
			hits = Physics.RaycastAll(ray, 30.0f);
			if (hits.Length != 0)
			{
				int i = 0;
				for (; i < hits.Length; i ++)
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
			Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
			RaycastHit[] hits;
			hits = Physics.RaycastAll(ray, 30.0f);
			if (hits.Length != 0)
			{
				int i = 0;
				for (; i < hits.Length; i ++)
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
		{
			obj.transform.renderer.enabled = false;
		}
		
		for (int i = 0; i < obj.transform.childCount; i ++)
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
		
		for (int i = 0; i < obj.transform.childCount; i ++)
		{
			ShowGameObject(obj.transform.GetChild(i).gameObject);
		}
	}
}

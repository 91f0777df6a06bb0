using UnityEngine;
using LitJson;

public class FW_LargeScript : MonoBehaviour {
	Sprite[] largeIcon;
	Sprite camplateIcon;
	Sprite[] starIcon;
	Sprite[] largeName;
	public static int nIndex = 0;
	
	int nIdx;
	//------
	AudioSource[] asPPP = null;
	
	WWW www;
	int nCase;
	GARLENOR_ServerControl_All mGARLENOR_ServerControl_All;
	//连接服务器失败时
	public GameObject connectServerFailedPrefab;   //连接服务器失败的prefab
	public GameObject connectServerFailedObj;      //connectServerFailedPrefab的实例
	float connectBeginTime;
	//----------------------

	float canClick_TimeBegin;
	// Use this for initialization
	void Start () {
		asPPP = GetComponents<AudioSource>();
		
		mGARLENOR_ServerControl_All = GARLENOR_tools.GetInstance();
		
		largeIcon = Resources.LoadAll<Sprite>("FW_Large/LargeIcon");
		largeName = Resources.LoadAll<Sprite>("FW_Large/LargeName");
		camplateIcon = Resources.Load<Sprite>("FW_Large/complete_icon");
		starIcon = Resources.LoadAll<Sprite>("FW_Large/Star");
		GameObject lN_Icon;
		for(int i=0;i < 10;i ++)
		{
			lN_Icon = new GameObject();
			lN_Icon.AddComponent<SpriteRenderer>();
			if(i < 4)
				lN_Icon.GetComponent<SpriteRenderer>().sprite = largeIcon[i + 1];
			else
				lN_Icon.GetComponent<SpriteRenderer>().sprite = largeIcon[0];
			if(i < 5)
				lN_Icon.transform.position = new Vector3(-4.4f + i*2.2f,0.9f, 6.0f);
			else
				lN_Icon.transform.position = new Vector3(-4.4f + (i - 5)*2.2f, -1.5f, 6.0f);
			lN_Icon.name = "LargeName" + i.ToString();

			if(i < 4)
			{
				GameObject cIcon = new GameObject();
				cIcon.AddComponent<SpriteRenderer>();
				cIcon.GetComponent<SpriteRenderer>().sprite = camplateIcon;
				Vector3 v3 = GameObject.Find("LargeName" + i.ToString()).transform.position;
				v3.x += 0.9f;
				v3.y += 0.9f;
				v3.z = 5.0f;
				cIcon.transform.position = v3;
				cIcon.name = "camplateIcon" + i.ToString();
				cIcon.renderer.enabled = false;

				GameObject lN_Name = new GameObject();
				lN_Name.AddComponent<SpriteRenderer>();
				lN_Name.GetComponent<SpriteRenderer>().sprite = largeName[i];
				v3 = GameObject.Find("LargeName" + i.ToString()).transform.position;
				v3.x -= 0.4f;
				v3.y += 0.8f;
				v3.z = 4.0f;
				lN_Name.transform.position = v3;
				lN_Name.name = "largeName" + i.ToString();
				lN_Name.transform.localScale = new Vector3(0.0f,0.0f,0.0f);
			}
			if(i < 4)
			{
				for(int j = 0;j < 3;j ++)
				{
					GameObject sI = new GameObject();
					sI.AddComponent<SpriteRenderer>();
					sI.GetComponent<SpriteRenderer>().sprite = starIcon[0];
					Vector3 v3 = GameObject.Find("LargeName" + i.ToString()).transform.position;
					v3.x = v3.x - 0.6f + j*0.6f;
					v3.y -= 0.55f;
					v3.z = 5.0f;
					sI.transform.position = v3;
					sI.name = "starIcon" + i.ToString() + j.ToString();
				}
			}
		}

		nIdx = 0;
		
		nCase = -10;
		
		if(FW_SettingScript.bBGMusic == false)
			asPPP[0].Stop();
	}
	
	// Update is called once per frame
	void Update () {
		
		
		mGARLENOR_ServerControl_All.reConnect(ref mGARLENOR_ServerControl_All, ref connectServerFailedObj);
		if(mGARLENOR_ServerControl_All != null)   mGARLENOR_ServerControl_All.peer.Service();
		
		if(GARLENOR_tools.boolDialog_Show() == true)
		{
			return;
		}
		
		switch(nIdx)
		{
		case 0:
			GameObject.Find("PacketNote").GetComponent<TextMesh>().text = FW_WordSources.strLarge0;
			break;
		case 1:
			GameObject.Find("PacketNote").GetComponent<TextMesh>().text = FW_WordSources.strLarge1;
			break;
		case 2:
			GameObject.Find("PacketNote").GetComponent<TextMesh>().text = FW_WordSources.strLarge2;
			break;
		
		case 3:
			GameObject.Find("PacketNote").GetComponent<TextMesh>().text = FW_WordSources.strLarge3;
			break;
		}
		
		mGARLENOR_ServerControl_All.reConnect(ref mGARLENOR_ServerControl_All, ref connectServerFailedObj);
		if(mGARLENOR_ServerControl_All != null)   mGARLENOR_ServerControl_All.peer.Service();
		
		switch(nCase)
		{
		case -10:
			www = new WWW(GARLENOR_tools.allStrWWW + "user.php?action=getUserById&userId=" + GARLENOR_tools.userID);
			nCase = -9;
			break;
		case -9:
			if(www.isDone && www.error == null)
			{
				JsonData[] jData = JsonMapper.ToObject<JsonData[]>(www.text);
				for(int i = 0;i < 4;i ++)
				{
					int nStage = int.Parse(jData[0]["ACTstage" + i.ToString()].ToString());
					if(nStage > 0)
					{
						GameObject cIcon = GameObject.Find("camplateIcon" + i.ToString());
						cIcon.renderer.enabled = true;
						for(int j = 0;j < nStage;j ++)
						{
							GameObject sI = GameObject.Find("starIcon" + i.ToString() + j.ToString());
							sI.GetComponent<SpriteRenderer>().sprite = starIcon[1];
						}
					}
				}
				nCase = 0;
			}
			else if(www.error != null)
			{
				nCase = 0;
			}
			break;
		case 0:
			Control();
			break;
		case 1:
			if(asPPP[2].isPlaying)
				return;
			switch(nIdx)
			{
			case 0:
				nIndex = 0;
				GARLENOR_tools.nameCurentScene = "FW_LargeInMinuteScene";
				Application.LoadLevel("FW_LargeInMinuteScene");
				break;
			case 1:
				nIndex = 1;
				GARLENOR_tools.nameCurentScene = "FW_LargeInLessLostScene";
				Application.LoadLevel("FW_LargeInLessLostScene");
				break;
			case 2:
				nIndex = 2;
				GARLENOR_tools.nameCurentScene = "FW_LargeInPatchPatchHeartScene";
				Application.LoadLevel("FW_LargeInPatchPatchHeartScene");
				break;
			case 3:
				nIndex = 3;
				GARLENOR_tools.nameCurentScene = "FW_LargeInHeartShotScene";
				Application.LoadLevel("FW_LargeInHeartShotScene");
				break;
			}
			break;
		}
	}
	
	void Control() {
		if(FW_WordSources.IsEnter())
		{
			if(FW_ChoiceChildPacketScript.m_stringPacketType == "normal")
			{
				if(FW_SettingScript.bSound == true)
					asPPP[2].Play();
				nCase = 1;
			}
			else if(FW_ChoiceChildPacketScript.m_stringPacketType == "picture")
			{
				switch(nIdx)
				{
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
			else if(FW_ChoiceChildPacketScript.m_stringPacketType == "music")
			{
				switch(nIdx)
				{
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
		else if(IsUpKey(KeyCode.Escape) == 1)
		{
			GARLENOR_tools.nameCurentScene = "FW_ChoiceChildPacketTypeScene";
			Application.LoadLevel("FW_ChoiceChildPacketTypeScene");
		}
		if(IsUpKey(KeyCode.LeftArrow)==1)
		{
			if(FW_SettingScript.bSound == true)
			{
				asPPP[1].Stop();
				asPPP[1].Play();
			}
			if(nIdx - 1 < 0)
				nIdx = 3;
			else
				-- nIdx;
		}
		else if(IsUpKey(KeyCode.RightArrow)==1)
		{
			if(FW_SettingScript.bSound == true)
			{
				asPPP[1].Stop();
				asPPP[1].Play();
			}
			if(nIdx + 1 > 3)
				nIdx = 0;
			else
				++ nIdx;
		}
		for(int i = 0;i < 4;i ++)
		{
			if(i != nIdx)
			{
				GameObject.Find("largeName" + i.ToString()).transform.localScale = new Vector3(0.0f,0.0f,0.0f);
			}
			else
			{
				Vector3 v3 = GameObject.Find("largeName" + i.ToString()).transform.localScale;
				if(v3.x < 1.0f)
				{
					v3.x += 0.1f;
					v3.y += 0.1f;
					v3.z += 0.1f;
				}
				GameObject.Find("largeName" + i.ToString()).transform.localScale = v3;
			}
		}
	}
				
	
	public int IsUpKey(KeyCode key)
	{
		if(Input.GetKeyUp(key))
		{
			return 1;
		}
		else
			return 0;
		
	}

	public int IsDownKey(KeyCode key)
	{
		if(Input.GetKeyDown(key))
			return 1;
		else
			return 0;
	}
	
	public int IsUpBtn(GameObject obj)
	{
		if (Input.GetMouseButtonUp(0))
		{
			Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
			RaycastHit[] hit = Physics.RaycastAll(ray, 30);
			if (hit.Length != 0) 
			{
				for(int i=0;i<hit.Length;i++)
				{
					if(hit[i].collider.name == obj.name)
					{
						return 2;
					}
				}
			}
			return 1;
		}
		else
			return 0;
		
	}
	
	public int IsDownBtn(GameObject obj)
	{
		if (Input.GetMouseButtonDown(0))
		{
			Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
			RaycastHit[] hit = Physics.RaycastAll(ray, 30);
			if (hit.Length != 0) 
			{
				for(int i=0;i<hit.Length;i++)
				{
					if(hit[i].collider.name == obj.name)
					{
						return 2;
					}
				}
			}
			return 1;
		}
		else
			return 0;
		
	}

	
	public void HideGameObject(GameObject obj)
	{
		if(obj.transform.renderer != null)
			obj.transform.renderer.enabled = false;
		for(int i=0;i<obj.transform.childCount;i++)
		{
			HideGameObject(obj.transform.GetChild(i).gameObject);
		}
	}
	
	public void ShowGameObject(GameObject obj)
	{
		if(obj.transform.renderer != null)
			obj.transform.renderer.enabled = true;
		for(int i=0;i<obj.transform.childCount;i++)
		{
			ShowGameObject(obj.transform.GetChild(i).gameObject);
		}
	}
	
	

}

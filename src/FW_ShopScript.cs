using UnityEngine;
using LitJson;

public class FW_ShopScript : MonoBehaviour {
	
	static string strOrderCallOk = "";
	
	int nIdxSelect;
	
	int nCase = 0;
	int nBuySelect;
	
	WWW www;

	int[] nGoldPrice = new int[]{10,20,30,60,150,500};
	int[] nGoldTordaLin = new int[]{1,2,3,5,10,20};

	int nCount = 0;
	int nBuyCountCheckDelay = 0;
	
	private AudioSource[] asPPP;

	private GARLENOR_ServerControl_All mGARLENOR_ServerControl_All;
	
    // 重连服务器时用到的2个变量
    private float connectBeginTime;			//开始连接时间
    private float canClick_TimeBegin;		//防止按钮快速点击开始时间
    public GameObject connectServerFailedPrefab;		//连接失败预制
    public GameObject connectServerFailedObj;			//连接失败对象
	
	private int nDialogDelay;
	
	// Use this for initialization
	void Start () {
		asPPP = GetComponents<AudioSource>();
		
		mGARLENOR_ServerControl_All = GARLENOR_tools.GetInstance();		
		
		GameObject.Find("GoldLabel").GetComponent<TextMesh>().text = GARLENOR_tools.userMoney;
		HideGameObject(GameObject.Find("notice_frame"));
		HideGameObject(GameObject.Find("Note_frame"));
		nIdxSelect = 0;
		nBuySelect = 1;
		ReflashSelect();
		
		nCase = -1;
		nCount = 0;
		if(!FW_SettingScript.bBGMusic)
			asPPP[0].Stop();
	}
	
	// Update is called once per frame
	void Update () {
        //----------------------start
        if (mGARLENOR_ServerControl_All != null)
        {
            mGARLENOR_ServerControl_All.peer.Service();
        }
        mGARLENOR_ServerControl_All.reConnect(ref mGARLENOR_ServerControl_All, ref connectServerFailedObj);

		if(GARLENOR_tools.boolDialog_Show())
		{
			nDialogDelay = 10;
			return;
		}		
		
		if(nDialogDelay > 0)
		{
			nDialogDelay --;
			return;
		}
		
		switch(nCase)
		{
		case -2:
			if(nBuyCountCheckDelay < 20)
			{
				nBuyCountCheckDelay ++;
			}
			else
			{
				nCase = 2;
			}
			break;
		case -1:
			if(nCount < 20)
			{
				nCount ++;
			}
			else
			{
				nCase = 0;
			}		
			break;
		case 0:
			Control();			
			break;
		case 1:
			if(www.isDone && www.error == null)
			{
				BuyControl();		
			}
			else if (www.error != null)		//连接服务器失败
			{
				HideGameObject(GameObject.Find("notice_frame"));
				nCase = 0;
			}
			break;
		case 2:
			if(strOrderCallOk == "TRUE")
			{
				int nM = int.Parse(GARLENOR_tools.userMoney)+nGoldPrice[nIdxSelect];
				Debug.Log(nGoldPrice[nIdxSelect]);
				GARLENOR_tools.userMoney = nM.ToString();
				GameObject.Find("GoldLabel").GetComponent<TextMesh>().text = GARLENOR_tools.userMoney;
				strOrderCallOk = "";
				nCase = 0;
			}
			else if(strOrderCallOk == "FALSE")
			{
				ShowGameObject(GameObject.Find("Note_frame"));
				strOrderCallOk = "";
				nCase = 3;
			}
			else
			{
				nCase = 0;
			}
			break;
		case 3:
			if(FW_WordSources.IsEnter()||IsUpKey(KeyCode.Escape) == 1)
			{
				HideGameObject(GameObject.Find("Note_frame"));
				nCase = 0;
			}
			break;
		}
	}
	
	void messagePay(string str)
	{
		strOrderCallOk = str;
	}
	
	void BuyControl()
	{
		JsonData jd = JsonMapper.ToObject<JsonData>(www.text);
		Debug.Log(jd["id"].ToString());
		ZSmSAndroid.Instance.OrderCall("glotmrqpxn2_" + jd["id"].ToString(),"金币", nGoldPrice[nIdxSelect],nGoldTordaLin[nIdxSelect]);
		Debug.Log("ZSmSAndroid.Instance.OrderCall");
		nBuyCountCheckDelay = 0;
		nCase = -2;
	}
	
	void Control()
	{
		if(FW_WordSources.IsEnter())
		{
			if(nIdxSelect == -1)
			{			
				ZSmSAndroid.Instance.Recharge();
			}
			else
			{							
				www = new WWW(GARLENOR_tools.allStrWWW + "order.php?action=create&userId=" + GARLENOR_tools.userID );
				nCase = 1;				
			}				
		}
		else if(IsUpKey(KeyCode.Escape) == 1)//返回触发
		{
			GARLENOR_tools.nameCurentScene = "GARLENOR_MainScene";
			Application.LoadLevel("GARLENOR_MainScene");
		}
		
		if(IsUpKey(KeyCode.LeftArrow) == 1)
		{
			if(FW_SettingScript.bSound)
			{
				asPPP[1].Stop();				
				asPPP[1].Play();
			}
			if(nIdxSelect%2 == 1)
			{
				nIdxSelect --;
			}
		}
		else if(IsUpKey(KeyCode.RightArrow) == 1)
		{
			if(FW_SettingScript.bSound)
			{
				asPPP[1].Stop();				
				asPPP[1].Play();
			}
			if(nIdxSelect%2 == 0)
			{
				nIdxSelect ++;
			}
		}
		else if(IsUpKey(KeyCode.UpArrow) == 1)
		{
			if(FW_SettingScript.bSound)
			{
				asPPP[1].Stop();				
				asPPP[1].Play();
			}
			if(nIdxSelect%2 != 0)
			{
				nIdxSelect -= 2;
				if(nIdxSelect < 1)
				{
					nIdxSelect = 1;
				}
			}
			else
			{
				nIdxSelect -= 2;
				if(nIdxSelect < 0)
				{
					nIdxSelect = 0;
				}
			}
		}
		else if(IsUpKey(KeyCode.DownArrow) == 1)
		{
			if(FW_SettingScript.bSound)
			{
				asPPP[1].Stop();				
				asPPP[1].Play();
			}
			if(nIdxSelect%2 == 1)
			{
				nIdxSelect += 2;
				if(nIdxSelect > 5)
				{
					nIdxSelect = 5;
				}
			}
			else
			{
				nIdxSelect += 2;
				if(nIdxSelect > 4)
				{
					nIdxSelect = 4;
				}
			}
		}	
		ReflashSelect();
	}
	void ReflashSelect()
	{
		for(int i=0;i<6;i++)
		{
			if(nIdxSelect >= 0)
			{
				if(i == nIdxSelect)
				{
					GameObject.Find("option"+i.ToString()).renderer.enabled = false;
					GameObject.Find("option_click"+i.ToString()).renderer.enabled = true;
					GameObject.Find("button_buy"+i.ToString()).renderer.enabled = false;
					GameObject.Find("button_buy_click"+i.ToString()).renderer.enabled = true;
				}
				else
				{
					GameObject.Find("option"+i.ToString()).renderer.enabled = true;
					GameObject.Find("option_click"+i.ToString()).renderer.enabled = false;
					GameObject.Find("button_buy"+i.ToString()).renderer.enabled = true;
					GameObject.Find("button_buy_click"+i.ToString()).renderer.enabled = false;			
				}
				GameObject.Find("get_tordalin_coin").renderer.enabled = true;
				GameObject.Find("get_tordalin_coin_click").renderer.enabled = false;			
			}
			else
			{
				GameObject.Find("option"+i.ToString()).renderer.enabled = true;
				GameObject.Find("option_click"+i.ToString()).renderer.enabled = false;
				GameObject.Find("button_buy"+i.ToString()).renderer.enabled = true;
				GameObject.Find("button_buy_click"+i.ToString()).renderer.enabled = false;		
				GameObject.Find("get_tordalin_coin").renderer.enabled = false;
				GameObject.Find("get_tordalin_coin_click").renderer.enabled = true;			
			}	
		}
	}
	public int IsUpKey(KeyCode key)		//按键是否按下并弹起
	{
		if(Input.GetKeyUp(key))
		{
			return 1;
		}
		return 0;
	}
	public int IsDownKey(KeyCode key)	//判断键盘是否按下
	{
		if(Input.GetKeyDown(key))
		{
			return 1;
		}
		return 0;
	}	
	public int IsUpBtn(GameObject obj)		//按钮是否按下并弹起
	{
		if(Input.GetMouseButtonUp(0))
		{
			Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
			RaycastHit[] hits = Physics.RaycastAll(ray,30);
			if(hits.Length != 0)
			{
				foreach(RaycastHit hit in hits)
				{
					if(hit.collider.name == obj.name)
					{
						return 2;
					}
				}
			}
			return 1;
		}
		return 0;
	}
	public int IsDownBtn(GameObject obj)					//判断按钮是否按下
	{
		if(Input.GetMouseButtonDown(0))
		{
			Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
			RaycastHit[] hits = Physics.RaycastAll(ray,30);
			if(hits.Length != 0)
			{
				foreach(RaycastHit hit in hits)
				{
					if(hit.collider.name == obj.name)
					{
						return 2;
					}
				}			
			}
			return 1;
		}
		return 0;	
	}
	public void HideGameObject(GameObject obj)		//隐藏单个物体
	{
		if(obj.transform.renderer!=null)
			obj.transform.renderer.enabled = false;
		for(int i=0;i<obj.transform.childCount;i++)
		{
			HideGameObject(obj.transform.GetChild(i).gameObject);
		}
		
	}
	public void ShowGameObject(GameObject obj)		//显示单个物体
	{
		if(obj.transform.renderer!=null)
			obj.transform.renderer.enabled = true;
		for(int i=0;i<obj.transform.childCount;i++)
		{
			ShowGameObject(obj.transform.GetChild(i).gameObject);
		}
		
	}
}

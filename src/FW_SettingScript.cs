using UnityEngine;
using LitJson;

public class FW_SettingScript : MonoBehaviour
{
	private int nSelectIdx = 0;

	public static bool bBGMusic = false;
	public static bool bSound = false;
	public static bool bNewFriendHint = false;
	public static bool bDontChallenge = false;
	
	public static bool bLogined = false;
	public static bool bUserLogin = false;
	
	private string[] strBGCNightName = new string[]{"bg_night0",
		"bg_night1",
		"bg_night2",};
	private string[] strBGCloudName = new string[]{"bg_cloud0",
		"bg_cloud1",
		"bg_cloud2",};	
	private string[] strBGStarName = new string[]{"bg_star0",
		"bg_star1",
		"bg_star2",};

	private int nCase = 0;	
	private WWW www;
	private AudioSource[] asPPP;
	private int nHeadIdx;

	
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
		
		nSelectIdx = 0;
		
		if(PlayerPrefs.GetString("BGMusic","true") == "true")
		{
			bBGMusic = true;
		}
		else
		{
			bBGMusic = false;
		}
		if(PlayerPrefs.GetString("Sound","true") == "true")
		{
			bSound = true;
		}
		else
		{
			bSound = false;
		}	
		if(PlayerPrefs.GetString("NewFriend","false") == "true")
		{
			bNewFriendHint = true;
		}
		else
		{
			bNewFriendHint = false;
		}	
		if(PlayerPrefs.GetString("DontChallenge","false") == "true")
		{
			bDontChallenge = true;
		}
		else
		{
			bDontChallenge = false;
		}	
		if(PlayerPrefs.GetString("Logined","false") == "true")
		{
			bLogined = true;
		}
		else
		{
			bLogined = false;
		}
		
		ReflashStateEffect();
		
		nCase = 0;
		if(!bBGMusic)
			asPPP[0].Stop();
	}
	
	void HeadControl()
	{
		if(FW_WordSources.IsEnter())
		{
			www = new WWW(GARLENOR_tools.allStrWWW + "user.php?action=updateHeadId&headId="+nHeadIdx.ToString()+"&userId=" + GARLENOR_tools.userID );		
			nCase = 2;
		}
		else if(IsUpKey(KeyCode.Escape) == 1)//返回触发
		{
			HideGameObject(GameObject.Find("avatar_select"));
			nCase = 0;
		}
		
		if(IsUpKey(KeyCode.LeftArrow) == 1)
		{
			nHeadIdx --;
			if(nHeadIdx < 0)
			{
				nHeadIdx = 3;
			}
		}
		else if(IsUpKey(KeyCode.RightArrow) == 1)
		{
			nHeadIdx ++;
			if(nHeadIdx > 3)
			{
				nHeadIdx = 0;
			}
		}
	
		for(int i=0;i<4;i++)
		{
			if(i == nHeadIdx)
			{
				GameObject.Find("Label"+(nHeadIdx+1).ToString()).renderer.enabled = true;
				if(GameObject.Find("Label"+(nHeadIdx+1).ToString()).transform.localScale.x < 1.0f)
				{
					Vector3 v3 = GameObject.Find("Label"+(nHeadIdx+1).ToString()).transform.localScale;
					v3.x += 0.05f;
					v3.y += 0.05f;
					v3.z += 0.05f;
					GameObject.Find("Label"+(nHeadIdx+1).ToString()).transform.localScale = v3;					
				}
				else
				{					
					GameObject.Find("Label"+(nHeadIdx+1).ToString()).transform.localScale = new Vector3(1, 1, 1);						
				}
			}
			else
			{
				GameObject.Find("Label"+(i+1).ToString()).renderer.enabled = false;
				GameObject.Find("Label"+(i+1).ToString()).transform.localScale = new Vector3(0,0,0);
			}			
		}		
	}
	
	void Control()
	{
		if(FW_WordSources.IsEnter())
		{
			if(nSelectIdx == 4)//换头像
			{
				if(GameObject.Find("modifynameandheaddialog") == null)
					Instantiate(Resources.Load("modifynameandheaddialog"));
				nCase = 0;	
			}
			else if(nSelectIdx == 5)//退出登录
			{
				nCase = 3;
			}
		}
		else if(IsUpKey(KeyCode.Escape) == 1)//返回触发
		{
			nCase = 2;
		}
		
		if(IsUpKey(KeyCode.LeftArrow) == 1 || IsUpKey(KeyCode.RightArrow) == 1)
		{
			if(nSelectIdx < 4)
			{
				if(FW_SettingScript.bSound)
				{
					asPPP[2].Stop();				
					asPPP[2].Play();
				}
			}
			if(nSelectIdx == 0)//控制音效
			{
				if(PlayerPrefs.GetString("Sound","true") == "true")
				{
					bSound = false;
					PlayerPrefs.SetString("Sound","false");	
				}
				else
				{
					bSound = true;
					PlayerPrefs.SetString("Sound","true");						
				}
			}
			if(nSelectIdx == 1)//控制音乐
			{
				if(PlayerPrefs.GetString("BGMusic","true") == "true")
				{
					bBGMusic = false;
					PlayerPrefs.SetString("BGMusic","false");	
					asPPP[0].Stop();
				}
				else
				{
					bBGMusic = true;
					PlayerPrefs.SetString("BGMusic","true");		
					asPPP[0].Play();
				}
			}
			if(nSelectIdx == 2)//控制显示新朋友
			{
				if(PlayerPrefs.GetString("NewFriend","false") == "true")
				{
					bNewFriendHint = false;
					PlayerPrefs.SetString("NewFriend","false");	
				}
				else
				{
					bNewFriendHint = true;
					PlayerPrefs.SetString("NewFriend","true");						
				}
			}
			if(nSelectIdx == 3)//控制挑战提示
			{
				if(PlayerPrefs.GetString("DontChallenge","false") == "true")
				{
					bDontChallenge = false;
					PlayerPrefs.SetString("DontChallenge","false");	
				}
				else
				{
					bDontChallenge = true;
					PlayerPrefs.SetString("DontChallenge","true");						
				}
			}
		}
		
		if(IsUpKey(KeyCode.UpArrow) == 1)
		{
			if(bSound)
			{
				asPPP[1].Stop();				
				asPPP[1].Play();
			}
			if(nSelectIdx - 1 < 0)
			{
				nSelectIdx = 5;
			}
			else
			{
				nSelectIdx --;
			}
		}
		else if(IsUpKey(KeyCode.DownArrow) == 1)
		{
			if(bSound)
			{
				asPPP[1].Stop();				
				asPPP[1].Play();
			}
			if(nSelectIdx + 1 > 5)
			{
				nSelectIdx = 0;
			}
			else
			{
				nSelectIdx ++;	
			}
		}
		ReflashStateEffect();
	}
	
	void Update () {
        //----------------------start
        mGARLENOR_ServerControl_All.reConnect(ref mGARLENOR_ServerControl_All, ref connectServerFailedObj);
        if (mGARLENOR_ServerControl_All != null)
        {
            mGARLENOR_ServerControl_All.peer.Service();
        }
		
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
		case 0:
			Control();		
			break;
		case 1:
			HeadControl();
			break;		
		case 2:
			www = new WWW(GARLENOR_tools.allStrWWW+"user.php?action=get&userId="+GARLENOR_tools.userID);
			nCase = 4;
			break;
		case 3:
			GARLENOR_tools.nameCurentScene = "GARLENOR_WelconScene";
			Application.LoadLevel("GARLENOR_WelconScene");
			break;
		case 4:
			if (www.isDone && www.error == null)		//连接上服务器
			{		
				JsonData[] jd = JsonMapper.ToObject<JsonData[]>(www.text);

				GARLENOR_tools.userHeadID = jd[0]["headID"].ToString();
				GARLENOR_tools.userName = jd[0]["nickname"].ToString();		
				GARLENOR_tools.nameCurentScene = "GARLENOR_MainScene";
				Application.LoadLevel("GARLENOR_MainScene");
			}
			else if (www.error != null)		//连接服务器失败
			{
				GARLENOR_tools.nameCurentScene = "GARLENOR_MainScene";
				Application.LoadLevel("GARLENOR_MainScene");
			}
			break;
		}	
		MoveBG(strBGCNightName,0.005f);
		MoveBG(strBGCloudName,0.01f);
		MoveBG(strBGStarName,0.015f);

        mGARLENOR_ServerControl_All.reConnect(ref mGARLENOR_ServerControl_All, ref connectServerFailedObj);
        if (mGARLENOR_ServerControl_All != null)
        {
            mGARLENOR_ServerControl_All.peer.Service();
        }
	}
	
	void ReflashStateEffect()
	{
		//音效
		if(bSound)
		{
			GameObject.Find("switch_on_sel0").renderer.enabled = true;
			GameObject.Find("switch_off_sel0").renderer.enabled = false;
			GameObject.Find("switch_on0").renderer.enabled = true;
			GameObject.Find("switch_off0").renderer.enabled = false;
			if(nSelectIdx == 0)
			{
				GameObject.Find("switch_on0").renderer.enabled = false;				
			}
			else
			{
				GameObject.Find("switch_on_sel0").renderer.enabled = false;				
			}
		}
		else
		{
			GameObject.Find("switch_on_sel0").renderer.enabled = false;
			GameObject.Find("switch_off_sel0").renderer.enabled = true;
			GameObject.Find("switch_on0").renderer.enabled = false;
			GameObject.Find("switch_off0").renderer.enabled = true;
			if(nSelectIdx == 0)
			{
				GameObject.Find("switch_off0").renderer.enabled = false;				
			}
			else
			{
				GameObject.Find("switch_off_sel0").renderer.enabled = false;				
			}
		}
		
		//音乐
		if(bBGMusic)
		{
			GameObject.Find("switch_on_sel1").renderer.enabled = true;
			GameObject.Find("switch_off_sel1").renderer.enabled = false;
			GameObject.Find("switch_on1").renderer.enabled = true;
			GameObject.Find("switch_off1").renderer.enabled = false;
			if(nSelectIdx == 1)
			{
				GameObject.Find("switch_on1").renderer.enabled = false;				
			}	
			else
			{
				GameObject.Find("switch_on_sel1").renderer.enabled = false;				
			}				
		}
		else
		{
			GameObject.Find("switch_on_sel1").renderer.enabled = false;
			GameObject.Find("switch_off_sel1").renderer.enabled = true;
			GameObject.Find("switch_on1").renderer.enabled = false;
			GameObject.Find("switch_off1").renderer.enabled = true;
			if(nSelectIdx == 1)
			{
				GameObject.Find("switch_off1").renderer.enabled = false;				
			}
			else
			{
				GameObject.Find("switch_off_sel1").renderer.enabled = false;				
			}	
		}
		
		//显示新朋友信息
		if(bNewFriendHint)
		{
			GameObject.Find("switch_on_sel2").renderer.enabled = true;
			GameObject.Find("switch_off_sel2").renderer.enabled = false;
			GameObject.Find("switch_on2").renderer.enabled = true;
			GameObject.Find("switch_off2").renderer.enabled = false;
			if(nSelectIdx == 2)
			{
				GameObject.Find("switch_on2").renderer.enabled = false;				
			}		
			else
			{
				GameObject.Find("switch_on_sel2").renderer.enabled = false;				
			}		
		}
		else
		{
			GameObject.Find("switch_on_sel2").renderer.enabled = false;
			GameObject.Find("switch_off_sel2").renderer.enabled = true;
			GameObject.Find("switch_on2").renderer.enabled = false;
			GameObject.Find("switch_off2").renderer.enabled = true;
			if(nSelectIdx == 2)
			{
				GameObject.Find("switch_off2").renderer.enabled = false;				
			}
			else
			{
				GameObject.Find("switch_off_sel2").renderer.enabled = false;				
			}		
		}
		
		//挑战提示
		if(bDontChallenge)
		{
			GameObject.Find("switch_on_sel3").renderer.enabled = true;
			GameObject.Find("switch_off_sel3").renderer.enabled = false;
			GameObject.Find("switch_on3").renderer.enabled = true;
			GameObject.Find("switch_off3").renderer.enabled = false;
			if(nSelectIdx == 3)
			{
				GameObject.Find("switch_on3").renderer.enabled = false;				
			}	
			else
			{
				GameObject.Find("switch_on_sel3").renderer.enabled = false;				
			}			
		}	
		else
		{
			GameObject.Find("switch_on_sel3").renderer.enabled = false;
			GameObject.Find("switch_off_sel3").renderer.enabled = true;
			GameObject.Find("switch_on3").renderer.enabled = false;
			GameObject.Find("switch_off3").renderer.enabled = true;
			if(nSelectIdx == 3)
			{
				GameObject.Find("switch_off3").renderer.enabled = false;				
			}
			else
			{
				GameObject.Find("switch_off_sel3").renderer.enabled = false;				
			}
		}
		
		//换头像
		if(nSelectIdx == 4)
		{
			GameObject.Find("change_avatar_click").renderer.enabled = true;
			GameObject.Find("change_avatar").renderer.enabled = false;
		}
		else
		{
			GameObject.Find("change_avatar_click").renderer.enabled = false;
			GameObject.Find("change_avatar").renderer.enabled = true;
		}
		
		//退出登录
		if(bLogined)
		{
			GameObject.Find("complete_info_click").renderer.enabled = false;
			GameObject.Find("complete_info").renderer.enabled = false;
			GameObject.Find("quit_login_click").renderer.enabled = true;
			GameObject.Find("quit_login").renderer.enabled = true;
			if(nSelectIdx == 5)
			{
				GameObject.Find("quit_login").renderer.enabled = false;
			}
			else
			{
				GameObject.Find("quit_login_click").renderer.enabled = false;
			}			
		}
		else
		{
			GameObject.Find("complete_info_click").renderer.enabled = true;
			GameObject.Find("complete_info").renderer.enabled = true;
			GameObject.Find("quit_login_click").renderer.enabled = false;
			GameObject.Find("quit_login").renderer.enabled = false;
			if(nSelectIdx == 5)
			{
				GameObject.Find("complete_info").renderer.enabled = false;
			}
			else
			{
				GameObject.Find("complete_info_click").renderer.enabled = false;
			}
		}
	}
	
	void MoveBG(string[] str,float f)
	{
		for(int i=0;i<3;i++)
		{
			Vector3 v3 = GameObject.Find(str[i]).transform.position;
			if(v3.x - f <= -12.8f)
			{
				v3.x = 25.6f;
			}
			else
			{
				v3.x -= f;
			}			
			GameObject.Find(str[i]).transform.position = v3;
		}
	}
	
	public int IsUpKey(KeyCode key)
	{
		if(Input.GetKeyUp(key))
		{
			return 1;
		}
		return 0;
	}
	public int IsDownKey(KeyCode key)
	{
		if(Input.GetKeyDown(key))
		{
			return 1;
		}
		return 0;
	}	
	public int IsUpBtn(GameObject obj)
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
	public int IsDownBtn(GameObject obj)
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

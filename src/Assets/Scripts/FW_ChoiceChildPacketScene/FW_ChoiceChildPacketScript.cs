using UnityEngine;
using System.Collections;
using LitJson;

public class FW_ChoiceChildPacketScript : MonoBehaviour {
	private int nIdxPage;
	private int nIdexMax;
	private int nPageLine;
	private int nPageIndex;
	private int nPageNum;
	private string[] strBGName = {"BG_0","BG_1","BG_2"};
	private Sprite[] CardBG;
	private Sprite[] CardFG;
	private Sprite priceBG;
	private Sprite Lock;
	private Sprite[] priceNum;
	private Sprite DoubleFlag;
	private float fPatch = 0.01f;
	public int nCase;
	private float fTime;
	public int nPrevSendMsgID;
	private string strPrevSendMsgInfo;
	public static int m_nIdxPacketInfo;//======普通試題型號=======
	private ArrayList[] alPacketID;
	public static ArrayList[] alHavePacketID;
	private ArrayList alChildPacketID;
	public static string m_stringPacketType = "normal";
	public static string m_strPacketName	= "百科知识";
	public static string m_strIndexPacketClass="1";
	private Sprite[] loading;
	private GameObject loadingGO;
	private WWW www;
	private WWW[] wwwT;
	private AudioSource[] asPPP;
	private int nNoticeSelectIdx;
	private float nMoveInPath = 15.0f;
	private GARLENOR_ServerControl_All mGARLENOR_ServerControl_All;
	// Use this for initialization
	void Start () {
		asPPP = GetComponents<AudioSource>();
		alChildPacketID = new ArrayList();
		
		//===UI設定=====
		loading = Resources.LoadAll<Sprite>("loading2");
		loadingGO = new GameObject();
		loadingGO.AddComponent<SpriteRenderer>();
		loadingGO.GetComponent<SpriteRenderer>().sprite=loading[0];
		loadingGO.transform.position = new Vector3(0, 0, 5);
		loadingGO.name = "loadingzk";
		
		HideGameObject(GameObject.Find("notice_frame"));
		HideGameObject(GameObject.Find("notice_fight"));
		HideGameObject(GameObject.Find("notice_buy"));
		
		GameObject.Find("PacketName").GetComponent<TextMesh>().text = m_strPacketName;
		GameObject ppp = GameObject.Find("fight");
		Vector3 vvv = ppp.transform.position;
		vvv.x += 15;
		ppp.transform.position = vvv;
		GameObject.Find("fight_light").renderer.enabled = false;
		GameObject.Find("fight_sel").renderer.enabled = false;

		mGARLENOR_ServerControl_All = GARLENOR_tools.GetInstance();
		nCase = 10;

		if(!FW_SettingScript.bBGMusic){
			asPPP[0].Stop();
		}

					
	}
	
	// Update is called once per frame
	private float connectBeginTime;
	private float canClick_TimeBegin;
	public  GameObject connectServerFailedPrefab;
	public	GameObject connectServerFailedObj;
	void Update () {
		
		GameObject.Find("GoldNum").GetComponent<TextMesh>().text = GARLENOR_tools.userMoney;
		mGARLENOR_ServerControl_All.reConnect(ref mGARLENOR_ServerControl_All,
		                                 ref connectServerFailedObj);
		if (mGARLENOR_ServerControl_All != null) {
			mGARLENOR_ServerControl_All.peer.Service();
		}
		loadingGO.transform.Rotate(new Vector3(0, 0, -10));
		
		if (GARLENOR_tools.boolDialog_Show ()) {
			nDialogDelay = 10;
			return;
		}
		
		if(nDialogDelay>0){
			nDialogDelay --;
			return;
		}

		switch (nCase) {
		case 0:
			MoveIn();//遊戲場景動畫
			break;
		case 1:
			Control();//按鍵事件
			break;
		case 2:
			MoveNextPage();//下一頁
			break;
		case 3:
			MovePrevPage();//上一頁
			break;
		case 4:
			if(!asPPP[2].isPlaying){
				GARLENOR_tools.nameCurentScene = "FW_LargeInFightUntilScene";
				Application.LoadLevel("FW_LargeInFightUntilScene");
			}
			break;
		case 5:
			for(int i=0;i<GARLENOR_tools.allGARLENOR_ChildPicData[m_nIdxPacketInfo].Count;i++){
				if(!wwwT[i].isDone){
					return;
				}
			}
			nCase = 11;
			break;
		case 6:
			if(FW_WordSources.IsEnter()){
				HideGameObject(GameObject.Find("notice_fight"));
				nCase = 1;
			}
			break;
		case 7:
			if(nNoticeSelectIdx == 1){
				if(FW_WordSources.IsEnter()){
					int idxx;
					if(nPageIndex == 0){
						idxx = nIdxPage;
					}else if(nPageIndex == 1){
						idxx = 8+nIdxPage;
					}else{
						idxx = 8+(nPageIndex-1)*12+nIdxPage;
					}
					www = new WWW(GARLENOR_tools.allStrWWW+"package.php?action=buyChildPacket&packetId="+m_strIndexPacketClass+"&childPacketId="+alPacketID[0][idxx].ToString()+"&userId="+GARLENOR_tools.userID);
					Debug.Log(GARLENOR_tools.allStrWWW+"package.php?action=buyChildPacket&packetId="+m_strIndexPacketClass+"&childPacketId="+alPacketID[0][idxx].ToString()+"&userId="+GARLENOR_tools.userID);
					loadingGO.renderer.enabled = true;
					HideGameObject(GameObject.Find("notice_buy"));
					nCase = 9;
				}
			}else if(nNoticeSelectIdx == 0){
				if(FW_WordSources.IsEnter()){
					HideGameObject(GameObject.Find("notice_buy"));
					nCase = 1;
				}
			}
			if(IsUpKey(KeyCode.LeftArrow) == 1 ||
			   IsUpKey(KeyCode.RightArrow) == 1){
				
				if(nNoticeSelectIdx == 0){
					HideGameObject(GameObject.Find("buy_button"));
					HideGameObject(GameObject.Find("buy_cancel_click"));
					ShowGameObject(GameObject.Find("buy_cancel"));
					ShowGameObject(GameObject.Find("buy_button_click"));
					nNoticeSelectIdx = 1;
				}else{
					HideGameObject(GameObject.Find("buy_cancel"));
					HideGameObject(GameObject.Find("buy_button_click"));
					ShowGameObject(GameObject.Find("buy_button"));
					ShowGameObject(GameObject.Find("buy_cancel_click"));
					nNoticeSelectIdx = 0;
				}
			}
			break;
		case 8:
			if(FW_WordSources.IsEnter()||
			   IsUpKey(KeyCode.Escape)==1){
				HideGameObject(GameObject.Find("notice_frame"));
				nCase = 1;
			}
			break;
		case 9:
			if (www.isDone) {
				loadingGO.renderer.enabled = false;
				JsonData jsonGARLENOR = JsonMapper.ToObject<JsonData>(www.text);
				if(jsonGARLENOR["errorNo"].ToString() == "0"){
					if(FW_SettingScript.bSound){
						asPPP[5].Play();
					}
					int idxx;
					if(nPageIndex == 0){
						idxx = nIdxPage;
					}else if(nPageIndex == 1){
						idxx = 8+nIdxPage;
					}else{
						idxx = 8+(nPageIndex-1)*12+nIdxPage;
					}
					loadingGO.renderer.enabled = false;
					GameObject.Find("ChildPacketPriceBG"+nPageIndex.ToString()+nIdxPage.ToString()).renderer.enabled = false;
					GameObject.Find("ChildPacketLock"+nPageIndex.ToString()+nIdxPage.ToString()).renderer.enabled = false;
					for(int i=0;i<3;i++){
						GameObject.Find("ChildPacketPriceNum"+nPageIndex.ToString()+nIdxPage.ToString()+i.ToString()).renderer.enabled = false;
					}
					GARLENOR_tools.userMoney = (int.Parse(GARLENOR_tools.userMoney) - int.Parse(alPacketID[3][idxx].ToString())).ToString();
					alHavePacketID[m_nIdxPacketInfo].Add(alPacketID[0][idxx].ToString());
					nCase = 1;
				}else if(jsonGARLENOR["errorNo"].ToString() == "3"){
					if(FW_SettingScript.bSound){
						asPPP[4].Play();
					}
					ShowGameObject(GameObject.Find("notice_frame"));
					nCase = 8;
				}else{
					GARLENOR_tools.nameCurentScene = "GARLENOR_WelconScene";
					Application.LoadLevel("GARLENOR_WelconScene");
				}
			}else if(www.error != null){
				GARLENOR_tools.nameCurentScene = "GARLENOR_WelconScene";
				Application.LoadLevel("GARLENOR_WelconScene");
			}
			break;
		case 10:
			CardFG = new Sprite[GARLENOR_tools.allGARLENOR_ChildPicData[m_nIdxPacketInfo].Count];
			wwwT = new WWW[GARLENOR_tools.allGARLENOR_ChildPicData[m_nIdxPacketInfo].Count];
			for(int i=0;i<GARLENOR_tools.allGARLENOR_ChildPicData[m_nIdxPacketInfo].Count;i++){
				Debug.Log(GARLENOR_tools.allGARLENOR_ChildPicData[m_nIdxPacketInfo][i].filePath);
				wwwT[i] = new WWW(GARLENOR_tools.allGARLENOR_ChildPicData[m_nIdxPacketInfo][i].filePath);
			}
			nCase = 5;
			break;
		case 11:
			nCase = 15;
			if(m_strIndexPacketClass == string.Empty){
				m_strIndexPacketClass = "10";
			}
			mGARLENOR_ServerControl_All.SendMsg(21020);
			nPrevSendMsgID = 21020;
			strPrevSendMsgInfo=string.Empty;
			bReSend = false;
			lsjadd_discon = true;
			fTime =  Time.time;
			break;
		case 15:
			if(Time.time-fTime>10.0f&&lsjadd_discon){
				lsjadd_discon = false;
				mGARLENOR_ServerControl_All = GARLENOR_tools.GetInstance();
				mGARLENOR_ServerControl_All.peer.Disconnect();
				mGARLENOR_ServerControl_All=null;
				mGARLENOR_ServerControl_All = GARLENOR_tools.GetInstance();
			}
			if(Time.time-fTime>15.0f&&!bReSend&&mGARLENOR_ServerControl_All.ServerConnected){
				fTime --;
				if(strPrevSendMsgInfo==string.Empty){
					mGARLENOR_ServerControl_All.SendMsg(nPrevSendMsgID);
				}else{
					mGARLENOR_ServerControl_All.SendMsg(nPrevSendMsgID,strPrevSendMsgInfo);
				}
				bReSend = true;
			}
			if(Time.time-fTime>30.0f&&
			   GameObject.Find("failedDialog")==null){
				
				GameObject dialogPrefab = (GameObject)Instantiate(Resources.Load("failedDialog"));
				Vector3 positionPos = dialogPrefab.transform.position;
				positionPos.z = 4;
				dialogPrefab.transform.position = positionPos;
				
			}
			break;
		}
		MoveBG();
	}
	//==============================
	public void Init(string strMsg){
		alPacketID = new ArrayList[4];
		alPacketID[0] = new ArrayList();
		alPacketID[1] = new ArrayList();
		alPacketID[2] = new ArrayList();
		alPacketID[3] = new ArrayList();
		int nPos = 0;
		while(true){
			for(int j=0;j<4;j++){
				string strItem = string.Empty;
				while(true){
					if(nPos >= strMsg.Length){
						break;
					}
					if(strMsg.Substring(nPos, 1) != "&"){
						strItem += strMsg.Substring(nPos, 1);
						nPos++;
					}else{
						if(j == 0){
							alChildPacketID.Add(strItem);
						}
						alPacketID[j].Add(strItem);
						Debug.Log(j+" "+strItem);
						nPos += 2;
						break;
					}
				}
			}
			if(nPos >= strMsg.Length){
				break;
			}
		}
		
		CardBG = Resources.LoadAll<Sprite>("FW_ChoiceChildPacket/CardBG");
		for(int i=0;i<GARLENOR_tools.allGARLENOR_ChildPicData[m_nIdxPacketInfo].Count;i++){
			Debug.Log(wwwT[i].size);
			CardFG[i] = Sprite.Create(wwwT[i].texture, new Rect(0, 0, wwwT[i].texture.width, wwwT[i].texture.height), new Vector2(0.5f, 0.5f), 100f);
		}
		DoubleFlag = Resources.Load<Sprite>("FW_ChoiceChildPacket/double_point");
		priceBG = Resources.Load<Sprite>("FW_ChoiceChildPacket/price");
		priceNum = Resources.LoadAll<Sprite>("GoldNum");
		Lock = Resources.Load<Sprite>("FW_ChoiceChildPacket/unlock");
		
		if(alPacketID[0].Count <= 8){
			nPageNum = 1;
		}else{
			nPageNum = 1+(alPacketID[0].Count-8)/12+((alPacketID[0].Count-8)%12 == 0 ? 0 : 1);
		}
		nIdxPage = 0;
		nPageIndex = 0;
		nIdexMax = alPacketID[0].Count;
		nCase = 0;
		for(int page=0;page<nPageNum;page++){
			if(page == 0){
				nPageLine = 4;
				nMoveInPath = 19f;
			}else{
				nPageLine = 6;
				nMoveInPath = 15f;
			}
			GameObject.Find("Buttom_left").renderer.enabled = false;
			GameObject.Find("Buttom_right").renderer.enabled = false;
			GameObject.Find("progress_frame").renderer.enabled = false;
			int nMaxLine;
			if(nIdexMax >= 4){
				nMaxLine = 2;
			}else{
				nMaxLine = 1;
			}
			nMaxLine = 2;
			int nMoveMaxIdex;
			if(nIdexMax >= nPageLine){
				nMoveMaxIdex = nPageLine;
			}else{
				nMoveMaxIdex = nIdexMax;
			}
			nMoveMaxIdex = nPageLine;
			Debug.Log(nMoveMaxIdex);
			for(int i=0;i<nMaxLine;i++){
				for(int j=0;j<nMoveMaxIdex;j++){
					int nIdx = j + i * nPageLine;
					GameObject ggg = new GameObject();
					ggg.AddComponent<SpriteRenderer>();
					if(nIdx + PageStart(page) < nIdexMax){
						ggg.GetComponent<SpriteRenderer>().sprite = CardBG[1];
					}else{
						ggg.GetComponent<SpriteRenderer>().sprite = CardBG[2];
					}
					if(i == 0){
						ggg.transform.position = new Vector3(-5 + j * 2 + nMoveInPath, 0.9f, 7);
					}else{
						ggg.transform.position = new Vector3(-5 + j * 2 + nMoveInPath, -1.4f, 7);
					}
					ggg.name = "ChildPacketName"+page.ToString()+nIdx.ToString();
					
					if(nIdx + PageStart(page) < nIdexMax){
						ggg = (GameObject)Instantiate(GameObject.Find("ChildPacketNote0"));
						if(i == 0){
							ggg.transform.position = new Vector3(-5.59f + j * 2 + nMoveInPath + 0.6f, 0.25f, 6.5f);
						}else{
							ggg.transform.position = new Vector3(-5.59f + j * 2 + nMoveInPath + 0.6f, -2.05f, 6.5f);
						}
						ggg.GetComponent<TextMesh>().color = new Color(242f/255f, 128f/255f, 128f/255f);
						ggg.GetComponent<TextMesh>().anchor = TextAnchor.UpperCenter;
						ggg.name = "ChildPacketNote"+page.ToString()+nIdx.ToString();
						int idxx;
						if(page == 0){
							idxx = nIdx;
						}else if(page == 1){
							idxx = 8+nIdx;
						}else{
							idxx = 8+(page-1)*12+nIdx;
						}
						ggg.GetComponent<TextMesh>().text = alPacketID[1][idxx].ToString();
						Debug.Log(ggg.GetComponent<TextMesh>().text);
						Debug.Log("m_nIdxPacketInfo "+m_nIdxPacketInfo);
						Debug.Log("alHavePacketID.Count = "+alHavePacketID[m_nIdxPacketInfo].Count);
						
						int pp = 0;
						for(;pp<alHavePacketID[m_nIdxPacketInfo].Count;pp++){
							if(alHavePacketID[m_nIdxPacketInfo][pp].ToString() == alPacketID[0][idxx].ToString()){
								Debug.Log("alHavePacketID[pp] pp "+pp.ToString()+" "+alHavePacketID[m_nIdxPacketInfo][pp].ToString());
								break;
							}
						}
						bool bHave = pp < alHavePacketID[m_nIdxPacketInfo].Count;
						
						ggg = new GameObject();
						ggg.AddComponent<SpriteRenderer>();
						ggg.GetComponent<SpriteRenderer>().sprite = priceBG;
						if(i == 0){
							ggg.transform.position = new Vector3(-5f + j * 2 + nMoveInPath, 0f, 5.4f);
						}else{
							ggg.transform.position = new Vector3(-5f + j * 2 + nMoveInPath, -2.3f, 5.4f);
						}
						ggg.name = "ChildPacketPriceBG"+page.ToString()+nIdx.ToString();
						if(bHave){
							ggg.renderer.enabled = false;
						}
						
						ggg = new GameObject();
						ggg.AddComponent<SpriteRenderer>();
						ggg.GetComponent<SpriteRenderer>().sprite = Lock;
						if(i == 0){
							ggg.transform.position = new Vector3(-5f + j * 2 + nMoveInPath, 0.9f, 5.9f);
						}else{
							ggg.transform.position = new Vector3(-5f + j * 2 + nMoveInPath, -1.4f, 5.9f);
						}
						ggg.name = "ChildPacketLock"+page.ToString()+nIdx.ToString();
						if(bHave){
							ggg.renderer.enabled = false;
						}
						
						for(int k=0;k<3;k++){
							ggg = new GameObject();
							ggg.AddComponent<SpriteRenderer>();
							string strNum;
							if(alPacketID[3][idxx].ToString().Length > k){
								strNum = alPacketID[3][idxx].ToString().Substring(k, 1);
							}else{
								strNum = "0";
							}
							ggg.GetComponent<SpriteRenderer>().sprite = priceNum[int.Parse(strNum)];
							if(i == 0){
								ggg.transform.position = new Vector3(-5.155f + j * 2 + nMoveInPath + k * 0.1f, 0f, 5.3f);
							}else{
								ggg.transform.position = new Vector3(-5.155f + j * 2 + nMoveInPath + k * 0.1f, -2.3f, 5.3f);
							}
							ggg.name = "ChildPacketPriceNum"+page.ToString()+nIdx.ToString()+k.ToString();
							if(bHave){
								ggg.renderer.enabled = false;
							}
						}
						
						ggg = new GameObject();
						ggg.AddComponent<SpriteRenderer>();
						ggg.GetComponent<SpriteRenderer>().sprite = DoubleFlag;
						if(i == 0){
							ggg.transform.position = new Vector3(-5.6f + j * 2 + nMoveInPath, 1.8f, 5.1f);
						}else{
							ggg.transform.position = new Vector3(-5.6f + j * 2 + nMoveInPath, -0.5f, 5.1f);
						}
						ggg.name = "ChildPacketDoubleIcon"+page.ToString()+nIdx.ToString();
						ggg.renderer.enabled = false;
						
						ggg = new GameObject();
						ggg.AddComponent<SpriteRenderer>();
						ggg.GetComponent<SpriteRenderer>().sprite = CardFG[idxx];
						if(i == 0){
							ggg.transform.position = new Vector3(-5 + j * 2 + nMoveInPath, 1f, 6f);
						}else{
							ggg.transform.position = new Vector3(-5 + j * 2 + nMoveInPath, -1.3f, 6f);
						}
						ggg.name = "ChildPacketPic"+page.ToString()+nIdx.ToString();
					}
				}
			}
		}
		GameObject.Find("ChildPacketName"+nPageIndex.ToString()+nIdxPage.ToString()).GetComponent<SpriteRenderer>().sprite = CardBG[0];
		GameObject.Find("ChildPacketNote"+nIdxPage.ToString()).GetComponent<TextMesh>().color = new Color(1, 1, 1);
		GameObject.Find("PacketName").GetComponent<TextMesh>().text = m_strPacketName;
		nPageLine = 4;
		loadingGO.renderer.enabled = false;
	}
	//==============================
	void MovePrevPage(){
		nMoveInPath -= 0.3f;
		nPageLine = 6;
		for (int j = 0; j<2; j++ ) {
			for (int i = 0; i<nPageLine; i++ ) {

				string prefabName =  "ChildPacketName"+nPageIndex.ToString()+(i + j * nPageLine).ToString();
				GameObject ccc = GameObject.Find(prefabName);
				Vector3 vvv = ccc.transform.position;
				vvv.x += 0.3f;
				ccc.transform.position = vvv;
				
				
				if (i + j * nPageLine + PageStart(nPageIndex) < nIdexMax) {
					ccc = GameObject.Find("ChildPacketNote"+nPageIndex.ToString()+(i + j * nPageLine).ToString());
					vvv = ccc.transform.position;
					vvv.x += 0.3f;
					ccc.transform.position = vvv;
					ccc = GameObject.Find("ChildPacketDoubleIcon"+nPageIndex.ToString()+(i + j * nPageLine).ToString());
					vvv = ccc.transform.position;
					vvv.x += 0.3f;
					ccc.transform.position = vvv;
					ccc = GameObject.Find("ChildPacketPriceBG"+nPageIndex.ToString()+(i + j * nPageLine).ToString());
					vvv = ccc.transform.position;
					vvv.x += 0.3f;
					ccc.transform.position = vvv;
					ccc = GameObject.Find("ChildPacketLock"+nPageIndex.ToString()+(i + j * nPageLine).ToString());
					vvv = ccc.transform.position;
					vvv.x += 0.3f;
					ccc.transform.position = vvv;
					for(int k=0;k<3;k++){
						ccc = GameObject.Find("ChildPacketPriceNum"+nPageIndex.ToString()+(i + j * nPageLine).ToString()+k.ToString());
						vvv = ccc.transform.position;
						vvv.x += 0.3f;
						ccc.transform.position = vvv;
					}
				}
				
				if (i + j * nPageLine + PageStart(nPageIndex) < nIdexMax) {
					ccc = GameObject.Find("ChildPacketPic"+nPageIndex.ToString()+(i + j * nPageLine).ToString());
					vvv = ccc.transform.position;
					vvv.x += 0.3f;
					ccc.transform.position = vvv;
				}
			}
		}
		
		if(nPageIndex-1==0){
			nPageLine = 4;
		}
		for (int j = 0; j<2; j++ ) {
			for (int i = 0; i<nPageLine; i++ ) {
				
				string prefabName =  "ChildPacketName"+(nPageIndex - 1).ToString()+(i + j * nPageLine).ToString();
				GameObject ccc = GameObject.Find(prefabName);
				Vector3 vvv = ccc.transform.position;
				vvv.x += 0.3f;
				ccc.transform.position = vvv;
				
				if (i + j * nPageLine < nIdexMax) {
					ccc = GameObject.Find("ChildPacketNote"+(nPageIndex-1).ToString()+(i + j * nPageLine).ToString());
					vvv = ccc.transform.position;
					vvv.x += 0.3f;
					ccc.transform.position = vvv;
					ccc = GameObject.Find("ChildPacketDoubleIcon"+(nPageIndex-1).ToString()+(i + j * nPageLine).ToString());
					vvv = ccc.transform.position;
					vvv.x += 0.3f;
					ccc.transform.position = vvv;
					ccc = GameObject.Find("ChildPacketPriceBG"+(nPageIndex-1).ToString()+(i + j * nPageLine).ToString());
					vvv = ccc.transform.position;
					vvv.x += 0.3f;
					ccc.transform.position = vvv;
					ccc = GameObject.Find("ChildPacketLock"+(nPageIndex-1).ToString()+(i + j * nPageLine).ToString());
					vvv = ccc.transform.position;
					vvv.x += 0.3f;
					ccc.transform.position = vvv;
					for(int k=0;k<3;k++){
						ccc = GameObject.Find("ChildPacketPriceNum"+(nPageIndex-1).ToString()+(i + j * nPageLine).ToString()+k.ToString());
						vvv = ccc.transform.position;
						vvv.x += 0.3f;
						ccc.transform.position = vvv;
					}
				}
				
				if (i + j * nPageLine < nIdexMax) {
					ccc = GameObject.Find("ChildPacketPic"+(nPageIndex-1).ToString()+(i + j * nPageLine).ToString());
					vvv = ccc.transform.position;
					vvv.x += 0.3f;
					ccc.transform.position = vvv;
				}
			}
		}
		
		if(nPageIndex-1 == 0){
			GameObject ggg = GameObject.Find("fight");
			Vector3 vvv = ggg.transform.position;
			vvv.x += 0.3f;
			ggg.transform.position = vvv;
			if(nMoveInPath<=0.0f){
				nPageIndex --;
				nCase = 1;
			}
		}else{
			if(nMoveInPath<=0.0f){
				nPageIndex--;
				nCase = 1;
			}
		}
		
	}
	//=========================
	void MoveNextPage(){
		nMoveInPath -= 0.3f;
		if(nPageIndex==0){
			nPageLine = 4;
		}else{
			nPageLine = 6;
		}
		for (int j = 0; j<2; j++ ) {
			for (int i = 0; i<nPageLine; i++ ) {
				string prefabName =  "ChildPacketName"+nPageIndex.ToString()+(i + j * nPageLine).ToString();
				GameObject ccc = GameObject.Find(prefabName);
				Vector3 vvv = ccc.transform.position;
				vvv.x -= 0.3f;
				ccc.transform.position = vvv;
				
				
				if (i + j * nPageLine + PageStart(nPageIndex) < nIdexMax) {
					ccc = GameObject.Find("ChildPacketNote"+nPageIndex.ToString()+(i + j * nPageLine).ToString());
					vvv = ccc.transform.position;
					vvv.x -= 0.3f;
					ccc.transform.position = vvv;
					ccc = GameObject.Find("ChildPacketDoubleIcon"+nPageIndex.ToString()+(i + j * nPageLine).ToString());
					vvv = ccc.transform.position;
					vvv.x -= 0.3f;
					ccc.transform.position = vvv;
					ccc = GameObject.Find("ChildPacketPriceBG"+nPageIndex.ToString()+(i + j * nPageLine).ToString());
					vvv = ccc.transform.position;
					vvv.x -= 0.3f;
					ccc.transform.position = vvv;
					ccc = GameObject.Find("ChildPacketLock"+nPageIndex.ToString()+(i + j * nPageLine).ToString());
					vvv = ccc.transform.position;
					vvv.x -= 0.3f;
					ccc.transform.position = vvv;
					for(int k=0;k<3;k++){
						ccc = GameObject.Find("ChildPacketPriceNum"+nPageIndex.ToString()+(i + j * nPageLine).ToString()+k.ToString());
						vvv = ccc.transform.position;
						vvv.x -= 0.3f;
						ccc.transform.position = vvv;
					}
				}
				
				if (i + j * nPageLine + PageStart(nPageIndex) < nIdexMax) {
					ccc = GameObject.Find("ChildPacketPic"+nPageIndex.ToString()+(i + j * nPageLine).ToString());
					vvv = ccc.transform.position;
					vvv.x -= 0.3f;
					ccc.transform.position = vvv;
				}
			}
		}
		
		
		nPageLine = 6;
		for (int j = 0; j<2; j++ ) {
			for (int i = 0; i<nPageLine; i++ ) {
				
				string prefabName =  "ChildPacketName"+(nPageIndex+1).ToString()+(i + j * nPageLine).ToString();
				GameObject ccc = GameObject.Find(prefabName);
				Vector3 vvv = ccc.transform.position;
				vvv.x -= 0.3f;
				ccc.transform.position = vvv;
				
				if (i + j * nPageLine + PageStart(nPageIndex+1) < nIdexMax) {
					ccc = GameObject.Find("ChildPacketNote"+(nPageIndex+1).ToString()+(i + j * nPageLine).ToString());
					vvv = ccc.transform.position;
					vvv.x -= 0.3f;
					ccc.transform.position = vvv;
					ccc = GameObject.Find("ChildPacketDoubleIcon"+(nPageIndex+1).ToString()+(i + j * nPageLine).ToString());
					vvv = ccc.transform.position;
					vvv.x -= 0.3f;
					ccc.transform.position = vvv;
					ccc = GameObject.Find("ChildPacketPriceBG"+(nPageIndex+1).ToString()+(i + j * nPageLine).ToString());
					vvv = ccc.transform.position;
					vvv.x -= 0.3f;
					ccc.transform.position = vvv;
					ccc = GameObject.Find("ChildPacketLock"+(nPageIndex+1).ToString()+(i + j * nPageLine).ToString());
					vvv = ccc.transform.position;
					vvv.x -= 0.3f;
					ccc.transform.position = vvv;
					for(int k=0;k<3;k++){
						ccc = GameObject.Find("ChildPacketPriceNum"+(nPageIndex+1).ToString()+(i + j * nPageLine).ToString()+k.ToString());
						vvv = ccc.transform.position;
						vvv.x -= 0.3f;
						ccc.transform.position = vvv;
					}
				}
				
				if (i + j * nPageLine + PageStart(nPageIndex+1) < nIdexMax) {
					ccc = GameObject.Find("ChildPacketPic"+(nPageIndex+1).ToString()+(i + j * nPageLine).ToString());
					vvv = ccc.transform.position;
					vvv.x -= 0.3f;
					ccc.transform.position = vvv;
				}
			}
		}
			
		if(nPageIndex==0){
			GameObject ggg = GameObject.Find("fight");
			Vector3 vvv = ggg.transform.position;
			vvv.x -= 0.3f;
			ggg.transform.position = vvv;
			if(nMoveInPath <=0.0f){
				nPageIndex++;
				nCase = 1;
			}
		}else{
			if(nMoveInPath <=0.0f){
				nPageIndex++;
				nCase = 1;
			}
		}
	}
	//============================
	void MoveIn(){
		nMoveInPath -= 0.3f;
		int nMaxLine;
		
		if(nIdexMax >= 4){
			nMaxLine = 2;
		}else{
			nMaxLine = 1;
		}
		nMaxLine = 2;
		int nMoveMaxIdex;
		if(nIdexMax >= nPageLine){
			nMoveMaxIdex = nPageLine;
		}else{
			nMoveMaxIdex = nIdexMax;
		}
		nMoveMaxIdex = 4;
		for(int i=0;i<nMaxLine;i++){
			for(int j=0;j<nMoveMaxIdex;j++){
				
				string prefabName =  "ChildPacketName"+nPageIndex.ToString()+(j + i * nPageLine).ToString();
				GameObject ccc = GameObject.Find(prefabName);
				Vector3 vvv = ccc.transform.position;
				vvv.x -= 0.3f;
				ccc.transform.position = vvv;
				
				if (j + i * nPageLine < nIdexMax) {
					ccc = GameObject.Find("ChildPacketNote"+nPageIndex.ToString()+(j + i * nPageLine).ToString());
					vvv = ccc.transform.position;
					vvv.x -= 0.3f;
					ccc.transform.position = vvv;
					ccc = GameObject.Find("ChildPacketDoubleIcon"+nPageIndex.ToString()+(j + i * nPageLine).ToString());
					vvv = ccc.transform.position;
					vvv.x -= 0.3f;
					ccc.transform.position = vvv;
					ccc = GameObject.Find("ChildPacketPriceBG"+nPageIndex.ToString()+(j + i * nPageLine).ToString());
					vvv = ccc.transform.position;
					vvv.x -= 0.3f;
					ccc.transform.position = vvv;
					ccc = GameObject.Find("ChildPacketLock"+nPageIndex.ToString()+(j + i * nPageLine).ToString());
					vvv = ccc.transform.position;
					vvv.x -= 0.3f;
					ccc.transform.position = vvv;
					for(int k=0;k<3;k++){
						ccc = GameObject.Find("ChildPacketPriceNum"+nPageIndex.ToString()+(j + i * nPageLine).ToString()+k.ToString());
						vvv = ccc.transform.position;
						vvv.x -= 0.3f;
						ccc.transform.position = vvv;
					}
				}
				if (j + i * nPageLine < nIdexMax) {
					ccc = GameObject.Find("ChildPacketPic"+nPageIndex.ToString()+(j + i * nPageLine).ToString());
					vvv = ccc.transform.position;
					vvv.x -= 0.3f;
					ccc.transform.position = vvv;
				}
			}
		}
		
		if(nPageIndex==0){
			GameObject ggg = GameObject.Find("fight");
			Vector3 vvv = ggg.transform.position;
			vvv.x -= 0.3f;
			ggg.transform.position = vvv;
			if(nPageNum == 1){
				if(nMoveInPath <= 4){
					nCase = 1;
				}
			}else{
				if(nMoveInPath <= 0){
					nCase = 1;
				}
			}
		}else{
			if(nMoveInPath <= 0){
				nCase = 1;
			}
		}
	}
	//=======按鍵事件======
	void Control(){
		if(nIdxPage + PageStart(nPageIndex) >= nIdexMax){
			nIdxPage = nIdexMax - PageStart(nPageIndex) - 1;
		}
		if (nIdxPage >= 0) {	//一般選項
			//=book info
			int idxx;
			if(nPageIndex == 0){
				idxx = nIdxPage;
			}else if(nPageIndex == 1){
				idxx = 8+nIdxPage;
			}else{
				idxx = 8+(nPageIndex-1)*12+nIdxPage;
			}
			GameObject.Find("PacketNote").GetComponent<TextMesh>().text = alPacketID[2][idxx].ToString();
			
			if(FW_WordSources.IsEnter()){
				if(FW_SettingScript.bSound){
					asPPP[3].Play();
				}
				if(!GameObject.Find("ChildPacketPriceBG"+nPageIndex.ToString()+nIdxPage.ToString()).renderer.enabled){
					FW_ChoiceChildPacketTypeScript.m_nIdxChildPacket = int.Parse(alPacketID[0][idxx].ToString());
					//======開啟題組=== 開類型
					GARLENOR_tools.nameCurentScene = "FW_ChoiceChildPacketTypeScene";
					Application.LoadLevel("FW_ChoiceChildPacketTypeScene");
				}else{
					ShowGameObject(GameObject.Find("notice_buy"));
					GameObject.Find("buy_button").renderer.enabled=false;
					GameObject.Find("buy_cancel_click").renderer.enabled=false;
					nNoticeSelectIdx = 1;
					nCase = 7;
				}
			}else if(IsUpKey(KeyCode.Escape) == 1){
				//返回主畫面
				GARLENOR_tools.nameCurentScene = "GARLENOR_MainScene";
				Application.LoadLevel("GARLENOR_MainScene");
			}
		}else if(nIdxPage == -1){//隨機選項
			
			if(FW_WordSources.IsEnter()){
				//==如果該原住民的考古題都破關
				bool isAllPass = true;
				int ii = 0;
				int jj = 0;
				for(jj=0;jj<alPacketID[0].Count;jj++){
					for(ii=0;ii<alHavePacketID[m_nIdxPacketInfo].Count;ii++){
						if(alHavePacketID[m_nIdxPacketInfo][ii].ToString() == alPacketID[0][jj].ToString()){
							
							break;
						}
					}
					if(ii >= alHavePacketID[m_nIdxPacketInfo].Count){
						isAllPass = false;
						break;
					}
				}
				if(isAllPass){
					if(FW_SettingScript.bSound){
					asPPP[2].Play();
					}
					nCase = 4;
				}else{
					ShowGameObject(GameObject.Find("notice_fight"));
					nCase = 6;
				}
				
			}else if(IsUpKey(KeyCode.Escape) == 1){
				//返回主畫面
				GARLENOR_tools.nameCurentScene = "GARLENOR_MainScene";
				Application.LoadLevel("GARLENOR_MainScene");
			}
		}
		if (IsUpKey(KeyCode.LeftArrow) == 1) {		//left control
			if (FW_SettingScript.bSound) {
				asPPP[1].Play();	
			}
			if(nPageIndex == 0){
				if(nIdxPage-1 < -1){
					nIdxPage = -1;
				}else{
					nIdxPage--;
				}
			}else{
				if(nIdxPage-1 < 0){
					
					if(nPageIndex>0){
						GameObject.Find("ChildPacketName"+nPageIndex.ToString()+nIdxPage.ToString()).GetComponent<SpriteRenderer>().sprite = CardBG[1];
						GameObject.Find("ChildPacketNote"+nPageIndex.ToString()+nIdxPage.ToString()).GetComponent<TextMesh>().color = new Color(242f/255f, 128f/255f, 128f/255f);
						nMoveInPath = 15f;//移動量
						nCase = 3;
						return;
					}
				}else{
					nIdxPage --;
				}
			}
		}else if(IsUpKey(KeyCode.RightArrow) == 1){	//right control
			if (FW_SettingScript.bSound) {
				asPPP[1].Play();	
			}
			
			if(nIdxPage < nPageLine){
				if(nIdexMax > PageStart(nPageIndex)+nIdxPage+1){
					nIdxPage ++;
				}
			}else{
				int mmm;
				if(nIdexMax - PageStart(nPageIndex) > 2*nPageLine){
					mmm = 2*nPageLine;
				}else{
					mmm = nIdexMax - PageStart(nPageIndex);
				}
				if(nIdxPage+1 > mmm-1){
					if(nPageIndex+1 < nPageNum){
						GameObject.Find("ChildPacketName"+nPageIndex.ToString()+nIdxPage.ToString()).GetComponent<SpriteRenderer>().sprite = CardBG[1];
						GameObject.Find("ChildPacketNote"+nPageIndex.ToString()+nIdxPage.ToString()).GetComponent<TextMesh>().color = new Color(242f/255f, 128f/255f, 128f/255f);
						nMoveInPath = 15f;//移動量
						nCase = 2;
						return;
					}
				}else{
					nIdxPage ++;
				}
			}
		}
		if(nIdxPage >= 0){
			if (IsUpKey(KeyCode.UpArrow) == 1) {				//up control
				if (FW_SettingScript.bSound) {
					asPPP[1].Play();
				}
				if(nIdxPage >= nPageLine){
					nIdxPage -= nPageLine;
				}else{
					nIdxPage += nPageLine;
					if(nIdxPage + PageStart(nPageIndex) >= nIdexMax){
						nIdxPage = nIdexMax - PageStart(nPageIndex) - 1;
					}
				}
			}else if (IsUpKey(KeyCode.DownArrow) == 1) {	//down control
				if (FW_SettingScript.bSound) {
					asPPP[1].Play();
				}
				if(nIdxPage < nPageLine){
					
					if(nIdxPage==-1){
						//隨機最前面是不能往下的
					}else{
						nIdxPage += nPageLine;
						if(nIdxPage + PageStart(nPageIndex) >= nIdexMax){
							nIdxPage = nIdexMax - PageStart(nPageIndex) - 1;
						}
					}
				}else{
					nIdxPage -= nPageLine;
				}
			}
		}
		//=================================
		for (int i = 0; i < 2*nPageLine && i + PageStart(nPageIndex) < nIdexMax; i++ ) {
			if (nIdxPage != i) {
				GameObject.Find("ChildPacketName"+nPageIndex.ToString()+i.ToString()).GetComponent<SpriteRenderer>().sprite = CardBG[1];
				GameObject.Find("ChildPacketNote"+nPageIndex.ToString()+i.ToString()).GetComponent<TextMesh>().color = new Color(242f/255f, 128f/255f, 128f/255f);
			}else{
				GameObject.Find("ChildPacketName"+nPageIndex.ToString()+i.ToString()).GetComponent<SpriteRenderer>().sprite = CardBG[0];
				GameObject.Find("ChildPacketNote"+nPageIndex.ToString()+i.ToString()).GetComponent<TextMesh>().color = new Color(1, 1, 1);
			}
		}
		
		if(nIdxPage == -1){
			GameObject.Find("fight_light").renderer.enabled = true;
			GameObject.Find("fight_sel").renderer.enabled = true;
			GameObject.Find("fight").renderer.enabled = false;
		}else{
			GameObject.Find("fight_light").renderer.enabled = false;
			GameObject.Find("fight_sel").renderer.enabled = false;
			GameObject.Find("fight").renderer.enabled = true;
		}
	}
	//=========================================
	void MoveBG(){
		for (int i = 0; i < 3; i ++ ) {
			Vector3 vvv = GameObject.Find(strBGName[i]).transform.position;
			if (vvv.x - fPatch <= -12.8f) {
				vvv.x = 12.8f * 2;
			}else{
				vvv.x -= fPatch;
			}
			GameObject.Find(strBGName[i]).transform.position = vvv;;
		}
		GameObject.Find("fight_light").transform.Rotate(new Vector3(0,0,0.2f));
	}
	private int PageStart(int page){
		return page == 0 ? 0 : 8+(page-1)*12;
	}
	//======== 判斷輸入事件 =====================
	public int IsUpKey(KeyCode key) {
		if (Input.GetKeyUp(key)) {
			return 1;
		} else {
			return 0;
		}
	}
	public int IsDownKey(KeyCode key) {
		if (Input.GetKeyDown(key)) {
			return 1;
		} else {
			return 0;
		}
	}	
	
	public int IsUpBtn(GameObject obj) {
		if (Input.GetMouseButtonUp(0)) {
			Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
			RaycastHit[] hits = Physics.RaycastAll(ray, 30);
			if (hits.Length != 0) {
				for (int i = 0; i < hits.Length; i++) {
					if (hits[i].collider.name == obj.name) {
						return 2;
					}
				}
			}
			return 1;
		}
		return 0;
	}
	public int IsDownBtn(GameObject obj) {
		if (Input.GetMouseButtonDown(0)) {
			Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
			RaycastHit[] hits = Physics.RaycastAll(ray, 30);
			if (hits.Length != 0) {
				for (int i = 0; i < hits.Length; i++) {
					if (hits[i].collider.name == obj.name) {
						return 2;
					}
				}
			}
			return 1;
		}
		return 0;
	}
	//======== 單位為gameobject操作函式 ==========
	public void HideGameObject(GameObject obj) {
		if (obj.transform.renderer != null) {
			obj.transform.renderer.enabled = false;
		}
		for (int i = 0; i < obj.transform.childCount; i ++) {
			HideGameObject(obj.transform.GetChild(i).gameObject);
		}
	}
	
	public void ShowGameObject(GameObject obj) {
		if (obj.transform.renderer != null) {
			obj.transform.renderer.enabled = true;
		}
		for (int i = 0; i < obj.transform.childCount; i ++) {
			ShowGameObject(obj.transform.GetChild(i).gameObject);
		}
	}
	
	private int nDialogDelay;
	private bool bReSend;
	bool lsjadd_discon=true;
}

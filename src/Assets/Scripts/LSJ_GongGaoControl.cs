/*
 * Runs a notice-board scene as a per-frame state machine. It keeps the shared server peer serviced
 * and waits for a connection. If any notice is flagged new, it tells the web server all notices
 * were seen. It then builds one text panel per entry in GARLENOR_tools.allGonggaoList, plus a row
 * of progress dots. After that, arrow keys move a 1-based selection whose changes set flags;
 * moveToNext or moveToBack consume those flags over later frames to slide the "gonggaoliebiao"
 * container 7.5 units per panel. Methods find each other's objects by scene names such as
 * "gonggaoItem"+i and "progresspoint"+i, so those names must match the creation code.
 */
using System;
using System.Collections.Generic;
using LitJson;
using System.Text.RegularExpressions;
using ExitGames.Client.Photon;
using UnityEngine;

public class LSJ_GongGaoControl : MonoBehaviour 
{
	
	/// <summary>
	/// Scene state: 0 connecting, 1 clearing new flags, 2 building panels, 3 interactive, 4 idle;
	/// Update reconnects only when this is above 1.
	/// </summary>
	private int nCase;
	
	/// <summary>
	/// Created in Init and destroyed once panels are built; state 3 ignores input while it still
	/// exists.
	/// </summary>
	private GameObject loadingDialogObj;
	public GameObject failedDialogObj;
	
	List<GameObject> gonggaoList = new List<GameObject>();
	List<GameObject> progresspoints = new List<GameObject>();
	
	GARLENOR_ServerControl_All mLSJ_ServerControl_All;
	private int connectTimes = 0;
	
	int nIndexLine;
	
	bool bPlayBack;
	private int nBackKeyCase;
	/// <summary>
	/// Counts frames within the current phase of the back-button animation, not seconds.
	/// </summary>
	private int fBackKeyTimer;
	/// <summary>
	/// Index of the panel currently slid into place; it changes only when a slide finishes.
	/// </summary>
	private int indexMove;
	private bool backMoving;
	private bool nextMoving;
	
	/// <summary>
	/// Counts successful status requests; passed to SetGonggaoStatus but not used in building the
	/// request.
	/// </summary>
	private int setGonggaoStatus_index;
	#region
	WWW wwwSetGonggaoStatus;
	int nCaseSetGonggaoStatus;
	float nTimeSetGonggaoStatus;
	/// <summary>
	/// Seconds after which a pending status request is abandoned and restarted.
	/// </summary>
	float fTimeCountSetGonggaoStatus = 15f;
	JsonData jd_SetGonggaoStatus;
	#endregion
	
	
	//定义变量
	private int nCaseAnJian = 1;
	/// <summary>
	/// Exactly one of these four flags is set by SetKeyDown on a key-release frame, and UpdateNCase
	/// reads them.
	/// </summary>
	private bool isLeftKeyDown = false;
	private bool isRightKeyDown = false;
	private bool isUpKeyDown = false;
	private bool isDownKeyDown = false;
	private bool isFirst = true;
	
	private float preTime = 0f;
	private int nGameIndex = 0;
	
	GameObject objClick;
	// Use this for initialization
	void Start () 
	{
		// Must run before Init and Update, which both rely on the shared server control instance.
		mLSJ_ServerControl_All = GARLENOR_tools.GetInstance ();
		
		Init();
	}
	
	// Update is called once per frame
	void Update () 
	{
		//服务程序开始执行
		if (mLSJ_ServerControl_All != null && mLSJ_ServerControl_All.peer != null) {
			// Pumps the network peer every frame, in every state, so connection callbacks keep
			// arriving.
			mLSJ_ServerControl_All.peer.Service();
		}
		//判断是否需要重连
		if(nCase > 1)
		{
			mLSJ_ServerControl_All.reConnect(ref mLSJ_ServerControl_All,ref failedDialogObj);
		}
		
		//调试窗口未打开时判断按键事件
		if (!GARLENOR_tools.boolDialog_Show() && Input.GetKeyUp (KeyCode.Escape)) {
			GARLENOR_tools.SoundPlay("Sound/click",false, GameObject.Find("uis"),1);
			GARLENOR_tools.nameCurentScene = "GARLENOR_MainScene";
			Application.LoadLevel ("GARLENOR_MainScene");
			return;
		}
			
		switch (nCase) {
		case 0:
			if(!mLSJ_ServerControl_All.ServerConnected)
			{
					// Called each frame until connected, with nCase by reference and the value 1.
					mLSJ_ServerControl_All.sceneFirstConnect(ref mLSJ_ServerControl_All, ref failedDialogObj, ref nCase, 1);
			}else
			{
				mLSJ_ServerControl_All.connectTimes = 0;
				nCase = 1;
			}
			break;
			
			
		case 1:
			
			Debug.Log("ncase=======11111111111111==GARLENOR_tools.allGonggaoList.Count="+GARLENOR_tools.allGonggaoList.Count);
			bool isNewAll = false;
			// Any single notice whose isNew is "1" triggers one request that marks them all seen.
			if(GARLENOR_tools.allGonggaoList!=null && GARLENOR_tools.allGonggaoList.Count>0){
				for(int i=0;i<GARLENOR_tools.allGonggaoList.Count;i++){
					if(GARLENOR_tools.allGonggaoList[i].isNew.Equals("1")){
						isNewAll = true;
						break;
					}
				}
			}
			
			if(isNewAll){
				// Polled every frame; SetGonggaoStatus moves nCase to 2 only after the request
				// succeeds.
				SetGonggaoStatus(setGonggaoStatus_index,2);
			}else {
				nCase = 2;
			}

			break;
			
		case 2:
			gonggaoList = new List<GameObject>(); 
			for (int i=0;i<GARLENOR_tools.allGonggaoList.Count;i++) {
				GameObject gonggaoListPrefab = (GameObject)Instantiate (Resources.Load ("gonggaoItem"));
				// Panels are spaced 7.5 units apart, matching the step used by moveToNext and
				// moveToBack.
				gonggaoListPrefab.transform.position = new Vector3 (7.5f * i, 0f, -0.5f);
				gonggaoListPrefab.name = "gonggaoItem"+i;
					
				gonggaoListPrefab.transform.FindChild("gonggaoText").GetComponent<TextMesh>().text = GARLENOR_tools.allGonggaoList[i].notice;
				string responseFromServerMatch = gonggaoListPrefab.transform.FindChild("gonggaoText").GetComponent<TextMesh>().text.ToString();
				string[] strTest = Regex.Split(responseFromServerMatch,"\\n");
				int cC = 0;
				int cC2 = 0;
				// Cumulative end positions of the source lines, adding 2 per break; for
				// "ab\ncd\nef" this gives [2, 6].
				int[] lengthSpace = new int[strTest.Length-1];
				for(int k=0;k<strTest.Length-1;k++){
					if(k==0){
						lengthSpace[0] = strTest[0].Length;
					}else {
						lengthSpace[k] = lengthSpace[k-1]+2+strTest[k].Length;
					}
				}
					
				// Wraps by display width: CJK characters and the listed full-width punctuation
				// count 2, others 1. The counter resets at the stored line ends. Once it passes
				// 30, a break is inserted at index m of the current text. For example, with 16 CJK
				// characters the count reaches 30 after 15, then 32 at m = 15, so 32/30 = 1, 32%30
				// = 2, and the break goes in before that character.
				for(int m = 0;m<responseFromServerMatch.Length;m++){
						
					if(Regex.IsMatch(responseFromServerMatch[m].ToString(), @"[，。；？~！：‘“”’【】（）\u4e00-\u9fbb]")){
						Debug.Log(responseFromServerMatch[m] + "是汉字");
						cC += 2;
						cC2 += 2;
					}else{
						cC += 1;
						cC2 += 1;
						Debug.Log(responseFromServerMatch[m] + "不是汉字");
					}
					
					for(int j = 0;j<lengthSpace.Length;j++){
						if(lengthSpace[j] == m || lengthSpace[j] == m+1){
							cC = 0;
						}
					}
						
					if(cC/30>=1 && cC%30!=0){
						cC = 0;
							
						gonggaoListPrefab.transform.FindChild("gonggaoText").GetComponent<TextMesh>().text = gonggaoListPrefab.transform.FindChild("gonggaoText").GetComponent<TextMesh>().text.ToString().Substring(0,m)+"\n"+gonggaoListPrefab.transform.FindChild("gonggaoText").GetComponent<TextMesh>().text.ToString().Substring(m);
					}
				}
				Debug.Log("cC2=="+cC2+"=="+"ccount=="+cC);
				
				// Parenting under "gonggaoliebiao" lets sliding that one object move every panel
				// together.
				gonggaoListPrefab.transform.parent = GameObject.Find("gonggaoliebiao").transform;
				gonggaoList.Add(gonggaoListPrefab);
				
				Debug.Log("ncase=======Instantiate");
			}
			
			//progresspoint
			if(progresspoints!=null && progresspoints.Count>0){
				for(int j=0;j<progresspoints.Count;j++){
					if(progresspoints[j]!=null){
						Destroy(progresspoints[j]);
					}
				}
			}
			progresspoints = new List<GameObject>(); 
			for (int j=0;j<GARLENOR_tools.allGonggaoList.Count;j++) {
				GameObject progresspointsPrefab = (GameObject)Instantiate (Resources.Load ("progresspoint"));
				
				progresspointsPrefab.name = "progresspoint"+j;
				// Spreads the dots evenly between -1.1 and 1.1; with 3 notices the step is 2.2/4 =
				// 0.55, giving x = -0.55, 0, 0.55.
				progresspointsPrefab.transform.position = new Vector3 (-1.1f + 2.2f/(GARLENOR_tools.allGonggaoList.Count+1) * (j+1), -3.25f, -0.1f);
				progresspoints.Add(progresspointsPrefab);
			}
			SetprogresspointStatus(indexMove);
			
			if(loadingDialogObj!=null){
				Destroy(loadingDialogObj);
			}
			// Destroy takes effect at the end of the frame, so state 3 sees the loading object as
			// gone from the next frame on.
			nCase=3;
			
			break;
		case 3:
			//加载页面
			if (loadingDialogObj != null) {
				return;
			}
			
			
			////轮播
			if(backMoving){
				moveToBack();
			}else if(nextMoving){
				moveToNext();
			}
			else {
				if (GARLENOR_tools.boolDialog_Show ()) {
					
				} else {
					CheckAllClick();
					CheckGameIndexAndUpdate ();
					SetKeyDown ();
				}
				
				// 改变位置
				
				if(indexMove<=0){
					GameObject.Find("left_blue").GetComponent<Renderer>().enabled=false;
				}else{
					GameObject.Find("left_blue").GetComponent<Renderer>().enabled=true;
				}
				if(indexMove>=gonggaoList.Count-1){
					GameObject.Find("right_blue").GetComponent<Renderer>().enabled=false;
				}else{
					GameObject.Find("right_blue").GetComponent<Renderer>().enabled=true;
				}
				SetprogresspointStatus(indexMove);
			}

			// The back-button animation runs only while the selection is 0 (the back button); any
			// other selection cancels it each frame.
			if (nCaseAnJian != 0) {
				bPlayBack = false;
				
			}

			BackKeyClip ();
			break;
			
		case 4:
			break;
		}
	}
	
	/// <summary>
	/// Resets the back-animation state, shows a loading object named "loading" and starts the
	/// looping background music.
	/// </summary>
	private void Init()
	{
		
		bPlayBack = false;
		nBackKeyCase = 0;
		fBackKeyTimer = 0;
		
		if(loadingDialogObj==null){
			loadingDialogObj = (GameObject)Instantiate(Resources.Load("loading"));
		}
		loadingDialogObj.name = "loading";
		
		GARLENOR_tools.SoundPlay("Sound/uibgm",true,GameObject.Find("Main Camera"),0);
		
		
	}
	
	
	//progresspoint
	private void SetprogresspointStatus(int nIndex_point){
		// Dot frame 1 marks unselected dots and frame 0 marks the current one.
		if(GARLENOR_tools.allGonggaoList.Count>0){
			for(int i=0;i<GARLENOR_tools.allGonggaoList.Count;i++){
				GARLENOR_tools.SetAnimFrame_Button(GameObject.Find("progresspoint"+i),"progresspoint",1);
			}
			GARLENOR_tools.SetAnimFrame_Button(GameObject.Find("progresspoint"+nIndex_point),"progresspoint",0);
		}
		if(GARLENOR_tools.allGonggaoList.Count>1){
			for(int i=0;i<GARLENOR_tools.allGonggaoList.Count;i++){
				GameObject.Find("progresspoint"+i).GetComponent<Renderer>().enabled=true;
			}
			GameObject.Find("progress_frame").GetComponent<Renderer>().enabled=true;
		}else{
			// With one notice, that single dot and the frame are hidden; with none, the lookup of
			// "progresspoint-1" finds nothing and only the frame is hidden.
			if(GameObject.Find("progresspoint"+(GARLENOR_tools.allGonggaoList.Count-1))!=null){
				GameObject.Find("progresspoint"+(GARLENOR_tools.allGonggaoList.Count-1)).GetComponent<Renderer>().enabled=false;
			}
			GameObject.Find("progress_frame").GetComponent<Renderer>().enabled=false;
		}
			
	}
	
	
	/// <summary>
	/// Two-step poll called once per frame. Step 0 starts the web request for this user and records
	/// the time. Step 1 restarts from step 0 on error or after 15 seconds. On completion it clears
	/// every local isNew flag, parses the reply as JSON, and moves nCase to nextCase.
	/// </summary>
	private void SetGonggaoStatus(int megId,int nextCase){
		switch(nCaseSetGonggaoStatus){
			case 0:
				wwwSetGonggaoStatus = new WWW(GARLENOR_tools.allStrWWW + GARLENOR_tools.urlSetAllGonggaoStatus + GARLENOR_tools.userID);
				nTimeSetGonggaoStatus = Time.fixedTime;
				nCaseSetGonggaoStatus = 1;
				break;
			case 1:
			{
				Debug.Log("ncase==22222222222222====="+nCase);
				float curTime = Time.fixedTime - nTimeSetGonggaoStatus;
				if(curTime>fTimeCountSetGonggaoStatus){
					nCaseSetGonggaoStatus = 0;
					break;
				}
				if(wwwSetGonggaoStatus.error!=null){
					nCaseSetGonggaoStatus = 0;
				}else if(wwwSetGonggaoStatus.isDone){
						
						if(GARLENOR_tools.allGonggaoList!=null && GARLENOR_tools.allGonggaoList.Count>0){
							for(int i=0;i<GARLENOR_tools.allGonggaoList.Count;i++){
									GARLENOR_tools.allGonggaoList[i].isNew = "0";
							}
						}
						
						string strServerList = wwwSetGonggaoStatus.text;
						jd_SetGonggaoStatus = JsonMapper.ToObject<JsonData>(strServerList);
						Debug.Log("strServerList==="+strServerList);
						nCaseSetGonggaoStatus = 0;
						
						setGonggaoStatus_index = setGonggaoStatus_index + 1;
						nCase = nextCase;
					}
			}	
				
			break;
		}
	}
	
	//移动 轮播效果
	private void moveToNext(){
		if(indexMove>=gonggaoList.Count-1){
			indexMove = gonggaoList.Count-1;
			nextMoving = false;
		}else if(GameObject.Find("gonggaoliebiao").transform.position.x> -(indexMove+1)*7.5f){
			GameObject.Find("gonggaoliebiao").transform.position = GameObject.Find("gonggaoliebiao").transform.position - new Vector3 ((25f) * Time.deltaTime,0,0);
		}else {
			indexMove++;
			GameObject.Find("gonggaoliebiao").transform.position = new Vector3 (-indexMove*7.5f,GameObject.Find("gonggaoliebiao").transform.position.y,GameObject.Find("gonggaoliebiao").transform.position.z);
			nextMoving = false;
		}
	}
	
	/// <summary>
	/// Mirror of moveToNext: slides right toward -(indexMove-1)*7.5, snaps, and stops at index 0.
	/// </summary>
	private void moveToBack(){
		if(indexMove==0){
			indexMove = 0;
			backMoving = false;
		}else if(GameObject.Find("gonggaoliebiao").transform.position.x< -(indexMove-1)*7.5f){
			GameObject.Find("gonggaoliebiao").transform.position = GameObject.Find("gonggaoliebiao").transform.position + new Vector3 ((25f) * Time.deltaTime,0,0);
		}else {
			indexMove--;
			GameObject.Find("gonggaoliebiao").transform.position = new Vector3 (-indexMove*7.5f,GameObject.Find("gonggaoliebiao").transform.position.y,GameObject.Find("gonggaoliebiao").transform.position.z);
			backMoving = false;
		}
	}
	
	
	/// <summary>
	/// While bPlayBack is set, quit_word fades in by 0.02 alpha and drops 0.01 per frame. Meanwhile
	/// "back" squashes through frame-counted phases of 5, 5, 15 and 5 steps. Per-axis changes are x
	/// -0.1, +0.31, -0.29, +0.08 and y +0.12, -0.34, +0.32, -0.1; each sums to zero, ending near
	/// the original scale.
	/// </summary>
	private void BackKeyClip()
	{
		GameObject obj = GameObject.Find ("back");
		
		GameObject objWord = GameObject.Find ("quit_word");
		if(bPlayBack)
		{
			if(objWord.GetComponent<SpriteRenderer>().color.a < 1f)
			{
				Color color = objWord.GetComponent<SpriteRenderer>().color;
				color.a += 0.02f;
				if(color.a > 1f)
					color.a = 1f;
				objWord.GetComponent<SpriteRenderer>().color = color;
				
				Vector3 pos = objWord.transform.position;
				pos.y -= 0.01f;
				objWord.transform.position = pos;
			}
			switch(nBackKeyCase)
			{
			case 0://伸展最大
				if(fBackKeyTimer < 5)
				{
					Vector3 scale = obj.transform.localScale;
					scale.x -= 0.02f;
					scale.y += 0.024f;
					obj.transform.localScale = scale;
					fBackKeyTimer++;
				}else
				{
					nBackKeyCase = 1;
					fBackKeyTimer = 0;
				}
				break;
			case 1://缩小最大
				if(fBackKeyTimer < 5)
				{
					Vector3 scale = obj.transform.localScale;
					scale.x += 0.062f;
					scale.y -= 0.068f;
					obj.transform.localScale = scale;
					fBackKeyTimer++;
				}else
				{
					nBackKeyCase = 2;
					fBackKeyTimer = 0;
				}
				break;
			case 2://回复到伸展最大位置
				if(fBackKeyTimer < 15)
				{
					Vector3 scale = obj.transform.localScale;
					scale.x -= 0.0193333333f;
					scale.y += 0.0213333333f;
					obj.transform.localScale = scale;
					fBackKeyTimer++;
				}else
				{
					nBackKeyCase = 3;
					fBackKeyTimer = 0;
				}
				break;
			case 3://回复到正常状态
				if(fBackKeyTimer < 5)
				{
					Vector3 scale = obj.transform.localScale;
					scale.x += 0.016f;
					scale.y -= 0.020f;
					obj.transform.localScale = scale;
					fBackKeyTimer++;
				}else
				{
					bPlayBack = false;
				}
				break;
			}
		}else
		{
			// When idle, scale is forced to 1; quit_word is hidden and moved to y 2.75 unless the
			// back button is selected, in which case it is fully shown.
			obj.transform.localScale = new Vector3(1,1,1);
			if(nCaseAnJian != 0)
			{
				Color color = objWord.GetComponent<SpriteRenderer>().color;
				color.a = 0f;
				objWord.GetComponent<SpriteRenderer>().color = color;
				
				Vector3 pos = objWord.transform.position;
				pos.y = 2.75f;
				objWord.transform.position = pos;
				
			}else
			{
				Color color = objWord.GetComponent<SpriteRenderer>().color;
				color.a = 1f;
				objWord.GetComponent<SpriteRenderer>().color = color;
			}
		}
	}
	
	
	/// <summary>
	/// 检查按键
	/// </summary>
	private void CheckAllClick()
	{
		
		//获取点击物体相对于2d摄像机的点
		if (nCaseAnJian == 0) {
			objClick = GameObject.Find ("back");
		}else if(nCaseAnJian >=1 && nCaseAnJian <= GARLENOR_tools.allGonggaoList.Count ){
			objClick = GameObject.Find ("gonggaoItem"+(nCaseAnJian-1));
		}else {
			if(GARLENOR_tools.allGonggaoList.Count>0){
				objClick = GameObject.Find ("gonggaoItem"+(0));
			}
		}
		
		if (objClick == null)return;
		int ret = 0;
		
		//检查返回按钮
		int nReQuit = GARLENOR_tools.IsUpBtn (GameObject.Find ("back"),objClick);
		ret = nReQuit;
		// Only a result of 2 from IsUpBtn on the back button leaves the scene; the panel results
		// below are not acted on.
		if (nReQuit != 0 && ret == 2) {
			GARLENOR_tools.nameCurentScene = "GARLENOR_MainScene";
			Application.LoadLevel ("GARLENOR_MainScene");
		}
		
		for(int i=0;i<GARLENOR_tools.allGonggaoList.Count;i++)
		{
			int nReOne = GARLENOR_tools.IsUpBtn (GameObject.Find ("gonggaoItem"+(i)),objClick);
			ret = nReOne;
		}
	}
			
	
	
	
	/// <summary>
	/// 检查游戏指针  并跟新
	/// </summary>
	public void CheckGameIndexAndUpdate()
	{
		
		// Forces nGameIndex to 0, then clamps the selection to 0..Count and lifts 0 to 1. After
		// this call the selection is at least 1, even with no notices.
		if(nGameIndex != 0 )
			nGameIndex = 0;	
		
		if(nGameIndex == 0)
		{
			if(nCaseAnJian < 0 || nCaseAnJian>gonggaoList.Count) 
			{	
				nCaseAnJian = 0;
				UpdateCursorPosition();
			}
		}
		
		
		
		if(nCaseAnJian == 0)
		{
			nCaseAnJian = 1;
			UpdateCursorPosition();
		}
	}
	
	
	/// <summary>
	/// 更新nCase数值通过按键 
	/// </summary>
	public void UpdateNCase()
	{
		// Left is ignored on the back button or the first panel; otherwise it steps back and
		// starts a backward slide.
		if(isLeftKeyDown)
		{
			if(nGameIndex == 0)
			{
				if(nCaseAnJian != 0 && nCaseAnJian != 1)
				{
					nCaseAnJian -= 1;
					
					backMoving = true;
					
					GARLENOR_tools.SoundPlay("Sound/page",false,GameObject.Find("uis"),1);
				}
			}
			Debug.Log("1111111111nCaseAnJian=="+nCaseAnJian);
			UpdateCursorPosition();
		}
		if(isUpKeyDown)
		{
			UpdateCursorPosition();
		}
		if(isRightKeyDown)
		{
			if(nGameIndex == 0)
			{
				// Right is ignored on the back button or the last panel, where the selection
				// equals the panel count.
				if(nCaseAnJian != 0 && nCaseAnJian != gonggaoList.Count)
				{
					nCaseAnJian += 1;
					
					nextMoving = true;
					
					GARLENOR_tools.SoundPlay("Sound/page",false,GameObject.Find("uis"),1);
				}
			}
			UpdateCursorPosition();
		}
		if(isDownKeyDown)
		{
			if(nGameIndex == 0)
			{
				// Down from the back button selects the panel currently in view, which is
				// indexMove + 1 in 1-based terms.
				if(nCaseAnJian == 0 )
				{
					nCaseAnJian = indexMove + 1;
				}
			}
			
			
			
			UpdateCursorPosition();
		}
		
		
	}
	
	
	
	/// <summary>
	/// 更新玩家光标位置 光标之非父子类关系
	/// </summary>
	public void UpdateCursorPosition()
	{
		Debug.Log("UpdateCursorPosition============"+nCaseAnJian);
		// Every branch from 0 to 10 calls AllNoBeChoose, whose body is empty, so this call only
		// logs the selection.
		if(nCaseAnJian == 0)
		{
			AllNoBeChoose();
		}
		else if(nCaseAnJian == 1)
		{
			AllNoBeChoose();
		}
		else if(nCaseAnJian == 2)
		{
			AllNoBeChoose();
		}
		else if(nCaseAnJian == 3)
		{
			AllNoBeChoose();
		}
		else if(nCaseAnJian == 4)
		{
			AllNoBeChoose();
		}
		else if(nCaseAnJian == 5)
		{
			AllNoBeChoose();
		}
		else if(nCaseAnJian == 6)
		{
			AllNoBeChoose();
		}
		else if(nCaseAnJian == 7)
		{
			AllNoBeChoose();
		}
		else if(nCaseAnJian == 8)
		{
			AllNoBeChoose();
		}
		else if(nCaseAnJian == 9)
		{
			AllNoBeChoose();
		}
		else if(nCaseAnJian == 10)
		{
			AllNoBeChoose();
		}
	}
	
		
	
	
	/// <summary>
	/// 设置按键状态信息
	/// </summary>
	public void SetKeyDown()
	{
		// Key releases are checked in the order left, right, up, down, so at most one is handled
		// per frame. Each also plays the move sound and restarts the back animation if it is not
		// already running.
		if(Input.GetKeyUp(KeyCode.LeftArrow))
		{	
			isLeftKeyDown = true;
			isRightKeyDown = false;
			isUpKeyDown = false;
			isDownKeyDown = false;
			preTime = Time.fixedTime;
			UpdateNCase();
			GARLENOR_tools.SoundPlay("Sound/move",false,GameObject.Find("uis"),1);
			if(!bPlayBack)
			{
				bPlayBack = true;
				nBackKeyCase = 0;
				fBackKeyTimer = 0;
			}
		}else if(Input.GetKeyUp(KeyCode.RightArrow))
		{	
			isLeftKeyDown = false;
			isRightKeyDown = true;
			isUpKeyDown = false;
			isDownKeyDown = false;
			preTime = Time.fixedTime;
			UpdateNCase();
			GARLENOR_tools.SoundPlay("Sound/move",false,GameObject.Find("uis"),1);
			if(!bPlayBack)
			{
				bPlayBack = true;
				nBackKeyCase = 0;
				fBackKeyTimer = 0;
			}
		}else if(Input.GetKeyUp(KeyCode.UpArrow))
		{	
			isLeftKeyDown = false;
			isRightKeyDown = false;
			isUpKeyDown = true;
			isDownKeyDown = false;
			preTime = Time.fixedTime;
			UpdateNCase();
			GARLENOR_tools.SoundPlay("Sound/move",false,GameObject.Find("uis"),1);
			if(!bPlayBack)
			{
				bPlayBack = true;
				nBackKeyCase = 0;
				fBackKeyTimer = 0;
			}
		}else if(Input.GetKeyUp(KeyCode.DownArrow))
		{	
			isLeftKeyDown = false;
			isRightKeyDown = false;
			isUpKeyDown = false;
			isDownKeyDown = true;
			preTime = Time.fixedTime;
			UpdateNCase();
			GARLENOR_tools.SoundPlay("Sound/move",false,GameObject.Find("uis"),1);
			if(!bPlayBack)
			{
				bPlayBack = true;
				nBackKeyCase = 0;
				fBackKeyTimer = 0;
			}
		}
	}
	
	
	/// <summary>
	/// 所有光标都不选择状态
	/// </summary>
	private void AllNoBeChoose()
	{

	}
	
}

/*
 * Runs a reward screen. It builds one item object for each entry in GARLENOR_tools.allJiangLi,
 * laid out in pages of eight. The player moves a selection with the arrow keys or by clicking, and
 * a detail dialog opens by sliding to x = 0. Update drives a state machine in nCase: 0 waits for
 * the server connection, 1 handles input, paging and the notice animation, 2 sends a collect
 * request, and 3 reloads the reward list before returning to 1. Each request method is polled
 * every frame through its own sub-state and gives up after 15 seconds. The selection lives in
 * nCaseAnJian: 1..Count for items, -1 and -2 for the dialog buttons.
 */
using System;
using System.Collections.Generic;
using LitJson;

using UnityEngine;


public class LSJ_JiangLiControl22:MonoBehaviour {

	/// <summary>
	/// Top-level state read by Update's switch; 0 connect, 1 interactive, 2 send collect request, 3
	/// reload list.
	/// </summary>
	int nCase = 0;
	/// <summary>
	/// Created when a collect request is sent and destroyed when the reload finishes or fails;
	/// while it exists, state 1 returns early, so input, paging and the notice animation are
	/// frozen.
	/// </summary>
	private GameObject loadingDialogObj;
	/// <summary>
	/// Passed by ref to the server control calls; the request methods create a failure dialog only
	/// when this is still null.
	/// </summary>
	public GameObject failedDialogObj;

	/// <summary>
	/// Item objects in the same order as GARLENOR_tools.allJiangLi, so list index i matches
	/// selection value i+1 and reward entry i.
	/// </summary>
	List<GameObject> jiangLiList;
	List<GameObject>  progresspoints;

	GARLENOR_ServerControl_All mLSJ_ServerControl_All;
	int connectTimes = 0;


	int nIndexLine = 0;
	bool bPlayBack = false;
	int nBackKeyCase = 0;
	int fBackKeyTimer = 0;
	/// <summary>
	/// Current page; the "gifts" parent rests at x = -indexMove*12 when no slide is running.
	/// </summary>
	int indexMove = 0;
	/// <summary>
	/// Set by UpdateNCase when the selection crosses a page edge; while either flag is true, Update
	/// runs the slide instead of reading input.
	/// </summary>
	bool backMoving = false;
	bool nextMoving = false;

	/// <summary>
	/// Reward entry shown in the dialog; the button frames and the post-reload level use it.
	/// </summary>
	int achieveIndex_update = 0;
	string achieveName_update = string.Empty;
	/// <summary>
	/// Next level to claim, as a string: collected level + 1. It is sent as the lv query value.
	/// </summary>
	string achieveLevel_update = "1";
	WWW wwwUpdateJiangLiMsg;
	/// <summary>
	/// 0 means the request still has to be sent, 1 means it is being polled; the timeout is
	/// compared against Time.fixedTime in seconds.
	/// </summary>
	int nCaseUpdateJiangLiMsg = 0;
	float nTimeUpdateJiangLiMsg  = 0f;
	float fTimeCountUpdateJiangLiMsg = 15;
	JsonData jd_UpdateJiangLiMsg;

	WWW wwwGetJiangLiList;
	/// <summary>
	/// Same send/poll sub-state and 15-second timeout as the collect request, for the list reload.
	/// </summary>
	int nCaseGetJiangLiList = 0;
	float nTimeGetJiangLiList  = 0f;
	float fTimeCountGetJiangLiList = 15;
	JsonData jd_GetJiangLiList;
	
	/// <summary>
	/// Starts at 1 so the first item is selected; -1 and -2 select the dialog's ok and cancel
	/// buttons.
	/// </summary>
	int nCaseAnJian = 1;
	
	bool isFirst = true;
	
	/// <summary>
	/// SetKeyDown sets exactly one of these before calling UpdateNCase, which reads them to pick
	/// the move.
	/// </summary>
	bool isLeftKeyDown = false;
	bool isRightKeyDown = false;
	bool isUpKeyDown = false;
	bool isDownKeyDown = false;
	float preTime = 0;
	
	/// <summary>
	/// Object passed to IsUpBtn as the keyboard target, chosen from nCaseAnJian in CheckAllClick.
	/// </summary>
	GameObject objClick;
	
	/// <summary>
	/// 0 while the item grid is active, 1 while the dialog sits at x = 0.
	/// </summary>
	int nGameIndex = 0;
	
	// Use this for initialization
	void Start () {
		// The shared server control is fetched before Init; Update dereferences it from the first
		// frame.
		mLSJ_ServerControl_All = GARLENOR_tools.GetInstance();
		Init();
	}
	
	// Update is called once per frame
	void Update () {
		// peer.Service is called every frame in every state, whenever both the control and its
		// peer exist.
		if(mLSJ_ServerControl_All != null&& mLSJ_ServerControl_All.peer != null){
			mLSJ_ServerControl_All.peer.Service ();
		}
		// In the request states 2 and 3, reConnect also runs every frame alongside the request
		// polling.
		if(nCase>1){
			mLSJ_ServerControl_All.reConnect(ref mLSJ_ServerControl_All, ref failedDialogObj);
		}
		// Escape is ignored while a GARLENOR_tools dialog is showing. Otherwise it closes the
		// reward dialog if open, or loads the main scene; the return keeps the state machine from
		// running after LoadLevel.
		if( GARLENOR_tools.boolDialog_Show() ){
			
		}else if(Input.GetKeyUp(KeyCode.Escape)){
			GARLENOR_tools.SoundPlay("Sound/click", false, GameObject.Find("uis"), 1);
			if(GameObject.Find("jianglidialog").transform.position.x ==0){
				DisableJiangLiDialog();
			}else{
				GARLENOR_tools.nameCurentScene = "GARLENOR_MainScene";
				Application.LoadLevel("GARLENOR_MainScene");
				return;
			}
		}
		switch(nCase){
		case 0:
			// sceneFirstConnect receives nCase by ref with target 1; once connected, the retry
			// counter is reset and the screen goes interactive.
			if(!mLSJ_ServerControl_All.ServerConnected){
				mLSJ_ServerControl_All.sceneFirstConnect(ref mLSJ_ServerControl_All, ref failedDialogObj, ref nCase ,1);
			}else{
				mLSJ_ServerControl_All.connectTimes = 0;
				nCase = 1;
			}
			break;
		case 1:
			// While a request's loading object exists, nothing below runs, including the notice
			// zoom.
			if(loadingDialogObj != null){
				return;
			}
			
			// A page slide takes priority; no selection changes or clicks are read until it
			// finishes.
			if(backMoving == true){
				moveToBack();
			}else if(nextMoving == true){
				moveToNext();
			}else{
				if( GARLENOR_tools.boolDialog_Show() ){
					
				}else{
					CheckAllClick();
					
					CheckGameIndexAndUpdate();
					
					SetKeyDown();
				}
				// The left arrow hides on page 0 and the right arrow hides on the last page,
				// (Count-1)/8. With 4 items the last page is 0, so both arrows are hidden.
				if(indexMove <= 0){
					GameObject.Find("left_blue").renderer.enabled = false;
				}else{
					GameObject.Find("left_blue").renderer.enabled = true;
				}
				
				if(indexMove >= ((jiangLiList.Count -1) / 8)){
					GameObject.Find("right_blue").renderer.enabled = false;
				}else{
					GameObject.Find("right_blue").renderer.enabled = true;
				}
				
				SetprogresspointStatus(indexMove);
			}

			// The notice grows by 2 scale units per second on each axis and is clamped at 1.
			// SetKeyDown resets it to 0 on every arrow key, so it pops back in over about half a
			// second.
			float zoomValue = 2;
			if(GameObject.Find("price_notice").transform.localScale.x <1){
				GameObject.Find("price_notice").transform.localScale = GameObject.Find("price_notice").transform.localScale + new Vector3(zoomValue*Time.deltaTime,zoomValue*Time.deltaTime,zoomValue*Time.deltaTime);
			}else{
				GameObject.Find("price_notice").transform.localScale = new Vector3(1,1,1);
			}
			break;
		case 2:
			// Claims the entry chosen in the dialog; on success the state moves to 3.
			UpdateJiangLiMsg(achieveName_update, achieveLevel_update, 3);
			break;
		case 3:
			// Reloads the list so the new collected level shows, then returns to state 1.
			GetJiangLiList(1);
			break;
		}
	}
	
	void Init(){
		jiangLiList = new List<GameObject>();
		// i%4 picks the column (2.35 apart), (i/4)%2 the row (y 0.57 or -1.96), and i/8 the page
		// (12 units apart). Example i=5: bottom row, column 1, x = -3.45+2.35 = -1.1 on page 0.
		for(int i = 0; i < GARLENOR_tools.allJiangLi.Count;i++){

			
			GameObject subJiangLi = (GameObject)Instantiate(Resources.Load("jiangliitem"));
			if(i/4 % 2 == 0){
				subJiangLi.transform.position = new Vector3(-3.45f+i%4*2.35f+(i/8)*12, 0.57f, -0.2f);
			}else{
				subJiangLi.transform.position = new Vector3(-3.45f+i%4*2.35f+(i/8)*12, -1.96f, -0.2f);
			}
			// Only the naming and the list order matter here; later lookups go through jiangLiList
			// by index.
			subJiangLi.name = "jianglitubiao"+i;
			// Parenting under "gifts" lets moveToNext and moveToBack scroll every page by moving
			// one object.
			subJiangLi.transform.parent = GameObject.Find("gifts").transform;				
			
			// Only the first four entries get an icon. Frame 0 is the unselected look;
			// CheckAllClick switches the selected one to frame 1.
			if(i == 0){
				GARLENOR_tools.SetAnimFrame_Button(subJiangLi, "lsj/jianglitubiao3", 0);
			}else if(i == 1){
				GARLENOR_tools.SetAnimFrame_Button(subJiangLi, "lsj/jianglitubiao0", 0);
			}else if(i == 2){
				GARLENOR_tools.SetAnimFrame_Button(subJiangLi, "lsj/jianglitubiao2", 0);
			}else if(i == 3){
				GARLENOR_tools.SetAnimFrame_Button(subJiangLi, "lsj/jianglitubiao3", 0);
			}
			
			// SetJiangLiIconStatus needs the "status" child on the prefab; the GetJiangLiList
			// branch fills allJiangLi with purely numeric level strings for this to parse.
			SetJiangLiIconStatus(i, subJiangLi);

			jiangLiList.Add(subJiangLi);
			Debug.Log("ncase=======Instantiate");
		}
		
		progresspoints = new List<GameObject>();
		// One point per page, spaced evenly across 2.2 units centred on 0. With 1 page, x =
		// -1.1+1.1 = 0; with 2 pages, about -0.37 and 0.37.
		for(int i = 0; i <((jiangLiList.Count -1) / 8)+1;i++){
			
			
			GameObject progresspoint = (GameObject)Instantiate(Resources.Load("progresspoint"));
			progresspoint.name = "progresspoint"+i;			
			progresspoint.transform.position = new Vector3(-1.1f+(2.2f/(((jiangLiList.Count -1) / 8)+1+1))*(i+1), -3.25f, -0.1f);
		}

		// The points are looked up by name, so this must run after they are instantiated with the
		// "progresspoint"+i names.
		SetprogresspointStatus(indexMove);

		// The dialog starts hidden by parking it at x = 50; elsewhere x == 0 is the "open" test.
		DisableJiangLiDialog();
		
		// The notice is parked off-screen until CheckAllClick places it above the selected item.
		GameObject.Find("price_notice").transform.position = new Vector3(50, GameObject.Find("price_notice").transform.position.y+1.4f, GameObject.Find("price_notice").transform.position.z);
		
		GARLENOR_tools.SoundPlay("Sound/uibgm", true, GameObject.Find("Main Camera"), 0);


	}
	/// <summary>
	/// Sets every page point to frame 1, then the given page to frame 0. With an empty list nothing
	/// changes.
	/// </summary>
	void SetprogresspointStatus(int nIndex_point){
		if(jiangLiList.Count >0){
			for(int i = 0; i <((jiangLiList.Count -1) / 8)+1;i++){
				GARLENOR_tools.SetAnimFrame_Button(GameObject.Find("progresspoint"+i), "progresspoint", 1);
			}
			GARLENOR_tools.SetAnimFrame_Button(GameObject.Find("progresspoint"+nIndex_point), "progresspoint", 0);
		}
	}

	/// <summary>
	/// Completed level above collected level shows status frame 0. Equal levels at that entry's
	/// final value (1 for entry 0, 99 for entry 1, 4 for the rest) show frame 1. Any other case
	/// hides the status renderer. Both strings go through int.Parse on every call.
	/// </summary>
	void SetJiangLiIconStatus(int i, GameObject obj){

		if(i == 0){
			if(int.Parse(GARLENOR_tools.allJiangLi[i].compeleteLevel) > int.Parse(GARLENOR_tools.allJiangLi[i].lingquLevel)){
				GARLENOR_tools.SetAnimFrame_Button(obj.transform.FindChild("status").gameObject, "lsj/jianglistatus", 0);
			}else if(int.Parse(GARLENOR_tools.allJiangLi[i].compeleteLevel) == int.Parse(GARLENOR_tools.allJiangLi[i].lingquLevel) && int.Parse(GARLENOR_tools.allJiangLi[i].compeleteLevel) == 1){
				GARLENOR_tools.SetAnimFrame_Button(obj.transform.FindChild("status").gameObject, "lsj/jianglistatus", 1);
			}else{
				obj.transform.FindChild("status").renderer.enabled = false;
			}
		}else if(i == 1){
			if(int.Parse(GARLENOR_tools.allJiangLi[i].compeleteLevel) > int.Parse(GARLENOR_tools.allJiangLi[i].lingquLevel)){
				GARLENOR_tools.SetAnimFrame_Button(obj.transform.FindChild("status").gameObject, "lsj/jianglistatus", 0);
			}else if(int.Parse(GARLENOR_tools.allJiangLi[i].compeleteLevel) == int.Parse(GARLENOR_tools.allJiangLi[i].lingquLevel) && int.Parse(GARLENOR_tools.allJiangLi[i].compeleteLevel) == 99){
				GARLENOR_tools.SetAnimFrame_Button(obj.transform.FindChild("status").gameObject, "lsj/jianglistatus", 1);
			}else{
				obj.transform.FindChild("status").renderer.enabled = false;
			}
		}else{
			if(int.Parse(GARLENOR_tools.allJiangLi[i].compeleteLevel) > int.Parse(GARLENOR_tools.allJiangLi[i].lingquLevel)){
				GARLENOR_tools.SetAnimFrame_Button(obj.transform.FindChild("status").gameObject, "lsj/jianglistatus", 0);
			}else if(int.Parse(GARLENOR_tools.allJiangLi[i].compeleteLevel) == int.Parse(GARLENOR_tools.allJiangLi[i].lingquLevel) && int.Parse(GARLENOR_tools.allJiangLi[i].compeleteLevel) == 4){
				GARLENOR_tools.SetAnimFrame_Button(obj.transform.FindChild("status").gameObject, "lsj/jianglistatus", 1);
			}else{
				obj.transform.FindChild("status").renderer.enabled = false;
			}
		}
	}
	
	/// <summary>
	/// Records the entry and the level to claim before showing the dialog. For example, collected
	/// "2" becomes "3".
	/// </summary>
	void ShowJiangLiDialog(int nIndex){

		achieveName_update = GARLENOR_tools.allJiangLi[nIndex].name;
		achieveLevel_update = (int.Parse(GARLENOR_tools.allJiangLi[nIndex].lingquLevel)+1)+string.Empty;
		achieveIndex_update = nIndex;
		
		// Moving to x = 0 both shows the dialog and switches CheckGameIndexAndUpdate into dialog
		// mode.
		GameObject.Find("jianglidialog").transform.position = new Vector3(0f, GameObject.Find("jianglidialog").transform.position.y, GameObject.Find("jianglidialog").transform.position.z);
		if(nIndex == 0){
			GameObject.Find("jianglidialog").transform.FindChild("text0").GetComponent<TextMesh>().text = "最新版本奖励";
			GameObject.Find("jianglidialog").transform.FindChild("text4").GetComponent<TextMesh>().text = "更新至最新版本1.0";
			GameObject.Find("jianglidialog").transform.FindChild("text5").GetComponent<TextMesh>().text = "经验20";
			GameObject.Find("jianglidialog").transform.FindChild("text6").GetComponent<TextMesh>().text = "当前版本1.0";
		}else if(nIndex == 1){
			
			// Finds the first level whose cumulative total exceeds ExperienceNum, staying 0 if
			// none does. It then adds 1, and the shown reward is ((index/5)+1)*5. Example: first
			// match at 7 → 8 → 10.
			int newExperienceLevelIndex = 0;
			for(int i = 0;i<GARLENOR_LevelExs.strLevelNeed.Length;i++){
				if(GARLENOR_tools.ExperienceNum < GARLENOR_LevelExs.strLevelTotal[i]){
					newExperienceLevelIndex = i;
					break;
				}
			}
			if(newExperienceLevelIndex<GARLENOR_LevelExs.strLevelTotal.Length){
				newExperienceLevelIndex = newExperienceLevelIndex+1;
			}else{
				newExperienceLevelIndex = GARLENOR_LevelExs.strLevelTotal.Length;
			}
			
			// Title and target use the claim level + 1, so with collected level 2 (claim "3") they
			// show 4.
			GameObject.Find("jianglidialog").transform.FindChild("text0").GetComponent<TextMesh>().text = (int.Parse(achieveLevel_update)+1)+"级奖励";
			GameObject.Find("jianglidialog").transform.FindChild("text4").GetComponent<TextMesh>().text = "升至"+(int.Parse(achieveLevel_update)+1)+"级";
			GameObject.Find("jianglidialog").transform.FindChild("text5").GetComponent<TextMesh>().text = "经验"+(((newExperienceLevelIndex/5)+1)*5);
			GameObject.Find("jianglidialog").transform.FindChild("text6").GetComponent<TextMesh>().text = "当前等级"+(int.Parse(GARLENOR_tools.allJiangLi[nIndex].compeleteLevel)+1);
		}else if(nIndex == 2){
			// Collected levels 0..3 map to thresholds 10/100/500/1000 and rewards 20/80/180/320;
			// any other level leaves both at 0.
			int nRenShu = 0;
			if(int.Parse(GARLENOR_tools.allJiangLi[nIndex].lingquLevel) == 0){
				nRenShu = 10;
			}else if(int.Parse(GARLENOR_tools.allJiangLi[nIndex].lingquLevel) == 1){
				nRenShu = 100;
			}else if(int.Parse(GARLENOR_tools.allJiangLi[nIndex].lingquLevel) == 2){
				nRenShu = 500;
			}else if(int.Parse(GARLENOR_tools.allJiangLi[nIndex].lingquLevel) == 3){
				nRenShu = 1000;
			}
			int nExperienceJiangLi = 0;
			if(nRenShu == 10){
				nExperienceJiangLi = 20;
			}else if(nRenShu == 100){
				nExperienceJiangLi = 80;
			}else if(nRenShu == 500){
				nExperienceJiangLi = 180;
			}else if(nRenShu == 1000){
				nExperienceJiangLi = 320;
			}
			GameObject.Find("jianglidialog").transform.FindChild("text0").GetComponent<TextMesh>().text = "对战场数"+nRenShu+"奖励";
			GameObject.Find("jianglidialog").transform.FindChild("text4").GetComponent<TextMesh>().text = "对战场数达到"+nRenShu;
			GameObject.Find("jianglidialog").transform.FindChild("text5").GetComponent<TextMesh>().text = "经验"+nExperienceJiangLi;
			// The current count is wins + draws + losses, each parsed from GARLENOR_tools strings.
			GameObject.Find("jianglidialog").transform.FindChild("text6").GetComponent<TextMesh>().text = "当前对战场数"+(int.Parse(GARLENOR_tools.userWin)+int.Parse(GARLENOR_tools.userDraw)+int.Parse(GARLENOR_tools.userLose));
		}else if(nIndex == 3){
			// Collected levels 0..3 map to friend counts 1/10/50/100 and rewards 15/60/135/240;
			// other levels give 0.
			int nRenShu = 0;
			int nExperience = 0;
			if(int.Parse(GARLENOR_tools.allJiangLi[nIndex].lingquLevel) == 0){
				nRenShu = 1;
				nExperience = 15;
			}else if(int.Parse(GARLENOR_tools.allJiangLi[nIndex].lingquLevel) == 1){
				nRenShu = 10;
				nExperience = 60;
			}else if(int.Parse(GARLENOR_tools.allJiangLi[nIndex].lingquLevel) == 2){
				nRenShu = 50;
				nExperience = 135;
			}else if(int.Parse(GARLENOR_tools.allJiangLi[nIndex].lingquLevel) == 3){
				nRenShu = 100;
				nExperience = 240;
			}
			GameObject.Find("jianglidialog").transform.FindChild("text0").GetComponent<TextMesh>().text = "拥有好友"+nRenShu+"个奖励";
			GameObject.Find("jianglidialog").transform.FindChild("text4").GetComponent<TextMesh>().text = "拥有好友数达到"+nRenShu;
			GameObject.Find("jianglidialog").transform.FindChild("text5").GetComponent<TextMesh>().text = "经验"+nExperience;
			GameObject.Find("jianglidialog").transform.FindChild("text6").GetComponent<TextMesh>().text = "当前好友个数"+GARLENOR_tools.allFriendsList.Count;
		}	

	}
	
	/// <summary>
	/// Parking at x = 50 hides the dialog and sends CheckGameIndexAndUpdate back to grid mode.
	/// </summary>
	void DisableJiangLiDialog(){
		GameObject.Find("jianglidialog").transform.position = new Vector3(50f, GameObject.Find("jianglidialog").transform.position.y, GameObject.Find("jianglidialog").transform.position.z);
	}
	
	void UpdateJiangLiMsg(string achieveName, string nlevel, int nextCase){
		// Called every frame while nCase is 2. Step 0 sends the request, and step 1 polls it until
		// timeout, error or completion.
		switch(nCaseUpdateJiangLiMsg){
		case 0:
			// The URL is the base, the collect path, the entry name, then userId and lv
			// parameters.
			wwwUpdateJiangLiMsg = new WWW(GARLENOR_tools.allStrWWW+GARLENOR_tools.urlCollectAchieve+achieveName+"&userId="+GARLENOR_tools.userID+"&lv="+nlevel );
			Debug.Log ("wwwUpdateJiangLiMsg.url===="+wwwUpdateJiangLiMsg.url);
			// The loading object blocks state 1 input and stays up on success, so GetJiangLiList
			// destroys it after the reload.
			if (loadingDialogObj == null) {
				loadingDialogObj = (GameObject)Instantiate(Resources.Load("loading"));
			}
			nTimeUpdateJiangLiMsg = Time.fixedTime;
			nCaseUpdateJiangLiMsg = 1;
			break;
		case 1:
			// After 15 seconds of fixedTime the sub-state returns to 0 while nCase stays 2, so the
			// next frame sends the request again.
			if (Time.fixedTime - nTimeUpdateJiangLiMsg > fTimeCountUpdateJiangLiMsg) {
				nCaseUpdateJiangLiMsg = 0;
				if(failedDialogObj == null){
					if (loadingDialogObj != null) {
						Destroy(loadingDialogObj);
					}
					failedDialogObj = (GameObject)Instantiate(Resources.Load("failedDialog"));
				}
				return;
			}
			// An error also resets to step 0 and shows the failure dialog once, leaving nCase
			// unchanged.
			if (wwwUpdateJiangLiMsg.error != null) {
				nCaseUpdateJiangLiMsg = 0;
				if(failedDialogObj == null){
					if (loadingDialogObj != null) {
						Destroy(loadingDialogObj);
					}
					failedDialogObj = (GameObject)Instantiate(Resources.Load("failedDialog"));
				}
			} else if (wwwUpdateJiangLiMsg.isDone) {
				string strServerList = wwwUpdateJiangLiMsg.text;
				jd_UpdateJiangLiMsg = JsonMapper.ToObject<JsonData> (strServerList);
				Debug.Log ("strServerList==GonggaoList===="+strServerList);
				nCaseUpdateJiangLiMsg = 0;
				// Only a completed response advances the top-level state, here to 3 for the
				// reload.
				nCase = nextCase;
			}
			break;
		}
	}
	
	void GetJiangLiList(int nextCase){
		// Same send-then-poll pattern as UpdateJiangLiMsg, driven by nCase 3. It creates no
		// loading object of its own but destroys the one left by the collect request.
		switch(nCaseGetJiangLiList){
		case 0:
			wwwGetJiangLiList = new WWW(GARLENOR_tools.allStrWWW+GARLENOR_tools.urlGetAchieveList+GARLENOR_tools.userID );
			Debug.Log ("wwwGetJiangLiList.url===="+wwwGetJiangLiList.url);
			nTimeGetJiangLiList = Time.fixedTime;
			nCaseGetJiangLiList = 1;
			break;
		case 1:
			if (Time.fixedTime - nTimeGetJiangLiList > fTimeCountGetJiangLiList) {
				nCaseGetJiangLiList = 0;
				if(failedDialogObj == null){
					if (loadingDialogObj != null) {
						Destroy(loadingDialogObj);
					}
					failedDialogObj = (GameObject)Instantiate(Resources.Load("failedDialog"));
				}
				return;
			}
			if (wwwGetJiangLiList.error != null) {
				nCaseGetJiangLiList = 0;
				if(failedDialogObj == null){
					if (loadingDialogObj != null) {
						Destroy(loadingDialogObj);
					}
					failedDialogObj = (GameObject)Instantiate(Resources.Load("failedDialog"));
				}
			} else if (wwwGetJiangLiList.isDone) {
				if (loadingDialogObj != null) {
					Destroy(loadingDialogObj);
				}
				string strServerList = wwwGetJiangLiList.text;
				jd_GetJiangLiList = JsonMapper.ToObject<JsonData> (strServerList);
				Debug.Log ("strServerList==GonggaoList===="+strServerList);
				// The list is rebuilt in a fixed order (version, upgrade, vs, friend), because
				// index 0..3 selects the icon, the status rule and the dialog text. Each entry
				// takes the level from the key and the collected level from key_collect.
				GARLENOR_tools.allJiangLi = new List<GARLENOR_JiangLiData>();
				GARLENOR_JiangLiData newJiangLiData0 = new GARLENOR_JiangLiData();
				newJiangLiData0.name = "version";
				newJiangLiData0.compeleteLevel = jd_GetJiangLiList["version"].ToString();
				newJiangLiData0.lingquLevel = jd_GetJiangLiList["version_collect"].ToString();
				GARLENOR_tools.allJiangLi.Add(newJiangLiData0);
				
				GARLENOR_JiangLiData newJiangLiData = new GARLENOR_JiangLiData();
				newJiangLiData.name = "upgrade";
				newJiangLiData.compeleteLevel = jd_GetJiangLiList["upgrade"].ToString();
				newJiangLiData.lingquLevel = jd_GetJiangLiList["upgrade_collect"].ToString();
				GARLENOR_tools.allJiangLi.Add(newJiangLiData);
				
				newJiangLiData = new GARLENOR_JiangLiData();
				newJiangLiData.name = "vs";
				newJiangLiData.compeleteLevel = jd_GetJiangLiList["vs"].ToString();
				newJiangLiData.lingquLevel = jd_GetJiangLiList["vs_collect"].ToString();
				GARLENOR_tools.allJiangLi.Add(newJiangLiData);
				
				newJiangLiData = new GARLENOR_JiangLiData();
				newJiangLiData.name = "friend";
				newJiangLiData.compeleteLevel = jd_GetJiangLiList["friend"].ToString();
				newJiangLiData.lingquLevel = jd_GetJiangLiList["friend_collect"].ToString();
				GARLENOR_tools.allJiangLi.Add(newJiangLiData);
				
				// Recomputed from the fresh data, so a second claim from the same open dialog asks
				// for the following level.
				achieveLevel_update = (int.Parse(GARLENOR_tools.allJiangLi[achieveIndex_update].lingquLevel)+1)+string.Empty;
				
				nCaseGetJiangLiList = 0;
				nCase = nextCase;
			}
			break;
		}
		
	}

	/// <summary>
	/// Slides "gifts" left at 25 units per second until x passes -(indexMove+1)*12, then snaps and
	/// advances the page. From page 0 the target is -12, about 0.48 s. On the last page it only
	/// clears the flag.
	/// </summary>
	void moveToNext(){
		if( indexMove >= ((jiangLiList.Count -1) / 8) ){
			indexMove =((jiangLiList.Count -1) / 8);
			nextMoving = false;
		}else if(GameObject.Find("gifts").transform.position.x > -(indexMove+1)*12){
			GameObject.Find("gifts").transform.position = GameObject.Find("gifts").transform.position - new Vector3(25*Time.deltaTime,0,0);
		}else{
			indexMove += 1;
			GameObject.Find("gifts").transform.position = new Vector3(-indexMove*12,GameObject.Find("gifts").transform.position.y,GameObject.Find("gifts").transform.position.z);
			nextMoving = false;
		}
	}

	/// <summary>
	/// Mirror of moveToNext: slides right toward -(indexMove-1)*12, then snaps and steps back; on
	/// page 0 it only clears the flag.
	/// </summary>
	void moveToBack(){
		if( indexMove == 0 ){
			indexMove = 0;
			backMoving = false;
		}else if(GameObject.Find("gifts").transform.position.x < -(indexMove-1)*12){
			GameObject.Find("gifts").transform.position = GameObject.Find("gifts").transform.position + new Vector3(25*Time.deltaTime,0,0);
		}else{
			indexMove -= 1;
			GameObject.Find("gifts").transform.position = new Vector3(-indexMove*12,GameObject.Find("gifts").transform.position.y,GameObject.Find("gifts").transform.position.z);
			backMoving = false;
		}
	}
	
	void CheckAllClick(){
		// Selection 1..Count targets an item, -1 ok, -2 cancel, and any other nonzero value
		// "back"; 0 keeps the previous target.
		if(nCaseAnJian == 0){
			
		}else if( jiangLiList != null && jiangLiList.Count >0 && nCaseAnJian >=1 && nCaseAnJian <1+jiangLiList.Count){
			objClick = jiangLiList[nCaseAnJian-1];
		}else if( nCaseAnJian == -1){
			objClick = GameObject.Find("button_ok");
		} else if( nCaseAnJian == -2){
			objClick = GameObject.Find("button_cancel");
		} else {
			objClick = GameObject.Find("back");
		}
		
		// All icons are reset to frame 0 here and the selected one is raised to frame 1 further
		// down, so exactly one item looks highlighted.
		if (jiangLiList != null && jiangLiList.Count>0) {
			for (int i = 0; i < jiangLiList.Count; i ++)
			{
				if(i == 0){
					GARLENOR_tools.SetAnimFrame_Button(jiangLiList[i], "lsj/jianglitubiao3", 0);
				}else if(i == 1){
					GARLENOR_tools.SetAnimFrame_Button(jiangLiList[i], "lsj/jianglitubiao0", 0);
				}else if(i == 2){
					GARLENOR_tools.SetAnimFrame_Button(jiangLiList[i], "lsj/jianglitubiao2", 0);
				}else if(i == 3){
					GARLENOR_tools.SetAnimFrame_Button(jiangLiList[i], "lsj/jianglitubiao3", 0);
				}
			}
		}
		// The ok button uses frames 2/3 when completed equals collected and 0/1 otherwise. The odd
		// frame marks it as selected; cancel uses frame 1 when selected.
		if (nCaseAnJian == -1) {
			if(int.Parse(GARLENOR_tools.allJiangLi[achieveIndex_update].compeleteLevel) == int.Parse(GARLENOR_tools.allJiangLi[achieveIndex_update].lingquLevel)){
				GARLENOR_tools.SetAnimFrame_Button(GameObject.Find("button_ok"), "lsj/jianglilingqu", 3);
				GARLENOR_tools.SetAnimFrame_Button(GameObject.Find("button_cancel"), "lsj/jianglicancel", 0);
			}else{
				GARLENOR_tools.SetAnimFrame_Button(GameObject.Find("button_ok"), "lsj/jianglilingqu", 1);
				GARLENOR_tools.SetAnimFrame_Button(GameObject.Find("button_cancel"), "lsj/jianglicancel", 0);
			}
		
		}else if (nCaseAnJian == -2) {
			if(int.Parse(GARLENOR_tools.allJiangLi[achieveIndex_update].compeleteLevel) == int.Parse(GARLENOR_tools.allJiangLi[achieveIndex_update].lingquLevel)){
				GARLENOR_tools.SetAnimFrame_Button(GameObject.Find("button_ok"), "lsj/jianglilingqu", 2);
				GARLENOR_tools.SetAnimFrame_Button(GameObject.Find("button_cancel"), "lsj/jianglicancel", 1);
			}else{
				GARLENOR_tools.SetAnimFrame_Button(GameObject.Find("button_ok"), "lsj/jianglilingqu", 0);
				GARLENOR_tools.SetAnimFrame_Button(GameObject.Find("button_cancel"), "lsj/jianglicancel", 1);
			}
		}
		
		if (jiangLiList != null && jiangLiList.Count>0) {
			if(nCaseAnJian >=1 && nCaseAnJian <1+jiangLiList.Count){
				if(nCaseAnJian-1 == 0){
					GARLENOR_tools.SetAnimFrame_Button(jiangLiList[nCaseAnJian-1], "lsj/jianglitubiao3", 1);
				}else if(nCaseAnJian-1 == 1){
					GARLENOR_tools.SetAnimFrame_Button(jiangLiList[nCaseAnJian-1], "lsj/jianglitubiao0", 1);
				}else if(nCaseAnJian-1 == 2){
					GARLENOR_tools.SetAnimFrame_Button(jiangLiList[nCaseAnJian-1], "lsj/jianglitubiao2", 1);
				}else if(nCaseAnJian-1 == 3){
					GARLENOR_tools.SetAnimFrame_Button(jiangLiList[nCaseAnJian-1], "lsj/jianglitubiao3", 1);
				}

				// The notice sits 1.4 above the selected item. Entries 0..3 take note texts 0, 4,
				// 5 and 8 from WordSources.strJiangLiChooseNotes.
				GameObject.Find("price_notice").transform.position = new Vector3(objClick.transform.position.x, objClick.transform.position.y+1.4f, objClick.transform.position.z);
				if(nCaseAnJian-1 == 0){
					GameObject.Find("price_notice").transform.FindChild("itemNotes").GetComponent<TextMesh>().text = WordSources.strJiangLiChooseNotes[nCaseAnJian-1];
				}else if(nCaseAnJian-1 == 1){
					GameObject.Find("price_notice").transform.FindChild("itemNotes").GetComponent<TextMesh>().text = WordSources.strJiangLiChooseNotes[4];
				}else if(nCaseAnJian-1 == 2){
					GameObject.Find("price_notice").transform.FindChild("itemNotes").GetComponent<TextMesh>().text = WordSources.strJiangLiChooseNotes[5];
				}else if(nCaseAnJian-1 == 3){
					GameObject.Find("price_notice").transform.FindChild("itemNotes").GetComponent<TextMesh>().text = WordSources.strJiangLiChooseNotes[8];
				}
			}else{
				// With no item selected (dialog buttons), the notice moves off-screen to x = 50.
				GameObject.Find("price_notice").transform.position = new Vector3(50, objClick.transform.position.y+1.4f, objClick.transform.position.z);
			}
		}
		
		// Statuses are refreshed every frame, so a reload via GetJiangLiList shows without
		// rebuilding the item objects.
		for(int i = 0; i < jiangLiList.Count;i++){
			SetJiangLiIconStatus(i, jiangLiList[i]);
		}
		
		
		int downTag = 0;
		int result_onClick = 0;
		// A result of 2 from IsUpBtn counts as activation. Ok sends the claim only when completed
		// differs from collected.
		result_onClick = GARLENOR_tools.IsUpBtn(GameObject.Find("button_ok"), objClick);
		downTag = result_onClick;
		if (result_onClick != 0 && downTag == 2) {
			if(int.Parse(GARLENOR_tools.allJiangLi[achieveIndex_update].compeleteLevel) == int.Parse(GARLENOR_tools.allJiangLi[achieveIndex_update].lingquLevel)){
				
			}else{
				nCase = 2;
			}
		}
		result_onClick = GARLENOR_tools.IsUpBtn(GameObject.Find("button_cancel"), objClick);
		downTag = result_onClick;
		if (result_onClick != 0 && downTag == 2) {
			DisableJiangLiDialog();
		}
		// Activating any item opens the dialog for that entry.
		for(int i = 0; i < jiangLiList.Count;i++){
			result_onClick = GARLENOR_tools.IsUpBtn(jiangLiList[i], objClick);
			downTag = result_onClick;
			if (result_onClick != 0 && downTag == 2) {
				ShowJiangLiDialog(i);
			}
		}

	}
	#region 判断当前场景的键盘操作
	/**
	 * 判断当前场景的键盘操作
	 * */
	public void CheckGameIndexAndUpdate () {
		// Derives the mode from the dialog's x position, then keeps nCaseAnJian valid for that
		// mode. For example, after cancel, -1 falls outside 1..Count and resets to 1, and opening
		// the dialog forces -1.
		if(GameObject.Find("jianglidialog").transform.position.x ==0){
			nGameIndex = 1;
		}else{
			nGameIndex = 0;
		}
		
		if(nGameIndex == 0){
			if(nCaseAnJian <=0 || nCaseAnJian>jiangLiList.Count){
				nCaseAnJian = 1;
			}
		}
		if (nGameIndex == 1) {
			if (nCaseAnJian != -1 && nCaseAnJian != -2) {
				nCaseAnJian = -1;
			}
		} 
		if (nCaseAnJian == 0) {
			nCaseAnJian = 1;
			UpdateCursorPosition();
		}
	}
	/**
	 * 更新case 
	 * */
	public void UpdateNCase () {
		// The grid is 4 columns by 2 rows per page with 1-based selection. Left at column 0 (n%4
		// == 1) on page 1 or later jumps to the first item of the previous page and starts a back
		// slide. Example: 13 → ((12/8)-1)*8+1 = 1.
		if (isLeftKeyDown) {
			if (nGameIndex == 0) {
				if(nCaseAnJian == 0){
					
				}else
				if(nCaseAnJian % 4 == 1){
					if(nCaseAnJian >= 9){
						nCaseAnJian = (((nCaseAnJian-1)/8)-1)*8+1;
						backMoving = true;
						GARLENOR_tools.SoundPlay("Sound/page", false, GameObject.Find("uis"), 1);
					}else{
						
					}
				}else{
					nCaseAnJian = nCaseAnJian - 1;
				}
			}
			// In dialog mode, left and right both toggle between ok (-1) and cancel (-2).
			if (nGameIndex == 1) {
				if (nCaseAnJian == -1) {
					nCaseAnJian = - 2;
				}else{
					nCaseAnJian = -1;
				}
			}
			Debug.Log ("1111111111nCaseAnJian=="+nCaseAnJian);
			UpdateCursorPosition ();
		} 
		if (isUpKeyDown) {
			
			if (nGameIndex == 0) {
				if(nCaseAnJian == 0){
					
				}else
				if( nCaseAnJian%8 >= 1 && nCaseAnJian%8 <= 4){
					
				}else{
					nCaseAnJian = nCaseAnJian - 4;
				}
			}
			if (nGameIndex == 1) {
				
			}
			UpdateCursorPosition ();
		}
		if (isRightKeyDown) {
			if (nGameIndex == 0) {
				if(nCaseAnJian == 0){
					
				}else
				if(nCaseAnJian == jiangLiList.Count){
					
				}else if(nCaseAnJian % 4 == 0){
					if((((nCaseAnJian-1)/8))<(((jiangLiList.Count-1)/8))){
						nCaseAnJian = (((nCaseAnJian-1)/8)+1)*8+1;
						nextMoving = true;
						GARLENOR_tools.SoundPlay("Sound/page", false, GameObject.Find("uis"), 1);
					}else{
						
					}
				}else{
					nCaseAnJian = nCaseAnJian + 1;
				}
			}
			if (nGameIndex == 1) {
				if (nCaseAnJian == -1) {
					nCaseAnJian = - 2;
				}else{
					nCaseAnJian = -1;
				}
			}
			
			UpdateCursorPosition ();
		}
		if (isDownKeyDown) {
			if (nGameIndex == 0) {
				// From 0, down picks the first item of the current page, indexMove*8+1.
				if(nCaseAnJian == 0){
					nCaseAnJian = indexMove*8+1;
				}else if((nCaseAnJian+4) > jiangLiList.Count){
					if((((nCaseAnJian-1)/4))<(((jiangLiList.Count-1)/4)) && nCaseAnJian%8 >= 1 && nCaseAnJian%8 <= 4){
						nCaseAnJian = (((nCaseAnJian-1)/4)+1)*4+1;
					}
				}else if( nCaseAnJian%8 >= 1 && nCaseAnJian%8 <= 4){
					nCaseAnJian = nCaseAnJian + 4;
				}
			}
			if (nGameIndex == 1) {
				
			}
			UpdateCursorPosition ();
		}
	}

	
	/**
	 * 更新光标位置 
	 * */
	public void UpdateCursorPosition () {
		
		// Logs the selection and calls AllNoBeChoose for selections 0 through 10; other values are
		// only logged.
		Debug.Log ("UpdateCursorPosition============"+nCaseAnJian);
		if (nCaseAnJian == 0) {
			AllNoBeChoose();
		} else if (nCaseAnJian == 1) {
			AllNoBeChoose();			
		} else if (nCaseAnJian == 2) {
			AllNoBeChoose();					
		} else if (nCaseAnJian == 3) {
			AllNoBeChoose();								
		} else if (nCaseAnJian == 4) {
			AllNoBeChoose();						
		} else if (nCaseAnJian == 5) {
			AllNoBeChoose();								
		} else if (nCaseAnJian == 6) {
			AllNoBeChoose();			
		} else if (nCaseAnJian == 7) {
			AllNoBeChoose();					
		} else if (nCaseAnJian == 8) {
			AllNoBeChoose();								
		} else if (nCaseAnJian == 9) {
			AllNoBeChoose();								
		} else if (nCaseAnJian == 10) {
			AllNoBeChoose();									
		}
	}
	#endregion
	
	#region 键盘操作
	
	/// <summary>
	/// Acts on key release, one arrow per frame in the priority left, right, up, down. Each sets
	/// its flag exclusively, updates the selection, plays the move sound and collapses the notice
	/// so Update's zoom replays.
	/// </summary>
	public void SetKeyDown () {
		if (Input.GetKeyUp (KeyCode.LeftArrow)) {
			isLeftKeyDown = true;
			isRightKeyDown = false;
			isUpKeyDown = false;
			isDownKeyDown = false;
			preTime = Time.fixedTime;
			UpdateNCase ();		
			GARLENOR_tools.SoundPlay("Sound/move", false, GameObject.Find("uis"), 1);
			GameObject.Find("price_notice").transform.localScale = new Vector3(0,0,0);
		}		
		else if (Input.GetKeyUp (KeyCode.RightArrow)) {
			isLeftKeyDown = false;
			isRightKeyDown = true;
			isUpKeyDown = false;
			isDownKeyDown = false;
			preTime = Time.fixedTime;
			UpdateNCase ();	
			GARLENOR_tools.SoundPlay("Sound/move", false, GameObject.Find("uis"), 1);
			GameObject.Find("price_notice").transform.localScale = new Vector3(0,0,0);
		}
		else if (Input.GetKeyUp (KeyCode.UpArrow)) {
			isUpKeyDown = true;
			isLeftKeyDown = false;
			isRightKeyDown = false;
			isDownKeyDown = false;
			preTime = Time.fixedTime;
			UpdateNCase ();	
			GARLENOR_tools.SoundPlay("Sound/move", false, GameObject.Find("uis"), 1);
			GameObject.Find("price_notice").transform.localScale = new Vector3(0,0,0);
		}
		else if (Input.GetKeyUp (KeyCode.DownArrow)) {
			isDownKeyDown = true;
			isLeftKeyDown = false;
			isRightKeyDown = false;
			isUpKeyDown = false;
			preTime = Time.fixedTime;
			UpdateNCase ();	
			GARLENOR_tools.SoundPlay("Sound/move", false, GameObject.Find("uis"), 1);
			GameObject.Find("price_notice").transform.localScale = new Vector3(0,0,0);
		}
	}

	#endregion
	
	#region 更新光标状态
	void AllNoBeChoose(){
		
	}
	
	#endregion
}

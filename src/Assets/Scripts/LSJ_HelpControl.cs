/*
 * Drives a paged help screen: it shows help pages scrolled sideways, a row of page dots, and
 * handles a server connection along the way. Each frame, Update services the network peer and
 * honours Escape to return to the main scene. It then runs a two-state machine: state 0 connects
 * through the server helper until ServerConnected, and state 1 reads arrow keys, slides pages and
 * refreshes the arrows and dots. Arrow releases set one direction flag through SetKeyDown, and
 * UpdateNCase turns that flag into a slide. moveToNext or moveToBack then carries "helpitems" to
 * the new page's x and snaps it there.
 */
using UnityEngine;
using System.Collections.Generic;
using LitJson;

public class LSJ_HelpControl : MonoBehaviour {
	/// <summary>
	/// State of the Update switch: 0 while connecting, 1 while the help pages are interactive; any
	/// value above 1 triggers reConnect every frame.
	/// </summary>
	int nCase = 0;
	// 进度框
	GameObject loadingDialogObj;
	public GameObject failedDialogObj;

	/// <summary>
	/// Page dots, one per help page, named "progresspoint" plus their index so other methods can
	/// look them up with GameObject.Find.
	/// </summary>
	List<GameObject>		progresspoints;

	private GARLENOR_ServerControl_All mLSJ_ServerControl_All;
	private int connectTimes;

	// Use this for initialization
	void Start () {
		mLSJ_ServerControl_All = GARLENOR_tools.GetInstance();
		Init();
	}
	
	// Update is called once per frame
	void Update () {
		
		if(mLSJ_ServerControl_All != null && mLSJ_ServerControl_All.peer != null) {
			mLSJ_ServerControl_All.peer.Service();
		}

		if(nCase>1) {
			mLSJ_ServerControl_All.reConnect(ref mLSJ_ServerControl_All, ref failedDialogObj);
		}

		// Escape is honoured only when no dialog is showing.
		if(GARLENOR_tools.boolDialog_Show()){
		}
		else {
			// ESC 的退出
			if(Input.GetKeyUp(KeyCode.Escape)) {
				GARLENOR_tools.SoundPlay("Sound/click", false, GameObject.Find("uis"), 1);
				GARLENOR_tools.nameCurentScene = "GARLENOR_MainScene";
				Application.LoadLevel("GARLENOR_MainScene");
				return;
			}
		}

		switch(nCase)
		{
			case 0:	// 连接 Loadbalance，获得 game 服务器ip以及端口並连接
				if(!mLSJ_ServerControl_All.ServerConnected) {
					mLSJ_ServerControl_All.sceneFirstConnect(ref mLSJ_ServerControl_All, ref failedDialogObj, ref nCase, 1);
				}
				else {
					// A successful connection clears the retry counter before the screen becomes
					// interactive.
					mLSJ_ServerControl_All.connectTimes = 0;
					nCase = 1;
				}
				break;

			case 1:
				if(loadingDialogObj != null) {
					return;		// 当请求信息时，停止进入此 case，防止信息阻塞．
				}

				// An unfinished slide takes priority, so input is ignored until it ends and one
				// key press moves at most one page.
				if(backMoving) {
					moveToBack();
				}
				else if(nextMoving) {
					moveToNext();
				}
				else {
					if(GARLENOR_tools.boolDialog_Show()){}
					else {
						CheckAllClick();

						CheckGameIndexAndUpdate();

						SetKeyDown();
					}

					// The left and right arrows hide at the ends; with helpNum 4, index 0 hides
					// left and index 3 hides right.
					if(indexMove == 0) {
						GameObject.Find("left_blue").renderer.enabled = false;
					}
					else {
						GameObject.Find("left_blue").renderer.enabled = true;
					}

					if(indexMove >= helpNum - 1) {
						GameObject.Find("right_blue").renderer.enabled = false;
					}
					else {
						GameObject.Find("right_blue").renderer.enabled = true;
					}

					SetprogresspointStatus(indexMove);
				}

				// A nonzero nCaseAnJian cancels the back-key animation flag every frame.
				if(nCaseAnJian != 0) {
					bPlayBack = false;
				}
				break;
		}	// end of switch(nCase)
	}	// end of Update


	private void Init() {

		// Dots from an earlier Init are destroyed first so name lookups never find duplicates.
		if(progresspoints != null && progresspoints.Count>0) {
			for(int i=0;i<progresspoints.Count;++i) {
				if(progresspoints[i] != null) {
					GameObject.Destroy(progresspoints[i]);
				}
			}
			
		}

		progresspoints = new List<GameObject>();
		for(int i = 0; i < helpNum; i++)
		{
			GameObject obj =  (GameObject)GameObject.Instantiate((Resources.Load("progresspoint")));
			obj.name = "progresspoint" + i;
			// Dots spread evenly between x = -1.1 and 1.1; with helpNum 4 the step is 2.2 / 5 =
			// 0.44, so they sit at -0.66, -0.22, 0.22 and 0.66.
			obj.transform.position = new Vector3(-1.1f + (2.2f / (helpNum + 1.0f))*(i + 1), -3.25f, -0.2f);
			progresspoints.Add(obj);
		}

		SetprogresspointStatus(indexMove);

		GARLENOR_tools.SoundPlay("Sound/uibgm", true, GameObject.Find("Main Camera"), 0);
	}

	// 显示底端进度条信息
	private void SetprogresspointStatus(int nIndex_point) {
		// Every dot is set to frame 1, then only the current page's dot is set to frame 0.
		if(helpNum > 0) {
			for(int i = 0; i < helpNum; i++){
				GARLENOR_tools.SetAnimFrame_Button((GameObject.Find("progresspoint" + i)), "progresspoint", 1);
			}

			
			GARLENOR_tools.SetAnimFrame_Button((GameObject.Find("progresspoint"+nIndex_point)), "progresspoint", 0);
		}

		// With one page or fewer, the dot and its frame are hidden; with helpNum 0 the lookup name
		// becomes "progresspoint-1", which the null check covers.
		if(helpNum > 1) {
			for(int i = 0; i < helpNum; i++){
				(GameObject.Find("progresspoint" + i)).renderer.enabled = true;
			}
			
			(GameObject.Find("progress_frame")).renderer.enabled = true;
		}
		else {
			if(GameObject.Find("progresspoint" + (helpNum-1)) != null) {
				(GameObject.Find("progresspoint" + (helpNum-1))).renderer.enabled = false;
			}
			
			(GameObject.Find("progress_frame")).renderer.enabled = false;
		}
	}

	/// <summary>
	/// Page i rests at helpitems x = -i*12. From page 0, x drops by 25*deltaTime each frame until
	/// it reaches -12. The index is then incremented and x snapped to exactly -12, removing any
	/// overshoot.
	/// </summary>
	private void moveToNext() {
		if( indexMove >= helpNum - 1) {
			indexMove = helpNum - 1;
			nextMoving = false;
		}
		else if((GameObject.Find("helpitems")).transform.position.x > -(indexMove+1)*12) {		// 现时的位置 >　将要到达的位置
			(GameObject.Find("helpitems")).transform.position -= new Vector3(25*Time.deltaTime , 0, 0);
		}
		else {
			indexMove ++;
			(GameObject.Find("helpitems")).transform.position = new Vector3(-indexMove*12, (GameObject.Find("helpitems")).transform.position.y, (GameObject.Find("helpitems")).transform.position.z);
			nextMoving = false;
		}
	}

	/// <summary>
	/// Mirror of moveToNext: moves right toward -(indexMove-1)*12, then decrements and snaps. At
	/// page 0 it only clears the flag.
	/// </summary>
	private void moveToBack() {
		if( indexMove == 0) {
			indexMove = 0;
			backMoving = false;
		}
		else if((GameObject.Find("helpitems")).transform.position.x < -(indexMove-1)*12) {		// 现时的位置 <　将要到达的位置
			(GameObject.Find("helpitems")).transform.position += new Vector3(25*Time.deltaTime, 0, 0);
		}
		else {
			indexMove --;
			(GameObject.Find("helpitems")).transform.position = new Vector3(-indexMove*12, (GameObject.Find("helpitems")).transform.position.y, (GameObject.Find("helpitems")).transform.position.z);
			backMoving = false;
		}
	}

	/// <summary>
	/// Squash-and-stretch of the "back" model in four frame-counted phases of 5, 5, 15 and 5
	/// frames. Net change: x -0.1 +0.31 -0.29 +0.08 and y +0.12 -0.34 +0.32 -0.1, both zero, so the
	/// scale ends where it began. Meanwhile "quit_word" fades in by 0.02 alpha and drops 0.01 per
	/// frame.
	/// </summary>
	private void BackKeyClip() {
		GameObject backKeyModel = GameObject.Find("back");
		GameObject backKeyText = GameObject.Find("quit_word");

		if(bPlayBack) {
			if(backKeyText.GetComponent<SpriteRenderer>().color.a < 1) {
				Color tempColor = backKeyText.GetComponent<SpriteRenderer>().color;
				tempColor.a += 0.02f;
				if(tempColor.a > 1) {
					tempColor.a = 1;
				}
				backKeyText.GetComponent<SpriteRenderer>().color = tempColor;
				
				Vector3 tempVec3 = backKeyText.transform.position;
				tempVec3.y -= 0.01f;
				backKeyText.transform.position = tempVec3;
			}
			
			switch(nBackKeyCase)
			{
				case 0:
				{
					if(fBackKeyTimer < 5)
					{
						Vector3 temp1 = backKeyModel.transform.localScale;
						temp1.x -= 0.02f;
						temp1.y += 0.024f;
						backKeyModel.transform.localScale = temp1;
						fBackKeyTimer++;
					}
					else
					{
						nBackKeyCase = 1;
						fBackKeyTimer = 0;
					}
				}
					break;
				
				case 1:
				{
					if(fBackKeyTimer < 5)
					{
						Vector3 temp1 = backKeyModel.transform.localScale;
						temp1.x += 0.062f;
						temp1.y -= 0.068f;
						backKeyModel.transform.localScale = temp1;
						fBackKeyTimer++;
					}
					else
					{
						nBackKeyCase = 2;
						fBackKeyTimer = 0;
					}
				}
					break;
				case 2:
				{
					if(fBackKeyTimer < 15)
					{
						Vector3 temp1 = backKeyModel.transform.localScale;
						temp1.x -= 0.019333333f;
						temp1.y += 0.021333333f;
						backKeyModel.transform.localScale = temp1;
						fBackKeyTimer++;
					}
					else
					{
						nBackKeyCase = 3;
						fBackKeyTimer = 0;
					}
				}
					break;
				case 3:
				{
					if(fBackKeyTimer < 5)
					{
						Vector3 temp1 = backKeyModel.transform.localScale;
						temp1.x += 0.016f;
						temp1.y -= 0.02f;
						backKeyModel.transform.localScale = temp1;
						fBackKeyTimer++;
					}
					else
					{
						bPlayBack = false;
					}
				}
					break;
			}
			
		}
		else {
			// When not playing, scale resets to 1. The text is hidden at y 2.75 while nCaseAnJian
			// is nonzero and otherwise shown fully opaque.
			backKeyModel.transform.localScale = new Vector3(1, 1, 1);
			if(nCaseAnJian != 0)
			{
				Color tempColor = backKeyText.GetComponent<SpriteRenderer>().color;
				tempColor.a = 0;
				backKeyText.GetComponent<SpriteRenderer>().color = tempColor;
				
				Vector3 tempVec3 = backKeyText.transform.position;
				tempVec3.y = 2.75f;
				backKeyText.transform.position = tempVec3;
			}
			else {
				Color tempColor = backKeyText.GetComponent<SpriteRenderer>().color;
				tempColor.a = 1;
				backKeyText.GetComponent<SpriteRenderer>().color = tempColor;
			}
		}
	}

	private void CheckAllClick() {

	}


	public void CheckGameIndexAndUpdate() {

	}



	// 下个选项
	public void UpdateNCase() {
		// Left starts a backward slide and right a forward slide; up and down only refresh the
		// cursor. SetKeyDown sets one flag at a time, so only one branch runs.
		if(isLeftKeyDown == true) {
			backMoving = true;
			GARLENOR_tools.SoundPlay("Sound/page", false, GameObject.Find("uis"), 1);
			Debug.Log("1111111111nCaseAnJian==" + nCaseAnJian);
			UpdateCursorPosition();
		}
		if(isUpKeyDown == true) {

			UpdateCursorPosition();
		}
		if(isRightKeyDown == true) {
			nextMoving = true;
			GARLENOR_tools.SoundPlay("Sound/page", false, GameObject.Find("uis"), 1);
			UpdateCursorPosition();
		}
		if(isDownKeyDown == true) {

			UpdateCursorPosition();
		}
	}

	// 对应 UpdateNCase()
	public void UpdateCursorPosition() {
		Debug.Log("UpdateCursorPosition============" + nCaseAnJian);
		// Values 0 through 10 each call AllNoBeChoose; any other value does nothing.
		if(nCaseAnJian == 0) {
			AllNoBeChoose();
		}
		else if(nCaseAnJian == 1) {
			AllNoBeChoose();
		}
		else if(nCaseAnJian == 2) {
			AllNoBeChoose();
		}
		else if(nCaseAnJian == 3) {
			AllNoBeChoose();
		}
		else if(nCaseAnJian == 4) {
			AllNoBeChoose();
		}
		else if(nCaseAnJian == 5) {
			AllNoBeChoose();
		}
		else if(nCaseAnJian == 6) {
			AllNoBeChoose();
		}
		else if(nCaseAnJian == 7) {
			AllNoBeChoose();
		}
		else if(nCaseAnJian == 8) {
			AllNoBeChoose();
		}
		else if(nCaseAnJian == 9) {
			AllNoBeChoose();
		}
		else if(nCaseAnJian == 10) {
			AllNoBeChoose();
		}
	}





	/// <summary>
	/// Reacts on key release, checking left, right, up, down in that order, so at most one key is
	/// handled per frame. The back animation restarts from phase 0 only if it is not already
	/// playing, so repeated presses do not restart it midway.
	/// </summary>
	public void SetKeyDown() {
		if(Input.GetKeyUp(KeyCode.LeftArrow)) {
			isLeftKeyDown = true;
			isRightKeyDown = false;
			isUpKeyDown = false;
			isDownKeyDown = false;
			preTime = Time.fixedTime;
			UpdateNCase();
			GARLENOR_tools.SoundPlay("Sound/move", false, GameObject.Find("uis"), 1);
			if(!bPlayBack)
			{
				bPlayBack = true;
				nBackKeyCase = 0;
				fBackKeyTimer = 0;
			}					
		}
		else if(Input.GetKeyUp(KeyCode.RightArrow)) {
			isLeftKeyDown = false;
			isRightKeyDown = true;
			isUpKeyDown = false;
			isDownKeyDown = false;
			preTime = Time.fixedTime;
			UpdateNCase();
			GARLENOR_tools.SoundPlay("Sound/move", false, GameObject.Find("uis"), 1);
			if(!bPlayBack)
			{
				bPlayBack = true;
				nBackKeyCase = 0;
				fBackKeyTimer = 0;
			}
		}
		else if(Input.GetKeyUp(KeyCode.UpArrow)) {
			isLeftKeyDown = false;
			isRightKeyDown = false;
			isUpKeyDown = true;
			isDownKeyDown = false;
			preTime = Time.fixedTime;
			UpdateNCase();
			GARLENOR_tools.SoundPlay("Sound/move", false, GameObject.Find("uis"), 1);
			if(!bPlayBack)
			{
				bPlayBack = true;
				nBackKeyCase = 0;
				fBackKeyTimer = 0;
			}
		}
		else if(Input.GetKeyUp(KeyCode.DownArrow)) {
			isLeftKeyDown = false;
			isRightKeyDown = false;
			isUpKeyDown = false;
			isDownKeyDown = true;
			preTime = Time.fixedTime;
			UpdateNCase();
			GARLENOR_tools.SoundPlay("Sound/move", false, GameObject.Find("uis"), 1);
			if(!bPlayBack)
			{
				bPlayBack = true;
				nBackKeyCase = 0;
				fBackKeyTimer = 0;
			}
		}
	}


	private void AllNoBeChoose() {
	}	
	/// <summary>
	/// Number of help pages; it sets how many dots are made, the last reachable index and when the
	/// right arrow hides.
	/// </summary>
	private int helpNum = 4;
	bool isFirst = true;
	AudioSource[] sounds = new AudioSource[2];

	private int nCaseAnJian;
	private bool isLeftKeyDown = false;
	private bool isRightKeyDown = false;
	private bool isUpKeyDown = false;
	private bool isDownKeyDown = false;

	private float preTime;
	private int nGameIndex;
	private GameObject objClick;


	private int nIndexLine;
	private bool bPlayBack;
	private int nBackKeyCase = 0;
	/// <summary>
	/// Counts frames, not seconds, within the current back-animation phase.
	/// </summary>
	private int fBackKeyTimer = 0;
	/// <summary>
	/// Current page, kept within 0 to helpNum-1 by the move methods.
	/// </summary>
	private int indexMove = 0;
	private bool backMoving = false;
	private bool nextMoving = false;
}

/*
 * Runs an agree/decline dialog. Each frame it services the network peer, counts down a 15-second
 * reply window and reads arrow, Escape and button input. It sends message 21005, built from
 * toMatchUserID and userID, with a trailing 1 on accept. On decline, Escape or timeout it sends
 * the same message with a trailing 0, and then the dialog destroys itself. Arrow releases in
 * SetKeyDown set one direction flag and call UpdateNCase, which flips the selection. CheckAllClick
 * redraws both buttons from that selection and checks them for a click. Decline paths also restore
 * the question fields in GARLENOR_tools from their _SelfChoose copies and clear willSendMsgID.
 */
using UnityEngine;

public class GARLENOR_AllResiveMSG : MonoBehaviour {
	private int nCaseAnJian=0;//0确定，1取消
	private GARLENOR_ServerControl_All mGARLENOR_ServerControl_All;
	private GameObject loadingDialogObj;
	/// <summary>
	/// Time.time at which the countdown started; it only takes effect while showAgreeDialog_Bool is
	/// true.
	/// </summary>
	public float showAgreeDialog_TimeBegin=0;
	/// <summary>
	/// Length of the reply window in seconds; the label text in Update uses a literal 15 rather
	/// than this field, so change both together.
	/// </summary>
	private float showAgreeDialog_TimeCount=15f;
	public bool showAgreeDialog_Bool=false;
	private bool isFirst = true;
	//按键开始--------------------------------------------------开始	
	private bool isLeftKeyDown=false;
	private bool isRightKeyDown=false;
	private bool isUpKeyDown=false;
	private bool isDownKeyDown=false;
	private float preTime=0;

	private int nGameIndex=0;
	private GameObject objClick;
	//按键结束--------------------------------------------------结束	

	void Start () {
        // The rename must come first, because the sound calls in Start and SetKeyDown locate this
        // object with GameObject.Find("agreeDialog").
        gameObject.name = "agreeDialog";
		if(GARLENOR_tools.nameCurentScene.Equals("FW_ChoiceChildPacketTypeScene")||GARLENOR_tools.nameCurentScene.Equals("FW_ChoiceChildPacketScene")||
		   GARLENOR_tools.nameCurentScene.Equals("FW_LargeScene")||GARLENOR_tools.nameCurentScene.Equals("FW_MatchScene")||
		   GARLENOR_tools.nameCurentScene.Equals("FW_SettingScene")||GARLENOR_tools.nameCurentScene.Equals("FW_ShopScene")||GARLENOR_tools.nameCurentScene.Equals("FW_RealMatchScene")) {
			// In the listed scenes the dialog is placed at the origin with z set to 3; in other
			// scenes it keeps its spawned position.
			gameObject.transform.position=new Vector3(0,0,3);
		}
		mGARLENOR_ServerControl_All=GARLENOR_tools.GetInstance();
		GARLENOR_tools.SoundPlay("Sound/window",false,GameObject.Find("agreeDialog"),1);
	}
	
	// Update is called once per frame
	void Update () {
		// peer.Service() is called once per frame while both the controller and its peer exist.
		if(mGARLENOR_ServerControl_All!=null&&mGARLENOR_ServerControl_All.peer!=null) {
			mGARLENOR_ServerControl_All.peer.Service();
		}
		// Timeout: once more than 15 seconds have passed since showAgreeDialog_TimeBegin, it takes
		// the decline path, restoring the question fields, sending 21005 with a trailing 0 and
		// destroying the dialog.
		if(showAgreeDialog_Bool&&Time.time-showAgreeDialog_TimeBegin>showAgreeDialog_TimeCount){
			GARLENOR_tools.willSendMsgID=0;
			GARLENOR_tools.questionNormal=GARLENOR_tools.questionNormal_SelfChoose;
			GARLENOR_tools.questionNormalId=GARLENOR_tools.questionNormalId_SelfChoose;
			GARLENOR_tools.questionNormalChildId=GARLENOR_tools.questionNormalChildId_SelfChoose;
			mGARLENOR_ServerControl_All.SendMsg(21005,GARLENOR_tools.toMatchUserID+GARLENOR_tools.userID+0);
			if(gameObject!=null) {
				Destroy(gameObject);
			}
		}
		else if(showAgreeDialog_Bool&&Time.time-showAgreeDialog_TimeBegin<=showAgreeDialog_TimeCount){
			// Shows whole seconds left by truncating elapsed time: with 3.7 s elapsed the label
			// reads 15-3 = 12, and it reads 0 only at exactly 15 s.
			gameObject.transform.FindChild("agreeTime").GetComponent<TextMesh>().text=(15-(int)(Time.time-showAgreeDialog_TimeBegin))+"";
		}
		CheckGameIndexAndUpdate();
		SetKeyDown();
		
		CheckAllClick();
	}
	
	private void CheckAllClick() {
		// The selected button gets frame 1 and the other frame 0, and objClick records the
		// selected one for the IsUpBtn checks below.
		if(nCaseAnJian==0) {
			objClick=GameObject.Find("agreeOK");
			GARLENOR_tools.SetAnimFrame_Button(GameObject.Find("agreeOK"),"ok",1);
			GARLENOR_tools.SetAnimFrame_Button(GameObject.Find("agreeNO"),"cancel",0);
		}
		else if(nCaseAnJian==1){
			objClick=GameObject.Find("agreeNO");
			GARLENOR_tools.SetAnimFrame_Button(GameObject.Find("agreeOK"),"ok",0);
			GARLENOR_tools.SetAnimFrame_Button(GameObject.Find("agreeNO"),"cancel",1);
		}
		// Releasing Escape takes the same decline path as the cancel button.
		if(Input.GetKeyUp(KeyCode.Escape))
		{
			GARLENOR_tools.willSendMsgID=0;
			GARLENOR_tools.questionNormal=GARLENOR_tools.questionNormal_SelfChoose;
			GARLENOR_tools.questionNormalId=GARLENOR_tools.questionNormalId_SelfChoose;
			GARLENOR_tools.questionNormalChildId=GARLENOR_tools.questionNormalChildId_SelfChoose;
			mGARLENOR_ServerControl_All.SendMsg(21005,GARLENOR_tools.toMatchUserID+GARLENOR_tools.userID+0);
			if(gameObject!=null) {
				Destroy(gameObject);
			}		
		}
		int n=0;
		// Only a return value of 2 from IsUpBtn acts; other non-zero values fall through without
		// effect.
		int nTemp=GARLENOR_tools.IsUpBtn(GameObject.Find("agreeOK"),objClick);
		n=nTemp;
		if(nTemp!=0){
			if(n==2){
				// The loading object is created at most once and kept in loadingDialogObj.
				if(loadingDialogObj==null) {
					loadingDialogObj=(GameObject)(Instantiate(Resources.Load("loading",typeof(GameObject))));
				}
				// Accept sends the same payload with a trailing 1 and, unlike the decline paths,
				// leaves the question fields and willSendMsgID unchanged.
				mGARLENOR_ServerControl_All.SendMsg(21005,GARLENOR_tools.toMatchUserID+GARLENOR_tools.userID+1);
				if(gameObject!=null) {
					Destroy(gameObject);
				}		
			}
		}
		int nTemp2=GARLENOR_tools.IsUpBtn(GameObject.Find("agreeNO"),objClick);
		n=nTemp2;
		if(nTemp2!=0){
			if(n==2){
				GARLENOR_tools.willSendMsgID=0;
				GARLENOR_tools.questionNormal=GARLENOR_tools.questionNormal_SelfChoose;
				GARLENOR_tools.questionNormalId=GARLENOR_tools.questionNormalId_SelfChoose;
				GARLENOR_tools.questionNormalChildId=GARLENOR_tools.questionNormalChildId_SelfChoose;
				mGARLENOR_ServerControl_All.SendMsg(21005,GARLENOR_tools.toMatchUserID+GARLENOR_tools.userID+0);
				if(gameObject!=null) {
					Destroy(gameObject);
				}		
			}			
		}
	}

	public void CheckGameIndexAndUpdate()
	{
	}
	//如果按下左键，右键，下键，上键其中一个，进行相对应操作
	public void UpdateNCase()
	{
		// With only two options, every direction toggles nCaseAnJian between 0 and 1, so left and
		// right behave the same; SetKeyDown sets one flag at a time, so one branch runs per call.
		if(isLeftKeyDown)
		{
			if(nCaseAnJian==0) {
				nCaseAnJian=1;
			}
			else{
				nCaseAnJian=0;
			}
			Debug.Log("1111111111nCaseAnJian=="+nCaseAnJian);
			UpdateCursorPosition();
		}
		if(isUpKeyDown)
		{
			if(nCaseAnJian==0) {
				nCaseAnJian=1;
			}
			else{
				nCaseAnJian=0;
				
			}
			UpdateCursorPosition();
		}
		if(isRightKeyDown)
		{
			if(nCaseAnJian==0) {
				nCaseAnJian=1;
			}
			else{
				nCaseAnJian=0;
				
			}
			UpdateCursorPosition();
		}
		if(isDownKeyDown)
		{
			if(nCaseAnJian==0) {
				nCaseAnJian=1;
			}
			else{
				nCaseAnJian=0;
				
			}
			UpdateCursorPosition();
		}
	}
	//根据nCaseAnJian的值来确定光标在哪儿（已经做过了越界处理）
	public void UpdateCursorPosition()
	{
		Debug.Log("UpdateCursorPosition============"+nCaseAnJian);
		// Each value from 0 to 10 leads to AllNoBeChoose; any other value does nothing.
		if(nCaseAnJian==0)
		{
			AllNoBeChoose();
		}
		
		else if(nCaseAnJian==1)
		{
			AllNoBeChoose();
		}
		else if(nCaseAnJian==2)
		{
			AllNoBeChoose();
		}
		else if(nCaseAnJian==3)
		{
			AllNoBeChoose();
		}
		else if(nCaseAnJian==4)
		{
			AllNoBeChoose();
		}
		else if(nCaseAnJian==5)
		{
			AllNoBeChoose();
		}
		else if(nCaseAnJian==6)
		{
			AllNoBeChoose();
		}
		else if(nCaseAnJian==7)
		{
			AllNoBeChoose();
		}
		
		else if(nCaseAnJian==8)
		{
			AllNoBeChoose();
		}
		
		else if(nCaseAnJian==9)
		{
			AllNoBeChoose();
		}
		else if(nCaseAnJian==10)
		{
			AllNoBeChoose();
		}
	}
	
	//设置上下左右键按下与否，并调用UpdateNCase函数
	public void SetKeyDown()
	{
		// GetKeyUp acts on release, so holding a key moves the selection once, and the else-if
		// chain handles at most one arrow per frame.
		if(Input.GetKeyUp(KeyCode.LeftArrow))
		{
			isLeftKeyDown = true;
			isRightKeyDown = false;
			isUpKeyDown = false;
			isDownKeyDown = false;
			// preTime stores Time.fixedTime of the last arrow release.
			preTime=Time.fixedTime;
			UpdateNCase();
			GARLENOR_tools.SoundPlay("Sound/move",false,GameObject.Find("agreeDialog"),1);
		}
		else if(Input.GetKeyUp(KeyCode.RightArrow))
		{
			isLeftKeyDown = false;
			isRightKeyDown = true;
			isUpKeyDown = false;
			isDownKeyDown = false;
			preTime=Time.fixedTime;
			UpdateNCase();
			GARLENOR_tools.SoundPlay("Sound/move",false,GameObject.Find("agreeDialog"),1);
		}
		else if(Input.GetKeyUp(KeyCode.UpArrow))
		{
			isLeftKeyDown = false;
			isRightKeyDown = false;
			isUpKeyDown = true;
			isDownKeyDown = false;
			preTime=Time.fixedTime;
			UpdateNCase();
			GARLENOR_tools.SoundPlay("Sound/move",false,GameObject.Find("agreeDialog"),1);
		}
		else if(Input.GetKeyUp(KeyCode.DownArrow))
		{
			isLeftKeyDown = false;
			isRightKeyDown = false;
			isUpKeyDown = false;
			isDownKeyDown = true;
			preTime=Time.fixedTime;
			UpdateNCase();
			GARLENOR_tools.SoundPlay("Sound/move",false,GameObject.Find("agreeDialog"),1);
		}
	}
	
	
	
	//所有选框（包括各种菜单，按钮）都没有被选中，把所有的选框都以没被选择时来显示
	private void AllNoBeChoose()
	{
		
	}
	
}

/*
 * Runs an add-friend dialog where the player types a nickname and sends a friend request to the
 * server. Each frame, Update keeps the input text in strValue. While
 * GARLENOR_tools.boolDialog_Show2() holds, it greys the dialog and moves the camera aside;
 * otherwise it handles arrow-key focus and clicks. Focus lives in nCaseAnJian (input or confirm
 * button), and arrow keys change it through SetKeyDown, UpdateNCase and UpdateCursorPosition,
 * which reselects or deselects the input. A valid confirm sets nCase to 1; Update then calls
 * AddFriend every frame, and AddFriend sends the request, polls it, shows a result dialog and
 * returns nCase to 0.
 */
using UnityEngine;
using LitJson;
using System;

public class GARLENOR_AddfrienddialogControl : MonoBehaviour {
	private GameObject loadingDialogObj;
	private GameObject failedDialogObj;
	/// <summary>
	/// 0 while the dialog takes input, 1 while AddFriend is polling a request; every AddFriend
	/// outcome sets it back.
	/// </summary>
	private int nCase=0;
	private string mText;
	/// <summary>
	/// Last known nickname text; Update writes it back into the label and input whenever the field
	/// is unselected and no keyboard exists, so leaving the field keeps what was typed.
	/// </summary>
	private string strValue="";
	
	public Texture mTexture;

	private TouchScreenKeyboard mKeyboard;
	
	private WWW wwwAddFriend ;
	private int nCaseAddFriend=0;
	/// <summary>
	/// Timeout in seconds, compared against Time.fixedTime: a request started at 100 fails once the
	/// time passes 115.
	/// </summary>
	private float fTimeCountAddFriend=15;
	private float nTimeAddFriend;
	private JsonData jd_AddFriend;
	
	
	private bool isFirst=true;
	
	private int nCaseAnJian=0;//0输入昵称，1确定
	
	//按键开始--------------------------------------------------开始	
	private bool isLeftKeyDown=false;
	private bool isRightKeyDown=false;
	private bool isUpKeyDown=false;
	private bool isDownKeyDown=false;
	private float preTime=0;
	
	private int nGameIndex=0;
	private GameObject objClick;
	//按键结束--------------------------------------------------结束
	
	// Use this for initialization
	/*
	*播放音乐
	*/
	void Start () {
		// Read before the first Update so the restore step in Update has a value to write back.
		strValue=GameObject.Find("Label").GetComponent<UILabel>().text;
		gameObject.name="addfrienddialog";
		GARLENOR_tools.SoundPlay("Sound/window",false,this.gameObject,1);
		InitDatas();
	}
	
	void Update () {
		// While a keyboard is open, the label is the source and its text is copied into strValue.
		if(UIInput.mKeyboard!=null&&UIInput.mKeyboard.active) {
			strValue=GameObject.Find("Label").GetComponent<UILabel>().text;
		}
		else {
			if(!GameObject.Find("Input").GetComponent<UIInput>().isSelected&&UIInput.mKeyboard==null) {
				GameObject.Find("Label").GetComponent<UILabel>().text=strValue;
				GameObject.Find("Input").GetComponent<UIInput>().value=strValue;
			}
		}
		switch(nCase)
		{
		case 0:
			// While this holds, the input is deselected and greyed, the camera is lifted to y
			// 5000, and no key or click is handled.
			if(GARLENOR_tools.boolDialog_Show2()) {
				GameObject.Find("Input").GetComponent<UIInput>().isSelected=false;
				Color c=new Color();
				c.a=1f;
				c.r=0.5f;
				c.g=0.5f;
				c.b=0.5f;
				GameObject.Find("Input").transform.FindChild("Background").GetComponent<UISprite>().color=c;
				GameObject.Find("Camera").transform.position=new Vector3(GameObject.Find("Camera").transform.position.x,5000f,GameObject.Find("Camera").transform.position.z);
			}
			else {
				Color c=new Color();
				if(!GameObject.Find("Input").GetComponent<UIInput>().isSelected) {
					c.a=1f;
					c.r=1f;
					c.g=1f;
					c.b=1f;
				}
				else {
					c.a=1f;
					c.r=1f;
					c.g=1f;
					c.b=0.5f;
				}
				GameObject.Find("Input").transform.FindChild("Background").GetComponent<UISprite>().color=c;
				
				GameObject.Find("Input").transform.FindChild("Background").GetComponent<UISprite>().color=c;
				GameObject.Find("Camera").transform.position=new Vector3(GameObject.Find("Camera").transform.position.x,0f,GameObject.Find("Camera").transform.position.z);
				// Clamps focus before keys and clicks are read, so SetKeyDown and CheckAllClick
				// only see 0 or 1.
				CheckGameIndexAndUpdate();
				SetKeyDown();
				
				CheckAllClick();
			}
			break;
		case 1:
			// Runs every frame while nCase is 1; AddFriend sends only on its first call and just
			// polls afterwards, so the text re-read here is not sent again.
			mText=GameObject.Find("Input").transform.FindChild("Label").GetComponent<UILabel>().text;
			AddFriend(mText,0);
			break;
		}
	}
	
	
	
	
	private void InitDatas() {
		CheckKeyBoradOpen();
	}
	
	/*
	*判断输入框是否被选中
	*
	*/
	private void CheckKeyBoradOpen() {
		if(nCaseAnJian==0) {
			UIInput Input=GameObject.Find("Input").GetComponent<UIInput>();
			Input.isSelected=true;
		}
		else {
			GameObject.Find("Input").GetComponent<UIInput>().isSelected=false;
		}
	}
	
	/// <summary>
	/// Polls one request across frames: nCaseAddFriend 0 creates the WWW and the loading object and
	/// moves to 1; in 1 it checks the timeout, then the error, then completion. Each outcome resets
	/// nCaseAddFriend to 0 and nCase to nextCase, so the dialog becomes interactive again.
	/// </summary>
	private void AddFriend(string strmatchname,int nextCase) {
		switch(nCaseAddFriend)
		{
		case 0:
			// The nickname goes through Uri.EscapeDataString so spaces and non-ASCII characters
			// survive the query string.
			wwwAddFriend = new WWW (GARLENOR_tools.allStrWWW+GARLENOR_tools.urlAddFriend_Nickname+GARLENOR_tools.userID+"&nickname="+Uri.EscapeDataString(strmatchname));
			
			Debug.Log("wwwAddFriend.url===="+wwwAddFriend.url);
			nTimeAddFriend=Time.fixedTime;
			nCaseAddFriend=1;
			if(loadingDialogObj==null) {
				loadingDialogObj=(GameObject)(Instantiate(Resources.Load("loading")));
				loadingDialogObj.name="loading";
			}
			break;
		case 1:
			// The timeout is checked first, so a response still unfinished after 15 seconds counts
			// as a failure even if it would complete later.
			if(Time.fixedTime-nTimeAddFriend>fTimeCountAddFriend) {
				nCaseAddFriend=0;
				nCase=nextCase;
				// A failed dialog is created only when none is held, and the loading object is
				// removed first.
				if(failedDialogObj==null) {
					if(loadingDialogObj!=null) {
						Destroy(loadingDialogObj);
					}
					failedDialogObj=(GameObject)(Instantiate(Resources.Load("failedDialog")));
				}
				break;
			}
			if (wwwAddFriend.error != null) {
				nCaseAddFriend=0;
				nCase=nextCase;
				if(failedDialogObj==null) {
					if(loadingDialogObj!=null) {
						Destroy(loadingDialogObj);
					}
					failedDialogObj=(GameObject)(Instantiate(Resources.Load("failedDialog")));
				}
			} else if (wwwAddFriend.isDone) {
				string s=wwwAddFriend.text;
				jd_AddFriend=JsonMapper.ToObject<JsonData>(s);
				Debug.Log("strServerList==GonggaoList===="+s);
				
				if(loadingDialogObj!=null) {
					Destroy(loadingDialogObj);
				}
				// errorNo 0 shows one success prompt; any other value shows a failure prompt whose
				// note is set only for codes 1 to 4 (1 uses the server's errorMsg, 3 embeds the
				// typed nickname in colour).
				if(jd_AddFriend["errorNo"].ToString().Equals("0")) {
					nCaseAddFriend=0;
					nCase=nextCase;
					if(GameObject.Find("addsucessTongji")==null) {
						GameObject gg=(GameObject)(Instantiate(Resources.Load("addsucessTongji")));
					}
				}
				else {
					nCaseAddFriend=0;
					if(GameObject.Find("addFailTongji")==null) {
						GameObject gg=(GameObject)(Instantiate(Resources.Load("addFailTongji")));
						if(jd_AddFriend["errorNo"].ToString().Equals("1")) {
							gg.transform.FindChild("addfailTongjiNotes").GetComponent<TextMesh>().text=jd_AddFriend["errorMsg"].ToString();
						}
						else if(jd_AddFriend["errorNo"].ToString().Equals("2")) {
							gg.transform.FindChild("addfailTongjiNotes").GetComponent<TextMesh>().text=WordSources.strAddFriendNotes2;
						}
						else if(jd_AddFriend["errorNo"].ToString().Equals("3")) {
							gg.transform.FindChild("addfailTongjiNotes").GetComponent<TextMesh>().text=WordSources.strAddFriendNotes30+"<color=#ae5da1>"+strmatchname+"</color>\n"+WordSources.strAddFriendNotes31;
						}
						else if(jd_AddFriend["errorNo"].ToString().Equals("4")) {
							gg.transform.FindChild("addfailTongjiNotes").GetComponent<TextMesh>().text=WordSources.strAddFriendNotes4;
						}
					}
				}
				// Reached for every parsed response, so success and failure both end with the
				// dialog back in nextCase.
				nCaseAddFriend=0;
				nCase=nextCase;
				
			}
			break;
		}
	}
	
	
	/// <summary>
	/// objClick is the input when nCaseAnJian is 0 and the confirm button otherwise; the button
	/// shows frame 1 only while it has focus.
	/// </summary>
	private void CheckAllClick() {
		if(nCaseAnJian==0) {
			objClick=GameObject.Find("Input");
			GARLENOR_tools.SetAnimFrame_Button(gameObject.transform.FindChild("button_confirm_add").gameObject,"garlenor/ModifyOK2",0);
		}
		else {
			objClick=gameObject.transform.FindChild("button_confirm_add").gameObject;
			GARLENOR_tools.SetAnimFrame_Button(gameObject.transform.FindChild("button_confirm_add").gameObject,"garlenor/ModifyOK2",1);
		}
		//返回列表
		if(Input.GetKeyUp(KeyCode.Escape))
		{
			// Escape closes the whole dialog by destroying this object.
			GARLENOR_tools.SoundPlay("Sound/click",false,this.gameObject,1);
			Destroy(gameObject);
		}
		int n=0;
		// A result of 2 from IsUpBtn on the input moves focus to the confirm button.
		int nTemp=GARLENOR_tools.IsUpBtn(GameObject.Find("Input"),objClick);
		n=nTemp;
		if(nTemp!=0){
			if(n==2){
				nCaseAnJian=1;
			}
		}
		
		int nTemp1=GARLENOR_tools.IsUpBtn(gameObject.transform.FindChild("button_confirm_add").gameObject,objClick);
		n=nTemp1;
		if(nTemp1!=0){
			if(n==2){
				mText=GameObject.Find("Input").transform.FindChild("Label").GetComponent<UILabel>().text;
				
				// A nickname must have 3 to 7 characters and differ from the player's own name.
				// "ab" or an 8-character name shows strModifySuccess2, and the own name shows
				// strModifySuccess3. Only a passing name sets nCase to 1 to start the request.
				if(mText.Length<3) {
					if(GameObject.Find("ModifySuccessDialog")==null) {
						if(loadingDialogObj!=null) {
							Destroy(loadingDialogObj);
						}
						GameObject BeginGameDialog= (GameObject)(Instantiate(Resources.Load("ModifySuccessDialog")));
						BeginGameDialog.transform.FindChild("ModifySuccessNotes").GetComponent<TextMesh>().text=WordSources.strModifySuccess2;
						
					}	
				}
				else if(mText.Length>7) {
					if(GameObject.Find("ModifySuccessDialog")==null) {
						if(loadingDialogObj!=null) {
							Destroy(loadingDialogObj);
						}
						GameObject BeginGameDialog= (GameObject)(Instantiate(Resources.Load("ModifySuccessDialog")));
						BeginGameDialog.transform.FindChild("ModifySuccessNotes").GetComponent<TextMesh>().text=WordSources.strModifySuccess2;
						
					}
				}
                else if (mText.Equals(GARLENOR_tools.userName))
                {
                    if (GameObject.Find("ModifySuccessDialog") == null)
                    {
                        if (loadingDialogObj != null)
                        {
                            Destroy(loadingDialogObj);
                        }
                        GameObject BeginGameDialog = (GameObject)(Instantiate(Resources.Load("ModifySuccessDialog")));
                        BeginGameDialog.transform.FindChild("ModifySuccessNotes").GetComponent<TextMesh>().text = WordSources.strModifySuccess3;
                    }
                }
                else {
					nCase=1;
				}
			}
		}
	}
	
	public void CheckGameIndexAndUpdate()
	{
		// Any focus value other than 0 or 1 is forced to 1.
		if(nCaseAnJian!=0&&nCaseAnJian!=1) {
			nCaseAnJian=1;
			
		}
	}
	//如果按下左键，右键，下键，上键其中一个，进行相对应操作
	public void UpdateNCase()
	{
		if(isLeftKeyDown)
		{
			Debug.Log("1111111111nCaseAnJian=="+nCaseAnJian);
			UpdateCursorPosition();
		}
		if(isUpKeyDown)
		{
			// Up always puts focus on the input, and down moves it from the input to the button;
			// left and right leave it unchanged.
			if(nCaseAnJian==0) {
			}
			else{
				nCaseAnJian=0;
				
			}
			UpdateCursorPosition();
		}
		if(isRightKeyDown)
		{
			UpdateCursorPosition();
		}
		if(isDownKeyDown)
		{
			if(nCaseAnJian==0) {
				nCaseAnJian=1;
			}
			UpdateCursorPosition();
		}
	}
	//根据nCaseAnJian的值来确定光标在哪儿（已经做过了越界处理）
	public void UpdateCursorPosition()
	{
		// Selecting or deselecting the input here is what makes the new focus take effect in
		// UIInput.
		CheckKeyBoradOpen();
		Debug.Log("UpdateCursorPosition============"+nCaseAnJian);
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
		// Acts on key release and handles one arrow per frame, checked in the order left, right,
		// up, down; the flags are set exclusively so UpdateNCase acts on that single key.
		if(Input.GetKeyUp(KeyCode.LeftArrow))
		{
			isLeftKeyDown = true;
			isRightKeyDown = false;
			isUpKeyDown = false;
			isDownKeyDown = false;
			preTime=Time.fixedTime;
			UpdateNCase();
			GARLENOR_tools.SoundPlay("Sound/move",false,this.gameObject,1);
		}
		else if(Input.GetKeyUp(KeyCode.RightArrow))
		{
			isLeftKeyDown = false;
			isRightKeyDown = true;
			isUpKeyDown = false;
			isDownKeyDown = false;
			preTime=Time.fixedTime;
			UpdateNCase();
			GARLENOR_tools.SoundPlay("Sound/move",false,this.gameObject,1);
		}
		else if(Input.GetKeyUp(KeyCode.UpArrow))
		{
			isLeftKeyDown = false;
			isRightKeyDown = false;
			isUpKeyDown = true;
			isDownKeyDown = false;
			preTime=Time.fixedTime;
			UpdateNCase();
			GARLENOR_tools.SoundPlay("Sound/move",false,this.gameObject,1);
		}
		else if(Input.GetKeyUp(KeyCode.DownArrow))
		{
			isLeftKeyDown = false;
			isRightKeyDown = false;
			isUpKeyDown = false;
			isDownKeyDown = true;
			preTime=Time.fixedTime;
			UpdateNCase();
			GARLENOR_tools.SoundPlay("Sound/move",false,this.gameObject,1);
		}
	}
	
	
	
	//所有选框（包括各种菜单，按钮）都没有被选中，把所有的选框都以没被选择时来显示
	private void AllNoBeChoose()
	{
		
	}
	
}

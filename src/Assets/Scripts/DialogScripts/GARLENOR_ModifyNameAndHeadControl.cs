/*
 * Runs a dialog where the player picks one of four avatars and types a nickname, then sends both
 * to the server and shows the result. Each frame, Update keeps the input label in step with
 * strValue. In the interactive state it passes arrow-key releases through SetKeyDown and
 * UpdateNCase to move a cursor (0 input, 1–4 avatars, 5 confirm), and CheckAllClick applies
 * highlights and handles taps. A valid confirm sets nCase to 1, after which ModifyHeadAndName is
 * polled every frame as a two-phase request until it succeeds, fails or times out, and nCase
 * returns to 0. On success the chosen head id and name are written into GARLENOR_tools.
 */
using System;
using UnityEngine;
using LitJson;

public class GARLENOR_ModifyNameAndHeadControl : MonoBehaviour
{
		GameObject loadingDialogObj;
		GameObject failedDialogObj;
		/// <summary>
		/// Seconds, measured on Time.fixedTime, that a request may run before it is treated as
		/// failed.
		/// </summary>
		float fTimeCountModifyHeadAndName = 15;

		/// <summary>
		/// Cursor position: 0 is the name input, 1 to 4 the avatars, and any other value is treated
		/// as the confirm button.
		/// </summary>
		int nCaseAnJian = 1;
		/// <summary>
		/// Last avatar the cursor sat on (1–4); Up from confirm and Down from the input return to
		/// it.
		/// </summary>
		int nCaseAnJian_Pre;

		int nCase = 0;// 0触屏 1发服送请求
		/// <summary>
		/// Zero-based head id sent to the server. It is set from the stored head id, then to the
		/// highlighted avatar minus one.
		/// </summary>
		string indexHeadId;
		string mText;
		/// <summary>
		/// Last captured label text; Update pushes it back into label and input whenever the field
		/// has no focus and no keyboard is open.
		/// </summary>
		string strValue;

		public Texture mTexture;

		TouchScreenKeyboard mKeyboard;

		WWW wwwModifyHeadAndName;

		/// <summary>
		/// Request phase: 0 starts a new request on the next call, 1 polls the one in flight.
		/// </summary>
		int nCaseModifyHeadAndName = 0;
		/// <summary>
		/// Time.fixedTime at which the request was sent, used by the timeout check.
		/// </summary>
		float nTimeModifyHeadAndName = 0;
		JsonData jd_ModifyHeadAndName;

		bool	isFirst = true;
		//遥感用的
		private bool isLeftKeyDown,isRightKeyDown,isUpKeyDown,isDownKeyDown;
		private float preTime;
		private int nGameIndex = 0;
		GameObject objClick;


	void Start()
	{
		// Captured before anything runs, so Update's restore branch has a value from the first
		// frame.
		strValue = GameObject.Find("Label").GetComponent<UILabel>().text;

		gameObject.name = "modifynameandheaddialog";
		gameObject.transform.position = new Vector3(0, 0, 3.4f);
		GARLENOR_tools.SoundPlay("Sound/window",false, gameObject, 1);
		
		InitDatas();
	}
	
	void Update()
	{
		// While the on-screen keyboard is up, the typed label wins; once focus and keyboard are
		// both gone, label and input value are both set back to the captured text.
		if (UIInput.mKeyboard != null && UIInput.mKeyboard.active)
		{
			strValue = GameObject.Find("Label").GetComponent<UILabel>().text;
		}
		else if(!GameObject.Find("Input").GetComponent<UIInput>().isSelected && UIInput.mKeyboard == null)
		{
			GameObject.Find("Label").GetComponent<UILabel>().text = strValue;
			GameObject.Find("Input").GetComponent<UIInput>().value = strValue;
		}

		switch(nCase)
		{
		case 0:
			// While boolDialog_Show2 returns true, the input is forced out of focus and greyed,
			// and no keys or taps are handled.
			if(GARLENOR_tools.boolDialog_Show2())
			{
				GameObject.Find("Input").GetComponent<UIInput>().isSelected = false;
				
				Color mC = new Color();
				
				mC.a = 1;
				mC.r = 0.5f;
				mC.g = 0.5f;
				mC.b = 0.5f;
				
				GameObject.Find("Input").transform.FindChild("Background").GetComponent<UISprite>().color = mC;
			}
			else
			{
				Color mC = new Color();
				
				// The background is white when unfocused and yellow-tinted (blue at 0.5) while the
				// field has focus.
				if(!GameObject.Find("Input").GetComponent<UIInput>().isSelected)
				{
					mC.a = 1;
					mC.r = 1;
					mC.g = 1;
					mC.b = 1;
				}
				else
				{
					mC.a = 1;
					mC.r = 1;
					mC.g = 1;
					mC.b = 0.5f;
				}
				
				GameObject.Find("Input").transform.FindChild("Background").GetComponent<UISprite>().color = mC;

				CheckGameIndexAndUpdate();
				SetKeyDown();
				CheckAllClick();
			}
			break;
		case 1:
			// Runs every frame while nCase is 1; passing 0 as nextCase returns to the interactive
			// state when the request ends. The URL uses the text from the call that starts the
			// request, while the name stored on success comes from the call that sees the reply.
			mText = GameObject.Find("Input").transform.FindChild("Label").GetComponent<UILabel>().text;
			ModifyHeadAndName(indexHeadId, mText, 0);
			break;
		}
	}

	void InitDatas()
	{
		indexHeadId = GARLENOR_tools.userHeadID;
		// The stored id is zero-based and the cursor one-based, so id "2" puts cursor and
		// remembered avatar on 3 and the notice over avatar3 with strModifyHead2. int.Parse throws
		// if the id is not an integer, and ids outside 0–3 leave the notice where it is.
		nCaseAnJian = int.Parse(indexHeadId) + 1;
		nCaseAnJian_Pre = int.Parse(indexHeadId) + 1;
		if(nCaseAnJian_Pre == 1)
		{
			// Only x follows the avatar; the notice keeps its own y and z.
			GameObject.Find("notice").transform.position = new Vector3(GameObject.Find("avatar1").transform.position.x, 
			                                                           GameObject.Find("notice").transform.position.y, 
			                                                           GameObject.Find("notice").transform.position.z);
			GameObject.Find("notice").transform.Find("text").GetComponent<TextMesh>().text = WordSources.strModifyHead0;
		}
		else if(nCaseAnJian_Pre == 2)
		{
			GameObject.Find("notice").transform.position = new Vector3(GameObject.Find("avatar2").transform.position.x, 
			                                                           GameObject.Find("notice").transform.position.y, 
			                                                           GameObject.Find("notice").transform.position.z);
			GameObject.Find("notice").transform.Find("text").GetComponent<TextMesh>().text = WordSources.strModifyHead1;
		}
		else if(nCaseAnJian_Pre == 3)
		{
			GameObject.Find("notice").transform.position = new Vector3(GameObject.Find("avatar3").transform.position.x, 
			                                                           GameObject.Find("notice").transform.position.y, 
			                                                           GameObject.Find("notice").transform.position.z);
			GameObject.Find("notice").transform.Find("text").GetComponent<TextMesh>().text = WordSources.strModifyHead2;
		}
		else if(nCaseAnJian_Pre == 4)
		{
			GameObject.Find("notice").transform.position = new Vector3(GameObject.Find("avatar4").transform.position.x, 
			                                                           GameObject.Find("notice").transform.position.y, 
			                                                           GameObject.Find("notice").transform.position.z);
			GameObject.Find("notice").transform.Find("text").GetComponent<TextMesh>().text = WordSources.strModifyHead3;
		}
		else
		{

		}
	}

	void CheckKeyBoradOpen()
	{
		// Collapsing the notice to zero scale lets CheckAllClick grow it back, so each move onto
		// an avatar replays the pop-in.
		if( nCaseAnJian >= 1 && nCaseAnJian <= 4 )
		{
			GameObject.Find("notice").transform.localScale = new Vector3(0,0,0);
		}

		if(nCaseAnJian == 0) // 这里写当选中输入
		{
			UIInput nInput = GameObject.Find("Input").GetComponent<UIInput>();
			
			nInput.isSelected = true;
		}
		else
		{
			GameObject.Find("Input").GetComponent<UIInput>().isSelected = false; // 这里写不是选中输入
		}
	}
	
	/// <summary>
	/// Polled once per frame: the first call sends the request and later calls check it. Timeout,
	/// error and reply each reset the phase to 0 and set nCase to nextCase, which stops the
	/// polling.
	/// </summary>
	void ModifyHeadAndName(string nIndexHead, string strname, int nextCase)
	{
		switch(nCaseModifyHeadAndName)
		{
		case 0:
			// The nickname is percent-escaped so spaces, '&' or non-ASCII text cannot break the
			// query string.
			wwwModifyHeadAndName = new WWW(GARLENOR_tools.allStrWWW + GARLENOR_tools.urlModifyHeadAndName + GARLENOR_tools.userID + "&headId="+nIndexHead+"&nickname=" + Uri.EscapeDataString(strname));
			Debug.Log("wwwModifyHeadAndName.url===="+wwwModifyHeadAndName.url);

			nTimeModifyHeadAndName = Time.fixedTime;
			nCaseModifyHeadAndName = 1;
			
			// An existing loading dialog is reused rather than stacking a second one.
			if(loadingDialogObj == null)
			{
				loadingDialogObj = (GameObject)Instantiate(Resources.Load("loading"));
				loadingDialogObj.name = "loading";
			}
			break;
		case 1:
			// Timeout is checked first, so a stalled request still ends after
			// fTimeCountModifyHeadAndName seconds even though error and isDone never change.
			if(Time.fixedTime - nTimeModifyHeadAndName > fTimeCountModifyHeadAndName)
			{
				nCaseModifyHeadAndName = 0;
				nCase = nextCase;
				
				// The failure dialog is created only if none exists, and the loading dialog is
				// destroyed only inside that check.
				if(failedDialogObj == null)
				{
					if(loadingDialogObj != null)
					{
						Destroy(loadingDialogObj);
					}
					
					failedDialogObj = (GameObject)Instantiate(Resources.Load("failedDialog"));
				}
				
				return;
			}
			
			// A transport error ends the request the same way as a timeout.
			if(wwwModifyHeadAndName.error != null)
			{
				nCaseModifyHeadAndName = 0;
				nCase = nextCase;
				
				if(failedDialogObj == null)
				{
					if(loadingDialogObj != null)
					{
						Destroy(loadingDialogObj);
					}
					
					failedDialogObj = (GameObject)Instantiate(Resources.Load("failedDialog"));
				}
			}
			else if(wwwModifyHeadAndName.isDone)
			{
				string serverListJson = wwwModifyHeadAndName.text;
				
				// The reply must be JSON with an errorNo field: "0" means success, and anything
				// else carries an errorMsg to display.
				jd_ModifyHeadAndName = JsonMapper.ToObject<JsonData>(serverListJson);
				
				Debug.Log("strServerList==GonggaoList===="+serverListJson);
				
				if(jd_ModifyHeadAndName["errorNo"].ToString().Equals("0"))
				{
					// The global head id and name change only after the server accepts them; the
					// id comes from the field and the name from this call's label text.
					GARLENOR_tools.userHeadID = indexHeadId;
					GARLENOR_tools.userName = strname;

					if(GameObject.Find("ModifySuccessDialog") == null)
					{
						if(loadingDialogObj != null)
						{
							Destroy(loadingDialogObj);
						}
						
						GameObject modifySuccessObj = (GameObject)Instantiate(Resources.Load("ModifySuccessDialog"));
						modifySuccessObj.transform.FindChild("ModifySuccessNotes").GetComponent<TextMesh>().text = WordSources.strModifySuccess0;
					}
				}
				else
				{
					if(GameObject.Find("ModifySuccessDialog") == null)
					{
						if(loadingDialogObj != null)
						{
							Destroy(loadingDialogObj);
						}
						
						GameObject modifySuccessObj = (GameObject)Instantiate(Resources.Load("ModifySuccessDialog"));
						modifySuccessObj.transform.FindChild("ModifySuccessNotes").GetComponent<TextMesh>().text = jd_ModifyHeadAndName["errorMsg"].ToString();

						//////// 当str是汉字时

						string str2 = modifySuccessObj.transform.FindChild("ModifySuccessNotes").GetComponent<TextMesh>().text;

						string[] SplitString;
						// Server messages are wrapped by display width into lines of 24 units,
						// where ideographs and full-width punctuation count 2 and other characters
						// count 1. The split is on existing newlines.
						SplitString = System.Text.RegularExpressions.Regex.Split(str2, "\\n");


						int nshu = 0;
						int mshu = 0;
						
						// wei holds the offset where each existing line ends, one entry per line
						// break. For "ab\ncd\nef" the pieces are ab, cd and ef, and wei is {2, 6},
						// each later entry adding 2 plus that line's length. A message without
						// breaks gives an empty array.
						int[] wei = new int[SplitString.Length - 1];
						
						for(int i = 0; i < SplitString.Length - 1; i++)
						{
							if(i == 0)
							{
								wei[0] = SplitString[0].Length;
							}
							else
							{
								wei[i] = wei[i - 1] + 2 + SplitString[i].Length;  
							}
						}
						
						for(int i = 0; i < str2.Length; i++)
						{
							
							// The class covers CJK ideographs U+4E00–U+9FBB plus the listed
							// full-width punctuation.
							if(System.Text.RegularExpressions.Regex.IsMatch(str2[i].ToString(),"[，。；？~！：‘“”’【】（）\u4E00-\u9FBB]"))
							{
								Debug.Log(str2[i] + "是汉字");
								nshu = nshu + 2;
								mshu = mshu + 2;
							}
							else
							{
								nshu = nshu + 1;
								mshu = mshu + 1;
								Debug.Log(str2[i] + "不是汉字");
							}
							
							// Reaching an existing line end, or standing one character before it,
							// starts the width count over.
							for(int j = 0; j < wei.Length; j++)
							{
								if(wei[j] == i || wei[j] == i + 1)
								{
									nshu = 0;
								}
							}
							
							// Breaks once the width passes 24 without landing on a multiple of 24.
							// Twelve ideographs make exactly 24 and stay; the thirteenth makes 26,
							// so a newline goes before it. Plain ASCII breaks before the 25th
							// character.
							if((nshu / 24 >= 1) && nshu % 24 != 0)
							{
								nshu = 0;
								modifySuccessObj.transform.FindChild("ModifySuccessNotes").GetComponent<TextMesh>().text = modifySuccessObj.transform.FindChild("ModifySuccessNotes").GetComponent<TextMesh>().text.ToString().Substring(0, i) + "\n" + modifySuccessObj.transform.FindChild("ModifySuccessNotes").GetComponent<TextMesh>().text.ToString().Substring(i);
							}
						}
					}
				}
				
				// The phase reset and the nCase handoff happen after both success and a server
				// error.
				nCaseModifyHeadAndName = 0;
				
				nCase = nextCase;
			}
			break;
		}
	}

	void CheckAllClick()
	{
		// objClick becomes the object under the cursor. The confirm button shows frame 1 only
		// while the cursor is off the input and avatars, and frame 0 otherwise.
		if(nCaseAnJian == 0) // 这里写当选中输入
		{
			objClick = GameObject.Find("Input");
			GARLENOR_tools.SetAnimFrame_Button((gameObject.transform.FindChild("comfirm_change")).gameObject, "garlenor/ModifyOK", 0);
		}
		else if(nCaseAnJian == 1)
		{
			objClick = (gameObject.transform.FindChild("avatar1")).gameObject;
			GARLENOR_tools.SetAnimFrame_Button((gameObject.transform.FindChild("comfirm_change")).gameObject, "garlenor/ModifyOK", 0);
		}
		else if(nCaseAnJian == 2)
		{
			objClick = (gameObject.transform.FindChild("avatar2")).gameObject;
			GARLENOR_tools.SetAnimFrame_Button((gameObject.transform.FindChild("comfirm_change")).gameObject, "garlenor/ModifyOK", 0);
		}
		else if(nCaseAnJian == 3)
		{
			objClick = (gameObject.transform.FindChild("avatar3")).gameObject;
			GARLENOR_tools.SetAnimFrame_Button((gameObject.transform.FindChild("comfirm_change")).gameObject, "garlenor/ModifyOK", 0);
		}
		else if(nCaseAnJian == 4)
		{
			objClick = (gameObject.transform.FindChild("avatar4")).gameObject;
			GARLENOR_tools.SetAnimFrame_Button((gameObject.transform.FindChild("comfirm_change")).gameObject, "garlenor/ModifyOK", 0);
		}
		else
		{
			objClick = (gameObject.transform.FindChild("comfirm_change")).gameObject;
			GARLENOR_tools.SetAnimFrame_Button((gameObject.transform.FindChild("comfirm_change")).gameObject, "garlenor/ModifyOK", 1);
		}

		// Highlighting an avatar resets all four to full size and enlarges the chosen one by 5%.
		// It also records that avatar as the remembered one and as the zero-based head id, so
		// cursor 4 gives headId "3".
		if( nCaseAnJian >= 1 && nCaseAnJian <= 4 )
		{
			for(int i = 0; i < 4; i++)
			{
				GameObject.Find("avatar" + (i + 1) ).transform.localScale = new Vector3(1,1,1);
			}
			objClick.transform.localScale = new Vector3(1.05f,1.05f,1);
			nCaseAnJian_Pre = nCaseAnJian;
			indexHeadId = (nCaseAnJian_Pre - 1) + "";
		}
		else
		{
		}

		// 人物提示
		if(nCaseAnJian == 1)
		{
			GameObject.Find("notice").transform.position = new Vector3(GameObject.Find("avatar1").transform.position.x, 
			                                                           GameObject.Find("notice").transform.position.y, 
			                                                           GameObject.Find("notice").transform.position.z);
			GameObject.Find("notice").transform.Find("text").GetComponent<TextMesh>().text = WordSources.strModifyHead0;
		}
		else if(nCaseAnJian == 2)
		{
			GameObject.Find("notice").transform.position = new Vector3(GameObject.Find("avatar2").transform.position.x, 
			                                                           GameObject.Find("notice").transform.position.y, 
			                                                           GameObject.Find("notice").transform.position.z);
			GameObject.Find("notice").transform.Find("text").GetComponent<TextMesh>().text = WordSources.strModifyHead1;
		}
		else if(nCaseAnJian == 3)
		{
			GameObject.Find("notice").transform.position = new Vector3(GameObject.Find("avatar3").transform.position.x, 
			                                                           GameObject.Find("notice").transform.position.y, 
			                                                           GameObject.Find("notice").transform.position.z);
			GameObject.Find("notice").transform.Find("text").GetComponent<TextMesh>().text = WordSources.strModifyHead2;
		}
		else if(nCaseAnJian == 4)
		{
			GameObject.Find("notice").transform.position = new Vector3(GameObject.Find("avatar4").transform.position.x, 
			                                                           GameObject.Find("notice").transform.position.y, 
			                                                           GameObject.Find("notice").transform.position.z);
			GameObject.Find("notice").transform.Find("text").GetComponent<TextMesh>().text = WordSources.strModifyHead3;
		}
		else
		{

		}

		// The notice grows by 2 units per second from the zero scale set in CheckKeyBoradOpen,
		// reaching full size in about half a second, and is then clamped to 1.
		float scal = 2;

		if(nCaseAnJian >= 1 && nCaseAnJian <= 4)
		{
			if(GameObject.Find("notice").transform.localScale.x < 1)
			{
				GameObject.Find("notice").transform.localScale = GameObject.Find("notice").transform.localScale + new Vector3(scal * Time.deltaTime,scal * Time.deltaTime,scal * Time.deltaTime);
			}
			else
			{
				GameObject.Find("notice").transform.localScale = new Vector3(1,1,1);
			}
		}
		else
		{
			GameObject.Find("notice").transform.localScale = new Vector3(1,1,1);
		}

		if(Input.GetKeyUp(KeyCode.Escape))
		{
			GARLENOR_tools.SoundPlay("Sound/click",false, gameObject, 1);
			Destroy(gameObject);
		}
		int nCaseKongzhi = 0;
		// A result of 2 from IsUpBtn on the input or on any avatar moves the cursor to the confirm
		// button.
		nCaseKongzhi = GARLENOR_tools.IsUpBtn(GameObject.Find("Input"), objClick);
		if( nCaseKongzhi != 0 && nCaseKongzhi == 2)
		{
			nCaseAnJian = 5;
		}
		nCaseKongzhi = GARLENOR_tools.IsUpBtn((gameObject.transform.FindChild("avatar1")).gameObject, objClick);
		if( nCaseKongzhi != 0 && nCaseKongzhi == 2)
		{
			nCaseAnJian = 5;
		}
		nCaseKongzhi = GARLENOR_tools.IsUpBtn((gameObject.transform.FindChild("avatar2")).gameObject, objClick);
		if( nCaseKongzhi != 0 && nCaseKongzhi == 2)
		{
			nCaseAnJian = 5;
		}
		nCaseKongzhi = GARLENOR_tools.IsUpBtn((gameObject.transform.FindChild("avatar3")).gameObject, objClick);
		if( nCaseKongzhi != 0 && nCaseKongzhi == 2)
		{
			nCaseAnJian = 5;
		}
		nCaseKongzhi = GARLENOR_tools.IsUpBtn((gameObject.transform.FindChild("avatar4")).gameObject, objClick);
		if( nCaseKongzhi != 0 && nCaseKongzhi == 2)
		{
			nCaseAnJian = 5;
		}
		nCaseKongzhi = GARLENOR_tools.IsUpBtn((gameObject.transform.FindChild("comfirm_change")).gameObject, objClick);
		if( nCaseKongzhi != 0 && nCaseKongzhi == 2)
		{
			mText = GameObject.Find("Input").transform.FindChild("Label").GetComponent<UILabel>().text;
			// Names must be 3 to 7 characters by string length. A shorter or longer name shows
			// strModifySuccess2 in the result dialog instead of sending.
			if(mText.Length < 3)
			{
				if(GameObject.Find("ModifySuccessDialog") == null)
				{
					if(loadingDialogObj != null)
					{
						Destroy(loadingDialogObj);
					}
					
					GameObject modifySuccessObj = (GameObject)Instantiate(Resources.Load("ModifySuccessDialog"));
					
					modifySuccessObj.transform.FindChild("ModifySuccessNotes").GetComponent<TextMesh>().text = WordSources.strModifySuccess2;
				}
			}
			else if(mText.Length > 7)
			{
				if(GameObject.Find("ModifySuccessDialog") == null)
				{
					if(loadingDialogObj != null)
					{
						Destroy(loadingDialogObj);
					}
					
					GameObject modifySuccessObj = (GameObject)Instantiate(Resources.Load("ModifySuccessDialog"));
					
					modifySuccessObj.transform.FindChild("ModifySuccessNotes").GetComponent<TextMesh>().text = WordSources.strModifySuccess2;
				}
			}
			else
			{
				// Switches Update to the request state, so the next frame starts
				// ModifyHeadAndName.
				nCase = 1;
			}
		}
	}

	public void CheckGameIndexAndUpdate()
	{	
	}

	/// <summary>
	/// Moves the cursor according to the flag set by SetKeyDown. Left and right step among avatars
	/// 1–4 without wrapping; Up goes from an avatar to the input, or from confirm back to the
	/// remembered avatar; Down goes from the input to that avatar, or from an avatar to confirm.
	/// From avatar 3, Down gives 5 and Up then gives 3 again.
	/// </summary>
	public void UpdateNCase()
	{
		if(isLeftKeyDown)
		{
			if(nCaseAnJian == 0) // 这里写当选中输入
			{
			}
			else if(nCaseAnJian > 1 && nCaseAnJian <= 4)
			{
				nCaseAnJian = nCaseAnJian - 1;
			}
			else
			{
			}

			Debug.Log("1111111111nCaseAnJian=="+nCaseAnJian);
			UpdateCursorPosition();
		}
		
		if(isUpKeyDown)
		{
			if(nCaseAnJian == 0) // 这里写当选中输入
			{
			}
			else if(nCaseAnJian >= 1 && nCaseAnJian <= 4)
			{
				nCaseAnJian = 0;
			}
			else
			{
				nCaseAnJian = nCaseAnJian_Pre;
			}
			
			UpdateCursorPosition();
		}
		
		if(isRightKeyDown)
		{
			if(nCaseAnJian == 0) // 这里写当选中输入
			{
			}
			else if(nCaseAnJian >= 1 && nCaseAnJian < 4)
			{
				nCaseAnJian = nCaseAnJian + 1;
			}
			else
			{
			}
			
			UpdateCursorPosition();
		}
		
		if(isDownKeyDown)
		{
			if(nCaseAnJian == 0) // 这里写当选中输入
			{
				nCaseAnJian = nCaseAnJian_Pre;
			}
			else if(nCaseAnJian >= 1 && nCaseAnJian <= 4)
			{
				nCaseAnJian = 5;
			}
			else
			{
			}
			
			UpdateCursorPosition();
		}
	}
	
	/// <summary>
	/// Re-applies input focus and notice collapse for the new cursor position before the
	/// per-position hook runs.
	/// </summary>
	public void UpdateCursorPosition()
	{

		CheckKeyBoradOpen();

		Debug.Log("UpdateCursorPosition============"+nCaseAnJian);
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
	/// Handles at most one arrow-key release per frame, checked in the order left, right, up, down.
	/// Exactly one direction flag is left set, so UpdateNCase knows which way to move.
	/// </summary>
	public void SetKeyDown()
	{
		if(Input.GetKeyUp(KeyCode.LeftArrow))
		{
			isLeftKeyDown = true;
			isRightKeyDown = false;
			isUpKeyDown = false;
			isDownKeyDown = false;
			preTime = Time.fixedTime;
			UpdateNCase();
			GARLENOR_tools.SoundPlay("Sound/move",false, gameObject, 1);
		}
		else if(Input.GetKeyUp(KeyCode.RightArrow))
		{
			isLeftKeyDown = false;
			isRightKeyDown = true;
			isUpKeyDown = false;
			isDownKeyDown = false;
			preTime = Time.fixedTime;
			UpdateNCase();
			GARLENOR_tools.SoundPlay("Sound/move",false, gameObject, 1);
		}
		else if(Input.GetKeyUp(KeyCode.UpArrow))
		{
			isLeftKeyDown = false;
			isRightKeyDown = false;
			isUpKeyDown = true;
			isDownKeyDown = false;
			preTime = Time.fixedTime;
			UpdateNCase();
			GARLENOR_tools.SoundPlay("Sound/move",false, gameObject, 1);
		}
		else if(Input.GetKeyUp(KeyCode.DownArrow))
		{
			isLeftKeyDown = false;
			isRightKeyDown = false;
			isUpKeyDown = false;
			isDownKeyDown = true;
			preTime = Time.fixedTime;
			UpdateNCase();
			GARLENOR_tools.SoundPlay("Sound/move",false, gameObject, 1);
		}
	}
	
	void AllNoBeChoose()
	{

	}
}

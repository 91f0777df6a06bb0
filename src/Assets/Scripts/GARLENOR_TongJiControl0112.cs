using UnityEngine;
using System;
using System.Collections.Generic;
using LitJson;

/// <summary>
/// All state lives in instance fields and GARLENOR_tools statics. Scene objects are looked up by
/// name on every use, so renaming an object in the scene breaks the matching lookups here.
/// </summary>
public class GARLENOR_TongJiControl0112 : MonoBehaviour {
	/// <summary>
	/// Main stage. 0 fades in the title; -1 and 1 to 6 each fade in one row and then move on; 7 is
	/// the interactive stage; 8 runs AddFriend and 9 runs GetFriendsMSG. The reconnect check in
	/// Update runs for every value above 1.
	/// </summary>
	private int nCase = 0;
	/// <summary>
	/// Simulated rematch reply when playing the AI: -1 means none is pending, 0 is a pending
	/// refusal and 1 a pending acceptance. CheckAllClick sets it from a random roll, and case 7 of
	/// Update acts on it once the wait has passed.
	/// </summary>
	private int statusOK_AI = -1;
	/// <summary>
	/// Delay in seconds before the simulated reply is applied. CheckAllClick sets it to a whole
	/// number from 1 to 4 and stamps beginWaitTime_AI with Time.time.
	/// </summary>
	private float waitCountTime_AI=0;
	private float beginWaitTime_AI=0;
	/// <summary>
	/// Shared failure dialog. Every request path creates it only when the field is null, so
	/// repeated failures show one dialog. Update also passes it by ref to reConnect.
	/// </summary>
	public GameObject  failedDialogObj;
	/// <summary>
	/// Loading dialog that AddFriend creates and GetFriendsMSG destroys. Because it is only
	/// instantiated when null, the one AddFriend leaves behind on success is reused by
	/// GetFriendsMSG.
	/// </summary>
	public GameObject  loadingDialogObj;
	private GameObject  addFailTongjiObj;
	private GameObject  addsucessTongjiObj;
	private GameObject yaoqingdaojishiDialog;
	private GameObject agreeDialog;
	private GameObject noAgreeDialog;
	//================server====control==============
	private GARLENOR_ServerControl_All mGARLENOR_ServerControl_All;

	/// <summary>
	/// One-shot flag. The status message with suffix "5" goes out on the first frame where the
	/// server reports a connection and ActorNr is not -10.
	/// </summary>
	bool boolChangeStarusBusy_begin = true;
	
	/// <summary>
	/// The server control must be fetched before InitDatas and before the first Update, because
	/// Update dereferences it without a null check from the reconnect step on.
	/// </summary>
	void Start () {
		mGARLENOR_ServerControl_All = GARLENOR_tools.GetInstance();
		InitDatas();
	}



	/// <summary>
	/// The order of steps inside one frame matters. Networking and the report machines run first,
	/// then the nCase stage runs; the level-up block in stage 7 waits for the experience report to
	/// finish.
	/// </summary>
	void Update () {

		//=========================Server==========
		if (mGARLENOR_ServerControl_All != null && mGARLENOR_ServerControl_All.peer != null) {
			// Only serviced when both the control object and its peer exist, so the frame does not
			// throw before the connection is set up.
			mGARLENOR_ServerControl_All.peer.Service ();
		}
		//====================================================
		//===========断网后重连=================
		if(nCase > 1){
			// Both arguments are passed by ref, so reConnect can replace the control object and
			// the dialog field seen by the rest of this class.
			mGARLENOR_ServerControl_All.reConnect(ref mGARLENOR_ServerControl_All,ref failedDialogObj);
		}
		//====用来判断是否需要暂停此场景的操作
		if(!GARLENOR_tools.boolDialog_Show() && Input.GetKeyUp("escape")){
			mGARLENOR_ServerControl_All.SendMsg(21010,(GARLENOR_tools.userID+"0"));
			GARLENOR_tools.SoundPlay("Sound/click",false,GameObject.Find("uis"),1);
			if(GARLENOR_tools.questionNormalChildId.Equals(string.Empty)){
				GARLENOR_tools.nameCurentScene = "FW_RealMatchScene";
				Application.LoadLevel("FW_RealMatchScene");
			}else{
				GARLENOR_tools.nameCurentScene = "FW_ChoiceChildPacketTypeScene";
				Application.LoadLevel("FW_ChoiceChildPacketTypeScene");
			}

		}
		// Releasing the "a" key sends message 21035 with an empty body, in any stage and even
		// while a dialog is up.
		if(Input.GetKeyUp("a")){
			mGARLENOR_ServerControl_All.SendMsg(21035,"");
		}
		// UpdateExperience is called every frame until its state machine clears
		// boolUpdateExperience, on success or on failure. There is no retry.
		if(boolUpdateExperience)
		{
			// The amount is the integer that InitDatas wrote into the defen text. It is parsed
			// again each frame, but only the first call, which builds the request, uses it.
			UpdateExperience(int.Parse(GameObject.Find("defen").GetComponent<TextMesh>().text));
		}
		// Reports the head-to-head result once. mResult is 1 for a win, 0 for a draw and -1 for a
		// loss.
		if(boolvsFriend)
		{

			// The source argument is 0 when InitDatas found the opponent in allFriendsList and 1
			// otherwise.
			if(isFriend)
			{
				vsFriend(mResult,0);

			}else if(!isFriend)
			{
				vsFriend(mResult,1);

			}else
			{

				vsFriend(mResult,2);
			}



		}

		// Score report mode: 1 when questionNormalChildId is empty, otherwise 0. AddScore then
		// picks one of two endpoints from this value.
		if(bUpdateAddScore)
		{
			if(GARLENOR_tools.questionNormalChildId.Equals(string.Empty))
			{
				AddScore(1);	// 1===闯关模式	
			}else
			{
				AddScore(0);	// 0===答题模式
			}

		}






		// Against the AI, the same three reports are also sent with the opponent as the subject.
		// Each has its own flags and fields, so the two sets advance independently.
		if(GARLENOR_tools.isAI)
		{
			if(boolUpdateExperience2)
			{
				// The argument is passed as 0. UpdateExperience2 picks the amount from mResult
				// instead.
				UpdateExperience2(0);
			}
			if(boolvsFriend2)
			{
				
				if(isFriend)
				{
					// The result is negated to give the opponent's view. A player win (1) is
					// reported as -1 for the opponent, and a draw stays 0.
					vsFriend2(-mResult,0);
					
				}else if(!isFriend)
				{
					vsFriend2(-mResult,1);
					
				}else
				{
					vsFriend2(-mResult,2);
				}
				
				
				
			}
			if(bUpdateAddScore2)
			{
				if(GARLENOR_tools.questionNormalChildId.Equals(string.Empty))
				{
					AddScore2(1);	// 1===闯关模式	
				}else
				{
					AddScore2(0);	// 0===答题模式
				}
				
			}
		}


		
		//=============================更改状态===============
		if(boolChangeStarusBusy_begin && mGARLENOR_ServerControl_All.ServerConnected == true  && GARLENOR_tools.ActorNr != -10)
		{
			//更改状态========0=空====1=忙=====6===对方断线了
			mGARLENOR_ServerControl_All.SendMsg(21010,(GARLENOR_tools.userID+"5"));
			// Cleared right after the send so the status message goes out once per scene load.
			boolChangeStarusBusy_begin = false;	
		}
		// The fade sequence runs 0, -1, 1, 2, 3, 4, 5, 6 and then 7. Each call advances nCase
		// itself once its object is fully opaque. Every object starts at alpha 0 because InitDatas
		// set it so.
		switch(nCase)
		{
		    case 0:
				// Title pop-in. InitDatas leaves VS_win at scale 3 and alpha 0. Alpha rises 2 per
				// second and scale drops 4 per second, so after about 0.5 s alpha reaches 1 and
				// scale has gone from 3 to about 1 before being snapped to exactly 1.
				PlayAnimAlpha_Title(GameObject.Find("VS_win"),-1);
			break;
			// -1 is used for the first row after the title so that the rows can then count up from
			// 1 to 6. With each row taking about 0.5 s, the whole sequence lasts about 4 s.
			case -1:
			PlayAnimAlpha(GameObject.Find("jichudefen"),1);
			break;
			case 1:
				PlayAnimAlpha(GameObject.Find("datishuliang"),2);
			break;
			case 2:
				PlayAnimAlpha(GameObject.Find("pingjunyongshi"),3);
			break;
			case 3:
				PlayAnimAlpha(GameObject.Find("shengmingjiacheng"),4);
			break;
			case 4:
				PlayAnimAlpha(GameObject.Find("daojujiacheng"),5);
			break;
			case 5:
				PlayAnimAlpha(GameObject.Find("defen"),6);
			break;
			case 6:
				PlayAnimAlpha(GameObject.Find("zhankuang"),7);
			break;
			// Interactive stage. The AI reply, the buttons and the level-up animations all run
			// from here.
			case 7:

			if(GARLENOR_tools.isAI)
			{
				//=====================
				if(statusOK_AI == 0)
				{
					// Simulated refusal, applied once the random wait is over.
					if(Time.time - beginWaitTime_AI > waitCountTime_AI)
					{
						// Reset first so the refusal dialog is built only once.
						statusOK_AI = -1;
						//延时Destory邀请弹窗
						
						if(GameObject.Find("loading") != null)
						{
							// Both the loading dialog and the invitation countdown dialog are
							// removed before the result is shown.
							Destroy(GameObject.Find("loading"));
						}
						if(GameObject.Find("yaoqingdaojishi") != null)
						{
							Destroy(GameObject.Find("yaoqingdaojishi"));
						}
						
						//=======弹出拒绝弹窗=========
						if(GameObject.Find("notAgreeDialog") == null)
						{
							// Created only if none exists. It is renamed so that the following
							// Find calls and later checks can locate it by name.
							GameObject notAgreeDialograss=(GameObject)Instantiate(Resources.Load("notAgreeDialog",typeof(GameObject)));
							notAgreeDialograss.name="notAgreeDialog";
						}
						// The shown name defaults to matchUserName. It is replaced by fNickName of
						// the first friend whose userID equals that value.
						string _nameNotAgree = GARLENOR_tools.matchUserName;
						string _nameNotAgreeNickname = _nameNotAgree;
						for(int i=0;i<GARLENOR_tools.allFriendsList.Count;i++)
						{
							if(GARLENOR_tools.allFriendsList[i].userID.Equals(_nameNotAgree))
							{
								_nameNotAgreeNickname  = GARLENOR_tools.allFriendsList[i].fNickName;
								break;
							}
						}
						// Names longer than 7 characters are cut to the first 7 and followed by
						// "..". A 10-character name shows 7 characters plus "..", all inside the
						// colour tag, followed by the fixed text from WordSources.
						if(_nameNotAgreeNickname.Length > 7)
						{
							
							GameObject.Find("notAgreeNotes").GetComponent<TextMesh>().text = "<color=#ae5da1>"+_nameNotAgreeNickname.Substring(0,7)+"..</color>"+WordSources.str2_DuiZhanModelScene;
						}else
						{
							
							GameObject.Find("notAgreeNotes").GetComponent<TextMesh>().text = "<color=#ae5da1>"+_nameNotAgreeNickname+"</color>"+WordSources.str2_DuiZhanModelScene;
						}
						// Moves the dialog to x 0, y 0 and keeps its z, which brings it into view.
						GameObject.Find("notAgreeDialog").transform.position = new Vector3(0,0,GameObject.Find("notAgreeDialog").transform.position.z);
					}

				}else if(statusOK_AI == 1)
				{
					// Simulated acceptance, applied once the random wait is over. It removes the
					// same two dialogs, sends status "3", and then sends message 21009 with the
					// user ID followed by the opponent ID.
					if(Time.time - beginWaitTime_AI > waitCountTime_AI)
					{
						//延时Destory邀请弹窗
						if(GameObject.Find("loading") != null)
						{
							Destroy(GameObject.Find("loading"));
						}
						if(GameObject.Find("yaoqingdaojishi") != null)
						{
							Destroy(GameObject.Find("yaoqingdaojishi"));
						}
						
						if(GARLENOR_tools.isAI)
						{
							mGARLENOR_ServerControl_All.SendMsg(21010,(GARLENOR_tools.userID+"3"));
						}	
						statusOK_AI = -1;
						mGARLENOR_ServerControl_All.SendMsg(21009,(GARLENOR_tools.userID+GARLENOR_tools.matchUserID));
					}
				}
			}
			//=======================================================
			if(!GARLENOR_tools.boolDialog_Show())       //====用来判断是否需要暂停此场景的操作
			{
				//===================================================================	
				CheckAllClick();
				// CheckGameIndexAndUpdate moves the cursor off the cancel slot and off any button
				// that can no longer be pressed.
				CheckGameIndexAndUpdate();		// 检查是否有点击的物体  ，如果有，就修改ncase 值
				SetKeyDown();
			}
			BackKeyClip();                    //-----按键按下后进行相应的动画处理
			// Level display starts only after the experience report has finished and stops once
			// boolUpdateLevel_Show is set. The first three animations are skipped while the
			// level-up banner in UpdateLevel_Show4 is running (nIndexAni_Show4 equal to 1).
			if(!boolUpdateExperience && !boolUpdateLevel_Show)
			{
				if(nIndexAni_Show4 != 1)
				{
					// Without a level gain this call adds the experience, redraws both bars and
					// sets boolUpdateLevel_Show. The break then leaves the switch, so no banner is
					// played.
					UpdateLevel_Show();	
					
					if(boolUpdateLevel_Show)
					{
						break;
					}
					// Star and shine effects advance in the same frames as the level number.
					// UpdateLevel_Show3 ends the whole block when its fade-out finishes.
					UpdateLevel_Show2();	
					UpdateLevel_Show3();				
				}

				// Banner sequence. Its first call sets nIndexAni_Show4 to 1, which pauses the
				// three animations above until the banner has faded out.
				UpdateLevel_Show4();			
			}
	
			break;
			case 8:
			// Add-friend request. Success moves to stage 9; failure or timeout goes back to stage
			// 7.
			AddFriend(9);
			break;
			case 9:
			// Reloads the friends list and returns to stage 7 whatever the outcome.
			GetFriendsMSG(7);
			break;
			case 10:
			break;
		}
		
    }
	//----------------初始化------------------	

	private bool isFriend = false;
	/// <summary>
	/// Set when the add-friend button is pressed. From then on the button uses its unavailable
	/// frames and can't be pressed again.
	/// </summary>
	private bool boolClickFriend = false;
	/// <summary>
	/// Set when a rematch is requested. From then on the again button uses its unavailable frames.
	/// </summary>
	public bool boolClickAgain = false;
	/// <summary>
	/// Level number animation: 0 compares levels, 1 fades out, 2 fades and shrinks back in, 3 is
	/// done.
	/// </summary>
	private int nCaseUpdateLevel_Show = 0;
	/// <summary>
	/// True once the level display has finished. Stage 7 then stops calling the level animations.
	/// </summary>
	private bool boolUpdateLevel_Show = false;
	private int nCaseUpdateLevel_Show2 = 0;
	private int nCaseUpdateLevel_Show3 = 0;
	private float fTime_Show4 = 0;
	/// <summary>
	/// Starts at -1 so that the first call records the start time before the 0.6 s wait.
	/// </summary>
	private int nCaseUpdateLevel_Show4 = -1;
	/// <summary>
	/// 1 while the level-up banner is playing, 0 otherwise.
	/// </summary>
	private int nIndexAni_Show4 = 0;
	/// <summary>
	/// Must run before the first Update. It sets the outcome, the score and every alpha that the
	/// fade sequence starts from.
	/// </summary>
	private void InitDatas()
	{
		if(GARLENOR_tools.isAI)
		{
			// Against the AI, the AI's ID takes the opponent's place, so the friends lookup and
			// every request below use it.
			GARLENOR_tools.matchUserID = GARLENOR_tools.matchUserID_AI;
		}
		GameObject.Find("goldNum").GetComponent<TextMesh>().text = GARLENOR_tools.userMoney;

		GARLENOR_FriendsData _fd = new GARLENOR_FriendsData();

		// Looks for the opponent in the cached friends list. A match sets isFriend and makes _fd
		// that entry's data for the record text.
		for(int i=0;i<GARLENOR_tools.allFriendsList.Count;i++)
		{
			if(GARLENOR_tools.allFriendsList[i].userID.Equals(GARLENOR_tools.matchUserID))
			{
				_fd = GARLENOR_tools.allFriendsList[i];
				Debug.Log ("==================result====3=="+GARLENOR_tools.allFriendsList[i].fYouWin
				           +"=="+GARLENOR_tools.allFriendsList[i].fYouDraw+
				           "=="+GARLENOR_tools.allFriendsList[i].fYouLose);

				isFriend = true;
				break;
			}
		}

		Debug.Log ("==================result===0==="+_fd.fYouWin
		           +"=="+_fd.fYouDraw+
		           "=="+_fd.fYouLose);
		float _addNum = 0;
		Debug.Log("init==========="+GARLENOR_tools.datishuliang+"======"+GARLENOR_tools.datizongshijian_self+"======"+GARLENOR_tools.shiyongdaojuNum_self);

		// The outcome is decided by comparing remaining lives, parsed as integers. More lives
		// wins, equal lives is a draw, fewer is a loss.
		if(int.Parse(GARLENOR_tools.userLife) > int.Parse(GARLENOR_tools.matchUserLife))
		{
			GARLENOR_tools.SetAnimFrame_Button(GameObject.Find("VS_win"),"garlenor/compeleteresult",0);

			//==========================
			GARLENOR_tools.matchUserExperienceNum_AI += 5;
			if(isFriend)
			{
				
				// Shows the record with this result already counted. A stored record of 3 wins, 1
				// draw and 2 losses shows as "4胜1平2负". The new count is also written back into
				// _fd.
				GameObject.Find ("zhankuang").GetComponent<TextMesh> ().text = int.Parse (_fd.fYouWin) + 1 + "胜" + _fd.fYouDraw + "平" + _fd.fYouLose + "负";
				_fd.fYouWin = (int.Parse (_fd.fYouWin) + 1) + "";
				
			}

			// Base score for a win is 20, for a draw 10 and for a loss 5. The multipliers below
			// scale it.
			GameObject.Find("jichudefen").GetComponent<TextMesh>().text="20";
			_addNum = 20;
			mResult = 1;

			GARLENOR_tools.SoundPlay("Sound/win",false,GameObject.Find("uis"),1);
		}else if(int.Parse(GARLENOR_tools.userLife) == int.Parse(GARLENOR_tools.matchUserLife))
		{
			GARLENOR_tools.SetAnimFrame_Button(GameObject.Find("VS_win"),"garlenor/compeleteresult",1);

			//==========================
			GARLENOR_tools.matchUserExperienceNum_AI += 10;
			if(isFriend)
			{
				
				GameObject.Find ("zhankuang").GetComponent<TextMesh> ().text = _fd.fYouWin + "胜" + (int.Parse (_fd.fYouDraw) + 1) + "平" + _fd.fYouLose + "负";
				_fd.fYouDraw = (int.Parse (_fd.fYouDraw) + 1) + "";
				
			}

			GameObject.Find("jichudefen").GetComponent<TextMesh>().text="10";
			_addNum = 10;
			mResult = 0;
			GARLENOR_tools.SoundPlay("Sound/lose",false,GameObject.Find("uis"),1);
		}else
		{
			GARLENOR_tools.SetAnimFrame_Button(GameObject.Find("VS_win"),"garlenor/compeleteresult",2);

			//==========================
			GARLENOR_tools.matchUserExperienceNum_AI += 20;
			if(isFriend)
			{
				
				GameObject.Find ("zhankuang").GetComponent<TextMesh> ().text = _fd.fYouWin + "胜" + _fd.fYouDraw + "平" + (int.Parse (_fd.fYouLose) + 1) + "负";
				_fd.fYouLose = (int.Parse (_fd.fYouLose) + 1) + "";
				
			}
			GameObject.Find("jichudefen").GetComponent<TextMesh>().text="5";
			_addNum = 5;
			mResult = -1;
			GARLENOR_tools.SoundPlay("Sound/draw",false,GameObject.Find("uis"),1);
		}
		// The record is cleared and the green marker shown when the opponent is not a friend or
		// when questionNormalChildId is empty. Otherwise the marker is hidden and the record
		// stays.
		if(!isFriend || (GARLENOR_tools.questionNormalChildId.Equals(string.Empty)))
		{
			GameObject.Find ("zhankuang").GetComponent<TextMesh> ().text = string.Empty;
			GameObject.Find ("green").renderer.enabled = true;
		}else
		{
			GameObject.Find ("green").renderer.enabled = false;
		}
		// Frame 0 while a friend request is still possible, frame 2 otherwise. CheckAllClick
		// repeats this choice every frame.
		if(!isFriend && !boolClickFriend)
		{
			GARLENOR_tools.SetAnimFrame_Button(GameObject.Find("add_friend_normal"),"duizhantongji/add",0);

		}else
		{
			GARLENOR_tools.SetAnimFrame_Button(GameObject.Find("add_friend_normal"),"duizhantongji/add",2);
		}

		// Questions answered: 10 or more gives ×1.2, 8 or 9 gives ×1.1, 5 to 7 gives ×1.05, and
		// fewer gives ×1.
		if (GARLENOR_tools.datishuliang >= 10) {
			GameObject.Find ("datishuliang").GetComponent<TextMesh> ().text = GARLENOR_tools.datishuliang + "";
			_addNum *= 1.2f;
		} else if (GARLENOR_tools.datishuliang >= 8) {
			GameObject.Find ("datishuliang").GetComponent<TextMesh> ().text = GARLENOR_tools.datishuliang + "";
			_addNum *= 1.1f;
		} else if (GARLENOR_tools.datishuliang >= 5) {
			GameObject.Find ("datishuliang").GetComponent<TextMesh> ().text = GARLENOR_tools.datishuliang + "";
			_addNum *= 1.05f;
		} else {
			GameObject.Find ("datishuliang").GetComponent<TextMesh> ().text = GARLENOR_tools.datishuliang + "";
			_addNum *= 1f;
		}
			
			// Average seconds per question, guarded against a zero count. 3 or less gives ×1.4, up
			// to 5 gives ×1.2, up to 8 gives ×1.1, and more gives ×1.
			if (GARLENOR_tools.datishuliang > 0) {
				if (GARLENOR_tools.datizongshijian_self / GARLENOR_tools.datishuliang <= 3) {
					GameObject.Find ("pingjunyongshi").GetComponent<TextMesh> ().text = (int)(GARLENOR_tools.datizongshijian_self / GARLENOR_tools.datishuliang) + "";
					_addNum *= 1.4f;
				} else if (GARLENOR_tools.datizongshijian_self / GARLENOR_tools.datishuliang <= 5) {
					GameObject.Find ("pingjunyongshi").GetComponent<TextMesh> ().text = (int)(GARLENOR_tools.datizongshijian_self / GARLENOR_tools.datishuliang) + "";
					_addNum *= 1.2f;
				} else if (GARLENOR_tools.datizongshijian_self / GARLENOR_tools.datishuliang <= 8) {
					GameObject.Find ("pingjunyongshi").GetComponent<TextMesh> ().text = (int)(GARLENOR_tools.datizongshijian_self / GARLENOR_tools.datishuliang) + "";
					_addNum *= 1.1f;
				} else {
					GameObject.Find ("pingjunyongshi").GetComponent<TextMesh> ().text = (int)(GARLENOR_tools.datizongshijian_self / GARLENOR_tools.datishuliang) + "";
					_addNum *= 1f;
				}
			} else {
				GameObject.Find ("pingjunyongshi").GetComponent<TextMesh> ().text = "0";
				_addNum *= 1f;
			}
		// Rewrites the average text just set. Averages of 10 or more show only the integer part;
		// smaller ones are rounded to one decimal. For example, 25 s over 10 questions shows 2.5.
		// With no answers the "0" written above stays.
		if(GARLENOR_tools.datishuliang <= 0)
		{
		}else if(GARLENOR_tools.datizongshijian_self/GARLENOR_tools.datishuliang >= 10)
		{
			GameObject.Find("pingjunyongshi").GetComponent<TextMesh>().text=(int)(GARLENOR_tools.datizongshijian_self/GARLENOR_tools.datishuliang)+"";
			
		}else
		{
			GameObject.Find("pingjunyongshi").GetComponent<TextMesh>().text=System.Math.Round((GARLENOR_tools.datizongshijian_self/GARLENOR_tools.datishuliang),1)+"";
		}
		// Remaining lives: 3 or more gives ×1.2, 2 gives ×1.1, and fewer gives ×1.
		if(int.Parse(GARLENOR_tools.userLife) >= 3)
		{
			GameObject.Find("shengmingjiacheng").GetComponent<TextMesh>().text=GARLENOR_tools.userLife;
			_addNum *= 1.2f;
		}else if(int.Parse(GARLENOR_tools.userLife) == 2)
		{
			GameObject.Find("shengmingjiacheng").GetComponent<TextMesh>().text=GARLENOR_tools.userLife;
			_addNum *= 1.1f;
		}else
		{
			GameObject.Find("shengmingjiacheng").GetComponent<TextMesh>().text=GARLENOR_tools.userLife;
			_addNum *= 1f;
		}
		// Items used: 3 or more gives ×1.3, 2 gives ×1.2, 1 gives ×1.1, and none gives ×1.
		if(GARLENOR_tools.shiyongdaojuNum_self >= 3)
		{
			GameObject.Find("daojujiacheng").GetComponent<TextMesh>().text=GARLENOR_tools.shiyongdaojuNum_self+"";
			_addNum *= 1.3f;
		}else if(GARLENOR_tools.shiyongdaojuNum_self == 2)
		{
			GameObject.Find("daojujiacheng").GetComponent<TextMesh>().text=GARLENOR_tools.shiyongdaojuNum_self+"";
			_addNum *= 1.2f;
		}else if(GARLENOR_tools.shiyongdaojuNum_self == 1)
		{
			GameObject.Find("daojujiacheng").GetComponent<TextMesh>().text=GARLENOR_tools.shiyongdaojuNum_self+"";
			_addNum *= 1.1f;
		}else
		{
			GameObject.Find("daojujiacheng").GetComponent<TextMesh>().text=GARLENOR_tools.shiyongdaojuNum_self+"";
			_addNum *= 1f;
		}
		// Truncated to an integer because other methods read this text back with int.Parse. Best
		// case: 20 × 1.2 × 1.4 × 1.2 × 1.3 = 52.416, shown as 52. Worst case: a loss with no
		// bonuses stays at 5.
		GameObject.Find("defen").GetComponent<TextMesh>().text=(int)_addNum+"";
		// Sets the starting state for the fade sequence: title at scale 3 and every row
		// transparent. PlayAnimAlpha fades up from whatever alpha it finds.
		GameObject.Find("VS_win").transform.localScale=new Vector3(3,3,1);
		GameObject.Find("VS_win").GetComponent<SpriteRenderer>().color=new Color(GameObject.Find("VS_win").GetComponent<SpriteRenderer>().color.r,GameObject.Find("VS_win").GetComponent<SpriteRenderer>().color.g,GameObject.Find("VS_win").GetComponent<SpriteRenderer>().color.b,0);
		GameObject.Find("jichudefen").GetComponent<TextMesh>().color=new Color(GameObject.Find("jichudefen").GetComponent<TextMesh>().color.r,GameObject.Find("jichudefen").GetComponent<TextMesh>().color.g,GameObject.Find("jichudefen").GetComponent<TextMesh>().color.b,0);
		GameObject.Find("datishuliang").GetComponent<TextMesh>().color=new Color(GameObject.Find("datishuliang").GetComponent<TextMesh>().color.r,GameObject.Find("datishuliang").GetComponent<TextMesh>().color.g,GameObject.Find("datishuliang").GetComponent<TextMesh>().color.b,0);
		GameObject.Find("pingjunyongshi").GetComponent<TextMesh>().color=new Color(GameObject.Find("pingjunyongshi").GetComponent<TextMesh>().color.r,GameObject.Find("pingjunyongshi").GetComponent<TextMesh>().color.g,GameObject.Find("pingjunyongshi").GetComponent<TextMesh>().color.b,0);
		GameObject.Find("shengmingjiacheng").GetComponent<TextMesh>().color=new Color(GameObject.Find("shengmingjiacheng").GetComponent<TextMesh>().color.r,GameObject.Find("shengmingjiacheng").GetComponent<TextMesh>().color.g,GameObject.Find("shengmingjiacheng").GetComponent<TextMesh>().color.b,0);
		GameObject.Find("daojujiacheng").GetComponent<TextMesh>().color=new Color(GameObject.Find("daojujiacheng").GetComponent<TextMesh>().color.r,GameObject.Find("daojujiacheng").GetComponent<TextMesh>().color.g,GameObject.Find("daojujiacheng").GetComponent<TextMesh>().color.b,0);
		GameObject.Find("defen").GetComponent<TextMesh>().color=new Color(GameObject.Find("defen").GetComponent<TextMesh>().color.r,GameObject.Find("defen").GetComponent<TextMesh>().color.g,GameObject.Find("defen").GetComponent<TextMesh>().color.b,0);
		GameObject.Find("zhankuang").GetComponent<TextMesh>().color=new Color(GameObject.Find("zhankuang").GetComponent<TextMesh>().color.r,GameObject.Find("zhankuang").GetComponent<TextMesh>().color.g,GameObject.Find("zhankuang").GetComponent<TextMesh>().color.b,0);
		// Resets the back-key animation state used by BackKeyClip.
		bPlayBack=false;
		nBackKeyCase=0;
		fBackKeyTimer=0;
		GameObject.Find("add_friend_normal").renderer.enabled =  true;

		GameObject.Find("back_normal").transform.position=new Vector3(0,GameObject.Find("back_normal").transform.position.y,GameObject.Find("back_normal").transform.position.z);

		//==========显示人物姓名==========
		if(GARLENOR_tools.userName.Length <= 7)
		{
			GameObject.Find("head").transform.FindChild("name").GetComponent<TextMesh>().text=GARLENOR_tools.userName;

		}else
		{
				
			GameObject.Find("head").transform.FindChild("name").GetComponent<TextMesh>().text=GARLENOR_tools.userName.Substring(0,7)+"..";
		}
		
		if(GARLENOR_tools.matchUserName.Length <= 7)
		{
			GameObject.Find("head2").transform.FindChild("name").GetComponent<TextMesh>().text=GARLENOR_tools.matchUserName;
			
		}else
		{
			
			GameObject.Find("head2").transform.FindChild("name").GetComponent<TextMesh>().text=GARLENOR_tools.matchUserName.Substring(0,7)+"..";
		}
		
		// Head images are picked by frame index parsed from the stored head IDs.
		GARLENOR_tools.SetAnimFrame_Button(GameObject.Find("head").transform.FindChild("headImg").gameObject,"PersonHead",int.Parse(GARLENOR_tools.userHeadID));
		GARLENOR_tools.SetAnimFrame_Button(GameObject.Find("head2").transform.FindChild("headImg").gameObject,"PersonHead",int.Parse(GARLENOR_tools.matchUserHeadID));
		
		
		
		// Bars are drawn with the experience from before this match. UpdateLevel_Show adds the
		// score later and redraws them.
		ShowLevel();
		ShowLevel_MatchUser();
		
		GameObject.Find("shine_LV").GetComponent<SpriteRenderer>().color=new Color(GameObject.Find("shine_LV").GetComponent<SpriteRenderer>().color.r,GameObject.Find("shine_LV").GetComponent<SpriteRenderer>().color.g,GameObject.Find("shine_LV").GetComponent<SpriteRenderer>().color.b,0);
		GameObject.Find("level_up").GetComponent<SpriteRenderer>().color=new Color(GameObject.Find("level_up").GetComponent<SpriteRenderer>().color.r,GameObject.Find("level_up").GetComponent<SpriteRenderer>().color.g,GameObject.Find("level_up").GetComponent<SpriteRenderer>().color.b,0);
	}
	
	/// <summary>
	/// The level is one more than the index of the first cumulative threshold in strLevelTotal that
	/// the experience is below. Experience at or above the last threshold gives the top level,
	/// strLevelTotal.Length. With totals {100, 300, 600}: 0 gives 1, 150 gives 2, 700 gives 3.
	/// </summary>
	private void ShowLevel(){
		
		int LV = 0;
		for (int i = 0; i < GARLENOR_LevelExs.strLevelNeed.Length; i++) {
			if (GARLENOR_tools.ExperienceNum < GARLENOR_LevelExs.strLevelTotal[i]) {
				
				LV = i;
				
				break;
			}
		}
		if (GARLENOR_tools.ExperienceNum >= GARLENOR_LevelExs.strLevelTotal [GARLENOR_LevelExs.strLevelNeed.Length - 1]) {
			
			LV = GARLENOR_LevelExs.strLevelTotal.Length;
		}
		
		if (LV < GARLENOR_LevelExs.strLevelTotal.Length) {
			
			LV += 1;
		}else
		{
			LV = GARLENOR_LevelExs.strLevelTotal.Length;
		}
		GameObject.Find("head").transform.FindChild("levelNum").GetComponent<TextMesh>().text=LV.ToString();
		
		Debug.Log(LV+"ssssssssssss--=="+GARLENOR_tools.ExperienceNum+"==========="+0.75f*(GARLENOR_tools.ExperienceNum*1.0f/(GARLENOR_LevelExs.strLevelNeed[LV-1])));
		
		// Level 1 measures progress from 0. Other levels measure it from the previous cumulative
		// total, divided by this level's strLevelNeed entry.
		if (LV == 1) {
			
			GameObject.Find("head").transform.FindChild("LV_blue").transform.localScale=new Vector3(GARLENOR_tools.ExperienceNum*1.0f/(GARLENOR_LevelExs.strLevelNeed[LV-1]),1,1);
			// The bar's x moves from -4.25 when empty to -3.5 when full as its x scale grows from
			// 0 to 1. With totals {100, 300}, needs {100, 200} and 150 experience, the fraction is
			// 0.25 and x is -4.0625.
			GameObject.Find("head").transform.FindChild("LV_blue").transform.position=new Vector3(-4.25f+0.75f*(GARLENOR_tools.ExperienceNum*1.0f/(GARLENOR_LevelExs.strLevelNeed[LV-1])),GameObject.Find("head").transform.FindChild("LV_blue").transform.position.y,GameObject.Find("head").transform.FindChild("LV_blue").transform.position.z);
			
		}else if (LV == GARLENOR_LevelExs.strLevelTotal.Length) {
			
			
			// At the top level the fraction can go past 1. It is then held at full scale and x
			// -3.5.
			if((GARLENOR_tools.ExperienceNum-GARLENOR_LevelExs.strLevelTotal[LV-2])*1.0f/(GARLENOR_LevelExs.strLevelNeed[LV-1])>1)
			{
				GameObject.Find("head").transform.FindChild("LV_blue").transform.localScale=new Vector3(1,1,1);
				GameObject.Find("head").transform.FindChild("LV_blue").transform.position=new Vector3(-3.5f,GameObject.Find("head").transform.FindChild("LV_blue").transform.position.y,GameObject.Find("head").transform.FindChild("LV_blue").transform.position.z);
			}else
			{
				
				GameObject.Find("head").transform.FindChild("LV_blue").transform.localScale=new Vector3((GARLENOR_tools.ExperienceNum-GARLENOR_LevelExs.strLevelTotal[LV-2])*1.0f/(GARLENOR_LevelExs.strLevelNeed[LV-1]),1,1);
				GameObject.Find("head").transform.FindChild("LV_blue").transform.position=new Vector3(-4.25f+0.75f*((GARLENOR_tools.ExperienceNum-GARLENOR_LevelExs.strLevelTotal[LV-2])*1.0f/(GARLENOR_LevelExs.strLevelNeed[LV-1])),GameObject.Find("head").transform.FindChild("LV_blue").transform.position.y,GameObject.Find("head").transform.FindChild("LV_blue").transform.position.z);
			}
		}else
		{
			GameObject.Find("head").transform.FindChild("LV_blue").transform.localScale=new Vector3((GARLENOR_tools.ExperienceNum-GARLENOR_LevelExs.strLevelTotal[LV-2])*1.0f/(GARLENOR_LevelExs.strLevelNeed[LV-1]),1,1);
			GameObject.Find("head").transform.FindChild("LV_blue").transform.position=new Vector3(-4.25f+0.75f*((GARLENOR_tools.ExperienceNum-GARLENOR_LevelExs.strLevelTotal[LV-2])*1.0f/(GARLENOR_LevelExs.strLevelNeed[LV-1])),GameObject.Find("head").transform.FindChild("LV_blue").transform.position.y,GameObject.Find("head").transform.FindChild("LV_blue").transform.position.z);
			
		}
		
	}

	/// <summary>
	/// Same level and bar calculation as ShowLevel, applied to the opponent's experience and the
	/// head2 panel. Its bar runs from x 2.95 when empty to 3.7 when full.
	/// </summary>
	private void ShowLevel_MatchUser(){
		
		int LV = 0;
		for (int i = 0; i < GARLENOR_LevelExs.strLevelNeed.Length; i++) {
			if (GARLENOR_tools.matchUserExperienceNum < GARLENOR_LevelExs.strLevelTotal[i]) {
				
				LV = i;
				
				break;
			}
		}
		if (GARLENOR_tools.matchUserExperienceNum >= GARLENOR_LevelExs.strLevelTotal [GARLENOR_LevelExs.strLevelNeed.Length - 1]) {
			
			LV = GARLENOR_LevelExs.strLevelTotal.Length;
		}
		
		if (LV < GARLENOR_LevelExs.strLevelTotal.Length) {
			
			LV += 1;
		}else
		{
			LV = GARLENOR_LevelExs.strLevelTotal.Length;
		}
		GameObject.Find("head2").transform.FindChild("levelNum").GetComponent<TextMesh>().text=LV.ToString();
		
		Debug.Log(LV+"ssssssssssss--=="+GARLENOR_tools.matchUserExperienceNum+"==========="+0.75f*(GARLENOR_tools.matchUserExperienceNum*1.0f/(GARLENOR_LevelExs.strLevelNeed[LV-1])));
		
		if (LV == 1) {
			
			GameObject.Find("head2").transform.FindChild("LV_blue").transform.localScale=new Vector3(GARLENOR_tools.matchUserExperienceNum*1.0f/(GARLENOR_LevelExs.strLevelNeed[LV-1]),1,1);
			GameObject.Find("head2").transform.FindChild("LV_blue").transform.position=new Vector3(2.95f+0.75f*(GARLENOR_tools.matchUserExperienceNum*1.0f/(GARLENOR_LevelExs.strLevelNeed[LV-1])),GameObject.Find("head2").transform.FindChild("LV_blue").transform.position.y,GameObject.Find("head2").transform.FindChild("LV_blue").transform.position.z);
			
		}else if (LV == GARLENOR_LevelExs.strLevelTotal.Length) {
			
			
			if((GARLENOR_tools.matchUserExperienceNum-GARLENOR_LevelExs.strLevelTotal[LV-2])*1.0f/(GARLENOR_LevelExs.strLevelNeed[LV-1])>1)
			{
				GameObject.Find("head2").transform.FindChild("LV_blue").transform.localScale=new Vector3(1,1,1);
				GameObject.Find("head2").transform.FindChild("LV_blue").transform.position=new Vector3(3.7f,GameObject.Find("head2").transform.FindChild("LV_blue").transform.position.y,GameObject.Find("head2").transform.FindChild("LV_blue").transform.position.z);
			}else
			{
				
				GameObject.Find("head2").transform.FindChild("LV_blue").transform.localScale=new Vector3((GARLENOR_tools.matchUserExperienceNum-GARLENOR_LevelExs.strLevelTotal[LV-2])*1.0f/(GARLENOR_LevelExs.strLevelNeed[LV-1]),1,1);
				GameObject.Find("head2").transform.FindChild("LV_blue").transform.position=new Vector3(2.95f+0.75f*((GARLENOR_tools.matchUserExperienceNum-GARLENOR_LevelExs.strLevelTotal[LV-2])*1.0f/(GARLENOR_LevelExs.strLevelNeed[LV-1])),GameObject.Find("head2").transform.FindChild("LV_blue").transform.position.y,GameObject.Find("head2").transform.FindChild("LV_blue").transform.position.z);
			}
		}else
		{
			GameObject.Find("head2").transform.FindChild("LV_blue").transform.localScale=new Vector3((GARLENOR_tools.matchUserExperienceNum-GARLENOR_LevelExs.strLevelTotal[LV-2])*1.0f/(GARLENOR_LevelExs.strLevelNeed[LV-1]),1,1);
			GameObject.Find("head2").transform.FindChild("LV_blue").transform.position=new Vector3(2.95f+0.75f*((GARLENOR_tools.matchUserExperienceNum-GARLENOR_LevelExs.strLevelTotal[LV-2])*1.0f/(GARLENOR_LevelExs.strLevelNeed[LV-1])),GameObject.Find("head2").transform.FindChild("LV_blue").transform.position.y,GameObject.Find("head2").transform.FindChild("LV_blue").transform.position.z);
			
		}
		
	}

	/// <summary>
	/// Snaps the fade sequence to its end state, with every row opaque and the title at scale 1,
	/// and then jumps to the given stage.
	/// </summary>
	private void StopAnim(int nextNCase)
	{
		GameObject.Find("VS_win").transform.localScale=new Vector3(1,1,1);
		GameObject.Find("VS_win").GetComponent<SpriteRenderer>().color=new Color(GameObject.Find("VS_win").GetComponent<SpriteRenderer>().color.r,GameObject.Find("VS_win").GetComponent<SpriteRenderer>().color.g,GameObject.Find("VS_win").GetComponent<SpriteRenderer>().color.b,1);
		GameObject.Find("jichudefen").GetComponent<TextMesh>().color=new Color(GameObject.Find("jichudefen").GetComponent<TextMesh>().color.r,GameObject.Find("jichudefen").GetComponent<TextMesh>().color.g,GameObject.Find("jichudefen").GetComponent<TextMesh>().color.b,1);
		GameObject.Find("datishuliang").GetComponent<TextMesh>().color=new Color(GameObject.Find("datishuliang").GetComponent<TextMesh>().color.r,GameObject.Find("datishuliang").GetComponent<TextMesh>().color.g,GameObject.Find("datishuliang").GetComponent<TextMesh>().color.b,1);
		GameObject.Find("pingjunyongshi").GetComponent<TextMesh>().color=new Color(GameObject.Find("pingjunyongshi").GetComponent<TextMesh>().color.r,GameObject.Find("pingjunyongshi").GetComponent<TextMesh>().color.g,GameObject.Find("pingjunyongshi").GetComponent<TextMesh>().color.b,1);
		GameObject.Find("shengmingjiacheng").GetComponent<TextMesh>().color=new Color(GameObject.Find("shengmingjiacheng").GetComponent<TextMesh>().color.r,GameObject.Find("shengmingjiacheng").GetComponent<TextMesh>().color.g,GameObject.Find("shengmingjiacheng").GetComponent<TextMesh>().color.b,1);
		GameObject.Find("daojujiacheng").GetComponent<TextMesh>().color=new Color(GameObject.Find("daojujiacheng").GetComponent<TextMesh>().color.r,GameObject.Find("daojujiacheng").GetComponent<TextMesh>().color.g,GameObject.Find("daojujiacheng").GetComponent<TextMesh>().color.b,1);
		GameObject.Find("defen").GetComponent<TextMesh>().color=new Color(GameObject.Find("defen").GetComponent<TextMesh>().color.r,GameObject.Find("defen").GetComponent<TextMesh>().color.g,GameObject.Find("defen").GetComponent<TextMesh>().color.b,1);
		GameObject.Find("zhankuang").GetComponent<TextMesh>().color=new Color(GameObject.Find("zhankuang").GetComponent<TextMesh>().color.r,GameObject.Find("zhankuang").GetComponent<TextMesh>().color.g,GameObject.Find("zhankuang").GetComponent<TextMesh>().color.b,1);

		nCase=nextNCase;
	}
	
	
	
	/// <summary>
	/// Animates the player's level number when the match score raises the level. In both paths,
	/// this is where the score is added to ExperienceNum.
	/// </summary>
	private void UpdateLevel_Show()
	{
		GameObject levelNum=GameObject.Find("levelNum");
		
		switch(nCaseUpdateLevel_Show)
		{
		// Computes the level before and after adding the score in the defen text, using the same
		// threshold search as ShowLevel.
		case 0:
			
			
			int LV = 0;
			for (int i = 0; i < GARLENOR_LevelExs.strLevelNeed.Length; i++) {
				if (GARLENOR_tools.ExperienceNum < GARLENOR_LevelExs.strLevelTotal[i]) {
					
					LV = i;
					
					break;
				}
			}
			
			if (LV < GARLENOR_LevelExs.strLevelTotal.Length) {
				
				LV += 1;
			}else
			{
				LV = GARLENOR_LevelExs.strLevelTotal.Length;
			}
			
			
			
			int LV2 = 0;
			for (int i = 0; i < GARLENOR_LevelExs.strLevelNeed.Length; i++) {
				if (GARLENOR_tools.ExperienceNum + int.Parse(GameObject.Find("defen").GetComponent<TextMesh>().text) < GARLENOR_LevelExs.strLevelTotal[i]) {
					
					LV2 = i;
					
					break;
				}
			}
			
			if (LV2 < GARLENOR_LevelExs.strLevelTotal.Length) {
				
				LV2 += 1;
			}else
			{
				LV2 = GARLENOR_LevelExs.strLevelTotal.Length;
			}


			// A higher level plays the level-up sound and starts the fade-out. Otherwise the
			// experience is added at once and the display is marked finished.
			if(LV < LV2)
			{
				GARLENOR_tools.SoundPlay("Sound/lvup",false,GameObject.Find("uis"),1);
				nCaseUpdateLevel_Show = 1;

			}else
			{
				GARLENOR_tools.ExperienceNum += int.Parse(GameObject.Find("defen").GetComponent<TextMesh>().text);
				
				ShowLevel();
				ShowLevel_MatchUser();	
				boolUpdateLevel_Show = true;
			}
			break;
		case 1:
			if(levelNum.GetComponent<TextMesh>().color.a>0)
			{
				// Fades out at 5 per second, so about 0.2 s.
				levelNum.GetComponent<TextMesh>().color=new Color(levelNum.GetComponent<TextMesh>().color.r,levelNum.GetComponent<TextMesh>().color.g,levelNum.GetComponent<TextMesh>().color.b,levelNum.GetComponent<TextMesh>().color.a-Time.deltaTime*5);
			}else
			{
				levelNum.GetComponent<TextMesh>().color=new Color(levelNum.GetComponent<TextMesh>().color.r,levelNum.GetComponent<TextMesh>().color.g,levelNum.GetComponent<TextMesh>().color.b,0);

				// The experience is added while the number is invisible, so the new level appears
				// as it fades back in.
				GARLENOR_tools.ExperienceNum += int.Parse(GameObject.Find("defen").GetComponent<TextMesh>().text);
				
				ShowLevel();
				ShowLevel_MatchUser();
				// Starts at scale 2.9 for the shrink-in that follows.
				levelNum.transform.localScale=new Vector3(2.9f,2.9f,1);
				nCaseUpdateLevel_Show = 2;
			}
			
			break;

		case 2:
			if(levelNum.GetComponent<TextMesh>().color.a<1)
			{
				// Alpha rises 2.5 per second (about 0.4 s) while scale drops 4.75 per second,
				// taking 2.9 down to about 1.0 before the snap to exactly 1.
				levelNum.GetComponent<TextMesh>().color=new Color(levelNum.GetComponent<TextMesh>().color.r,levelNum.GetComponent<TextMesh>().color.g,levelNum.GetComponent<TextMesh>().color.b,levelNum.GetComponent<TextMesh>().color.a+Time.deltaTime*2.5f);
				levelNum.transform.localScale=levelNum.transform.localScale-new Vector3 (Time.deltaTime*4.75f,Time.deltaTime*4.75f,0);
			}else
			{
				levelNum.GetComponent<TextMesh>().color=new Color(levelNum.GetComponent<TextMesh>().color.r,levelNum.GetComponent<TextMesh>().color.g,levelNum.GetComponent<TextMesh>().color.b,1);
				levelNum.transform.localScale=new Vector3(1,1,1);
				nCaseUpdateLevel_Show = 3;

			}
			
			break;
		case 3:
			break;
			
		}
	}
	
	/// <summary>
	/// Star burst. It fades up to half alpha while growing, then fades out while shrinking.
	/// </summary>
	private void UpdateLevel_Show2()
	{
		GameObject LV_star2=GameObject.Find("LV_star2");
		switch(nCaseUpdateLevel_Show2)
		{
		case 0:
			// Alpha rises 2.5 per second to 0.5 (about 0.2 s) while scale grows 3.4 per second,
			// taking 1 to about 1.68, which is then snapped.
			if(LV_star2.GetComponent<SpriteRenderer>().color.a<0.5f)
			{
				LV_star2.GetComponent<SpriteRenderer>().color=new Color(LV_star2.GetComponent<SpriteRenderer>().color.r,LV_star2.GetComponent<SpriteRenderer>().color.g,LV_star2.GetComponent<SpriteRenderer>().color.b,LV_star2.GetComponent<SpriteRenderer>().color.a+Time.deltaTime*2.5f);
				LV_star2.transform.localScale=LV_star2.transform.localScale+new Vector3 (Time.deltaTime*3.4f,Time.deltaTime*3.4f,0);
			}else
			{
				LV_star2.GetComponent<SpriteRenderer>().color=new Color(LV_star2.GetComponent<SpriteRenderer>().color.r,LV_star2.GetComponent<SpriteRenderer>().color.g,LV_star2.GetComponent<SpriteRenderer>().color.b,0.5f);
				LV_star2.transform.localScale=new Vector3(1.68f,1.68f,1);
				nCaseUpdateLevel_Show2 = 1;			
			}
			
			break;
		case 1:
			// Alpha falls 1 per second (0.5 s) while scale drops 1.36 per second, taking 1.68 back
			// to 1.
			if(LV_star2.GetComponent<SpriteRenderer>().color.a>0)
			{
				LV_star2.GetComponent<SpriteRenderer>().color=new Color(LV_star2.GetComponent<SpriteRenderer>().color.r,LV_star2.GetComponent<SpriteRenderer>().color.g,LV_star2.GetComponent<SpriteRenderer>().color.b,LV_star2.GetComponent<SpriteRenderer>().color.a-Time.deltaTime*1);
				LV_star2.transform.localScale=LV_star2.transform.localScale-new Vector3 (Time.deltaTime*1.36f,Time.deltaTime*1.36f,0);
			}else
			{
				LV_star2.GetComponent<SpriteRenderer>().color=new Color(LV_star2.GetComponent<SpriteRenderer>().color.r,LV_star2.GetComponent<SpriteRenderer>().color.g,LV_star2.GetComponent<SpriteRenderer>().color.b,0);
				LV_star2.transform.localScale=new Vector3(1,1,1);
				nCaseUpdateLevel_Show2 = 2;	
			}
			break;
		case 2:	
			break;
			
		}
	}
	
	/// <summary>
	/// Shine effect: reset, grow in, then fade out. The end of this sequence finishes the whole
	/// level display.
	/// </summary>
	private void UpdateLevel_Show3()
	{
		GameObject shine_LV=GameObject.Find("shine_LV");
		
		switch(nCaseUpdateLevel_Show3)
		{
		case 0:
			GameObject.Find("shine_LV").GetComponent<SpriteRenderer>().color=new Color(GameObject.Find("shine_LV").GetComponent<SpriteRenderer>().color.r,GameObject.Find("shine_LV").GetComponent<SpriteRenderer>().color.g,GameObject.Find("shine_LV").GetComponent<SpriteRenderer>().color.b,0);
			// Starting scale 0.17. Growing 4.15 per second over the 0.2 s fade-in (alpha 5 per
			// second) takes it to 1.0.
			shine_LV.transform.localScale=new Vector3(0.17f,0.17f,1);
			nCaseUpdateLevel_Show3 = 1;	
			break;
			case 1:
			if(shine_LV.GetComponent<SpriteRenderer>().color.a<1)
			{
				shine_LV.GetComponent<SpriteRenderer>().color=new Color(shine_LV.GetComponent<SpriteRenderer>().color.r,shine_LV.GetComponent<SpriteRenderer>().color.g,shine_LV.GetComponent<SpriteRenderer>().color.b,shine_LV.GetComponent<SpriteRenderer>().color.a+Time.deltaTime*5);
				shine_LV.transform.localScale=shine_LV.transform.localScale+new Vector3 (Time.deltaTime*4.15f,Time.deltaTime*4.15f,0);
			}else
			{
				shine_LV.GetComponent<SpriteRenderer>().color=new Color(shine_LV.GetComponent<SpriteRenderer>().color.r,shine_LV.GetComponent<SpriteRenderer>().color.g,shine_LV.GetComponent<SpriteRenderer>().color.b,1);
				shine_LV.transform.localScale=new Vector3(1,1,1);
				nCaseUpdateLevel_Show3 = 2;	
			}
			
			break;
			case 2:
			// Alpha falls 1 per second over 1 s while scale drops 0.83 per second, taking it back
			// to 0.17.
			if(shine_LV.GetComponent<SpriteRenderer>().color.a>0)
			{
				shine_LV.GetComponent<SpriteRenderer>().color=new Color(shine_LV.GetComponent<SpriteRenderer>().color.r,shine_LV.GetComponent<SpriteRenderer>().color.g,shine_LV.GetComponent<SpriteRenderer>().color.b,shine_LV.GetComponent<SpriteRenderer>().color.a-Time.deltaTime*1);
				shine_LV.transform.localScale=shine_LV.transform.localScale-new Vector3 (Time.deltaTime*0.83f,Time.deltaTime*0.83f,0);
			}else
			{
				shine_LV.GetComponent<SpriteRenderer>().color=new Color(shine_LV.GetComponent<SpriteRenderer>().color.r,shine_LV.GetComponent<SpriteRenderer>().color.g,shine_LV.GetComponent<SpriteRenderer>().color.b,0);
				shine_LV.transform.localScale=new Vector3(0.17f,0.17f,1);

				// Marks the level display finished, which stops stage 7 from calling the level
				// animations.
				boolUpdateLevel_Show = true;	

				nCaseUpdateLevel_Show3 = 3;	
			}
			break;
			case 3:	
			break;
			
		}
		
		
	}
	
	/// <summary>
	/// Level-up banner: waits 0.6 s, fades in while rising, holds 0.2 s, then fades out while
	/// growing.
	/// </summary>
	private void UpdateLevel_Show4()
	{
		GameObject level_up=GameObject.Find("level_up");
		
		switch(nCaseUpdateLevel_Show4)
		{
		case -1:
			// Pauses the other level animations in Update until the banner is done.
			nIndexAni_Show4 = 1;
			fTime_Show4 = Time.time;
			
			nCaseUpdateLevel_Show4 = 0;
			break;
			case 0:
			if(Time.time - fTime_Show4>=0.6f)
			{
				GameObject.Find("level_up").GetComponent<SpriteRenderer>().color=new Color(GameObject.Find("level_up").GetComponent<SpriteRenderer>().color.r,GameObject.Find("level_up").GetComponent<SpriteRenderer>().color.g,GameObject.Find("level_up").GetComponent<SpriteRenderer>().color.b,0);
				nCaseUpdateLevel_Show4 = 1;
				
			}
			break;
			case 1:
			if(level_up.GetComponent<SpriteRenderer>().color.a<1)
			{
				// Alpha rises about 3.333 per second (about 0.3 s) while the banner moves up 2.5
				// per second. At full alpha y is pinned to 0.75.
				level_up.GetComponent<SpriteRenderer>().color=new Color(level_up.GetComponent<SpriteRenderer>().color.r,level_up.GetComponent<SpriteRenderer>().color.g,level_up.GetComponent<SpriteRenderer>().color.b,level_up.GetComponent<SpriteRenderer>().color.a+Time.deltaTime*3.333f);
				level_up.transform.position=level_up.transform.position+new Vector3 (0,Time.deltaTime*2.5f,0);
				
			}else
			{
				level_up.GetComponent<SpriteRenderer>().color=new Color(level_up.GetComponent<SpriteRenderer>().color.r,level_up.GetComponent<SpriteRenderer>().color.g,level_up.GetComponent<SpriteRenderer>().color.b,1);
				fTime_Show4 = Time.time;
				level_up.transform.position=new Vector3 (level_up.transform.position.x,0.75f,level_up.transform.position.z);
				nCaseUpdateLevel_Show4 = 2;
			}
			break;
			
			case 2:
			if(Time.time - fTime_Show4>=0.2f)
			{
				nCaseUpdateLevel_Show4 = 3;
			}
			break;
			
			case 3:
			if(level_up.GetComponent<SpriteRenderer>().color.a>0)
			{
				// Alpha falls about 1.667 per second (about 0.6 s) while scale grows at the same
				// rate. At the end scale is set to 2 and the other animations resume.
				level_up.GetComponent<SpriteRenderer>().color=new Color(level_up.GetComponent<SpriteRenderer>().color.r,level_up.GetComponent<SpriteRenderer>().color.g,level_up.GetComponent<SpriteRenderer>().color.b,level_up.GetComponent<SpriteRenderer>().color.a-Time.deltaTime*1.667f);
				level_up.transform.localScale=level_up.transform.localScale+new Vector3 (Time.deltaTime*1.667f,Time.deltaTime*1.667f,0);
				
			}else
			{
				level_up.GetComponent<SpriteRenderer>().color=new Color(level_up.GetComponent<SpriteRenderer>().color.r,level_up.GetComponent<SpriteRenderer>().color.g,level_up.GetComponent<SpriteRenderer>().color.b,0);
				level_up.transform.localScale=new Vector3(2,2,1);
				nCaseUpdateLevel_Show4 = 4;
				nIndexAni_Show4 = 0;
			}
			
			break;
			
			case 4:
			break;
			
		}
		
		
	}
	
	/// <summary>
	/// 0 means the request is still to be sent, 1 means waiting. fTimeCountvsFriend is the timeout
	/// in seconds.
	/// </summary>
	private int nCasevsFriend = 0;
	private float fTimeCountvsFriend = 15;
	private bool boolvsFriend = true;
	private WWW wwwvsFriend;
	private float nTimevsFriend;
	private JsonData jd_vsFriend = null;
	private int nIndexvsFriend = 0;
	private int mResult = 0;
	
	/// <summary>
	/// Sends the head-to-head result once and then polls it on each call. A timeout, an error or a
	/// completed response all clear boolvsFriend, so Update stops calling; nothing is retried.
	/// </summary>
	private void vsFriend(int nResult,int nIndexVs2)
	{
		switch(nCasevsFriend)
		{
		case 0:
			// Query holds the user ID, friendId set to the opponent, the result, and the source
			// flag.
			wwwvsFriend = new WWW(GARLENOR_tools.allStrWWW+GARLENOR_tools.urlvsFriend+GARLENOR_tools.userID+"&friendId="+GARLENOR_tools.matchUserID+"&result="+nResult+"&source="+nIndexVs2);
			Debug.Log ("wwwvsFriend.url==00=="+wwwvsFriend.url);
			// Time.fixedTime is used as the request start time for the 15 s timeout.
			nTimevsFriend = Time.fixedTime;
			nCasevsFriend = 1;
			
			break;
		case 1:
			
			// The timeout is checked before the WWW state, so a response that arrives after 15 s
			// is not read.
			if(Time.fixedTime - nTimevsFriend >  fTimeCountvsFriend)
			{
				nCasevsFriend = 0;
				boolvsFriend = false;
				if(failedDialogObj == null)
				{
					failedDialogObj =(GameObject)Instantiate(Resources.Load("failedDialog"));
				}
				break;
			}
			
			
			if(wwwvsFriend.error != null)
			{
				nCasevsFriend = 0;
				boolvsFriend = false;
				if(failedDialogObj == null)
				{
					failedDialogObj =(GameObject)Instantiate(Resources.Load("failedDialog"));
				}
				
			}else if(wwwvsFriend.isDone)
			{
				string  strServerList_vsFriend = wwwvsFriend.text;
				// The response is parsed and stored. Only the log uses its text here.
				jd_vsFriend = JsonMapper.ToObject<JsonData>(strServerList_vsFriend);
				Debug.Log ("strServerList==GonggaoList===="+strServerList_vsFriend);
				boolvsFriend = false;
				nCasevsFriend = 0;
				
			}
			break;
		}
	}
	
	private int nCasevsFriend2 = 0;
	private float fTimeCountvsFriend2 = 15;
	private bool boolvsFriend2 = true;
	private WWW wwwvsFriend2;
	private float nTimevsFriend2;
	private JsonData jd_vsFriend2 = null;
	
	/// <summary>
	/// Same flow as vsFriend with the two IDs swapped, so the opponent's result is reported against
	/// the player.
	/// </summary>
	private void vsFriend2(int nResult,int nIndexVs2)
	{
		switch(nCasevsFriend2)
		{
		case 0:
			wwwvsFriend2 = new WWW(GARLENOR_tools.allStrWWW+GARLENOR_tools.urlvsFriend+GARLENOR_tools.matchUserID+"&friendId="+GARLENOR_tools.userID+"&result="+nResult+"&source="+nIndexVs2);
			Debug.Log ("wwwvsFriend2.url===="+wwwvsFriend2.url);
			nTimevsFriend2 = Time.fixedTime;
			nCasevsFriend2 = 1;
			
			break;
		case 1:
			
			if(Time.fixedTime - nTimevsFriend2 >  fTimeCountvsFriend2)
			{
				nCasevsFriend2 = 0;
				boolvsFriend2 = false;
				if(failedDialogObj == null)
				{
					failedDialogObj =(GameObject)Instantiate(Resources.Load("failedDialog"));
				}
				break;
			}
			
			
			if(wwwvsFriend2.error != null)
			{
				nCasevsFriend2 = 0;
				boolvsFriend2 = false;
				if(failedDialogObj == null)
				{
					failedDialogObj =(GameObject)Instantiate(Resources.Load("failedDialog"));
				}
				
			}else if(wwwvsFriend2.isDone)
			{
				string  strServerList_vsFriend2 = wwwvsFriend2.text;
				jd_vsFriend2 = JsonMapper.ToObject<JsonData>(strServerList_vsFriend2);
				Debug.Log ("strServerList==GonggaoList===="+strServerList_vsFriend2);
				boolvsFriend2 = false;
				nCasevsFriend2 = 0;
				
			}
			break;
		}
	}

	private int nCaseGetFriendsMSG = 0;
	private float fTimeCountGetFriendsMSG = 15;
	private WWW wwwGetFriendsMSG;
	private float nTimeGetFriendsMSG;
	private JsonData[] jd_GetFriendsMSG = null;
	
	/// <summary>
	/// Downloads the friends list once and moves to nextCase when finished, whether it succeeded or
	/// not. The loading dialog is shown while waiting and removed on every exit.
	/// </summary>
	private void GetFriendsMSG(int nextCase)
	{
		switch(nCaseGetFriendsMSG)
		{
		case 0:
			wwwGetFriendsMSG = new WWW(GARLENOR_tools.allStrWWW+GARLENOR_tools.urlGetFriendsMSG	+GARLENOR_tools.userID);
			Debug.Log ("wwwGetFriendsMSG.url===="+wwwGetFriendsMSG.url);
			// Created only if absent. After a successful AddFriend the loading dialog is still
			// present and is reused here.
			if(loadingDialogObj == null)
			{
				loadingDialogObj = (GameObject)Instantiate(Resources.Load("loading"));
			}
			nTimeGetFriendsMSG = Time.fixedTime;
			nCaseGetFriendsMSG = 1;
			
			break;
		case 1:
			
			if(Time.fixedTime - nTimeGetFriendsMSG >  fTimeCountGetFriendsMSG)
			{
				nCaseGetFriendsMSG = 0;
				nCase = nextCase;
				if(loadingDialogObj != null)
				{
					Destroy(loadingDialogObj);
				}
				if(failedDialogObj == null)
				{
					failedDialogObj =(GameObject)Instantiate(Resources.Load("failedDialog"));
				}
				break;
			}
			
			
			if(wwwGetFriendsMSG.error != null)
			{
				nCaseGetFriendsMSG = 0;
				nCase = nextCase;
				if(loadingDialogObj != null)
				{
					Destroy(loadingDialogObj);
				}
				if(failedDialogObj == null)
				{
					failedDialogObj =(GameObject)Instantiate(Resources.Load("failedDialog"));
				}
				
			}else if(wwwGetFriendsMSG.isDone)
			{
				string  strServerList_GetFriendsMSG = wwwGetFriendsMSG.text;
				// Expects a top-level JSON array with one object per friend.
				jd_GetFriendsMSG = JsonMapper.ToObject<JsonData[]>(strServerList_GetFriendsMSG);
				Debug.Log ("strServerList==GonggaoList===="+strServerList_GetFriendsMSG);
				
				if(loadingDialogObj != null)
				{
					Destroy(loadingDialogObj);
				}
				
				// The cached list is replaced, not merged. An empty array leaves it empty.
				GARLENOR_tools.allFriendsList = new List<GARLENOR_FriendsData>();

				if(jd_GetFriendsMSG.Length > 0)
				{
					GARLENOR_FriendsData sfd = new GARLENOR_FriendsData ();
					for(int i=0;i<jd_GetFriendsMSG.Length;i++)
					{
						sfd = new GARLENOR_FriendsData();
						// userId is copied as is. Every other field falls back to a default when
						// null or empty: "0" for numbers and empty text for the nickname.
						sfd.userID = jd_GetFriendsMSG [i] ["userId"].ToString ();
						
						if(jd_GetFriendsMSG [i] ["nickname"] == null || jd_GetFriendsMSG [i] ["nickname"].ToString().Equals(string.Empty))
						{
							sfd.fNickName = string.Empty;
						}else
						{
							sfd.fNickName = jd_GetFriendsMSG [i] ["nickname"].ToString ();
						}
						if(jd_GetFriendsMSG [i] ["gold"] == null || jd_GetFriendsMSG [i] ["gold"].ToString().Equals(string.Empty))
						{
							sfd.fGold = "0";
						}else
						{
							sfd.fGold = jd_GetFriendsMSG [i] ["gold"].ToString ();
						}
						
						if(jd_GetFriendsMSG [i] ["headID"] == null || jd_GetFriendsMSG [i] ["headID"].ToString().Equals(string.Empty))
						{
							sfd.fHeadID = "0";
						}else
						{
							sfd.fHeadID = jd_GetFriendsMSG [i] ["headID"].ToString ();
						}
						
						if(jd_GetFriendsMSG [i] ["isNew"] == null || jd_GetFriendsMSG [i] ["isNew"].ToString().Equals(string.Empty))
						{
							sfd.fIsNew = "0";
						}else
						{
							sfd.fIsNew = jd_GetFriendsMSG [i] ["isNew"].ToString ();
						}
						
						if(jd_GetFriendsMSG [i] ["experience"] == null || jd_GetFriendsMSG [i] ["experience"].ToString().Equals(string.Empty))
						{
							sfd.fTotalExp = "0";
						}else
						{
							sfd.fTotalExp = jd_GetFriendsMSG [i] ["experience"].ToString ();
						}
						
						// The server's draw, lost and win fields become the overall totals. The
						// youdraw, youlost and youwin fields become the record against this
						// player.
						if(jd_GetFriendsMSG [i] ["draw"] == null || jd_GetFriendsMSG [i] ["draw"].ToString().Equals(string.Empty))
						{
							sfd.fTotalDraw = "0";
						}else
						{
							sfd.fTotalDraw = jd_GetFriendsMSG [i] ["draw"].ToString ();
						}
						
						if(jd_GetFriendsMSG [i] ["lost"] == null || jd_GetFriendsMSG [i] ["lost"].ToString().Equals(string.Empty))
						{
							sfd.fTotalLose = "0";
						}else
						{
							sfd.fTotalLose = jd_GetFriendsMSG [i] ["lost"].ToString ();
						}
						
						if(jd_GetFriendsMSG [i] ["win"] == null || jd_GetFriendsMSG [i] ["win"].ToString().Equals(string.Empty))
						{
							sfd.fTotalWin = "0";
						}else
						{
							sfd.fTotalWin = jd_GetFriendsMSG [i] ["win"].ToString ();
						}
						
						if(jd_GetFriendsMSG [i] ["youdraw"] == null || jd_GetFriendsMSG [i] ["youdraw"].ToString().Equals(string.Empty))
						{
							sfd.fYouDraw = "0";
						}else
						{
							sfd.fYouDraw = jd_GetFriendsMSG [i] ["youdraw"].ToString ();
						}
						
						if(jd_GetFriendsMSG [i] ["youlost"] == null || jd_GetFriendsMSG [i] ["youlost"].ToString().Equals(string.Empty))
						{
							sfd.fYouLose = "0";
						}else
						{
							sfd.fYouLose = jd_GetFriendsMSG [i] ["youlost"].ToString ();
						}
						
						if(jd_GetFriendsMSG [i] ["youwin"] == null || jd_GetFriendsMSG [i] ["youwin"].ToString().Equals(string.Empty))
						{
							sfd.fYouWin = "0";
						}else
						{
							sfd.fYouWin = jd_GetFriendsMSG [i] ["youwin"].ToString ();
						}

						GARLENOR_tools.allFriendsList.Add(sfd);	
					}

				}

				nCaseGetFriendsMSG = 0;
				nCase = nextCase;
			}
			break;
		}
	}



	/// <summary>
	/// Cursor index for the buttons: 0 cancel, 1 again, 2 back, 3 add friend. It starts on again.
	/// </summary>
	private int nCaseAnJian=1;
	private int nCaseAddFriend = 0;
	private float fTimeCountAddFriend = 15;
	private WWW wwwAddFriend;
	private float nTimeAddFriend;
	private bool isFirst = true;
	private JsonData jd_AddFriend = null;
	
	/// <summary>
	/// Sends the friend request, showing the loading dialog. Success (errorNo "0") shows the
	/// success dialog and moves to nextCase. Failure, a server error code or a timeout shows the
	/// failure dialog and returns to stage 7.
	/// </summary>
	private void AddFriend(int nextCase)
	{
		
		switch(nCaseAddFriend)
		{
		case 0:

			wwwAddFriend = new WWW(GARLENOR_tools.allStrWWW+GARLENOR_tools.urlAddFriend+GARLENOR_tools.userID+"&friendId="+GARLENOR_tools.matchUserID);
			Debug.Log ("wwwAddFriend.url===="+wwwAddFriend.url);
			if(loadingDialogObj == null)
			{
				loadingDialogObj = (GameObject)Instantiate(Resources.Load("loading"));
			}
			nTimeAddFriend = Time.fixedTime;
			nCaseAddFriend = 1;
			
			break;
		case 1:
			
			if(Time.fixedTime - nTimeAddFriend >  fTimeCountAddFriend)
			{
				nCaseAddFriend = 0;
				nCase = 7;
				if(loadingDialogObj != null)
				{
					Destroy(loadingDialogObj);
				}
				if(addFailTongjiObj == null)
				{
					addFailTongjiObj =(GameObject)Instantiate(Resources.Load("addFailTongji"));
				}
				break;
			}
			
			
			if(wwwAddFriend.error != null)
			{
				nCaseAddFriend = 0;
				nCase = 7;
				if(loadingDialogObj != null)
				{
					Destroy(loadingDialogObj);
				}
				if(addFailTongjiObj == null)
				{
					addFailTongjiObj =(GameObject)Instantiate(Resources.Load("addFailTongji"));
				}
				
			}else if(wwwAddFriend.isDone)
			{
				string  strServerList_AddFriend = wwwAddFriend.text;
				jd_AddFriend = JsonMapper.ToObject<JsonData>(strServerList_AddFriend);
				Debug.Log ("strServerList==GonggaoList===="+strServerList_AddFriend);
				
				// On success the loading dialog is kept so that GetFriendsMSG, the next stage, can
				// reuse it and remove it.
				if(jd_AddFriend["errorNo"].ToString().Equals("0"))
				{
					nCaseAddFriend = 0;
					nCase = nextCase;
					if(addsucessTongjiObj == null)
					{
						addsucessTongjiObj =(GameObject)Instantiate(Resources.Load("addsucessTongji"));
					}
				}else
				{
					nCaseAddFriend = 0;
					nCase = 7;
					if(loadingDialogObj != null)
					{
						Destroy(loadingDialogObj);
					}
					if(addFailTongjiObj == null)
					{
						addFailTongjiObj =(GameObject)Instantiate(Resources.Load("addFailTongji"));
					}
				}
				
			}
			break;
		}
	}



	private int nCaseUpdateExperience = 0;
	private float fTimeCountUpdateExperience = 15;
	private bool boolUpdateExperience = true;
	private WWW wwwUpdateExperience;
	private float nTimeUpdateExperience;
	private JsonData jd_UpdateExperience = null;

	/// <summary>
	/// Reports the player's experience gain once. Any outcome clears boolUpdateExperience, which
	/// also lets the level display in stage 7 start.
	/// </summary>
	private void UpdateExperience(int addExperience)
	{
		switch(nCaseUpdateExperience)
		{
		case 0:
			// The amount goes directly after the URL prefix, followed by the user ID.
			wwwUpdateExperience = new WWW(GARLENOR_tools.allStrWWW+GARLENOR_tools.urlUpdateExperience+addExperience+"&userId="+GARLENOR_tools.userID);
			Debug.Log ("wwwUpdateExperience.url===="+wwwUpdateExperience.url);
			nTimeUpdateExperience = Time.fixedTime;
			nCaseUpdateExperience = 1;
			
			break;
		case 1:
			
			if(Time.fixedTime - nTimeUpdateExperience >  fTimeCountUpdateExperience)
			{
				nCaseUpdateExperience = 0;
				boolUpdateExperience = false;
				if(failedDialogObj == null)
				{
					failedDialogObj =(GameObject)Instantiate(Resources.Load("failedDialog"));
				}
				break;
			}
			
			
			if(wwwUpdateExperience.error != null)
			{
				nCaseUpdateExperience = 0;
				boolUpdateExperience = false;
				if(failedDialogObj == null)
				{
					failedDialogObj =(GameObject)Instantiate(Resources.Load("failedDialog"));
				}
				
			}else if(wwwUpdateExperience.isDone)
			{
				boolUpdateExperience = false;
				string  strServerList_UpdateExperience = wwwUpdateExperience.text;
				jd_UpdateExperience = JsonMapper.ToObject<JsonData>(strServerList_UpdateExperience);
				Debug.Log ("strServerList==GonggaoList===="+strServerList_UpdateExperience);
				nCaseUpdateExperience = 0;
			}
			break;
		}
	}

	private int nCaseUpdateExperience2 = 0;
	private float fTimeCountUpdateExperience2 = 15;
	private bool boolUpdateExperience2 = true;
	private WWW wwwUpdateExperience2;
	private float nTimeUpdateExperience2;
	private JsonData jd_UpdateExperience2 = null;
	
	/// <summary>
	/// Reports the opponent's experience gain against matchUserID. The amount comes from mResult: 5
	/// for a player win, 10 for a draw, 20 for a player loss.
	/// </summary>
	private void UpdateExperience2(int addExperience)
	{
		switch(nCaseUpdateExperience2)
		{
		case 0:
			if(mResult == 1)
			{
				wwwUpdateExperience2 = new WWW(GARLENOR_tools.allStrWWW+GARLENOR_tools.urlUpdateExperience+5+"&userId="+GARLENOR_tools.matchUserID);
			}else if(mResult == 0)
			{
				wwwUpdateExperience2 = new WWW(GARLENOR_tools.allStrWWW+GARLENOR_tools.urlUpdateExperience+10+"&userId="+GARLENOR_tools.matchUserID);
			}else{
				
				wwwUpdateExperience2 = new WWW(GARLENOR_tools.allStrWWW+GARLENOR_tools.urlUpdateExperience+20+"&userId="+GARLENOR_tools.matchUserID);
			}

			Debug.Log ("wwwUpdateExperience2.url===="+wwwUpdateExperience2.url);
			nTimeUpdateExperience2 = Time.fixedTime;
			nCaseUpdateExperience2 = 1;
			
			break;
		case 1:
			
			if(Time.fixedTime - nTimeUpdateExperience2 >  fTimeCountUpdateExperience2)
			{
				nCaseUpdateExperience2 = 0;
				boolUpdateExperience2 = false;
				if(failedDialogObj == null)
				{
					failedDialogObj =(GameObject)Instantiate(Resources.Load("failedDialog"));
				}
				break;
			}
			
			
			if(wwwUpdateExperience2.error != null)
			{
				nCaseUpdateExperience2 = 0;
				boolUpdateExperience2 = false;
				if(failedDialogObj == null)
				{
					failedDialogObj =(GameObject)Instantiate(Resources.Load("failedDialog"));
				}
				
			}else if(wwwUpdateExperience2.isDone)
			{
				boolUpdateExperience2 = false;
				string  strServerList_UpdateExperience2 = wwwUpdateExperience2.text;
				jd_UpdateExperience2 = JsonMapper.ToObject<JsonData>(strServerList_UpdateExperience2);
				Debug.Log ("strServerList==GonggaoList===="+strServerList_UpdateExperience2);
				nCaseUpdateExperience2 = 0;
			}
			break;
		}
	}


	//==============增加分数=============
	private int nCaseAddScore = 0;
	private float fTimeCountAddScore = 15;
	private bool bUpdateAddScore = true;
	private WWW wwwAddScore;
	private float nTimeAddScore;
	private JsonData jd_AddScore = null;
	
	/// <summary>
	/// Reports the match score once. Mode 0 posts to urlAddScore with packageId and mode=dz; other
	/// values post to urlAddScoreMatch with matchId=2. Both send the integer from the defen text.
	/// </summary>
	private void AddScore(int sgOrdz)
	{
		switch(nCaseAddScore)
		{
		case 0:
			if(sgOrdz == 0)
			{
				//==============计入答题模式的分数=======================
				wwwAddScore = new WWW(GARLENOR_tools.allStrWWW+GARLENOR_tools.urlAddScore+GARLENOR_tools.userID+"&packageId="+GARLENOR_tools.questionNormalId+"&addScore="+int.Parse(GameObject.Find("defen").GetComponent<TextMesh>().text)
				                      +"&mode=dz");
				
			}else
			{
				//==============计入闯关模式的分数=======================
				wwwAddScore = new WWW(GARLENOR_tools.allStrWWW+GARLENOR_tools.urlAddScoreMatch+GARLENOR_tools.questionNormalId+"&matchId=2&userId="+GARLENOR_tools.userID+"&score="+int.Parse(GameObject.Find("defen").GetComponent<TextMesh>().text));
			}
			
			Debug.Log (GARLENOR_tools.questionNormalChildId+"====wwwAddScore.url===="+wwwAddScore.url);
			nTimeAddScore = Time.fixedTime;
			nCaseAddScore = 1;
			
			break;
		case 1:
			
			if(Time.fixedTime - nTimeAddScore >  fTimeCountAddScore)
			{
				nCaseAddScore = 0;
				bUpdateAddScore = false;
				if(failedDialogObj == null)
				{
					failedDialogObj =(GameObject)Instantiate(Resources.Load("failedDialog"));
				}
				break;
			}
			
			
			if(wwwAddScore.error != null)
			{
				bUpdateAddScore = false;
				nCaseAddScore = 0;
				if(failedDialogObj == null)
				{
					failedDialogObj =(GameObject)Instantiate(Resources.Load("failedDialog"));
				}
				
			}else if(wwwAddScore.isDone)
			{
				bUpdateAddScore = false;
				string  strServerList_AddScore = wwwAddScore.text;
				Debug.Log ("strServerList==GonggaoList===="+strServerList_AddScore);
				// The response body is only logged. Any outcome clears bUpdateAddScore so Update
				// stops calling.
				nCaseAddScore = 0;
				
			}
			break;
		}
	}

	//==============增加分数=============
	private int nCaseAddScore2 = 0;
	private float fTimeCountAddScore2 = 15;
	private bool bUpdateAddScore2 = true;
	private WWW wwwAddScore2;
	private float nTimeAddScore2;
	private JsonData jd_AddScore2 = null;
	
	/// <summary>
	/// Same as AddScore with matchUserID in place of the player's ID, so the same score is also
	/// posted for the opponent.
	/// </summary>
	private void AddScore2(int sgOrdz)
	{
		switch(nCaseAddScore2)
		{
		case 0:
			if(sgOrdz == 0)
			{
				//==============计入答题模式的分数=======================
				wwwAddScore2 = new WWW(GARLENOR_tools.allStrWWW+GARLENOR_tools.urlAddScore+GARLENOR_tools.matchUserID+"&packageId="+GARLENOR_tools.questionNormalId+"&addScore="+int.Parse(GameObject.Find("defen").GetComponent<TextMesh>().text)
				                      +"&mode=dz");
				
			}else
			{
				//==============计入闯关模式的分数=======================
				wwwAddScore2 = new WWW(GARLENOR_tools.allStrWWW+GARLENOR_tools.urlAddScoreMatch+GARLENOR_tools.questionNormalId+"&matchId=2&userId="+GARLENOR_tools.matchUserID+"&score="+int.Parse(GameObject.Find("defen").GetComponent<TextMesh>().text));
			}
			
			Debug.Log (GARLENOR_tools.questionNormalChildId+"====wwwAddScore2.url===="+wwwAddScore2.url);
			nTimeAddScore2 = Time.fixedTime;
			nCaseAddScore2 = 1;
			
			break;
		case 1:
			
			if(Time.fixedTime - nTimeAddScore2 >  fTimeCountAddScore2)
			{
				nCaseAddScore2 = 0;
				bUpdateAddScore2 = false;
				if(failedDialogObj == null)
				{
					failedDialogObj =(GameObject)Instantiate(Resources.Load("failedDialog"));
				}
				break;
			}
			
			
			if(wwwAddScore2.error != null)
			{
				bUpdateAddScore2 = false;
				nCaseAddScore2 = 0;
				if(failedDialogObj == null)
				{
					failedDialogObj =(GameObject)Instantiate(Resources.Load("failedDialog"));
				}
				
			}else if(wwwAddScore2.isDone)
			{
				bUpdateAddScore2 = false;
				string  strServerList_AddScore2 = wwwAddScore2.text;
				Debug.Log ("strServerList==GonggaoList===="+strServerList_AddScore2);
				nCaseAddScore2 = 0;
				
			}
			break;
		}
	}
	
	//------------------------------------按键动画处理----------------------------------------------
	private bool isLeftKeyDown=false;
	private bool isRightKeyDown=false;
	private bool isUpKeyDown=false;
	private bool isDownKeyDown=false;
	private float preTime=0;
	private int nGameIndex=0;
	/// <summary>
	/// bPlayBack runs the cancel-button bounce. nBackKeyCase is its phase, and fBackKeyTimer counts
	/// frames within the phase.
	/// </summary>
	private bool bPlayBack=false;
	private int nBackKeyCase=0;
	private int fBackKeyTimer=0;
	

	/// <summary>
	/// Runs every frame in stage 7, even while a dialog is shown. Steps are per frame, not per
	/// second, so the speed follows the frame rate.
	/// </summary>
	private void BackKeyClip()
	{
		GameObject objbtn=GameObject.Find("cancel");
		
		GameObject quit_word=GameObject.Find("quit_word");
		if(bPlayBack)
		{
			// The quit label fades in 0.02 alpha per frame (50 frames to full) while moving down
			// 0.01 per frame.
			if(quit_word.GetComponent<SpriteRenderer>().color.a<1)
			{
				Color c=quit_word.GetComponent<SpriteRenderer>().color;
				
				c.a+=0.02f;
				
				if(c.a>1)
				{
					c.a=1;
				}
				quit_word.GetComponent<SpriteRenderer>().color=c;
				
				Vector3 v=quit_word.transform.position;
				v.y-=0.01f;
				quit_word.transform.position=v;
			}
			
			switch(nBackKeyCase)
			{
			case 0:
				// Four squash-and-stretch phases of 5, 5, 15 and 5 frames. x changes by -0.1,
				// +0.31, -0.29 and +0.08, and y by +0.12, -0.34, +0.32 and -0.1. Both sum to about
				// 0, so the button ends near scale 1.
				if(fBackKeyTimer<5)
				{
					Vector3 v=objbtn.transform.localScale;
					
					v.x-=0.02f;
					v.y+=0.024f;
					
					objbtn.transform.localScale=v;
					fBackKeyTimer++;
					
				}else
				{
					nBackKeyCase=1;
					fBackKeyTimer=0;
				}
				break;
			case 1:
				if(fBackKeyTimer<5)
				{
					Vector3 v=objbtn.transform.localScale;
					
					v.x+=0.062f;
					v.y-=0.068f;
					
					objbtn.transform.localScale=v;
					fBackKeyTimer++;
				}else
				{
					nBackKeyCase=2;
					fBackKeyTimer=0;
				}
				break;
			case 2:
				if(fBackKeyTimer<15)
				{
					Vector3 v=objbtn.transform.localScale;
					
					v.x-=0.019333333f;
					v.y+=0.021333333f;
					
					objbtn.transform.localScale=v;
					fBackKeyTimer++;
				}else
				{
					nBackKeyCase=3;
					fBackKeyTimer=0;
				}
				break;
			case 3:
				if(fBackKeyTimer<5)
				{
					Vector3 v=objbtn.transform.localScale;
					
					v.x+=0.015999999f;
					v.y-=0.02f;
					
					objbtn.transform.localScale=v;
					fBackKeyTimer++;
				}else
				{
					// Phase 3 ends the animation. nBackKeyCase stays at 3 until UpdateNCase resets
					// it.
					bPlayBack=false;
					
				}
				break;
			}
		}else
		{
			// While not animating, the cancel button is held at scale 1. The quit label is hidden
			// and parked at y 2.75 unless the cursor is on cancel.
			objbtn.transform.localScale=new Vector3(1.0f,1.0f,1.0f);
			//去掉back按钮
			if(nCaseAnJian !=0)
			{
				Color c=quit_word.GetComponent<SpriteRenderer>().color;
				
				c.a=0;
				
				
				quit_word.GetComponent<SpriteRenderer>().color=c;
				
				Vector3 v=quit_word.transform.position;
				v.y=2.75f;
				quit_word.transform.position=v;
			}else
			{
				Color c=quit_word.GetComponent<SpriteRenderer>().color;
				
				c.a=1;
				
				
				quit_word.GetComponent<SpriteRenderer>().color=c;
			}
		}
	}
	
	/// <summary>
	/// Fades a sprite in at 2 alpha per second while shrinking it 4 per second. When fully opaque
	/// it snaps alpha and scale to 1 and sets nCase to index.
	/// </summary>
	private void PlayAnimAlpha_Title(GameObject go,int index)
	{
		if(go.GetComponent<SpriteRenderer>().color.a<1)
		{

			go.GetComponent<SpriteRenderer>().color=new Color(go.GetComponent<SpriteRenderer>().color.r,go.GetComponent<SpriteRenderer>().color.g,go.GetComponent<SpriteRenderer>().color.b,go.GetComponent<SpriteRenderer>().color.a+Time.deltaTime*2);
			go.transform.localScale=new Vector3(go.transform.localScale.x-Time.deltaTime*4,go.transform.localScale.y-Time.deltaTime*4,go.transform.localScale.z);
		}else
		{

			go.GetComponent<SpriteRenderer>().color=new Color(go.GetComponent<SpriteRenderer>().color.r,go.GetComponent<SpriteRenderer>().color.g,go.GetComponent<SpriteRenderer>().color.b,1);
			go.transform.localScale=new Vector3(1,1,1);
			nCase=index;
		}
	}
	
	/// <summary>
	/// Same fade for a TextMesh without the scaling: about 0.5 s from alpha 0, then nCase is set to
	/// index.
	/// </summary>
	private void PlayAnimAlpha(GameObject go,int index)
	{
		if(go.GetComponent<TextMesh>().color.a<1)
		{
			go.GetComponent<TextMesh>().color=new Color(go.GetComponent<TextMesh>().color.r,go.GetComponent<TextMesh>().color.g,go.GetComponent<TextMesh>().color.b,go.GetComponent<TextMesh>().color.a+Time.deltaTime*2);
		}else
		{
			go.GetComponent<TextMesh>().color=new Color(go.GetComponent<TextMesh>().color.r,go.GetComponent<TextMesh>().color.g,go.GetComponent<TextMesh>().color.b,1);
			nCase=index;
		}
	}

	//=========处理鼠标点击====重新开始和返回按钮点击事件===========
	private GameObject objClick = null;
	
	/// <summary>
	/// Redraws the three buttons every frame and handles button presses. The button under the
	/// cursor gets frame 1, or 3 when it can't be pressed. Other buttons get frame 0, or 2 when
	/// they can't be pressed. The again button can be pressed only while no rematch has been
	/// requested and questionNormalChildId is not empty.
	/// </summary>
	private void CheckAllClick()
	{
		int tempNumRet = 0;

		if (nCaseAnJian == 0) {
			objClick = GameObject.Find ("cancel");
			if(!boolClickAgain && !GARLENOR_tools.questionNormalChildId.Equals(string.Empty))
			{
				GARLENOR_tools.SetAnimFrame_Button(GameObject.Find ("again_normal"),"duizhantongji/again",0);
			}else
			{
				GARLENOR_tools.SetAnimFrame_Button(GameObject.Find ("again_normal"),"duizhantongji/again",2);
			}
			GARLENOR_tools.SetAnimFrame_Button(GameObject.Find ("back_normal"),"duizhantongji/back",0);
			if(!isFriend && !boolClickFriend)
			{
				GARLENOR_tools.SetAnimFrame_Button(GameObject.Find("add_friend_normal"),"duizhantongji/add",0);
				
			}else
			{
				GARLENOR_tools.SetAnimFrame_Button(GameObject.Find("add_friend_normal"),"duizhantongji/add",2);
			}
			
		} else if (nCaseAnJian == 1) {
			objClick = GameObject.Find ("again_normal");
			if(!boolClickAgain && !GARLENOR_tools.questionNormalChildId.Equals(string.Empty))
			{
				GARLENOR_tools.SetAnimFrame_Button(GameObject.Find ("again_normal"),"duizhantongji/again",1);
			}else
			{
				GARLENOR_tools.SetAnimFrame_Button(GameObject.Find ("again_normal"),"duizhantongji/again",3);
			}
			GARLENOR_tools.SetAnimFrame_Button(GameObject.Find ("back_normal"),"duizhantongji/back",0);
			if(!isFriend && !boolClickFriend)
			{
				GARLENOR_tools.SetAnimFrame_Button(GameObject.Find("add_friend_normal"),"duizhantongji/add",0);
				
			}else
			{
				GARLENOR_tools.SetAnimFrame_Button(GameObject.Find("add_friend_normal"),"duizhantongji/add",2);
			}
		} else if (nCaseAnJian == 2) {
			objClick = GameObject.Find ("back_normal");
			if(!boolClickAgain && !GARLENOR_tools.questionNormalChildId.Equals(string.Empty))
			{
				GARLENOR_tools.SetAnimFrame_Button(GameObject.Find ("again_normal"),"duizhantongji/again",0);
			}else
			{
				GARLENOR_tools.SetAnimFrame_Button(GameObject.Find ("again_normal"),"duizhantongji/again",2);
			}
			GARLENOR_tools.SetAnimFrame_Button(GameObject.Find ("back_normal"),"duizhantongji/back",1);
			if(!isFriend && !boolClickFriend)
			{
				GARLENOR_tools.SetAnimFrame_Button(GameObject.Find("add_friend_normal"),"duizhantongji/add",0);
				
			}else
			{
				GARLENOR_tools.SetAnimFrame_Button(GameObject.Find("add_friend_normal"),"duizhantongji/add",2);
			}
			
		} else if (nCaseAnJian == 3) {
			objClick = GameObject.Find ("add_friend_normal");
			if(!boolClickAgain && !GARLENOR_tools.questionNormalChildId.Equals(string.Empty))
			{
				GARLENOR_tools.SetAnimFrame_Button(GameObject.Find ("again_normal"),"duizhantongji/again",0);
			}else
			{
				GARLENOR_tools.SetAnimFrame_Button(GameObject.Find ("again_normal"),"duizhantongji/again",2);
			}
			GARLENOR_tools.SetAnimFrame_Button(GameObject.Find ("back_normal"),"duizhantongji/back",0);
			if(!isFriend && !boolClickFriend)
			{
				GARLENOR_tools.SetAnimFrame_Button(GameObject.Find("add_friend_normal"),"duizhantongji/add",1);
				
			}else
			{
				GARLENOR_tools.SetAnimFrame_Button(GameObject.Find("add_friend_normal"),"duizhantongji/add",3);
			}
		}
		// Each button is checked with IsUpBtn against the cursor's object. Only a return value of
		// 2 is acted on.
		tempNumRet = GARLENOR_tools.IsUpBtn (GameObject.Find ("cancel"), objClick);
				
		if(tempNumRet != 0)
		{
			//============退到的场景========
			if(tempNumRet ==2)
			{
				mGARLENOR_ServerControl_All.SendMsg(21010,(GARLENOR_tools.userID+"0"));
				if(GARLENOR_tools.questionNormalChildId.Equals(string.Empty))
				{
					GARLENOR_tools.nameCurentScene = "FW_RealMatchScene";
					Application.LoadLevel("FW_RealMatchScene");
				}else{
					GARLENOR_tools.nameCurentScene = "FW_ChoiceChildPacketTypeScene";
					Application.LoadLevel("FW_ChoiceChildPacketTypeScene");
				}
				
			}
		}
		tempNumRet = GARLENOR_tools.IsUpBtn (GameObject.Find("again_normal"), objClick);
		if(tempNumRet != 0 && tempNumRet == 2)
		{
			// A rematch can be requested once. Against a person, the countdown dialog is shown and
			// message 21004 is sent.
			if(!boolClickAgain && !GARLENOR_tools.questionNormalChildId.Equals(string.Empty))
			{
				if(GARLENOR_tools.isAI == false)
				{
					if(yaoqingdaojishiDialog == null)
					{
						
						yaoqingdaojishiDialog = (GameObject)Instantiate(Resources.Load("yaoqingdaojishi",typeof(GameObject)));
					}
					//===== 请求发起对战邀请========
					mGARLENOR_ServerControl_All.SendMsg(21004);
					boolClickAgain = true;
				}else{
					
					if(yaoqingdaojishiDialog == null)
					{
						yaoqingdaojishiDialog = (GameObject)Instantiate(Resources.Load("yaoqingdaojishi",typeof(GameObject)));
					}
					boolClickAgain = true;

					// Against the AI, Random.Range(0,100) gives 0 to 99, so 20 of the 100 values
					// (20%) lead to a refusal and the rest to an acceptance.
					int _temp_agree = UnityEngine.Random.Range(0,100);
					if(_temp_agree < 20)
					{
						statusOK_AI = 0;
					}else
					{
						statusOK_AI = 1;
					}

					// With integer arguments the upper bound is exclusive, so the reply comes
					// after 1, 2, 3 or 4 seconds.
					int _temp_yz = UnityEngine.Random.Range(1,5);
					waitCountTime_AI = _temp_yz;
					beginWaitTime_AI = Time.time;

				}
			}
		}
		tempNumRet = GARLENOR_tools.IsUpBtn (GameObject.Find ("back_normal"), objClick);
		if(tempNumRet != 0 && tempNumRet == 2)
		{
			mGARLENOR_ServerControl_All.SendMsg(21010,(GARLENOR_tools.userID+"0"));
			if(GARLENOR_tools.questionNormalChildId.Equals(string.Empty))
			{
				GARLENOR_tools.nameCurentScene = "FW_RealMatchScene";
				Application.LoadLevel("FW_RealMatchScene");
			}else{
				GARLENOR_tools.nameCurentScene = "FW_ChoiceChildPacketTypeScene";
				Application.LoadLevel("FW_ChoiceChildPacketTypeScene");
			}
			
		}

		tempNumRet = GARLENOR_tools.IsUpBtn (GameObject.Find("add_friend_normal"), objClick);
		if(tempNumRet != 0 && tempNumRet == 2)
		{
			// Only possible while the opponent is not a friend and no request has been made. It
			// starts stage 8 on the next frame.
			if(!isFriend && !boolClickFriend) // 加过了就不能添加了
			{
				boolClickFriend = true;
				nCase = 8;
				
			}
		}
	}
	
	/// <summary>
	/// Keeps the cursor on a button that can be pressed. Cancel (0) moves to again (1), again moves
	/// to back (2) once it can't be pressed, and add friend (3) moves to back once it can't be
	/// pressed.
	/// </summary>
	public void CheckGameIndexAndUpdate()
	{
		
		if(nCaseAnJian==0)
		{
			
			nCaseAnJian=1;
			UpdateCursorPosition();
		}
		
		if(!boolClickAgain && !GARLENOR_tools.questionNormalChildId.Equals(string.Empty))
		{
			
		}else{
			if(nCaseAnJian==1)
			{
				nCaseAnJian=2;
				UpdateCursorPosition();
			}
		}

		if(!isFriend && !boolClickFriend)
		{
			
		}else
		{
			if(nCaseAnJian==3)
			{
				nCaseAnJian=2;
				UpdateCursorPosition();
			}
		}

		
	}

	/// <summary>
	/// Moves the cursor on a left or right key. The layout depends on which buttons can still be
	/// pressed. With both again and add friend available, right cycles 1, 2, 3, 1 and left the
	/// reverse. With only add friend, it toggles 2 and 3. With only again, it toggles 1 and 2. With
	/// neither, it stays on 2. Up and down only redraw.
	/// </summary>
	public void UpdateNCase()
	{

		if(!boolClickAgain && !GARLENOR_tools.questionNormalChildId.Equals(string.Empty) && !isFriend && !boolClickFriend)
		{
			
			if(isLeftKeyDown)
			{
				if(nCaseAnJian==0)
				{
					
				}else if(nCaseAnJian==1)
				{
					nCaseAnJian=3;
				}else
				{
					nCaseAnJian=nCaseAnJian-1;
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
				if(nCaseAnJian==0)
				{
					
				}else if(nCaseAnJian==3)
				{
					nCaseAnJian=1;
				}else
				{
					nCaseAnJian=nCaseAnJian+1;
				}
				UpdateCursorPosition();
				
			}
			
			
			if(isDownKeyDown)
			{
				UpdateCursorPosition();
			}
		}else if(!isFriend && !boolClickFriend) 
		{
			
			if(isLeftKeyDown)
			{
				if(nCaseAnJian==0)
				{
					
				}else if(nCaseAnJian==2)
				{
					nCaseAnJian=3;
				}else
				{
					nCaseAnJian=2;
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
				if(nCaseAnJian==0)
				{
					
				}
				else if(nCaseAnJian==2)
				{
					nCaseAnJian=3;
				}else
				{
					nCaseAnJian=2;
				}
				UpdateCursorPosition();
				
			}
			
			
			if(isDownKeyDown)
			{
				UpdateCursorPosition();
			}
		}else if(!boolClickAgain && !GARLENOR_tools.questionNormalChildId.Equals(string.Empty)) 
		{
			
			if(isLeftKeyDown)
			{
				if(nCaseAnJian==0)
				{
					
				}else if(nCaseAnJian==2)
				{
					nCaseAnJian=1;
				}else
				{
					nCaseAnJian=2;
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
				if(nCaseAnJian==0)
				{
					
				}
				else if(nCaseAnJian==2)
				{
					nCaseAnJian=1;
				}else
				{
					nCaseAnJian=2;
				}
				UpdateCursorPosition();
				
			}
			
			
			if(isDownKeyDown)
			{
				UpdateCursorPosition();
			}
		}else
		{
			
			if(isLeftKeyDown)
			{
				if(nCaseAnJian==0)
				{
					
				}else
				{
					nCaseAnJian=2;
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
				if(nCaseAnJian==0)
				{
					
				}
				else
				{
					nCaseAnJian=2;
				}
				UpdateCursorPosition();
				
			}
			
			
			if(isDownKeyDown)
			{
				UpdateCursorPosition();
			}
		}
		
		
		
		
		// Reaching the cancel slot starts the bounce animation from phase 0, unless it is already
		// playing.
		if(nCaseAnJian==0 && (bPlayBack==false))
		{
			bPlayBack=true;
			nBackKeyCase=0;
			fBackKeyTimer=0;
		}
	}
	
	/// <summary>
	/// Indexes 0 to 10 all lead to the same AllNoBeChoose call. Any other value only writes the log
	/// line.
	/// </summary>
	public void UpdateCursorPosition()
	{ 
		
		Debug.Log("UpdateCursorPosition============"+nCaseAnJian);
		switch(nCaseAnJian)
		{
			
		case 0:
			AllNoBeChoose();
			
			break;
		case 1:
			AllNoBeChoose();
			
			break;
			
		case 2:
			AllNoBeChoose();
			
			break;
		case 3:
			AllNoBeChoose();
			
			break;
		case 4:
			AllNoBeChoose();
			
			break;
		case 5:
			AllNoBeChoose();
			
			break;
		case 6:
			AllNoBeChoose();
			
			break;
		case 7:
			AllNoBeChoose();
			
			break;
		case 8:
			AllNoBeChoose();
			
			break;
		case 9:
			AllNoBeChoose();
			
			break;
		case 10:
			AllNoBeChoose();
			
			break;
			
		}
	}
	
	/// <summary>
	/// Reacts to the release of one arrow key per frame, checked in the order left, right, up,
	/// down. It sets the matching flag, records the time, moves the cursor and plays the move
	/// sound.
	/// </summary>
	public void SetKeyDown()
	{
		
		if(Input.GetKeyUp(KeyCode.LeftArrow))
		{
			isLeftKeyDown=true;
			isRightKeyDown=false;
			isUpKeyDown=false;
			isDownKeyDown=false;
			preTime=Time.fixedTime;
			UpdateNCase();
			GARLENOR_tools.SoundPlay("Sound/move",false,GameObject.Find("uis"),1);
		}else if(Input.GetKeyUp(KeyCode.RightArrow))
		{
			isLeftKeyDown=false;
			isRightKeyDown=true;
			isUpKeyDown=false;
			isDownKeyDown=false;
			preTime=Time.fixedTime;
			UpdateNCase();
			GARLENOR_tools.SoundPlay("Sound/move",false,GameObject.Find("uis"),1);
		}else if(Input.GetKeyUp(KeyCode.UpArrow))
		{
			isLeftKeyDown=false;
			isRightKeyDown=false;
			isUpKeyDown=true;
			isDownKeyDown=false;
			preTime=Time.fixedTime;
			UpdateNCase();
			GARLENOR_tools.SoundPlay("Sound/move",false,GameObject.Find("uis"),1);
		}else if(Input.GetKeyUp(KeyCode.DownArrow))
		{
			isLeftKeyDown=false;
			isRightKeyDown=false;
			isUpKeyDown=false;
			isDownKeyDown=true;
			preTime=Time.fixedTime;
			UpdateNCase();
			GARLENOR_tools.SoundPlay("Sound/move",false,GameObject.Find("uis"),1);
		}
	}
	
	private void AllNoBeChoose()
	{
    }
	
	
}

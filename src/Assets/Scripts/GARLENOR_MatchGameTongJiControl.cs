/*
 * Drives the match result screen as a frame-by-frame state machine held in nCase. Start loads the
 * player's head, name, gold and level bar. Update then moves through these steps: case 0 posts the
 * score and reads back the new, best and rank values; case 1 animates the title; case 5 fills in
 * the labels; case 2 and case 3 show the new-record mark and the shrinking text effect; case 4
 * waits on arrow keys and button clicks to leave the scene. The static answer counts decide
 * throughout whether the run is shown as finished (a time and a rank) or unfinished (an
 * answered/total count).
 */
using UnityEngine;
using LitJson;
using System;

public class GARLENOR_MatchGameTongJiControl : MonoBehaviour
{
    /// <summary>
    /// Step of the Update state machine; it starts at 0 and runs in the order 0, 1, 5, 2, then 3 or
    /// 4, and ends on 4.
    /// </summary>
    private int nCase; //当前状态
    /// <summary>
    /// Shared with reConnect through a ref and with the rank request, so that at most one failure
    /// dialog is created while this field still holds it.
    /// </summary>
    GameObject failedDialogObj;
    GameObject loadingDialogObj;
	/// <summary>
	/// Filled in from outside this class before the scene loads; numAnswer &lt; numAnswerTotal
	/// marks an unfinished run everywhere in this class.
	/// </summary>
	public static int numAnswerTotal;
	public static int numAnswer;
	public static float nTimeAnswer;

    /// <summary>
    /// Sub-step of the title animation in UpdateLevel_Show4; -1 means it has not started yet.
    /// </summary>
    private int nCaseUpdateLevel_Show4 = -1;
    /// <summary>
    /// Seconds, measured with Time.fixedTime, before a pending rank request counts as failed.
    /// </summary>
    float fTimeCountGetRankByMatchPackage = 15f;

    /// <summary>
    /// Strings copied from the "new", "best" and "rank" fields of the server reply; they stay null
    /// until case 0 completes, and cases 2 and 5 depend on that.
    /// </summary>
    string result_new;
    string result_best;
    string result_rank;
	
	GARLENOR_ServerControl_All mGARLENOR_ServerControl_All;
	
	bool isFirst = true; //是否是第一进入
	
	float fTime0;
	
    // Use this for initialization
    void Start()
    {
		// The server control has to be fetched before InitDatas and before the first Update,
		// because Update calls it on every frame.
		mGARLENOR_ServerControl_All=GARLENOR_tools.GetInstance();
		
        InitDatas();
    }


    // Update is called once per frame
    void Update()
    {
		// The network peer is serviced on every frame, even while a dialog is open.
		if(mGARLENOR_ServerControl_All!=null && mGARLENOR_ServerControl_All.peer!=null)
			mGARLENOR_ServerControl_All.peer.Service();
		
        // nCase is never negative in this class, so reConnect runs on every frame.
        if (nCase >= 0)
		{
			mGARLENOR_ServerControl_All.reConnect(ref mGARLENOR_ServerControl_All,ref failedDialogObj);
		}
		
		// Releasing Escape while no dialog is shown returns to FW_RealMatchScene, and the return
		// skips the state machine for that frame.
		if(GARLENOR_tools.boolDialog_Show())
		{
		}
		else
		if(Input.GetKeyUp(KeyCode.Escape))
		{
			GARLENOR_tools.nameCurentScene = "FW_RealMatchScene";
			Application.LoadLevel("FW_RealMatchScene");
			return;
		}
		
		switch (nCase)
		{
			case 0:
				// An unfinished run posts 100000 as its score; this overwrites the static time, so
				// cases 5 and 132 then see it as the "no result" value.
				if(numAnswer<numAnswerTotal)
				{
					nTimeAnswer = 100000;
				}
				GetRankByMatchPackage(nTimeAnswer,1);
				break;
			case 1:
				// Plays the title_result animation, then jumps to case 5.
				UpdateLevel_Show4(GameObject.Find("title_result"),5);
				break;
			case 2:
				// A "0" in the new field means there is no new record, so the text effect is
				// skipped and the code goes straight to waiting for input.
				if(result_new.Equals("0"))
				{
					nCase = 4;
				}
				else
				{
					// Scaling new_rec to 2 is what makes ShowFont shrink it (and reveal it) before
					// it handles PaiMing_Label.
					GameObject.Find("new_rec").transform.localScale = new Vector3(2,2,2);
					nCase = 3;
				}
				break;
			case 3:
				// Runs the shrinking text effect, then moves to case 4.
				ShowFont(4);
				break;
			case 4://等待控制按键
				// Input is ignored while a dialog is open.
				if(GARLENOR_tools.boolDialog_Show()) {}
				else
				{
					CheckAllClick();
					CheckGameIndexAndUpdate();
					
					SetKeyDown();
				}
				break;
			case 5:
				// Formats the best time, read as seconds, as hh:mm:ss; it runs for one frame only
				// and then goes to case 2.
				GameObject.Find("green1").renderer.enabled = false;
				string strMaxQ_hh,strMaxQ_mm,strMaxQ_ss;
				// Worked example: best "3725.5" gives hh = 3725/3600 = 1, written as "01", and mm
				// = 125/60 = 2, written as "02".
				if((int)(float.Parse(result_best)) / 3600 < 10)
				{
					strMaxQ_hh = "0" + (int)(float.Parse(result_best)) / 3600;
				}
				else{
					strMaxQ_hh = ""+ (int)(float.Parse(result_best)) / 3600;
				}
				if((int)(float.Parse(result_best)) % 3600 / 60 < 10)
				{
					strMaxQ_mm = "0" + (int)(float.Parse(result_best)) % 3600 / 60;
				}
				else{
					strMaxQ_mm = "" + (int)(float.Parse(result_best)) % 3600 / 60;
				}
				// Seconds keep their fraction: 3725 % 60 = 5, plus 0.5, gives 5.5, which is padded
				// to "05.5".
				if((int)(float.Parse(result_best)) % 60 + (float.Parse(result_best) - (int)(float.Parse(result_best))) < 10)
				{
					strMaxQ_ss = "0" + ((int)(float.Parse(result_best)) % 60 + (float.Parse(result_best) - (int)(float.Parse(result_best))));
				}
				else{
					strMaxQ_ss = "" + ((int)(float.Parse(result_best)) % 60 + (float.Parse(result_best) - (int)(float.Parse(result_best))));
					
				}
				// Sets the seconds text to a fixed width: "05.5" (4 characters) becomes "05.50",
				// "07" becomes "07.00", and longer text is cut to 5 characters.
				if(strMaxQ_ss.Length>=5)
				{
					strMaxQ_ss = strMaxQ_ss.Substring(0,5);
				}
				else if(strMaxQ_ss.Length==4)
				{
					strMaxQ_ss += "0";
				}
				else if(strMaxQ_ss.Length==2)
				{
					strMaxQ_ss += ".00";
				}
				// A best of 100000 or more is the unfinished-score value, so a placeholder is
				// shown in place of a time.
				if(float.Parse(result_best)>=100000)
				{
					GameObject.Find("MaxQuestion_Label").GetComponent<TextMesh>().text = "无";
				}
				else
				{
					GameObject.Find("MaxQuestion_Label").GetComponent<TextMesh>().text ="" + strMaxQ_hh + ":" + strMaxQ_mm + ":" + strMaxQ_ss;
				}			
				
				string strAnsewr_hh,strAnsewr_mm,strAnsewr_ss;
				// The player's own time is split into hours, minutes and seconds in the same way,
				// but its seconds text is not cut to a fixed width.
				if((int)nTimeAnswer / 3600 < 10)
				{
					strAnsewr_hh = "0" + (int)nTimeAnswer / 3600;
				}
				else{
					strAnsewr_hh = "" + (int)nTimeAnswer / 3600;
				}
				if((int)nTimeAnswer % 3600 / 60 < 10)
				{
					strAnsewr_mm = "0" + (int)nTimeAnswer % 3600 / 60;
				}
				else{
					strAnsewr_mm = "" + (int)nTimeAnswer % 3600 / 60;
				}
				if((int)nTimeAnswer % 60 + (nTimeAnswer - (int)nTimeAnswer) < 10)
				{
					strAnsewr_ss = "0" + ((int)nTimeAnswer % 60 + (nTimeAnswer - (int)nTimeAnswer));
				}
				else{
					strAnsewr_ss = "" + ((int)nTimeAnswer % 60 + (nTimeAnswer - (int)nTimeAnswer));
				}
				
				// An unfinished run hides the rank and shows answered/total at y 0; a finished run
				// shows the rank and the time at y 0.2.
				if(numAnswer<numAnswerTotal)
				{
					GameObject.Find("PaiMing_Label").GetComponent<TextMesh>().text = "";
					GameObject.Find("Question_Label").transform.position = new Vector3(GameObject.Find("Question_Label").transform.position.x,0,GameObject.Find("Question_Label").transform.position.z);
					GameObject.Find("Question_Label").GetComponent<TextMesh>().text = numAnswer + "/" + numAnswerTotal;
				}
				else{
					GameObject.Find("PaiMing_Label").GetComponent<TextMesh>().text = result_rank;
					GameObject.Find("Question_Label").transform.position = new Vector3(GameObject.Find("Question_Label").transform.position.x,0.2f,GameObject.Find("Question_Label").transform.position.z);
					GameObject.Find("Question_Label").GetComponent<TextMesh>().text = "" + strAnsewr_hh + ":" + strAnsewr_mm + ":" + strAnsewr_ss;
				}
				

				nCase = 2;
				break;
				
		}
		
    }

    #region--------------------------------------自定义函数定义-------------------------
    //初始化
    void InitDatas()
    {
		// The board and title frames are chosen by whether the run was finished: frame 1 for an
		// unfinished run, frame 0 for a finished one.
		if(numAnswer<numAnswerTotal)
		{
			GARLENOR_tools.SetAnimFrame_Button(GameObject.Find("xuezhan_board"), "garlenor/matchgame/bg", 1);
			GARLENOR_tools.SetAnimFrame_Button(GameObject.Find("title_result"), "garlenor/matchgame/fight",1);
		}
		else{
			GARLENOR_tools.SetAnimFrame_Button(GameObject.Find("xuezhan_board"), "garlenor/matchgame/bg", 0);
			GARLENOR_tools.SetAnimFrame_Button(GameObject.Find("title_result"), "garlenor/matchgame/fight",0);			
		}
		
        // The loading dialog stays up until the rank request succeeds or fails.
        if (loadingDialogObj == null)
        {
            loadingDialogObj = (GameObject)Instantiate(Resources.Load("loading"));
        }
        //头像
		GARLENOR_tools.SetAnimFrame_Button(GameObject.Find("headImg").gameObject, "PersonHead", int.Parse(GARLENOR_tools.userHeadID));//显示用户头像
		//名字
		if(GARLENOR_tools.userName.Length<=7)
		GameObject.Find("PersonName_Label").GetComponent<TextMesh>().text = GARLENOR_tools.userName;
		else
		GameObject.Find("PersonName_Label").GetComponent<TextMesh>().text = GARLENOR_tools.userName.Substring(0,7) + "..";
		
		//金币
		GameObject.Find("Gold_Label").GetComponent<TextMesh>().text = GARLENOR_tools.userMoney;
		//等级条
		ShowLevel();
		
		// The title starts fully transparent; UpdateLevel_Show4 later fades it in.
		GameObject.Find("title_result").GetComponent<SpriteRenderer>().color = new Color(GameObject.Find("title_result").GetComponent<SpriteRenderer>().color.r, GameObject.Find("title_result").GetComponent<SpriteRenderer>().color.g, GameObject.Find("title_result").GetComponent<SpriteRenderer>().color.b, 0);
		
		// The starting highlight on "again" matches the default nCaseAnJian of 0.
		GARLENOR_tools.SetAnimFrame_Button(GameObject.Find("again_click"), "duizhantongji/again",1);
		GARLENOR_tools.SetAnimFrame_Button(GameObject.Find("back_click"), "duizhantongji/back",0);

		//隐藏潘文字
		GameObject.Find("level_up").renderer.enabled = false;
		// new_rec starts hidden; ShowFont turns its renderer on only when case 2 has enlarged it.
		GameObject.Find("new_rec").renderer.enabled = false;
		GameObject.Find("shine_LV").renderer.enabled = false;
    }
	/// <summary>
	/// Works out the 1-based level from ExperienceNum and the cumulative thresholds in
	/// strLevelTotal, then draws LV_blue as the fraction of the current level's need.
	/// </summary>
	private void ShowLevel()
	{
		int currentLevelNum = 0;
		// Finds the first cumulative threshold that is above the experience. With totals
		// [100,300,600] and 150 experience, i = 1, which becomes level 2 below.
		for(int i=0;i<GARLENOR_LevelExs.strLevelNeed.Length;i++)
		{
			if(GARLENOR_tools.ExperienceNum < GARLENOR_LevelExs.strLevelTotal[i])
			{
				currentLevelNum = i;
				break;
			}
		}
		// Experience at or above the last threshold sets the top level, which is the number of
		// thresholds.
		if(GARLENOR_tools.ExperienceNum >= GARLENOR_LevelExs.strLevelTotal[GARLENOR_LevelExs.strLevelNeed.Length-1])//最高级
		{
			currentLevelNum = GARLENOR_LevelExs.strLevelTotal.Length;
		}
		// Turns the 0-based index into a level number and caps it at the top level.
		if(currentLevelNum<GARLENOR_LevelExs.strLevelTotal.Length)
			currentLevelNum = currentLevelNum+1;
		else
			currentLevelNum = GARLENOR_LevelExs.strLevelTotal.Length;
		
		GameObject.Find("LV_Label").GetComponent<TextMesh>().text = currentLevelNum.ToString();
			Debug.Log(currentLevelNum + "ssssssssssss--==" + GARLENOR_tools.ExperienceNum + "===========" + (((float)(0.75f * ((float)GARLENOR_tools.ExperienceNum/(float)GARLENOR_LevelExs.strLevelNeed[currentLevelNum-1])))));
			// The bar's x scale is the fill fraction, and its x position moves 0.75 for each unit
			// of fraction: -4.25 when empty, -3.5 when full.
			if(currentLevelNum == 1)
			{
				GameObject.Find("LV_blue").transform.localScale = new Vector3((float)GARLENOR_tools.ExperienceNum/(float)GARLENOR_LevelExs.strLevelNeed[currentLevelNum-1],1,1);
				GameObject.Find("LV_blue").transform.position = new Vector3((float)(-4.25f + 0.75 * ((float)GARLENOR_tools.ExperienceNum/(float)GARLENOR_LevelExs.strLevelNeed[currentLevelNum-1])), GameObject.Find("LV_blue").transform.position.y ,GameObject.Find("LV_blue").transform.position.z);
			}
			else if(currentLevelNum == GARLENOR_LevelExs.strLevelTotal.Length)
			{
				// At the top level, a fraction over 1 is clamped to a full bar.
				if(((float)(GARLENOR_tools.ExperienceNum - GARLENOR_LevelExs.strLevelTotal[currentLevelNum-2]))/(float)GARLENOR_LevelExs.strLevelNeed[currentLevelNum-1] > 1)
				{
					GameObject.Find("LV_blue").transform.localScale = new Vector3(1,1,1);
					GameObject.Find("LV_blue").transform.position = new Vector3((float)(-3.5f), GameObject.Find("LV_blue").transform.position.y ,GameObject.Find("LV_blue").transform.position.z);
				}
				else
				{
					GameObject.Find("LV_blue").transform.localScale = new Vector3(((float)(GARLENOR_tools.ExperienceNum - GARLENOR_LevelExs.strLevelTotal[currentLevelNum-2]))/(float)GARLENOR_LevelExs.strLevelNeed[currentLevelNum-1],1,1);
					GameObject.Find("LV_blue").transform.position = new Vector3((float)(-4.25f + 0.75 * ((float)(GARLENOR_tools.ExperienceNum - GARLENOR_LevelExs.strLevelTotal[currentLevelNum-2]))/(float)GARLENOR_LevelExs.strLevelNeed[currentLevelNum-1]), GameObject.Find("LV_blue").transform.position.y ,GameObject.Find("LV_blue").transform.position.z);
					
				}
			}
			else
			{
				// Middle levels measure progress from the previous total. With 150 experience, a
				// previous total of 100 and a need of 200, the fraction is 0.25, giving scale 0.25
				// and x -4.0625.
				GameObject.Find("LV_blue").transform.localScale = new Vector3(((float)(GARLENOR_tools.ExperienceNum - GARLENOR_LevelExs.strLevelTotal[currentLevelNum-2]))/(float)GARLENOR_LevelExs.strLevelNeed[currentLevelNum-1],1,1);
				GameObject.Find("LV_blue").transform.position = new Vector3((float)(-4.25f + 0.75 * ((float)(GARLENOR_tools.ExperienceNum - GARLENOR_LevelExs.strLevelTotal[currentLevelNum-2]))/(float)GARLENOR_LevelExs.strLevelNeed[currentLevelNum-1]), GameObject.Find("LV_blue").transform.position.y ,GameObject.Find("LV_blue").transform.position.z);
			}
	}
    /// <summary>
    /// Fades a sprite in at 2 alpha per second (about 0.5 s). When alpha reaches 1, it stores the
    /// time in fTime0 and jumps nCase to index.
    /// </summary>
    void PlayAnimAlpha(GameObject go, int index)
    {
        if (go.GetComponent<SpriteRenderer>().color.a < 1)
        {
            go.GetComponent<SpriteRenderer>().color = new Color(go.GetComponent<SpriteRenderer>().color.r, go.GetComponent<SpriteRenderer>().color.g, go.GetComponent<SpriteRenderer>().color.b, go.GetComponent<SpriteRenderer>().color.a + Time.deltaTime * 2);
        }
        else
        {
            //添加完毕，跳转
            go.GetComponent<SpriteRenderer>().color = new Color(go.GetComponent<SpriteRenderer>().color.r, go.GetComponent<SpriteRenderer>().color.g, go.GetComponent<SpriteRenderer>().color.b, 1); ;
            fTime0 = Time.time;
            nCase = index;
        }
    }

	
	/// <summary>
	/// Start time of the timed sub-steps in UpdateLevel_Show4.
	/// </summary>
	float fTime_Show4;
	int nIndexAni_Show4;
	//播放升级动画
    private void UpdateLevel_Show4(GameObject obj, int nextCase)
    {
        GameObject go = obj;
        // Moves through at most one sub-step per frame. nCaseUpdateLevel_Show4 is not reset after
        // 4, so any later call goes straight to nextCase.
        switch (nCaseUpdateLevel_Show4)
        {
            case -1:
                nIndexAni_Show4 = 1;
                fTime_Show4 = Time.time;
                nCaseUpdateLevel_Show4 = 0;
                break;
            case 0://显示并放大
                // Elapsed time is never negative, so this sub-step always runs on its first frame.
                if (Time.time - fTime_Show4 >= 0.0)
                {
                    go.GetComponent<SpriteRenderer>().color = new Color(go.GetComponent<SpriteRenderer>().color.r, go.GetComponent<SpriteRenderer>().color.g, go.GetComponent<SpriteRenderer>().color.b, 0);
					if(numAnswer<numAnswerTotal)
					{
					}
					else{
						// Only a finished run gets the double-size title.
						go.transform.localScale = new Vector3(2, 2, 1);
					}
                    nCaseUpdateLevel_Show4 = 1;
                }
                break;
            case 1://平移、变亮
                // Fades in at 5 alpha per second (about 0.2 s) while sliding left 36.5 units per
                // second, which is roughly 7.3 units in total.
                if (go.GetComponent<SpriteRenderer>().color.a < 1)
                {
                    go.GetComponent<SpriteRenderer>().color = new Color(go.GetComponent<SpriteRenderer>().color.r, go.GetComponent<SpriteRenderer>().color.g, go.GetComponent<SpriteRenderer>().color.b, go.GetComponent<SpriteRenderer>().color.a + Time.deltaTime * 5);
                    go.transform.position = go.transform.position + new Vector3(Time.deltaTime * -36.5f, 0, 0);
                }
                else
                {
                    go.GetComponent<SpriteRenderer>().color = new Color(go.GetComponent<SpriteRenderer>().color.r, go.GetComponent<SpriteRenderer>().color.g, go.GetComponent<SpriteRenderer>().color.b, 1);
                    fTime_Show4 = Time.time;
                    // Snaps to full alpha and to x = 0, so the end position does not depend on the
                    // frame rate.
                    go.transform.position = new Vector3(0, go.transform.position.y, go.transform.position.z);
                    nCaseUpdateLevel_Show4 = 2;
                }
                break;
            case 2://等待
                // Holds the title on screen for 0.9 s.
                if (Time.time - fTime_Show4 >= 0.9f)
                {
                    nCaseUpdateLevel_Show4 = 3;
                }
                break;
            case 3://渐隐
                // Fades out at 2 alpha per second, about 0.5 s.
                if (go.GetComponent<SpriteRenderer>().color.a > 0)
                {
                    go.GetComponent<SpriteRenderer>().color = new Color(go.GetComponent<SpriteRenderer>().color.r, go.GetComponent<SpriteRenderer>().color.g, go.GetComponent<SpriteRenderer>().color.b, go.GetComponent<SpriteRenderer>().color.a - Time.deltaTime * 2);
                }
                else
                {
                    go.GetComponent<SpriteRenderer>().color = new Color(go.GetComponent<SpriteRenderer>().color.r, go.GetComponent<SpriteRenderer>().color.g, go.GetComponent<SpriteRenderer>().color.b, 0);
                    nCaseUpdateLevel_Show4 = 4;
                    nIndexAni_Show4 = 0;
                }
                break;
            case 4://完成
                nCase = nextCase;
                break;
        }

    }
	
	
    //显示字效果
    void ShowFont(int nextCase)
    {
        // Each frame shrinks only the first of Question_Label, new_rec and PaiMing_Label that is
        // still larger than 1, and shows it. Once none is larger than 1, it moves to nextCase.
        if (GameObject.Find("Question_Label").transform.localScale.x > 1)
        {
            GameObject.Find("Question_Label").renderer.enabled = true;
            Vector3 xxx = GameObject.Find("Question_Label").transform.localScale;
            // Takes 0.05 off each axis per frame, so a scale of 2 takes about 20 frames.
            xxx.x -= 0.05f;
            xxx.y -= 0.05f;
            xxx.z -= 0.05f;
            // The tick sound plays only on the frame whose scale lands within 0.0001 of 1, and
            // only when sound is turned on.
            if (System.Math.Abs(xxx.x - 1) < 0.0001f)
            {
				if(FW_SettingScript.bSound)
            		GARLENOR_tools.SoundPlay("Sound/num", false,GameObject.Find("uis"),1);
            }
			GameObject.Find("Question_Label").transform.localScale = xxx;
        }
        else if(GameObject.Find("new_rec").transform.localScale.x > 1)
		{	
			GameObject.Find("new_rec").renderer.enabled = true;
            Vector3 yyy = GameObject.Find("new_rec").transform.localScale;
            // Shrinks twice as fast, so the scale of 2 set in case 2 takes about 10 frames.
            yyy.x -= 0.1f;
            yyy.y -= 0.1f;
            yyy.z -= 0.1f;
			GameObject.Find("new_rec").transform.localScale = yyy;
		}
		else if(GameObject.Find("PaiMing_Label").transform.localScale.x > 1)
		{	
			GameObject.Find("PaiMing_Label").renderer.enabled = true;
            Vector3 yyy = GameObject.Find("PaiMing_Label").transform.localScale;
            yyy.x -= 0.1f;
            yyy.y -= 0.1f;
            yyy.z -= 0.1f;
			GameObject.Find("PaiMing_Label").transform.localScale = yyy;
		}
        else
        {
            nCase = nextCase;
        }
    }

    WWW wwwGetRankByMatchPackage;

    //获得个人排名接口GetRankByMatchPackage
    int nCaseGetRankByMatchPackage;
    float nTimeGetRankByMatchPackage;
    JsonData jd_GetRankByMatchPackage;
    /// <summary>
    /// Two-step web request called once per frame from case 0. Step 0 sends the score; step 1 polls
    /// for a timeout, an error or completion. Every exit resets to step 0, so after a failure the
    /// next frame sends the request again.
    /// </summary>
    void GetRankByMatchPackage(float addScore, int nextCase)
    {
        switch (nCaseGetRankByMatchPackage)
        {
            case 0:
                // The score is sent as the float's default string form, for example 100000 for an
                // unfinished run.
                wwwGetRankByMatchPackage = new WWW(GARLENOR_tools.allStrWWW + GARLENOR_tools.urlGetRankByMatchPackage + GARLENOR_tools.userID + "&matchId=" + FW_RealMatchScript.strMacthID + "&packageId=" + FW_RealMatchScript.strMatchPackageID + "&score=" + addScore);
                Debug.Log("wwwGetRankByMatchPackage.url====" + wwwGetRankByMatchPackage.url);
                nTimeGetRankByMatchPackage = Time.fixedTime;
                nCaseGetRankByMatchPackage = 1;
                break;
            case 1:

                // After 15 s without a reply, the loading dialog is replaced with a failure
                // dialog, unless a failure dialog is already showing.
                if (Time.fixedTime - nTimeGetRankByMatchPackage > fTimeCountGetRankByMatchPackage)
                {
                    nCaseGetRankByMatchPackage = 0;

                    if (failedDialogObj == null)
                    {
                        if (loadingDialogObj != null)
                        {
                            Destroy(loadingDialogObj);
                        }
                        failedDialogObj = (GameObject)Instantiate(Resources.Load("failedDialog"));
                    }
                    return;
                }

                // Errors are checked before isDone, so a finished request that has an error takes
                // the failure path.
                if (wwwGetRankByMatchPackage.error != null)
                {
                    nCaseGetRankByMatchPackage = 0;
                    if (failedDialogObj == null)
                    {
                        if (loadingDialogObj != null)
                        {
                            Destroy(loadingDialogObj);
                        }
                        failedDialogObj = (GameObject)Instantiate(Resources.Load("failedDialog"));
                    }
                }
                else if (wwwGetRankByMatchPackage.isDone)
                {
                    // Parses the reply as JSON; new, best and rank are kept as strings and parsed
                    // later by case 5.
                    string strServerList = wwwGetRankByMatchPackage.text;
                    jd_GetRankByMatchPackage = JsonMapper.ToObject<LitJson.JsonData>(strServerList);
                    Debug.Log("strServerList==GonggaoList====" + strServerList);

                    if (loadingDialogObj != null)
                    {
                        Destroy(loadingDialogObj);
                    }
                    result_new = jd_GetRankByMatchPackage["new"].ToString();
                    result_best = jd_GetRankByMatchPackage["best"].ToString();
                    result_rank = jd_GetRankByMatchPackage["rank"].ToString();
                    
                    nCaseGetRankByMatchPackage = 0;
                    nCase = nextCase;
                }
                break;
        }
    }
    //判断引导按键是否按下
    int nCaseAnJian;
    GameObject objClick;
    /// <summary>
    /// Highlights the selected button from nCaseAnJian, then checks both buttons with IsUpBtn
    /// against objClick; only a result of 2 loads a scene.
    /// </summary>
    void CheckAllClick()
    {
        // Only 0 (again) and 1 (back) are handled; no other value changes objClick.
        if (nCaseAnJian == 0)
        {
            objClick = GameObject.Find("again_click");
			GARLENOR_tools.SetAnimFrame_Button(GameObject.Find("again_click"), "duizhantongji/again",1);
			GARLENOR_tools.SetAnimFrame_Button(GameObject.Find("back_click"), "duizhantongji/back",0);
        }
        else if (nCaseAnJian == 1)
        {
            objClick = GameObject.Find("back_click");
			GARLENOR_tools.SetAnimFrame_Button(GameObject.Find("again_click"), "duizhantongji/again",0);
			GARLENOR_tools.SetAnimFrame_Button(GameObject.Find("back_click"), "duizhantongji/back",1);
        }

        int nRemap = 0;
        // "again" replays by loading FW_MatchPlayScene.
        int nXXX = GARLENOR_tools.IsUpBtn(GameObject.Find("again_click"), objClick);
        nRemap = nXXX;
        if (nXXX != 0 && nRemap == 2)
        {
			GARLENOR_tools.nameCurentScene = "FW_MatchPlayScene";
			Application.LoadLevel("FW_MatchPlayScene");
        }
        // "back" returns to FW_RealMatchScene, the same target as Escape.
        nXXX = GARLENOR_tools.IsUpBtn(GameObject.Find("back_click"), objClick);
        nRemap = nXXX;
        if (nXXX != 0 && nRemap == 2)
        {
			GARLENOR_tools.nameCurentScene = "FW_RealMatchScene";
			Application.LoadLevel("FW_RealMatchScene");
        }
    }
	#endregion

    #region--------------------------------------摇杆驱动-------------------------
    
    //只按下，不移动
	bool isLeftKeyDown = false;//上次是否是按下状态
	bool isRightKeyDown = false;//上次是否是按下状态
	bool isUpKeyDown = false;//上次是否是按下状态
	bool isDownKeyDown = false;//上次是否是按下状态
	float preTime;
	int nGameIndex;
	public void CheckGameIndexAndUpdate()
	{			
	}

    //updateNCase
    public void UpdateNCase()
    {
        // Any arrow key switches nCaseAnJian between 0 and 1, because there are only two buttons.
        // SetKeyDown sets exactly one flag, so one key release switches it once.
        if (isLeftKeyDown)
        {
		    if(nCaseAnJian==0)
				nCaseAnJian=1;
			else
				nCaseAnJian=0;
			
            Debug.Log("1111111111nCaseAnJian==" + nCaseAnJian);
            UpdateCursorPosition();
        }
        if (isUpKeyDown)
        {
		    if(nCaseAnJian==0)
				nCaseAnJian=1;
			else
				nCaseAnJian=0;
			
            UpdateCursorPosition();
        }
        if (isRightKeyDown)
        {
		    if(nCaseAnJian==0)
				nCaseAnJian=1;
			else
				nCaseAnJian=0;
			
            UpdateCursorPosition();
        }
        if (isDownKeyDown)
        {
		    if(nCaseAnJian==0)
				nCaseAnJian=1;
			else
				nCaseAnJian=0;
			
            UpdateCursorPosition();
        }
    }

    public void UpdateCursorPosition()
    {
        // Each value from 0 to 10 calls AllNoBeChoose; the button highlight itself is redrawn by
        // CheckAllClick on the next frame.
        Debug.Log("UpdateCursorPosition============" + nCaseAnJian);
        if (nCaseAnJian == 0)
        {
            AllNoBeChoose();
        }
        else if (nCaseAnJian == 1)
        {
            AllNoBeChoose();
        }
        else if (nCaseAnJian == 2)
        {
            AllNoBeChoose();
        }
        else if (nCaseAnJian == 3)
        {
            AllNoBeChoose();
        }
        else if (nCaseAnJian == 4)
        {
            AllNoBeChoose();
        }
        else if (nCaseAnJian == 5)
        {
            AllNoBeChoose();
        }
        else if (nCaseAnJian == 6)
        {
            AllNoBeChoose();
        }
        else if (nCaseAnJian == 7)
        {
            AllNoBeChoose();
        }
        else if (nCaseAnJian == 8)
        {
            AllNoBeChoose();
        }
        else if (nCaseAnJian == 9)
        {
            AllNoBeChoose();
        }
        else if (nCaseAnJian == 10)
        {
            AllNoBeChoose();
        }
    }
    /// <summary>
    /// Acts on key release, not key press. It records which arrow was released and the time,
    /// switches the selection, and plays the move sound.
    /// </summary>
    public void SetKeyDown()
    {
        if (Input.GetKeyUp(KeyCode.LeftArrow))//左键
		{
			isLeftKeyDown = true;
			isRightKeyDown = false;
			isUpKeyDown = false;
			isDownKeyDown = false;
			
			preTime = Time.fixedTime;
			UpdateNCase();
			GARLENOR_tools.SoundPlay("Sound/move", false, GameObject.Find("UI"),1);
		}
        else if (Input.GetKeyUp(KeyCode.RightArrow))
		{
			isLeftKeyDown = false;
			isRightKeyDown = true;
			isUpKeyDown = false;
			isDownKeyDown = false;
			
			preTime = Time.fixedTime;
			UpdateNCase();
			GARLENOR_tools.SoundPlay("Sound/move", false, GameObject.Find("UI"),1);
		}
        else if (Input.GetKeyUp(KeyCode.UpArrow))
		{
			isLeftKeyDown = false;
			isRightKeyDown = false;
			isUpKeyDown = true;
			isDownKeyDown = false;
			
			preTime = Time.fixedTime;
			UpdateNCase();
			GARLENOR_tools.SoundPlay("Sound/move", false, GameObject.Find("UI"),1);
		}
        else if (Input.GetKeyUp(KeyCode.DownArrow))
		{
			isLeftKeyDown = false;
			isRightKeyDown = false;
			isUpKeyDown = false;
			isDownKeyDown = true;
			
			preTime = Time.fixedTime;
			UpdateNCase();
			GARLENOR_tools.SoundPlay("Sound/move", false, GameObject.Find("UI"),1);
		}
    }

    void AllNoBeChoose()
    {

    }

    #endregion
}

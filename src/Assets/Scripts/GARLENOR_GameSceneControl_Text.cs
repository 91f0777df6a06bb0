using UnityEngine;
using System.Collections;

public class GARLENOR_GameSceneControl_Text : MonoBehaviour
{
	private bool isFirstInit=true;

	public GameObject failedDialogObj;
	private GameObject duishoulikaiDialogObj;
	public GameObject[] answerItemObj;

	void Start () 
	{	

		isFirstInit = true;//重置状态	
	}
	
	void Update () 
	{ 
		GameObject.Find("test2").GetComponent<TextMesh>().text = "RightAnswer==============="+strRightAnswer;
		if (isFirstInit) 
		{
			mGARLENOR_ServerControl_All = GARLENOR_tools.GetInstance ();
			connectBeginTime = Time.time;//与服务器断开的时间起点
			InitDatas ();
			isFirstInit = false;	
		}
		
		if (mGARLENOR_ServerControl_All != null && mGARLENOR_ServerControl_All.peer != null)
		{
			mGARLENOR_ServerControl_All.peer.Service ();
		}

		// 使用时间
		if (isAnswering) 
		{
			GARLENOR_tools.datizongshijian_self+= Time.deltaTime;
		}


		//play道具特效
		if(boolPlayDaoJu0)
		{
			PlayAnimAlpha(GameObject.Find("daojupicitem0"));
		}
		else
		{
			GameObject.Find("daojupicitem0").GetComponent<SpriteRenderer>().color = new Color(GameObject.Find("daojupicitem0").GetComponent<SpriteRenderer>().color.r,GameObject.Find("daojupicitem0").GetComponent<SpriteRenderer>().color.g,GameObject.Find("daojupicitem0").GetComponent<SpriteRenderer>().color.b,0);
		}
		if(boolPlayDaoJu1)
		{
			PlayAnimAlpha(GameObject.Find("daojupicitem1"));
		}
		else
		{
			GameObject.Find("daojupicitem1").GetComponent<SpriteRenderer>().color = new Color(GameObject.Find("daojupicitem1").GetComponent<SpriteRenderer>().color.r,GameObject.Find("daojupicitem1").GetComponent<SpriteRenderer>().color.g,GameObject.Find("daojupicitem1").GetComponent<SpriteRenderer>().color.b,0);
		}

		if(failedDialogObj != null || duishoulikaiDialogObj != null || GameObject.Find("matcherQuitTurn") != null)
		{
			return;
		}
		if (Input.GetKeyUp(KeyCode.Escape) && GameObject.Find("isQuitTurn")==null) 
		{
			GameObject.Instantiate(Resources.Load("isQuitTurn"));
		}

		switch(nCase)
		{
			case 0:
				if(mGARLENOR_ServerControl_All.ServerConnected==false )
				{
					mGARLENOR_ServerControl_All.sceneFirstConnect(ref mGARLENOR_ServerControl_All,ref failedDialogObj, ref nCase,0);
				}
				else
				{
					mGARLENOR_ServerControl_All.willReSend = false;
					mGARLENOR_ServerControl_All.statusPre = -1;
					mGARLENOR_ServerControl_All.SendMsg(52106);
					mGARLENOR_ServerControl_All.connectTimes = 0;
					nCase=-1;
				}
				break;
			case -1:
				if(isAnswering==false && Time.time-totalTimeBegin_Disconn>countTime_Disconn)
				{
					// 第一个做题人，连接超时   对手离开提示
					CreatefailedDialogObj ();
				}
				break;
			case -2:
			
				if(isAnswering==false && Time.time-totalTimeBegin_Disconn>countTime_Disconn)
				{
					// 第二个做题人，连接超时  
					CreatefailedDialogObj ();
				}
				if(isSelfAnswer)
				{
					mGARLENOR_ServerControl_All.SendMsg(52107);
				}
				nCase=1;
				break;
			case 1:
				//等待进入下一题
				if(isAnswering==false && Time.time-totalTimeBegin_Disconn>countTime_Disconn)
				{
					//进入下一题出现超时  
					CreatefailedDialogObj ();
				}
				break;
			case 2:
				// 正式做题
				if(!isSelfAnswer)
				{
					//显示计时器等待
					PlayAnim_Wait(GameObject.Find("wait"));
				}

				if(isAnswering==false)
				{
					if(isAnswering==false && Time.time-totalTimeBegin_Disconn>countTime_Disconn)
					{
						CreatefailedDialogObj ();
					}
					if(!isSelfAnswer)
					{
						ShowTimeBar(2);
						//改变计时器颜色
						ControlTimeBarColor(2);
					}
					else
					{
						ShowTimeBar(1);
						//改变计时器颜色
						ControlTimeBarColor(1);
					}
					
					if(Time.time-fTime_Clock<=15)
					{
						//改变计时器长度
						if(!isSelfAnswer)
						{
							ControlTimeBarLength2();
						}
						else
						{
							ControlTimeBarLength1();
						}
					}
					else
					{
						GameObject.Find("p2").transform.FindChild("time1").transform.position = new Vector3(3.2f,GameObject.Find("p2").transform.FindChild("time1").transform.position.y,GameObject.Find("p2").transform.FindChild("time1").transform.position.z);
						GameObject.Find("p2").transform.FindChild("time1_red").transform.position = new Vector3(3.2f,GameObject.Find("p2").transform.FindChild("time1_red").transform.position.y,GameObject.Find("p2").transform.FindChild("time1_red").transform.position.z);
					}
				}
				else
				{
					ShowTimeBar(1);
					//改变计时器颜色
					ControlTimeBarColor(1);
						
					if(Time.time-fTime_Clock<=15)
					{
						//改变计时器长度
						ControlTimeBarLength1();
					}
					else
					{
						GameObject.Find("p1").transform.FindChild("time3").transform.position = new Vector3(-3.15f,GameObject.Find("p1").transform.FindChild("time3").transform.position.y,GameObject.Find("p1").transform.FindChild("time3").transform.position.z);
						GameObject.Find("p1").transform.FindChild("time3_red").transform.position = new Vector3(-3.15f,GameObject.Find("p1").transform.FindChild("time3_red").transform.position.y,GameObject.Find("p1").transform.FindChild("time3_red").transform.position.z);

						// 不选答案
						WrongAnswerWithOutTime();
					}
				}
				
				
				//按达	
				if(isChangeToDaoJu)
				{
					isChangeToAnswer = false;
					ChangeToDaoJu();	
				}
				else if(isChangeToAnswer)
				{
					isChangeToDaoJu = false;
					ChangeToAnswer();
				}
				else
				{

					if (GARLENOR_tools.boolDialog_Show()) 
					{
						break;
					} 
					else 
					{
						CheckAllClick ();
						if (isAnswering) 
						{
							//是否做题		

							CheckGameIndexAndUpdate();									
							//初始化光标
							//初始化按键数据
							SetKeyDown ();					
						}
					}
				}


				break;
			case 3:
				isAnswering =false;
				if(isAnswering==false && Time.time-totalTimeBegin_Disconn>countTime_Disconn)
				{
					//第一个人等待出现超时  
					CreatefailedDialogObj ();
				}

				if(get61106 && Time.time-fTime_Get61106>fCountTime_Get61106)
				{
					#region 清空 显示组件
					//清空 显示组件
					GameObject.Find("right").renderer.enabled = false;
					GameObject.Find("wrong").renderer.enabled = false;

					if(answerItemObj!=null && answerItemObj.Length>0)
					{

						int length = answerItemObj.Length;
						for(int i=length-1;i>=0;i--)
						{
							if(null!=answerItemObj[i])
							{
								Destroy(answerItemObj[i]);
							}
						}
					}
					if(str61101.Equals(string.Empty)==false && str61101.Substring(0,1).Equals(strSoundQuestionID))
					{	
						//销毁所有正确答案图片
						if(rightAnswerItemPan!=null && rightAnswerItemPan.Length>0)
						{
							int length = rightAnswerItemPan.Length;
							for(int i=length-1;i>=0;i--)
							{
								if(null!=rightAnswerItemPan[i])
								{
									Destroy(rightAnswerItemPan[i]);
								}
							}
						}
						if(showAnswerObjs!=null && showAnswerObjs.Count>0)
						{
							int length = showAnswerObjs.Count;
							for(int i=showAnswerObjs.Count-1;i>=0;i--)
							{
								if(showAnswerObjs[i]!=null)
								{
									Destroy(showAnswerObjs[i]);
								}
							}
						}
						
					}
					#endregion

					
					
					if(str61106.Substring(0,32).Equals(GARLENOR_tools.userID))
					{
						isSelfAnswer=false;
					}
					else
					{
						isSelfAnswer=true;
					}
					
					mGARLENOR_ServerControl_All.SendMsg(52106);
					//显示计时器等待
					SetClockUIs();
					
					nCase=-1;
				}

				break;
			case 4:
				if(isAnswering==false && Time.time-totalTimeBegin_Disconn>countTime_Disconn)
				{
					CreatefailedDialogObj ();
				}

				if(isGameOver && Time.time-fTime_isGameOver>fCountTime_isGameOver)
				{
					// 计算两个人的积分
					GARLENOR_tools.selfRightNum = GARLENOR_tools.datishuliang - (3-int.Parse(GARLENOR_tools.userLife));
					GARLENOR_tools.selfWrongNum = (3-int.Parse(GARLENOR_tools.userLife));
					GARLENOR_tools.otherRightNum = GARLENOR_tools.datishuliang_AllPeople - GARLENOR_tools.datishuliang - (3 - int.Parse(GARLENOR_tools.matchUserLife));
					GARLENOR_tools.otherWrongNum = (3-int.Parse(GARLENOR_tools.matchUserLife));

					//skip Scene
					GARLENOR_tools.nameCurentScene = "GARLENOR_TongJiScene";
					Application.LoadLevel("GARLENOR_TongJiScene");
				}
				break;
			case 5:
				if(isAnswering==false && Time.time-totalTimeBegin_Disconn>countTime_Disconn)
				{
					CreatefailedDialogObj ();
				}
				//题目显示
				QuestionMoveIn();
				break;
			case 6:
				if(isAnswering==false && Time.time-totalTimeBegin_Disconn>countTime_Disconn)
				{
					CreatefailedDialogObj ();
				}
				//答案显示结合四
				ShowAnswer();
				break;
			case 7:
				if(isAnswering==false && Time.time-totalTimeBegin_Disconn>countTime_Disconn)
				{
					CreatefailedDialogObj ();
				}

				mGARLENOR_ServerControl_All.SendMsg(52101);
				for(int j=0;j<4;j++)
				{
					for (int i = 0; i < GameObject.Find("answeritem"+j).transform.childCount; i++) 
					{
						GameObject.Find("answeritem"+j).transform.GetChild (i).transform.localScale = new Vector3 (1f, 1f, 1f);
					}
				}
						
					nCase = 1;
				break;
			case 8:
				if(isAnswering==false && Time.time-totalTimeBegin_Disconn>countTime_Disconn)
				{
					CreatefailedDialogObj ();
				}
				//答案撤出
				QuestionMoveOut();
				break;
			case 9:
				if(isAnswering==false && Time.time-totalTimeBegin_Disconn>countTime_Disconn)
				{
					CreatefailedDialogObj ();
				}
				//对的效果
				CorrectEffect();
				break;
			case 10:
				if(isAnswering==false && Time.time-totalTimeBegin_Disconn>countTime_Disconn)
				{
					CreatefailedDialogObj ();
				}
				// 显示减少的生命值
				if(isSelfAnswer)
				{
					PlayAnim(GameObject.Find("lifeItem0"+GARLENOR_tools.userLife),18);
				}
				else
				{

					PlayAnim(GameObject.Find("lifeItem1"+GARLENOR_tools.matchUserLife),18);
				}

				//错的效果
				ErroeEffect();
				break;
		}



		if(nCase>0)
		{
			mGARLENOR_ServerControl_All.reConnect2(ref mGARLENOR_ServerControl_All,ref failedDialogObj,ref fTime_Clock);
		}
		
		// 特殊的短连接处理
		if(mGARLENOR_ServerControl_All.willReSend)
		{
			// 断网情况的处理
			if(Time.time-mGARLENOR_ServerControl_All.beginTimePre > mGARLENOR_ServerControl_All.countTimePre &&
			   mGARLENOR_ServerControl_All.statusPre==0
			   )
			{
				mGARLENOR_ServerControl_All.statusPre = -1;

				mGARLENOR_ServerControl_All=GARLENOR_tools.GetInstance();
                mGARLENOR_ServerControl_All.peer.Disconnect();
				mGARLENOR_ServerControl_All=null;
				mGARLENOR_ServerControl_All=GARLENOR_tools.GetInstance();
			}

			if(Time.time-mGARLENOR_ServerControl_All.beginTimePre > mGARLENOR_ServerControl_All.countTimePre2 &&
			   mGARLENOR_ServerControl_All.ServerConnected &&
			   GARLENOR_tools.ActorNr!=-10 &&
			   mGARLENOR_ServerControl_All.statusPre !=1
			   )
			{
				mGARLENOR_ServerControl_All.SendMsg(mGARLENOR_ServerControl_All.msgIDPre,mGARLENOR_ServerControl_All.msgStrPre);
			}
		}

	}//update over

	void InitDatas()
	{
		if(GARLENOR_tools.userID.Equals(GARLENOR_tools.firstAnswerUserID))
		{
			isSelfAnswer = true;
		}
		else
		{
			isSelfAnswer = false;
		}

		for(int i=0;i<4;i++)
		{
			GameObject.Find("answer_frame_grey"+i).renderer.enabled = true;
			GameObject.Find("answer_frame_white"+i).renderer.enabled = false;
			GameObject.Find("answer_frame_yellow"+i).renderer.enabled = false;
		}

		// 初始化正确错误
		GameObject.Find("right").renderer.enabled = false;
		GameObject.Find("wrong").renderer.enabled = false;

		GameObject.Find("daoju0").renderer.enabled = false;
		GameObject.Find("daoju1").renderer.enabled = false;
		
		// 返回场景后初始化题数为0
		GARLENOR_tools.datishuliang_AllPeople = 0;
		// 用时间初始化
		GARLENOR_tools.datishuliang = 0;
		// 第一个人 游戏场景 计时器初始计时间
		GARLENOR_tools.datizongshijian_self = 0;
		// 第一个人 游戏场景 道具使用数量
		GARLENOR_tools.shiyongdaojuNum_self = 0;
		
		GARLENOR_tools.SetAnimFrame_Button(GameObject.Find("item_rest_0"),"garlenor/gamedaojunum",3-GARLENOR_tools.shiyongdaojuNum_self);


		//隐藏道具 还剩道具控制器
		HideGameObject(GameObject.Find("item_rest"));

		//获取时间计时器的初始时间
		SetClockUIs();
		

		if(GARLENOR_tools.userName.Length>7)
		{
			GameObject.Find("1p_name").GetComponent<TextMesh>().text = GARLENOR_tools.userName.Substring(0,7)+"..";
		}
		else
		{
			GameObject.Find("1p_name").GetComponent<TextMesh>().text = GARLENOR_tools.userName;
		}
		
		if(GARLENOR_tools.matchUserName.Length>7)
		{
			GameObject.Find("2p_name").GetComponent<TextMesh>().text = GARLENOR_tools.matchUserName.Substring(0,7)+"..";
		}
		else
		{
			GameObject.Find("2p_name").GetComponent<TextMesh>().text = GARLENOR_tools.matchUserName;
		}
	
		GameObject.Find("head0").transform.FindChild("goldNum").GetComponent<TextMesh>().text = GARLENOR_tools.userMoney;

		if(GARLENOR_tools.questionNormal.Equals("music"))
		{
			GameObject.Find("BG").GetComponent<AudioSource>().Stop();
		}

		DisableDialog_DaoJu();
		//加锁积分
		ShowLevel();
		ShowLevel_MatchUser();
		
		// 显示第一个玩家头像 第二个玩家头像
		GARLENOR_tools.SetAnimFrame_Button (GameObject.Find ("head0").transform.FindChild ("headImg").gameObject, "PersonHead", int.Parse (GARLENOR_tools.userHeadID));
		GARLENOR_tools.SetAnimFrame_Button (GameObject.Find ("head1").transform.FindChild ("headImg").gameObject, "PersonHead", int.Parse (GARLENOR_tools.matchUserHeadID));

		// 背景音乐播放
		GARLENOR_tools.SoundPlay ("Sound/gamebgm", true, GameObject.Find ("Main Camera"),0);
	}

	public void HideGameObject(GameObject obj)
	{
		if (obj.transform.renderer != null) 
		{
			obj.transform.renderer.enabled = false;
		}
		for (int i = 0; i < obj.transform.childCount; i++) 
		{
			HideGameObject (obj.transform.GetChild (i).gameObject);
		}
	}

	public void ShowGameObject(GameObject obj)
	{
		if (obj.transform.renderer != null) 
		{
			obj.transform.renderer.enabled = true;
		}
		for (int i = 0; i < obj.transform.childCount; i++) 
		{
			ShowGameObject (obj.transform.GetChild (i).gameObject);
		}
	}

	private void CreatefailedDialogObj()
	{
		if (duishoulikaiDialogObj == null) 
		{
			duishoulikaiDialogObj = (GameObject)Instantiate(Resources.Load("duishoulikaiDialog"));
		}
	}

	private void PlayAnimAlpha(GameObject go)
	{
		if(go.GetComponent<SpriteRenderer>().color.a<1)
		{
			go.GetComponent<SpriteRenderer>().color = new Color(go.GetComponent<SpriteRenderer>().color.r,go.GetComponent<SpriteRenderer>().color.g,go.GetComponent<SpriteRenderer>().color.b,go.GetComponent<SpriteRenderer>().color.a + Time.deltaTime * 2f);

			beginTime_PlayDaoJu = Time.time;
		}
		else if(Time.time-beginTime_PlayDaoJu<fCountTime_PlayDaoJu)
		{
			go.GetComponent<SpriteRenderer>().color = new Color(go.GetComponent<SpriteRenderer>().color.r,go.GetComponent<SpriteRenderer>().color.g,go.GetComponent<SpriteRenderer>().color.b,1f);

		}
		else
		{
			go.GetComponent<SpriteRenderer>().color = new Color(go.GetComponent<SpriteRenderer>().color.r,go.GetComponent<SpriteRenderer>().color.g,go.GetComponent<SpriteRenderer>().color.b,0);
		
			boolPlayDaoJu0 = false;
			boolPlayDaoJu1 = false;
		}

	}

	// strPath 是图片所在的包名
	public Sprite[] anims;
	public void InitAnim(string strPath,int frameCount)
	{
		anims =  (Sprite[]) Resources.LoadAll<Sprite>(strPath);
		fTime = Time.time;
		fShowFrameCount = frameCount;
	}
	
	public float fTime;
	public float fTimeCount;
	public float fShowFrameCount;
	public void PlayAnim(GameObject go, int frameNums)
	{

		go.GetComponent<SpriteRenderer>().sprite = anims[(int)((Time.time-fTime)/ (1f/frameNums))%anims.Length];
		if(((int)((Time.time-fTime)/ (1f/frameNums)))>(anims.Length-1))
		{

			go.GetComponent<SpriteRenderer>().sprite = anims[anims.Length-1];
			go.renderer.enabled = false;
		}
	}

	// 做题者 头顶显示等级
	private void ShowLevel()
	{
		int level = 0;
		for (int i = 0; i < GARLENOR_LevelExs.strLevelNeed.Length; i++) 
		{
			if(GARLENOR_tools.ExperienceNum<GARLENOR_LevelExs.strLevelTotal[i])
			{
				level = i;
				break;
			}
		}
		if(GARLENOR_tools.ExperienceNum>=GARLENOR_LevelExs.strLevelTotal[GARLENOR_LevelExs.strLevelNeed.Length-1])
		{
			level = GARLENOR_LevelExs.strLevelTotal.Length;
		}

		if(level<GARLENOR_LevelExs.strLevelTotal.Length)
		{
			level++;
		}
		else
		{
			level = GARLENOR_LevelExs.strLevelTotal.Length;
		}
		GameObject.Find("head0").transform.FindChild("levelNum").GetComponent<TextMesh>().text = level.ToString();
		if(level==1)
		{
			GameObject.Find("head0").transform.FindChild("LV_blue").transform.localScale = new Vector3(GARLENOR_tools.ExperienceNum*1.0f/GARLENOR_LevelExs.strLevelNeed[level-1],1f,1f);
			GameObject.Find("head0").transform.FindChild("LV_blue").transform.position = new Vector3(-4.25f+0.75f*(GARLENOR_tools.ExperienceNum*1.0f/GARLENOR_LevelExs.strLevelNeed[level-1]),GameObject.Find("head0").transform.FindChild("LV_blue").transform.position.y,GameObject.Find("head0").transform.FindChild("LV_blue").transform.position.z);
		}
		else if(level==GARLENOR_LevelExs.strLevelTotal.Length)
		{
			if((GARLENOR_tools.ExperienceNum-GARLENOR_LevelExs.strLevelTotal[level-2])*1.0f/GARLENOR_LevelExs.strLevelNeed[level-1]>1)
			{
				GameObject.Find("head0").transform.FindChild("LV_blue").transform.localScale = new Vector3(1,1f,1f);
				GameObject.Find("head0").transform.FindChild("LV_blue").transform.position = new Vector3(-3.5f,GameObject.Find("head0").transform.FindChild("LV_blue").transform.position.y,GameObject.Find("head0").transform.FindChild("LV_blue").transform.position.z);
			}
			else
			{
				GameObject.Find("head0").transform.FindChild("LV_blue").transform.localScale = new Vector3((GARLENOR_tools.ExperienceNum-GARLENOR_LevelExs.strLevelTotal[level-2])*1.0f/GARLENOR_LevelExs.strLevelNeed[level-1],1f,1f);
				GameObject.Find("head0").transform.FindChild("LV_blue").transform.position = new Vector3(-4.25f+0.75f*((GARLENOR_tools.ExperienceNum-GARLENOR_LevelExs.strLevelTotal[level-2])*1.0f/GARLENOR_LevelExs.strLevelNeed[level-1]),GameObject.Find("head0").transform.FindChild("LV_blue").transform.position.y,GameObject.Find("head0").transform.FindChild("LV_blue").transform.position.z);
			}
		}
		else
		{
			GameObject.Find("head0").transform.FindChild("LV_blue").transform.localScale = new Vector3((GARLENOR_tools.ExperienceNum-GARLENOR_LevelExs.strLevelTotal[level-2])*1.0f/GARLENOR_LevelExs.strLevelNeed[level-1],1f,1f);
			GameObject.Find("head0").transform.FindChild("LV_blue").transform.position = new Vector3(-4.25f+0.75f*((GARLENOR_tools.ExperienceNum-GARLENOR_LevelExs.strLevelTotal[level-2])*1.0f/GARLENOR_LevelExs.strLevelNeed[level-1]),GameObject.Find("head0").transform.FindChild("LV_blue").transform.position.y,GameObject.Find("head0").transform.FindChild("LV_blue").transform.position.z);
		}
	}

	// 第二个做题者 头顶显示等级
	private void ShowLevel_MatchUser()
	{
		int level = 0;
		for (int i = 0; i < GARLENOR_LevelExs.strLevelNeed.Length; i++) 
		{
			if(GARLENOR_tools.matchUserExperienceNum<GARLENOR_LevelExs.strLevelTotal[i])
			{
				level = i;
				break;
			}
		}
		if(GARLENOR_tools.matchUserExperienceNum>=GARLENOR_LevelExs.strLevelTotal[GARLENOR_LevelExs.strLevelNeed.Length-1])
		{
			level = GARLENOR_LevelExs.strLevelTotal.Length;
		}
		
		if(level<GARLENOR_LevelExs.strLevelTotal.Length)
		{
			level++;
		}
		else
		{
			level = GARLENOR_LevelExs.strLevelTotal.Length;
		}
		GameObject.Find("head1").transform.FindChild("levelNum").GetComponent<TextMesh>().text = level.ToString();
		if(level==1)
		{
			GameObject.Find("head1").transform.FindChild("LV_blue").transform.localScale = new Vector3(GARLENOR_tools.matchUserExperienceNum*1.0f/GARLENOR_LevelExs.strLevelNeed[level-1],1f,1f);
			GameObject.Find("head1").transform.FindChild("LV_blue").transform.position = new Vector3(2.92f+0.75f*(GARLENOR_tools.matchUserExperienceNum*1.0f/GARLENOR_LevelExs.strLevelNeed[level-1]),GameObject.Find("head1").transform.FindChild("LV_blue").transform.position.y,GameObject.Find("head1").transform.FindChild("LV_blue").transform.position.z);

		}
		else if(level==GARLENOR_LevelExs.strLevelTotal.Length)
		{
			if((GARLENOR_tools.matchUserExperienceNum-GARLENOR_LevelExs.strLevelTotal[level-2])*1.0f/GARLENOR_LevelExs.strLevelNeed[level-1]>1)
			{
				GameObject.Find("head1").transform.FindChild("LV_blue").transform.localScale = new Vector3(1,1f,1f);
				GameObject.Find("head1").transform.FindChild("LV_blue").transform.position = new Vector3(3.67f,GameObject.Find("head1").transform.FindChild("LV_blue").transform.position.y,GameObject.Find("head1").transform.FindChild("LV_blue").transform.position.z);
			}
			else
			{
				GameObject.Find("head1").transform.FindChild("LV_blue").transform.localScale = new Vector3((GARLENOR_tools.matchUserExperienceNum-GARLENOR_LevelExs.strLevelTotal[level-2])*1.0f/GARLENOR_LevelExs.strLevelNeed[level-1],1f,1f);
				GameObject.Find("head1").transform.FindChild("LV_blue").transform.position = new Vector3(2.92f+0.75f*((GARLENOR_tools.matchUserExperienceNum-GARLENOR_LevelExs.strLevelTotal[level-2])*1.0f/GARLENOR_LevelExs.strLevelNeed[level-1]),GameObject.Find("head1").transform.FindChild("LV_blue").transform.position.y,GameObject.Find("head1").transform.FindChild("LV_blue").transform.position.z);
			}
		}
		else
		{
			GameObject.Find("head1").transform.FindChild("LV_blue").transform.localScale = new Vector3((GARLENOR_tools.matchUserExperienceNum-GARLENOR_LevelExs.strLevelTotal[level-2])*1.0f/GARLENOR_LevelExs.strLevelNeed[level-1],1f,1f);
			GameObject.Find("head1").transform.FindChild("LV_blue").transform.position = new Vector3(2.92f+0.75f*((GARLENOR_tools.matchUserExperienceNum-GARLENOR_LevelExs.strLevelTotal[level-2])*1.0f/GARLENOR_LevelExs.strLevelNeed[level-1]),GameObject.Find("head1").transform.FindChild("LV_blue").transform.position.y,GameObject.Find("head1").transform.FindChild("LV_blue").transform.position.z);
		}

    }

    public void SetClockUIs()
    {
        //角色选择
        isAnswering = false;
        indexAnswer++;
        indexPlayAnswer = 0;

        //时间
        //没有响应的时间重置状态
        resutltChoose = string.Empty;
        strRightAnswer = string.Empty;
        strSoundTitle = string.Empty;
        totalTimeBegin_Disconn = Time.time;
        showAnswerObjs = new System.Collections.Generic.List<GameObject>();
        if (GameObject.Find("uis").GetComponent<AudioSource>().clip != null)
        {
            GameObject.Find("uis").GetComponent<AudioSource>().Stop();
        }

        fTime_Clock = Time.time;
        if (isSelfAnswer)
        {
            //显示计时器
            ShowTimeBar(1);
            //改变计时器颜色
            ControlTimeBarColor(1);
            //改变计时器长度
            ControlTimeBarLength1();
        }
        else
        {
            //显示计时器
            ShowTimeBar(2);
            //改变计时器颜色
            ControlTimeBarColor(2);
            //改变计时器长度
            ControlTimeBarLength2();
        }

        if (isSelfAnswer)
        {
            GameObject.Find("item").renderer.enabled = true;
            GameObject.Find("wait").renderer.enabled = false;
        }
        else
        {
            //显示计时器等待
            GameObject.Find("item").renderer.enabled = false;
            GameObject.Find("wait").renderer.enabled = true;
            GameObject.Find("wait").GetComponent<SpriteRenderer>().color = new Color(GameObject.Find("wait").GetComponent<SpriteRenderer>().color.r,GameObject.Find("wait").GetComponent<SpriteRenderer>().color.g,GameObject.Find("wait").GetComponent<SpriteRenderer>().color.b,1f);
        }

        GameObject.Find("daoju0").renderer.enabled = false;
        GameObject.Find("daoju1").renderer.enabled = false;
        //===============
        nGameIndex = 0;
        nCaseAnJian = 0;
        UpdateCursorPosition();
        //===============
    }
	private void ShowTimeBar(int indexPeople)
	{
		if(indexPeople==1)
		{
			HideGameObject(GameObject.Find("p2"));
			ShowGameObject(GameObject.Find("p1"));
		}
		else if(indexPeople==-1)
		{
			//把时间计时条全部隐藏--使其消失
			HideGameObject(GameObject.Find("p1").transform.FindChild("time3_red").gameObject);
			HideGameObject(GameObject.Find("p1").transform.FindChild("time3").gameObject);
			HideGameObject(GameObject.Find("p1").transform.FindChild("time1_red").gameObject);
			HideGameObject(GameObject.Find("p1").transform.FindChild("time1").gameObject);
			HideGameObject(GameObject.Find("p2").transform.FindChild("time3_red").gameObject);
			HideGameObject(GameObject.Find("p2").transform.FindChild("time3").gameObject);
			HideGameObject(GameObject.Find("p2").transform.FindChild("time1_red").gameObject);
			HideGameObject(GameObject.Find("p2").transform.FindChild("time1").gameObject);
		}
		else
		{
			HideGameObject(GameObject.Find("p1"));
			ShowGameObject(GameObject.Find("p2"));
		}
	}

	private void ControlTimeBarColor(int indexPeople)
	{
		if(Time.time-fTime_Clock>=9.5f)
		{
			HideGameObject(GameObject.Find("p"+indexPeople).transform.FindChild("time1").gameObject);
			HideGameObject(GameObject.Find("p"+indexPeople).transform.FindChild("time3").gameObject);
			ShowGameObject(GameObject.Find("p"+indexPeople).transform.FindChild("time1_red").gameObject);
			ShowGameObject(GameObject.Find("p"+indexPeople).transform.FindChild("time3_red").gameObject);
		}
		else
		{
			ShowGameObject(GameObject.Find("p"+indexPeople).transform.FindChild("time1").gameObject);
			ShowGameObject(GameObject.Find("p"+indexPeople).transform.FindChild("time3").gameObject);
			HideGameObject(GameObject.Find("p"+indexPeople).transform.FindChild("time1_red").gameObject);
			HideGameObject(GameObject.Find("p"+indexPeople).transform.FindChild("time3_red").gameObject);
		}
	}

	private void ControlTimeBarLength1()
	{
		if(Time.time-fTime_Clock>=0)
		{
			GameObject.Find("p1").transform.FindChild("time3").transform.position = new Vector3(3.8f-6.95f*((Time.time-fTime_Clock)/15f),GameObject.Find("p1").transform.FindChild("time3").transform.position.y,GameObject.Find("p1").transform.FindChild("time3").transform.position.z);
			GameObject.Find("p1").transform.FindChild("time3_red").transform.position = new Vector3(3.8f-6.95f*((Time.time-fTime_Clock)/15f),GameObject.Find("p1").transform.FindChild("time3_red").transform.position.y,GameObject.Find("p1").transform.FindChild("time3_red").transform.position.z);
		}
		else
		{
			GameObject.Find("p1").transform.FindChild("time3").transform.position = new Vector3(3.8f,GameObject.Find("p1").transform.FindChild("time3").transform.position.y,GameObject.Find("p1").transform.FindChild("time3").transform.position.z);
			GameObject.Find("p1").transform.FindChild("time3_red").transform.position = new Vector3(3.8f,GameObject.Find("p1").transform.FindChild("time3_red").transform.position.y,GameObject.Find("p1").transform.FindChild("time3_red").transform.position.z);
		}
	}
	
	private void ControlTimeBarLength2()
	{
		if(Time.time-fTime_Clock>=0)
		{
			GameObject.Find("p2").transform.FindChild("time1").transform.position = new Vector3(-3.75f+6.95f*((Time.time-fTime_Clock)/15f),GameObject.Find("p2").transform.FindChild("time1").transform.position.y,GameObject.Find("p2").transform.FindChild("time1").transform.position.z);
			GameObject.Find("p2").transform.FindChild("time1_red").transform.position = new Vector3(-3.75f+6.95f*((Time.time-fTime_Clock)/15f),GameObject.Find("p2").transform.FindChild("time1_red").transform.position.y,GameObject.Find("p2").transform.FindChild("time1_red").transform.position.z);
		}
		else
		{
			GameObject.Find("p2").transform.FindChild("time1").transform.position = new Vector3(-3.75f,GameObject.Find("p2").transform.FindChild("time1").transform.position.y,GameObject.Find("p2").transform.FindChild("time1").transform.position.z);
			GameObject.Find("p2").transform.FindChild("time1_red").transform.position = new Vector3(-3.75f,GameObject.Find("p2").transform.FindChild("time1_red").transform.position.y,GameObject.Find("p2").transform.FindChild("time1_red").transform.position.z);
		}
	}

	// 错误选项组成
	private void WrongAnswerWithOutTime()
	{
		isAnswering = false;
		
		if(strRightAnswer.Equals(resultID[0])) 
		{
			if(resultID!=null && resultID.Length>=2 && resultID[1]!=null)
			{
				if(str61101.Substring(0,1).Equals(strSoundQuestionID))
				{
					if(GameObject.Find("uis").GetComponent<AudioSource>().clip!=null)
					{
						GameObject.Find("uis").GetComponent<AudioSource>().Stop();
					}
					GameObject.Find("uis").GetComponent<AudioSource>().clip = (AudioClip)Resources.Load("music/"+ strSoundQuestionID + resultID[1]);
					GameObject.Find("uis").GetComponent<AudioSource>().volume =1;
					GameObject.Find("uis").GetComponent<AudioSource>().Play();	
					
					GameObject go = (GameObject)Instantiate(answerItemObj[1]);
					go.transform.transform.localScale = new Vector3(0.125f,0.2f,1f);
					
					if(showAnswerObjs.Count>0)
					{
						go.transform.position = rightAnswerItemPan[showAnswerObjs.Count].transform.position + new Vector3(0,0,-0.1f);
					}
					else
					{
						go.transform.position = rightAnswerItemPan[0].transform.position + new Vector3(0,0,-0.1f);
					}
					showAnswerObjs.Add(go);
				}

				resutltChoose = resutltChoose + "outtime000000000000";
                if (strRightAnswer.Equals(resultID[1]))
				{
                    isAnswering = false;
                    mGARLENOR_ServerControl_All.SendMsg(52102);
                }
				else
				{
                    isAnswering = false;
                    mGARLENOR_ServerControl_All.SendMsg(52102);
				}
			}
		}
		else if(resultID!=null && resultID.Length>=1 && resultID[0]!=null)
		{
			if(str61101.Substring(0,1).Equals(strSoundQuestionID))
			{	
				if(GameObject.Find("uis").GetComponent<AudioSource>().clip!=null)
				{
					GameObject.Find("uis").GetComponent<AudioSource>().Stop();
				}
				GameObject.Find("uis").GetComponent<AudioSource>().clip = (AudioClip)Resources.Load("music/"+strSoundQuestionID + resultID[0]);
				GameObject.Find("uis").GetComponent<AudioSource>().volume =1;
				GameObject.Find("uis").GetComponent<AudioSource>().Play();	
				
				GameObject go = (GameObject)Instantiate(answerItemObj[0]);
				go.transform.transform.localScale = new Vector3(0.125f,0.2f,1f);
				if(showAnswerObjs.Count>0)
				{
					go.transform.position = rightAnswerItemPan[showAnswerObjs.Count].transform.position + new Vector3(0,0,-0.1f);
				}
				else
				{					
					go.transform.position = rightAnswerItemPan[0].transform.position + new Vector3(0,0,-0.1f);
				}
				showAnswerObjs.Add(go);
			}
			
			resutltChoose = resutltChoose + "outtime000000000000";
            if (strRightAnswer.Equals(resultID[0]))
			{
                isAnswering = false;
                mGARLENOR_ServerControl_All.SendMsg(52102);
            }
			else
			{
                isAnswering = false;
                mGARLENOR_ServerControl_All.SendMsg(52102);
			}
		}
	}	

	public void SetClockImgs(int indexClock,int indexClockPic)
	{
	}

	//更改计时器时间數	
	//======================
	//做题人计时器等待倒计时
	private void PlayAnim_Wait(GameObject go)
	{
		switch(nCasePlayAnim_Wait)
		{
		case 0:
			if(go.GetComponent<SpriteRenderer>().color.a>0f)
			{
				go.GetComponent<SpriteRenderer>().color = new Color(go.GetComponent<SpriteRenderer>().color.r, go.GetComponent<SpriteRenderer>().color.g, go.GetComponent<SpriteRenderer>().color.b, go.GetComponent<SpriteRenderer>().color.a-Time.deltaTime*1.67f);
			}
			else
			{
				go.GetComponent<SpriteRenderer>().color = new Color(go.GetComponent<SpriteRenderer>().color.r, go.GetComponent<SpriteRenderer>().color.g, go.GetComponent<SpriteRenderer>().color.b, 0f);
				fTimePlayAnim_Wait = Time.time;
				nCasePlayAnim_Wait = 1;
			}
			break;
		case 1:
			if(Time.time-fTimePlayAnim_Wait>0.1f)
			{	
				nCasePlayAnim_Wait = 2;
			}
			break;
		case 2:
			if(go.GetComponent<SpriteRenderer>().color.a<1f)
			{
				go.GetComponent<SpriteRenderer>().color = new Color(go.GetComponent<SpriteRenderer>().color.r, go.GetComponent<SpriteRenderer>().color.g, go.GetComponent<SpriteRenderer>().color.b, go.GetComponent<SpriteRenderer>().color.a+Time.deltaTime*1.67f);
			}
			else
			{
				go.GetComponent<SpriteRenderer>().color = new Color(go.GetComponent<SpriteRenderer>().color.r, go.GetComponent<SpriteRenderer>().color.g, go.GetComponent<SpriteRenderer>().color.b, 1f);
				fTimePlayAnim_Wait = Time.time;
				nCasePlayAnim_Wait = 3;
			}
			break;
		case 3:
			if(Time.time-fTimePlayAnim_Wait>0.2f)
			{	
				nCasePlayAnim_Wait = 0;
			}
			break;
		}
	}

	public void SetClockNotes(int indexClock,int nIndex)
	{	
		if(indexClock==1)
		{
			if(nIndex==1)
			{
				
			}
			else if(nIndex==2)
			{
			}
		}
		else
		{
		}
	}


	private void ShowDialog_DaoJus()
	{
	}
	
	private void DisableDialog_DaoJu()
	{
	}

	public void PerformProperty(string str)
	{
		string indexPeople = str.Substring(32,1);
		string indexProperty = str.Substring(33,1);

		if(indexProperty=="0")
		{
			Debug.Log(string.Empty);
		}
		else if(indexPeople =="0")
		{
			if(!isSelfAnswer)
			{	
				boolPlayDaoJu0 = true;
				boolPlayDaoJu1 = false;
			}
			if(str.Substring(0,32).Equals(GARLENOR_tools.userID))
			{
				//自己的道具
				int num = int.Parse(GameObject.Find("head0").transform.FindChild("goldNum").GetComponent<TextMesh>().text);
				num-=10;
				GameObject.Find("head0").transform.FindChild("goldNum").GetComponent<TextMesh>().text = num.ToString();
			}
			else
			{
				//别人的道具
			}
			answerItemObj[int.Parse(str.Substring(34))].GetComponent<TextMesh>().text = string.Empty;			
			//声音表示
			GARLENOR_tools.SoundPlay("Sound/eraser",false,GameObject.Find("uis"),1);
		}
		else if(indexPeople =="1")
		{
			if(!isSelfAnswer)
			{
				boolPlayDaoJu0 = false;
				boolPlayDaoJu1 = true;
			}
			
			if(str.Substring(0,32).Equals(GARLENOR_tools.userID))
			{
				//自己的道具
				int num = int.Parse(GameObject.Find("head0").transform.FindChild("goldNum").GetComponent<TextMesh>().text);
				num-=20;
				GameObject.Find("head0").transform.FindChild("goldNum").GetComponent<TextMesh>().text = num.ToString();
				
				resutltChoose = resutltChoose + strRightAnswer;
				isAnswering = false;
				mGARLENOR_ServerControl_All.SendMsg (52102);
			}
			else
			{
				//别人的道具
			}
			//由于道具造成的结果消失
			GameObject.Find("daoju0").renderer.enabled = false;
			GameObject.Find("daoju1").renderer.enabled = false;
			HideGameObject(GameObject.Find("item_rest"));
			

			//声音表示
			GARLENOR_tools.SoundPlay("Sound/skip",false,GameObject.Find("uis"),1);
			return;
		}


		//横纵坐标
		if(str.Substring(0,32).Equals(GARLENOR_tools.userID))
		{
			nGameIndex = 0;
			nCaseAnJian = 0;
			isChangeToDaoJu = false;
			isChangeToAnswer = true;
			UpdateCursorPosition();
		}
			
	}

	//选项动画
	//========
	private void ChangeToDaoJu()
	{
		for (int i = 0; i < 4; i++) 
		{
			if (fShowAnswerAngel_Change < 1.0f) 
			{
				GameObject Match = GameObject.Find("answer_frame_grey" + i.ToString());

				Vector3 scaleChange_Match = Match.transform.localScale;
				fShowAnswerAngel_Change += 0.05f;
				scaleChange_Match.y = fShowAnswerAngel_Change;
				Match.transform.localScale = scaleChange_Match;


				Match = GameObject.Find("answer_frame_white" + i.ToString());
				scaleChange_Match = Match.transform.localScale;
				scaleChange_Match.y = fShowAnswerAngel_Change;
				Match.transform.localScale = scaleChange_Match;


				if (fShowAnswerAngel_Change > 0.5f) 
				{
					if(i<answerItemObj.Length)
					{
						answerItemObj[i].renderer.enabled = false;
					}

					GameObject.Find("daoju0").renderer.enabled = true;
					GameObject.Find("daoju1").renderer.enabled = true;
					GameObject.Find("answer_frame_grey" + i.ToString()).renderer.enabled = false;
					GameObject.Find("answer_frame_white" + i.ToString()).renderer.enabled = true;
				}
			} 
			else 
			{
				GameObject.Find("answer_frame_grey" + i.ToString()).transform.localScale = new Vector3 (1, 1, 1);
				GameObject.Find("answer_frame_white" + i.ToString()).transform.localScale = new Vector3 (1, 1, 1);
				GameObject.Find ("answer_frame_yellow" + i.ToString ()).transform.localScale = new Vector3 (1, 1, 1);
				if (i == 3) 
				{					
					fShowAnswerAngel_Change = 0;

					isChangeToDaoJu = false;
					ShowGameObject(GameObject.Find("item_rest"));
				}

			}
		}
	}

	//选项动画
	//========
	private void ChangeToAnswer()
	{
		for (int i = 0; i < 4; i++) 
		{
			if (fShowAnswerAngel_Change2 < 1.0f) 
			{
				GameObject Match = GameObject.Find("answer_frame_grey" + i.ToString());
				
				Vector3 scaleChange_Match = Match.transform.localScale;
				fShowAnswerAngel_Change2 += 0.05f;
				scaleChange_Match.y = fShowAnswerAngel_Change2;
				Match.transform.localScale = scaleChange_Match;
				
				
				Match = GameObject.Find("answer_frame_white" + i.ToString());
				scaleChange_Match = Match.transform.localScale;
				scaleChange_Match.y = fShowAnswerAngel_Change2;
				Match.transform.localScale = scaleChange_Match;
				
				
				if (fShowAnswerAngel_Change2 > 0.5f) 
				{
					if(i<answerItemObj.Length)
					{	
						answerItemObj[i].renderer.enabled = true;
					}
					
					GameObject.Find("daoju0").renderer.enabled = false;
					GameObject.Find("daoju1").renderer.enabled = false;
					
					GameObject.Find("answer_frame_grey" + i.ToString()).renderer.enabled = false;
					GameObject.Find("answer_frame_white" + i.ToString()).renderer.enabled = true;
				}
			} 
			else 
			{
				GameObject.Find("daoju0").renderer.enabled = false;
				GameObject.Find("daoju1").renderer.enabled = false;
				GameObject.Find("answer_frame_grey" + i.ToString()).transform.localScale = new Vector3 (1, 1, 1);
				GameObject.Find("answer_frame_white" + i.ToString()).transform.localScale = new Vector3 (1, 1, 1);
				GameObject.Find ("answer_frame_yellow" + i.ToString ()).transform.localScale = new Vector3 (1, 1, 1);
				if (i == 3) 
				{					
					fShowAnswerAngel_Change2 = 0;

					isChangeToAnswer = false;
					HideGameObject(GameObject.Find("item_rest"));
				}
			}
		}
	}

	private void QuestionMoveIn()
	{
		string strQuestion = alMsg[1].ToString ();
		
		int num = strQuestion.Length / 16 + (strQuestion.Length % 16 == 0 ? 0 : 1)+1;

		nQuestionMoveIdx = 0;
		while (nQuestionMoveIdx<num) 
		{
			if(fQuestionMoveCount<4.0f)
			{
				GameObject go = GameObject.Find ("QuestionTitle" + nQuestionMoveIdx.ToString ());
				Vector3 posi_Title = go.transform.position;
				posi_Title.x = posi_Title.x - fQuestionMovePatch;
				if(nQuestionMoveIdx == num-1)
				{
					fQuestionMoveCount+=fQuestionMovePatch;
				}
				go.transform.position = posi_Title;
			}
			else
			{
				nShowAnswerIndex = 0;
				fShowAnswerAngel = 0;
				//下一步
				nCase = 6;
			}
			nQuestionMoveIdx++;
		}
	}

	private void QuestionMoveOut()
	{
		string strQuestion = alMsg[1].ToString ();
		
		int num = strQuestion.Length / 16 + (strQuestion.Length % 16 == 0 ? 0 : 1)+1;

		nQuestionMoveIdx = 0;
		while (nQuestionMoveIdx<num) 
		{
			if(fQuestionMoveCount<4.5f)
			{
				GameObject go = GameObject.Find ("QuestionTitle" + nQuestionMoveIdx.ToString ());
				Vector3 posi_Title = go.transform.position;
				posi_Title.x = posi_Title.x - fQuestionMovePatch;
				if(nQuestionMoveIdx == num-1)
				{
					fQuestionMoveCount+=fQuestionMovePatch;
				}
				go.transform.position = posi_Title;
			}
			else
			{
				//恢复初始状态
				for(int i =0;i<num;i++)
				{
					//清空文字
					GameObject go = GameObject.Find ("QuestionTitle" + i.ToString ());
					go.GetComponent<TextMesh>().text = string.Empty;
					
					//恢复到默认位置
					Vector3 posi_Title = go.transform.position;
					if(i==0)
					{
						posi_Title.x = -3.616342f;
					}
					else
					{
						posi_Title.x = -3.55023f;
					}
					
					go.transform.position = posi_Title;
				}

				for(int i=0;i<4;i++)
				{
					//==============重置光标===============	
					GameObject.Find("answer_frame_grey"+i.ToString()).renderer.enabled = true;
					GameObject.Find("answer_frame_white"+i.ToString()).renderer.enabled = false;
					GameObject.Find("answer_frame_yellow"+i.ToString()).renderer.enabled = false;
				}
				

				if(nQuestionMoveIdx==0)
				{
					// 是第一个人
					GARLENOR_tools.datishuliang_AllPeople = indexAnswer;
					if(isSelfAnswer)
					{
						GARLENOR_tools.datishuliang ++;
					}
				}

				if(get61106)
				{
					nCase = 3;
				}
				else
				{
					nCase = 4;
				}
			}
			nQuestionMoveIdx++;
		}
	}

	private void ErroeEffect()
	{
		if(nErroeCount<40)
		{
			if(nErroeCount%8==0)
			{
				if(GameObject.Find("wrong").renderer.enabled)
				{
					GameObject.Find("wrong").renderer.enabled = false;
				}
				else
				{
					GameObject.Find("wrong").renderer.enabled = true;
				}
			}
			//抖动
			GameObject go = GameObject.Find("Main Camera");
			Vector3 posi = go.transform.position;
			posi.y = posi.y + nErroeEffectForward*0.05f;
			if(nErroeEffectForward==1)
			{
				if(posi.y>fErrorY+0.1f)
				{
					nErroeEffectForward = -1;	
				}
			}
			else
			{
				if(posi.y<fErrorY-0.1f)
				{
					nErroeEffectForward = 1;
				}
			}
			go.transform.position = posi;
			
			nErroeCount++;
		}
		else
		{
			GameObject.Find("wrong").renderer.enabled = false;
			
			GameObject go = GameObject.Find("Main Camera");
			Vector3 posi = go.transform.position;
			posi.y = fErrorY;
			go.transform.position = posi;		
			
			fQuestionMoveCount = 0;
			nQuestionMoveIdx = 0;
				
			// 显示生命值
			
			for(int i=0;i<3;i++)
			{
				//自己的生命数
				if(i>=int.Parse(GARLENOR_tools.userLife))
				{
					//隐藏
					GameObject.Find("lifeItem0"+i).renderer.enabled = false;
				}
				
				
				//对手的生命数
				if(i>=int.Parse(GARLENOR_tools.matchUserLife))
				{
					//隐藏
					GameObject.Find("lifeItem1"+i).renderer.enabled = false;
				}
			}
			
			
			nCase = 8;
		}
	}

	private void CorrectEffect()
	{
		GameObject go = GameObject.Find("right");
		Vector3 scale = go.transform.localScale;
		go.renderer.enabled = true;
		//放大缩小效果
		if(nCorrectEffectCase==0)
		{
			scale = go.transform.localScale;
			if(scale.x >0.5f)
			{
				scale.x -=fCorrectEfectPatch;
				scale.y -=fCorrectEfectPatch;
			}
			else
			{
				nCorrectEffectCase=1;
			}
		}
		else if(nCorrectEffectCase==1)
		{
			scale = go.transform.localScale;
			if(scale.x <1)
			{
				scale.x +=fCorrectEfectPatch;
				scale.y +=fCorrectEfectPatch;
			}
			else
			{
				nCorrectEffectCase=2;
			}
		}
		else if(nCorrectEffectCase==2)
		{
			scale = go.transform.localScale;
			if(scale.x >0.5f)
			{
				scale.x -=fCorrectEfectPatch;
				scale.y -=fCorrectEfectPatch;
			}
			else
			{
				nCorrectEffectCase=3;
			}
		}
		else if(nCorrectEffectCase==3)
		{
			scale = go.transform.localScale;
			if(scale.x <1)
			{
				scale.x +=fCorrectEfectPatch;
				scale.y +=fCorrectEfectPatch;
			}
			else
			{
				go.renderer.enabled = false;
				
				//过程进行到下一步
				fQuestionMoveCount = 0;
				nQuestionMoveIdx = 0;
				//下一步
				nCase = 8;
			}
		}
		go.transform.localScale = scale;
	}
	
	
	private void ShowAnswer()
	{
		//进度控制
		//========	
		if(nShowAnswerIndex < int.Parse(alMsg[4].ToString()))
		{
			if(fShowAnswerAngel<1.0f)
			{
				//进度控制
				//=========
				GameObject go = GameObject.Find("answer_frame_grey"+nShowAnswerIndex.ToString());
				
				//缩放
				Vector3 scale = go.transform.localScale ;
				fShowAnswerAngel += 0.05f;
				scale.y = fShowAnswerAngel;
				go.transform.localScale =scale ;
				
				go = GameObject.Find("answer_frame_white"+nShowAnswerIndex.ToString());
				
				//缩放
				scale = go.transform.localScale ;
				scale.y = fShowAnswerAngel;
				go.transform.localScale =scale ;
				
				
				if(fShowAnswerAngel>0.5f)
				{
					
					//显示答案
					//=======
					answerItemObj[nShowAnswerIndex].renderer.enabled = true;
					
					
					//==等比例
					//==白色光标显示
					if(isSelfAnswer)
					{
						GameObject.Find("answer_frame_grey"+nShowAnswerIndex.ToString()).renderer.enabled = false;
						GameObject.Find("answer_frame_white"+nShowAnswerIndex.ToString()).renderer.enabled = true;
					}
					else
					{
						GameObject.Find("answer_frame_grey"+nShowAnswerIndex.ToString()).renderer.enabled = true;
						GameObject.Find("answer_frame_white"+nShowAnswerIndex.ToString()).renderer.enabled = false;
					}
				}
			}
			else
			{
				//光标归0
				fShowAnswerAngel = 0;
				//下一题
				nShowAnswerIndex++;
			}
		}
		else
		{
			//显示完全部
			//==========
			for(int i=0;i<answerItemObj.Length;i++)
			{
				answerItemObj[i].renderer.enabled = true;
			}
			
			// 对自己的选项处理
			if(isSelfAnswer)
			{
				for(int i=resultID.Length;i<4;i++)
				{
					GameObject.Find("answer_frame_grey"+i).renderer.enabled = true;
					GameObject.Find("answer_frame_white"+i).renderer.enabled = false;
					GameObject.Find("answer_frame_yellow"+i).renderer.enabled = false;
				}
				
				for(int i =0;i<resultID.Length;i++)
				{
					if(i==0)
					{
						GameObject.Find("answer_frame_grey"+i).renderer.enabled = false;
						GameObject.Find("answer_frame_white"+i).renderer.enabled = false;
						GameObject.Find("answer_frame_yellow"+i).renderer.enabled = true;
					}
					else
					{
						GameObject.Find("answer_frame_grey"+i).renderer.enabled = false;
						GameObject.Find("answer_frame_white"+i).renderer.enabled = true;
						GameObject.Find("answer_frame_yellow"+i).renderer.enabled = false;
					}
				}
			}
			else
			{
				for(int i=resultID.Length;i<4;i++)
				{
					GameObject.Find("answer_frame_grey"+i).renderer.enabled = true;
					GameObject.Find("answer_frame_white"+i).renderer.enabled = false;
					GameObject.Find("answer_frame_yellow"+i).renderer.enabled = false;
				}
				
				for(int i =0;i<resultID.Length;i++)
				{
					GameObject.Find("answer_frame_grey"+i).renderer.enabled = true;
					GameObject.Find("answer_frame_white"+i).renderer.enabled = false;
					GameObject.Find("answer_frame_yellow"+i).renderer.enabled = false;
				}				
			}

			for(int i=0;i<4;i++)
			{
				GameObject.Find("answer_frame_grey"+i.ToString()).transform.localScale = new Vector3 (1, 1, 1);
				GameObject.Find("answer_frame_white"+i.ToString()).transform.localScale = new Vector3 (1, 1, 1);
				GameObject.Find("answer_frame_yellow"+i.ToString()).transform.localScale = new Vector3 (1, 1, 1);
			}
			// 下一步
			//回答问题
			nCase = 7;
		}

	}
	
	//接收试题信息
	private System.Collections.ArrayList alMsg;
	public void InitQuestion(string strMsg)
	{
		alMsg = new System.Collections.ArrayList ();
		int i = 0;
		string temp = string.Empty;

		while (i+1<strMsg.Length)
		{
			string temp_new = strMsg.Substring (i, 1);
			if (temp_new != "&") 
			{
				temp = temp + strMsg.Substring (i, 1);
				i++;
			} 
			else 
			{
				alMsg.Add (temp);
				i = i + 2;
				temp = string.Empty;
			}
		}

		if(alMsg.Count<6)
		{
			mGARLENOR_ServerControl_All.SendMsg(52107);
			return;
		}
		
		//标题首次赋值	
		GameObject go = GameObject.Find ("QuestionTitle0");

		go.GetComponent<TextMesh>().text = WordSources.strQuestionTitle00 + indexAnswer + WordSources.strQuestionTitle01;
		
		Vector3 firstPlace = go.transform.position;
		firstPlace.x = firstPlace.x + 4.2f;
		go.transform.position = firstPlace;


		string strQuestion = alMsg [1].ToString ();
		

		int num = strQuestion.Length / 16 + (strQuestion.Length % 16 == 0 ? 0 : 1);//行数
		int index_TitleText = 0;
		for (; index_TitleText < num; index_TitleText++) 
		{
			
			go = GameObject.Find ("QuestionTitle"+(1+ index_TitleText).ToString());
			
			if(strQuestion.Length-index_TitleText*16>=16)
			{
				go.GetComponent<TextMesh>().text = strQuestion.Substring(index_TitleText * 16,16);
			}
			else
			{
				go.GetComponent<TextMesh>().text = strQuestion.Substring(index_TitleText * 16);
			}
			
			Vector3 place = go.transform.position;
			place.x = place.x + 4.2f;
			go.transform.position = place;
		}
		
		for (; index_TitleText < 4; index_TitleText++) 
		{
			GameObject.Find("QuestionTitle"+(1+ index_TitleText).ToString()).GetComponent<TextMesh>().text = string.Empty;
		}


		//根据个数动态加载选项
		int num_Item = int.Parse (alMsg [4].ToString ());
		
		resultID = new string[num_Item];
		
		
		if(answerItemObj!=null && answerItemObj.Length>0)
		{
			int length = answerItemObj.Length;
			for(int j=length-1;j>=0;j--)
			{
				if(null!=answerItemObj[j])
				{
					Destroy(answerItemObj[j]);
				}
			}
		}
		
		answerItemObj = new GameObject[num_Item];
		rightAnswerItemPan = answerItemObj;
		Debug.Log ("======questionNum==="+num_Item);
		
		//恢复题目类型
		isSingleChoose = true;
		
		//恢复正确答案
		strRightAnswer = alMsg[5].ToString();
		
		//设置选项title,和答题选项关联
		for(i = 0;i<num_Item;i++)
		{
			answerItemObj[i] = (GameObject)Instantiate(Resources.Load ("questionitemText",typeof(GameObject)));

			resultID[i] = alMsg[6+i].ToString();

			answerItemObj[i].GetComponent<TextMesh>().text = alMsg[6+i].ToString();
			answerItemObj[i].renderer.enabled = false;

			//该部分是为了实现自动换行的功	能
			string checkStr = answerItemObj[i].GetComponent<TextMesh>().text.ToString();
			int dddNum = 0;
			int zzzNum = 0;
			for(int j =0;j<checkStr.Length;j++)
			{
				//是汉字
				if (System.Text.RegularExpressions.Regex.IsMatch(checkStr[j].ToString(), "[，。；？~！：‘“”’【】（）\u4e00-\u9fbb]"))
				{
					dddNum = dddNum + 2;
					zzzNum = zzzNum + 2;
				}
				else
				{
					dddNum = dddNum + 1;
					zzzNum = zzzNum + 1;
				}
				if(dddNum/18 >=1)
				{
					dddNum = 0;
					answerItemObj[i].GetComponent<TextMesh>().text = answerItemObj[i].GetComponent<TextMesh>().text.ToString().Substring(0,j) 
						+ "\n" + answerItemObj[i].GetComponent<TextMesh>().text.ToString().Substring(j);
				}
			}
			// 自动换行功能结束


			if(i==0)
			{
				answerItemObj[i].transform.position = GameObject.Find ("answeritem0").transform.position + new Vector3(0,0,-0.01f);			
			}
			else if(i==1)
			{
				answerItemObj[i].transform.position = GameObject.Find ("answeritem1").transform.position + new Vector3(0,0,-0.01f);	
			}
			else if(i==2)
			{
				answerItemObj[i].transform.position = GameObject.Find ("answeritem2").transform.position + new Vector3(0,0,-0.01f);	
			}
			else if(i==3)
			{
				answerItemObj[i].transform.position = GameObject.Find ("answeritem3").transform.position + new Vector3(0,0,-0.01f);	
			}
		}
		
		fQuestionMoveCount = 0;
		nQuestionMoveIdx = 0;
		// 下一步
		nCase = 5;

        GARLENOR_tools.SoundPlay("Sound/change1", false, GameObject.Find("uis"), 1);
	}

	// 加载 试题
	public void ShowQuestionUI(string str)
	{

		//设置为可点击
		//=========
		get61106 = false;

		
		//题目信息
		//========
		str61101 = str;
		//初始化 数据 加载所需	
		InitQuestion (str61101);
	}
	
	private GameObject objClick;
	private void CheckAllClick()
	{
		if(nCaseAnJian==0)
		{
			objClick = GameObject.Find("answeritem0");
		}
		else if(nCaseAnJian==1)
		{
			objClick = GameObject.Find("answeritem1");
		}
		else if(nCaseAnJian==2)
		{
			objClick = GameObject.Find("answeritem2");
		}
		else if(nCaseAnJian==3)
		{
			objClick = GameObject.Find("answeritem3");
		}
		else if(nCaseAnJian==4)
		{
			if(failedDialogObj!=null)
			{
				objClick = failedDialogObj;//与答题指标4 结合
			}
		}
		else if(nCaseAnJian==5)
		{
			objClick = GameObject.Find("answeritem0");
		}
		else if(nCaseAnJian==6)
		{
			objClick = GameObject.Find("answeritem1");
		}
		else
		{
			objClick = GameObject.Find("answeritem0");
		}
		

		//默认状态===============================================
		if(nGameIndex==0)
		{
			if(isAnswering==true)
			{
				//重置黄色光标
				//=========
				for(int i=resultID.Length;i<4;i++)
				{
					GameObject.Find("answer_frame_grey"+i).renderer.enabled = true;
					GameObject.Find("answer_frame_white"+i).renderer.enabled = false;
					GameObject.Find("answer_frame_yellow"+i).renderer.enabled = false;
				}
				for(int i =0;i<resultID.Length;i++)
				{
					if(i==nCaseAnJian)
					{
						GameObject.Find("answer_frame_grey"+i).renderer.enabled = false;
						GameObject.Find("answer_frame_white"+i).renderer.enabled = false;
						GameObject.Find("answer_frame_yellow"+i).renderer.enabled = true;
					}
					else
					{
						GameObject.Find("answer_frame_grey"+i).renderer.enabled = false;
						GameObject.Find("answer_frame_white"+i).renderer.enabled = true;
						GameObject.Find("answer_frame_yellow"+i).renderer.enabled = false;
					}
				}
			}
			else
			{
				// 控制光标默认状态
			}
		}
		else if(nGameIndex==1)
		{
			//道具
			//==
			if(nCaseAnJian==5)
			{
				GameObject.Find("answer_frame_grey0").renderer.enabled = false;
				GameObject.Find("answer_frame_white0").renderer.enabled = false;
				GameObject.Find("answer_frame_yellow0").renderer.enabled = true;
				
				//道具二 消耗20个金币
				//金币数量判断
				if(int.Parse(GameObject.Find("head0").transform.FindChild("goldNum").GetComponent<TextMesh>().text)<20)
				{
					//灰色
					GameObject.Find("answer_frame_grey1").renderer.enabled = true;
					GameObject.Find("answer_frame_white1").renderer.enabled = false;
					GameObject.Find("answer_frame_yellow1").renderer.enabled = false;
				}
				else
				{
					GameObject.Find("answer_frame_grey1").renderer.enabled = false;
					GameObject.Find("answer_frame_white1").renderer.enabled = true;
					GameObject.Find("answer_frame_yellow1").renderer.enabled = false;
				}
			}
			else if(nCaseAnJian==6)
			{
				//道具一 消耗10个金币
				if(int.Parse(GameObject.Find("head0").transform.FindChild("goldNum").GetComponent<TextMesh>().text)<10)
				{
					//灰色
					GameObject.Find("answer_frame_grey0").renderer.enabled = true;
					GameObject.Find("answer_frame_white0").renderer.enabled = false;
					GameObject.Find("answer_frame_yellow0").renderer.enabled = false;
				}
				else
				{
					
					GameObject.Find("answer_frame_grey0").renderer.enabled = false;
					GameObject.Find("answer_frame_white0").renderer.enabled = true;
					GameObject.Find("answer_frame_yellow0").renderer.enabled = false;
				}
				
				GameObject.Find("answer_frame_grey1").renderer.enabled = false;
				GameObject.Find("answer_frame_white1").renderer.enabled = false;
				GameObject.Find("answer_frame_yellow1").renderer.enabled = true;
			}
			//道具其他两个
			GameObject.Find("answer_frame_grey2").renderer.enabled = true;
			GameObject.Find("answer_frame_white2").renderer.enabled = false;
			GameObject.Find("answer_frame_yellow2").renderer.enabled = false;
			
			GameObject.Find("answer_frame_grey3").renderer.enabled = true;
			GameObject.Find("answer_frame_white3").renderer.enabled = false;
			GameObject.Find("answer_frame_yellow3").renderer.enabled = false;
		}
		else
		{
		}
		for (int i = 0; i < 4; i++) 
		{
			GameObject.Find("answer_frame_grey" + i.ToString()).transform.localScale = new Vector3 (1, 1, 1);
			GameObject.Find("answer_frame_white" + i.ToString()).transform.localScale = new Vector3 (1, 1, 1);
			GameObject.Find ("answer_frame_yellow" + i.ToString ()).transform.localScale = new Vector3 (1, 1, 1);
		}
		int isUp = 0;
		
		
		
		
		
		//四个答案
		//=======================================================
		if(!isAnswering)
		{
			return;
		}
			
		int IsAnswerIndex = GARLENOR_tools.IsUpBtn(GameObject.Find("answeritem0"),objClick);
		isUp=IsAnswerIndex;	
		
		if(IsAnswerIndex!=0 && isUp==2)
		{
			if(nCaseAnJian==5)
			{
				//道具2 选项二
				int num =0;
				// 如果有选项1和选项2 即空白情况下不可用
				if(answerItemObj!=null && answerItemObj.Length>0)
				{
					for(int i=0;i<answerItemObj.Length;i++)
					{
						if(answerItemObj[i].GetComponent<TextMesh>().text.Equals(string.Empty)==false)
						{
							num ++;
						}
					}
				}
				if(GARLENOR_tools.shiyongdaojuNum_self<3 && num>1)
				{
					int randomNum = Random.Range(0,resultID.Length-1);
					if(strRightAnswer.Equals(resultID[randomNum]) || answerItemObj[randomNum].GetComponent<TextMesh>().text.Equals(string.Empty))
					{
						for(int i=0;i<resultID.Length;i++)
						{
							if(strRightAnswer.Equals(resultID[i]) || answerItemObj[i].GetComponent<TextMesh>().text.Equals(string.Empty))
							{
								if(i==resultID.Length-1)
								{
									if(strRightAnswer.Equals(resultID[i])) 
									{
										randomNum = randomNum -1;
									}
									else
									{
										randomNum = resultID.Length-1;
									}
								}
							}
							else
							{
								randomNum = i;
								break;
							}
						}
					}
					else
					{
					}
					
					//调整道具数量
					GARLENOR_tools.shiyongdaojuNum_self ++;
					GARLENOR_tools.SetAnimFrame_Button(GameObject.Find("item_rest_0"),"garlenor/gamedaojunum",3-GARLENOR_tools.shiyongdaojuNum_self);
					mGARLENOR_ServerControl_All.SendMsg (52103,GARLENOR_tools.userID+0+randomNum);
				}
				else
				{
				}
			}
			else if( resultID!=null && resultID.Length>=1 && resultID[0]!=null && answerItemObj[0].GetComponent<TextMesh>().text.Equals(string.Empty)==false)
			{
				resutltChoose = resutltChoose + resultID[0];
                if (strRightAnswer.Equals(resultID[0]))
				{
                    // 点击正确 结束
                    isAnswering = false;
                    mGARLENOR_ServerControl_All.SendMsg(52102);
                }
				else
				{
					// 点击错误已经结束
					isAnswering = false;
                    mGARLENOR_ServerControl_All.SendMsg(52102);
				}
			}
		}
		IsAnswerIndex = GARLENOR_tools.IsUpBtn(GameObject.Find("answeritem1"),objClick);
		isUp=IsAnswerIndex;	
		if(IsAnswerIndex!=0 && isUp==2)
		{
			if(nCaseAnJian==6)
			{
				//道具1 选项一
				int num_2 =0;
				// 如果有选项1和选项2 即空白情况下不可用
				if(answerItemObj!=null && answerItemObj.Length>0)
				{
					for(int i=0;i<answerItemObj.Length;i++)
					{
						if(answerItemObj[i].GetComponent<TextMesh>().text.Equals(string.Empty)==false)
						{
							num_2 ++;
						}
					}
				}
				if(GARLENOR_tools.shiyongdaojuNum_self<3 && num_2>1)
				{
					//发道具协议
					isAnswering = false;
					GARLENOR_tools.shiyongdaojuNum_self ++;
					GARLENOR_tools.SetAnimFrame_Button(GameObject.Find("item_rest_0"),"garlenor/gamedaojunum",3-GARLENOR_tools.shiyongdaojuNum_self);
					mGARLENOR_ServerControl_All.SendMsg (52103,GARLENOR_tools.userID+1);
				}
				else
				{
				}
			}
			else if( resultID!=null && resultID.Length>=2 && resultID[1]!=null && answerItemObj[1].GetComponent<TextMesh>().text.Equals(string.Empty)==false)
			{
				resutltChoose = resutltChoose + resultID[1];
                if (strRightAnswer.Equals(resultID[1]))
				{
                    // 点击正确 结束
                    isAnswering = false;
                    mGARLENOR_ServerControl_All.SendMsg(52102);
                }
				else
				{
					// 点击错误已经结束
					isAnswering = false;
                    mGARLENOR_ServerControl_All.SendMsg(52102);
				}
			}
		}
		IsAnswerIndex = GARLENOR_tools.IsUpBtn(GameObject.Find("answeritem2"),objClick);
		isUp=IsAnswerIndex;	
		if(IsAnswerIndex!=0 && isUp==2)
		{
			if( resultID!=null && resultID.Length>=3 && resultID[2]!=null && answerItemObj[2].GetComponent<TextMesh>().text.Equals(string.Empty)==false)
			{
				resutltChoose = resutltChoose + resultID[2];
                if (strRightAnswer.Equals(resultID[2]))
				{
                    // 点击正确 结束
                    isAnswering = false;
                    mGARLENOR_ServerControl_All.SendMsg(52102);
                }
				else
				{
					// 点击错误已经结束
					isAnswering = false;
                    mGARLENOR_ServerControl_All.SendMsg(52102);
				}
			}
		}
		IsAnswerIndex = GARLENOR_tools.IsUpBtn(GameObject.Find("answeritem3"),objClick);
		isUp=IsAnswerIndex;	
		if(IsAnswerIndex!=0 && isUp==2)
		{
			if( resultID!=null && resultID.Length>=4 && resultID[3]!=null && answerItemObj[3].GetComponent<TextMesh>().text.Equals(string.Empty)==false)
			{
				resutltChoose = resutltChoose + resultID[3];
                if (strRightAnswer.Equals(resultID[3]))
				{
                    // 点击正确 结束
                    isAnswering = false;
                    mGARLENOR_ServerControl_All.SendMsg(52102);
                }
				else
				{
					// 点击错误已经结束
					isAnswering = false;
                    mGARLENOR_ServerControl_All.SendMsg(52102);
				}
			}
		}
	}
	
	//0 默认
	//1 道具
	//2 界面
	public void CheckGameIndexAndUpdate()
	{

		if(failedDialogObj!=null)
		{
			nGameIndex = 2;
		}
		else if(failedDialogObj==null && nGameIndex==2)
		{
			nGameIndex = 0;
			nCaseAnJian = 0;
		}
		
		if(nGameIndex<0 || nGameIndex>2)
		{
			nGameIndex = 0;
		}
		if(nGameIndex==0)
		{
			if(nCaseAnJian<0 || nCaseAnJian>3)
			{
				nCaseAnJian = 0;
				UpdateCursorPosition();
			}
		}
		if(nGameIndex==1)
		{
			if(nCaseAnJian!=5 && nCaseAnJian !=6)
			{
				nCaseAnJian = 5;
				UpdateCursorPosition();
			}
		}
		if(nGameIndex==2)
		{
			if(nCaseAnJian!=4)
			{
				nCaseAnJian = 4;
				UpdateCursorPosition();
			}
		}
	}
	
	public void UpdateNCase()
	{
		if(isLeftKeyDown)
		{
			if(nGameIndex==0)
			{
				nGameIndex = 1;
				nCaseAnJian = 5;
				isChangeToDaoJu = true;
				isChangeToAnswer = false;
			}
			else if(nGameIndex==1)
			{
				nGameIndex = 0;
				nCaseAnJian = 0;
				isChangeToDaoJu = false;
				isChangeToAnswer = true;
			}
			GARLENOR_tools.SoundPlay("Sound/change2",false,GameObject.Find("uis"),1);
			UpdateCursorPosition();
		}		
		if(isUpKeyDown)
		{
			if(nGameIndex==0)
			{
				if(nCaseAnJian==0)
				{
					nCaseAnJian = resultID.Length-1;
				}
				else
				{
					nCaseAnJian = nCaseAnJian-1;
				}
			}
			else if(nGameIndex==1)
			{
				if(nCaseAnJian==5)
				{
					nCaseAnJian = 6;
				}
				else
				{
					nCaseAnJian = 5;
				}
			}
			else
			{
			}
			UpdateCursorPosition();
		}
		if(isRightKeyDown)
		{
			if(nGameIndex==0)
			{
				nGameIndex = 1;
				nCaseAnJian = 5;
				isChangeToDaoJu = true;
				isChangeToAnswer = false;
			}
			else if(nGameIndex==1)
			{
				nGameIndex = 0;
				nCaseAnJian = 0;
				isChangeToDaoJu = false;
				isChangeToAnswer = true;
			}
			GARLENOR_tools.SoundPlay("Sound/change2",false,GameObject.Find("uis"),1);
			UpdateCursorPosition();
		}
		if(isDownKeyDown)
		{
			if(nGameIndex==0)
			{
				if(nCaseAnJian==resultID.Length-1)
				{
					nCaseAnJian = 0;
				}
				else
				{
					nCaseAnJian = nCaseAnJian+1;
				}
			}
			else if(nGameIndex==1)
			{
				if(nCaseAnJian==5)
				{
					nCaseAnJian = 6;
				}
				else
				{
					nCaseAnJian = 5;
				}
			}
			else
			{
			}
			UpdateCursorPosition();
		}
		
		
		if(nCaseAnJian<0 || nCaseAnJian>3)
		{
			if(nGameIndex==0)
			{
				nCaseAnJian = 0;
				UpdateCursorPosition();
			}
		}
		if(nGameIndex==1)
		{
			if(nCaseAnJian!=5 && nCaseAnJian !=6)
			{
				nCaseAnJian = 5;
				UpdateCursorPosition();
			}
		}
		if(nCaseAnJian!=4 && nGameIndex==2)
		{
			nCaseAnJian = 4;
			UpdateCursorPosition();
		}
	}
	
	public void UpdateCursorPosition()
	{
		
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
			GARLENOR_tools.SoundPlay ("Sound/move", false, GameObject.Find ("uis"),1);
		}
		else if(Input.GetKeyUp(KeyCode.RightArrow))
		{
			isLeftKeyDown = false;
			isRightKeyDown = true;
			isUpKeyDown = false;
			isDownKeyDown = false;
			
			preTime = Time.fixedTime;
			UpdateNCase();
			GARLENOR_tools.SoundPlay ("Sound/move", false, GameObject.Find ("uis"),1);
		}
		else if(Input.GetKeyUp(KeyCode.UpArrow))
		{
			isLeftKeyDown = false;
			isRightKeyDown = false;
			isUpKeyDown = true;
			isDownKeyDown = false;
			
			preTime = Time.fixedTime;
			UpdateNCase();
			GARLENOR_tools.SoundPlay ("Sound/move", false, GameObject.Find ("uis"),1);
		}
		else if(Input.GetKeyUp(KeyCode.DownArrow))
		{
			isLeftKeyDown = false;
			isRightKeyDown = false;
			isUpKeyDown = false;
			isDownKeyDown = true;
			
			preTime = Time.fixedTime;
			UpdateNCase();
			GARLENOR_tools.SoundPlay ("Sound/move", false, GameObject.Find ("uis"),1);
		}
	}
	
	//让所有左侧item 出现是灰色的item
	private void AllNoBeChoose()
	{
	}
	
	//连接
    private float countTime_Disconn = 60;
    private float totalTimeBegin_Disconn;
	
	
	private int indexAnswer;
	public  int nCase;
	public  float fTime_Clock;
	public  bool isSelfAnswer;
	public  bool isAnswering;
	//备注：可以根据这个值判断指针的位置
	private GameObject[] rightAnswerItemObj;
	private GameObject[] rightAnswerItemPan;
	//答题结果:有可能是一个答案  也有可能是两个答案
	public int resultCode;
	//选项的结果
	public string[] resultID;
	//选项的结果间的组合字符
	public string strRightAnswer = string.Empty;

	public string resutltChoose = string.Empty;
	public bool isSingleChoose = true;

	
	//当前播放语音题目的索引
	private int indexPlayAnswer;

	public bool hasSound_Title;
    public bool isPlaying_Title;
	private string strSoundQuestionID = "M";
    private string strQuestionKey = string.Empty;
	public string strSoundTitle = string.Empty;
	
	//展示该题过程中对手的选项展示	
	//==========================
	private System.Collections.Generic.List<GameObject> showAnswerObjs;

	//接收协议信息
	private GARLENOR_ServerControl_All mGARLENOR_ServerControl_All;
	public bool get61106;
	public float fTime_Get61106;
	private float fCountTime_Get61106 = 0.1f;
	public string str61106 = string.Empty;
	private string str61101 = string.Empty;
	private string[] str61101_Arr;



	public bool isGameOver;
	public float fTime_isGameOver;
	private float fCountTime_isGameOver = 0.1f;





	private float connectBeginTime;
	private float connectCountTime = 5f;

	private bool reConnectSuccess;





	//=============道具信号控制
	private bool isChangeToDaoJu;
	private bool isChangeToAnswer;
	private float fCountTime_PlayDaoJu = 1;
	private bool boolPlayDaoJu0;
	private bool boolPlayDaoJu1;
	private float beginTime_PlayDaoJu ;


	//特效key状态
	private int nCasePlayAnim_Wait;
	private float fTimePlayAnim_Wait;
	//================动画特效
	private int nShowAnswerIndex_Change;
	private float fShowAnswerAngel_Change;
	//
	private int nShowAnswerIndex_Change2;
	private float fShowAnswerAngel_Change2;

	private float fQuestionMoveCount;
	private int nQuestionMoveIdx;
	private float fQuestionMovePatch = 0.1f;
	public  float fErrorY;
	public int nErroeEffectForward = 1;
	public int nErroeCount;
	public float fCorrectEfectPatch = 0.05f;
	public int nCorrectEffectCase;

	
	
	//==================开始显示动画
	private int nShowAnswerIndex;
	private float fShowAnswerAngel;




	//按键*************************
	//============================================================
	private int nCaseAnJian;
	private bool isLeftKeyDown,isRightKeyDown,isUpKeyDown,isDownKeyDown;
	private float preTime;
	
	
	//切换游戏窗口======
	//==================
	//0 默认   01
	//1 道具   23
	//辩题		3
	private	int nGameIndex;
	
	private bool isFirst = true;

}

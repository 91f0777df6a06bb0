/*
 * Keeps one Photon TCP peer connected to the game server, turns app actions into numbered request
 * messages, and routes numbered server events into whichever Unity scene is active. Connect starts
 * the peer and a background loop that flushes outgoing commands every 20 ms while ServerConnected
 * is true. SendMsg builds a parameter dictionary whose key 110 holds the message id and key 111 a
 * text payload, then queues the send on a fiber. Incoming events arrive in OnEvent and pass to
 * DispatchEvent, which routes on GARLENOR_tools.nameCurentScene and reads fixed-width fields out
 * of the payload into shared GARLENOR_tools state or Main Camera components. SendMsg and
 * DispatchEvent share msgIDPre, statusPre, willReSend and beginTimePre, which mark a tracked
 * request as pending until its paired reply arrives. The reConnect methods and sceneFirstConnect
 * retry Connect at most once every five seconds and show a failure dialog after five counted
 * tries.
 */
using ExitGames.Client.Photon;
using UnityEngine;
using System.Collections.Generic;
using ExitGames.Concurrency.Fibers;
using System.Text.RegularExpressions;
/// <summary>
/// Implements IPhotonPeerListener, so the peer created in the constructor reports status changes,
/// operation responses, events and library diagnostics back to this instance through the four
/// callbacks below.
/// </summary>
public class GARLENOR_ServerControl_All : IPhotonPeerListener {

	/// <summary>
	/// TCP peer that is given this instance as its listener. Connect, the retry helpers and every
	/// fiber action queued by SendMsg use this one peer.
	/// </summary>
	public   PhotonPeer peer;
	/// <summary>
	/// Set true by OnStatusChanged on Connect and false on Disconnect. The send loop only flushes
	/// outgoing commands while it is true, and reConnect and reConnect2 only retry while it is
	/// false.
	/// </summary>
	public   bool ServerConnected;
	/// <summary>
	/// Set true when SendMsg sends one of the tracked ids in a tracked scene. DispatchEvent sets it
	/// false when the paired reply arrives, so while it stays true the last tracked request has had
	/// no matching reply.
	/// </summary>
	public   bool willReSend;
	/// <summary>
	/// Time.time of the last tracked send. It is stamped again when the paired reply clears the
	/// request.
	/// </summary>
	public   float beginTimePre;
	/// <summary>
	/// Set when a retry's Connect call returns true. It is cleared together with connectTimes once
	/// a later call finds ServerConnected true.
	/// </summary>
	private  bool reConnectSuccess;
	/// <summary>
	/// Counts retry tries from 0 up to 5. A try made while it already holds 5 creates a failure
	/// dialog instead of counting further.
	/// </summary>
	public   int connectTimes;
	private  string serverID=string.Empty;
	/// <summary>
	/// Starts at -1, so the first tracked send never counts as a repeat. Each later tracked id is
	/// compared with it to tell a repeated request (statusPre 1) from a new one (statusPre 0).
	/// </summary>
	public   int msgIDPre=-1;
	/// <summary>
	/// For the ids that set it, this holds the string that the two-argument SendMsg takes as
	/// strSend to rebuild the same payload. For example, for 52104 it is the part of the payload
	/// after the tableID length prefix.
	/// </summary>
	public   string msgStrPre=string.Empty;
	public   float countTimePre=5f;
	public   float countTimePre2=7f;
	/// <summary>
	/// -1 after a paired reply clears the pending request, 0 after a new tracked request, and 1
	/// when the same tracked id was sent twice in a row.
	/// </summary>
	public	 int statusPre=-1;
	/// <summary>
	/// Starts at -6 so the first retry check, Time.time minus -6 greater than 5, already passes at
	/// Time.time 0.
	/// </summary>
	private  float connectBeginTime=-6f;
	/// <summary>
	/// Minimum number of seconds between two Connect tries in reConnect, reConnect2 and
	/// sceneFirstConnect.
	/// </summary>
	private  float connectCountTime=5f;
	/// <summary>
	/// Pool fiber that every OpCustom call is queued on. Sends therefore run off the caller's
	/// thread, one after another, in the order SendMsg enqueued them.
	/// </summary>
	private    IFiber fiber;
	/// <summary>
	/// Creates the peer with this instance as its listener. The fiber is started here so that sends
	/// queued later by SendMsg can run.
	/// </summary>
	public GARLENOR_ServerControl_All()
	{
		ServerConnected = false;
		peer = new PhotonPeer(this, ConnectionProtocol.Tcp);
		fiber = new PoolFiber();
		fiber.Start();
		Debug.Log("new GARLENOR_ServerControl_All()");
		
	}
	
	
	/// <summary>
	/// Starts a connection to GARLENOR_tools.ServerAddress and ServerApplication. A true return
	/// only means the attempt began; ServerConnected turns true later, in OnStatusChanged. On a
	/// true return a new thread is started that runs the send loop.
	/// </summary>
	internal  virtual void Connect()
	{
		try
		{
			if (this.peer.Connect(GARLENOR_tools.ServerAddress, GARLENOR_tools.ServerApplication))
			{
				new System.Threading.Thread(this.ServerEventsControl).Start();
			}
			else
			{
				this.DebugReturn(DebugLevel.OFF, "0000000Connection Failed. ");
			}
		}
		catch (System.Security.SecurityException e)
		{
			this.DebugReturn(DebugLevel.OFF, "Connection Failed. " + e.ToString());
		}
	}
	
	/// <summary>
	/// Runs without end on its own thread. Every 20 ms it calls SendOutgoingCommands when
	/// ServerConnected is true, which is what moves the operations queued by OpCustom from the peer
	/// onto the connection.
	/// </summary>
	private void ServerEventsControl()
	{
		Debug.Log("do ============");
		while (true)
		{
			if (this.ServerConnected)
			{
				this.peer.SendOutgoingCommands();
			}
			// The 20 ms sleep is the longest a queued operation waits for the next flush while the
			// link is up.
			System.Threading.Thread.Sleep(20);
		}
	}
	
	/// <summary>
	/// These scene components are cached by DispatchEvent when it handles a 253 event, and by
	/// SendMsg for the HaoYou control. SendMsg reads isAgree, resutltChoose and resultCode from
	/// these fields, so those reads see whatever component was cached last.
	/// </summary>
	private	GARLENOR_HaoYouPageControl mGARLENOR_HaoYouPageControl;
	private  GARLENOR_GameSceneControl_Text mGARLENOR_GameSceneControl_Text;
	private GARLENOR_AIGameSceneControl mGARLENOR_AIGameSceneControl;
	private	 GARLENOR_AnswerPagesControl mGARLENOR_AnswerPagesControl;
	
	/// <summary>
	/// Photon callback for library diagnostics; Connect also routes its own failure messages
	/// through it. The level is ignored and every message goes to the Unity log.
	/// </summary>
	public  void DebugReturn(DebugLevel level, string message)
	{
		Debug.Log("DebugReturn============="+message);
	}
	
	/// <summary>
	/// Only writes to the log. For operation code 255 it prints parameter 254 when present, and for
	/// 252 it prints the DebugMessage. Other codes are ignored, and no state changes in either
	/// case.
	/// </summary>
	public void OnOperationResponse(OperationResponse operationResponse)
	{
		Debug.Log("operationResponse000000==========");
		switch (operationResponse.OperationCode)
		{	
			case 255:
			Debug.Log("operationResponse255==========");
			   
			if (operationResponse.Parameters.ContainsKey(254))
			{	
				Debug.Log("=========="+operationResponse.Parameters[254]);
			}
				break;
			
			case 252:
			Debug.Log("+operationResponse.Parameters[DebugMessage]=="+operationResponse.DebugMessage);
			break;
		
		}
	}
	
	
	/// <summary>
	/// On Connect it marks the link up and immediately sends message 0 with the stored user id,
	/// password and room id. On Disconnect it marks the link down and sets ActorNr to -10, a value
	/// that stays until an event 255 supplies a new one. Other status codes are only logged.
	/// </summary>
	public void OnStatusChanged( ExitGames.Client.Photon.StatusCode statusCode )
	{
		
		Debug.Log("PeerStatusCallback: {0}=="+ statusCode);
		switch (statusCode)
		{
			case StatusCode.Connect:
			
			ServerConnected=true;
			
			// SendMsg(0) goes through the same scene checks as any other send, so it also resets
			// GARLENOR_tools.willSendMsgID to 0.
			SendMsg(0);
			break;
		case StatusCode.Disconnect:
			ServerConnected=false;
			
			GARLENOR_tools.ActorNr=-10;
			Debug.Log("this.peer.Disconnect ();");
			break;
		}
	}
	
	/// <summary>
	/// Wraps DispatchEvent so that a bad event is logged and dropped. This covers a payload shorter
	/// than a fixed offset (Substring's ArgumentOutOfRangeException is an ArgumentException), a
	/// non-digit where int.Parse or long.Parse expects digits, a missing key, or a wrong cast. Any
	/// field already written before the throw keeps its new value. Other exception types, such as a
	/// NullReferenceException when GameObject.Find finds nothing, are not caught here.
	/// </summary>
	public void OnEvent (EventData eventData)
	{
		try
		{
			DispatchEvent(eventData);
		}
		catch (System.ArgumentException e)
		{
			Debug.Log("OnEvent ignored event: " + e.Message);
		}
		catch (System.FormatException e)
		{
			Debug.Log("OnEvent ignored event: " + e.Message);
		}
		catch (System.OverflowException e)
		{
			Debug.Log("OnEvent ignored event: " + e.Message);
		}
		catch (System.IndexOutOfRangeException e)
		{
			Debug.Log("OnEvent ignored event: " + e.Message);
		}
		catch (KeyNotFoundException e)
		{
			Debug.Log("OnEvent ignored event: " + e.Message);
		}
		catch (System.InvalidCastException e)
		{
			Debug.Log("OnEvent ignored event: " + e.Message);
		}
	}
	
	/// <summary>
	/// Works in three stages. It first clears a pending tracked request when this event is that
	/// request's reply, then logs the event, then routes on eventData.Code and the message id in
	/// parameter 110 to the branch for the current scene name. Routing reads
	/// GARLENOR_tools.nameCurentScene rather than the loaded level, so handlers that switch scenes
	/// set that name before calling LoadLevel, and later events go to the new branch at once.
	/// </summary>
	private void DispatchEvent (EventData eventData)
	{
		// The resend check runs before any routing and only in the two game scenes. A reply is
		// therefore cleared even when its own handler below throws afterwards.
		if(GARLENOR_tools.nameCurentScene.Equals("GARLENOR_AIGameScene")||GARLENOR_tools.nameCurentScene.Equals("GARLENOR_GameScene_Text"))
		{
			// An event without key 110 leaves value at 0, which matches none of the reply ids
			// checked below.
			int  value=0;
			if (eventData.Parameters.ContainsKey(110))
			{
				value=(int)eventData.Parameters[110];
				
			}
			// Pairs each tracked request with its reply: 52107 with 61101, 52101 with 61104, 52102
			// with 61103, 52104 with 61105, 61106 or 61107, 52106 with 62106, 21012 with 31012,
			// and 21025 with 31025. A reply only clears the state when msgIDPre holds its own
			// request. For example, a 61104 that arrives while msgIDPre is 52102 leaves willReSend
			// true.
			if(value==61101||value==61104||value==61103||value==61106||value==61105||value==61107||value==62106||value==31012||value==21013||value==31025){
				if(msgIDPre==52107&&value==61101)
				{
					// Clearing means beginTimePre is stamped with the current time, willReSend
					// becomes false and statusPre goes back to -1.
					beginTimePre=Time.time;
					willReSend=false;
					statusPre=-1;
				}else if(msgIDPre==52101&&value==61104)
				{
					beginTimePre=Time.time;
					willReSend=false;
					statusPre=-1;
				}else if(msgIDPre==52102&&value==61103)
				{
					beginTimePre=Time.time;
					willReSend=false;
					statusPre=-1;
				}
				else if(msgIDPre==52104&&(value==61105||value==61106||value==61107))
				{
					beginTimePre=Time.time;
					willReSend=false;
					statusPre=-1;
				}
				else if(msgIDPre==52106&&(value==62106))
				{
					beginTimePre=Time.time;
					willReSend=false;
					statusPre=-1;
				}
				else if(msgIDPre==21012&&(value==31012))
				{
					beginTimePre=Time.time;
					willReSend=false;
					statusPre=-1;
				}else if(msgIDPre==21025&&(value==31025))
				{
					beginTimePre=Time.time;
					willReSend=false;
					statusPre=-1;
				}
			}
			
		}
		
		
		// In these three scenes, any of 31017, 31009 or 31006 clears the pending request, whatever
		// msgIDPre holds.
		if(GARLENOR_tools.nameCurentScene.Equals("GARLENOR_WelconScene")||GARLENOR_tools.nameCurentScene.Equals("FW_RealMatchScene")||GARLENOR_tools.nameCurentScene.Equals("FW_ChoiceChildPacketTypeScene"))
		{
			int  value=0;
			if (eventData.Parameters.ContainsKey(110))
			{
				value=(int)eventData.Parameters[110];
				
			}
			if(value==31017||value==31009||value==31006){
				beginTimePre=Time.time;
				willReSend=false;
				statusPre=-1;
			}
		}
		
		Debug.Log("eventData=="+eventData+"" );
		// Branch for the game scenes. Events with code 253 carry a message id in parameter 110 and
		// a payload string in 111; code 255 carries the actor number in 254.
		if(GARLENOR_tools.nameCurentScene.Equals("GARLENOR_GameScene")||GARLENOR_tools.nameCurentScene.Equals("GARLENOR_GameScene_Text"))
		{
			switch (eventData.Code)
			{	
				case 253:
				
					// Parameter 110 is read here without a ContainsKey check. A 253 event without
					// it throws KeyNotFoundException, which OnEvent catches.
					Debug.Log("========"+eventData.Parameters[(byte)110]);
				
					if (eventData.Parameters.ContainsKey(111))
					{
						Debug.Log("253=00="+eventData.Parameters[(byte)111]);
					}
					else
					{
						Debug.Log("no  Parameters[111]");
					}
					
					// The text-scene control is looked up on Main Camera for each 253 event and
					// cached in the field. SendMsg later reads resultCode and resutltChoose from
					// that cached field.
					mGARLENOR_GameSceneControl_Text=GameObject.Find("Main Camera").GetComponent<GARLENOR_GameSceneControl_Text>();
				
					// The cast requires parameter 110 to hold a boxed int. Any other type raises
					// InvalidCastException, which OnEvent also catches.
					switch ((int)eventData.Parameters[(byte)110])
					{
						// Moves the time1 and time1_red sprites under p2 to x 3.2 and the time3
						// and time3_red sprites under p1 to x -3.15, keeping their y and z. It
						// then passes the payload to ShowQuestionUI.
						case 61101:
						GameObject.Find("p2").transform.FindChild("time1").transform.position=new Vector3(3.2f,GameObject.Find("p2").transform.FindChild("time1").transform.position.y,GameObject.Find("p2").transform.FindChild("time1").transform.position.z);
						GameObject.Find("p2").transform.FindChild("time1_red").transform.position=new Vector3(3.2f,GameObject.Find("p2").transform.FindChild("time1_red").transform.position.y,GameObject.Find("p2").transform.FindChild("time1_red").transform.position.z);
						GameObject.Find("p1").transform.FindChild("time3").transform.position=new Vector3(-3.15f,GameObject.Find("p1").transform.FindChild("time3").transform.position.y,GameObject.Find("p1").transform.FindChild("time3").transform.position.z);
						GameObject.Find("p1").transform.FindChild("time3_red").transform.position=new Vector3(-3.15f,GameObject.Find("p1").transform.FindChild("time3_red").transform.position.y,GameObject.Find("p1").transform.FindChild("time3_red").transform.position.z);
							mGARLENOR_GameSceneControl_Text.ShowQuestionUI(eventData.Parameters[(byte)111].ToString());
							break;
						// Shows every answer item. If the title has sound, the camera's
						// AudioSource plays and isPlaying_Title is set. Otherwise the answer clock
						// starts now, isAnswering copies isSelfAnswer, and nCase moves to 2.
						case 61104:
							
							for(int i=0;i<mGARLENOR_GameSceneControl_Text.answerItemObj.Length;i++)
							{
								mGARLENOR_GameSceneControl_Text.answerItemObj[i].renderer.enabled=true;
							}
							
						if(mGARLENOR_GameSceneControl_Text.hasSound_Title){
							GameObject.Find ("Main Camera").GetComponent<AudioSource>().Play();
							mGARLENOR_GameSceneControl_Text.isPlaying_Title=true;
						}else{
							mGARLENOR_GameSceneControl_Text.fTime_Clock=Time.time;
							if(mGARLENOR_GameSceneControl_Text.isSelfAnswer)
							{
								mGARLENOR_GameSceneControl_Text.isAnswering=true;
							}else{
								mGARLENOR_GameSceneControl_Text.isAnswering=false;
							}
							mGARLENOR_GameSceneControl_Text.nCase=2;
						}
						break;
						// Does its main work only when isSelfAnswer is false. The payload is
						// compared with strRightAnswer to set resultCode to 0 when they are equal
						// and 1 otherwise, and SendMsg(52104) then reads that resultCode into its
						// payload. nCase becomes 3 in either case.
						case 61103:
						Debug.Log("61103==========");
						if(!mGARLENOR_GameSceneControl_Text.isSelfAnswer)
						{
							
							if(mGARLENOR_GameSceneControl_Text.strRightAnswer.Equals(eventData.Parameters[(byte)111].ToString()))
							{
								mGARLENOR_GameSceneControl_Text.resultCode=0;
								SendMsg(52104);
							}
							else
							{
								mGARLENOR_GameSceneControl_Text.resultCode=1;
								SendMsg(52104);
							}
							// Frame i turns yellow when resultID[i] equals the payload and grey
							// otherwise. The frames are found by name (answer_frame_grey0,
							// answer_frame_white0 and so on), so every index of resultID needs a
							// matching set of three objects in the scene.
							for(int i=0;i<mGARLENOR_GameSceneControl_Text.resultID.Length;i++)
							{
								if(mGARLENOR_GameSceneControl_Text.resultID[i].Equals(eventData.Parameters[(byte)111].ToString()))
								{
									GameObject.Find("answer_frame_grey"+i).renderer.enabled=false;
									GameObject.Find("answer_frame_white"+i).renderer.enabled=false;
									GameObject.Find("answer_frame_yellow"+i).renderer.enabled=true;
								}
								else
								{
									GameObject.Find("answer_frame_grey"+i).renderer.enabled=true;
									GameObject.Find("answer_frame_white"+i).renderer.enabled=false;
									GameObject.Find("answer_frame_yellow"+i).renderer.enabled=false;
								}
								
							}
						}
						
						
						mGARLENOR_GameSceneControl_Text.nCase=3;
						break;
						// The payload is read as two blocks of 33 chars, each a 32-char user id
						// followed by a one-char life: chars 0 to 31 plus char 32 for the first
						// user, and chars 33 to 64 plus char 65 for the second. If the first id is
						// this user, userLife takes char 32 and matchUserLife takes char 65;
						// otherwise the two are swapped.
						case 61105:
						if(GARLENOR_tools.userID.Equals(eventData.Parameters[(byte)111].ToString().Substring(0,32)))
						{
							GARLENOR_tools.userLife=eventData.Parameters[(byte)111].ToString().Substring(32,1);
							GARLENOR_tools.matchUserLife=eventData.Parameters[(byte)111].ToString().Substring(65,1);
						}
						else
						{
							GARLENOR_tools.userLife=eventData.Parameters[(byte)111].ToString().Substring(65,1);
							GARLENOR_tools.matchUserLife=eventData.Parameters[(byte)111].ToString().Substring(32,1);
						}
						// On either side of the test, the wrong mark is shown and its sound plays,
						// the game-over flag and its timer are set, the breakstar animation
						// starts, and nCase goes to 10.
						GameObject.Find ("right").renderer.enabled=false;
						GameObject.Find ("wrong").renderer.enabled=true;
						GameObject.Find ("wrong").GetComponent<AudioSource>().Play();
						mGARLENOR_GameSceneControl_Text.fTime_isGameOver=Time.time;
						mGARLENOR_GameSceneControl_Text.isGameOver=true;
						mGARLENOR_GameSceneControl_Text.InitAnim("breakstar",12);
						mGARLENOR_GameSceneControl_Text.nErroeEffectForward=1;
						mGARLENOR_GameSceneControl_Text.fErrorY=GameObject.Find ("Main Camera").transform.position.y;
						mGARLENOR_GameSceneControl_Text.nErroeCount=0;
						mGARLENOR_GameSceneControl_Text.nCase=10;
						GARLENOR_tools.SoundPlay("Sound/error",false,GameObject.Find ("uis"),1);
						break;
						// While get61106 is true, a further 61106 is dropped by returning from
						// DispatchEvent. The flag is set at the end of this case, together with
						// the raw payload and the time it arrived.
						case 61106:
						if(mGARLENOR_GameSceneControl_Text.get61106){
							return;
						}
						mGARLENOR_GameSceneControl_Text.nErroeEffectForward=1;
						mGARLENOR_GameSceneControl_Text.fErrorY=GameObject.Find ("Main Camera").transform.position.y;
						mGARLENOR_GameSceneControl_Text.nErroeCount=0;
						mGARLENOR_GameSceneControl_Text.nCorrectEffectCase=0;
						// This payload is shorter: a 32-char id, then that player's new life at
						// char 32 and the other player's life at char 33. A life that has not
						// changed for the id's owner takes the right path (SetClockImgs second
						// argument 2, nCase 9). A changed life takes the wrong path (second
						// argument 3, nCase 10, breakstar animation). The first SetClockImgs
						// argument is 1 when the id is this user and 2 when it is the opponent.
						if(eventData.Parameters[(byte)111].ToString().Substring(0,32).Equals(GARLENOR_tools.userID))
						{
							// Example: with userLife "3", a payload life of "3" takes the right
							// path and a payload life of "2" takes the wrong path. Both paths then
							// store char 32 as userLife and char 33 as matchUserLife.
							if(eventData.Parameters[(byte)111].ToString().Substring(32,1).Equals(GARLENOR_tools.userLife))
							{
								mGARLENOR_GameSceneControl_Text.SetClockImgs(1,2);
								GameObject.Find ("right").renderer.enabled=true;
								GameObject.Find ("wrong").renderer.enabled=false;
								GameObject.Find ("right").GetComponent<AudioSource>().Play();
								GARLENOR_tools.userLife=eventData.Parameters[(byte)111].ToString().Substring(32,1);
								GARLENOR_tools.matchUserLife=eventData.Parameters[(byte)111].ToString().Substring(33,1);
								mGARLENOR_GameSceneControl_Text.nCase=9;
								GARLENOR_tools.SoundPlay("Sound/right",false,GameObject.Find ("uis"),1);
							}else{
								mGARLENOR_GameSceneControl_Text.SetClockImgs(1,3);
								GameObject.Find ("right").renderer.enabled=false;
								GameObject.Find ("wrong").renderer.enabled=true;
								GameObject.Find ("wrong").GetComponent<AudioSource>().Play();
								GARLENOR_tools.userLife=eventData.Parameters[(byte)111].ToString().Substring(32,1);
								GARLENOR_tools.matchUserLife=eventData.Parameters[(byte)111].ToString().Substring(33,1);
								mGARLENOR_GameSceneControl_Text.nCase=10;
								GARLENOR_tools.SoundPlay("Sound/error",false,GameObject.Find ("uis"),1);
								mGARLENOR_GameSceneControl_Text.InitAnim("breakstar",12);
							}
							GARLENOR_tools.userLife=eventData.Parameters[(byte)111].ToString().Substring(32,1);
							GARLENOR_tools.matchUserLife=eventData.Parameters[(byte)111].ToString().Substring(33,1);
						}else{
							// When the id is the opponent's, the same test runs against
							// matchUserLife. Char 32 then goes to matchUserLife and char 33 goes
							// to userLife.
							if(eventData.Parameters[(byte)111].ToString().Substring(32,1).Equals(GARLENOR_tools.matchUserLife))
							{
								mGARLENOR_GameSceneControl_Text.SetClockImgs(2,2);
								GameObject.Find ("right").renderer.enabled=true;
								GameObject.Find ("wrong").renderer.enabled=false;
								GameObject.Find ("right").GetComponent<AudioSource>().Play();
								GARLENOR_tools.matchUserLife=eventData.Parameters[(byte)111].ToString().Substring(32,1);
								GARLENOR_tools.userLife=eventData.Parameters[(byte)111].ToString().Substring(33,1);
								mGARLENOR_GameSceneControl_Text.nCase=9;
								GARLENOR_tools.SoundPlay("Sound/right",false,GameObject.Find ("uis"),1);
							}else{
								mGARLENOR_GameSceneControl_Text.SetClockImgs(2,3);
								GameObject.Find ("right").renderer.enabled=false;
								GameObject.Find ("wrong").renderer.enabled=true;
								GameObject.Find ("wrong").GetComponent<AudioSource>().Play();
								GARLENOR_tools.matchUserLife=eventData.Parameters[(byte)111].ToString().Substring(32,1);
								GARLENOR_tools.userLife=eventData.Parameters[(byte)111].ToString().Substring(33,1);
								mGARLENOR_GameSceneControl_Text.nCase=10;
								GARLENOR_tools.SoundPlay("Sound/error",false,GameObject.Find ("uis"),1);
								mGARLENOR_GameSceneControl_Text.InitAnim("breakstar",12);
							}
							GARLENOR_tools.matchUserLife=eventData.Parameters[(byte)111].ToString().Substring(32,1);
							GARLENOR_tools.userLife=eventData.Parameters[(byte)111].ToString().Substring(33,1);
						}
						Debug.Log("ttttttttttttttttttttttt61106");
						// The raw payload and its arrival time are kept on the control as str61106
						// and fTime_Get61106.
						mGARLENOR_GameSceneControl_Text.str61106=eventData.Parameters[(byte)111].ToString();
						mGARLENOR_GameSceneControl_Text.fTime_Get61106=Time.time;
						mGARLENOR_GameSceneControl_Text.get61106=true;
						break;
						// Uses the 66-char layout of 61105 but keys on the second id, at chars 33
						// to 64. If that id is this user, char 65 is compared with userLife;
						// otherwise it is compared with matchUserLife. Equal means the right path
						// (nCase 9) and different means the wrong path (nCase 10 and breakstar).
						// Both paths end with the game-over flag and timer set.
						case 61107:
						mGARLENOR_GameSceneControl_Text.nCorrectEffectCase=0;
						mGARLENOR_GameSceneControl_Text.fCorrectEfectPatch=0.05f;
						mGARLENOR_GameSceneControl_Text.nErroeEffectForward=1;
						mGARLENOR_GameSceneControl_Text.fErrorY=GameObject.Find ("Main Camera").transform.position.y;
						mGARLENOR_GameSceneControl_Text.nErroeCount=0;
						if(GARLENOR_tools.userID.Equals(eventData.Parameters[(byte)111].ToString().Substring(33,32)))
						{
							if(eventData.Parameters[(byte)111].ToString().Substring(65,1).Equals(GARLENOR_tools.userLife))
							{
								GameObject.Find ("right").renderer.enabled=true;
								GameObject.Find ("wrong").renderer.enabled=false;
								GameObject.Find ("right").GetComponent<AudioSource>().Play();
								GARLENOR_tools.userLife=eventData.Parameters[(byte)111].ToString().Substring(65,1);
								GARLENOR_tools.matchUserLife=eventData.Parameters[(byte)111].ToString().Substring(32,1);
								mGARLENOR_GameSceneControl_Text.nCase=9;
								GARLENOR_tools.SoundPlay("Sound/right",false,GameObject.Find ("uis"),1);
							}else{
								GameObject.Find ("right").renderer.enabled=false;
								GameObject.Find ("wrong").renderer.enabled=true;
								GameObject.Find ("right").GetComponent<AudioSource>().Play();
								GARLENOR_tools.userLife=eventData.Parameters[(byte)111].ToString().Substring(65,1);
								GARLENOR_tools.matchUserLife=eventData.Parameters[(byte)111].ToString().Substring(32,1);
								mGARLENOR_GameSceneControl_Text.nCase=10;
								GARLENOR_tools.SoundPlay("Sound/error",false,GameObject.Find ("uis"),1);
								mGARLENOR_GameSceneControl_Text.InitAnim("breakstar",12);
							}
						}else{
							if(eventData.Parameters[(byte)111].ToString().Substring(65,1).Equals(GARLENOR_tools.matchUserLife))
							{
								GameObject.Find ("right").renderer.enabled=true;
								GameObject.Find ("wrong").renderer.enabled=false;
								GameObject.Find ("right").GetComponent<AudioSource>().Play();
								GARLENOR_tools.userLife=eventData.Parameters[(byte)111].ToString().Substring(32,1);
								GARLENOR_tools.matchUserLife=eventData.Parameters[(byte)111].ToString().Substring(65,1);
								mGARLENOR_GameSceneControl_Text.nCase=9;
								GARLENOR_tools.SoundPlay("Sound/right",false,GameObject.Find ("uis"),1);
							}else{
								GameObject.Find ("right").renderer.enabled=false;
								GameObject.Find ("wrong").renderer.enabled=true;
								GameObject.Find ("right").GetComponent<AudioSource>().Play();
								GARLENOR_tools.userLife=eventData.Parameters[(byte)111].ToString().Substring(32,1);
								GARLENOR_tools.matchUserLife=eventData.Parameters[(byte)111].ToString().Substring(65,1);
								mGARLENOR_GameSceneControl_Text.nCase=10;
								GARLENOR_tools.SoundPlay("Sound/error",false,GameObject.Find ("uis"),1);
								mGARLENOR_GameSceneControl_Text.InitAnim("breakstar",12);
							}
						}
						mGARLENOR_GameSceneControl_Text.fTime_isGameOver=Time.time;
						mGARLENOR_GameSceneControl_Text.isGameOver=true;
						
						break;
						// Passes the payload to PerformProperty on the Main Camera's text-scene
						// control, looked up afresh rather than through the cached field.
						case 62103:
						Debug.Log("62103================"+eventData.Parameters[(byte)111].ToString());
						GameObject.Find ("Main Camera").GetComponent<GARLENOR_GameSceneControl_Text>().PerformProperty(eventData.Parameters[(byte)111].ToString());
						break;
						case 62106:
						GameObject.Find ("Main Camera").GetComponent<GARLENOR_GameSceneControl_Text>().nCase=-2;
						break;
						// The payload is a user id. If it is another user's id, a matcherQuitTurn
						// prefab is created unless one already exists. If it is this user's id,
						// 21107 is sent, the tallies are computed and GARLENOR_TongJiScene loads.
						case 61108:
						if(!eventData.Parameters[(byte)111].ToString().Equals(GARLENOR_tools.userID))
						{
							// The check by name keeps repeated events to a single prefab. The
							// clone is renamed because Instantiate appends (Clone) to the name,
							// and the Find above would otherwise not match it.
							if(GameObject.Find("matcherQuitTurn")==null)
							{
								
								GameObject matcherQuitTurnObj = (GameObject)Object.Instantiate(Resources.Load("matcherQuitTurn"));
								matcherQuitTurnObj.name="matcherQuitTurn";
								
								
							}
						}else{
							SendMsg(21107);
							// Each wrong count is 3 minus the life digit. selfRight is
							// datishuliang minus selfWrong, and otherRight is
							// datishuliang_AllPeople minus datishuliang minus otherWrong. Example:
							// datishuliang 8, datishuliang_AllPeople 15, userLife "1" and
							// matchUserLife "2" give 6 right and 2 wrong for self, and 6 right and
							// 1 wrong for the other player. A non-digit life makes int.Parse throw
							// FormatException.
							GARLENOR_tools.selfRightNum=GARLENOR_tools.datishuliang-(3-int.Parse(GARLENOR_tools.userLife));
							GARLENOR_tools.selfWrongNum=3-int.Parse(GARLENOR_tools.userLife);
							GARLENOR_tools.otherRightNum=GARLENOR_tools.datishuliang_AllPeople-GARLENOR_tools.datishuliang-(3-int.Parse(GARLENOR_tools.matchUserLife));
							GARLENOR_tools.otherWrongNum=3-int.Parse(GARLENOR_tools.matchUserLife);
							// userLife is set to "0" only after the tallies have read it. The
							// scene name is set before LoadLevel so routing switches at once, and
							// willSendMsgID is cleared.
							GARLENOR_tools.userLife="0";
							GARLENOR_tools.nameCurentScene="GARLENOR_TongJiScene";
							GARLENOR_tools.willSendMsgID=0;
							Application.LoadLevel("GARLENOR_TongJiScene");
						}
						
						
						break;
						case 62104:
						break;
						case 62105:
						break;
					}
					
					break;
				// Stores the actor number from parameter 254. Every SendMsg case except 0 puts
				// this value in key 254 of its parameters, and OnStatusChanged resets it to -10 on
				// disconnect.
				case 255:
					GARLENOR_tools.ActorNr=(int)eventData.Parameters[254];
					Debug.Log("255=00="+ eventData.Parameters[254] );
				break;
			}

		}else if(GARLENOR_tools.nameCurentScene.Equals("GARLENOR_AIGameScene"))
		{
			switch (eventData.Code)
			{	
				case 253:
				
				Debug.Log("========"+eventData.Parameters[(byte)110]);
				if (eventData.Parameters.ContainsKey(111))
				{
					Debug.Log("253=00="+eventData.Parameters[(byte)111]);
				}
				else
				{
					Debug.Log("no  Parameters[111]");
				}
				
				
				
				// Cached here for SendMsg, which reads its resultCode when building 52104 and
				// 21013 in the AI scene.
				mGARLENOR_AIGameSceneControl=GameObject.Find("Main Camera").GetComponent<GARLENOR_AIGameSceneControl>();
				
				switch ((int)eventData.Parameters[(byte)110])
				{
					case 61101:
					GameObject.Find("p2").transform.FindChild("time1").transform.position=new Vector3(3.2f,GameObject.Find("p2").transform.FindChild("time1").transform.position.y,GameObject.Find("p2").transform.FindChild("time1").transform.position.z);
					GameObject.Find("p2").transform.FindChild("time1_red").transform.position=new Vector3(3.2f,GameObject.Find("p2").transform.FindChild("time1_red").transform.position.y,GameObject.Find("p2").transform.FindChild("time1_red").transform.position.z);
					GameObject.Find("p1").transform.FindChild("time3").transform.position=new Vector3(-3.15f,GameObject.Find("p1").transform.FindChild("time3").transform.position.y,GameObject.Find("p1").transform.FindChild("time3").transform.position.z);
					GameObject.Find("p1").transform.FindChild("time3_red").transform.position=new Vector3(-3.15f,GameObject.Find("p1").transform.FindChild("time3_red").transform.position.y,GameObject.Find("p1").transform.FindChild("time3_red").transform.position.z);
						mGARLENOR_AIGameSceneControl.ShowQuestionUI(eventData.Parameters[(byte)111].ToString());
						break;
					case 61104:
						for(int i=0;i<mGARLENOR_AIGameSceneControl.answerItemObj.Length;i++)
						{
							mGARLENOR_AIGameSceneControl.answerItemObj[i].renderer.enabled=true;
						}
						
						if(mGARLENOR_AIGameSceneControl.hasSound_Title){
							GameObject.Find ("Main Camera").GetComponent<AudioSource>().Play();
							mGARLENOR_AIGameSceneControl.isPlaying_Title=true;
						}else{
							mGARLENOR_AIGameSceneControl.fTime_Clock=Time.time;
							if(mGARLENOR_AIGameSceneControl.isSelfAnswer)
							{
								mGARLENOR_AIGameSceneControl.isAnswering=true;
							}else{
								mGARLENOR_AIGameSceneControl.isAnswering=false;
							}
							mGARLENOR_AIGameSceneControl.nCase=2;
						}
						break;
					// Same two-block payload and life assignment as 61105 in the text branch.
					// ShowFriendsChoose runs first, and nCase ends at 10.
					case 61105:
						mGARLENOR_AIGameSceneControl.ShowFriendsChoose();
						if(GARLENOR_tools.userID.Equals(eventData.Parameters[(byte)111].ToString().Substring(0,32)))
						{
							GARLENOR_tools.userLife=eventData.Parameters[(byte)111].ToString().Substring(32,1);
							GARLENOR_tools.matchUserLife=eventData.Parameters[(byte)111].ToString().Substring(65,1);
						}
						else
						{
							GARLENOR_tools.userLife=eventData.Parameters[(byte)111].ToString().Substring(65,1);
							GARLENOR_tools.matchUserLife=eventData.Parameters[(byte)111].ToString().Substring(32,1);
						}
						
						GameObject.Find ("right").renderer.enabled=false;
						GameObject.Find ("wrong").renderer.enabled=true;
						GameObject.Find ("wrong").GetComponent<AudioSource>().Play();
						mGARLENOR_AIGameSceneControl.fTime_isGameOver=Time.time;
						mGARLENOR_AIGameSceneControl.isGameOver=true;
						mGARLENOR_AIGameSceneControl.nErroeEffectForward=1;
						mGARLENOR_AIGameSceneControl.fErrorY=GameObject.Find ("Main Camera").transform.position.y;
						mGARLENOR_AIGameSceneControl.nErroeCount=0;
						mGARLENOR_AIGameSceneControl.nCase=10;
						GARLENOR_tools.SoundPlay("Sound/error",false,GameObject.Find ("uis"),1);
						mGARLENOR_AIGameSceneControl.InitAnim("breakstar",12);
						break;
					// Same early return on get61106 as in the text branch. The flag and payload
					// are stored at the end of the case.
					case 61106:
						if(mGARLENOR_AIGameSceneControl.get61106){
							return;
						}
						mGARLENOR_AIGameSceneControl.ShowFriendsChoose();
						mGARLENOR_AIGameSceneControl.nCorrectEffectCase=0;
						mGARLENOR_AIGameSceneControl.nErroeEffectForward=1;
						mGARLENOR_AIGameSceneControl.fErrorY=GameObject.Find ("Main Camera").transform.position.y;
						mGARLENOR_AIGameSceneControl.nErroeCount=0;
						if(eventData.Parameters[(byte)111].ToString().Substring(0,32).Equals(GARLENOR_tools.userID))
						{
							if(eventData.Parameters[(byte)111].ToString().Substring(32,1).Equals(GARLENOR_tools.userLife))
							{
								mGARLENOR_AIGameSceneControl.SetClockImgs(1,2);
								GameObject.Find ("right").renderer.enabled=true;
								GameObject.Find ("wrong").renderer.enabled=false;
								GameObject.Find ("right").GetComponent<AudioSource>().Play();
								GARLENOR_tools.userLife=eventData.Parameters[(byte)111].ToString().Substring(32,1);
								GARLENOR_tools.matchUserLife=eventData.Parameters[(byte)111].ToString().Substring(33,1);
								mGARLENOR_AIGameSceneControl.nCase=9;
								GARLENOR_tools.SoundPlay("Sound/right",false,GameObject.Find ("uis"),1);
							}else{
								mGARLENOR_AIGameSceneControl.SetClockImgs(1,3);
								GameObject.Find ("right").renderer.enabled=false;
								GameObject.Find ("wrong").renderer.enabled=true;
								GameObject.Find ("wrong").GetComponent<AudioSource>().Play();
								GARLENOR_tools.userLife=eventData.Parameters[(byte)111].ToString().Substring(32,1);
								GARLENOR_tools.matchUserLife=eventData.Parameters[(byte)111].ToString().Substring(33,1);
								mGARLENOR_AIGameSceneControl.nCase=10;
								GARLENOR_tools.SoundPlay("Sound/error",false,GameObject.Find ("uis"),1);
								mGARLENOR_AIGameSceneControl.InitAnim("breakstar",12);
							}
						}else{
							if(eventData.Parameters[(byte)111].ToString().Substring(32,1).Equals(GARLENOR_tools.matchUserLife))
							{
								mGARLENOR_AIGameSceneControl.SetClockImgs(2,2);
								GameObject.Find ("right").renderer.enabled=true;
								GameObject.Find ("wrong").renderer.enabled=false;
								GameObject.Find ("right").GetComponent<AudioSource>().Play();
								GARLENOR_tools.matchUserLife=eventData.Parameters[(byte)111].ToString().Substring(32,1);
								GARLENOR_tools.userLife=eventData.Parameters[(byte)111].ToString().Substring(33,1);
								mGARLENOR_AIGameSceneControl.nCase=9;
								GARLENOR_tools.SoundPlay("Sound/right",false,GameObject.Find ("uis"),1);
							}else{
								mGARLENOR_AIGameSceneControl.SetClockImgs(2,3);
								GameObject.Find ("right").renderer.enabled=false;
								GameObject.Find ("wrong").renderer.enabled=true;
								GameObject.Find ("wrong").GetComponent<AudioSource>().Play();
								GARLENOR_tools.matchUserLife=eventData.Parameters[(byte)111].ToString().Substring(32,1);
								GARLENOR_tools.userLife=eventData.Parameters[(byte)111].ToString().Substring(33,1);
								mGARLENOR_AIGameSceneControl.nCase=10;
								GARLENOR_tools.SoundPlay("Sound/error",false,GameObject.Find ("uis"),1);
								mGARLENOR_AIGameSceneControl.InitAnim("breakstar",12);
							}
						}
						Debug.Log("ttttttttttttttttttttttt61106=="+mGARLENOR_AIGameSceneControl.nCase);
						mGARLENOR_AIGameSceneControl.str61106=eventData.Parameters[(byte)111].ToString();
						mGARLENOR_AIGameSceneControl.fTime_Get61106=Time.time;
						mGARLENOR_AIGameSceneControl.get61106=true;
						break;
					case 61107:
						mGARLENOR_AIGameSceneControl.ShowFriendsChoose();
						mGARLENOR_AIGameSceneControl.nCorrectEffectCase=0;
						mGARLENOR_AIGameSceneControl.fCorrectEfectPatch=0.05f;
						// Same second-id test as the text branch: chars 33 to 64 name the player
						// whose life, at char 65, is compared with the stored value.
						if(GARLENOR_tools.userID.Equals(eventData.Parameters[(byte)111].ToString().Substring(33,32)))
						{
							if(eventData.Parameters[(byte)111].ToString().Substring(65,1).Equals(GARLENOR_tools.userLife))
							{
								GameObject.Find ("right").renderer.enabled=true;
								GameObject.Find ("wrong").renderer.enabled=false;
								GameObject.Find ("right").GetComponent<AudioSource>().Play();
								GARLENOR_tools.userLife=eventData.Parameters[(byte)111].ToString().Substring(65,1);
								GARLENOR_tools.matchUserLife=eventData.Parameters[(byte)111].ToString().Substring(32,1);
								mGARLENOR_AIGameSceneControl.nCase=9;
								GARLENOR_tools.SoundPlay("Sound/right",false,GameObject.Find ("uis"),1);
							}else{
								GameObject.Find ("right").renderer.enabled=false;
								GameObject.Find ("wrong").renderer.enabled=true;
								GameObject.Find ("right").GetComponent<AudioSource>().Play();
								GARLENOR_tools.userLife=eventData.Parameters[(byte)111].ToString().Substring(65,1);
								GARLENOR_tools.matchUserLife=eventData.Parameters[(byte)111].ToString().Substring(32,1);
								mGARLENOR_AIGameSceneControl.nCase=10;
								GARLENOR_tools.SoundPlay("Sound/error",false,GameObject.Find ("uis"),1);
								mGARLENOR_AIGameSceneControl.InitAnim("breakstar",12);
							}
						}else
						{
							if(eventData.Parameters[(byte)111].ToString().Substring(65,1).Equals(GARLENOR_tools.matchUserLife))
							{
								GameObject.Find ("right").renderer.enabled=true;
								GameObject.Find ("wrong").renderer.enabled=false;
								GameObject.Find ("right").GetComponent<AudioSource>().Play();
								GARLENOR_tools.userLife=eventData.Parameters[(byte)111].ToString().Substring(32,1);
								GARLENOR_tools.matchUserLife=eventData.Parameters[(byte)111].ToString().Substring(65,1);
								mGARLENOR_AIGameSceneControl.nCase=9;
								GARLENOR_tools.SoundPlay("Sound/right",false,GameObject.Find ("uis"),1);
							}else{
								GameObject.Find ("right").renderer.enabled=false;
								GameObject.Find ("wrong").renderer.enabled=true;
								GameObject.Find ("right").GetComponent<AudioSource>().Play();
								GARLENOR_tools.userLife=eventData.Parameters[(byte)111].ToString().Substring(32,1);
								GARLENOR_tools.matchUserLife=eventData.Parameters[(byte)111].ToString().Substring(65,1);
								mGARLENOR_AIGameSceneControl.nCase=10;
								GARLENOR_tools.SoundPlay("Sound/error",false,GameObject.Find ("uis"),1);
								mGARLENOR_AIGameSceneControl.InitAnim("breakstar",12);
							}
							
						}
						mGARLENOR_AIGameSceneControl.fTime_isGameOver=Time.time;
						mGARLENOR_AIGameSceneControl.isGameOver=true;
						break;
					
					// Same sprite placement and ShowQuestionUI call as 61101. A 31012 also clears
					// a pending 21012 in the reply check at the top of the method.
					case 31012:
						Debug.Log("31012============"+eventData.Parameters[(byte)111].ToString());
						
						GameObject.Find("p2").transform.FindChild("time1").transform.position=new Vector3(3.2f,GameObject.Find("p2").transform.FindChild("time1").transform.position.y,GameObject.Find("p2").transform.FindChild("time1").transform.position.z);
						GameObject.Find("p2").transform.FindChild("time1_red").transform.position=new Vector3(3.2f,GameObject.Find("p2").transform.FindChild("time1_red").transform.position.y,GameObject.Find("p2").transform.FindChild("time1_red").transform.position.z);
						GameObject.Find("p1").transform.FindChild("time3").transform.position=new Vector3(-3.15f,GameObject.Find("p1").transform.FindChild("time3").transform.position.y,GameObject.Find("p1").transform.FindChild("time3").transform.position.z);
						GameObject.Find("p1").transform.FindChild("time3_red").transform.position=new Vector3(-3.15f,GameObject.Find("p1").transform.FindChild("time3_red").transform.position.y,GameObject.Find("p1").transform.FindChild("time3_red").transform.position.z);
						
						
						mGARLENOR_AIGameSceneControl.ShowQuestionUI(eventData.Parameters[(byte)111].ToString());
						break;
					// The paired reply of a tracked 21025. Here the payload goes to
					// PerformProperty on the AI control found on Main Camera.
					case 31025:
						Debug.Log("31025================"+eventData.Parameters[(byte)111].ToString());
						GameObject.Find ("Main Camera").GetComponent<GARLENOR_AIGameSceneControl>().PerformProperty(eventData.Parameters[(byte)111].ToString());
						break;
					// Same quit handling and tally arithmetic as 61108 in the text branch.
					case 61108:
						if(!eventData.Parameters[(byte)111].ToString().Equals(GARLENOR_tools.userID))
						{
							if(GameObject.Find("matcherQuitTurn")==null)
							{
								
								GameObject matcherQuitTurnObj = (GameObject)Object.Instantiate(Resources.Load("matcherQuitTurn"));
								matcherQuitTurnObj.name="matcherQuitTurn";
							}
						}else{
							SendMsg(21107);
							GARLENOR_tools.selfRightNum=GARLENOR_tools.datishuliang-(3-int.Parse(GARLENOR_tools.userLife));
							GARLENOR_tools.selfWrongNum=3-int.Parse(GARLENOR_tools.userLife);
							GARLENOR_tools.otherRightNum=GARLENOR_tools.datishuliang_AllPeople-GARLENOR_tools.datishuliang-(3-int.Parse(GARLENOR_tools.matchUserLife));
							GARLENOR_tools.otherWrongNum=3-int.Parse(GARLENOR_tools.matchUserLife);
							GARLENOR_tools.userLife="0";
							GARLENOR_tools.nameCurentScene="GARLENOR_TongJiScene";
							GARLENOR_tools.willSendMsgID=0;
							Application.LoadLevel("GARLENOR_TongJiScene");
						}
						
						
						break;
					}
					break;
				case 255:
					GARLENOR_tools.ActorNr=(int)eventData.Parameters[254];
						Debug.Log("255=00="+ eventData.Parameters[254] );
					break;
			}

		}else{
			// Every other scene name lands here. Several cases test the scene name again to decide
			// what to update.
			switch (eventData.Code)
			{	
				case 253:
				
				Debug.Log("========"+eventData.Parameters[(byte)110]);
				// Parameter 111 is read here with no ContainsKey check. A 253 event without it
				// therefore throws KeyNotFoundException and is dropped by OnEvent.
				Debug.Log("253=00="+eventData.Parameters[(byte)111]);
				
				// Both components are fetched from Main Camera on each 253 event. In a scene
				// without one of them, the field holds null. The cached HaoYou control is the one
				// SendMsg(21005) reads isAgree from.
				mGARLENOR_HaoYouPageControl=GameObject.Find("Main Camera").GetComponent<GARLENOR_HaoYouPageControl>();
				mGARLENOR_AnswerPagesControl=GameObject.Find("Main Camera").GetComponent<GARLENOR_AnswerPagesControl>();
				switch ((int)eventData.Parameters[(byte)110])
				{
					
					// The payload is a two-digit count n followed by n blocks of 33 chars, each a
					// 32-char friend id and a one-digit status. Block i's id starts at 2+33i and
					// its status sits at 34+33i. For example, i=0 uses chars 2 to 33 and char 34,
					// and i=1 uses chars 35 to 66 and char 67.
					case 31002:
						
						int num=int.Parse(eventData.Parameters[(byte)111].ToString().Substring(0,1))*10+int.Parse(eventData.Parameters[(byte)111].ToString().Substring(1,1));
						int currentNum=0;
						// Per-friend updates run only when n is above 0 and equals both
						// allFriendsList.Count and the item control's friendsList.Count.
						// friendsList[j] is updated for the matching allFriendsList[j], so the two
						// lists must be in the same order.
						if(num>0&&num==GARLENOR_tools.allFriendsList.Count&&GARLENOR_tools.allFriendsList.Count==GameObject.Find("Main Camera").GetComponent<GARLENOR_HaoyouItemControl>().friendsList.Count)
						{
							for(int i=0;i<num;i++)
							{
								for(int j=0;j<GARLENOR_tools.allFriendsList.Count;j++)
								{
									if(GARLENOR_tools.allFriendsList[j].userID.Equals(eventData.Parameters[(byte)111].ToString().Substring(1+(i+1)*33-32,32)))
									{
										// Any status other than 2 is counted into currentNum.
										// Status 3 or more shows frame 1 of the busy sprite, and
										// statuses 0 to 2 show the frame equal to the status.
										if(int.Parse(eventData.Parameters[(byte)111].ToString().Substring(1+(i+1)*33,1))!=2)
										{
											currentNum++;
										}
										if(int.Parse(eventData.Parameters[(byte)111].ToString().Substring(1+(i+1)*33,1))>2)
										{
											GARLENOR_tools.SetAnimFrame_Button(GameObject.Find("Main Camera").GetComponent<GARLENOR_HaoyouItemControl>().friendsList[j].transform.FindChild("busy").gameObject,"garlenor/onlinestatus",1);
										}else
										{
											Debug.Log("cccccccccc========="+int.Parse(eventData.Parameters[(byte)111].ToString().Substring(1+(i+1)*33,1)));
											GARLENOR_tools.SetAnimFrame_Button(GameObject.Find("Main Camera").GetComponent<GARLENOR_HaoyouItemControl>().friendsList[j].transform.FindChild("busy").gameObject,"garlenor/onlinestatus",int.Parse(eventData.Parameters[(byte)111].ToString().Substring(1+(i+1)*33,1)));
										
										}
									}
								}
							}
						}
						// The label is written even when the counts did not match, in which case
						// it reads 0 out of n. For example, 3 friends with statuses 1, 2 and 0
						// show 2/3.
						GameObject.Find("friNum").GetComponent<TextMesh>().text=WordSources.strFriendCurrent+currentNum+"/"+num;
						if(num>0&&num==GARLENOR_tools.allFriendsList.Count&&GARLENOR_tools.allFriendsList.Count==GameObject.Find("Main Camera").GetComponent<GARLENOR_HaoyouItemControl>().friendsList.Count)
						{
							GameObject.Find("Main Camera").GetComponent<GARLENOR_HaoyouItemControl>().SetFriendsOrder_Status(eventData.Parameters[(byte)111].ToString());
						}
						break;
					
						
					// The first three payload chars are flags, where "0" means off. In the main
					// scene they toggle the new! marker on item0, item2 and item5, and the item2
					// marker is then hidden whenever FW_SettingScript.bNewFriendHint is false. In
					// the two friend scenes only char 1 is used, to set hasNewFriend after
					// nCaseFriends is reset to 0.
					case 31027:
						Debug.Log("253=31027="+eventData.Parameters[(byte)111]);
						if(GARLENOR_tools.nameCurentScene.Equals("GARLENOR_MainScene"))
						{
							if(eventData.Parameters[(byte)111].ToString().Substring(0,1).Equals("0"))
							{
								GameObject.Find("item0").transform.FindChild("new!").renderer.enabled=false;
							}else{
								GameObject.Find("item0").transform.FindChild("new!").renderer.enabled=true;
							}
							if(eventData.Parameters[(byte)111].ToString().Substring(1,1).Equals("0"))
							{
								GameObject.Find("item2").transform.FindChild("new!").renderer.enabled=false;
							}else{
								GameObject.Find("item2").transform.FindChild("new!").renderer.enabled=true;
							}
							if(!FW_SettingScript.bNewFriendHint)
							{
								GameObject.Find("item2").transform.FindChild("new!").renderer.enabled=false;
							}
							if(eventData.Parameters[(byte)111].ToString().Substring(2,1).Equals("0"))
							{
								GameObject.Find("item5").transform.FindChild("new!").renderer.enabled=false;
							}else{
								GameObject.Find("item5").transform.FindChild("new!").renderer.enabled=true;
							}
						}else if(GARLENOR_tools.nameCurentScene.Equals("GARLENOR_HaoyouItemScene"))
						{
							GameObject.Find("Main Camera").GetComponent<GARLENOR_HaoyouItemControl>().nCaseFriends=0;
							if(eventData.Parameters[(byte)111].ToString().Substring(1,1).Equals("0"))
							{
								GameObject.Find("Main Camera").GetComponent<GARLENOR_HaoyouItemControl>().hasNewFriend=false;
							}else{
								GameObject.Find("Main Camera").GetComponent<GARLENOR_HaoyouItemControl>().hasNewFriend=true;
							}
							GameObject.Find("Main Camera").GetComponent<GARLENOR_HaoyouItemControl>().isAdd_NoShowDialog=false;
						}else if(GARLENOR_tools.nameCurentScene.Equals("GARLENOR_HaoyouScene"))
						{
							GameObject.Find("Main Camera").GetComponent<GARLENOR_HaoYouPageControl>().nCaseFriends=0;
							if(eventData.Parameters[(byte)111].ToString().Substring(1,1).Equals("0"))
							{
								GameObject.Find("Main Camera").GetComponent<GARLENOR_HaoYouPageControl>().hasNewFriend=false;
							}else{
								GameObject.Find("Main Camera").GetComponent<GARLENOR_HaoYouPageControl>().hasNewFriend=true;
							}
						}
						break;
					case 31003:
						Debug.Log("253=31003="+eventData.Parameters[(byte)111]);
						break;
					// The payload has the layout SendMsg(21004) builds: a two-digit length n, n
					// chars of package, the sender's 32-char id starting at 2+n, a child id up to
					// the first "&&", then the package id up to the next "&&". Example: "05abcde"
					// followed by the id and "7&&12&&" gives package abcde, the id at chars 7 to
					// 38, child id 7 and package id 12.
					case 31004:
					
						Debug.Log("ccccccccccccccccccccccss0000000000");
						// When challenges are turned off in settings, or the welcome level is
						// loaded, every request is answered at once. The answer is 21005 carrying
						// the sender's id, this user's id and a trailing 0; both scene branches
						// here send the same thing.
						if(FW_SettingScript.bDontChallenge||Application.loadedLevelName.Equals("GARLENOR_WelconScene"))
						{
							if(GARLENOR_tools.nameCurentScene.Equals("GARLENOR_HaoyouScene"))
							{
								string str=eventData.Parameters[(byte)111].ToString();
								string argresult=str.Substring(2+int.Parse(str.Substring(0,1))*10+int.Parse(str.Substring(1,1)),32);
								string str21005=str.Substring(2+int.Parse(str.Substring(0,1))*10+int.Parse(str.Substring(1,1)),32);
								SendMsg(21005,str21005+GARLENOR_tools.userID+0);
										
							}else{
								string str=eventData.Parameters[(byte)111].ToString();
								string argresult=str.Substring(2+int.Parse(str.Substring(0,1))*10+int.Parse(str.Substring(1,1)),32);
								string str21005=str.Substring(2+int.Parse(str.Substring(0,1))*10+int.Parse(str.Substring(1,1)),32);
								Debug.Log("ccccccccccccccccccccccss");
								SendMsg(21005,str21005+GARLENOR_tools.userID+0);
							}
						}else{
							// A request from someone not in allFriendsList gets the same
							// trailing-0 answer unless GARLENOR_TongJiScene is the current scene.
							// Requests from friends, and every request while in
							// GARLENOR_TongJiScene, go on to the scene-specific handling below.
							bool isFriend=false;
							for(int i=0;i<GARLENOR_tools.allFriendsList.Count;i++)
							{
								if(GARLENOR_tools.allFriendsList[i].userID.Equals(eventData.Parameters[(byte)111].ToString().Substring(2+int.Parse(eventData.Parameters[(byte)111].ToString().Substring(0,1))*10+int.Parse(eventData.Parameters[(byte)111].ToString().Substring(1,1)),32)))
								{
									isFriend=true;
								}
							}
							if(!isFriend&&!GARLENOR_tools.nameCurentScene.Equals("GARLENOR_TongJiScene"))
							{
								string str=eventData.Parameters[(byte)111].ToString();
								string argresult=str.Substring(2+int.Parse(str.Substring(0,1))*10+int.Parse(str.Substring(1,1)),32);
								string str21005=str.Substring(2+int.Parse(str.Substring(0,1))*10+int.Parse(str.Substring(1,1)),32);
								Debug.Log("ccccccccccccccccccccccss");
								SendMsg(21005,str21005+GARLENOR_tools.userID+0);
							}else
							{
								
								if(GARLENOR_tools.nameCurentScene.Equals("GARLENOR_HaoyouScene"))
								{
									Debug.Log("253=31004="+eventData.Parameters[(byte)111]);
									Debug.Log(GameObject.Find("agreeDialog").transform.position.x+"====31004======00000000===GARLENOR_tools.willSendMsgID========="+GARLENOR_tools.willSendMsgID);
									// The dialog is shown when willSendMsgID is at most 21003 and
									// agreeDialog is away from x 0. Failing that, it is still
									// shown when willSendMsgID is at most 21004 and the sender is
									// matchUserID; otherwise the request gets the 0 answer. After
									// SendMsg(21004), willSendMsgID is 21005, which fails both
									// tests, so a crossing request is answered with 0.
									if(GARLENOR_tools.willSendMsgID<=21003&&GameObject.Find("agreeDialog").transform.position.x!=0)
									{
										mGARLENOR_HaoYouPageControl.ShowAgreeDialog(eventData.Parameters[(byte)111].ToString());
										Debug.Log("31004======00000000============");
									}else
									{
										string str31004Value=eventData.Parameters[(byte)111].ToString();
										if(GARLENOR_tools.willSendMsgID<=21004&&GARLENOR_tools.matchUserID.Equals(str31004Value.Substring(2+int.Parse(str31004Value.Substring(0,1))*10+int.Parse(str31004Value.Substring(1,1)),32)))
										{
											mGARLENOR_HaoYouPageControl.ShowAgreeDialog(eventData.Parameters[(byte)111].ToString());
										}else
										{
											string str=str31004Value;
											string argresult=str.Substring(2+int.Parse(str.Substring(0,1))*10+int.Parse(str.Substring(1,1)),32);
											string str21005=str.Substring(2+int.Parse(str.Substring(0,1))*10+int.Parse(str.Substring(1,1)),32);
											SendMsg(21005,str21005+GARLENOR_tools.userID+0);
										}
									}
											
								}else if(GARLENOR_tools.nameCurentScene.Equals("GARLENOR_TongJiScene"))
								{
									string str31004Value=eventData.Parameters[(byte)111].ToString();
									if(GARLENOR_tools.matchUserID.Equals(str31004Value.Substring(2+int.Parse(str31004Value.Substring(0,1))*10+int.Parse(str31004Value.Substring(1,1)),32)))
									{
										if(GameObject.Find("Main Camera").GetComponent<GARLENOR_TongJiControl>().boolClickAgain&&GameObject.Find("yaoqingdaojishi")!=null)
										{
											SendMsg(21005,GARLENOR_tools.matchUserID+GARLENOR_tools.userID+1);
										}else if(GameObject.Find("agreeDialog")==null)
										{
											
											// Creating the dialog stamps its show time and flag on
											// GARLENOR_AllResiveMSG and makes the sender both
											// toMatchUserID and matchUserID. It also stores the
											// package, package id and child id parsed from the
											// payload, so a later accept sends them back.
											GameObject agreeDialogObj = (GameObject)Object.Instantiate(Resources.Load("agreeDialog"));
											agreeDialogObj.name="agreeDialog";
											
											GameObject.Find("agreeDialog").GetComponent<GARLENOR_AllResiveMSG>().showAgreeDialog_TimeBegin=Time.time;
											GameObject.Find("agreeDialog").GetComponent<GARLENOR_AllResiveMSG>().showAgreeDialog_Bool=true;
											
										
											GARLENOR_tools.toMatchUserID=str31004Value.Substring(2+int.Parse(str31004Value.Substring(0,1))*10+int.Parse(str31004Value.Substring(1,1)),32);
											GARLENOR_tools.matchUserID=str31004Value.Substring(2+int.Parse(str31004Value.Substring(0,1))*10+int.Parse(str31004Value.Substring(1,1)),32);
											
											string str_packageOnly=str31004Value.Substring(2,int.Parse(str31004Value.Substring(0,1))*10+int.Parse(str31004Value.Substring(1,1)));
											string str_matcherName=GARLENOR_tools.toMatchUserID;
											for(int i=0;i<GARLENOR_tools.allFriendsList.Count;i++)
											{
												if(GARLENOR_tools.allFriendsList[i].userID.Equals(GARLENOR_tools.toMatchUserID))
												{
													str_matcherName=GARLENOR_tools.allFriendsList[i].fNickName;
													break;
												}
											}
											string str_packageName=str_packageOnly;
											for(int i=0;i<GARLENOR_tools.allGARLENOR_PacketInfo.Count;i++)
											{
												if(GARLENOR_tools.allGARLENOR_PacketInfo[i].package.Equals(str_packageOnly))
												{
													str_packageName=GARLENOR_tools.allGARLENOR_PacketInfo[i].name;
													break;
												}
											}
											// A name longer than 7 chars is cut to 7 and followed
											// by "..". The name falls back to the raw id when the
											// sender is not in allFriendsList, and the package
											// name falls back to the raw package when it is not in
											// allGARLENOR_PacketInfo.
											if(str_matcherName.Length>7)
											{
												GameObject.Find("agreeNotes").GetComponent<TextMesh>().text="<color=#ae5da1>"+str_matcherName.Substring(0,7)+"..</color>\n"+WordSources.str0_DuiZhanModelScene+"<color=#ae5da1>"+str_packageName+"</color>"+WordSources.str1_DuiZhanModelScene;
											}else
											{
												GameObject.Find("agreeNotes").GetComponent<TextMesh>().text="<color=#ae5da1>"+str_matcherName+"</color>\n"+WordSources.str0_DuiZhanModelScene+"<color=#ae5da1>"+str_packageName+"</color>"+WordSources.str1_DuiZhanModelScene;
											}
											GARLENOR_tools.questionNormal=str_packageOnly;
											// Splitting on "&&" puts everything up to the child id
											// in element 0 and the package id in element 1. The
											// child id starts after the two length digits, the
											// n-char package and the 32-char id.
											string[] str_packageChild_packageId=Regex.Split(str31004Value, "&&");
											GARLENOR_tools.questionNormalId=str_packageChild_packageId[1];
											GARLENOR_tools.questionNormalChildId=str_packageChild_packageId[0].Substring(2+int.Parse(str31004Value.Substring(0,1))*10+int.Parse(str31004Value.Substring(1,1))+32);
										}
									}else
									{
										string str=str31004Value;
										string argresult=str.Substring(2+int.Parse(str.Substring(0,1))*10+int.Parse(str.Substring(1,1)),32);
										string str21005=str.Substring(2+int.Parse(str.Substring(0,1))*10+int.Parse(str.Substring(1,1)),32);
										SendMsg(21005,str21005+GARLENOR_tools.userID+0);
									}
								}else
								{
									// Any other scene creates the dialog the same way as the
									// GARLENOR_TongJiScene path, but without the matchUserID test.
									// If a dialog already exists, the request gets the 0 answer.
									string str31004Value=eventData.Parameters[(byte)111].ToString();
									if(GameObject.Find("agreeDialog")==null)
									{
										
										GameObject agreeDialogObj = (GameObject)Object.Instantiate(Resources.Load("agreeDialog"));
										agreeDialogObj.name="agreeDialog";
										
										GameObject.Find("agreeDialog").GetComponent<GARLENOR_AllResiveMSG>().showAgreeDialog_TimeBegin=Time.time;
										GameObject.Find("agreeDialog").GetComponent<GARLENOR_AllResiveMSG>().showAgreeDialog_Bool=true;
										
												
										GARLENOR_tools.toMatchUserID=str31004Value.Substring(2+int.Parse(str31004Value.Substring(0,1))*10+int.Parse(str31004Value.Substring(1,1)),32);
										GARLENOR_tools.matchUserID=str31004Value.Substring(2+int.Parse(str31004Value.Substring(0,1))*10+int.Parse(str31004Value.Substring(1,1)),32);
												
										string str_packageOnly=str31004Value.Substring(2,int.Parse(str31004Value.Substring(0,1))*10+int.Parse(str31004Value.Substring(1,1)));
										string str_matcherName=GARLENOR_tools.toMatchUserID;
										for(int i=0;i<GARLENOR_tools.allFriendsList.Count;i++)
										{
											if(GARLENOR_tools.allFriendsList[i].userID.Equals(GARLENOR_tools.toMatchUserID))
											{
												str_matcherName=GARLENOR_tools.allFriendsList[i].fNickName;
												break;
											}
										}
										string str_packageName=str_packageOnly;
										for(int i=0;i<GARLENOR_tools.allGARLENOR_PacketInfo.Count;i++)
										{
											if(GARLENOR_tools.allGARLENOR_PacketInfo[i].package.Equals(str_packageOnly))
											{
												str_packageName=GARLENOR_tools.allGARLENOR_PacketInfo[i].name;
												break;
											}
										}
										if(str_matcherName.Length>7)
										{
											GameObject.Find("agreeNotes").GetComponent<TextMesh>().text="<color=#ae5da1>"+str_matcherName.Substring(0,7)+"..</color>\n"+WordSources.str0_DuiZhanModelScene+"<color=#ae5da1>"+str_packageName+"</color>"+WordSources.str1_DuiZhanModelScene;
										}else
										{
											GameObject.Find("agreeNotes").GetComponent<TextMesh>().text="<color=#ae5da1>"+str_matcherName+"</color>\n"+WordSources.str0_DuiZhanModelScene+"<color=#ae5da1>"+str_packageName+"</color>"+WordSources.str1_DuiZhanModelScene;
										}
										GARLENOR_tools.questionNormal=str_packageOnly;
										string[] str_packageChild_packageId=Regex.Split(str31004Value, "&&");
										GARLENOR_tools.questionNormalId=str_packageChild_packageId[1];
										GARLENOR_tools.questionNormalChildId=str_packageChild_packageId[0].Substring(2+int.Parse(str31004Value.Substring(0,1))*10+int.Parse(str31004Value.Substring(1,1))+32);
									}else
									{
										string str=str31004Value;
										string argresult=str.Substring(2+int.Parse(str.Substring(0,1))*10+int.Parse(str.Substring(1,1)),32);
										string str21005=str.Substring(2+int.Parse(str.Substring(0,1))*10+int.Parse(str.Substring(1,1)),32);
										SendMsg(21005,str21005+GARLENOR_tools.userID+0);
									}
									
								}
								
							}
							
						}
						
						break;
					// Char 64 is read at the position where the 21005 payload puts its trailing
					// digit, and chars 32 to 63 hold the second id of that layout. A 1 calls
					// DisableDialog_YaoQingDaoJiShi, or destroys yaoqingdaojishi, and sends 21006.
					// Any other digit shows the refusal on the friend page, or in
					// GARLENOR_TongJiScene removes the loading and countdown objects and shows
					// notAgreeDialog.
					case 31005:
					if(GARLENOR_tools.nameCurentScene.Equals("GARLENOR_HaoyouScene"))
					{
						if(int.Parse(eventData.Parameters[(byte)111].ToString().Substring(64,1))==1)
						{
							mGARLENOR_HaoYouPageControl.DisableDialog_YaoQingDaoJiShi();
							SendMsg(21006);
							Debug.Log("31005======00000000============");
						}else
						{
							mGARLENOR_HaoYouPageControl.ShowNotAgreeDialog(eventData.Parameters[(byte)111].ToString());
							mGARLENOR_HaoYouPageControl.DisableDialog_YaoQingDaoJiShi();
										
						}
					}else if(GARLENOR_tools.nameCurentScene.Equals("GARLENOR_TongJiScene"))
					{
						if(int.Parse(eventData.Parameters[(byte)111].ToString().Substring(64,1))==1)
						{
							if(GameObject.Find("yaoqingdaojishi")!=null)
							{
								Object.Destroy(GameObject.Find ("yaoqingdaojishi"));
							}
							SendMsg(21006);
							Debug.Log("31005======00000000============");
						}else
						{
							if(GameObject.Find("loading")!=null)
							{
								Object.Destroy(GameObject.Find ("loading"));
								
							}
							
							if(GameObject.Find("yaoqingdaojishi")!=null)
							{
								Object.Destroy(GameObject.Find ("yaoqingdaojishi"));
							}
							// notAgreeDialog is created at most once and then moved to x 0, y 0,
							// keeping its z. 31011 treats a dialog at x 0 as open.
							if(GameObject.Find("notAgreeDialog")==null)
							{
							
								GameObject notAgreeDialogObj = (GameObject)Object.Instantiate(Resources.Load("notAgreeDialog",(typeof(GameObject))));
								notAgreeDialogObj.name="notAgreeDialog";
							}
							string str31005=eventData.Parameters[(byte)111].ToString().Substring(32,32);
							string str31005Name=str31005;
							for(int i=0;i<GARLENOR_tools.allFriendsList.Count;i++)
							{
								if(GARLENOR_tools.allFriendsList[i].userID.Equals(str31005))
								{
									str31005Name=GARLENOR_tools.allFriendsList[i].fNickName;
									break;
								}
							}
							if(str31005Name.Length>7)
							{
								GameObject.Find("notAgreeNotes").GetComponent<TextMesh>().text="<color=#ae5da1>"+str31005Name.Substring(0,7)+"..</color>"+WordSources.str2_DuiZhanModelScene;
							}else
							{
								GameObject.Find("notAgreeNotes").GetComponent<TextMesh>().text="<color=#ae5da1>"+str31005Name+"</color>"+WordSources.str2_DuiZhanModelScene;
							}
							GameObject.Find("notAgreeDialog").transform.position=new Vector3(0,0,GameObject.Find("notAgreeDialog").transform.position.z);
										
						}
					}
					break;
					
					// Parameter 111 holds firstAnswerUserID at chars 64 to 95 and the table id
					// from char 96 on. Parameters 112 to 119 and 132 to 139 each start with a
					// 32-char user id followed by a value. If 112 starts with this user's id, the
					// 112 set fills the user fields and the 132 set the match fields; otherwise
					// the sets are swapped.
					case 31009:
						Debug.Log("31009==================");
						Debug.Log("253=31006111="+eventData.Parameters[(byte)111]);
						Debug.Log("253=31006112="+eventData.Parameters[(byte)112]);
						Debug.Log("253=31006113="+eventData.Parameters[(byte)113]);
						Debug.Log("253=31006114="+eventData.Parameters[(byte)114]);
						Debug.Log("253=31006119="+eventData.Parameters[(byte)119]);
						
						// Substring(96) takes everything from char 96 onward, so the table id can
						// be any length. Later sends put it back behind a three-digit length
						// prefix.
						GARLENOR_tools.tableID=eventData.Parameters[(byte)111].ToString().Substring(96);
						GARLENOR_tools.firstAnswerUserID=eventData.Parameters[(byte)111].ToString().Substring(64,32);
						GARLENOR_tools.firstUserID=eventData.Parameters[(byte)112].ToString().Substring(0,32);
						GARLENOR_tools.secondUserID=eventData.Parameters[(byte)132].ToString().Substring(0,32);
					
						if(eventData.Parameters[(byte)112].ToString().Substring(0,32).Equals(GARLENOR_tools.userID))
						{
							GARLENOR_tools.userName=eventData.Parameters[(byte)112].ToString().Substring(32);
						GARLENOR_tools.userMoney=eventData.Parameters[(byte)113].ToString().Substring(32);
						GARLENOR_tools.userHeadID=eventData.Parameters[(byte)114].ToString().Substring(32);
						// ExperienceNum uses long.Parse, so a non-numeric value raises
						// FormatException. OnEvent then drops the rest of the event, while the
						// fields written before that point keep their new values.
						GARLENOR_tools.ExperienceNum=long.Parse(eventData.Parameters[(byte)115].ToString().Substring(32));
						GARLENOR_tools.userWin=eventData.Parameters[(byte)116].ToString().Substring(32);
						GARLENOR_tools.userDraw=eventData.Parameters[(byte)117].ToString().Substring(32);
						GARLENOR_tools.userLose=eventData.Parameters[(byte)118].ToString().Substring(32);
						GARLENOR_tools.userLife=eventData.Parameters[(byte)119].ToString().Substring(32);
						
						// matchUserID is set to a fixed literal, and the opponent's real id is
						// kept in matchUserID_AI. isAI is set to true below.
						GARLENOR_tools.matchUserID="00000000000000000000000000000000";
						GARLENOR_tools.matchUserID_AI=eventData.Parameters[(byte)132].ToString().Substring(0,32);
						GARLENOR_tools.matchUserName=eventData.Parameters[(byte)132].ToString().Substring(32);
						GARLENOR_tools.matchUserMoney=eventData.Parameters[(byte)133].ToString().Substring(32);
						GARLENOR_tools.matchUserHeadID=eventData.Parameters[(byte)134].ToString().Substring(32);
						GARLENOR_tools.matchUserExperienceNum=long.Parse(eventData.Parameters[(byte)135].ToString().Substring(32));
						GARLENOR_tools.matchUserWin=eventData.Parameters[(byte)136].ToString().Substring(32);
						GARLENOR_tools.matchUserDraw=eventData.Parameters[(byte)137].ToString().Substring(32);
						GARLENOR_tools.matchUserLose=eventData.Parameters[(byte)138].ToString().Substring(32);
						GARLENOR_tools.matchUserLife=eventData.Parameters[(byte)139].ToString().Substring(32);
						}else
						{
							GARLENOR_tools.userName=eventData.Parameters[(byte)132].ToString().Substring(32);
						GARLENOR_tools.userMoney=eventData.Parameters[(byte)133].ToString().Substring(32);
						GARLENOR_tools.userHeadID=eventData.Parameters[(byte)134].ToString().Substring(32);
						GARLENOR_tools.ExperienceNum=long.Parse(eventData.Parameters[(byte)135].ToString().Substring(32));
						GARLENOR_tools.userWin=eventData.Parameters[(byte)136].ToString().Substring(32);
						GARLENOR_tools.userDraw=eventData.Parameters[(byte)137].ToString().Substring(32);
						GARLENOR_tools.userLose=eventData.Parameters[(byte)138].ToString().Substring(32);
						GARLENOR_tools.userLife=eventData.Parameters[(byte)139].ToString().Substring(32);
						
						GARLENOR_tools.matchUserID="00000000000000000000000000000000";
						GARLENOR_tools.matchUserID_AI=eventData.Parameters[(byte)112].ToString().Substring(0,32);
						GARLENOR_tools.matchUserName=eventData.Parameters[(byte)112].ToString().Substring(32);
						GARLENOR_tools.matchUserMoney=eventData.Parameters[(byte)113].ToString().Substring(32);
						GARLENOR_tools.matchUserHeadID=eventData.Parameters[(byte)114].ToString().Substring(32);
						GARLENOR_tools.matchUserExperienceNum=long.Parse(eventData.Parameters[(byte)115].ToString().Substring(32));
						GARLENOR_tools.matchUserWin=eventData.Parameters[(byte)116].ToString().Substring(32);
						GARLENOR_tools.matchUserDraw=eventData.Parameters[(byte)117].ToString().Substring(32);
						GARLENOR_tools.matchUserLose=eventData.Parameters[(byte)118].ToString().Substring(32);
						GARLENOR_tools.matchUserLife=eventData.Parameters[(byte)119].ToString().Substring(32);
						}
						// The scene name is set before LoadLevel so the next events route to the
						// AI branch, and willSendMsgID is cleared.
						GARLENOR_tools.isAI=true;
						GARLENOR_tools.nameCurentScene="GARLENOR_AIGameScene";
						GARLENOR_tools.willSendMsgID=0;
						Application.LoadLevel("GARLENOR_AIGameScene");

						break;
						
					// On the friend page, the list is rebuilt from the payload only when no dialog
					// is open. A dialog counts as open when agreeDialog, notAgreeDialog or
					// yaoqingdaojishi sits at x 0, when a loading dialog exists, or when
					// boolDialog_Show is true. In those cases nCase is set to 2 instead.
					case 31011:
						Debug.Log("31011========="+eventData.Parameters[(byte)111]);
					if(GARLENOR_tools.nameCurentScene.Equals("GARLENOR_HaoyouScene"))
					{
						if(GameObject.Find("agreeDialog").transform.position.x==0
						||GameObject.Find("notAgreeDialog").transform.position.x==0
						||GameObject.Find("yaoqingdaojishi").transform.position.x==0
						||GameObject.Find("Main Camera").GetComponent<GARLENOR_HaoYouPageControl>().loadingDialogObj!=null
						||GARLENOR_tools.boolDialog_Show())
						{
							GameObject.Find("Main Camera").GetComponent<GARLENOR_HaoYouPageControl>().nCase=2;
						}else{
							mGARLENOR_HaoYouPageControl.CreateFriendItemObjs(eventData.Parameters[(byte)111].ToString());
						}
					}
						break;
						
						// The payload is a head id and an experience value separated by "&&".
						// After the static ShowLevel updates the display, 21019 is sent with this
						// user's id.
						case 31016:
						
						string[] str31016=Regex.Split(eventData.Parameters[(byte)111].ToString(), "&&");
						GARLENOR_tools.userHeadID=str31016[0].ToString();
						GARLENOR_tools.ExperienceNum=long.Parse(str31016[1].ToString());
						Debug.Log("31016======"+eventData.Parameters[(byte)111].ToString()+"kk=="+GARLENOR_tools.userHeadID+"======"+GARLENOR_tools.ExperienceNum);
						GARLENOR_AnswerPagesControl.ShowLevel();
						SendMsg(21019);
						break;
						
					// The payload is a download address then a version, split on "&&". Versions
					// compare as floats. With codeVersion "1.3", a new version of "1.2" or "1.3"
					// sets the welcome control's nCase to -20, while "1.4" creates the isDownAPK
					// prefab unless it already exists.
					case 31017:
						Debug.Log("31017======");
						string[] str31017=Regex.Split(eventData.Parameters[(byte)111].ToString(), "&&");
						GARLENOR_tools.codeNewVersion=str31017[1].ToString();
						GARLENOR_tools.urlNewAPK=str31017[0].ToString();
						Debug.Log("31017======"+eventData.Parameters[(byte)111].ToString()+"kk=="+GARLENOR_tools.urlNewAPK+"======"+GARLENOR_tools.codeNewVersion);
						if(float.Parse(GARLENOR_tools.codeNewVersion)<=float.Parse(GARLENOR_tools.codeVersion))
						{
							GameObject.Find ("Main Camera").GetComponent<GARLENOR_WelcomeControl>().nCase=
							-20;
						}
						else
						{
						if(GameObject.Find("isDownAPK")==null)
						{
							Object.Instantiate(Resources.Load("isDownAPK"));
						}
						}
						break;
						
						
						case 31018:
						string[] str31018=Regex.Split(eventData.Parameters[(byte)111].ToString(), "&&");
						Debug.Log("31018======");
						break;
						
						// Replaces allFriendsList with one entry per "&&"-terminated block, each a
						// 32-char id followed by a one-char new flag. The last split element is
						// the empty text after the final "&&" and is skipped; two blocks split
						// into three parts, and the loop reads two.
						case 31019:
						GARLENOR_tools.allFriendsList=new List<GARLENOR_FriendsData>();
						string[] str31019=Regex.Split(eventData.Parameters[(byte)111].ToString(), "&&");
						Debug.Log("str31019==="+str31019.Length);
						GARLENOR_FriendsData GARLENOR_FriendsData_temp=new GARLENOR_FriendsData();
						for(int i=0;i<str31019.Length-1;i++)
						{
							GARLENOR_FriendsData_temp=new GARLENOR_FriendsData();
							GARLENOR_FriendsData_temp.userID=str31019[i].ToString().Substring(0,32);
							GARLENOR_FriendsData_temp.fIsNew=str31019[i].ToString().Substring(32,1);
							GARLENOR_tools.allFriendsList.Add(GARLENOR_FriendsData_temp);
							Debug.Log("str31019==="+i+"=="+str31019[i]);
						}
						// This case only ever sets isNewFriends to true, as soon as any flag is
						// "1". A list with no new friends leaves the previous value in place.
						for(int i=0;i<str31019.Length-1;i++)
						{
							if(str31019[i].ToString().Substring(32,1).Equals("1"))
							{
								GARLENOR_tools.isNewFriends=true;
								break;
							}
						}
						mGARLENOR_AnswerPagesControl.ShowFriendItem();
						Debug.Log("31019======"+eventData.Parameters[(byte)111].ToString());
						break;
						
						// Routes parameters 111 to 114 to the Init of the script selected by
						// FW_LargeScript.nIndex. For nIndex -3 and -1 the call is made only while
						// that script's nCase is 15 and its nPrevSendMsgID is 21014. For 0 to 3
						// the call is unconditional, and any other nIndex does nothing.
						case 31014:
						if(FW_LargeScript.nIndex==-3)
						{
							if(GameObject.Find ("Main Camera").GetComponent<FW_MatchPlayScript>().nCase==15)
							{
								Debug.Log(GameObject.Find ("Main Camera").GetComponent<FW_MatchPlayScript>().nPrevSendMsgID);
								if(GameObject.Find ("Main Camera").GetComponent<FW_MatchPlayScript>().nPrevSendMsgID==21014)
								{
									GameObject.Find ("Main Camera").GetComponent<FW_MatchPlayScript>().Init(eventData.Parameters[(byte)111].ToString(),
									eventData.Parameters[(byte)112].ToString(), eventData.Parameters[(byte)113].ToString(),eventData.Parameters[(byte)114].ToString());
								}
							}
						}else if(FW_LargeScript.nIndex==-1)
						{
							Debug.Log(GameObject.Find ("Main Camera").GetComponent<FW_LargeInFightUntilForNormalScript>().nCase);
							if(GameObject.Find ("Main Camera").GetComponent<FW_LargeInFightUntilForNormalScript>().nCase==15)
							{
								Debug.Log(GameObject.Find ("Main Camera").GetComponent<FW_LargeInFightUntilForNormalScript>().nPrevSendMsgID);
								if(GameObject.Find ("Main Camera").GetComponent<FW_LargeInFightUntilForNormalScript>().nPrevSendMsgID==21014)
								{
									GameObject.Find ("Main Camera").GetComponent<FW_LargeInFightUntilForNormalScript>().Init(eventData.Parameters[(byte)111].ToString(),
									eventData.Parameters[(byte)112].ToString(), eventData.Parameters[(byte)113].ToString(),eventData.Parameters[(byte)114].ToString());
								}
							}
						}else if(FW_LargeScript.nIndex==0)
						{
							GameObject.Find ("Main Camera").GetComponent<FW_LargeInMinForNormalScript>().Init(eventData.Parameters[(byte)111].ToString(),
							eventData.Parameters[(byte)112].ToString(), eventData.Parameters[(byte)113].ToString(),eventData.Parameters[(byte)114].ToString());
						}else if(FW_LargeScript.nIndex==1)
						{
							GameObject.Find ("Main Camera").GetComponent<FW_LargeInLessLostForNormalScript>().Init(eventData.Parameters[(byte)111].ToString(),
							eventData.Parameters[(byte)112].ToString(), eventData.Parameters[(byte)113].ToString(),eventData.Parameters[(byte)114].ToString());
						}else if(FW_LargeScript.nIndex==2)
						{
							GameObject.Find ("Main Camera").GetComponent<FW_LargeInPatchPatchHeartForNormalScript>().Init(eventData.Parameters[(byte)111].ToString(),
							eventData.Parameters[(byte)112].ToString(), eventData.Parameters[(byte)113].ToString(),eventData.Parameters[(byte)114].ToString());
						}else if(FW_LargeScript.nIndex==3)
						{
							GameObject.Find ("Main Camera").GetComponent<FW_LargeInHeartShotForNormalScript>().Init(eventData.Parameters[(byte)111].ToString(),
							eventData.Parameters[(byte)112].ToString(), eventData.Parameters[(byte)113].ToString(),eventData.Parameters[(byte)114].ToString());
						}
						break;
						// Same routing as 31014, but it calls InitQuestion with parameter 111
						// only. For nIndex -3 and -1 the gate is nPrevSendMsgID 21015.
						case 31015:
						
						if(FW_LargeScript.nIndex==-3)
						{
							Debug.Log(GameObject.Find ("Main Camera").GetComponent<FW_MatchPlayScript>().nCase);
							if(GameObject.Find ("Main Camera").GetComponent<FW_MatchPlayScript>().nCase==15)
							{
								Debug.Log(GameObject.Find ("Main Camera").GetComponent<FW_MatchPlayScript>().nPrevSendMsgID);
								if(GameObject.Find ("Main Camera").GetComponent<FW_MatchPlayScript>().nPrevSendMsgID==21015)
								{
									GameObject.Find ("Main Camera").GetComponent<FW_MatchPlayScript>().InitQuestion(eventData.Parameters[(byte)111].ToString());
								}
							}
						}else if(FW_LargeScript.nIndex==-1)
						{
							Debug.Log(GameObject.Find ("Main Camera").GetComponent<FW_LargeInFightUntilForNormalScript>().nCase);
							if(GameObject.Find ("Main Camera").GetComponent<FW_LargeInFightUntilForNormalScript>().nCase==15)
							{
								Debug.Log(GameObject.Find ("Main Camera").GetComponent<FW_LargeInFightUntilForNormalScript>().nPrevSendMsgID);
								if(GameObject.Find ("Main Camera").GetComponent<FW_LargeInFightUntilForNormalScript>().nPrevSendMsgID==21015)
								{
									GameObject.Find ("Main Camera").GetComponent<FW_LargeInFightUntilForNormalScript>().InitQuestion(eventData.Parameters[(byte)111].ToString());
								}
							}
						}else if(FW_LargeScript.nIndex==0)
						{
							GameObject.Find ("Main Camera").GetComponent<FW_LargeInMinForNormalScript>().InitQuestion(eventData.Parameters[(byte)111].ToString());
						}else if(FW_LargeScript.nIndex==1)
						{
							GameObject.Find ("Main Camera").GetComponent<FW_LargeInLessLostForNormalScript>().InitQuestion(eventData.Parameters[(byte)111].ToString());
						}else if(FW_LargeScript.nIndex==2)
						{
							GameObject.Find ("Main Camera").GetComponent<FW_LargeInPatchPatchHeartForNormalScript>().InitQuestion(eventData.Parameters[(byte)111].ToString());
						}else if(FW_LargeScript.nIndex==3)
						{
							GameObject.Find ("Main Camera").GetComponent<FW_LargeInHeartShotForNormalScript>().InitQuestion(eventData.Parameters[(byte)111].ToString());
						}
						break;
						case 31020:
				
						GameObject.Find ("Main Camera").GetComponent<FW_ChoiceChildPacketScript>().Init(eventData.Parameters[(byte)111].ToString());
						break;
						
						
						// Routed like 31014, but gated on nPrevSendMsgID 21025, and nIndex -2
						// sends the payload to the AI scene control.
						case 31025:
						Debug.Log("31025================"+eventData.Parameters[(byte)111].ToString());
						
						
						if(FW_LargeScript.nIndex==-3)
						{
							if(GameObject.Find ("Main Camera").GetComponent<FW_MatchPlayScript>().nCase==15&&GameObject.Find ("Main Camera").GetComponent<FW_MatchPlayScript>().nPrevSendMsgID==21025)
							{
								GameObject.Find ("Main Camera").GetComponent<FW_MatchPlayScript>().PerformProperty(eventData.Parameters[(byte)111].ToString());
							}
						}else if(FW_LargeScript.nIndex==-1)
						{
							if(GameObject.Find ("Main Camera").GetComponent<FW_LargeInFightUntilForNormalScript>().nCase==15&&GameObject.Find ("Main Camera").GetComponent<FW_LargeInFightUntilForNormalScript>().nPrevSendMsgID==21025)
							{
								GameObject.Find ("Main Camera").GetComponent<FW_LargeInFightUntilForNormalScript>().PerformProperty(eventData.Parameters[(byte)111].ToString());
							}
						}else if(FW_LargeScript.nIndex==-2)
						{
							GameObject.Find ("Main Camera").GetComponent<GARLENOR_AIGameSceneControl>().PerformProperty(eventData.Parameters[(byte)111].ToString());
						}else if(FW_LargeScript.nIndex==0)
						{
							GameObject.Find ("Main Camera").GetComponent<FW_LargeInMinForNormalScript>().PerformProperty(eventData.Parameters[(byte)111].ToString());
						}else if(FW_LargeScript.nIndex==1)
						{
							GameObject.Find ("Main Camera").GetComponent<FW_LargeInLessLostForNormalScript>().PerformProperty(eventData.Parameters[(byte)111].ToString());
						}else if(FW_LargeScript.nIndex==2)
						{
							GameObject.Find ("Main Camera").GetComponent<FW_LargeInPatchPatchHeartForNormalScript>().PerformProperty(eventData.Parameters[(byte)111].ToString());
						}else if(FW_LargeScript.nIndex==3)
						{
							GameObject.Find ("Main Camera").GetComponent<FW_LargeInHeartShotForNormalScript>().PerformProperty(eventData.Parameters[(byte)111].ToString());
						}
						break;
						// 31029 to 31034 each pass the payload to one reader method on
						// FW_MatchScript or FW_RealMatchScript. That component must be on Main
						// Camera in the current scene.
						case 31029:
						GameObject.Find ("Main Camera").GetComponent<FW_MatchScript>().ReadDZScoreList(eventData.Parameters[(byte)111].ToString());
						break;
						case 31030:
						GameObject.Find ("Main Camera").GetComponent<FW_MatchScript>().ReadMyDZScore(eventData.Parameters[(byte)111].ToString());
						break;
						case 31031:
						GameObject.Find ("Main Camera").GetComponent<FW_MatchScript>().ReadXZScoreList(eventData.Parameters[(byte)111].ToString());
						break;
						case 31032:
						GameObject.Find ("Main Camera").GetComponent<FW_MatchScript>().ReadMyXZScore(eventData.Parameters[(byte)111].ToString());
						break;
						case 31033:
						GameObject.Find ("Main Camera").GetComponent<FW_RealMatchScript>().ReadBSScoreList(eventData.Parameters[(byte)111].ToString());
						break;
						case 31034:
						GameObject.Find ("Main Camera").GetComponent<FW_RealMatchScript>().ReadMyBSScore(eventData.Parameters[(byte)111].ToString());
						break;
						case 31035:
						Debug.Log(eventData.Parameters[(byte)111].ToString());
						break;
						// Same field layout and own-side test as 31009. Here the opponent's real
						// id goes into matchUserID, isAI is false, and GARLENOR_GameScene_Text is
						// loaded.
						case 31006:
						Debug.Log("253=31006111="+eventData.Parameters[(byte)111]);
						Debug.Log("253=31006112="+eventData.Parameters[(byte)112]);
						Debug.Log("253=31006132="+eventData.Parameters[(byte)132]);
						Debug.Log("253=31006113="+eventData.Parameters[(byte)113]);
						Debug.Log("253=31006133="+eventData.Parameters[(byte)133]);
						Debug.Log("253=31006114="+eventData.Parameters[(byte)114]);
						Debug.Log("253=31006134="+eventData.Parameters[(byte)134]);
						Debug.Log("253=31006114="+eventData.Parameters[(byte)115]);
						Debug.Log("253=31006134="+eventData.Parameters[(byte)135]);
						Debug.Log("253=31006116="+eventData.Parameters[(byte)116]);
						Debug.Log("253=31006136="+eventData.Parameters[(byte)136]);
						Debug.Log("253=31006117="+eventData.Parameters[(byte)117]);
						Debug.Log("253=31006137="+eventData.Parameters[(byte)137]);
						Debug.Log("253=31006118="+eventData.Parameters[(byte)118]);
						Debug.Log("253=31006138="+eventData.Parameters[(byte)138]);
						Debug.Log("253=31006119="+eventData.Parameters[(byte)119]);
						Debug.Log("253=31006139="+eventData.Parameters[(byte)139]);
					
						GARLENOR_tools.tableID=eventData.Parameters[(byte)111].ToString().Substring(96);
						GARLENOR_tools.firstAnswerUserID=eventData.Parameters[(byte)111].ToString().Substring(64,32);
						GARLENOR_tools.firstUserID=eventData.Parameters[(byte)112].ToString().Substring(0,32);
						GARLENOR_tools.secondUserID=eventData.Parameters[(byte)132].ToString().Substring(0,32);
						
						
						if(eventData.Parameters[(byte)112].ToString().Substring(0,32).Equals(GARLENOR_tools.userID))
						{
							GARLENOR_tools.userName=eventData.Parameters[(byte)112].ToString().Substring(32);
						GARLENOR_tools.userMoney=eventData.Parameters[(byte)113].ToString().Substring(32);
						GARLENOR_tools.userHeadID=eventData.Parameters[(byte)114].ToString().Substring(32);
						GARLENOR_tools.ExperienceNum=long.Parse(eventData.Parameters[(byte)115].ToString().Substring(32));
						GARLENOR_tools.userWin=eventData.Parameters[(byte)116].ToString().Substring(32);
						GARLENOR_tools.userDraw=eventData.Parameters[(byte)117].ToString().Substring(32);
						GARLENOR_tools.userLose=eventData.Parameters[(byte)118].ToString().Substring(32);
						GARLENOR_tools.userLife=eventData.Parameters[(byte)119].ToString().Substring(32);
						
						GARLENOR_tools.matchUserID=eventData.Parameters[(byte)132].ToString().Substring(0,32);
						GARLENOR_tools.matchUserName=eventData.Parameters[(byte)132].ToString().Substring(32);
						GARLENOR_tools.matchUserMoney=eventData.Parameters[(byte)133].ToString().Substring(32);
						GARLENOR_tools.matchUserHeadID=eventData.Parameters[(byte)134].ToString().Substring(32);
						GARLENOR_tools.matchUserExperienceNum=long.Parse(eventData.Parameters[(byte)135].ToString().Substring(32));
						GARLENOR_tools.matchUserWin=eventData.Parameters[(byte)136].ToString().Substring(32);
						GARLENOR_tools.matchUserDraw=eventData.Parameters[(byte)137].ToString().Substring(32);
						GARLENOR_tools.matchUserLose=eventData.Parameters[(byte)138].ToString().Substring(32);
						GARLENOR_tools.matchUserLife=eventData.Parameters[(byte)139].ToString().Substring(32);
						}else
						{
							GARLENOR_tools.userName=eventData.Parameters[(byte)132].ToString().Substring(32);
						GARLENOR_tools.userMoney=eventData.Parameters[(byte)133].ToString().Substring(32);
						GARLENOR_tools.userHeadID=eventData.Parameters[(byte)134].ToString().Substring(32);
						GARLENOR_tools.ExperienceNum=long.Parse(eventData.Parameters[(byte)135].ToString().Substring(32));
						GARLENOR_tools.userWin=eventData.Parameters[(byte)136].ToString().Substring(32);
						GARLENOR_tools.userDraw=eventData.Parameters[(byte)137].ToString().Substring(32);
						GARLENOR_tools.userLose=eventData.Parameters[(byte)138].ToString().Substring(32);
						GARLENOR_tools.userLife=eventData.Parameters[(byte)139].ToString().Substring(32);
						
						GARLENOR_tools.matchUserID=eventData.Parameters[(byte)112].ToString().Substring(0,32);
						GARLENOR_tools.matchUserName=eventData.Parameters[(byte)112].ToString().Substring(32);
						GARLENOR_tools.matchUserMoney=eventData.Parameters[(byte)113].ToString().Substring(32);
						GARLENOR_tools.matchUserHeadID=eventData.Parameters[(byte)114].ToString().Substring(32);
						GARLENOR_tools.matchUserExperienceNum=long.Parse(eventData.Parameters[(byte)115].ToString().Substring(32));
						GARLENOR_tools.matchUserWin=eventData.Parameters[(byte)116].ToString().Substring(32);
						GARLENOR_tools.matchUserDraw=eventData.Parameters[(byte)117].ToString().Substring(32);
						GARLENOR_tools.matchUserLose=eventData.Parameters[(byte)118].ToString().Substring(32);
						GARLENOR_tools.matchUserLife=eventData.Parameters[(byte)119].ToString().Substring(32);
						}
						GARLENOR_tools.isAI=false;
						GARLENOR_tools.nameCurentScene="GARLENOR_GameScene_Text";
						GARLENOR_tools.willSendMsgID=0;
						Application.LoadLevel("GARLENOR_GameScene_Text");
						break;
				}
				break;
			case 255:
				GARLENOR_tools.ActorNr=(int)eventData.Parameters[254];
					Debug.Log("255=00="+ eventData.Parameters[254] );
				break;
			}

		}
	}
	
	/// <summary>
	/// Builds and queues the request for a message id, taking its payload only from shared state.
	/// Before the switch it records resend tracking for selected ids in selected scenes and sets
	/// GARLENOR_tools.willSendMsgID. An id with no case here still goes through that bookkeeping
	/// but sends nothing. Every case except 0 sends operation 252 with key 254 set to ActorNr, 110
	/// to the id, 250 to true and 111 to the payload.
	/// </summary>
	public  void SendMsg(int index)
	{
		// In the AI scene, writes the id to the TextMesh named test, followed by 1 if it repeats
		// msgIDPre and 0 otherwise. The comparison runs before msgIDPre is updated below, so it
		// checks against the previous tracked id.
		if(GARLENOR_tools.nameCurentScene.Equals("GARLENOR_AIGameScene"))
		{
			string str1="0";
			if(index==msgIDPre)
			{
				str1="1";
			}
			GameObject.Find("test").GetComponent<TextMesh>().text=index+"============="+str1;

		}
		
		
		// Tracked game-scene ids mark the request as pending: willReSend is set true and the time
		// is stamped. statusPre becomes 1 if the id equals the previous tracked id and 0
		// otherwise, so sending 52104 twice in a row gives 0 and then 1.
		if(GARLENOR_tools.nameCurentScene.Equals("GARLENOR_AIGameScene")||GARLENOR_tools.nameCurentScene.Equals("GARLENOR_GameScene_Text"))
		{
	if(index==52107||index==52101||index==52102||index==52104||index==52106||index==21012||index==21013||index==21025)
	{
		if(index==msgIDPre)
		{
			statusPre=1;
		}else
		{
			statusPre=0;
		}
		willReSend=true;
		msgIDPre=index;
		beginTimePre=Time.time;
	}
		}

		// Same tracking for 21017, 21009 and 21026 in the three scenes named here. DispatchEvent
		// clears it when 31017, 31009 or 31006 arrives.
		if(GARLENOR_tools.nameCurentScene.Equals("GARLENOR_WelconScene")||GARLENOR_tools.nameCurentScene.Equals("FW_RealMatchScene")||GARLENOR_tools.nameCurentScene.Equals("FW_ChoiceChildPacketTypeScene"))
		{
			if(index==21017||index==21009||index==21026)
			{
				if(index==msgIDPre)
				{
					statusPre=1;
				}else
				{
					statusPre=0;
				}
				willReSend=true;
				msgIDPre=index;
				beginTimePre=Time.time;
			}
		}
		
		// willSendMsgID becomes the id plus one for 21004 to 21007 and 21009 (21004 gives 21005)
		// and 0 for any other id. The 31004 handling in DispatchEvent compares it with 21003 and
		// 21004 to decide whether a crossing request may show the agree dialog.
		if(index==21004||index==21005||index==21006||index==21007||index==21009)
		{
			GARLENOR_tools.willSendMsgID=index+1;
		}else{
			GARLENOR_tools.willSendMsgID=0;
		}
		// A 21005 sent while isAgree is 0 resets willSendMsgID to 0 as well. isAgree is read from
		// the HaoYou control cached before this call; the field is refreshed from Main Camera on
		// the next line.
		if(index==21005&&mGARLENOR_HaoYouPageControl.isAgree==0)
		{
			GARLENOR_tools.willSendMsgID=0;
		}
		Debug.Log("SendMsg====="+index+"======"+(byte)254+"========"+GARLENOR_tools.ActorNr);
		// Refreshes the cached HaoYou control, so the 21005 case below reads isAgree from the
		// current scene's component.
		mGARLENOR_HaoYouPageControl=GameObject.Find("Main Camera").GetComponent<GARLENOR_HaoYouPageControl>();
		
		switch (index)
		{
		// Sends operation 255 on channel 0, with the user id in key 107, the password in 109 and
		// the room id in 255. Unlike every other case, it carries no ActorNr or message id keys.
		case 0:
		Dictionary<byte, object> parameter0 = new Dictionary<byte, object>();
		parameter0.Add((byte)107, GARLENOR_tools.userID);
		parameter0.Add((byte)109, GARLENOR_tools.memberPW);
		parameter0.Add((byte)255, GARLENOR_tools.roomID);
		this.fiber.Enqueue(() =>
		{
			this.peer.OpCustom(255,parameter0,true,0);
		});
		this.fiber.Enqueue(() =>
		{
			this.peer.OpCustom(255,parameter0,true,0);
		});
		break;
		
		case 21001:
		break;
		
						// The payload is the friend count, padded with a leading zero below 10,
						// followed by every friend's 32-char id; 3 friends give "03" plus 96
						// chars. The 31002 parser likewise expects the count as two digits.
						case 21002:
						string str_21002_=string.Empty;
						if(GARLENOR_tools.allFriendsList.Count<10)
						{
							str_21002_="0"+GARLENOR_tools.allFriendsList.Count;
						}else{
							str_21002_=string.Empty+GARLENOR_tools.allFriendsList.Count;
						}
						for(int i=0;i<GARLENOR_tools.allFriendsList.Count;i++)
						{
							str_21002_+=GARLENOR_tools.allFriendsList[i].userID;
						}
						Dictionary<byte, object> parameter21002 = new Dictionary<byte, object>();
						parameter21002.Add((byte)254, GARLENOR_tools.ActorNr);
						parameter21002.Add((byte)110, 21002);
						parameter21002.Add((byte)250, true);
						parameter21002.Add((byte)111, str_21002_);
						this.fiber.Enqueue(() =>
						{
							this.peer.OpCustom(252,parameter21002,true);
						});
						
						Debug.Log("210020000000000000");
						break;
						
						// The payload is this user's id followed by matchUserID, 64 chars when
						// both ids have 32.
						case 21003:
						Dictionary<byte, object> parameter21003 = new Dictionary<byte, object>();
						parameter21003.Add((byte)254, GARLENOR_tools.ActorNr);
						parameter21003.Add((byte)110, 21003);
						parameter21003.Add((byte)250, true);
						parameter21003.Add((byte)111, GARLENOR_tools.userID+GARLENOR_tools.matchUserID);
						this.fiber.Enqueue(() =>
						{
							this.peer.OpCustom(252,parameter21003,true);
						});
						break;
						
						// The payload is the package name's length (two digits below 10, plain
						// digits otherwise), then the package name, matchUserID, the child id,
						// "&&", the package id and "&&". With questionNormal "abcde" it starts
						// "05abcde". The 31004 parser in DispatchEvent reads exactly two length
						// digits from the front of this layout.
						case 21004:
						string str_nameValue4=GARLENOR_tools.questionNormal;
						string str21004;
						if(str_nameValue4.Length<10)
						{
							str21004="0"+str_nameValue4.Length+str_nameValue4+GARLENOR_tools.matchUserID;
						}else{
							str21004=string.Empty+str_nameValue4.Length+str_nameValue4+GARLENOR_tools.matchUserID;
						}
						Dictionary<byte, object> parameter21004 = new Dictionary<byte, object>();
						parameter21004.Add((byte)254, GARLENOR_tools.ActorNr);
						parameter21004.Add((byte)110, 21004);
						parameter21004.Add((byte)250, true);
						parameter21004.Add((byte)111, str21004+GARLENOR_tools.questionNormalChildId+"&&"+GARLENOR_tools.questionNormalId+"&&");
						Debug.Log("21004====str21004==="+str21004);
						this.fiber.Enqueue(() =>
						{
							this.peer.OpCustom(252,parameter21004,true);
						});
						break;
						
						// The payload is toMatchUserID, this user's id and isAgree from the HaoYou
						// control. The two-argument overload sends the same layout from a string
						// the caller builds.
						case 21005:
						Dictionary<byte, object> parameter21005 = new Dictionary<byte, object>();
						parameter21005.Add((byte)254, GARLENOR_tools.ActorNr);
						parameter21005.Add((byte)110, 21005);
						parameter21005.Add((byte)250, true);
						parameter21005.Add((byte)111, GARLENOR_tools.toMatchUserID+GARLENOR_tools.userID+mGARLENOR_HaoYouPageControl.isAgree);
						Debug.Log(GARLENOR_tools.toMatchUserID+GARLENOR_tools.userID+mGARLENOR_HaoYouPageControl.isAgree+"==========21005====GARLENOR_tools.toMatchUserID==="
							+GARLENOR_tools.toMatchUserID+"====="+GARLENOR_tools.userID);
						this.fiber.Enqueue(() =>
						{
							this.peer.OpCustom(252,parameter21005,true);
						});
						break;
						
						// The payload is this user's id followed by matchUserID. It is sent after
						// a 31005 whose char 64 is 1.
						case 21006:
						Dictionary<byte, object> parameter21006 = new Dictionary<byte, object>();
						parameter21006.Add((byte)254, GARLENOR_tools.ActorNr);
						parameter21006.Add((byte)110, 21006);
						parameter21006.Add((byte)250, true);
						parameter21006.Add((byte)111, GARLENOR_tools.userID+GARLENOR_tools.matchUserID);
						Debug.Log("21006===="+"GARLENOR_tools.userID==="+GARLENOR_tools.userID+"====="+GARLENOR_tools.matchUserID);
						this.fiber.Enqueue(() =>
						{
							this.peer.OpCustom(252,parameter21006,true);
						});
						break;
						
						// The payload is this user's id, questionNormal, "&&", the child id and
						// "&&".
						case 21007:
						Dictionary<byte, object> parameter21007 = new Dictionary<byte, object>();
						parameter21007.Add((byte)254, GARLENOR_tools.ActorNr);
						parameter21007.Add((byte)110, 21007);
						parameter21007.Add((byte)250, true);
						parameter21007.Add((byte)111, GARLENOR_tools.userID+GARLENOR_tools.questionNormal+"&&"+GARLENOR_tools.questionNormalChildId+"&&");
						this.fiber.Enqueue(() =>
						{
							this.peer.OpCustom(252,parameter21007,true);
						});
						break;
						
						// msgStrPre takes the whole payload, matching what the two-argument 21026
						// sends unchanged.
						case 21026:
						msgStrPre=GARLENOR_tools.userID+GARLENOR_tools.questionNormal+"&&&&";
						Dictionary<byte, object> parameter21026 = new Dictionary<byte, object>();
						parameter21026.Add((byte)254, GARLENOR_tools.ActorNr);
						parameter21026.Add((byte)110, 21026);
						parameter21026.Add((byte)250, true);
						parameter21026.Add((byte)111, GARLENOR_tools.userID+GARLENOR_tools.questionNormal+"&&&&");
						this.fiber.Enqueue(() =>
						{
							this.peer.OpCustom(252,parameter21026,true);
						});
						break;
						
						// The payload is the tableID behind a three-digit length prefix: length 5
						// gives "005", 42 gives "042" and 150 gives "150". reConnect2 sends this
						// after a successful reconnect.
						case 21008:
						Dictionary<byte, object> parameter21008 = new Dictionary<byte, object>();
						parameter21008.Add((byte)254, GARLENOR_tools.ActorNr);
						parameter21008.Add((byte)110, 21008);
						parameter21008.Add((byte)250, true);
						string str_PlayAgain=string.Empty;
						string str_PlayAgainValue=GARLENOR_tools.tableID;
						// The same three-branch prefix rule appears in every tableID-based case
						// below. For lengths 0 to 998 the prefix is always three digits, which is
						// what the 52104 msgStrPre cut relies on.
						if(str_PlayAgainValue.Length>=100&&str_PlayAgainValue.Length<999)
						{
							str_PlayAgain=str_PlayAgainValue.Length.ToString()+str_PlayAgainValue;
						}else if(str_PlayAgainValue.Length<100&&str_PlayAgainValue.Length>=10)
						{
							str_PlayAgain="0"+str_PlayAgainValue.Length.ToString()+str_PlayAgainValue;
						}else if(str_PlayAgainValue.Length>=0)
						{
							str_PlayAgain="00"+str_PlayAgainValue.Length.ToString()+str_PlayAgainValue;
						}else{
							str_PlayAgain=str_PlayAgainValue;
						}
						parameter21008.Add((byte)111, str_PlayAgain);
						this.fiber.Enqueue(() =>
						{
							this.peer.OpCustom(252,parameter21008,true);
						});
						break;
						
						case 21009:
						msgStrPre=GARLENOR_tools.userID;
						Dictionary<byte, object> parameter21009 = new Dictionary<byte, object>();
						parameter21009.Add((byte)254, GARLENOR_tools.ActorNr);
						parameter21009.Add((byte)110, 21009);
						parameter21009.Add((byte)250, true);
						parameter21009.Add((byte)111, GARLENOR_tools.userID);
						this.fiber.Enqueue(() =>
						{
							this.peer.OpCustom(252,parameter21009,true);
						});
						break;
						
						// The payload is the friend count as two digits below 10, then
						// questionNormalId left-padded to four digits (7 becomes "0007", 42
						// becomes "0042", 1234 stays as it is), then every friend id. Next come a
						// one-digit length and questionNormal, but only when that name is shorter
						// than 10 chars. Last is the child id passed through int.Parse, which
						// drops leading zeros, so "007" becomes 7.
						case 21011:
						string str_21011_=string.Empty;
						if(GARLENOR_tools.allFriendsList.Count<10)
						{
							str_21011_="0"+GARLENOR_tools.allFriendsList.Count;
						}else{
							str_21011_=string.Empty+GARLENOR_tools.allFriendsList.Count;
						}
						if(int.Parse(GARLENOR_tools.questionNormalId)<10)
						{
							str_21011_=str_21011_+"000"+GARLENOR_tools.questionNormalId;
						}else if(int.Parse(GARLENOR_tools.questionNormalId)<100)
						{
							str_21011_=str_21011_+"00"+GARLENOR_tools.questionNormalId;
						}else if(int.Parse(GARLENOR_tools.questionNormalId)<1000)
						{
							str_21011_=str_21011_+"0"+GARLENOR_tools.questionNormalId;
						}else{
							str_21011_=str_21011_+string.Empty+GARLENOR_tools.questionNormalId;
						}
						
						for(int i=0;i<GARLENOR_tools.allFriendsList.Count;i++)
						{
							str_21011_+=GARLENOR_tools.allFriendsList[i].userID;
						}
						if(GARLENOR_tools.questionNormal.Length<10)
						{
							str_21011_=str_21011_+GARLENOR_tools.questionNormal.Length+GARLENOR_tools.questionNormal;
						}else{
							Debug.Log("bao ming yi wei, out");
						}
						

						Dictionary<byte, object> parameter21011 = new Dictionary<byte, object>();
						parameter21011.Add((byte)254, GARLENOR_tools.ActorNr);
						parameter21011.Add((byte)110, 21011);
						parameter21011.Add((byte)250, true);
						parameter21011.Add((byte)111, str_21011_+int.Parse(GARLENOR_tools.questionNormalChildId));
						Debug.Log("21011========"+str_21011_+int.Parse(GARLENOR_tools.questionNormalChildId));
						this.fiber.Enqueue(() =>
						{
							this.peer.OpCustom(252,parameter21011,true);
						});
						break;
						
						// The payload is the prefixed tableID followed by questionNormal, the
						// child id and the package id, each followed by "&&". msgStrPre keeps
						// everything after the prefix.
						case 52107:
						string str_52107Value=string.Empty;
						string str_AnimValue=GARLENOR_tools.tableID;
						if(str_AnimValue.Length>=100&&str_AnimValue.Length<999)
						{
							str_52107Value=str_AnimValue.Length.ToString()+str_AnimValue;
						}else if(str_AnimValue.Length<100&&str_AnimValue.Length>=10)
						{
							str_52107Value="0"+str_AnimValue.Length.ToString()+str_AnimValue;
						}else if(str_AnimValue.Length>=0)
						{
							str_52107Value="00"+str_AnimValue.Length.ToString()+str_AnimValue;
						}else{
							str_52107Value=str_AnimValue;
						}	
						
						msgStrPre=GARLENOR_tools.questionNormal+"&&"+GARLENOR_tools.questionNormalChildId+"&&"+GARLENOR_tools.questionNormalId+"&&";
						Dictionary<byte, object> parameter521071 = new Dictionary<byte, object>();
						parameter521071.Add((byte)254, GARLENOR_tools.ActorNr);
						parameter521071.Add((byte)110, 52107);
						parameter521071.Add((byte)250, true);
						parameter521071.Add((byte)111, str_52107Value+GARLENOR_tools.questionNormal+"&&"+GARLENOR_tools.questionNormalChildId+"&&"+GARLENOR_tools.questionNormalId+"&&");
						this.fiber.Enqueue(() =>
						{
							this.peer.OpCustom(252,parameter521071,true);
						});
						break;
						
						// The payload is only the prefixed tableID, so msgStrPre is empty.
						case 52101:
						string str_52101Value=string.Empty;
						string str_a52101=GARLENOR_tools.tableID;
						if(str_a52101.Length>=100&&str_a52101.Length<999)
						{
							str_52101Value=str_a52101.Length.ToString()+str_a52101;
						}else if(str_a52101.Length<100&&str_a52101.Length>=10)
						{
							str_52101Value="0"+str_a52101.Length.ToString()+str_a52101;
						}else if(str_a52101.Length>=0)
						{
							str_52101Value="00"+str_a52101.Length.ToString()+str_a52101;
						}else{
							str_52101Value=str_a52101;
						}	
						msgStrPre=string.Empty;
						
						Dictionary<byte, object> parameter52101 = new Dictionary<byte, object>();
						parameter52101.Add((byte)254, GARLENOR_tools.ActorNr);
						parameter52101.Add((byte)110, 52101);
						parameter52101.Add((byte)250, true);
						parameter52101.Add((byte)111, str_52101Value+string.Empty);
						this.fiber.Enqueue(() =>
						{
							this.peer.OpCustom(252,parameter52101,true);
						});
						break;
						
						// Appends the text-scene control's resutltChoose. That control is the
						// field cached by DispatchEvent in the GARLENOR_GameScene and _Text
						// branch, so it stays null until such a 253 event has been handled.
						case 52102:
						string str_52102Value=string.Empty;
						string str_a52102=GARLENOR_tools.tableID;
						if(str_a52102.Length>=100&&str_a52102.Length<999)
						{
							str_52102Value=str_a52102.Length.ToString()+str_a52102;
						}else if(str_a52102.Length<100&&str_a52102.Length>=10)
						{
							str_52102Value="0"+str_a52102.Length.ToString()+str_a52102;
						}else if(str_a52102.Length>=0)
						{
							str_52102Value="00"+str_a52102.Length.ToString()+str_a52102;
						}else{
							str_52102Value=str_a52102;
						}	
						msgStrPre=mGARLENOR_GameSceneControl_Text.resutltChoose;
						Dictionary<byte, object> parameter52102 = new Dictionary<byte, object>();
						parameter52102.Add((byte)254, GARLENOR_tools.ActorNr);
						parameter52102.Add((byte)110, 52102);
						parameter52102.Add((byte)250, true);
						parameter52102.Add((byte)111, str_52102Value+mGARLENOR_GameSceneControl_Text.resutltChoose);
						this.fiber.Enqueue(() =>
						{
							this.peer.OpCustom(252,parameter52102,true);
						});
						break;
						
						// Appends an id and the scene's resultCode to the prefixed tableID: this
						// user's id in the AI scene and matchUserID elsewhere. Example: tableID
						// "t42" gives the payload "003t42" followed by the id and "0", and
						// msgStrPre, cut at 3 plus the tableID length, becomes the id plus "0".
						case 52104:
						string str_a52104=string.Empty;
						string str_52104Value=GARLENOR_tools.tableID;
						if(str_52104Value.Length>=100&&str_52104Value.Length<999)
						{
							str_a52104=str_52104Value.Length.ToString()+str_52104Value;
						}else if(str_52104Value.Length<100&&str_52104Value.Length>=10)
						{
							str_a52104="0"+str_52104Value.Length.ToString()+str_52104Value;
						}else if(str_52104Value.Length>=0)
						{
							str_a52104="00"+str_52104Value.Length.ToString()+str_52104Value;
						}else{
							str_a52104=str_52104Value;
						}	
						// In the text scene, resultCode was set by the 61103 handling just before
						// it called SendMsg(52104).
						int int_a21104=0;
						if(GARLENOR_tools.nameCurentScene.Equals("GARLENOR_AIGameScene"))
						{
							int_a21104=mGARLENOR_AIGameSceneControl.resultCode;
						
						str_a52104=str_a52104+GARLENOR_tools.userID+int_a21104;
						}else
						{
							int_a21104=mGARLENOR_GameSceneControl_Text.resultCode;
						str_a52104=str_a52104+GARLENOR_tools.matchUserID+int_a21104;
						}
						Dictionary<byte, object> parameter52104 = new Dictionary<byte, object>();
						msgStrPre=str_a52104.Substring(3+GARLENOR_tools.tableID.Length);
						parameter52104.Add((byte)254, GARLENOR_tools.ActorNr);
						parameter52104.Add((byte)110, 52104);
						parameter52104.Add((byte)250, true);
						parameter52104.Add((byte)111, str_a52104);
						this.fiber.Enqueue(() =>
						{
							this.peer.OpCustom(252,parameter52104,true);
						});
						break;
						
						// The payload is only the prefixed tableID. DispatchEvent clears this
						// tracked request when 62106 arrives.
						case 52106:
						string str_a52106=string.Empty;
						string str_52106Value=GARLENOR_tools.tableID;
						if(str_52106Value.Length>=100&&str_52106Value.Length<999)
						{
							str_a52106=str_52106Value.Length.ToString()+str_52106Value;
						}else if(str_52106Value.Length<100&&str_52106Value.Length>=10)
						{
							str_a52106="0"+str_52106Value.Length.ToString()+str_52106Value;
						}else if(str_52106Value.Length>=0)
						{
							str_a52106="00"+str_52106Value.Length.ToString()+str_52106Value;
						}else{
							str_a52106=str_52106Value;
						}	
						msgStrPre=string.Empty;
						Dictionary<byte, object> parameter52106 = new Dictionary<byte, object>();
						parameter52106.Add((byte)254, GARLENOR_tools.ActorNr);
						parameter52106.Add((byte)110, 52106);
						parameter52106.Add((byte)250, true);
						parameter52106.Add((byte)111, str_a52106+string.Empty);
						this.fiber.Enqueue(() =>
						{
							this.peer.OpCustom(252,parameter52106,true);
						});
						break;
						
						// Same payload layout as 52107, under id 21012. A 31012 clears its
						// tracking.
						case 21012:
						string str_a21012=string.Empty;
						string str_21012Value=GARLENOR_tools.tableID;
						if(str_21012Value.Length>=100&&str_21012Value.Length<999)
						{
							str_a21012=str_21012Value.Length.ToString()+str_21012Value;
						}else if(str_21012Value.Length<100&&str_21012Value.Length>=10)
						{
							str_a21012="0"+str_21012Value.Length.ToString()+str_21012Value;
						}else if(str_21012Value.Length>=0)
						{
							str_a21012="00"+str_21012Value.Length.ToString()+str_21012Value;
						}else{
							str_a21012=str_21012Value;
						}
						msgStrPre=GARLENOR_tools.questionNormal+"&&"+GARLENOR_tools.questionNormalChildId+"&&"+GARLENOR_tools.questionNormalId+"&&";
						Dictionary<byte, object> parameter21012 = new Dictionary<byte, object>();
						parameter21012.Add((byte)254, GARLENOR_tools.ActorNr);
						parameter21012.Add((byte)110, 21012);
						parameter21012.Add((byte)250, true);
						parameter21012.Add((byte)111, str_a21012+GARLENOR_tools.questionNormal+"&&"+GARLENOR_tools.questionNormalChildId+"&&"+GARLENOR_tools.questionNormalId+"&&");
						this.fiber.Enqueue(() =>
						{
							this.peer.OpCustom(252,parameter21012,true);
						});
						break;
						
						// Appends resultCode from the AI or text control, depending on the scene.
						// msgStrPre holds that number alone.
						case 21013:
						string str_a21013=string.Empty;
						string str_21013Value=GARLENOR_tools.tableID;
						if(str_21013Value.Length>=100&&str_21013Value.Length<999)
						{
							str_a21013=str_21013Value.Length.ToString()+str_21013Value;
						}else if(str_21013Value.Length<100&&str_21013Value.Length>=10)
						{
							str_a21013="0"+str_21013Value.Length.ToString()+str_21013Value;
						}else if(str_21013Value.Length>=0)
						{
							str_a21013="00"+str_21013Value.Length.ToString()+str_21013Value;
						}else{
							str_a21013=str_21013Value;
						}
						int int_a21013=0;
						if(GARLENOR_tools.nameCurentScene.Equals("GARLENOR_AIGameScene"))
						{
							int_a21013=mGARLENOR_AIGameSceneControl.resultCode;
						}else
						{
							int_a21013=mGARLENOR_GameSceneControl_Text.resultCode;
						}
						msgStrPre=int_a21013+string.Empty;
						Dictionary<byte, object> parameter21013 = new Dictionary<byte, object>();
						parameter21013.Add((byte)254, GARLENOR_tools.ActorNr);
						parameter21013.Add((byte)110, 21013);
						parameter21013.Add((byte)250, true);
						parameter21013.Add((byte)111, str_a21013+int_a21013);
						this.fiber.Enqueue(() =>
						{
							this.peer.OpCustom(252,parameter21013,true);
						});
						break;
					
						// The payload and msgStrPre are both this user's id.
						case 21016:
						msgStrPre=GARLENOR_tools.userID;
						Dictionary<byte, object> parameter21016 = new Dictionary<byte, object>();
						parameter21016.Add((byte)254, GARLENOR_tools.ActorNr);
						parameter21016.Add((byte)110, 21016);
						parameter21016.Add((byte)250, true);
						parameter21016.Add((byte)111, GARLENOR_tools.userID);
						this.fiber.Enqueue(() =>
						{
							this.peer.OpCustom(252,parameter21016,true);
						});
						Debug.Log("21016cccccccccccccccccccc");
						break;
						
						
						// Sends an empty payload. In the three welcome-side scenes this request is
						// tracked until 31017 arrives.
						case 21017:
						msgStrPre=string.Empty;
						Dictionary<byte, object> parameter21017 = new Dictionary<byte, object>();
						parameter21017.Add((byte)254, GARLENOR_tools.ActorNr);
						parameter21017.Add((byte)110, 21017);
						parameter21017.Add((byte)250, true);
						parameter21017.Add((byte)111, string.Empty);
						this.fiber.Enqueue(() =>
						{
							this.peer.OpCustom(252,parameter21017,true);
						});
						break;
						
						// 21018 and 21019 both carry only this user's id as their payload.
						case 21018:
						Dictionary<byte, object> parameter21018 = new Dictionary<byte, object>();
						parameter21018.Add((byte)254, GARLENOR_tools.ActorNr);
						parameter21018.Add((byte)110, 21018);
						parameter21018.Add((byte)250, true);
						parameter21018.Add((byte)111, GARLENOR_tools.userID);
						this.fiber.Enqueue(() =>
						{
							this.peer.OpCustom(252,parameter21018,true);
						});
						break;
						
						case 21019:
						Dictionary<byte, object> parameter21019 = new Dictionary<byte, object>();
						parameter21019.Add((byte)254, GARLENOR_tools.ActorNr);
						parameter21019.Add((byte)110, 21019);
						parameter21019.Add((byte)250, true);
						parameter21019.Add((byte)111, GARLENOR_tools.userID);
						this.fiber.Enqueue(() =>
						{
							this.peer.OpCustom(252,parameter21019,true);
						});
						break;
					
						// The payload is the packet type and then the packet class from
						// FW_ChoiceChildPacketScript, each followed by "&&".
						case 21020:
						Dictionary<byte, object> parameter21020 = new Dictionary<byte, object>();
						parameter21020.Add((byte)254, GARLENOR_tools.ActorNr);
						parameter21020.Add((byte)110, 21020);
						parameter21020.Add((byte)250, true);
						parameter21020.Add((byte)111, FW_ChoiceChildPacketScript.m_stringPacketType
						+"&&"+FW_ChoiceChildPacketScript.m_strIndexPacketClass+"&&");
						Debug.Log("21020");
						this.fiber.Enqueue(() =>
						{
							this.peer.OpCustom(252,parameter21020,true);
						});
						break;
						
						case 21014:
						Dictionary<byte, object> parameter21014 = new Dictionary<byte, object>();
						parameter21014.Add((byte)254, GARLENOR_tools.ActorNr);
						parameter21014.Add((byte)110, 21014);
						parameter21014.Add((byte)250, true);
						parameter21014.Add((byte)111, GARLENOR_tools.userID);
						this.fiber.Enqueue(() =>
						{
							this.peer.OpCustom(252,parameter21014,true);
						});
						break;
						
						// Picks the m_strTableID of the script selected by FW_LargeScript.nIndex
						// and gives it the same three-digit prefix. Any other nIndex leaves the
						// prefix empty. nIndex -3 builds and sends its own payload, then returns
						// early.
						case 21015:
						string str_21015=string.Empty;
						if(FW_LargeScript.nIndex==-3)
						{
							Debug.Log("NNNNNNNNNN 21015");
							if(FW_MatchPlayScript.m_strTableID.Length>=100&&FW_MatchPlayScript.m_strTableID.Length<999)
							{
								str_21015=FW_MatchPlayScript.m_strTableID.Length.ToString()+FW_MatchPlayScript.m_strTableID;
							}else if(FW_MatchPlayScript.m_strTableID.Length<100&&FW_MatchPlayScript.m_strTableID.Length>=10)
							{
								str_21015="0"+FW_MatchPlayScript.m_strTableID.Length.ToString()+FW_MatchPlayScript.m_strTableID;
							}else if(FW_MatchPlayScript.m_strTableID.Length>=0)
							{
								str_21015="00"+FW_MatchPlayScript.m_strTableID.Length.ToString()+FW_MatchPlayScript.m_strTableID;
							}else{
								str_21015=FW_MatchPlayScript.m_strTableID;
							}
							// Topic part for nIndex -3: the packet type, an empty field and the
							// class. With type T and class C this gives "T&&&&C&&".
							string str_Item21015=FW_ChoiceChildPacketScript.m_stringPacketType
							+"&&";
							str_Item21015=str_Item21015+"&&"+FW_ChoiceChildPacketScript.m_strIndexPacketClass+"&&";
							Dictionary<byte, object> parameter21015t = new Dictionary<byte, object>();
							parameter21015t.Add((byte)254, GARLENOR_tools.ActorNr);
							parameter21015t.Add((byte)110, 21015);
							parameter21015t.Add((byte)250, true);
							parameter21015t.Add((byte)111, str_21015+str_Item21015);
							this.fiber.Enqueue(() =>
							{
								this.peer.OpCustom(252,parameter21015t,true);
							});
							return;
						}else if(FW_LargeScript.nIndex==-1)
						{
							Debug.Log("NNNNNNNNNN 21015");
							if(FW_LargeInFightUntilForNormalScript.m_strTableID.Length>=100&&FW_LargeInFightUntilForNormalScript.m_strTableID.Length<999)
							{
								str_21015=FW_LargeInFightUntilForNormalScript.m_strTableID.Length.ToString()+FW_LargeInFightUntilForNormalScript.m_strTableID;
							}else if(FW_LargeInFightUntilForNormalScript.m_strTableID.Length<100&&FW_LargeInFightUntilForNormalScript.m_strTableID.Length>=10)
							{
								str_21015="0"+FW_LargeInFightUntilForNormalScript.m_strTableID.Length.ToString()+FW_LargeInFightUntilForNormalScript.m_strTableID;
							}else if(FW_LargeInFightUntilForNormalScript.m_strTableID.Length>=0)
							{
								str_21015="00"+FW_LargeInFightUntilForNormalScript.m_strTableID.Length.ToString()+FW_LargeInFightUntilForNormalScript.m_strTableID;
							}else{
								str_21015=FW_LargeInFightUntilForNormalScript.m_strTableID;
							}
						}else if(FW_LargeScript.nIndex==0)
						{
							if(FW_LargeInMinForNormalScript.m_strTableID.Length>=100&&FW_LargeInMinForNormalScript.m_strTableID.Length<999)
							{
								str_21015=FW_LargeInMinForNormalScript.m_strTableID.Length.ToString()+FW_LargeInMinForNormalScript.m_strTableID;
							}else if(FW_LargeInMinForNormalScript.m_strTableID.Length<100&&FW_LargeInMinForNormalScript.m_strTableID.Length>=10)
							{
								str_21015="0"+FW_LargeInMinForNormalScript.m_strTableID.Length.ToString()+FW_LargeInMinForNormalScript.m_strTableID;
							}else if(FW_LargeInMinForNormalScript.m_strTableID.Length>=0)
							{
								str_21015="00"+FW_LargeInMinForNormalScript.m_strTableID.Length.ToString()+FW_LargeInMinForNormalScript.m_strTableID;
							}else{
								str_21015=FW_LargeInMinForNormalScript.m_strTableID;
							}
						}else if(FW_LargeScript.nIndex==1)
						{
							if(FW_LargeInLessLostForNormalScript.m_strTableID.Length>=100&&FW_LargeInLessLostForNormalScript.m_strTableID.Length<999)
							{
								str_21015=FW_LargeInLessLostForNormalScript.m_strTableID.Length.ToString()+FW_LargeInLessLostForNormalScript.m_strTableID;
							}else if(FW_LargeInLessLostForNormalScript.m_strTableID.Length<100&&FW_LargeInLessLostForNormalScript.m_strTableID.Length>=10)
							{
								str_21015="0"+FW_LargeInLessLostForNormalScript.m_strTableID.Length.ToString()+FW_LargeInLessLostForNormalScript.m_strTableID;
							}else if(FW_LargeInLessLostForNormalScript.m_strTableID.Length>=0)
							{
								str_21015="00"+FW_LargeInLessLostForNormalScript.m_strTableID.Length.ToString()+FW_LargeInLessLostForNormalScript.m_strTableID;
							}else{
								str_21015=FW_LargeInLessLostForNormalScript.m_strTableID;
							}
						}else if(FW_LargeScript.nIndex==2)
						{
							if(FW_LargeInPatchPatchHeartForNormalScript.m_strTableID.Length>=100&&FW_LargeInPatchPatchHeartForNormalScript.m_strTableID.Length<999)
							{
								str_21015=FW_LargeInPatchPatchHeartForNormalScript.m_strTableID.Length.ToString()+FW_LargeInPatchPatchHeartForNormalScript.m_strTableID;
							}else if(FW_LargeInPatchPatchHeartForNormalScript.m_strTableID.Length<100&&FW_LargeInPatchPatchHeartForNormalScript.m_strTableID.Length>=10)
							{
								str_21015="0"+FW_LargeInPatchPatchHeartForNormalScript.m_strTableID.Length.ToString()+FW_LargeInPatchPatchHeartForNormalScript.m_strTableID;
							}else if(FW_LargeInPatchPatchHeartForNormalScript.m_strTableID.Length>=0)
							{
								str_21015="00"+FW_LargeInPatchPatchHeartForNormalScript.m_strTableID.Length.ToString()+FW_LargeInPatchPatchHeartForNormalScript.m_strTableID;
							}else{
								str_21015=FW_LargeInPatchPatchHeartForNormalScript.m_strTableID;
							}
						}else if(FW_LargeScript.nIndex==3)
						{
							if(FW_LargeInHeartShotForNormalScript.m_strTableID.Length>=100&&FW_LargeInHeartShotForNormalScript.m_strTableID.Length<999)
							{
								str_21015=FW_LargeInHeartShotForNormalScript.m_strTableID.Length.ToString()+FW_LargeInHeartShotForNormalScript.m_strTableID;
							}else if(FW_LargeInHeartShotForNormalScript.m_strTableID.Length<100&&FW_LargeInHeartShotForNormalScript.m_strTableID.Length>=10)
							{
								str_21015="0"+FW_LargeInHeartShotForNormalScript.m_strTableID.Length.ToString()+FW_LargeInHeartShotForNormalScript.m_strTableID;
							}else if(FW_LargeInHeartShotForNormalScript.m_strTableID.Length>=0)
							{
								str_21015="00"+FW_LargeInHeartShotForNormalScript.m_strTableID.Length.ToString()+FW_LargeInHeartShotForNormalScript.m_strTableID;
							}else{
								str_21015=FW_LargeInHeartShotForNormalScript.m_strTableID;
							}
						}
						string str_choice_topic=FW_ChoiceChildPacketScript.m_stringPacketType
						+"&&";
						// nIndex -1 uses the same empty middle field. Other nIndex values put
						// m_nIdxChildPacket there, giving for example "T&&2&&C&&".
						if(FW_LargeScript.nIndex==-1)
						{
							str_choice_topic=str_choice_topic+"&&"+FW_ChoiceChildPacketScript.m_strIndexPacketClass+"&&";
						}else{
							str_choice_topic=str_choice_topic+FW_ChoiceChildPacketTypeScript.m_nIdxChildPacket.ToString()+"&&"+FW_ChoiceChildPacketScript.m_strIndexPacketClass+"&&";
						}
						Debug.Log(str_21015+str_choice_topic);
						Dictionary<byte, object> parameter21015 = new Dictionary<byte, object>();
						parameter21015.Add((byte)254, GARLENOR_tools.ActorNr);
						parameter21015.Add((byte)110, 21015);
						parameter21015.Add((byte)250, true);
						parameter21015.Add((byte)111, str_21015+str_choice_topic);
						this.fiber.Enqueue(() =>
						{
							this.peer.OpCustom(252,parameter21015,true);
						});
						break;
						
					// Sends an empty payload. DispatchEvent's 61108 handling sends it before
					// loading GARLENOR_TongJiScene.
					case 21107:
					msgStrPre=string.Empty;
					Dictionary<byte, object> parameter21107 = new Dictionary<byte, object>();
					parameter21107.Add((byte)254, GARLENOR_tools.ActorNr);
					parameter21107.Add((byte)110, 21107);
					parameter21107.Add((byte)250, true);
					parameter21107.Add((byte)111, string.Empty);
					this.fiber.Enqueue(() =>
					{
						this.peer.OpCustom(252,parameter21107,true);
					});
					break;
		}
	}
	
	/// <summary>
	/// Overload for ids whose payload the caller builds. It applies the same test-text, tracking
	/// and willSendMsgID rules as SendMsg(int), except that tracking also stores strSend in
	/// msgStrPre. The cases for 52101 to 52108, 21012 and 21013 put the three-digit tableID prefix
	/// before strSend; the rest send strSend as it is. Ids with no case here send nothing.
	/// </summary>
	public    void SendMsg(int index,string strSend)
	{
		if(GARLENOR_tools.nameCurentScene.Equals("GARLENOR_AIGameScene"))
		{
			string str1="0";
			if(index==msgIDPre)
			{
				str1="1";
			}
			GameObject.Find("test").GetComponent<TextMesh>().text=index+"==strSend=="+strSend+"=========="+str1;
			
		}
		if(GARLENOR_tools.nameCurentScene.Equals("GARLENOR_AIGameScene")||GARLENOR_tools.nameCurentScene.Equals("GARLENOR_GameScene_Text"))
		{

	if(index==52107||index==52101||index==52102||index==52104||index==52106||index==21012||index==21013||index==21025)
	{
		if(index==msgIDPre)
		{
			statusPre=1;
		}else
		{
			statusPre=0;
		}
		willReSend=true;
		msgIDPre=index;
		msgStrPre=strSend;
		beginTimePre=Time.time;
	}
		}

		if(GARLENOR_tools.nameCurentScene.Equals("GARLENOR_WelconScene")||GARLENOR_tools.nameCurentScene.Equals("FW_RealMatchScene")||GARLENOR_tools.nameCurentScene.Equals("FW_ChoiceChildPacketTypeScene"))
		{
			if(index==21017||index==21009||index==21026)
			{
		if(index==msgIDPre)
		{
			statusPre=1;
		}else
		{
			statusPre=0;
		}
		willReSend=true;
		msgIDPre=index;
		msgStrPre=strSend;
		beginTimePre=Time.time;
		}
		}
		if(index==21004||index==21005||index==21006||index==21007||index==21009)
		{
			GARLENOR_tools.willSendMsgID=index+1;
		}else{
			GARLENOR_tools.willSendMsgID=0;
		}
		// For 21005, char 64 of strSend is the trailing digit after two 32-char ids, and a 0 there
		// clears willSendMsgID. strSend must be at least 65 chars long, or Substring throws before
		// anything is queued.
		if(index==21005&&int.Parse(strSend.Substring(64,1))==0)
		{
			GARLENOR_tools.willSendMsgID=0;
		}
		
		Debug.Log("SendMsg====="+index+"======"+(byte)254+"========"+GARLENOR_tools.ActorNr);
		switch (index)
		{
		// strSend is sent unchanged. DispatchEvent calls this with the sender's id, this user's id
		// and a trailing 0 or 1.
		case 21005:
						Dictionary<byte, object> parameter21005 = new Dictionary<byte, object>();
						parameter21005.Add((byte)254, GARLENOR_tools.ActorNr);
						parameter21005.Add((byte)110, 21005);
						parameter21005.Add((byte)250, true);
						parameter21005.Add((byte)111, strSend);
						Debug.Log("==========21005====strSend==="+strSend);
						this.fiber.Enqueue(() =>
						{
							this.peer.OpCustom(252,parameter21005,true);
						});
						break;
						
						case 21010:
						Dictionary<byte, object> parameter21010 = new Dictionary<byte, object>();
						parameter21010.Add((byte)254, GARLENOR_tools.ActorNr);
						parameter21010.Add((byte)110, 21010);
						parameter21010.Add((byte)250, true);
						parameter21010.Add((byte)111, strSend);
						Debug.Log("==========21010====strSend==="+strSend);
						this.fiber.Enqueue(() =>
						{
							this.peer.OpCustom(252,parameter21010,true);
						});
						break;
						
						case 21035:
						Dictionary<byte, object> parameter21035 = new Dictionary<byte, object>();
						parameter21035.Add((byte)254, GARLENOR_tools.ActorNr);
						parameter21035.Add((byte)110, 21035);
						parameter21035.Add((byte)250, true);
						parameter21035.Add((byte)111, strSend);
						Debug.Log("==========21035====strSend==="+strSend);
						this.fiber.Enqueue(() =>
						{
							this.peer.OpCustom(252,parameter21035,true);
						});
						break;
						
						// strSend goes out unchanged. In the game scenes the request is tracked,
						// and a 31025 clears that tracking.
						case 21025:
						Dictionary<byte, object> parameter21025 = new Dictionary<byte, object>();
						parameter21025.Add((byte)254, GARLENOR_tools.ActorNr);
						parameter21025.Add((byte)110, 21025);
						parameter21025.Add((byte)250, true);
						parameter21025.Add((byte)111, strSend);
						Debug.Log("==========21025====strSend==="+strSend);
						this.fiber.Enqueue(() =>
						{
							this.peer.OpCustom(252,parameter21025,true);
						});
						break;
						
						// 52103 and 52108 are sent only through this overload, and neither is in
						// the tracked set.
						case 52103:
						string str_a52103=string.Empty;
						string str_52103Value=GARLENOR_tools.tableID;
						if(str_52103Value.Length>=100&&str_52103Value.Length<999)
						{
							str_a52103=str_52103Value.Length.ToString()+str_52103Value;
						}else if(str_52103Value.Length<100&&str_52103Value.Length>=10)
						{
							str_a52103="0"+str_52103Value.Length.ToString()+str_52103Value;
						}else if(str_52103Value.Length>=0)
						{
							str_a52103="00"+str_52103Value.Length.ToString()+str_52103Value;
						}else{
							str_a52103=str_52103Value;
						}
						Dictionary<byte, object> parameter52103 = new Dictionary<byte, object>();
						parameter52103.Add((byte)254, GARLENOR_tools.ActorNr);
						parameter52103.Add((byte)110, 52103);
						parameter52103.Add((byte)250, true);
						parameter52103.Add((byte)111, str_a52103+strSend);
						Debug.Log("==========52103====strSend==="+strSend);
						this.fiber.Enqueue(() =>
						{
							this.peer.OpCustom(252,parameter52103,true);
						});
						break;
						
						case 52107:
						string str_a52107=string.Empty;
						string str_52107Value=GARLENOR_tools.tableID;
						if(str_52107Value.Length>=100&&str_52107Value.Length<999)
						{
							str_a52107=str_52107Value.Length.ToString()+str_52107Value;
						}else if(str_52107Value.Length<100&&str_52107Value.Length>=10)
						{
							str_a52107="0"+str_52107Value.Length.ToString()+str_52107Value;
						}else if(str_52107Value.Length>=0)
						{
							str_a52107="00"+str_52107Value.Length.ToString()+str_52107Value;
						}else{
							str_a52107=str_52107Value;
						}
						Dictionary<byte, object> parameter52107 = new Dictionary<byte, object>();
						parameter52107.Add((byte)254, GARLENOR_tools.ActorNr);
						parameter52107.Add((byte)110, 52107);
						parameter52107.Add((byte)250, true);
						parameter52107.Add((byte)111, str_a52107+strSend);
						Debug.Log("==========52107====strSend==="+strSend);
						this.fiber.Enqueue(() =>
						{
							this.peer.OpCustom(252,parameter52107,true);
						});
						break;
						
						case 52101:
						string str_a52101=string.Empty;
						string str_52101Value=GARLENOR_tools.tableID;
						if(str_52101Value.Length>=100&&str_52101Value.Length<999)
						{
							str_a52101=str_52101Value.Length.ToString()+str_52101Value;
						}else if(str_52101Value.Length<100&&str_52101Value.Length>=10)
						{
							str_a52101="0"+str_52101Value.Length.ToString()+str_52101Value;
						}else if(str_52101Value.Length>=0)
						{
							str_a52101="00"+str_52101Value.Length.ToString()+str_52101Value;
						}else{
							str_a52101=str_52101Value;
						}
						Dictionary<byte, object> parameter52101 = new Dictionary<byte, object>();
						parameter52101.Add((byte)254, GARLENOR_tools.ActorNr);
						parameter52101.Add((byte)110, 52101);
						parameter52101.Add((byte)250, true);
						parameter52101.Add((byte)111, str_a52101+strSend);
						Debug.Log("==========52101====strSend==="+strSend);
						this.fiber.Enqueue(() =>
						{
							this.peer.OpCustom(252,parameter52101,true);
						});
						break;
						
						case 52102:
						string str_a52102=string.Empty;
						string str_52102Value=GARLENOR_tools.tableID;
						if(str_52102Value.Length>=100&&str_52102Value.Length<999)
						{
							str_a52102=str_52102Value.Length.ToString()+str_52102Value;
						}else if(str_52102Value.Length<100&&str_52102Value.Length>=10)
						{
							str_a52102="0"+str_52102Value.Length.ToString()+str_52102Value;
						}else if(str_52102Value.Length>=0)
						{
							str_a52102="00"+str_52102Value.Length.ToString()+str_52102Value;
						}else{
							str_a52102=str_52102Value;
						}
						Dictionary<byte, object> parameter52102 = new Dictionary<byte, object>();
						parameter52102.Add((byte)254, GARLENOR_tools.ActorNr);
						parameter52102.Add((byte)110, 52102);
						parameter52102.Add((byte)250, true);
						parameter52102.Add((byte)111, str_a52102+strSend);
						Debug.Log("==========52102====strSend==="+strSend);
						this.fiber.Enqueue(() =>
						{
							this.peer.OpCustom(252,parameter52102,true);
						});
						break;
						
						case 52104:
						string str_a52104=string.Empty;
						string str_52104Value=GARLENOR_tools.tableID;
						if(str_52104Value.Length>=100&&str_52104Value.Length<999)
						{
							str_a52104=str_52104Value.Length.ToString()+str_52104Value;
						}else if(str_52104Value.Length<100&&str_52104Value.Length>=10)
						{
							str_a52104="0"+str_52104Value.Length.ToString()+str_52104Value;
						}else if(str_52104Value.Length>=0)
						{
							str_a52104="00"+str_52104Value.Length.ToString()+str_52104Value;
						}else{
							str_a52104=str_52104Value;
						}
						Dictionary<byte, object> parameter52104 = new Dictionary<byte, object>();
						parameter52104.Add((byte)254, GARLENOR_tools.ActorNr);
						parameter52104.Add((byte)110, 52104);
						parameter52104.Add((byte)250, true);
						parameter52104.Add((byte)111, str_a52104+strSend);
						Debug.Log("==========52104====strSend==="+strSend);
						this.fiber.Enqueue(() =>
						{
							this.peer.OpCustom(252,parameter52104,true);
						});
						break;
						
						case 52106:
						string str_a52106=string.Empty;
						string str_52106Value=GARLENOR_tools.tableID;
						if(str_52106Value.Length>=100&&str_52106Value.Length<999)
						{
							str_a52106=str_52106Value.Length.ToString()+str_52106Value;
						}else if(str_52106Value.Length<100&&str_52106Value.Length>=10)
						{
							str_a52106="0"+str_52106Value.Length.ToString()+str_52106Value;
						}else if(str_52106Value.Length>=0)
						{
							str_a52106="00"+str_52106Value.Length.ToString()+str_52106Value;
						}else{
							str_a52106=str_52106Value;
						}
						Dictionary<byte, object> parameter52106 = new Dictionary<byte, object>();
						parameter52106.Add((byte)254, GARLENOR_tools.ActorNr);
						parameter52106.Add((byte)110, 52106);
						parameter52106.Add((byte)250, true);
						parameter52106.Add((byte)111, str_a52106+strSend);
						Debug.Log("==========52106====strSend==="+strSend);
						this.fiber.Enqueue(() =>
						{
							this.peer.OpCustom(252,parameter52106,true);
						});
						break;
						
						case 52108:
						string str_a52108=string.Empty;
						string str_52108Value=GARLENOR_tools.tableID;
						if(str_52108Value.Length>=100&&str_52108Value.Length<999)
						{
							str_a52108=str_52108Value.Length.ToString()+str_52108Value;
						}else if(str_52108Value.Length<100&&str_52108Value.Length>=10)
						{
							str_a52108="0"+str_52108Value.Length.ToString()+str_52108Value;
						}else if(str_52108Value.Length>=0)
						{
							str_a52108="00"+str_52108Value.Length.ToString()+str_52108Value;
						}else{
							str_a52108=str_52108Value;
						}
						Dictionary<byte, object> parameter52108 = new Dictionary<byte, object>();
						parameter52108.Add((byte)254, GARLENOR_tools.ActorNr);
						parameter52108.Add((byte)110, 52108);
						parameter52108.Add((byte)250, true);
						parameter52108.Add((byte)111, str_a52108+strSend);
						Debug.Log("==========52108====strSend==="+strSend);
						this.fiber.Enqueue(() =>
						{
							this.peer.OpCustom(252,parameter52108,true);
						});
						break;
						
						case 21012:
						string str_a21012=string.Empty;
						string str_21012Value=GARLENOR_tools.tableID;
						if(str_21012Value.Length>=100&&str_21012Value.Length<999)
						{
							str_a21012=str_21012Value.Length.ToString()+str_21012Value;
						}else if(str_21012Value.Length<100&&str_21012Value.Length>=10)
						{
							str_a21012="0"+str_21012Value.Length.ToString()+str_21012Value;
						}else if(str_21012Value.Length>=0)
						{
							str_a21012="00"+str_21012Value.Length.ToString()+str_21012Value;
						}else{
							str_a21012=str_21012Value;
						}
						Dictionary<byte, object> parameter21012 = new Dictionary<byte, object>();
						parameter21012.Add((byte)254, GARLENOR_tools.ActorNr);
						parameter21012.Add((byte)110, 21012);
						parameter21012.Add((byte)250, true);
						parameter21012.Add((byte)111, str_a21012+strSend);
						Debug.Log("==========21012====strSend==="+strSend);
						this.fiber.Enqueue(() =>
						{
							this.peer.OpCustom(252,parameter21012,true);
						});
						break;
						
						case 21013:
						string str_a21013=string.Empty;
						string str_21013Value=GARLENOR_tools.tableID;
						if(str_21013Value.Length>=100&&str_21013Value.Length<999)
						{
							str_a21013=str_21013Value.Length.ToString()+str_21013Value;
						}else if(str_21013Value.Length<100&&str_21013Value.Length>=10)
						{
							str_a21013="0"+str_21013Value.Length.ToString()+str_21013Value;
						}else if(str_21013Value.Length>=0)
						{
							str_a21013="00"+str_21013Value.Length.ToString()+str_21013Value;
						}else{
							str_a21013=str_21013Value;
						}
						Dictionary<byte, object> parameter21013 = new Dictionary<byte, object>();
						parameter21013.Add((byte)254, GARLENOR_tools.ActorNr);
						parameter21013.Add((byte)110, 21013);
						parameter21013.Add((byte)250, true);
						parameter21013.Add((byte)111, str_a21013+strSend);
						Debug.Log("==========21013====strSend==="+strSend);
						this.fiber.Enqueue(() =>
						{
							this.peer.OpCustom(252,parameter21013,true);
						});
						break;
				
						case 21107:
						Dictionary<byte, object> parameter21107 = new Dictionary<byte, object>();
						parameter21107.Add((byte)254, GARLENOR_tools.ActorNr);
						parameter21107.Add((byte)110, 21107);
						parameter21107.Add((byte)250, true);
						parameter21107.Add((byte)111, strSend);
						Debug.Log("==========21107====strSend==="+strSend);
						this.fiber.Enqueue(() =>
						{
							this.peer.OpCustom(252,parameter21107,true);
						});
						break;
						
						case 21017:
						Dictionary<byte, object> parameter21017 = new Dictionary<byte, object>();
						parameter21017.Add((byte)254, GARLENOR_tools.ActorNr);
						parameter21017.Add((byte)110, 21017);
						parameter21017.Add((byte)250, true);
						parameter21017.Add((byte)111, strSend);
						Debug.Log("==========21017====strSend==="+strSend);
						this.fiber.Enqueue(() =>
						{
							this.peer.OpCustom(252,parameter21017,true);
						});
						break;
						
						case 21026:
						Dictionary<byte, object> parameter21026 = new Dictionary<byte, object>();
						parameter21026.Add((byte)254, GARLENOR_tools.ActorNr);
						parameter21026.Add((byte)110, 21026);
						parameter21026.Add((byte)250, true);
						parameter21026.Add((byte)111, strSend);
						Debug.Log("==========21026====strSend==="+strSend);
						this.fiber.Enqueue(() =>
						{
							this.peer.OpCustom(252,parameter21026,true);
						});
						break;
						case 21009:
						Dictionary<byte, object> parameter21009 = new Dictionary<byte, object>();
						parameter21009.Add((byte)254, GARLENOR_tools.ActorNr);
						parameter21009.Add((byte)110, 21009);
						parameter21009.Add((byte)250, true);
						parameter21009.Add((byte)111, strSend);
						Debug.Log("==========21009====strSend==="+strSend);
						this.fiber.Enqueue(() =>
						{
							this.peer.OpCustom(252,parameter21009,true);
						});
						break;
						case 21027:
						Dictionary<byte, object> parameter21027 = new Dictionary<byte, object>();
						parameter21027.Add((byte)254, GARLENOR_tools.ActorNr);
						parameter21027.Add((byte)110, 21027);
						parameter21027.Add((byte)250, true);
						parameter21027.Add((byte)111, strSend);
						Debug.Log("==========21027====strSend==="+strSend);
						this.fiber.Enqueue(() =>
						{
							this.peer.OpCustom(252,parameter21027,true);
						});
						break;
						case 21029:
						Dictionary<byte, object> parameter21029 = new Dictionary<byte, object>();
						parameter21029.Add((byte)254, GARLENOR_tools.ActorNr);
						parameter21029.Add((byte)110, 21029);
						parameter21029.Add((byte)250, true);
						parameter21029.Add((byte)111, strSend);
						Debug.Log("==========21029====strSend==="+strSend);
						this.fiber.Enqueue(() =>
						{
							this.peer.OpCustom(252,parameter21029,true);
						});
						break;
						case 21030:
						Dictionary<byte, object> parameter21030 = new Dictionary<byte, object>();
						parameter21030.Add((byte)254, GARLENOR_tools.ActorNr);
						parameter21030.Add((byte)110, 21030);
						parameter21030.Add((byte)250, true);
						parameter21030.Add((byte)111, strSend);
						Debug.Log("==========21030====strSend==="+strSend);
						this.fiber.Enqueue(() =>
						{
							this.peer.OpCustom(252,parameter21030,true);
						});
						break;
						case 21031:
						Dictionary<byte, object> parameter21031 = new Dictionary<byte, object>();
						parameter21031.Add((byte)254, GARLENOR_tools.ActorNr);
						parameter21031.Add((byte)110, 21031);
						parameter21031.Add((byte)250, true);
						parameter21031.Add((byte)111, strSend);
						Debug.Log("==========21031====strSend==="+strSend);
						this.fiber.Enqueue(() =>
						{
							this.peer.OpCustom(252,parameter21031,true);
						});
						break;
						
						case 21032:
						Dictionary<byte, object> parameter21032 = new Dictionary<byte, object>();
						parameter21032.Add((byte)254, GARLENOR_tools.ActorNr);
						parameter21032.Add((byte)110, 21032);
						parameter21032.Add((byte)250, true);
						parameter21032.Add((byte)111, strSend);
						Debug.Log("==========21032====strSend==="+strSend);
						this.fiber.Enqueue(() =>
						{
							this.peer.OpCustom(252,parameter21032,true);
						});
						break;
						
						case 21033:
						Dictionary<byte, object> parameter21033 = new Dictionary<byte, object>();
						parameter21033.Add((byte)254, GARLENOR_tools.ActorNr);
						parameter21033.Add((byte)110, 21033);
						parameter21033.Add((byte)250, true);
						parameter21033.Add((byte)111, strSend);
						Debug.Log("==========21033====strSend==="+strSend);
						this.fiber.Enqueue(() =>
						{
							this.peer.OpCustom(252,parameter21033,true);
						});
						break;
					
						case 21034:
						Dictionary<byte, object> parameter21034 = new Dictionary<byte, object>();
						parameter21034.Add((byte)254, GARLENOR_tools.ActorNr);
						parameter21034.Add((byte)110, 21034);
						parameter21034.Add((byte)250, true);
						parameter21034.Add((byte)111, strSend);
						Debug.Log("==========21034====strSend==="+strSend);
						this.fiber.Enqueue(() =>
						{
							this.peer.OpCustom(252,parameter21034,true);
						});
						break;
		}
	}
	
	/// <summary>
	/// While disconnected, each call tries peer.Connect at most once every connectCountTime
	/// seconds. Before trying, it replaces the caller's reference with
	/// GARLENOR_tools.GetInstance(). Each try counts up to 5, and a try made at 5 creates
	/// failedDialog unless the caller already holds one. It calls peer.Connect directly, so unlike
	/// Connect it starts no send thread.
	/// </summary>
	public void reConnect(ref GARLENOR_ServerControl_All mGARLENOR_ServerControl_All,ref GameObject connectServerFailedObj)
	{
		if(!mGARLENOR_ServerControl_All.ServerConnected)
		{
			// Example: a try at Time.time 12 blocks the next one until Time.time passes 17.
			if(Time.time-connectBeginTime>connectCountTime)
			{
				mGARLENOR_ServerControl_All=GARLENOR_tools.GetInstance();
				if(mGARLENOR_ServerControl_All.peer.Connect(GARLENOR_tools.ServerAddress, GARLENOR_tools.ServerApplication))
				{
					Debug.Log("kkkkkkkk00"+connectTimes);
					reConnectSuccess=true;
					// A true return from Connect is counted just like a refusal. Only a later call
					// that finds ServerConnected true resets the count.
					if(connectTimes<5)
					{
						connectTimes++;
						Debug.Log("kkkkkkkk11"+connectTimes);
					}else
					{
						if(connectServerFailedObj==null)
						{
							connectServerFailedObj=(GameObject)Object.Instantiate(Resources.Load("failedDialog"));
						}
						Debug.Log("0000000Connection Failed.");
					}
				}else if(connectTimes<5)
				{
					connectTimes++;
					Debug.Log("kkkkkkkk11"+connectTimes);
				}else
				{
					if(connectServerFailedObj==null)
					{
						connectServerFailedObj=(GameObject)Object.Instantiate(Resources.Load("failedDialog"));
					}
					Debug.Log("0000000Connection Failed.");
				}
				// The timer restarts after every try, whether Connect accepted it or not.
				connectBeginTime=Time.time;
			}
			// Returns early, so the reset below only runs on a call that finds the link up.
			return;
		}
		// The reset also needs reConnectSuccess, so a link that came up without a retry leaves
		// connectTimes as it is.
		if(reConnectSuccess&&mGARLENOR_ServerControl_All.ServerConnected)
		{
			connectTimes=0;
			reConnectSuccess=false;
		}
	}
	
	/// <summary>
	/// Same retry and dialog rules as reConnect, with two additions. While disconnected, each call
	/// adds the frame's deltaTime to the caller's fTime_Clock. After a successful retry it sends
	/// 21008 with the prefixed tableID before resetting the counter.
	/// </summary>
	public void reConnect2(ref GARLENOR_ServerControl_All mGARLENOR_ServerControl_All,ref GameObject connectServerFailedObj,ref float fTime_Clock)
	{
		if(!mGARLENOR_ServerControl_All.ServerConnected)
		{
			// If the caller calls this once per frame, moving fTime_Clock forward keeps Time.time
			// minus fTime_Clock constant during an outage. For example, a clock that started at 10
			// stays 3 seconds old through an outage that begins at 13.
			fTime_Clock=fTime_Clock+Time.deltaTime;
			if(Time.time-connectBeginTime>connectCountTime)
			{
				mGARLENOR_ServerControl_All=GARLENOR_tools.GetInstance();
				if(mGARLENOR_ServerControl_All.peer.Connect(GARLENOR_tools.ServerAddress, GARLENOR_tools.ServerApplication))
				{
					reConnectSuccess=true;
					if(connectTimes<5)
					{
						connectTimes++;
					}else
					{
						if(connectServerFailedObj==null)
						{
							connectServerFailedObj=(GameObject)Object.Instantiate(Resources.Load("failedDialog"));
						}
						Debug.Log("0000000Connection Failed.");
					}
				}else if(connectTimes<5)
				{
					connectTimes++;
				}else
				{
					if(connectServerFailedObj==null)
					{
						connectServerFailedObj=(GameObject)Object.Instantiate(Resources.Load("failedDialog"));
					}
					Debug.Log("0000000Connection Failed.");
				}
				connectBeginTime=Time.time;
			}
			return;
		}
		if(reConnectSuccess&&mGARLENOR_ServerControl_All.ServerConnected)
		{
			// Sent only on the first call that finds the link up after an accepted retry, because
			// reConnectSuccess is cleared right after.
			mGARLENOR_ServerControl_All.SendMsg(21008);
			connectTimes=0;
			reConnectSuccess=false;
		}
	}
	
	/// <summary>
	/// Unlike the reConnect methods, this does not check ServerConnected, so every call past the
	/// five-second timer calls Connect again. When Connect returns true it sets the caller's nCase
	/// to nCaseIndex. The failure dialog is welcomFaidDialog in GARLENOR_WelconScene and
	/// failedDialog elsewhere. It never sets reConnectSuccess, so connectTimes is only reset by
	/// reConnect or reConnect2.
	/// </summary>
	public void sceneFirstConnect(ref GARLENOR_ServerControl_All mGARLENOR_ServerControl_All,ref GameObject connectServerFailedObj,ref int nCase,int nCaseIndex)
	{
		if(Time.time-connectBeginTime>connectCountTime)
		{
			mGARLENOR_ServerControl_All=GARLENOR_tools.GetInstance();
			if(mGARLENOR_ServerControl_All.peer.Connect(GARLENOR_tools.ServerAddress, GARLENOR_tools.ServerApplication))
			{
				Debug.Log("kkkkkkkk");
				nCase=nCaseIndex;
				if(connectTimes<5)
				{
					connectTimes++;
				}else
				{
					if(connectServerFailedObj==null)
					{
						if(GARLENOR_tools.nameCurentScene.Equals("GARLENOR_WelconScene"))
						{
							connectServerFailedObj=(GameObject)Object.Instantiate(Resources.Load("welcomFaidDialog"));
						}else
						{
							connectServerFailedObj=(GameObject)Object.Instantiate(Resources.Load("failedDialog"));
						}
					}
					Debug.Log("0000000Connection Failed.");
				}
			}else if(connectTimes<5)
			{
				connectTimes++;
			}else
			{
				if(connectServerFailedObj==null)
				{
					if(GARLENOR_tools.nameCurentScene.Equals("GARLENOR_WelconScene"))
					{
						connectServerFailedObj=(GameObject)Object.Instantiate(Resources.Load("welcomFaidDialog"));
					}else
					{
						connectServerFailedObj=(GameObject)Object.Instantiate(Resources.Load("failedDialog"));
					}
				}
				Debug.Log("0000000Connection Failed.");
			}
			// The timer restarts after every try here too, so the shared connectBeginTime also
			// delays the next reConnect or reConnect2 try on this instance.
			connectBeginTime=Time.time;
		}
	}

}

/*
 * Holds the game client's global state in static fields, plus static helpers that scenes call
 * directly without an instance. Fixed server settings and relative request fragments sit next to
 * per-session data: the player, the opponent, round counters and cached lists. All of it is shared
 * process-wide and overwritten by whoever assigns it. The helpers cover dialog detection by object
 * name, sound playback gated by settings flags, time-driven sprite animation, per-platform file
 * paths, and keyboard, touch and mouse hit tests on named colliders. The sprite-animation helpers
 * share static state, so InitAnim must run before PlayAnim or SetAnimFrame.
 */
using System;
using System.IO;

using UnityEngine;
using System.Collections.Generic;
using LitJson;
using ExitGames.Client.Photon;


public class GARLENOR_tools : MonoBehaviour
{
    
    #region 打包之前初始化数据  后台

    //当前版本
    public static string codeVersion = "1.0";

    //线下服务器
    public static string ServerAddress = "game.example:4530";
    public static string ServerApplication = "Lite";
    //只用于注册
    public static string memberPW = "YOUR_MEMBER_PASSWORD";
    //Photon Master roomID
    public static string roomID = "test";
    //Photon Room ID=====Tablet OR GO
    public static int ActorNr = -10;
    
    
    //当前场景名称
    public static string nameCurentScene = "GARLENOR_WelconScene";
    /// <summary>
    /// Two base locations; the second is the first plus one more path segment. The action fragments
    /// below are relative and contain no host of their own.
    /// </summary>
    public static string allStrWWW = "http://game.example:9100/answer/";
    public static string allStrWWW2 = "http://game.example:9100/answer/web/";

    /// <summary>
    /// Fragments that end in "=" expect their value to be appended directly as text, for example
    /// urlUpdateGold followed by the user id; no encoding is done here.
    /// </summary>
    public static string urlRegisterAndUpdateUserMsg = "user.php?action=update&userId=";//更新注册用户基本数据

    public static string urlUpdateGold = "user.php?action=updateGold&userId=";//更新用户金币数量


    public static string urlGetachievementMsg = "user.php?action=updateAchievement&achievement=";//获取用户有没有达成新成就
    /// <summary>
    /// The experience parameter is already filled in with a fixed word, so only the value after
    /// "value=" is left open.
    /// </summary>
    public static string urlUpdateExperience = "user.php?action=updateExperience&experience=experience&value=";//统计用户答题总时长

    public static string urlRegisterAchieve = "achievement.php?action=register&userId=";  //注册用户第一次创建成就信息
    public static string urlNewVersionAchieve = "achievement.php?action=version&userId=";  //更新成就信息
    public static string urlGetAchieveList = "achievement.php?action=getAchieve&userId=";  //获取成就信息
    public static string urlCollectAchieve = "achievement.php?action=collect&achieve=";    //领取成就奖励
    
    
    /// <summary>
    /// Unlike most fragments, this one ends without an open parameter, so it can be used as it
    /// stands.
    /// </summary>
    public static string urlGetPacketsMSG = "package.php?action=get";//获取所有题包信息
    

    public static string urlGetGonggaoList = "message.php?action=getMessage&userId=";//获取全部公告列表
    public static string urlSetAllGonggaoStatus = "message.php?action=readAll&userId=";//设置全部公告状态
    public static string urlSetGonggaoStatus = "message.php?action=read&messageId=";//设置公告状态


    public static string urlGetFriendsMSG = "friend.php?action=getDefineFriendList&userId=";//获取记录在玩家本的好友信息

    public static string urlAddFriend = "friend.php?action=create&userId=";//添加好友
    public static string urlAddFriend_Nickname = "friend.php?action=createByNickname&userId=";//添加好友
    public static string urlDeleteFriend = "friend.php?action=delete&userId=";//删除好友
    public static string urlMarkAllFriendsStatus = "friend.php?action=markAll&userId=";//标记玩家所有好友消息是已看过

    public static string urlGetUserAllMSG = "user.php?action=getUserById&userId=";//获取用户的全部信息

    public static string urlGetAllNew = "user.php?action=getNew&userId=";//通过userId获得公告，好友，设置，说明，排行，奖励是否为最新消息



    public static string urlAddScore = "package.php?action=addScore&userId=";
    public static string urlAddScoreMatch = "match.php?action=add&packetId=";


    public static string urlvsFriend = "match.php?action=vs&userId=";//好友对战App对答题服务器的调用


    public static string urlgetAllChildPacket = "package.php?action=getAllChildPacket";//所有子题包，答题使用

    public static string urlGetRankByMatchPackage = "match.php?action=getRankByMatchPackage&userId=";//获取计份题包的排行

    public static string urlModifyHeadAndName = "headId.action.php?userId=";//修改用户昵称，修改头像
    public static string urlRightNum = "start.php";
    
    
    //当前正常题包
    public static string questionNormal = "normal";
    /// <summary>
    /// The _SelfChoose fields below mirror these three with identical defaults. They are separate
    /// variables, so assigning one set leaves the other unchanged.
    /// </summary>
    public static string questionNormalChildId = "0";
    public static string questionNormalId = "0";

    //自选题包
    public static string questionNormal_SelfChoose = "normal";
    public static string questionNormalChildId_SelfChoose = "0";
    public static string questionNormalId_SelfChoose = "0";
    #endregion

    #region App发送给AI019服务器需要传送的消息

    public static string userKey;//传给ai服务器的userKey,
    public static long ExperienceNum = 7;//传给ai服务器的experience
    public static string usertimeoutMills;//传给ai服务器的时间

    public static string userID = "JB2345678998kkkk3cc0cc2345678901";//玩家的ID
    public static string userName = "00000000b";//玩家的名称
    

    //对战对手信息
    public static string matchUserID = "01234567899876543210012345678992";
    public static long matchUserExperienceNum = 7;
    public static long matchUserExperienceNum_AI = 7;

    

    #endregion



    #region 用户玩游戏临时数据
    //玩家个人信息
    public static string id;
    public static string email;
    public static string password;
    /// <summary>
    /// Null until assigned; nothing in this class allocates it.
    /// </summary>
    public static string[] achieves;

    //玩家基本信息
    public static string userMoney;
    public static string userHeadID = "0";
    public static string userSex;
    public static string userWin;
    public static string userLose;
    public static string userDraw;
    public static string userLife;

    //好友玩家基本信息
    public static string matchUserName;
    public static string matchUserMoney;
    public static string matchUserHeadID;
    public static string matchUserSex;
    public static string matchUserWin;
    public static string matchUserLose;
    public static string matchUserDraw;
    public static string matchUserLife;
    //匹配好友对战时保存数据库的好友信息
    public static string toMatchUserID;
    public static int rightNum = 65;


    //与AI机器人对战时，再把这些数值置为AI model 值
    public static string matchUserName_AI;
    public static string matchUserID_AI;


    public static bool isAI = false;
    public static string firstAnswerUserID;
    public static string firstUserID;
    public static string secondUserID;





    //新消息
    public static bool isNewGongGao=false;
    public static bool isNewRank=false;
    public static bool isNewFriends = false;
    public static bool isNewShuoMing= false;
    public static bool isNewSetting = false;
    public static bool isNewJiangLi= false;
    public static bool isNewShop = false;
    

    //服务器获取新版本的数据参数
    public static string urlNewAPK;
    public static string codeNewVersion;



    #endregion
    
    //所有好友，的基本信息
    public static List<GARLENOR_FriendsData> allFriendsList;
    public static List<GARLENOR_PacketInfo> allGARLENOR_PacketInfo;
    public static List<GARLENOR_GonggaoData> allGonggaoList;
    public static List<GARLENOR_JiangLiData> allJiangLi;

    //所有子题包，最大10个子题包
    public static List<GARLENOR_ChildPicData>[] allGARLENOR_ChildPicData;


    //本身题数
    public static int datishuliang = 0;
    //本身答题总时长
    public static float datizongshijian_self = 0;
    //本身使用道具数
    public static int shiyongdaojuNum_self = 0;

    //本局题数
    public static int datishuliang_AllPeople = 0;
    //本身正确题数
    public static int selfRightNum = 0;
    //本身错误题数
    public static int selfWrongNum = 0;
    //对手正确题数
    public static int otherRightNum = 0;
    //对手错误题数
    public static int otherWrongNum = 0;  
    
    /// <summary>
    /// Starts empty rather than null, so string comparisons on it before assignment don't throw.
    /// </summary>
    public static string tableID = string.Empty;
    
    /// <summary>
    /// Starts with a slash and has no trailing one. SaveFile and LoadFile append the path straight
    /// after the platform root and add no separator before the file name, so the name passed
    /// alongside it must bring its own leading slash.
    /// </summary>
    public static string filePath_Down = "/mainscenedown";
    
    //User visitor type in At the store, 0 is no open the store, 1 is open the store.
    public static string visitorType = "0";
      



    void Start()
    {
        

    
    }

    void Update()
    {
        


    }


    #region 获取唯一示例
    /// <summary>
    /// Lazily created on the first GetInstance call and then reused, so every caller gets the same
    /// object for the life of the process.
    /// </summary>
    private static GARLENOR_ServerControl_All mGARLENOR_ServerControl_All = null;
    public static GARLENOR_ServerControl_All GetInstance()
    {
        if (mGARLENOR_ServerControl_All == null)
        {
            mGARLENOR_ServerControl_All = new GARLENOR_ServerControl_All();

        }
        if (mGARLENOR_ServerControl_All == null)
        {
            Debug.LogError("GARLENOR_ServerControl_All failed");

        }
        return mGARLENOR_ServerControl_All;

    }

    #endregion




    
    //切换场景时的对话框是否显示
    public static bool boolDialog_Show()
    {
        // In this scene only the two failure dialogs count as blocking, so loading and the other
        // prompts do not stop scene switching here.
        if (nameCurentScene.Equals("GARLENOR_HaoyouScene"))
        {

            // GameObject.Find returns only active objects, so a dialog that exists but is inactive
            // does not count as shown.
            if (GameObject.Find("failedDialog") != null || GameObject.Find("welcomFaidDialog") != null)
            {

                return true;
            }
            else
            {
                return false;
            }
        }

        else
        {
            // The || chain stops at the first dialog found. Adding a new blocking dialog means
            // adding its exact object name here, and to boolDialog_Show2 if it should block there
            // too.
            if (GameObject.Find("failedDialog") != null || GameObject.Find("welcomFaidDialog") != null || GameObject.Find("loading") != null || GameObject.Find("agreeDialog") != null || GameObject.Find("notAgreeDialog") != null || GameObject.Find("yaoqingdaojishi") != null || GameObject.Find("isDownAPK") != null || GameObject.Find("jiangliSuccessDialog") != null || GameObject.Find("quitdialog") != null
            || GameObject.Find("weizucetishi") != null
            || GameObject.Find("addsucessTongji") != null
            || GameObject.Find("addFailTongji") != null
            || GameObject.Find("modifynameandheaddialog") != null
            || GameObject.Find("addfrienddialog") != null
            || GameObject.Find("ModifySuccessDialog") != null
            || GameObject.Find("LoadAkPDialog") != null
            || GameObject.Find("matcherQuitTurn") != null
            || GameObject.Find("isQuitTurn") != null
            || GameObject.Find("duishoulikaiDialog") != null
) 
            {
                return true;
            }
            else
                return false;
        }
    }
    /// <summary>
    /// Checks the same names as the non-friend-scene branch of boolDialog_Show, minus the
    /// name-and-head and add-friend dialogs, and ignores which scene is current.
    /// </summary>
    public static bool boolDialog_Show2()
    {
        
            if (GameObject.Find("failedDialog") != null || GameObject.Find("welcomFaidDialog") != null || GameObject.Find("loading") != null || GameObject.Find("agreeDialog") != null || GameObject.Find("notAgreeDialog") != null || GameObject.Find("yaoqingdaojishi") != null || GameObject.Find("isDownAPK") != null || GameObject.Find("jiangliSuccessDialog") != null || GameObject.Find("quitdialog") != null
            || GameObject.Find("weizucetishi") != null
            || GameObject.Find("addsucessTongji") != null
            || GameObject.Find("addFailTongji") != null
            || GameObject.Find("ModifySuccessDialog") != null
            || GameObject.Find("LoadAkPDialog") != null
            || GameObject.Find("matcherQuitTurn") != null
            || GameObject.Find("isQuitTurn") != null
            || GameObject.Find("duishoulikaiDialog") != null
)            {
                return true;
            }
            else
                return false;
        
    }
    /// <summary>
    /// A new ZSmSAndroid is created on every call and handed the string unchanged.
    /// </summary>
    public static void OpenWebView_GARLENOR(string str)
    {

        ZSmSAndroid zSmS = new ZSmSAndroid();
        zSmS.StartWebView(str);

    }
    /// <summary>
    /// soundNameIndex selects the channel: 0 is tied to the background-music setting and 1 to the
    /// sound-effect setting. Any other value plays at full volume and is never muted by either
    /// setting.
    /// </summary>
    public static void SoundPlay(string musicPath, bool isLoop, GameObject go, int soundNameIndex)
    {
        AudioSource audio = go.GetComponent<AudioSource>();
        if (audio != null)
        {
            // Stopping the current clip before swapping in the new one ensures the old sound does
            // not keep playing.
            if (audio.isPlaying)
            {
                audio.Stop();
            }
        }

        audio.clip = (AudioClip)Resources.Load(musicPath);
        // Examples: index 0 gives 0.5 volume; index 1 gives 1, except for the "Sound/error" clip,
        // which gives 0.5; index 2 gives 1.
        if (soundNameIndex == 0)
            audio.volume = 0.5f;
        else
            audio.volume = 1;
        if (soundNameIndex == 1)
        {
            if (musicPath.Equals("Sound/error"))
                audio.volume = 0.5f;
        }
        audio.loop = isLoop;
        audio.Play();

        // Muting happens after Play by zeroing the volume, so a disabled channel still plays its
        // clip, silently.
        if (!FW_SettingScript.bBGMusic && soundNameIndex == 0)
        {
            audio.volume = 0;
        }

        if (!FW_SettingScript.bSound && soundNameIndex == 1)
        {
            audio.volume = 0;
        }
    }

    #region sprite anim
    /// <summary>
    /// anims and the timing fields are shared by every caller, so only one time-driven animation
    /// can run at a time. Calling InitAnim again restarts it with new sprites.
    /// </summary>
    public static Sprite[] anims;
    /// <summary>
    /// Loads every sprite under the Resources path. The current time becomes frame zero, and
    /// frameCount becomes the last frame shown before PlayAnim hides the object.
    /// </summary>
    public static void InitAnim(string strPath, int frameCount)
    {
        anims = Resources.LoadAll<Sprite>(strPath);
        fTime = Time.time;
        fShowFrameCount = frameCount;
    }
    public static float fTime, fTimeCount, fShowFrameCount;
    public static void PlayAnim(GameObject go, int frameNums)
    {

        // The frame index is elapsed seconds times frameNums, wrapped by the sprite count.
        // Example: 10 fps, 0.35 s elapsed and 8 sprites gives index 3; at 1.25 s the raw index 12
        // wraps to 4.
        go.GetComponent<SpriteRenderer>().sprite = anims[(int)((Time.time - fTime) / (1.0f / frameNums)) % anims.Length];

        // Once the raw frame number passes fShowFrameCount, the renderer is switched off. With
        // frameCount 8 at 10 fps, that happens from 0.9 s on, when the raw index reaches 9.
        if ((int)((Time.time - fTime) / (1.0f / frameNums)) > fShowFrameCount)
        {

            go.renderer.enabled = false;
        }
    }
    public static void SetAnimFrame(GameObject go, int indexFrame)
    {
        // The index wraps, so 10 with 8 sprites shows sprite 2.
        go.GetComponent<SpriteRenderer>().sprite = anims[indexFrame % anims.Length];

    }
    public static Sprite[] anims_Button;
    public static void SetAnimFrame_Button(GameObject go, string strPath, int indexFrame)
    {

        // The sprites are reloaded from Resources on every call and replace whatever anims_Button
        // held. If the path yields no sprites, the renderer keeps its current sprite.
        anims_Button = Resources.LoadAll<Sprite>(strPath);
        if (anims_Button.Length > 0)
        {
            go.GetComponent<SpriteRenderer>().sprite = anims_Button[indexFrame % anims_Button.Length];
        }

    }
    /// <summary>
    /// The root folder depends on the platform: iOS uses persistentDataPath, Android uses
    /// persistentDataPath plus "/kk", and every other platform uses streamingAssetsPath. The
    /// directory is created if missing, then the bytes are written to root + path + name,
    /// overwriting any existing file.
    /// </summary>
    public static void SaveFile(string path, string name, string type, byte[] dateByte)
    {
        if (Application.platform == RuntimePlatform.IPhonePlayer)
        {
            if (!IsDirectoryExist(Application.persistentDataPath + path))
            {
                Directory.CreateDirectory(Application.persistentDataPath + path);

            }
        }
        else if (Application.platform == RuntimePlatform.Android)
        {
            if (!IsDirectoryExist(Application.persistentDataPath + "/kk" + path))
            {
                Directory.CreateDirectory(Application.persistentDataPath + "/kk" + path);
            }
        }
        else
        {
            if (!IsDirectoryExist(Application.streamingAssetsPath + path))
            {
                Directory.CreateDirectory(Application.streamingAssetsPath + path);
            }
        }
        Debug.Log("dateByte.Length===========" + dateByte.Length);
        // Only the write is guarded, and only IOException is caught and logged. Errors from
        // directory creation, or exceptions of other types, still reach the caller.
        try
        {
            if (Application.platform == RuntimePlatform.IPhonePlayer)
            {
                File.WriteAllBytes(Application.persistentDataPath + path + name, dateByte);
            }
            else if (Application.platform == RuntimePlatform.Android)
            {
                File.WriteAllBytes(Application.persistentDataPath + "/kk" + path + name, dateByte);
            }
            else
            {
                File.WriteAllBytes(Application.streamingAssetsPath + path + name, dateByte);
            }
        }
        catch (IOException e)
        {
            Debug.Log(e);
        }
    }

    /// <summary>
    /// Builds the same platform-specific location that SaveFile writes to and returns it as a plain
    /// path. Nothing is read or checked for existence.
    /// </summary>
    public static string LoadFile(string pathName, string fileName)
    {
        string strPath = string.Empty;
        if (Application.platform == RuntimePlatform.Android)
        {
            strPath = Application.persistentDataPath + "/kk" + pathName + fileName;
        }
        else if (Application.platform == RuntimePlatform.IPhonePlayer)
        {
            strPath = Application.persistentDataPath + pathName + fileName;
        }
        else
        {
            strPath = Application.streamingAssetsPath + pathName + fileName;
        }



        return strPath;


    }
    /// <summary>
    /// Same locations as LoadFile, prefixed with a file URL scheme so the result can be passed to a
    /// WWW request.
    /// </summary>
    public static string LoadFile_WWW(string pathName, string fileName)
    {
        string strPath = string.Empty;
        if (Application.platform == RuntimePlatform.Android)
        {
            strPath = "file:///" + Application.persistentDataPath + "/kk" + pathName + fileName;
        }
        else if (Application.platform == RuntimePlatform.IPhonePlayer)
        {
            strPath = "file://" + Application.persistentDataPath + pathName + fileName;
        }
        else
        {
            strPath = "file:///" + Application.streamingAssetsPath + pathName + fileName;
        }



        return strPath;

    }
    public static bool IsDirectoryExist(string path)
    {
        return Directory.Exists(path);

    }
    #endregion
    #region judge down btn

    #region keyboard and touch
    /// <summary>
    /// Keys are tested in a fixed order and the first match wins. Up arrow fires only on the frame
    /// it is released; the other four report every frame they are held. -1 means none of them.
    /// </summary>
    public static int GetIndexObj()
    {

        if (Input.GetKeyUp(KeyCode.UpArrow))//up arrow
        {
            return 0;
        }
        if (Input.GetKey(KeyCode.DownArrow))//down arrow
        {
            return 1;
        }
        if (Input.GetKey(KeyCode.LeftArrow))//left arrow
        {
            return 2;
        }
        if (Input.GetKey(KeyCode.RightArrow))//right arrow
        {
            return 3;
        }
        if (Input.GetKey(KeyCode.Return))//enter key or return key
        {
            return 4;
        }

        return -1;
    }
    /// <summary>
    /// Any string other than "down" or "up" leaves the scale unchanged. The comparison is
    /// case-sensitive.
    /// </summary>
    public static void Scale_Click(GameObject obj, string str)
    {
        if (str.Equals("down"))
        {
            obj.transform.localScale = new Vector3(0.9f, 0.9f, 1);
        }
        else if (str.Equals("up"))
        {
            obj.transform.localScale = new Vector3(1f, 1f, 1);
        }
    }
    /// <summary>
    /// Matching is by collider name, so any object sharing obj's name counts as a hit. Rays reach
    /// at most 100 units from the first camera in Camera.allCameras.
    /// </summary>
    public static bool IsDownBtn2(GameObject obj)
    {
        // Only a single touch is considered. With two or more touches, this falls through to the
        // mouse check.
        if (Input.touchCount == 1)
        {
            if (Input.GetTouch(0).phase == TouchPhase.Began)
            {
                Ray ray = Camera.allCameras[0].ScreenPointToRay(Input.GetTouch(0).position);
                RaycastHit hit;

                if (Physics.Raycast(ray, out hit, 100))
                {
                    if (hit.collider.name == obj.name)//游戏体在场景中的名称
                    {
                        return true;


                    }
                }
                // A single touch in its Began phase that misses returns false at once, without
                // checking the mouse.
                return false;
            }

        }
        if (Input.GetMouseButtonDown(0))
        {
            Ray ray = Camera.allCameras[0].ScreenPointToRay(Input.mousePosition);
            RaycastHit hit;

            if (Physics.Raycast(ray, out hit, 100))
            {
                if (hit.collider.name == obj.name)//游戏体在场景中的名称
                {
                    return true;


                }
            }
        }
        return false;
    }
    /// <summary>
    /// Return codes: 0 means no release this frame, 1 means a release that missed obj, and 2 means
    /// a release on obj. A touch ending on empty space also gives 1.
    /// </summary>
    public static int IsUpBtn2(GameObject obj)
    {

        if (Input.touchCount == 1)
        {
            if (Input.GetTouch(0).phase == TouchPhase.Ended)
            {
                Ray ray = Camera.allCameras[0].ScreenPointToRay(Input.GetTouch(0).position);
                RaycastHit hit;

                if (Physics.Raycast(ray, out hit, 100))
                {
                    if (hit.collider.name == obj.name)//游戏体在场景中的名称
                    {
                        return 2;


                    }
                    else
                    {
                        return 1;

                    }

                }
                return 1;
            }
        }
        if (Input.GetMouseButtonUp(0))
        {
            Ray ray = Camera.allCameras[0].ScreenPointToRay(Input.mousePosition);
            RaycastHit hit;

            if (Physics.Raycast(ray, out hit, 100))
            {
                if (hit.collider.name == obj.name)//游戏体在场景中的名称
                {
                    return 2;


                }
                else
                {
                    return 1;

                }

            }
            return 1;
        }
        return 0;
    }
    /// <summary>
    /// Like IsUpBtn2, but casts from Camera.main and adds a keyboard path: a confirm key counts as
    /// a release on obj only when obj2 has the same name as obj.
    /// </summary>
    public static int IsUpBtn(GameObject obj, GameObject obj2)
    {

        if (Input.touchCount == 1)
        {
            if (Input.GetTouch(0).phase == TouchPhase.Ended)
            {
                Ray ray = Camera.main.ScreenPointToRay(Input.GetTouch(0).position);
                RaycastHit hit;

                if (Physics.Raycast(ray, out hit, 100))
                {
                    if (hit.collider.name == obj.name)//游戏体在场景中的名称
                    {
                        return 2;


                    }
                    else
                    {
                        return 1;

                    }

                }
                return 1;
            }
        }
        if (Input.GetMouseButtonUp(0))
        {
            Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
            RaycastHit hit;

            if (Physics.Raycast(ray, out hit, 100))
            {
                if (hit.collider.name == obj.name)//游戏体在场景中的名称
                {
                    return 2;


                }
                else
                {
                    return 1;

                }

            }
            return 1;
        }
        else
        {
            // The keyboard path is reached only when no single-touch release has already returned
            // and the mouse button was not released this frame.
            bool boCaoZuoKey = false;
            if (Input.GetKeyDown(KeyCode.JoystickButton0) || Input.GetKeyDown(KeyCode.Return) || Input.GetKeyDown(KeyCode.KeypadEnter))
            {

                boCaoZuoKey = true;
            }
            else
                if (Input.GetKeyDown(KeyCode.JoystickButton0) || Input.GetKeyDown(KeyCode.Return) || Input.GetKeyDown(KeyCode.KeypadEnter) || Input.GetKeyDown(KeyCode.LeftArrow) || Input.GetKeyDown(KeyCode.RightArrow) || Input.GetKeyDown(KeyCode.UpArrow) || Input.GetKeyDown(KeyCode.DownArrow) || Input.GetKeyDown(KeyCode.Escape) || Input.GetKeyDown(KeyCode.Escape) || Input.GetKeyDown(KeyCode.Alpha0) || Input.GetKeyDown(KeyCode.Alpha1) || Input.GetKeyDown(KeyCode.Alpha2) || Input.GetKeyDown(KeyCode.Alpha3) || Input.GetKeyDown(KeyCode.Alpha4) || Input.GetKeyDown(KeyCode.Alpha5) || Input.GetKeyDown(KeyCode.Alpha6) || Input.GetKeyDown(KeyCode.Alpha7) || Input.GetKeyDown(KeyCode.Alpha8) || Input.GetKeyDown(KeyCode.Alpha9) || Input.GetKeyDown(KeyCode.Menu) || Input.GetKeyDown(KeyCode.Home))
                {

                }
                else
                    if (Input.anyKeyDown)
                    {

                        boCaoZuoKey = true;
                    }
            if (boCaoZuoKey)
            {
                if (obj.name == obj2.name)
                {
                    return 2;
                }
                else
                {
                    return 1;

                }
            }
        }
        return 0;
    }
    #endregion
    #endregion

    public static int willSendMsgID;
    public static bool isFingerTouch = false;

}

/// <summary>
/// Holds the game's fixed Chinese display text as static string fields, grouped by the scene or
/// dialog that shows it. Many entries are fragments meant to be joined with runtime values, such as
/// a name or count placed between a prefix and a suffix. The reward arrays are parallel and matched
/// by index.
/// </summary>
public class WordSources
{

    public static string strClockText10 = "你还有       答题额";
    public static string strClockText12 = "正在答题";
    public static string strClockText11 = "秒";
    /// <summary>
    /// Identical to the 10 and 12 texts above, but kept as separate fields so one pair can be
    /// edited without touching the other.
    /// </summary>
    public static string strClockText20 = "你还有       答题额";
    public static string strClockText22 = "正在答题";

    /// <summary>
    /// A question number goes between these two pieces to form a numbered heading.
    /// </summary>
    public static string strQuestionTitle00 = "第";
    public static string strQuestionTitle01 = "题：";


    public static string strTitleMusic = "请按顺序重新演奏出你听到的旋律。";




    

    #region mainscene
    /// <summary>
    /// Seven main-menu labels, numbered 0 through 6 in the order the field names give.
    /// </summary>
    public static string strItem0_MainScene = "个人信息";
    public static string strItem1_MainScene = "公告";
    public static string strItem2_MainScene = "排行";
    public static string strItem3_MainScene = "好友";
    public static string strItem4_MainScene = "说明";
    public static string strItem5_MainScene = "声音开关";
    public static string strItem6_MainScene = "离开";
    #endregion

    /// <summary>
    /// Eight entries, one per reward kind. This array and the three below must keep the same length
    /// and order, because index i in each describes the same reward.
    /// </summary>
    public static string[] strJiangLiIcon = { "0",
                                             "1",
                                            "2",
                                            "3",
                                            "4",
                                            "5",
                                            "6",
                                            "7"};
    public static string[] strJiangLiNotes0 =   {"版本奖励",
                                          "参加活动奖励",
                                         "排名奖励",
                                         "好友奖励",
                                         "对战",
                                         "对战胜利",
                                         "对战连胜",
                                         "血战奖励"};
    /// <summary>
    /// Non-empty only at indices 4, 5 and 6, the three battle rewards, so only those get a suffix
    /// after the label from strJiangLiNotes0.
    /// </summary>
    public static string[] strJiangLiNotes1 =   {string.Empty,
                                          string.Empty,
                                         string.Empty,
                                         string.Empty,
                                         "场奖励",
                                         "场奖励",
                                         "场奖励",
                                         string.Empty};

    /// <summary>
    /// The embedded \n splits each note over two lines at a fixed position.
    /// </summary>
    public static string[] strJiangLiChooseNotes = {"补丁，又是补\n丁..",
                                                    "一次全新的挑\n战在等着我",
                                                    "目指，甲子园\n（第一名）",
                                                    "交个朋友吧,\n么么哒",
                                                    "战斗（答题）\n永不终结",
                                                    "我追逐的只有\n胜利。",
                                                    "输是一种什么\n滋味？",
                                                    "谜题的尽头会\n是什么？"};



    
    #region myMessages in miandScene script
    //发送请求对战消息时想看看有没好友在线 字符串
     public static string str0_DuiZhanModelScene = "邀请你挑战";
     /// <summary>
     /// Starts with a line break, so the question that ends the sentence shows on a new line.
     /// </summary>
     public static string str1_DuiZhanModelScene = "题包，\n是否接受?";
     public static string str2_DuiZhanModelScene = "\n拒绝了你的邀请。";
     #endregion

    #region dialog notes
    /// <summary>
    /// A name goes between strDialog00 and strDialog01 to form one sentence.
    /// </summary>
    public static string strDialog00_HaoyouItemScene = "你被";
    public static string strDialog01_HaoyouItemScene = "添加为好友";
    public static string strDialog02_HaoyouItemScene = "你有新的好友";

    //string in HaoyouItemScene Script
    public static string strDialog10_HaoyouItemScene = "你确定要删除";
    public static string strDialog11_HaoyouItemScene = "？";

    //String in HaoyouScene script
    public static string strDialog20_HaoyouItemScene = "你已成功将";
    public static string strDialog21_HaoyouItemScene = "添加为好友";

    //找玩家失败时
    public static string strDialog30_HaoyouItemScene = "找不到玩家";
    #endregion

    #region fight count
    /// <summary>
    /// Joined with the numbers in between: strFight0 + 24 + strFight4 + 13 + strFight1 + 1 +
    /// strFight2 + 10 + strFight3 reproduces strTest0 exactly.
    /// </summary>
    public static string strFight0 = "共对战";
    public static string strFight4 = "局，你";

     public static string strFight1 = "胜";
    public static string strFight2 = "平";
    public static string strFight3 = "负";

    /// <summary>
    /// Every sample has wins, draws and losses summing to the total, for example 13 + 1 + 10 = 24
    /// and 20 + 20 + 10 = 50.
    /// </summary>
    public static string strTest0 = "共对战24局，你13胜1平10负";
    public static string strTest1 = "共对战4局，你3胜1平0负";
    public static string strTest2 = "共对战7局，你3胜2平2负";
    public static string strTest3 = "共对战9局，你9胜0平0负";
    public static string strTest4 = "共对战17局，你13胜2平2负";
    public static string strTest5 = "共对战50局，你20胜20平10负";
    public static string strTest6 = "共对战15局，你13胜1平1负";
    public static string strTest7 = "共对战24局，你13胜1平10负";

    #endregion




    
    //haoyouscene Label
    public static string strFriendCurrent = "在线好友";


    //修改头像名称
    public static string strModifyHead0 = "咿呀哟！";
    public static string strModifyHead1 = "么么哒！";
    public static string strModifyHead2 = "哦尼桑！";
    public static string strModifyHead3 = "欧巴！";
    /// <summary>
    /// Success and failure results for the name or head change, followed by two input warnings.
    /// </summary>
    public static string strModifySuccess0 = "修改成功";
    public static string strModifySuccess1 = "修改失败";
    public static string strModifySuccess2 = "请输入3-7位中英文";
    public static string strModifySuccess3 = "不能添加自己为好友";

    public static string strProgressDownAPK = "当前下载进度";
    /// <summary>
    /// Shown when the opponent leaves mid-round and the player wins by default.
    /// </summary>
    public static string strMatcherQuitTurn = "对手逃跑，你赢了";
    /// <summary>
    /// The \n splits the quit confirmation over two lines.
    /// </summary>
    public static string strIsQuitTurn = "答题尚未结束，确定要退\n出么？";
    #region AddFriends Notes
    /// <summary>
    /// Messages for the add-friend outcomes; strAddFriendNotes30 and 31 below wrap the nickname
    /// that was searched for.
    /// </summary>
    public static string strAddFriendNotes2 = "参数不完整";
    public static string strAddFriendNotes30 = "昵称为";
    public static string strAddFriendNotes31 = "的用户不存在";
    public static string strAddFriendNotes4 = "已经是好友，不能重复添加";
    #endregion
}

using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    public class FriendsTests
    {
        const string Me = "JB2345678998kkkk3cc0cc2345678901";
        const string Alice = "FR000000000000000000000000000001";
        const string Bob = "FR000000000000000000000000000002";
        const string Carol = "FR000000000000000000000000000003";

        // Friend list: fetched when 31027 reports a new friend, marked seen, the new one announced and badged; 21002
        // after 15 s, 31002 sets each status and the online count; Right shows a friend's record; Escape goes back.
        [Fact]
        public void FriendListComesFromTheWebAnnouncesNewFriendsAndShowsTheirStatus()
        {
            using (Play play = new Play())
            {
                Setup(play);
                FW_SettingScript.bNewFriendHint = true;
                Enter(play, "GARLENOR_HaoyouItemScene", false);
                Assert.Equal(WordSources.strFriendCurrent + "0/0", play.Text("friNum"));
                play.Server.Send(GARLENOR_tools.ActorNr, 31027, "010");
                play.Until(() => GameObject.Find("haoyouitemhead2") != null);
                play.Frames(2);

                Assert.Contains("friend.php?action=markAll&userId=" + Me, play.Log.ToString());
                Assert.Equal("Alice", Head(0, "name"));
                Assert.True(GameObject.Find("haoyouitemhead0").transform.FindChild("new!").renderer.enabled);
                Assert.False(GameObject.Find("haoyouitemhead1").transform.FindChild("new!").renderer.enabled);
                Assert.Equal(0f, GameObject.Find("friendadddialog").transform.position.x);
                Assert.Equal(WordSources.strDialog02_HaoyouItemScene, Child("friendadddialog", "deletetext"));

                play.Key(KeyCode.Return);
                Assert.Equal(20f, GameObject.Find("friendadddialog").transform.position.x);
                play.Frames(4, 5f);
                Assert.Equal("03" + Alice + Bob + Carol, Sent(play, 21002));
                play.Server.Send(GARLENOR_tools.ActorNr, 31002, "03" + Alice + "2" + Bob + "1" + Carol + "0");
                play.Until(() => play.Text("friNum") == "在线好友2/3");
                Assert.Equal("Carol", Head(0, "name"));
                Assert.Equal("onlinestatus_2", GameObject.Find("haoyouitemhead2").transform.FindChild("busy").GetComponent<SpriteRenderer>().sprite.name);

                play.Key(KeyCode.RightArrow);
                Assert.Equal("Carol", Child("headchoose", "name"));
                Assert.Equal("9", play.Text("headchooseTotalwin"));
                play.Key(KeyCode.Escape);
                Assert.Equal("GARLENOR_MainScene", Application.loadedLevelName);
            }
        }

        // Return on a head asks to delete it; the delete request refetches the list; an error reply shows failedDialog.
        [Fact]
        public void DeletingAFriendSendsTheRequestAndRebuildsTheListOrShowsFailedDialogOnAnError()
        {
            using (Play play = new Play())
            {
                Setup(play);
                Enter(play, "GARLENOR_HaoyouItemScene", true);
                play.Key(KeyCode.RightArrow);
                play.Key(KeyCode.RightArrow);
                play.Key(KeyCode.Return);
                Assert.Equal(0f, GameObject.Find("deletedialog").transform.position.x);
                Assert.Equal(WordSources.strDialog10_HaoyouItemScene + "<color=#ae5da1>Bob</color>" + WordSources.strDialog11_HaoyouItemScene,
                    Child("deletedialog", "deletetext"));

                play.Data("friend.getDefineFriendList.json", "[" + FriendJson(Alice, "Alice", "0") + "]");
                play.Key(KeyCode.Return);
                play.Until(() => GameObject.Find("haoyouitemhead1") == null && GameObject.Find("haoyouitemhead0") != null);
                play.Frames(2);
                Assert.Contains("friend.php?action=delete&userId=" + Me + "&friendId=" + Bob, play.Log.ToString());
                Assert.Equal(20f, GameObject.Find("deletedialog").transform.position.x);
                Assert.Single(GARLENOR_tools.allFriendsList);

                play.Data("friend.delete.json", "{\"errorNo\":\"1\",\"errorInfo\":\"\"}");
                play.Key(KeyCode.Return);
                play.Key(KeyCode.Return);
                play.Until(() => GameObject.Find("failedDialog") != null);
                Assert.Single(GARLENOR_tools.allFriendsList);
            }
        }

        // Add by nickname: Return on addbut opens the dialog; the typed name goes to createByNickname. Escape closes
        // the success notice first, then the dialog. A request that fails shows failedDialog and is not sent again.
        [Fact]
        public void AddFriendDialogSendsTheTypedNicknameAndShowsAddSucess()
        {
            using (Play play = new Play())
            {
                Setup(play);
                play.Data("friend.createByNickname.json", "{\"errorNo\":0,\"errorMsg\":\"\"}");
                Enter(play, "GARLENOR_HaoyouItemScene", false);
                AddFriend(play, "Dave");
                play.Until(() => GameObject.Find("addsucessTongji") != null);
                Assert.Contains("friend.php?action=createByNickname&userId=" + Me + "&nickname=Dave", play.Log.ToString());
                Assert.Equal("Dave", GameObject.Find("Label").GetComponent<UILabel>().text);
                play.Key(KeyCode.Escape);
                Assert.Null(GameObject.Find("addsucessTongji"));
                Assert.NotNull(GameObject.Find("addfrienddialog"));
                play.Key(KeyCode.Escape);
                Assert.Null(GameObject.Find("addfrienddialog"));

                play.Until(() => GameObject.Find("haoyouitemhead2") != null);
                play.Frames(5);
                System.IO.File.Delete(System.IO.Path.Combine(play.Dir, "data", "friend.createByNickname.json"));
                AddFriend(play, "Eve");
                play.Until(() => GameObject.Find("failedDialog") != null);
                play.Frames(20);
                Assert.Equal(2, Requests(play, "friend.php?action=createByNickname"));
            }
        }

        static void AddFriend(Play play, string name)
        {
            play.Key(KeyCode.Return);
            play.Key(KeyCode.UpArrow);
            Engine.Type(name);
            play.Key(KeyCode.DownArrow);
            play.Key(KeyCode.Return);
        }

        // Names shorter than 3, longer than 7 or one's own are refused before any request; errorNo 1-4 show the reason
        // in one notice, which Return closes without a second request.
        [Fact]
        public void AddFriendRefusesBadNamesBeforeAnyRequestAndShowsWhyTheServerRefused()
        {
            using (Play play = new Play())
            {
                Setup(play);
                GARLENOR_tools.userName = "Zoe";
                play.Data("friend.createByNickname.json", "{\"errorNo\":\"3\",\"errorMsg\":\"\"}");
                Enter(play, "GARLENOR_HaoyouItemScene", false);
                play.Key(KeyCode.Return);
                Assert.Equal(WordSources.strModifySuccess2, Confirm(play, ""));
                Assert.Equal(WordSources.strModifySuccess2, Confirm(play, "Zo"));
                Assert.Equal(WordSources.strModifySuccess3, Confirm(play, "e"));
                Assert.Equal(0, Requests(play, "friend.php?action=createByNickname"));

                Assert.Null(Confirm(play, "Lee"));
                play.Until(() => GameObject.Find("addFailTongji") != null);
                Assert.Contains("createByNickname&userId=" + Me + "&nickname=ZoeLee", play.Log.ToString());
                Assert.Equal(WordSources.strAddFriendNotes30 + "<color=#ae5da1>ZoeLee</color>\n" + WordSources.strAddFriendNotes31,
                    GameObject.Find("addFailTongji").transform.FindChild("addfailTongjiNotes").GetComponent<TextMesh>().text);
                play.Key(KeyCode.Return);
                play.Frames(2);
                Assert.Null(GameObject.Find("addFailTongji"));
                Assert.Equal(1, Requests(play, "friend.php?action=createByNickname"));
                Assert.Equal("ZoeLee", GameObject.Find("Label").GetComponent<UILabel>().text);

                play.Key(KeyCode.Return);
                play.Until(() => GameObject.Find("addFailTongji") != null);
                play.Frames(2);
                Assert.Equal(1, Engine.Show().Count(l => l.StartsWith("addFailTongji/")));
                play.Key(KeyCode.Return);
                Assert.Equal(WordSources.strModifySuccess2, Confirm(play, "Anne"));
                Assert.Equal(2, Requests(play, "friend.php?action=createByNickname"));
            }
        }

        // Challenge: 21011 asks who can be challenged, 31011 lays them out, Return sends 21004 with the countdown,
        // 31005 accept sends 21006 and 31006 starts the real-opponent game.
        [Fact]
        public void ChallengingAFriendSendsTheInviteAndStartsTheGameWhenAccepted()
        {
            using (Play play = new Play())
            {
                Setup(play);
                Enter(play, "GARLENOR_HaoyouScene", true);
                Assert.Equal("030001" + Alice + Bob + Carol + "6normal1", Sent(play, 21011));
                play.Server.Send(GARLENOR_tools.ActorNr, 31011, Alice + "1|" + Carol + "0|");
                play.Until(() => GameObject.Find("friendItem1") != null);
                Assert.Equal("Carol", GameObject.Find("friendItem0").transform.FindChild("friendname").GetComponent<TextMesh>().text);
                Assert.Equal("Alice", GameObject.Find("friendItem1").transform.FindChild("friendname").GetComponent<TextMesh>().text);

                play.Key(KeyCode.RightArrow);
                Assert.Equal("共对战1局，你1胜0平0负", play.Text("text1"));
                play.Key(KeyCode.Return);
                Assert.Equal("06normal" + Alice + "1&&1&&", Sent(play, 21004));
                Assert.Equal(0f, GameObject.Find("yaoqingdaojishi").transform.position.x);
                Assert.Equal("24", play.Text("daojishi"));

                play.Server.Send(GARLENOR_tools.ActorNr, 31005, Me + Alice + "1");
                Assert.Equal(Me + Alice, Sent(play, 21006));
                Assert.Equal(20f, GameObject.Find("yaoqingdaojishi").transform.position.x);
                play.Server.Send(GARLENOR_tools.ActorNr, 31006, Me + Alice + Me + "007", GameStart());
                play.Until(() => Application.loadedLevelName == "GARLENOR_GameScene_Text");
                Assert.Equal(Alice, GARLENOR_tools.matchUserID);
                Assert.Equal("007", GARLENOR_tools.tableID);
            }
        }

        // The invitation ends with notAgreeDialog when the friend declines, and when the 25 s countdown runs out.
        [Fact]
        public void InvitationEndsWithNotAgreeDialogWhenDeclinedOrWhenTheCountdownRunsOut()
        {
            using (Play play = new Play())
            {
                Setup(play);
                Enter(play, "GARLENOR_HaoyouScene", true);
                Sent(play, 21011);
                play.Server.Send(GARLENOR_tools.ActorNr, 31011, Bob + "0|");
                play.Until(() => GameObject.Find("friendItem0") != null);
                play.Key(KeyCode.Return);
                play.Server.Send(GARLENOR_tools.ActorNr, 31005, Me + Bob + "0");
                play.Until(() => GameObject.Find("notAgreeDialog").transform.position.x == 0f);
                Assert.Equal("<color=#ae5da1>Bob</color>" + WordSources.str2_DuiZhanModelScene, play.Text("notAgreeNotes"));
                Assert.Equal(20f, GameObject.Find("yaoqingdaojishi").transform.position.x);
                Assert.DoesNotContain(play.Server.Messages(), m => m.Id == 21006);

                play.Key(KeyCode.Return);
                Assert.Equal(20f, GameObject.Find("notAgreeDialog").transform.position.x);
                play.Key(KeyCode.Return);
                Assert.Equal(0f, GameObject.Find("yaoqingdaojishi").transform.position.x);
                play.Frames(26, 1f);
                Assert.Equal(20f, GameObject.Find("yaoqingdaojishi").transform.position.x);
                Assert.Equal(0f, GameObject.Find("notAgreeDialog").transform.position.x);
                Assert.Equal("<color=#ae5da1>Bob</color>" + WordSources.str2_DuiZhanModelScene, play.Text("notAgreeNotes"));
            }
        }

        // An empty 31011 shows word_no_matchable; Return there invites nobody and the page goes on.
        [Fact]
        public void EmptyChallengeListShowsNobodyAndReturnThereInvitesNobody()
        {
            using (Play play = new Play())
            {
                Setup(play);
                Enter(play, "GARLENOR_HaoyouScene", true);
                Sent(play, 21011);
                play.Server.Send(GARLENOR_tools.ActorNr, 31011, "");
                play.Until(() => GameObject.Find("word_no_matchable").renderer.enabled);
                play.Key(KeyCode.Return);
                Assert.Equal(20f, GameObject.Find("yaoqingdaojishi").transform.position.x);
                play.Server.Send(GARLENOR_tools.ActorNr, 31011, Alice + "0|");
                play.Until(() => GameObject.Find("friendItem0") != null);
                Assert.False(GameObject.Find("word_no_matchable").renderer.enabled);
                Assert.DoesNotContain(play.Server.Messages(), m => m.Id == 21004);
            }
        }

        // 31004 on the friends page: its own agree dialog with a 15 s countdown; OK sends 21005 with "1".
        [Fact]
        public void ChallengeOnTheFriendsPageIsAcceptedWithOk()
        {
            using (Play play = new Play())
            {
                Setup(play);
                Enter(play, "GARLENOR_HaoyouScene", true);
                Sent(play, 21011);
                play.Server.Send(GARLENOR_tools.ActorNr, 31011, Alice + "0|");
                play.Until(() => GameObject.Find("friendItem0") != null);
                play.Server.Send(GARLENOR_tools.ActorNr, 31004, "06normal" + Alice + "2&&1&&");
                play.Until(() => GameObject.Find("agreeDialog").transform.position.x == 0f);
                Assert.Equal("<color=#ae5da1>Alice</color>\n" + WordSources.str0_DuiZhanModelScene + "<color=#ae5da1>General</color>" + WordSources.str1_DuiZhanModelScene,
                    play.Text("agreeNotes"));
                Assert.Equal("15", Child("agreeDialog", "agreeTime"));
                Assert.Equal("2", GARLENOR_tools.questionNormalChildId);

                play.Key(KeyCode.Return);
                Assert.Equal(Alice + Me + "1", Sent(play, 21005));
                Assert.NotNull(GameObject.Find("loading"));
                Assert.Equal(20f, GameObject.Find("agreeDialog").transform.position.x);
            }
        }

        // Elsewhere the agreeDialog prefab answers: NO, Escape and the 15 s timeout each send "0" and restore the packet.
        [Fact]
        public void AgreeDialogElsewhereDeclinesWithNoEscapeOrTimeout()
        {
            using (Play play = new Play())
            {
                Setup(play);
                Enter(play, "GARLENOR_HaoyouItemScene", true);
                foreach (KeyCode[] keys in new[] { new[] { KeyCode.LeftArrow, KeyCode.Return }, new[] { KeyCode.Escape }, new KeyCode[0] })
                {
                    play.Server.Send(GARLENOR_tools.ActorNr, 31004, "06normal" + Alice + "2&&1&&");
                    play.Until(() => GameObject.Find("agreeDialog") != null);
                    Assert.Equal("2", GARLENOR_tools.questionNormalChildId);
                    foreach (KeyCode key in keys) play.Key(key);
                    if (keys.Length == 0) play.Frames(16, 1f);
                    play.Frames(1);
                    Assert.Null(GameObject.Find("agreeDialog"));
                    Assert.Equal("1", GARLENOR_tools.questionNormalChildId);
                    Assert.Equal("GARLENOR_HaoyouItemScene", Application.loadedLevelName);
                }
                play.Until(() => play.Server.Messages().Count(m => m.Id == 21005) == 3);
                Assert.Equal(Enumerable.Repeat(Alice + Me + "0", 3), play.Server.Messages().Where(m => m.Id == 21005).Select(m => m.Payload));
            }
        }

        // A challenge from someone not in the friend list, with "don't challenge" set, or in the welcome scene is
        // declined by itself.
        [Fact]
        public void ChallengeIsDeclinedByItselfFromAStrangerWithDontChallengeOrInTheWelcomeScene()
        {
            using (Play play = new Play())
            {
                Setup(play);
                Enter(play, "GARLENOR_HaoyouItemScene", true);
                string stranger = "XX000000000000000000000000000009";
                play.Server.Send(GARLENOR_tools.ActorNr, 31004, "06normal" + stranger + "2&&1&&");
                play.Until(() => play.Server.Messages().Count(m => m.Id == 21005) == 1);
                FW_SettingScript.bDontChallenge = true;
                play.Server.Send(GARLENOR_tools.ActorNr, 31004, "06normal" + Alice + "2&&1&&");
                play.Until(() => play.Server.Messages().Count(m => m.Id == 21005) == 2);
                FW_SettingScript.bDontChallenge = false;
                play.Scene("GARLENOR_WelconScene");
                play.Frames(2);
                play.Server.Send(GARLENOR_tools.ActorNr, 31004, "06normal" + Alice + "2&&1&&");
                play.Until(() => play.Server.Messages().Count(m => m.Id == 21005) == 3);
                Assert.Equal(new[] { stranger + Me + "0", Alice + Me + "0", Alice + Me + "0" },
                    play.Server.Messages().Where(m => m.Id == 21005).Select(m => m.Payload));
                Assert.Null(GameObject.Find("agreeDialog"));
            }
        }

        // The statics the welcome scene (and the friend list) leave, the friend list on the web, the packet chosen.
        static void Setup(Play play)
        {
            play.Data("friend.getDefineFriendList.json", "[" + FriendJson(Alice, "Alice", "1") + "," + FriendJson(Bob, "Bob", "0") + ","
                + FriendJson(Carol, "Carol", "0").Replace("\"win\":\"4\"", "\"win\":\"9\"") + "]");
            play.Data("friend.markAll.json", "{\"state\":1,\"message\":\"ok\"}");
            play.Data("friend.delete.json", "{\"errorNo\":\"0\",\"errorInfo\":\"\"}");
            GARLENOR_tools.userID = Me;
            GARLENOR_tools.userName = "Player1";
            GARLENOR_tools.allFriendsList = new List<GARLENOR_FriendsData>();
            GARLENOR_tools.allGARLENOR_PacketInfo = new List<GARLENOR_PacketInfo> { new GARLENOR_PacketInfo { id = "1", package = "normal", name = "General" } };
            GARLENOR_tools.questionNormal = GARLENOR_tools.questionNormal_SelfChoose = "normal";
            GARLENOR_tools.questionNormalId = GARLENOR_tools.questionNormalId_SelfChoose = "1";
            GARLENOR_tools.questionNormalChildId = GARLENOR_tools.questionNormalChildId_SelfChoose = "1";
            GARLENOR_tools.matchUserID = "";
            GARLENOR_tools.willSendMsgID = 0;
            FW_SettingScript.bNewFriendHint = false;
            FW_SettingScript.bDontChallenge = false;
        }

        static string FriendJson(string id, string name, string isNew)
        {
            return "{\"userId\":\"" + id + "\",\"nickname\":\"" + name + "\",\"gold\":\"300\",\"headID\":\"2\",\"isNew\":\"" + isNew
                + "\",\"experience\":\"80\",\"draw\":\"0\",\"lost\":\"1\",\"win\":\"4\",\"youdraw\":\"0\",\"youlost\":\"0\",\"youwin\":\"1\"}";
        }

        // As from the main scene: the connection is already up when the scene starts, and with friends the list is
        // the one the friend list screen fetched.
        static void Enter(Play play, string scene, bool friends)
        {
            play.Scene("GARLENOR_HaoyouItemScene");
            play.Until(() => GARLENOR_tools.ActorNr > 0);
            if (friends)
            {
                play.Server.Send(GARLENOR_tools.ActorNr, 31027, "010");
                play.Until(() => GameObject.Find("haoyouitemhead2") != null);
            }
            play.Scene(scene);
            play.Frames(5);
        }

        static string Sent(Play play, int id)
        {
            play.Until(() => play.Server.Messages().Any(m => m.Id == id));
            return play.Server.Messages().Last(m => m.Id == id).Payload;
        }

        static int Requests(Play play, string request)
        {
            return play.Log.ToString().Split('\n').Count(l => l.StartsWith("web: GET /answer/" + request));
        }

        static string Child(string parent, string child)
        {
            return GameObject.Find(parent).transform.FindChild(child).GetComponent<TextMesh>().text;
        }

        static string Head(int i, string child)
        {
            return GameObject.Find("haoyouitemhead" + i).transform.FindChild(child).GetComponent<TextMesh>().text;
        }

        // Types into the add-friend dialog's input and confirms: the refusal shown, or null when none is.
        static string Confirm(Play play, string text)
        {
            if (GameObject.Find("ModifySuccessDialog") != null) play.Key(KeyCode.Return);
            play.Key(KeyCode.UpArrow);
            Engine.Type(text);
            play.Frames(2);
            play.Key(KeyCode.DownArrow);
            play.Key(KeyCode.Return);
            GameObject dialog = GameObject.Find("ModifySuccessDialog");
            return dialog == null ? null : dialog.transform.FindChild("ModifySuccessNotes").GetComponent<TextMesh>().text;
        }

        static Dictionary<byte, object> GameStart()
        {
            Dictionary<byte, object> p = new Dictionary<byte, object>();
            string[] mine = { "Player1", "500", "1", "120", "3", "1", "2", "3" };
            string[] hers = { "Alice", "300", "2", "80", "4", "0", "1", "3" };
            for (int i = 0; i < 8; i++)
            {
                p[(byte)(112 + i)] = Me + mine[i];
                p[(byte)(132 + i)] = Alice + hers[i];
            }
            return p;
        }
    }
}

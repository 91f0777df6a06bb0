// The main hub (GARLENOR_MainScene) and the scenes it opens: notices, help and rewards, with the loading and
// failed dialogs. Each test enters a scene with the GARLENOR_tools data the welcome scene would have loaded.
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    public class HubTests
    {
        const string Id = "JB2345678998kkkk3cc0cc2345678901";
        const string Ok = "{\"errorNo\":\"0\",\"errorMsg\":\"\"}";
        const string Achieve = "{\"version\":\"1\",\"version_collect\":\"0\",\"match\":\"1\",\"match_collect\":\"0\",\"rank\":\"0\",\"rank_collect\":\"0\",\"rank_number\":\"-1\","
            + "\"friend\":\"1\",\"friend_collect\":\"0\",\"vs\":\"1\",\"vs_collect\":\"0\",\"vs_number\":\"5\",\"vs_win\":\"1\",\"vs_win_collect\":\"0\",\"vs_win_number\":\"3\","
            + "\"vs_keep_win\":\"0\",\"vs_keep_win_collect\":\"0\",\"vs_keep_win_number\":\"1\",\"blood\":\"0\",\"blood_collect\":\"0\",\"blood_number\":\"0\"}";

        // What the welcome scene fills: the user, the packets with their star pictures on disk, the child packets,
        // the friends and the contest state.
        static void Welcomed(int packets)
        {
            GARLENOR_tools.userID = Id;
            GARLENOR_tools.userName = "Lily";
            GARLENOR_tools.userHeadID = "2";
            GARLENOR_tools.userMoney = "350";
            GARLENOR_tools.ExperienceNum = 120;
            GARLENOR_tools.visitorType = "1";
            GARLENOR_tools.allGARLENOR_PacketInfo = new List<GARLENOR_PacketInfo>();
            GARLENOR_tools.allGARLENOR_ChildPicData = new List<GARLENOR_ChildPicData>[packets];
            FW_ChoiceChildPacketScript.alHavePacketID = new ArrayList[packets];
            Directory.CreateDirectory(Application.streamingAssetsPath + GARLENOR_tools.filePath_Down);
            for (int i = 1; i <= packets; i++)
            {
                GARLENOR_PacketInfo info = new GARLENOR_PacketInfo { id = "" + i, package = "normal", name = "Packet" + i, nameStar0 = "p" + i + "_0.png", nameStar1 = "p" + i + "_1.png", nameStar2 = "p" + i + "_2.png" };
                foreach (string star in new[] { info.nameStar0, info.nameStar1, info.nameStar2 })
                    File.WriteAllText(Application.streamingAssetsPath + GARLENOR_tools.filePath_Down + "/" + star, star);
                GARLENOR_tools.allGARLENOR_PacketInfo.Add(info);
                GARLENOR_tools.allGARLENOR_ChildPicData[i - 1] = new List<GARLENOR_ChildPicData>();
                FW_ChoiceChildPacketScript.alHavePacketID[i - 1] = new ArrayList();
            }
            GARLENOR_tools.allGonggaoList = new List<GARLENOR_GonggaoData>();
            GARLENOR_tools.allFriendsList = new List<GARLENOR_FriendsData>();
            FW_RealMatchScript.strMatchState = "0";
            FW_SettingScript.bNewFriendHint = false;
        }

        // Loads the main scene and waits until it has built its balls, connected and shown the gold.
        static void Hub(Play play)
        {
            play.Scene("GARLENOR_MainScene");
            play.Until(() => play.Text("goldNum") == GARLENOR_tools.userMoney);
            play.Frames(1);
        }

        static void Rewards(Play play)
        {
            play.Scene("LSJ_JiangLiScene");
            play.Frames(1);
            play.Until(() => GameObject.Find("jianglitubiao7") != null && GameObject.Find("loading") == null);
            play.Frames(1);
        }

        [Fact]
        public void MainSceneShowsTheUserAndReturnOnTheSecondPacketBallOpensItsChildPackets()
        {
            using (Play play = new Play())
            {
                Welcomed(2);
                Hub(play);
                Assert.Equal("Lily", play.Text("name"));
                Assert.Equal("350", play.Text("goldNum"));
                Assert.Equal("2", play.Text("levelNum"));
                Assert.True(play.Shown("head/headImg [PersonHead_2]"));
                Assert.True(play.Shown("gameItems/gameItem1/11"));
                play.Key(KeyCode.RightArrow);
                Assert.True(play.Shown("gameItems/gameItem2/21"));
                Assert.False(play.Shown("gameItems/gameItem1/11"));
                play.Key(KeyCode.Return);
                Assert.Equal("FW_ChoiceChildPacketScene", Application.loadedLevelName);
                Assert.Equal("Packet2", FW_ChoiceChildPacketScript.m_strPacketName);
                Assert.Equal("2", FW_ChoiceChildPacketScript.m_strIndexPacketClass);
                Assert.Equal(1, FW_ChoiceChildPacketScript.m_nIdxPacketInfo);
            }
        }

        [Fact]
        public void UpFromABallGoesToTheMenuWhoseEntriesOpenTheirScenes()
        {
            using (Play play = new Play())
            {
                Welcomed(2);
                Hub(play);
                play.Key(KeyCode.UpArrow);
                play.Key(KeyCode.RightArrow);
                play.Key(KeyCode.RightArrow);
                play.Key(KeyCode.RightArrow);
                Assert.False(play.Shown("gameItems/gameItem1/11"));
                play.Key(KeyCode.Return);
                Assert.Equal("LSJ_HelpScene", Application.loadedLevelName);
            }
        }

        [Fact]
        public void WithNoPacketsTheCursorStartsOnNoticesAndReturnOpensThem()
        {
            using (Play play = new Play())
            {
                Welcomed(0);
                Hub(play);
                play.Key(KeyCode.Return);
                Assert.Equal("LSJ_GonggaoItemScene", Application.loadedLevelName);
            }
        }

        [Fact]
        public void RightFromTheLastBallOfAPageSlidesToTheNextPageAndLeftBack()
        {
            using (Play play = new Play())
            {
                Welcomed(8);
                Hub(play);
                Assert.False(play.Shown("left_blue"));
                play.Key(KeyCode.RightArrow);
                play.Key(KeyCode.RightArrow);
                play.Key(KeyCode.RightArrow);
                play.Frames(20);
                Assert.Equal(-12.7f, GameObject.Find("gameItems").transform.position.x, 3);
                Assert.True(play.Shown("gameItems/gameItem7/71"));
                Assert.True(play.Shown("left_blue"));
                Assert.True(play.Shown("progresspoint1 [progresspoint_0]"));
                play.Key(KeyCode.LeftArrow);
                play.Frames(20);
                Assert.Equal(0f, GameObject.Find("gameItems").transform.position.x, 3);
                Assert.True(play.Shown("gameItems/gameItem3/31"));
            }
        }

        [Fact]
        public void EveryTenSecondsTheMainSceneSends21027AndThe31027ReplyShowsTheNewBadges()
        {
            using (Play play = new Play())
            {
                Welcomed(0);
                Hub(play);
                play.Frames(21, 0.5f);
                GameServer.ReceivedMessage m = play.Server.WaitFor(21027, System.TimeSpan.FromSeconds(5));
                Assert.Equal(Id, m.Payload);
                play.Server.Send(m.Actor, 31027, "111");
                play.Until(() => play.Shown("item0/new!"));
                Assert.True(play.Shown("item5/new!"));
                Assert.False(play.Shown("item2/new!"));
            }
        }

        [Fact]
        public void A31019FriendListWithANewFriendShowsTheFriendsBadge()
        {
            using (Play play = new Play())
            {
                Welcomed(0);
                Hub(play);
                string a = new string('A', 32), b = new string('B', 32);
                play.Server.Send(GameServer.Server.All, 31019, a + "0&&" + b + "1&&");
                play.Until(() => play.Shown("item2/new!"));
                Assert.Equal(new[] { a, b }, GARLENOR_tools.allFriendsList.Select(f => f.userID));
                Assert.Equal(new[] { "0", "1" }, GARLENOR_tools.allFriendsList.Select(f => f.fIsNew));
            }
        }

        [Fact]
        public void AGuestIsShownTheNotRegisteredHintOnce()
        {
            using (Play play = new Play())
            {
                Welcomed(0);
                GARLENOR_tools.visitorType = "0";
                GARLENOR_tools.userName = Id;
                play.Scene("GARLENOR_MainScene");
                play.Frames(2);
                Assert.NotNull(GameObject.Find("weizucetishi"));
                Assert.Equal("JB23456..", play.Text("name"));
                play.Key(KeyCode.Return);
                Assert.Null(GameObject.Find("weizucetishi"));
                play.Scene("GARLENOR_MainScene");
                play.Frames(2);
                Assert.Null(GameObject.Find("weizucetishi"));
            }
        }

        [Fact]
        public void EscapeShowsTheBackNotesForTwoSecondsAndASecondEscapeWithinThemQuits()
        {
            using (Play play = new Play())
            {
                Welcomed(0);
                Hub(play);
                play.Frames(50);
                play.Key(KeyCode.Escape);
                Assert.True(play.Shown("backnotes"));
                play.Frames(50);
                Assert.False(play.Shown("backnotes"));
                Assert.False(Engine.Quitting);
                play.Key(KeyCode.Escape);
                play.Key(KeyCode.Escape);
                Assert.True(Engine.Quitting);
                Assert.Equal("1", PlayerPrefs.GetString("willshowweizucetishi"));
            }
        }

        [Fact]
        public void NoticesShowOneWrappedCardEachMarkThemReadSlideAndEscapeGoesBack()
        {
            using (Play play = new Play())
            {
                play.Data("message.readAll.json", Ok);
                Welcomed(0);
                GARLENOR_tools.allGonggaoList.Add(new GARLENOR_GonggaoData { notice = "Welcome to the quiz! New packets every week.", isNew = "1" });
                GARLENOR_tools.allGonggaoList.Add(new GARLENOR_GonggaoData { notice = "The contest is open.", isNew = "0" });
                play.Scene("LSJ_GonggaoItemScene");
                play.Frames(1);
                play.Until(() => GameObject.Find("gonggaoItem1") != null && GameObject.Find("loading") == null);
                play.Frames(1);
                Assert.Equal("Welcome to the quiz! New packe\nts every week.", GameObject.Find("gonggaoItem0").transform.FindChild("gonggaoText").GetComponent<TextMesh>().text);
                Assert.Contains("message.php?action=readAll&userId=" + Id, play.Log.ToString());
                Assert.All(GARLENOR_tools.allGonggaoList, g => Assert.Equal("0", g.isNew));
                play.Key(KeyCode.RightArrow);
                play.Frames(20);
                Assert.Equal(-7.5f, GameObject.Find("gonggaoliebiao").transform.position.x, 3);
                Assert.True(play.Shown("progresspoint1 [progresspoint_0]"));
                play.Key(KeyCode.Escape);
                Assert.Equal("GARLENOR_MainScene", Application.loadedLevelName);
            }
        }

        [Fact]
        public void HelpSlidesItsFourPagesWithTheProgressPointsAndEscapeGoesBack()
        {
            using (Play play = new Play())
            {
                Welcomed(0);
                play.Scene("LSJ_HelpScene");
                play.Frames(3);
                Assert.True(play.Shown("progresspoint0 [progresspoint_0]"));
                Assert.True(play.Shown("progresspoint3 [progresspoint_1]"));
                play.Key(KeyCode.RightArrow);
                play.Frames(20);
                Assert.Equal(-12f, GameObject.Find("helpitems").transform.position.x, 3);
                Assert.True(play.Shown("progresspoint1 [progresspoint_0]"));
                play.Key(KeyCode.Escape);
                Assert.Equal("GARLENOR_MainScene", Application.loadedLevelName);
            }
        }

        [Fact]
        public void RewardsListOpensARewardAndOkCollectsItsGold()
        {
            using (Play play = new Play())
            {
                play.Data("achievement.getAchieve.json", Achieve);
                play.Data("achievement.collect.json", Ok);
                play.Data("user.updateGold.json", Ok);
                Welcomed(0);
                Rewards(play);
                Assert.True(play.Shown("gifts/jianglitubiao0 [jianglitubiao0_1]"));
                Assert.True(play.Shown("gifts/jianglitubiao0/status [jianglistatus_0]"));
                Assert.False(play.Shown("gifts/jianglitubiao2/status"));
                play.Key(KeyCode.Return);
                Assert.Equal(0f, GameObject.Find("jianglidialog").transform.position.x);
                Assert.Equal("更新到最新版本", play.Text("text4"));
                Assert.Equal("已升级", play.Text("text6"));
                play.Key(KeyCode.Return);
                play.Until(() => GameObject.Find("jiangliSuccessDialog") != null);
                Assert.Equal("你成功领取了10金币", play.Text("jiangliSuccessNotes"));
                Assert.Equal("360", GARLENOR_tools.userMoney);
                Assert.Contains("achievement.php?action=collect&achieve=version&userId=" + Id + "&lv=1", play.Log.ToString());
                Assert.Contains("user.php?action=updateGold&userId=" + Id + "&gold=10", play.Log.ToString());
                play.Key(KeyCode.Escape);
                Assert.Null(GameObject.Find("jiangliSuccessDialog"));
                play.Key(KeyCode.Escape);
                Assert.Equal("GARLENOR_MainScene", Application.loadedLevelName);
            }
        }

        [Fact]
        public void ARewardWithNothingToCollectKeepsTheCursorOnCancelAndEscapeClosesThenGoesBack()
        {
            using (Play play = new Play())
            {
                play.Data("achievement.getAchieve.json", Achieve);
                Welcomed(0);
                Rewards(play);
                play.Key(KeyCode.RightArrow);
                play.Key(KeyCode.RightArrow);
                play.Key(KeyCode.Return);
                Assert.Equal("暂时没有排名", play.Text("text6"));
                Assert.True(play.Shown("button_cancel [jianglicancel_1]"));
                play.Key(KeyCode.LeftArrow);
                Assert.True(play.Shown("button_cancel [jianglicancel_1]"));
                play.Key(KeyCode.Escape);
                Assert.Equal(50f, GameObject.Find("jianglidialog").transform.position.x);
                Assert.Equal("LSJ_JiangLiScene", Application.loadedLevelName);
                play.Key(KeyCode.Escape);
                Assert.Equal("GARLENOR_MainScene", Application.loadedLevelName);
            }
        }

        [Fact]
        public void ARewardListThatFailsShowsFailedDialogWhoseOkGoesBackToTheWelcome()
        {
            using (Play play = new Play())
            {
                Welcomed(0);
                play.Scene("LSJ_JiangLiScene");
                play.Frames(1);
                play.Until(() => GameObject.Find("failedDialog") != null);
                Assert.Contains("getAchieve&userId=" + Id + " -> 404", play.Log.ToString());
                Assert.Null(GameObject.Find("loading"));
                play.Key(KeyCode.Return);
                Assert.Equal("GARLENOR_WelconScene", Application.loadedLevelName);
            }
        }

        [Fact]
        public void LoadingBlocksEscapeAndTurnsIntoFailedDialogAfterAMinuteWhoseEscapeGoesBackToTheWelcome()
        {
            using (Play play = new Play())
            {
                Welcomed(0);
                GARLENOR_tools.allGonggaoList.Add(new GARLENOR_GonggaoData { notice = "Unread", isNew = "1" });
                play.Scene("LSJ_GonggaoItemScene");
                play.Frames(2);
                play.Key(KeyCode.Escape);
                Assert.Equal("LSJ_GonggaoItemScene", Application.loadedLevelName);
                Assert.NotNull(GameObject.Find("loading"));
                play.Frames(61, 1f);
                Assert.Null(GameObject.Find("loading"));
                Assert.NotNull(GameObject.Find("failedDialog"));
                play.Key(KeyCode.Escape);
                Assert.Equal("GARLENOR_WelconScene", Application.loadedLevelName);
            }
        }
    }
}

using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    public class ContestTests
    {
        // 31014 puts a 32-character user id before each of its fields.
        const string User = "JB2345678998kkkk3cc0cc2345678901";
        const string Ten = "Ann&&12.5&&0&&Bob&&20&&1&&Cid&&30&&2&&Dan&&40&&3&&Eve&&50&&0&&Fay&&61&&1&&Gus&&70&&2&&Hal&&80&&3&&Ivy&&90&&0&&Jon&&100&&1&&";

        [Fact]
        public void TheContestBallOpensTheLobbyWithTheSavedPosterAndItsRankingAndJoinOpensThePlay()
        {
            using (Play play = new Play())
            {
                play.Data("user.getUserById.json", "[{\"nickname\":\"Fay\",\"headID\":\"1\",\"gold\":\"300\",\"experience\":\"0\",\"win\":\"0\",\"lost\":\"0\",\"draw\":\"0\"}]");
                play.Data("package.get.json", "[]");
                play.Data("package.getAllChildPacket.json", "[]");
                play.Data("message.getMessage.json", "[]");
                play.Data("friend.getDefineFriendList.json", "[]");
                play.Data("match.get.json", "[{\"stat\":\"1\",\"matchId\":\"2\",\"packageId\":\"1\",\"pic\":\"m.png\",\"questionNum\":\"2\"}]");
                Directory.CreateDirectory(Path.Combine(play.Dir, "data", "web"));
                play.Data("web/m.png", "poster");
                play.Scene("GARLENOR_WelconScene");
                GameServer.ReceivedMessage check = null;
                play.Until(() => (check = play.Server.Messages().FirstOrDefault(m => m.Id == 21017)) != null);
                play.Server.Send(check.Actor, 31017, "http://apk.example/game.apk&&1.0");
                play.Until(() => Application.loadedLevelName == "GARLENOR_MainScene");
                play.Frames(10);

                play.Key(KeyCode.Return);
                play.Until(() => Engine.Show().Contains("ShowMatch [m.png]"));
                Assert.Equal("poster", File.ReadAllText(Path.Combine(Application.streamingAssetsPath, "mainscenedown", "m.png")));
                Assert.Equal(GARLENOR_tools.userID + "2", play.Server.WaitFor(21033, System.TimeSpan.FromSeconds(5)).Payload);
                Assert.Equal(GARLENOR_tools.userID + "2", play.Server.WaitFor(21034, System.TimeSpan.FromSeconds(5)).Payload);
                play.Server.Send(GameServer.Server.All, 31033, Ten);
                play.Server.Send(GameServer.Server.All, 31034, "61&&6&&Fay&&");
                play.Until(() => play.Text("scoreMyValue") == "个人排名：6     成绩：01:01.00");
                Assert.Equal("Ann", play.Text("Luser0Name"));
                Assert.Equal("00:12.50", play.Text("Luser0Value"));
                Assert.Equal("6 Fay", play.Text("Lscore7Name"));
                Assert.Equal(" 9 Ivy", GameObject.Find("score_frame0").transform.FindChild("score0Name").GetComponent<TextMesh>().text);
                play.Server.Send(GameServer.Server.All, 31033, "Ann&&12.5&&0&&Bob&&20&&1&&Cid&&30&&2&&Zed&&40&&3&&");
                play.Until(() => play.Text("Lscore5Name") == "4 Zed");

                play.Key(KeyCode.Return);
                play.Key(KeyCode.RightArrow);
                play.Key(KeyCode.Return);
                Assert.True(play.Shown("intro_frame"));
                Assert.False(play.Shown("ShowMatch"));
                play.Key(KeyCode.Escape);
                Assert.True(play.Shown("ShowMatch"));
                play.Key(KeyCode.LeftArrow);
                play.Key(KeyCode.Return);
                play.Until(() => Application.loadedLevelName == "FW_MatchPlayScene");
                Assert.Equal("1", FW_ChoiceChildPacketScript.m_strIndexPacketClass);
            }
        }

        [Fact]
        public void JoinShowsTheNoticeThatFitsTheContestStateAndGivesUpAfter15SecondsWithoutAReply()
        {
            using (Play play = Lobby("0"))
            {
                play.Key(KeyCode.Return);
                Assert.True(play.Shown("notice_wait"));
                play.Key(KeyCode.Return);
                Assert.False(play.Shown("notice_wait"));

                FW_RealMatchScript.strMatchState = "2";
                play.Key(KeyCode.Return);
                Assert.True(play.Shown("notice_pause_rank"));
                play.Key(KeyCode.Return);

                FW_RealMatchScript.strMatchState = "1";
                play.Data("match.get.json", "[{\"stat\":\"2\",\"matchId\":\"2\",\"packageId\":\"1\",\"pic\":\"m.png\",\"questionNum\":\"2\"}]");
                play.Key(KeyCode.Return);
                play.Until(() => play.Shown("notice_game_end"));
                play.Until(() => play.Server.Messages().Any(m => m.Id == 21107));
                play.Key(KeyCode.Return);

                FW_RealMatchScript.strMatchState = "1";
                File.Delete(Path.Combine(play.Dir, "data", "match.get.json"));
                play.Key(KeyCode.Return);
                Assert.Equal("15", play.Text("TimeText"));
                play.Frames(1, 16f);
                Assert.False(play.Shown("notice_frame"));
                play.Until(() => play.Server.Messages().Count(m => m.Id == 21107) == 2);
                Assert.Equal("FW_RealMatchScene", Application.loadedLevelName);

                play.Key(KeyCode.Return);
                play.Key(KeyCode.Escape);
                Assert.Equal("GARLENOR_MainScene", Application.loadedLevelName);
            }
        }

        [Fact]
        public void ThePlayJoinsATableAsksForTheContestPacketsQuestionsAndEndsInTheResult()
        {
            using (Play play = Lobby("1"))
            {
                Join(play);
                Question(play);
                play.Key(KeyCode.Return);
                play.Until(() => play.Server.Messages().Count(m => m.Id == 21015) == 2);
                play.Server.Send(GameServer.Server.All, 31015, "2&&What is one?&&x&&x&&1&&One&&One&&Two&&");
                play.Until(() => play.Text("QuestionTitle1") == "What is one?");
                play.Frames(100);
                play.Key(KeyCode.Return);
                play.Until(() => Application.loadedLevelName == "GARLENOR_MatchGameTongJiScene");
                Assert.Equal(2, GARLENOR_MatchGameTongJiControl.numAnswer);
                play.Until(() => play.Server.Messages().Any(m => m.Id == 21107));
                play.Until(() => play.Log.ToString().Contains("&matchId=2&packageId=1&score="));
            }
        }

        [Fact]
        public void AWrongAnswerEndsThePlayAndEscapeQuitsToTheLobby()
        {
            using (Play play = Lobby("1"))
            {
                Join(play);
                Question(play);
                play.Key(KeyCode.DownArrow);
                play.Key(KeyCode.Return);
                play.Until(() => Application.loadedLevelName == "GARLENOR_MatchGameTongJiScene");
                Assert.Equal(0, GARLENOR_MatchGameTongJiControl.numAnswer);

                play.Scene("FW_MatchPlayScene");
                Question(play);
                play.Key(KeyCode.Escape);
                Assert.True(play.Shown("notice_frame"));
                play.Key(KeyCode.RightArrow);
                play.Key(KeyCode.Return);
                Assert.Equal("FW_RealMatchScene", Application.loadedLevelName);
                play.Until(() => play.Server.Messages().Count(m => m.Id == 21107) == 2);
            }
        }

        [Fact]
        public void TheResultSendsTheContestTimeAndShowsNewBestAndRankAndEscapeGoesBackToTheLobby()
        {
            using (Play play = new Play())
            {
                FW_RealMatchScript.strMacthID = "2";
                FW_RealMatchScript.strMatchPackageID = "1";
                GARLENOR_MatchGameTongJiControl.numAnswer = 1;
                GARLENOR_MatchGameTongJiControl.numAnswerTotal = 1;
                GARLENOR_MatchGameTongJiControl.nTimeAnswer = 12.5f;
                play.Data("match.getRankByMatchPackage.json", "{\"new\":\"1\",\"best\":\"35.5\",\"rank\":\"3\"}");
                play.Scene("GARLENOR_MatchGameTongJiScene");
                play.Until(() => play.Text("PaiMing_Label") == "3");
                Assert.Contains("getRankByMatchPackage&userId=" + GARLENOR_tools.userID + "&matchId=2&packageId=1&score=12.5 ", play.Log.ToString());
                Assert.Equal("00:00:35.50", play.Text("MaxQuestion_Label"));
                play.Frames(100);
                Assert.True(play.Shown("new_rec"));
                play.Key(KeyCode.Escape);
                Assert.Equal("FW_RealMatchScene", Application.loadedLevelName);
            }
        }

        [Fact]
        public void TheRankingAsksForTheDuelAndEndlessBoardsShowsThemAndTheArrowsSwitchThem()
        {
            using (Play play = new Play())
            {
                play.Scene("FW_MatchScene");
                play.Until(() => play.Server.Messages().Count(m => m.Id >= 21029 && m.Id <= 21032 && m.Payload == GARLENOR_tools.userID) == 4);
                play.Server.Send(GameServer.Server.All, 31029, "Ann&&12&&0&&Bob&&9&&1&&Cid&&7&&2&&Dan&&5&&3&&Eve&&4&&0&&");
                play.Server.Send(GameServer.Server.All, 31030, "9&&2&&Bob&&");
                play.Server.Send(GameServer.Server.All, 31031, "Zed&&40&&3&&");
                play.Server.Send(GameServer.Server.All, 31032, "3&&77&&Bob&&");
                play.Until(() => play.Text("Lscore6Name") == "5 Eve");
                Assert.Equal("Ann", play.Text("Luser0Name"));
                Assert.Equal("9", play.Text("Luser1Value"));
                Assert.Equal(new Color(1f, 0, 0), GameObject.Find("Luser1Name").GetComponent<TextMesh>().color);
                Assert.Equal("个人排名：2     成绩：9", play.Text("scoreMyValue"));

                play.Key(KeyCode.RightArrow);
                Assert.Equal("Zed", play.Text("Luser0Name"));
                Assert.False(play.Shown("Luser1Name"));
                Assert.False(play.Shown("Lscore5Name"));
                Assert.Equal(FW_WordSources.strRankOut50, play.Text("scoreMyValue"));
                play.Key(KeyCode.LeftArrow);
                Assert.Equal("Ann", play.Text("Luser0Name"));
                play.Key(KeyCode.Escape);
                Assert.Equal("GARLENOR_MainScene", Application.loadedLevelName);
            }
        }

        [Fact]
        public void WithoutItsPosterOnDiskTheLobbyGoesBackToTheMainScene()
        {
            using (Play play = new Play())
            {
                FW_RealMatchScript.strMacthID = "1";
                FW_RealMatchScript.strMatchPath = "m.png";
                play.Scene("FW_RealMatchScene");
                play.Until(() => Application.loadedLevelName == "GARLENOR_MainScene");
            }
        }

        // The lobby of contest 1 in the given state, its poster on disk, past its overlay notice.
        static Play Lobby(string state)
        {
            Play play = new Play();
            FW_RealMatchScript.strMatchState = state;
            FW_RealMatchScript.strMacthID = "1";
            FW_RealMatchScript.strMatchPackageID = "1";
            FW_RealMatchScript.strMatchPath = "m.png";
            GARLENOR_tools.SaveFile(GARLENOR_tools.filePath_Down, "/m.png", "png", new byte[1]);
            play.Scene("FW_RealMatchScene");
            play.Until(() => play.Shown("ShowMatch") && GARLENOR_tools.ActorNr > 0);
            play.Key(KeyCode.Return);
            return play;
        }

        // Join in the lobby of a running contest (match 2 by now) opens the play.
        static void Join(Play play)
        {
            play.Data("match.get.json", "[{\"stat\":\"1\",\"matchId\":\"2\",\"packageId\":\"1\",\"pic\":\"m.png\",\"questionNum\":\"2\"}]");
            play.Key(KeyCode.Return);
            play.Until(() => Application.loadedLevelName == "FW_MatchPlayScene");
        }

        // Joins a table (21014 -> 31014) and gets the contest packet's first question (21015 -> 31015), ready for keys.
        static void Question(Play play)
        {
            play.Until(() => play.Server.Messages().LastOrDefault()?.Id == 21014);
            play.Server.Send(GameServer.Server.All, 31014, User + "T1", new Dictionary<byte, object> { { 112, User + "Bob" }, { 113, User + "300" }, { 114, User + "1" } });
            play.Until(() => play.Server.Messages().LastOrDefault()?.Payload == "002T1normal&&&&1&&");
            play.Server.Send(GameServer.Server.All, 31015, "1&&What is two?&&x&&x&&2&&Two&&Two&&Three&&");
            play.Until(() => play.Text("QuestionTitle1") == "What is two?");
            play.Frames(100);
        }
    }
}

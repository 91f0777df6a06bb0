using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    // Matches against the AI (GARLENOR_AIGameScene) and a real opponent (GARLENOR_GameScene_Text), started by the
    // server's 31009 / 31006 in the packet scene, their alarm clocks, and the statistics after them
    // (GARLENOR_TongJiScene). The test plays the server: it sends the events and reads what the game sends.
    public class MatchTests
    {
        const string Self = "JB2345678998kkkk3cc0cc2345678901";
        const string Other = "01234567899876543210012345678992";
        const string Planets = "N&&Which planet is red?&&x&&y&&3&&Mars&&Venus&&Mars&&Jupiter&&";
        const string Sum = "N&&Two plus two?&&x&&y&&2&&4&&5&&4&&";

        // The match start: 111 = 64 characters, the first answerer's id, the table "T42"; 112..119 and 132..139 =
        // each player's id followed by name, gold, head, experience, wins, draws, losses, lives.
        static void StartEvent(Play play, int id, string first, string gold = "350")
        {
            string[] self = { "Lily", gold, "2", "120", "3", "0", "1", "3" };
            string[] other = { "Robotnik the Great", "80", "1", "450", "5", "1", "2", "3" };
            Dictionary<byte, object> p = new Dictionary<byte, object>();
            for (int i = 0; i < 8; i++)
            {
                p[(byte)(112 + i)] = Self + self[i];
                p[(byte)(132 + i)] = Other + other[i];
            }
            play.Server.Send(GARLENOR_tools.ActorNr, id, new string('0', 64) + first + "T42", p);
            play.Until(() => Application.loadedLevelName == (id == 31009 ? "GARLENOR_AIGameScene" : "GARLENOR_GameScene_Text"));
            play.Frames(1);
        }

        // A match started in the packet scene, where the player asks for one.
        static void Start(Play play, int id, string first, string gold = "350")
        {
            GARLENOR_tools.userID = Self;
            GARLENOR_tools.questionNormal = "normal";
            GARLENOR_tools.questionNormalChildId = "3";
            GARLENOR_tools.allFriendsList = new List<GARLENOR_FriendsData>();
            play.Scene("FW_ChoiceChildPacketTypeScene");
            play.Until(() => GARLENOR_tools.ActorNr > 0);
            StartEvent(play, id, first, gold);
        }

        // Until the match's ready handshake is done and the player is asked for the first question (52107).
        static void Ready(Play play, int match)
        {
            if (match == 31006)
            {
                play.Until(() => Sent(play, 52106));
                Send(play, 62106, "");
            }
            play.Until(() => Sent(play, 52107));
        }

        static void Send(Play play, int id, string payload) { play.Server.Send(GARLENOR_tools.ActorNr, id, payload); }

        static bool Sent(Play play, int id, int count = 1) { return play.Server.Messages().Count(m => m.Id == id) >= count; }

        static string Last(Play play, int id) { return play.Server.Messages().Last(m => m.Id == id).Payload; }

        static bool Answering()
        {
            GameObject camera = GameObject.Find("Main Camera");
            return GARLENOR_tools.isAI ? camera.GetComponent<GARLENOR_AIGameSceneControl>().isAnswering : camera.GetComponent<GARLENOR_GameSceneControl_Text>().isAnswering;
        }

        // A question (61101, or the AI's 31012) shown until the game acknowledges it (52101; none on the AI's
        // turn), then the clock started (61104); waits until the player may answer when it is the player's turn.
        static void Ask(Play play, int id, string question, bool mine = true)
        {
            int shown = play.Server.Messages().Count(m => m.Id == 52101);
            Send(play, id, question);
            if (id == 31012) return;
            play.Until(() => Sent(play, 52101, shown + 1));
            Send(play, 61104, "");
            if (mine) play.Until(Answering);
        }

        [Fact]
        public void AnAiMatchShowsBothPlayersJudgesTheAnswerOnTheDeviceLetsTheAiAnswerAndEndsInTheStatistics()
        {
            using (Play play = new Play())
            {
                GARLENOR_tools.rightNum = 0;
                Start(play, 31009, Self);
                play.Until(() => Sent(play, 52107));
                Assert.True(play.Shown("1p_name: Lily") && play.Shown("2p_name: Robotni..") && play.Shown("head0/goldNum: 350"));
                Assert.True(play.Shown("head0/levelNum: 2") && play.Shown("head1/levelNum: 3") && play.Shown("head1/headImg [PersonHead_1]"));

                Ask(play, 61101, Planets);
                Assert.True(play.Shown("QuestionTitle1: Which planet is ") && play.Shown("questionitemText(Clone): Venus"));
                play.Key(KeyCode.DownArrow);
                play.Key(KeyCode.Return);
                play.Until(() => Sent(play, 52104));
                Assert.Equal("003T42" + Self + "0", Last(play, 52104));

                Send(play, 61106, Self + "33");
                play.Until(() => Sent(play, 21012));
                Ask(play, 31012, Sum);
                play.Until(() => Sent(play, 21013));
                Assert.Equal("003T421", Last(play, 21013));

                Send(play, 61107, Other + "2" + Self + "3");
                play.Until(() => Application.loadedLevelName == "GARLENOR_TongJiScene");
                play.Until(() => Sent(play, 21107));
                Assert.Equal(new[] { 1, 0, 0, 1 }, new[] { GARLENOR_tools.selfRightNum, GARLENOR_tools.selfWrongNum, GARLENOR_tools.otherRightNum, GARLENOR_tools.otherWrongNum });
            }
        }

        [Fact]
        public void ARealMatchReadiesBothSidesSendsTheChosenTextJudgesTheOpponentsAndEndsInTheStatistics()
        {
            using (Play play = new Play())
            {
                Start(play, 31006, Self);
                play.Until(() => Sent(play, 52106));
                Assert.False(Sent(play, 52107));
                Send(play, 62106, "");
                play.Until(() => Sent(play, 52107));

                Ask(play, 61101, Planets);
                play.Key(KeyCode.DownArrow);
                play.Key(KeyCode.Return);
                play.Until(() => Sent(play, 52102));
                Assert.Equal("003T42Mars", Last(play, 52102));

                Send(play, 61103, "Mars");
                Send(play, 61106, Self + "33");
                play.Until(() => Sent(play, 52106, 2));
                Send(play, 62106, "");
                Ask(play, 61101, Sum, false);
                Send(play, 61103, "5");
                play.Until(() => Sent(play, 52104));
                Assert.Equal("003T42" + Other + "1", Last(play, 52104));
                Assert.True(play.Shown("answer_frame_yellow0") && !play.Shown("answer_frame_yellow1"));
                Assert.Equal(1, play.Server.Messages().Count(m => m.Id == 52107));

                Send(play, 61107, Other + "2" + Self + "3");
                play.Until(() => Application.loadedLevelName == "GARLENOR_TongJiScene");
                Assert.False(Sent(play, 21107));
                Assert.Equal(new[] { 1, 0, 0, 1 }, new[] { GARLENOR_tools.selfRightNum, GARLENOR_tools.selfWrongNum, GARLENOR_tools.otherRightNum, GARLENOR_tools.otherWrongNum });
            }
        }

        // A question that comes without its answers (five fields) is asked for again at once.
        [Fact]
        public void AQuestionWithoutItsAnswersIsAskedForAgain()
        {
            using (Play play = new Play())
            {
                Start(play, 31006, Self);
                Ready(play, 31006);
                Send(play, 61101, "N&&Two plus two?&&x&&y&&2&&");
                play.Until(() => Sent(play, 52107, 2));
            }
        }

        [Theory]
        [InlineData(31009)]
        [InlineData(31006)]
        public void TheAlarmClockShakesOnceTheClockTurnsRed(int match)
        {
            using (Play play = new Play())
            {
                Start(play, match, Self);
                Ready(play, match);
                Ask(play, 61101, Planets);
                Transform alarm = GameObject.Find("p1").transform.FindChild("alarm");
                play.Frames(9, 1f);
                Assert.False(play.Shown("p1/time1_red"));
                Assert.Equal(-3.47f, alarm.position.x);

                play.Frames(1, 1f);
                Assert.True(play.Shown("p1/time1_red"));
                List<float> xs = new List<float>();
                for (int i = 0; i < 8; i++)
                {
                    play.Frames(1, 0.02f);
                    xs.Add(alarm.position.x);
                }
                Assert.True(xs.Min() < -3.5f && xs.Max() > -3.49f, string.Join(" ", xs));
            }
        }

        // The statistics of a won match (against a real opponent or the AI), as the game scene leaves them.
        static void Statistics(Play play, bool ai)
        {
            GARLENOR_tools.userID = Self;
            GARLENOR_tools.matchUserID = ai ? "00000000000000000000000000000000" : Other;
            GARLENOR_tools.matchUserID_AI = Other;
            GARLENOR_tools.isAI = ai;
            GARLENOR_tools.userName = "Lily";
            GARLENOR_tools.matchUserName = "Robotnik the Great";
            GARLENOR_tools.userMoney = "350";
            GARLENOR_tools.userHeadID = "2";
            GARLENOR_tools.matchUserHeadID = "1";
            GARLENOR_tools.ExperienceNum = 90;
            GARLENOR_tools.matchUserExperienceNum = 450;
            GARLENOR_tools.userLife = "2";
            GARLENOR_tools.matchUserLife = "0";
            GARLENOR_tools.datishuliang = 4;
            GARLENOR_tools.datishuliang_AllPeople = 7;
            GARLENOR_tools.datizongshijian_self = 20;
            GARLENOR_tools.shiyongdaojuNum_self = 1;
            GARLENOR_tools.selfRightNum = 3;
            GARLENOR_tools.selfWrongNum = 1;
            GARLENOR_tools.otherRightNum = 0;
            GARLENOR_tools.otherWrongNum = 3;
            GARLENOR_tools.questionNormalId = "7";
            GARLENOR_tools.questionNormalChildId = "3";
            GARLENOR_tools.allFriendsList = new List<GARLENOR_FriendsData>();
            play.Data("user.updateExperience.json", "{\"errorNo\":\"0\"}");
            play.Data("match.vs.json", "{\"errorNo\":\"0\"}");
            play.Data("package.addScore.json", "{\"errorNo\":\"0\"}");
            play.Scene("GARLENOR_TongJiScene");
        }

        [Fact]
        public void TheStatisticsShowTheCountsAndTheWinSendTheScoreLevelUpAndAddTheOpponentAsAFriend()
        {
            using (Play play = new Play())
            {
                Statistics(play, false);
                play.Data("friend.create.json", "{\"errorNo\":\"0\"}");
                play.Data("friend.getDefineFriendList.json", "[{\"userId\":\"" + Other + "\",\"nickname\":\"Robotnik\",\"gold\":\"80\",\"headID\":\"1\",\"isNew\":\"1\",\"experience\":\"450\",\"draw\":\"0\",\"lost\":\"0\",\"win\":\"0\",\"youdraw\":\"0\",\"youlost\":\"0\",\"youwin\":\"0\"}]");
                play.Frames(1);
                Assert.True(play.Shown("VS_win [compeleteresult_0]") && play.Shown("head/levelNum: 1"));
                Assert.Equal(new[] { "Lily", "Robotni..", "3", "1", "0", "3", "21" }, new[] { "selfname", "othername", "selfright", "selfwrong", "otherright", "otherwrong", "total" }.Select(n => play.Text(n)));

                string web = "web: GET /answer/";
                play.Until(() => GARLENOR_tools.ExperienceNum == 111);
                Assert.Contains(web + "user.php?action=updateExperience&experience=experience&value=21&userId=" + Self + " ->", play.Log.ToString());
                Assert.Contains(web + "match.php?action=vs&userId=" + Self + "&friendId=" + Other + "&result=1&source=1 ->", play.Log.ToString());
                Assert.Contains(web + "package.php?action=addScore&userId=" + Self + "&packageId=7&addScore=21&mode=dz ->", play.Log.ToString());
                play.Until(() => play.Shown("head/levelNum: 2"));

                play.Key(KeyCode.LeftArrow);
                play.Key(KeyCode.Return);
                play.Until(() => GARLENOR_tools.allFriendsList.Count == 1);
                Assert.Contains(web + "friend.php?action=create&userId=" + Self + "&friendId=" + Other + " ->", play.Log.ToString());
                Assert.NotNull(GameObject.Find("addsucessTongji"));
                Assert.Equal(Other, GARLENOR_tools.allFriendsList[0].userID);
                play.Key(KeyCode.Return);
                Assert.Null(GameObject.Find("addsucessTongji"));
            }
        }

        [Fact]
        public void EscapeOnTheStatisticsTellsTheServerAndGoesBackToThePacket()
        {
            using (Play play = new Play())
            {
                Statistics(play, false);
                play.Until(() => GARLENOR_tools.ActorNr > 0 && Sent(play, 21010));
                play.Key(KeyCode.Escape);
                play.Until(() => Sent(play, 21010, 2));
                Assert.Equal(Self + "0", Last(play, 21010));
                play.Frames(50);
                Assert.Equal("FW_ChoiceChildPacketTypeScene", Application.loadedLevelName);
            }
        }

        // 15 s without an answer: the AI match sends a wrong answer (52104 code 1), the real match the time-out
        // text (52102); a music question first plays the option it gives.
        [Theory]
        [InlineData(31009, 52104, "003T42" + Self + "1", 21012)]
        [InlineData(31006, 52102, "003T42outtime000000000000", 52106)]
        public void AMusicQuestionLeftUnansweredTimesOutWithTheMessageOfItsMatch(int match, int id, string payload, int next)
        {
            using (Play play = new Play())
            {
                Start(play, match, Self);
                Ready(play, match);
                Ask(play, 61101, "M&&Which song is this?&&x&&y&&3&&Do&&Re&&Do&&Mi&&");
                play.Frames(14, 1f);
                Assert.False(Sent(play, id));
                play.Frames(2, 1f);
                play.Until(() => Sent(play, id));
                Assert.Equal(payload, Last(play, id));
                Assert.True(play.Shown("questionitemText(Clone)(Clone): Re"));

                int before = play.Server.Messages().Count(m => m.Id == next);
                Send(play, 61106, Self + "23");
                play.Until(() => Sent(play, next, before + 1));
                Assert.False(play.Shown("questionitemText(Clone)(Clone): Re"));
                Assert.DoesNotContain("Exception", play.Log.ToString());
            }
        }

        [Fact]
        public void AWrongAnswerInTheAiMatchIsSentAsWrongAndTheLostLifeBreaksAndGoes()
        {
            using (Play play = new Play())
            {
                Start(play, 31009, Self);
                Ready(play, 31009);
                Ask(play, 61101, Planets);
                play.Key(KeyCode.UpArrow);
                play.Key(KeyCode.Return);
                play.Until(() => Sent(play, 52104));
                Assert.Equal("003T42" + Self + "1", Last(play, 52104));

                Send(play, 61106, Self + "23");
                float y = GameObject.Find("Main Camera").transform.position.y;
                play.Until(() => play.Shown("wrong"));
                Assert.Equal("2", GARLENOR_tools.userLife);
                play.Frames(2);
                Assert.NotEqual(y, GameObject.Find("Main Camera").transform.position.y);
                Assert.True(GameObject.Find("lifeItem02").renderer.enabled);
                play.Until(() => Sent(play, 21012));
                Assert.False(GameObject.Find("lifeItem02").renderer.enabled);
                Assert.True(GameObject.Find("lifeItem01").renderer.enabled);
                Assert.False(play.Shown("wrong"));
            }
        }

        // An answer the server does not acknowledge within 5 s: the game drops the connection, joins again and
        // sends the same answer once more.
        [Fact]
        public void AnUnacknowledgedAnswerIsSentAgainUnchangedAfterReconnecting()
        {
            using (Play play = new Play())
            {
                Start(play, 31009, Self);
                Ready(play, 31009);
                Ask(play, 61101, Planets);
                play.Key(KeyCode.DownArrow);
                play.Key(KeyCode.Return);
                play.Until(() => Sent(play, 52104));
                play.Frames(11, 0.5f);
                play.Until(() => Sent(play, 52104, 2));
                List<GameServer.ReceivedMessage> sent = play.Server.Messages().Where(m => m.Id == 52104).ToList();
                Assert.NotEqual(sent[0].Actor, sent[1].Actor);
                Assert.Equal(sent[0].Payload, sent[1].Payload);
            }
        }

        // The opponent leaving (61108 with the other's id) shows matcherQuitTurn and the match stops: the clock
        // no longer times the question out.
        // 61108 with the other's id: the opponent-left notice stops the match; Return leaves to the match type scene.
        [Theory]
        [InlineData(31009, 52104)]
        [InlineData(31006, 52102)]
        public void TheOpponentLeavingStopsTheMatchAndItsNoticeLeavesToTheMatchType(int match, int answer)
        {
            using (Play play = new Play())
            {
                Start(play, match, Self);
                Ready(play, match);
                Ask(play, 61101, Planets);
                Send(play, 61108, Other);
                play.Until(() => GameObject.Find("matcherQuitTurn") != null);
                play.Frames(20, 1f);
                Assert.False(Sent(play, answer));
                play.Key(KeyCode.Return);
                play.Frames(2);
                Assert.Equal("FW_ChoiceChildPacketTypeScene", Application.loadedLevelName);
            }
        }

        // Waiting with no progress: after 45 s the AI match shows failedDialog, after 60 s the real match shows
        // duishoulikaiDialog (the opponent left); its OK (Return) goes back to the packet.
        [Theory]
        [InlineData(31009, 45, "failedDialog", "GARLENOR_WelconScene")]
        [InlineData(31006, 60, "duishoulikaiDialog", "FW_ChoiceChildPacketTypeScene")]
        public void WaitingWithNoProgressShowsTheDialogOfItsMatch(int match, int seconds, string dialog, string back)
        {
            using (Play play = new Play())
            {
                Start(play, match, Other);
                if (match == 31006)
                {
                    play.Until(() => Sent(play, 52106));
                    Send(play, 62106, "");
                    play.Until(() => GameObject.Find("Main Camera").GetComponent<GARLENOR_GameSceneControl_Text>().nCase == 1);
                }
                play.Frames(seconds - 2, 1f);
                Assert.Null(GameObject.Find(dialog));
                play.Frames(4, 1f);
                Assert.NotNull(GameObject.Find(dialog));
                play.Key(KeyCode.Return);
                play.Frames(2);
                Assert.Equal(back, Application.loadedLevelName);
                Assert.False(Sent(play, 52107));
            }
        }

        // Escape asks isQuitTurn: Escape again goes on with the match, Return sends the leave (52108 with the user
        // id); the server's leave for this player (61108 with the own id) ends the match as a loss: 21107, no lives
        // left, the statistics.
        [Theory]
        [InlineData(31009)]
        [InlineData(31006)]
        public void EscapeAsksWhetherToQuitReturnSendsTheLeaveAndTheOwnLeaveEndsTheMatchAsALoss(int match)
        {
            using (Play play = new Play())
            {
                Start(play, match, Self);
                Ready(play, match);
                Ask(play, 61101, Planets);
                play.Key(KeyCode.Escape);
                Assert.NotNull(GameObject.Find("isQuitTurn"));
                play.Key(KeyCode.Escape);
                Assert.Null(GameObject.Find("isQuitTurn"));
                Assert.Null(GameObject.Find("isQuitTurn(Clone)"));
                Assert.True(Answering());
                play.Key(KeyCode.Escape);
                play.Key(KeyCode.Return);
                play.Until(() => Sent(play, 52108));
                Assert.Equal("003T42" + Self, Last(play, 52108));
                Send(play, 61108, Self);
                play.Until(() => Application.loadedLevelName == "GARLENOR_TongJiScene");
                play.Until(() => Sent(play, 21107));
                Assert.Equal("0", GARLENOR_tools.userLife);
                play.Frames(1);
                Assert.True(play.Shown("VS_win [compeleteresult_2]"));
                Assert.Equal("0", play.Text("pingjunyongshi"));
            }
        }

        // The AI match's items, on the panel that Right turns to: the eraser (10 gold) and the skip (20 gold),
        // checked against the gold shown before 21025 goes out; 31025 applies them.
        [Fact]
        public void AiItemsAreSentOnlyWithTheirGoldAndTheEraserBlanksAWrongOption()
        {
            using (Play play = new Play())
            {
                Start(play, 31009, Self, "15");
                Ready(play, 31009);
                Ask(play, 61101, Planets);
                play.Key(KeyCode.RightArrow);
                play.Frames(30);
                play.Key(KeyCode.DownArrow);
                play.Key(KeyCode.Return);
                play.Frames(10);
                Assert.False(Sent(play, 21025));

                play.Key(KeyCode.UpArrow);
                play.Key(KeyCode.Return);
                play.Until(() => Sent(play, 21025));
                Assert.Equal(Self + "0", Last(play, 21025));
                Assert.True(play.Shown("item_rest_0 [gamedaojunum_2]"));
                Send(play, 31025, "01");
                play.Until(() => play.Shown("head0/goldNum: 5"));
                Assert.Equal("5", GARLENOR_tools.userMoney);
                string[] left = GameObject.Find("Main Camera").GetComponent<GARLENOR_AIGameSceneControl>().answerItemObj.Select(o => o.GetComponent<TextMesh>().text).ToArray();
                Assert.Equal("Mars", left[1]);
                Assert.Equal(1, left.Count(t => t == ""));
            }
        }

        // The real match's items go to the server (52103: the eraser with the wrong option it picked) and take
        // effect on its 62103: the eraser blanks that option, the skip sends the right answer; each costs gold.
        [Fact]
        public void RealMatchItemsTakeEffectOnTheServersReply()
        {
            using (Play play = new Play())
            {
                Start(play, 31006, Self);
                Ready(play, 31006);
                Ask(play, 61101, Planets);
                play.Key(KeyCode.RightArrow);
                play.Frames(30);
                play.Key(KeyCode.Return);
                play.Until(() => Sent(play, 52103));
                string eraser = Last(play, 52103);
                Assert.StartsWith("003T42" + Self + "0", eraser);
                Assert.Contains(eraser.Substring(39), new[] { "0", "2" });
                Send(play, 62103, Self + "01" + eraser.Substring(39));
                play.Until(() => play.Shown("head0/goldNum: 340"));
                Assert.Equal("", GameObject.Find("Main Camera").GetComponent<GARLENOR_GameSceneControl_Text>().answerItemObj[int.Parse(eraser.Substring(39))].GetComponent<TextMesh>().text);

                play.Frames(30);
                play.Key(KeyCode.RightArrow);
                play.Frames(30);
                play.Key(KeyCode.DownArrow);
                play.Key(KeyCode.Return);
                play.Until(() => Sent(play, 52103, 2));
                Assert.Equal("003T42" + Self + "1", Last(play, 52103));
                Assert.False(Sent(play, 52102));
                Send(play, 62103, Self + "11");
                play.Until(() => Sent(play, 52102));
                Assert.Equal("003T42Mars", Last(play, 52102));
                Assert.True(play.Shown("head0/goldNum: 320"));
            }
        }

        // A refused friend request shows addFailTongji and gives the buttons back: Escape closes the notice,
        // and the next one leaves.
        [Fact]
        public void ARefusedFriendRequestShowsItsDialogAndTheScreenCanStillBeLeft()
        {
            using (Play play = new Play())
            {
                Statistics(play, false);
                play.Data("friend.create.json", "{\"errorNo\":\"2\"}");
                play.Until(() => GARLENOR_tools.ExperienceNum == 111);
                play.Key(KeyCode.LeftArrow);
                play.Key(KeyCode.Return);
                play.Until(() => GameObject.Find("addFailTongji") != null);
                play.Key(KeyCode.Escape);
                play.Frames(2);
                Assert.Null(GameObject.Find("addFailTongji"));
                Assert.Equal("GARLENOR_TongJiScene", Application.loadedLevelName);
                play.Key(KeyCode.Escape);
                play.Frames(2);
                Assert.Equal("FW_ChoiceChildPacketTypeScene", Application.loadedLevelName);
            }
        }

        // Play again (Return on the button the cursor starts on): a real opponent is invited (21004) under the
        // countdown, and its acceptance (31005) starts the match (21006, then the server's 31006).
        [Fact]
        public void PlayAgainInvitesTheRealOpponentAndItsAcceptanceStartsTheMatch()
        {
            using (Play play = new Play())
            {
                Statistics(play, false);
                play.Until(() => GARLENOR_tools.ExperienceNum == 111 && GARLENOR_tools.ActorNr > 0);
                play.Key(KeyCode.Return);
                play.Until(() => Sent(play, 21004));
                Assert.Equal("06normal" + Other + "3&&7&&", Last(play, 21004));
                Assert.NotNull(GameObject.Find("yaoqingdaojishi"));

                Send(play, 31005, Self + Other + "1");
                play.Until(() => Sent(play, 21006));
                Assert.Equal(Self + Other, Last(play, 21006));
                Assert.Null(GameObject.Find("yaoqingdaojishi"));
                StartEvent(play, 31006, Other);
                Assert.Equal("Robotni..", play.Text("2p_name"));
            }
        }

        // Against the AI, the statistics also send the AI's score under its id. Play again answers itself after 1 to
        // 4 s: mostly it agrees and asks for a new AI match (21009), one time in five it refuses with notAgreeDialog.
        [Fact]
        public void PlayAgainAgainstTheAiAgreesWithANewAiMatchOrRefuses()
        {
            using (Play play = new Play())
            {
                Statistics(play, true);
                play.Until(() => GARLENOR_tools.ExperienceNum == 111 && GARLENOR_tools.ActorNr > 0);
                play.Until(() => play.Log.ToString().Contains("web: GET /answer/package.php?action=addScore&userId=" + Other + "&packageId=7&addScore=21&mode=dz ->"));
                play.Key(KeyCode.Return);
                Assert.NotNull(GameObject.Find("yaoqingdaojishi"));
                play.Frames(100);
                play.Until(() => Sent(play, 21009) || GameObject.Find("notAgreeDialog") != null);
                if (Sent(play, 21009))
                {
                    Assert.Equal(Self + Other, Last(play, 21009));
                    Assert.Equal(Self + "3", Last(play, 21010));
                }
                else
                {
                    Assert.Equal("<color=#ae5da1>Robotni..</color>" + WordSources.str2_DuiZhanModelScene, play.Text("notAgreeNotes"));
                }
                Assert.Null(GameObject.Find("yaoqingdaojishi"));
                Assert.False(Sent(play, 21004));
            }
        }
    }
}

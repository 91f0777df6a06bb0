using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    // Packets and levels: the child packets of a packet (and buying one), the match type, the level menu, the five
    // level modes with their questions over Photon, and the two score screens.
    public class PacketsTests
    {
        const string U = "JB2345678998kkkk3cc0cc2345678901";
        // 31015: [1] question, [4] number of answers, [5] the right one, [6..] the answers; "&&" after each field.
        const string Question = "q1&&Who came first?&&-&&-&&4&&Adam&&Adam&&Eve&&Cain&&Abel&&";

        // What the welcome scene leaves for packet 0 (id 1): its two child packets' pictures, the owned child ids.
        static void Packet(Play play, params string[] owned)
        {
            System.IO.Directory.CreateDirectory(System.IO.Path.Combine(play.Dir, "data", "web"));
            play.Data("web/c11.png", "c11");
            play.Data("web/c12.png", "c12");
            GARLENOR_tools.allGARLENOR_ChildPicData = new List<GARLENOR_ChildPicData>[] { new List<GARLENOR_ChildPicData> {
                new GARLENOR_ChildPicData { filePath = GARLENOR_tools.allStrWWW2 + "c11.png" },
                new GARLENOR_ChildPicData { filePath = GARLENOR_tools.allStrWWW2 + "c12.png" } } };
            FW_ChoiceChildPacketScript.alHavePacketID = new ArrayList[] { new ArrayList(owned) };
            FW_ChoiceChildPacketScript.m_nIdxPacketInfo = 0;
            FW_ChoiceChildPacketScript.m_stringPacketType = "normal";
            FW_ChoiceChildPacketScript.m_strIndexPacketClass = "1";
            FW_ChoiceChildPacketScript.m_strPacketName = "History";
            GARLENOR_tools.userID = U;
            GARLENOR_tools.userMoney = "100";
            GARLENOR_tools.userHeadID = "2";
        }

        // The child packet scene with its cards built from 31020 and slid in.
        static void Cards(Play play, params string[] owned)
        {
            Packet(play, owned);
            play.Scene("FW_ChoiceChildPacketScene");
            GameServer.ReceivedMessage m = Wait(play, 21020);
            Assert.Equal("normal&&1&&", m.Payload);
            play.Server.Send(m.Actor, 31020, "11&&Kings&&Kings and queens&&0&&12&&Wars&&Old wars&&30&&");
            play.Until(() => GameObject.Find("ChildPacketNote01") != null);
            play.Frames(60);
        }

        // Frames of the fixed step until the game shows what the test waits for (animations, no network).
        static void Step(Play play, Func<bool> done, int most = 400)
        {
            for (int i = 0; i < most && !done(); i++) play.Frames(1);
            Assert.True(done());
        }

        static GameServer.ReceivedMessage Wait(Play play, int id)
        {
            GameServer.ReceivedMessage m = null;
            play.Until(() => (m = play.Server.Messages().LastOrDefault(x => x.Id == id)) != null);
            return m;
        }

        static int Count(Play play, int id) { return play.Server.Messages().Count(x => x.Id == id); }

        static bool Enabled(string name) { return GameObject.Find(name).renderer.enabled; }

        // The level menu, joined, with the user's stars; Right presses choose the mode, Return opens it.
        static void OpenMode(Play play, int mode)
        {
            GARLENOR_tools.userID = U;
            GARLENOR_tools.userHeadID = "2";
            play.Data("user.getUserById.json", "[{\"ACTstage0\":\"1\",\"ACTstage1\":\"0\",\"ACTstage2\":\"0\",\"ACTstage3\":\"0\"}]");
            FW_ChoiceChildPacketScript.m_stringPacketType = "normal";
            FW_ChoiceChildPacketScript.m_strIndexPacketClass = "1";
            FW_ChoiceChildPacketTypeScript.m_nIdxChildPacket = 11;
            play.Scene("FW_LargeScene");
            play.Until(() => GARLENOR_tools.ActorNr > 0 && Enabled("camplateIcon0"));
            for (int i = 0; i < mode; i++) play.Key(KeyCode.RightArrow);
            play.Key(KeyCode.Return);
            play.Frames(2);
        }

        // The table joined: 31014 with the table, name, gold and head, each after the user's 32-character id.
        static void Table(Play play)
        {
            GameServer.ReceivedMessage m = Wait(play, 21014);
            Assert.Equal(U, m.Payload);
            play.Server.Send(m.Actor, 31014, U + "T7", new Dictionary<byte, object> { { 112, U + "Lily" }, { 113, U + "350" }, { 114, U + "2" } });
        }

        // The next question asked (21015) and answered with 31015, its answers flipped in and ready for keys.
        static void Ask(Play play, string question = Question)
        {
            int n = Count(play, 21015);
            play.Until(() => Count(play, 21015) > n);
            play.Server.Send(GARLENOR_tools.ActorNr, 31015, question);
            play.Until(() => play.Text("QuestionTitle1") == "Who came first?");
            Step(play, () => Enabled("answer_frame_yellow0"));
        }

        // The endless mode, from "fight" with every child packet owned, joined and its first question up.
        static void FightUntil(Play play)
        {
            Cards(play, "11", "12");
            play.Key(KeyCode.LeftArrow);
            play.Key(KeyCode.Return);
            play.Frames(2);
            Table(play);
            Ask(play);
        }

        static void Answer(Play play, int downs)
        {
            for (int i = 0; i < downs; i++) play.Key(KeyCode.DownArrow);
            play.Key(KeyCode.Return);
        }

        // ---- child packets ----

        [Fact]
        public void ChildPacketsShowTheirCardsAndReturnOnAnOwnedOneOpensTheMatchType()
        {
            using (Play play = new Play())
            {
                Cards(play, "11");
                Assert.Equal("Kings", play.Text("ChildPacketNote00"));
                Assert.Equal("Wars", play.Text("ChildPacketNote01"));
                Assert.Equal("Kings and queens", play.Text("PacketNote"));
                Assert.False(Enabled("ChildPacketLock00"));
                Assert.True(Enabled("ChildPacketLock01"));
                play.Key(KeyCode.Return);
                Assert.Equal("FW_ChoiceChildPacketTypeScene", Application.loadedLevelName);
                Assert.Equal(11, FW_ChoiceChildPacketTypeScript.m_nIdxChildPacket);
            }
        }

        // Ten child packets: eight cards on the first page, two on the second with their own pictures. Right from the
        // last card slides to the second page onto its last card; Left from its first card slides back.
        [Fact]
        public void MoreThanEightChildPacketsGoOnTheNextPageAndTheArrowsTurnIt()
        {
            using (Play play = new Play())
            {
                Packet(play);
                GARLENOR_tools.allGARLENOR_ChildPicData[0].Clear();
                string cards = "";
                for (int i = 20; i < 30; i++)
                {
                    play.Data("web/c" + i + ".png", "c" + i);
                    GARLENOR_tools.allGARLENOR_ChildPicData[0].Add(new GARLENOR_ChildPicData { filePath = GARLENOR_tools.allStrWWW2 + "c" + i + ".png" });
                    cards += i + "&&N" + i + "&&D" + i + "&&5&&";
                }
                play.Scene("FW_ChoiceChildPacketScene");
                play.Server.Send(Wait(play, 21020).Actor, 31020, cards);
                play.Until(() => GameObject.Find("ChildPacketNote01") != null);
                play.Frames(60);
                for (int i = 0; i < 8; i++) play.Key(KeyCode.RightArrow);
                play.Frames(60);
                Assert.Equal("N28", play.Text("ChildPacketNote10"));
                Assert.Equal("c28.png", GameObject.Find("ChildPacketPic10").GetComponent<SpriteRenderer>().sprite.name);
                Assert.Equal("D29", play.Text("PacketNote"));
                play.Key(KeyCode.LeftArrow);
                play.Key(KeyCode.LeftArrow);
                play.Frames(60);
                Assert.Equal("D20", play.Text("PacketNote"));
                Assert.DoesNotContain("Exception", play.Log.ToString());
            }
        }

        [Fact]
        public void BuyingALockedChildPacketUnlocksItTakesTheGoldAndOpensIt()
        {
            using (Play play = new Play())
            {
                play.Data("package.buyChildPacket.json", "{\"errorNo\":\"0\"}");
                Cards(play, "11");
                play.Key(KeyCode.RightArrow);
                Assert.Equal("Old wars", play.Text("PacketNote"));
                play.Key(KeyCode.Return);
                Assert.True(Enabled("buy_button_click"));
                play.Key(KeyCode.Return);
                play.Until(() => !Enabled("ChildPacketLock01"));
                Assert.Contains("package.php?action=buyChildPacket&packetId=1&childPacketId=12&userId=" + U, play.Log.ToString());
                Assert.Equal("70", GARLENOR_tools.userMoney);
                Assert.Contains("12", FW_ChoiceChildPacketScript.alHavePacketID[0].Cast<string>());
                play.Key(KeyCode.Return);
                Assert.Equal("FW_ChoiceChildPacketTypeScene", Application.loadedLevelName);
                Assert.Equal(12, FW_ChoiceChildPacketTypeScript.m_nIdxChildPacket);
            }
        }

        [Fact]
        public void WithoutEnoughGoldTheBuyShowsTheNoticeAndCancelOrEscapeKeepTheCardLocked()
        {
            using (Play play = new Play())
            {
                play.Data("package.buyChildPacket.json", "{\"errorNo\":\"3\"}");
                Cards(play, "11");
                play.Key(KeyCode.RightArrow);
                play.Key(KeyCode.Return);
                play.Key(KeyCode.LeftArrow);
                play.Key(KeyCode.Return);
                Assert.False(Enabled("notice_buy"));
                Assert.Equal("FW_ChoiceChildPacketScene", Application.loadedLevelName);
                play.Key(KeyCode.Return);
                play.Key(KeyCode.Return);
                play.Until(() => Enabled("notice_frame"));
                play.Key(KeyCode.Escape);
                Assert.False(Enabled("notice_frame"));
                Assert.True(Enabled("ChildPacketLock01"));
                Assert.Equal("100", GARLENOR_tools.userMoney);
                Assert.DoesNotContain("12", FW_ChoiceChildPacketScript.alHavePacketID[0].Cast<string>());
                play.Key(KeyCode.Escape);
                Assert.Equal("GARLENOR_MainScene", Application.loadedLevelName);
            }
        }

        [Fact]
        public void AnyOtherBuyReplyGoesBackToTheWelcomeScene()
        {
            using (Play play = new Play())
            {
                play.Data("package.buyChildPacket.json", "{\"errorNo\":\"1\"}");
                Cards(play, "11");
                play.Key(KeyCode.RightArrow);
                play.Key(KeyCode.Return);
                play.Key(KeyCode.Return);
                play.Until(() => Application.loadedLevelName == "GARLENOR_WelconScene");
                Assert.Equal("100", GARLENOR_tools.userMoney);
            }
        }

        [Fact]
        public void FightNeedsEveryChildPacketOwnedElseShowsItsNotice()
        {
            using (Play play = new Play())
            {
                Cards(play, "11");
                play.Key(KeyCode.LeftArrow);
                Assert.True(Enabled("fight_sel"));
                play.Key(KeyCode.Return);
                Assert.True(Enabled("notice_fight"));
                play.Key(KeyCode.Return);
                Assert.False(Enabled("notice_fight"));
                Assert.Equal("FW_ChoiceChildPacketScene", Application.loadedLevelName);
            }
        }

        // ---- match type ----

        [Fact]
        public void RandomOpponentSends21007AsksForTheAIAfterSomeSecondsAndResendsAfterAReconnect()
        {
            using (Play play = new Play())
            {
                Packet(play, "11");
                FW_ChoiceChildPacketTypeScript.m_nIdxChildPacket = 11;
                play.Scene("FW_ChoiceChildPacketTypeScene");
                play.Until(() => GARLENOR_tools.ActorNr > 0);
                play.Frames(25);
                play.Key(KeyCode.Return);
                Assert.Equal(U + "normal&&11&&", Wait(play, 21007).Payload);
                Assert.Equal("1", GARLENOR_tools.questionNormalId);
                Assert.True(Enabled("MacthMacth"));
                play.Frames(4, 1f);
                Assert.Equal(0, Count(play, 21009));
                GameServer.ReceivedMessage first = Wait(play, 21009);
                Assert.Equal(U, first.Payload);
                play.Frames(6, 1f);
                play.Until(() => Count(play, 21009) >= 2);
                GameServer.ReceivedMessage again = play.Server.Messages().Last(x => x.Id == 21009);
                Assert.Equal(U, again.Payload);
                Assert.NotEqual(first.Actor, again.Actor);
            }
        }

        [Fact]
        public void FriendOpensTheFriendsSceneAndEscapeGoesBackToTheChildPackets()
        {
            using (Play play = new Play())
            {
                Packet(play, "11");
                FW_ChoiceChildPacketTypeScript.m_nIdxChildPacket = 11;
                play.Scene("FW_ChoiceChildPacketTypeScene");
                play.Frames(25);
                play.Key(KeyCode.Escape);
                Assert.Equal("FW_ChoiceChildPacketScene", Application.loadedLevelName);
                play.Scene("FW_ChoiceChildPacketTypeScene");
                play.Frames(25);
                play.Key(KeyCode.RightArrow);
                play.Key(KeyCode.Return);
                Assert.Equal("GARLENOR_HaoyouScene", Application.loadedLevelName);
                Assert.Equal("normal", GARLENOR_tools.questionNormal);
                Assert.Equal("11", GARLENOR_tools.questionNormalChildId);
            }
        }

        // ---- level menu ----

        [Fact]
        public void LevelMenuShowsTheStarsOfEachModeAndTheChosenModesRule()
        {
            using (Play play = new Play())
            {
                GARLENOR_tools.userID = U;
                play.Data("user.getUserById.json", "[{\"ACTstage0\":\"0\",\"ACTstage1\":\"2\",\"ACTstage2\":\"0\",\"ACTstage3\":\"3\"}]");
                play.Scene("FW_LargeScene");
                play.Frames(1);
                play.Until(() => Enabled("camplateIcon1"));
                Assert.False(Enabled("camplateIcon0"));
                Assert.True(Enabled("camplateIcon3"));
                Assert.EndsWith("_1", GameObject.Find("starIcon11").GetComponent<SpriteRenderer>().sprite.name);
                Assert.EndsWith("_0", GameObject.Find("starIcon12").GetComponent<SpriteRenderer>().sprite.name);
                Assert.EndsWith("_1", GameObject.Find("starIcon32").GetComponent<SpriteRenderer>().sprite.name);
                play.Frames(2);
                Assert.Equal(FW_WordSources.strLarge0, play.Text("PacketNote"));
                play.Key(KeyCode.RightArrow);
                Assert.Equal(FW_WordSources.strLarge1, play.Text("PacketNote"));
                play.Key(KeyCode.LeftArrow);
                play.Key(KeyCode.LeftArrow);
                Assert.Equal(FW_WordSources.strLarge3, play.Text("PacketNote"));
                play.Key(KeyCode.Escape);
                Assert.Equal("FW_ChoiceChildPacketTypeScene", Application.loadedLevelName);
            }
        }

        // ---- the five modes ----

        // A question that lists more than four answers selects only among the four frames there are.
        [Fact]
        public void MinuteModeSelectsOnlyAmongTheFourAnswersShown()
        {
            using (Play play = new Play())
            {
                OpenMode(play, 0);
                Table(play);
                Ask(play, "q1&&Who came first?&&-&&-&&5&&Adam&&Adam&&Eve&&Cain&&Abel&&Seth&&");
                play.Key(KeyCode.UpArrow);
                Assert.True(Enabled("answer_frame_yellow3"));
            }
        }

        [Fact]
        public void MinuteModeCountsRightAnswersAndEndsInTheScoreScreenWhenTheTwoMinutesAreUp()
        {
            using (Play play = new Play())
            {
                OpenMode(play, 0);
                Assert.Equal("FW_LargeInMinuteScene", Application.loadedLevelName);
                Table(play);
                Ask(play);
                Assert.Equal("002T7normal&&11&&1&&", play.Server.Messages().Last(x => x.Id == 21015).Payload);
                Assert.Equal("Lily", play.Text("personName"));
                Assert.Equal("350", play.Text("GoldNum"));
                Assert.Equal("Adam", play.Text("Answer02"));
                Assert.Equal("Abel", play.Text("Answer32"));
                Answer(play, 0);
                Ask(play);
                Assert.Equal("1", play.Text("correctNumLabel"));
                Answer(play, 1);
                Ask(play);
                Assert.Equal("1", play.Text("correctNumLabel"));
                play.Frames(120, 1f);
                Assert.Equal("FW_ScoreScene", Application.loadedLevelName);
                Assert.Equal("", Wait(play, 21107).Payload);
                Assert.Equal(0f, FW_ScoreScript.m_nStarNum);
                Assert.Equal(0, FW_ScoreScript.m_nIndexType);
                Assert.Equal(350, FW_ScoreScript.m_nGold);
            }
        }

        [Fact]
        public void LessLostModeEndsAfterThreeWrongAnswersATimeOutCountingAsOne()
        {
            using (Play play = new Play())
            {
                OpenMode(play, 1);
                Assert.Equal("FW_LargeInLessLostScene", Application.loadedLevelName);
                Table(play);
                Ask(play);
                Answer(play, 0);
                Ask(play);
                Assert.Equal("0", play.Text("correctNumLabel"));
                Answer(play, 2);
                Ask(play);
                Assert.Equal("1", play.Text("correctNumLabel"));
                play.Frames(11, 1f);
                Ask(play);
                Assert.Equal("2", play.Text("correctNumLabel"));
                Answer(play, 3);
                Step(play, () => Application.loadedLevelName == "FW_ScoreScene");
                Assert.Equal("", Wait(play, 21107).Payload);
                Assert.Equal(0f, FW_ScoreScript.m_nStarNum);
                Assert.Equal(1, FW_ScoreScript.m_nIndexType);
            }
        }

        [Fact]
        public void PatchPatchHeartModeEndsAtTheFirstWrongAnswer()
        {
            using (Play play = new Play())
            {
                OpenMode(play, 2);
                Assert.Equal("FW_LargeInPatchPatchHeartScene", Application.loadedLevelName);
                Table(play);
                Ask(play);
                Assert.Equal("002T7normal&&11&&1&&", play.Server.Messages().Last(x => x.Id == 21015).Payload);
                Answer(play, 0);
                Ask(play);
                Answer(play, 1);
                Step(play, () => Application.loadedLevelName == "FW_ScoreScene");
                Assert.Equal("", Wait(play, 21107).Payload);
                Assert.Equal(0f, FW_ScoreScript.m_nStarNum);
                Assert.Equal(2, FW_ScoreScript.m_nIndexType);
            }
        }

        [Fact]
        public void HeartShotModeCountsTheStreakAWrongAnswerResetsItAndTimeUpEndsIt()
        {
            using (Play play = new Play())
            {
                OpenMode(play, 3);
                Assert.Equal("FW_LargeInHeartShotScene", Application.loadedLevelName);
                Table(play);
                Ask(play);
                Answer(play, 0);
                Ask(play);
                Answer(play, 0);
                Ask(play);
                Assert.Equal("2", play.Text("correctNumLabel"));
                Answer(play, 1);
                Ask(play);
                Assert.Equal("0", play.Text("correctNumLabel"));
                play.Frames(120, 1f);
                Assert.Equal("FW_ScoreScene", Application.loadedLevelName);
                Assert.Equal(0f, FW_ScoreScript.m_nStarNum);
                Assert.Equal(3, FW_ScoreScript.m_nIndexType);
            }
        }

        [Fact]
        public void FightUntilModeOpensFromFightWhenAllChildPacketsAreOwnedAndEndsAtTheFirstWrongAnswer()
        {
            using (Play play = new Play())
            {
                FightUntil(play);
                Assert.Equal("FW_LargeInFightUntilScene", Application.loadedLevelName);
                Assert.Equal(-1, FW_LargeScript.nIndex);
                Assert.Equal("002T7normal&&&&1&&", play.Server.Messages().Last(x => x.Id == 21015).Payload);
                Assert.Equal("Adam", play.Text("Answer02"));
                Answer(play, 0);
                Ask(play);
                Assert.Equal("1", play.Text("correct_NumLabel"));
                Answer(play, 2);
                Step(play, () => Application.loadedLevelName == "FW_NoUntilEndScoreScene");
                Assert.Equal("", Wait(play, 21107).Payload);
            }
        }

        // The title is cut to 64 characters; 64 wide ones fill the four title lines, 16 on each.
        [Fact]
        public void FightUntilShowsAWholeTitleOf64WideCharactersOnItsFourLines()
        {
            using (Play play = new Play())
            {
                Cards(play, "11", "12");
                play.Key(KeyCode.LeftArrow);
                play.Key(KeyCode.Return);
                play.Frames(2);
                Table(play);
                play.Until(() => Count(play, 21015) > 0);
                string title = new string('字', 64);
                play.Server.Send(GARLENOR_tools.ActorNr, 31015, "q1&&" + title + "&&-&&-&&4&&Adam&&Adam&&Eve&&Cain&&Abel&&");
                play.Until(() => play.Text("QuestionTitle1").Length > 0);
                Assert.Equal(title, play.Text("QuestionTitle1") + play.Text("QuestionTitle2") + play.Text("QuestionTitle3") + play.Text("QuestionTitle4"));
            }
        }

        [Theory]
        [InlineData(0)]
        [InlineData(1)]
        [InlineData(2)]
        [InlineData(3)]
        public void EscapeMidGameSends21107AndGoesBackToTheLevelMenu(int mode)
        {
            using (Play play = new Play())
            {
                OpenMode(play, mode);
                Table(play);
                Ask(play);
                play.Key(KeyCode.Escape);
                Assert.Equal("FW_LargeScene", Application.loadedLevelName);
                Assert.Equal("", Wait(play, 21107).Payload);
            }
        }

        [Fact]
        public void PatchPatchHeartEndsWhenAQuestionTimesOut()
        {
            using (Play play = new Play())
            {
                OpenMode(play, 2);
                Table(play);
                Ask(play);
                play.Frames(9, 1f);
                Assert.Equal("FW_LargeInPatchPatchHeartScene", Application.loadedLevelName);
                play.Frames(2, 1f);
                Step(play, () => Application.loadedLevelName == "FW_ScoreScene");
                Assert.Equal(0f, FW_ScoreScript.m_nStarNum);
            }
        }

        [Fact]
        public void FightUntilEndsWhenAQuestionTimesOut()
        {
            using (Play play = new Play())
            {
                FightUntil(play);
                play.Frames(11, 1f);
                Step(play, () => Application.loadedLevelName == "FW_NoUntilEndScoreScene");
                Assert.Equal(0, FW_NoUntilEndScoreScript.m_nQuestionNum);
            }
        }

        [Fact]
        public void EscapeInFightUntilPausesInTheQuitDialogCancelGoesOnConfirmSends21107()
        {
            using (Play play = new Play())
            {
                FightUntil(play);
                play.Key(KeyCode.Escape);
                Assert.True(Enabled("notice_frame"));
                play.Frames(30, 1f);
                play.Key(KeyCode.Return);
                Assert.False(Enabled("notice_frame"));
                play.Frames(5, 1f);
                Assert.Equal("FW_LargeInFightUntilScene", Application.loadedLevelName);
                play.Key(KeyCode.Escape);
                play.Key(KeyCode.RightArrow);
                Assert.True(Enabled("button_certain_click"));
                play.Key(KeyCode.Return);
                Assert.Equal("FW_ChoiceChildPacketScene", Application.loadedLevelName);
                Assert.Equal("", Wait(play, 21107).Payload);
            }
        }

        [Fact]
        public void ItemsRemoveAWrongAnswerOrSkipTheQuestionForGoldARefusalChangesNothingAndThreeUsesAreAll()
        {
            using (Play play = new Play())
            {
                OpenMode(play, 0);
                Table(play);
                Ask(play);
                play.Key(KeyCode.RightArrow);
                play.Frames(10);
                Assert.True(Enabled("item_rest_3"));
                play.Key(KeyCode.Return);
                Assert.Equal(U + "0", Wait(play, 21025).Payload);
                play.Server.Send(GARLENOR_tools.ActorNr, 31025, "01");
                play.Until(() => play.Text("GoldNum") == "340");
                Assert.Single(new[] { "Eve", "Cain", "Abel" }, a => !Enumerable.Range(0, 4).Any(i => play.Text("Answer" + i + "2") == a));
                Assert.Equal("Adam", play.Text("Answer02"));
                play.Frames(10);

                play.Key(KeyCode.RightArrow);
                play.Frames(10);
                Assert.True(Enabled("item_rest_2"));
                play.Key(KeyCode.Return);
                play.Until(() => Count(play, 21025) == 2);
                play.Server.Send(GARLENOR_tools.ActorNr, 31025, "10");
                play.Until(() => Enabled("Answer02"));
                play.Frames(10);
                Assert.Equal("340", play.Text("GoldNum"));

                play.Key(KeyCode.RightArrow);
                play.Frames(10);
                Assert.True(Enabled("item_rest_1"));
                play.Key(KeyCode.DownArrow);
                play.Key(KeyCode.Return);
                play.Until(() => Count(play, 21025) == 3);
                Assert.Equal(U + "1", play.Server.Messages().Last(x => x.Id == 21025).Payload);
                play.Server.Send(GARLENOR_tools.ActorNr, 31025, "11");
                Ask(play);
                Assert.Equal("320", play.Text("GoldNum"));
                Assert.Equal("1", play.Text("correctNumLabel"));

                play.Key(KeyCode.RightArrow);
                play.Frames(10);
                Assert.True(Enabled("item_rest_0"));
                play.Key(KeyCode.Return);
                play.Frames(20);
                Assert.Equal(3, Count(play, 21025));
            }
        }

        // ---- score screens ----

        [Fact]
        public void ScoreScreenShowsTheStarsRecordsABetterScoreAndTheExperienceAndGoesBack()
        {
            using (Play play = new Play())
            {
                GARLENOR_tools.userID = U;
                GARLENOR_tools.userHeadID = "2";
                play.Data("user.getUserById.json", "[{\"ACTstage0\":\"0\",\"ACTstage1\":\"1\",\"ACTstage2\":\"0\",\"ACTstage3\":\"0\"}]");
                play.Data("user.updateAct.json", "{}");
                play.Data("user.updateExperience.json", "{}");
                FW_ScoreScript.m_nStarNum = 2;
                FW_ScoreScript.m_nIndexType = 1;
                FW_ScoreScript.m_nGold = 330;
                FW_ScoreScript.m_strPersonName = "Lily";
                play.Scene("FW_ScoreScene");
                play.Until(() => play.Log.ToString().Contains("action=updateExperience"));
                string log = play.Log.ToString();
                Assert.Contains("user.php?action=updateAct&stage=ACTstage1&userId=" + U + "&star=2", log);
                Assert.Contains("action=updateExperience&experience=experience&value=25&userId=" + U, log);
                Assert.True(Enabled("star_data_light1"));
                Assert.False(Enabled("star_data_light2"));
                Assert.True(Enabled("less_lose"));
                Assert.Equal("330", play.Text("Gold_Label"));
                Assert.Equal("Lily", play.Text("PersonName_Label"));
                Step(play, () => Enabled("again_click"));
                play.Key(KeyCode.RightArrow);
                Assert.True(Enabled("back_click"));
                play.Key(KeyCode.Return);
                Assert.Equal("FW_LargeScene", Application.loadedLevelName);
            }
        }

        [Fact]
        public void ScoreScreenGoesOnWhenTheUserLookupFails()
        {
            using (Play play = new Play())
            {
                GARLENOR_tools.userID = U;
                GARLENOR_tools.userHeadID = "2";
                play.Data("user.updateExperience.json", "{}");
                FW_ScoreScript.m_nStarNum = 2;
                FW_ScoreScript.m_nIndexType = 1;
                FW_ScoreScript.m_nGold = 330;
                FW_ScoreScript.m_strPersonName = "Lily";
                play.Scene("FW_ScoreScene");
                play.Until(() => play.Text("GoldSum_Label") == "+ 15");
                Assert.DoesNotContain("action=updateAct", play.Log.ToString());
            }
        }

        [Fact]
        public void EndlessScoreScreenShowsTheCountAndRankSendsTheExperienceAndPlaysAgain()
        {
            using (Play play = new Play())
            {
                GARLENOR_tools.userID = U;
                GARLENOR_tools.userHeadID = "2";
                FW_ChoiceChildPacketScript.m_strIndexPacketClass = "1";
                play.Data("user.getAchievement11.json", "{\"rank\":\"4\",\"new\":\"0\",\"achievement11\":[{\"cg\":\"9\"}]}");
                play.Data("user.updateExperience.json", "{}");
                FW_NoUntilEndScoreScript.m_nQuestionNum = 5;
                FW_NoUntilEndScoreScript.m_nPersonLevel = 1;
                play.Scene("FW_NoUntilEndScoreScene");
                play.Until(() => play.Log.ToString().Contains("action=updateExperience"));
                string log = play.Log.ToString();
                Assert.Contains("user.php?action=getAchievement11&packageId=1&userId=" + U + "&value=5", log);
                Assert.Contains("action=updateExperience&experience=experience&value=5&userId=" + U, log);
                Step(play, () => play.Text("MaxQuestion_Label") == "9");
                Assert.Equal("5", play.Text("ScoreNum_Label"));
                Assert.Equal("4", play.Text("PaiMing_Label"));
                Step(play, () => Enabled("again_click"));
                play.Key(KeyCode.Return);
                Assert.Equal("FW_LargeInFightUntilScene", Application.loadedLevelName);
            }
        }
    }
}

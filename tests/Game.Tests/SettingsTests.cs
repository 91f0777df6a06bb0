using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    public class SettingsTests
    {
        [Fact]
        public void ArrowKeyTurnsTheSoundOffAndKeepsItInPlayerPrefs()
        {
            using (Play play = new Play())
            {
                play.Scene("FW_SettingScene");
                play.Frames(2);
                Assert.True(FW_SettingScript.bSound);
                play.Key(KeyCode.RightArrow);
                Assert.False(FW_SettingScript.bSound);
                Assert.Equal("false", PlayerPrefs.GetString("Sound"));
            }
        }

        [Fact]
        public void DontChallengeSetInSettingsDeclinesAFriendsChallenge()
        {
            using (Play play = new Play())
            {
                string friend = "FRIEND0000000000000000000000000A";
                GARLENOR_tools.userID = "JB2345678998kkkk3cc0cc2345678901";
                GARLENOR_tools.allFriendsList = new List<GARLENOR_FriendsData> { new GARLENOR_FriendsData { userID = friend } };
                play.Scene("FW_SettingScene");
                play.Frames(2);
                foreach (KeyCode k in new[] { KeyCode.DownArrow, KeyCode.DownArrow, KeyCode.DownArrow, KeyCode.RightArrow }) play.Key(k);
                Assert.Equal("true", PlayerPrefs.GetString("DontChallenge"));
                play.Until(() => GARLENOR_tools.ActorNr > 0);
                play.Server.Send(GARLENOR_tools.ActorNr, 31004, "07History" + friend + "1&&1&&");
                play.Until(() => play.Server.Messages().Exists(m => m.Id == 21005) || GameObject.Find("agreeDialog") != null);
                Assert.Null(GameObject.Find("agreeDialog"));
                Assert.Equal(friend + GARLENOR_tools.userID + "0", play.Server.WaitFor(21005, System.TimeSpan.FromSeconds(5)).Payload);
            }
        }

        [Fact]
        public void UpFromTheFirstEntryReachesTheLastWhoseReturnLogsOutToTheWelcome()
        {
            using (Play play = new Play())
            {
                play.Scene("FW_SettingScene");
                play.Frames(2);
                play.Key(KeyCode.UpArrow);
                play.Key(KeyCode.Return);
                play.Frames(2);
                Assert.Equal("GARLENOR_WelconScene", Application.loadedLevelName);
            }
        }

        [Fact]
        public void ReturnOnTheAvatarEntryChangesTheAvatarAndTheTypedName()
        {
            using (Play play = new Play())
            {
                play.Data("headId.action.json", "{\"errorNo\":\"0\",\"errorMsg\":\"\"}");
                OpenNameDialog(play);
                play.Key(KeyCode.RightArrow);
                play.Key(KeyCode.UpArrow);
                Engine.Type("Tester");
                play.Frames(2);
                play.Key(KeyCode.DownArrow);
                play.Key(KeyCode.DownArrow);
                play.Key(KeyCode.Return);
                play.Until(() => GameObject.Find("ModifySuccessDialog") != null);
                Assert.Equal(WordSources.strModifySuccess0, play.Text("ModifySuccessNotes"));
                Assert.Equal("1", GARLENOR_tools.userHeadID);
                Assert.Equal("Tester", GARLENOR_tools.userName);

                play.Key(KeyCode.Escape);
                System.IO.File.Delete(System.IO.Path.Combine(play.Dir, "data", "headId.action.json"));
                play.Key(KeyCode.Return);
                play.Until(() => GameObject.Find("failedDialog") != null);
                play.Frames(20);
                Assert.Equal(2, play.Log.ToString().Split('\n').Count(l => l.StartsWith("wwwModifyHeadAndName.url")));
            }
        }

        [Fact]
        public void NameDialogRefusesAShortNameShowsTheServersRefusalAndClosesOnEscape()
        {
            using (Play play = new Play())
            {
                play.Data("headId.action.json", "{\"errorNo\":\"1\",\"errorMsg\":\"name taken\"}");
                OpenNameDialog(play);
                play.Key(KeyCode.DownArrow);
                play.Key(KeyCode.Return);
                Assert.Equal(WordSources.strModifySuccess2, play.Text("ModifySuccessNotes"));
                Assert.DoesNotContain("headId.action", play.Log.ToString());
                play.Key(KeyCode.Escape);
                Assert.Null(GameObject.Find("ModifySuccessDialog"));

                play.Key(KeyCode.UpArrow);
                play.Key(KeyCode.UpArrow);
                Engine.Type("Taken");
                play.Frames(2);
                play.Key(KeyCode.DownArrow);
                play.Key(KeyCode.DownArrow);
                play.Key(KeyCode.Return);
                play.Until(() => GameObject.Find("ModifySuccessDialog") != null);
                Assert.Equal("name taken", play.Text("ModifySuccessNotes"));
                Assert.Equal("Player1", GARLENOR_tools.userName);
                play.Key(KeyCode.Escape);

                play.Key(KeyCode.Escape);
                Assert.Null(GameObject.Find("modifynameandheaddialog"));
            }
        }

        [Fact]
        public void ShopOrderEndsUnpaidShowsTheNoteAndKeepsTheGold()
        {
            using (Play play = new Play())
            {
                play.Data("order.create.json", "{\"id\":\"7\"}");
                OpenShop(play);
                play.Key(KeyCode.RightArrow);
                play.Key(KeyCode.DownArrow);
                play.Key(KeyCode.Return);
                play.Until(() => play.Shown("Note_frame"));
                Assert.Equal("500", play.Text("GoldLabel"));
                Assert.Equal("500", GARLENOR_tools.userMoney);
                play.Key(KeyCode.Return);
                Assert.False(play.Shown("Note_frame"));
            }
        }

        [Fact]
        public void ShopCreditsTheOffersGoldOnlyWhenThePluginReportsItPaid()
        {
            using (Play play = new Play())
            {
                play.Data("order.create.json", "{\"id\":\"8\"}");
                OpenShop(play);
                ZSmSAndroid.bPaid = true;
                try
                {
                    play.Key(KeyCode.Return);
                    play.Until(() => play.Text("GoldLabel") != "500");
                }
                finally { ZSmSAndroid.bPaid = false; }
                Assert.Equal("510", GARLENOR_tools.userMoney);
                Assert.False(play.Shown("Note_frame"));
            }
        }

        [Fact]
        public void ShopOrderErrorKeepsBrowsingAndEscapeGoesBack()
        {
            using (Play play = new Play())
            {
                OpenShop(play);
                play.Key(KeyCode.Return);
                // Escape is taken only once the shop is back to browsing, after the order's error reply.
                play.Until(() => { play.Key(KeyCode.Escape); return Application.loadedLevelName == "GARLENOR_MainScene"; });
                Assert.Contains("order.php?action=create", play.Log.ToString());
                Assert.DoesNotContain("OrderCall", play.Log.ToString());
            }
        }

        // The settings scene with its cursor on "change name/avatar" (Up wraps round), and Return on it.
        static void OpenNameDialog(Play play)
        {
            UIInput.mKeyboard = null;
            GARLENOR_tools.userID = "JB2345678998kkkk3cc0cc2345678901";
            GARLENOR_tools.userHeadID = "0";
            GARLENOR_tools.userName = "Player1";
            play.Scene("FW_SettingScene");
            play.Frames(2);
            play.Key(KeyCode.UpArrow);
            play.Key(KeyCode.UpArrow);
            play.Key(KeyCode.Return);
            Assert.NotNull(GameObject.Find("modifynameandheaddialog"));
            play.Frames(12);
        }

        // The shop with 500 gold, past its 20 frames of start delay.
        static void OpenShop(Play play)
        {
            GARLENOR_tools.userID = "JB2345678998kkkk3cc0cc2345678901";
            GARLENOR_tools.userMoney = "500";
            play.Scene("FW_ShopScene");
            play.Frames(22);
        }
    }
}

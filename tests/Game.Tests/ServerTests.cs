using System;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    public class ServerTests
    {
        [Fact]
        public void SettingsSceneJoinsSendsAndTakesANewerVersionEvent()
        {
            using (Play play = new Play())
            {
                play.Scene("FW_SettingScene");
                play.Until(() => GARLENOR_tools.ActorNr > 0);
                GARLENOR_tools.GetInstance().SendMsg(21027, GARLENOR_tools.userID);
                GameServer.ReceivedMessage m = play.Server.WaitFor(21027, TimeSpan.FromSeconds(5));
                Assert.Equal(GARLENOR_tools.ActorNr, m.Actor);
                Assert.Equal(GARLENOR_tools.userID, m.Payload);
                play.Server.Send(GARLENOR_tools.ActorNr, 31017, "http://127.0.0.1/garlenor.apk&&2.0");
                play.Until(() => GameObject.Find("isDownAPK(Clone)") != null);
                Assert.Equal("2.0", GARLENOR_tools.codeNewVersion);
            }
        }

        [Fact]
        public void EscapeInSettingsReadsTheUserRecordFromTheWeb()
        {
            using (Play play = new Play())
            {
                play.Data("user.get.json", "[{\"headID\":\"2\",\"nickname\":\"Tester\"}]");
                play.Scene("FW_SettingScene");
                play.Frames(2);
                play.Key(KeyCode.Escape);
                play.Until(() => GARLENOR_tools.nameCurentScene == "GARLENOR_MainScene");
                Assert.Equal("Tester", GARLENOR_tools.userName);
                Assert.Equal("2", GARLENOR_tools.userHeadID);
            }
        }
    }
}

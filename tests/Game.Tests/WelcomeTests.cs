using System.Linq;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    public class WelcomeTests
    {
        [Fact]
        public void TheGameStartsJoinsChecksTheVersionAndOpensTheMainSceneWithTheUserTheFriendsAndOneBallPerPacket()
        {
            using (Play play = new Play())
            {
                play.Data("user.getUserById.json", "[{\"nickname\":\"Lily\",\"headID\":\"2\",\"gold\":\"350\",\"experience\":\"120\",\"win\":\"3\",\"lost\":\"1\",\"draw\":\"0\",\"ACTstage0\":\"0\",\"ACTstage1\":\"0\",\"ACTstage2\":\"0\",\"ACTstage3\":\"0\"}]");
                play.Data("package.get.json", "[{\"id\":\"1\",\"package\":\"normal\",\"name\":\"History\",\"nameStar0\":\"p1_0.png\",\"nameStar1\":\"p1_1.png\",\"nameStar2\":\"p1_2.png\"},"
                    + "{\"id\":\"2\",\"package\":\"picture\",\"name\":\"Art\",\"nameStar0\":\"p2_0.png\",\"nameStar1\":\"p2_1.png\",\"nameStar2\":\"p2_2.png\"}]");
                System.IO.Directory.CreateDirectory(System.IO.Path.Combine(play.Dir, "data", "web"));
                foreach (string p in new[] { "p1_0", "p1_1", "p1_2", "p2_0", "p2_1", "p2_2", "m" }) play.Data("web/" + p + ".png", p);
                play.Data("package.getAllChildPacket.json", "[{\"packetId\":\"1\",\"filePath\":\"c1.png\"}]");
                play.Data("message.getMessage.json", "[{\"notice\":\"Welcome!\",\"isNew\":\"1\"}]");
                play.Data("match.get.json", "[{\"stat\":\"0\",\"matchId\":\"2\",\"packageId\":\"1\",\"pic\":\"m.png\",\"questionNum\":\"2\"}]");
                string friend = "FR000000000000000000000000000001";
                play.Data("friend.getDefineFriendList.json", "[{\"userId\":\"" + friend + "\",\"nickname\":\"Alice\",\"gold\":\"\",\"headID\":null,\"isNew\":\"1\","
                    + "\"experience\":\"80\",\"draw\":\"0\",\"lost\":\"1\",\"win\":\"4\",\"youdraw\":\"0\",\"youlost\":\"0\",\"youwin\":\"1\"}]");
                play.Scene("GARLENOR_WelconScene");

                GameServer.ReceivedMessage check = null;
                play.Until(() => (check = play.Server.Messages().FirstOrDefault(m => m.Id == 21017)) != null);
                Assert.NotEqual(-10, GARLENOR_tools.ActorNr);
                play.Server.Send(check.Actor, 31017, "http://apk.example/game.apk&&1.0");
                play.Until(() => Application.loadedLevelName == "GARLENOR_MainScene");
                play.Until(() => GameObject.Find("gameItem2") != null && GameObject.Find("gameItem2").transform.childCount == 3, 20);

                Assert.Equal("Lily", play.Text("name"));
                Assert.Equal(2, GARLENOR_tools.allGARLENOR_PacketInfo.Count);
                Assert.Single(GARLENOR_tools.allGARLENOR_ChildPicData[0]);
                Assert.Equal("0", FW_RealMatchScript.strMatchState);
                play.Until(() => play.Text("goldNum") == "350");

                GARLENOR_FriendsData alice = Assert.Single(GARLENOR_tools.allFriendsList);
                Assert.Equal(new[] { friend, "Alice", "0", "0", "1", "4" }, new[] { alice.userID, alice.fNickName, alice.fGold, alice.fHeadID, alice.fIsNew, alice.fTotalWin });
                play.Server.Send(GARLENOR_tools.ActorNr, 31004, "06normal" + friend + "2&&1&&");
                play.Until(() => GameObject.Find("agreeDialog") != null);
            }
        }

        // A newer version (31017 above codeVersion) shows one isDownAPK, even when offered twice: Return opens its
        // address, Escape quits.
        [Fact]
        public void ANewerVersionAsksToDownloadItAndEscapeQuits()
        {
            using (Play play = new Play())
            {
                play.Scene("GARLENOR_WelconScene");
                GameServer.ReceivedMessage check = null;
                play.Until(() => (check = play.Server.Messages().FirstOrDefault(m => m.Id == 21017)) != null);
                play.Server.Send(check.Actor, 31017, "http://apk.example/game2.apk&&2.0");
                play.Until(() => GameObject.Find("isDownAPK") != null);
                play.Server.Send(check.Actor, 31017, "http://apk.example/game2.apk&&2.0");
                play.Frames(20);
                play.Key(KeyCode.Return);
                Assert.Single(play.Log.ToString().Split('\n'), l => l.Trim() == "OpenURL http://apk.example/game2.apk");
                Assert.False(Engine.Quitting);
                play.Key(KeyCode.Escape);
                Assert.True(Engine.Quitting);
                Assert.Equal("GARLENOR_WelconScene", Application.loadedLevelName);
            }
        }

        [Fact]
        public void WithNoServerTheWelcomeSceneGivesUpAfterItsTriesWithItsFailedDialog()
        {
            using (Play play = new Play())
            {
                play.Server.Dispose();
                play.Scene("GARLENOR_WelconScene");
                play.Until(() => GameObject.Find("welcomFaidDialog(Clone)") != null, 20);
                Assert.Equal(0, GameObject.Find("Main Camera").GetComponent<GARLENOR_WelcomeControl>().nCase);
            }
        }
    }
}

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
    }
}

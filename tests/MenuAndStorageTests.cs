using System.IO;
using Xunit;

namespace SnowSurvival.Tests
{
    /// <summary>
    /// Menus answer the action codes InputMenu produces; sign-in and the general storage device
    /// (settings saved and loaded as the game does).
    /// </summary>
    [Collection("game")]
    public class MenuAndStorageTests
    {
        private readonly GameHost Host;

        public MenuAndStorageTests(GameHost host)
        {
            Host = host;
            Host.Reset();
            Host.Press(1, GameHost.Start);
            Host.Frames(30);
        }

        [Fact]
        public void HomeMenuAnswersTheDPadAndA()
        {
            Host.Press(1, GameHost.DPadDown);
            Host.Press(1, GameHost.DPadDown);
            Host.Press(1, GameHost.DPadDown);
            Host.Press(1, GameHost.A);
            Assert.Equal((int)G.GAMESCREEN.HIGH_SCORES, Host.Get(() => G.GameEngine.GetTopScreen()));
            Host.Press(1, GameHost.B);
            Assert.Equal((int)G.GAMESCREEN.HOME, Host.Get(() => G.GameEngine.GetTopScreen()));
        }

        [Fact]
        public void PadOneIsSignedInAsPlayerOneWithStorage()
        {
            GamePlayer player = Host.Get(() => G.SignInManager.Players[0]);
            Assert.True(player.IsActive);
            Assert.Equal("Player 1", player.XboxName);
            Assert.True(Host.Get(() => G.GameEngine.GeneralStorageManager.IsDeviceConnected()));
            Assert.True(Directory.GetFiles(GameHost.StorageFolder, "*Settings", SearchOption.AllDirectories).Length > 0);
        }

        [Fact]
        public void SettingsAreSavedAndLoadedOnTheGeneralDevice()
        {
            Host.Run(() =>
            {
                StatsManager.GenData.IntroOn = false;
                Assert.True(StatsManager.SaveGeneralData());
            });
            // After a restart the start screen loads them once the player's Start settles storage.
            Host.Reset();
            Host.Press(1, GameHost.Start);
            Host.Frames(30);
            Host.Run(() =>
            {
                Assert.False(StatsManager.GenData.IntroOn);
                StatsManager.GenData.IntroOn = true;
                StatsManager.SaveGeneralData();
            });
        }
    }
}

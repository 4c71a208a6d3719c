using System.Linq;
using System.Reflection;
using Xunit;

namespace SnowSurvival.Tests
{
    /// <summary>
    /// High scores: a survival game ended through the game's own code adds its entry to the local
    /// chart, the chart is saved and loaded through StatsManager, and the High Scores screen lists it.
    /// </summary>
    [Collection("game")]
    public class ChartsTests
    {
        private readonly GameHost Host;

        public ChartsTests(GameHost host)
        {
            Host = host;
            Host.Reset();
        }

        [Fact]
        public void SurvivalScoreReachesTheLocalChartAndSurvivesALoad()
        {
            Host.Press(1, GameHost.Start);
            Host.Frames(30);
            Host.Press(1, GameHost.DPadDown);
            Host.Press(1, GameHost.A);
            // Join, pick a character, take two weapons for slots A and B, and continue.
            foreach (int button in new[] { GameHost.Start, GameHost.Start, GameHost.A, GameHost.DPadDown, GameHost.A, GameHost.Start })
            {
                Host.Press(1, button);
                Host.Frames(10);
            }
            Host.Frames(120);
            Assert.Equal(1, Host.Get(() => G.GameDirector.PlayMode));
            Assert.Equal((int)G.GAMESCREEN.GAMING, Host.Get(() => G.GameEngine.GetTopScreen()));

            int before = Host.Get(() => StatsManager.LocalCharts.getFullListSize(0));
            Host.Run(() =>
            {
                G.SignInManager.Players.Values.First(p => p.IsPlaying).CashEarned = 4321;
                G.GameDirector.EndGame();
            });
            Host.Frames(10);
            Assert.Equal((int)G.GAMESCREEN.MAP_END, Host.Get(() => G.GameEngine.GetTopScreen()));
            Assert.Equal(before + 1, Host.Get(() => StatsManager.LocalCharts.getFullListSize(0)));

            // A restart clears the charts; loading them back from storage brings the entry back.
            Host.Reset();
            Host.Run(() => StatsManager.LoadChartData(false));
            TopScoreEntry[] page = new TopScoreEntry[10];
            Host.Run(() => StatsManager.LocalCharts.fillPageFromFullList(0, 0, page));
            Assert.Contains(page, e => e != null && e.Gamertag == "Player 1" && e.Score == 4321);

            // The High Scores screen, switched to the local view with Y, shows that chart.
            Host.Press(1, GameHost.Start);
            Host.Frames(30);
            Host.Run(() => G.GameEngine.PushMenuScreen(G.GAMESCREEN.HIGH_SCORES, true));
            Host.Press(1, GameHost.Y);
            Host.Frames(5);
            Assert.Equal((int)G.GAMESCREEN.HIGH_SCORES, Host.Get(() => G.GameEngine.GetTopScreen()));
            Assert.False(Host.Get(() => (bool)typeof(ScreenHighScores).GetField("DisplayGlobal", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(G.GameEngine.GetScreen(G.GAMESCREEN.HIGH_SCORES))));
            Host.Run(() => StatsManager.LocalCharts.fillPageFromFullList(0, 0, page));
            Assert.Contains(page, e => e != null && e.Gamertag == "Player 1" && e.Score == 4321);
        }
    }
}

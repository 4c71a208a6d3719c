using System.Linq;
using Xunit;

namespace SnowSurvival.Tests
{
    /// <summary>
    /// High scores: survival games ended through the game's own code (Director.SaveStats) keep one
    /// row a player in the local charts; the game loads them on its next start, and the High Scores
    /// screen, opened by controller, pages through them.
    /// </summary>
    [Collection("game")]
    public class ChartsTests
    {
        private readonly GameHost Host;

        public ChartsTests(GameHost host)
        {
            Host = host;
        }

        private TopScoreEntry[] Rows(int chart)
        {
            return Host.Get(() => Enumerable.Range(0, StatsManager.LocalCharts.getFullListSize(chart)).Select(i =>
            {
                TopScoreEntry[] row = new TopScoreEntry[1];
                StatsManager.LocalCharts.fillPageFromFullList(chart, i, row);
                return row[0];
            }).Where(e => e.Gamertag == "Player 1").ToArray());
        }

        [Fact]
        public void SurvivalScoresKeepOneRowAPlayerAndShowAfterARestart()
        {
            // A better score, a worse one through Pause > Restart (which saves too), then the end.
            PlayerProp player = Host.StartSurvival();
            foreach (int cash in new[] { 43210, 1000 })
            {
                Host.Run(() => player.Player.CashEarned = cash);
                Host.Press(1, GameHost.Start);
                foreach (int button in new[] { GameHost.DPadDown, GameHost.DPadDown, GameHost.DPadDown, GameHost.A, GameHost.DPadUp, GameHost.A })
                {
                    Host.Press(1, button);
                    Host.Frames(10);
                }
                Host.Frames(60);
                player = Host.Get(() => G.SignInManager.Players[0].Prop);
            }
            Host.Run(() =>
            {
                player.Player.CashEarned = 2000;
                G.GameDirector.EndGame();
            });
            Host.Frames(10);
            Assert.Equal((int)G.GAMESCREEN.MAP_END, Host.Get(() => G.GameEngine.GetTopScreen()));
            Assert.Equal(43210, Assert.Single(Rows(0)).Score);
            Assert.Single(Rows(2));

            // The next start (charts in memory gone, as in a new run) loads them from storage;
            // Home > High Scores, Y for the local view.
            Host.Reset();
            Host.Run(() => StatsManager.LocalCharts = new TopScoreListContainerLocal(3, 250));
            Host.Press(1, GameHost.Start);
            Host.Frames(30);
            foreach (int button in new[] { GameHost.DPadDown, GameHost.DPadDown, GameHost.DPadDown, GameHost.A, GameHost.Y })
            {
                Host.Press(1, button);
            }
            ScreenHighScores screen = Host.Get(() => (ScreenHighScores)G.GameEngine.GetScreen(G.GAMESCREEN.HIGH_SCORES));
            Assert.Equal((int)G.GAMESCREEN.HIGH_SCORES, Host.Get(() => G.GameEngine.GetTopScreen()));
            Assert.False((bool)GameHost.Field(screen, "DisplayGlobal"));
            TopScoreEntry[] page = new TopScoreEntry[10];
            Host.Run(() => StatsManager.LocalCharts.fillPageFromFullList((int)GameHost.Field(screen, "CurrentChart"), (int)GameHost.Field(screen, "PageIndex"), page));
            Assert.Contains(page, e => e != null && e.Gamertag == "Player 1" && e.Score == 43210);
        }
    }
}

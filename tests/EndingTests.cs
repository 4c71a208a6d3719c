using System.Linq;
using System.Reflection;
using Microsoft.Xna.Framework.GamerServices;
using Xunit;

namespace SnowSurvival.Tests
{
    /// <summary>
    /// Two ways a game ends in MAP_END: the campaign's end (the game-complete
    /// slides, then the map-end screen with its game-complete overlay) in the full game, and the
    /// trial's cap on survival (the trial-over screen after level 24, whose Quit ends the map).
    /// </summary>
    [Collection("game")]
    public class EndingTests
    {
        private readonly GameHost Host;

        public EndingTests(GameHost host)
        {
            Host = host;
        }

        private int TopScreen()
        {
            return Host.Get(() => G.GameEngine.GetTopScreen());
        }

        [Fact]
        public void CampaignEndSlidesLeadToTheCompletedMapEnd()
        {
            Guide.IsTrialMode = false;
            try
            {
                Host.StartCampaign();

                // The rescue chopper leaves with everyone: the slides play until player 1 presses A.
                Host.Run(() => G.GameDirector.GameCompleted());
                Host.Frames(120);
                Assert.Equal((int)G.GAMESCREEN.GAME_COMPLETE, TopScreen());
                Host.Press(1, GameHost.A);
                Host.Frames(2);
                Assert.Equal((int)G.GAMESCREEN.MAP_END, TopScreen());
                Assert.True(Host.Get(() => G.GameDirector.GameComplete));
                object mapEnd = Host.Get(() => G.GameEngine.GetScreen(G.GAMESCREEN.MAP_END));
                Assert.True((bool)typeof(ScreenMapEnd).GetField("GameComplete", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(mapEnd));
            }
            finally
            {
                Guide.IsTrialMode = true;
                Host.Reset();
            }
        }

        [Fact]
        public void TrialSurvivalStopsAfterLevel24AndQuitEndsTheMap()
        {
            Host.StartSurvival();
            // The director goes up the levels as the game moves it on, to the trial's last level;
            // it is played, not cut short.
            Host.Run(() =>
            {
                while (G.GameDirector.CurrentLevel < 24) G.GameDirector.MoveToNextLevel();
            });
            Host.Frames(2);
            Assert.Equal((int)G.GAMESCREEN.GAMING, TopScreen());
            // Level 24 is won: nothing left to spawn, every monster dead. The game's next update
            // ends the level, and the trial with it.
            Host.Run(() =>
            {
                G.GameDirector.GetCurrentLevelSpawn().ClearAllLeftToSpawn();
                foreach (MonsterProp monster in G.GameDirector.CurrentMap.GetPropCollection((int)G.PropArrayIndex.MONSTER).Values.OfType<MonsterProp>().ToList())
                {
                    monster.KillNoLootNoCorpse();
                }
            });
            Host.Frames(3);
            Assert.Equal((int)G.GAMESCREEN.TRIAL_OVER, TopScreen());
            // Down to Quit, and A.
            Host.Press(1, GameHost.DPadDown);
            Host.Frames(10);
            Host.Press(1, GameHost.A);
            Host.Frames(3);
            Assert.Equal((int)G.GAMESCREEN.MAP_END, TopScreen());
        }
    }
}

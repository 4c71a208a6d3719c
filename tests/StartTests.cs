/*
 * Checks that every registered screen can be pushed on top of a running campaign game. The test
 * drives controller input through the menus into play, then pushes each screen in turn, checks
 * that it is on top, runs a few frames and pops it. Top and Stack read the engine's state through
 * the host. Stack reads the engine's private screen stack by reflection.
 */
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Xunit;

namespace SnowSurvival.Tests
{
    /// <summary>
    /// The screens the engine registers, each opened in a started game.
    /// </summary>
    [Collection("game")]
    public class StartTests
    {
        private readonly GameHost Host;

        public StartTests(GameHost host)
        {
            // The host is shared by the "game" collection, so it is reset here to give each test a
            // fresh engine.
            Host = host;
            Host.Reset();
        }

        private int Top()
        {
            return Host.Get(() => G.GameEngine.GetTopScreen());
        }

        [Fact]
        public void EveryRegisteredScreenOpensWhenPushed()
        {
            // A campaign game is started through the menus first, so the play screens find a
            // director, a map and a player.
            Host.Press(1, GameHost.Start);
            Host.Frames(30);
            Host.Press(1, GameHost.A);
            Assert.Equal((int)G.GAMESCREEN.JOIN_GAME, Top());
            Host.Press(1, GameHost.Start);
            Host.Press(1, GameHost.Start);
            Host.Frames(120);
            Assert.Contains((int)G.GAMESCREEN.GAMING, Host.Get(() => Stack()));

            GamePlayer player = Host.Get(() => G.SignInManager.Players.Values.First(p => p.IsActive));
            // Menu screens listed here are pushed with this argument, and any other menu screen is
            // pushed with null from GetValueOrDefault.
            Dictionary<G.GAMESCREEN, object> pushedWith = new Dictionary<G.GAMESCREEN, object>
            {
                { G.GAMESCREEN.HIGH_SCORES, true },
                { G.GAMESCREEN.PLAYER_STATS, player },
                { G.GAMESCREEN.COUNTRY_SELECT, 0 },
                { G.GAMESCREEN.MAP_END, false },
            };
            foreach (G.GAMESCREEN screen in System.Enum.GetValues<G.GAMESCREEN>())
            {
                // Enum values with no registered screen are skipped, as are screens already on the
                // stack, such as GAMING.
                if (Host.Get(() => G.GameEngine.GetScreen(screen)) == null || Host.Get(() => Stack()).Contains((int)screen))
                {
                    continue;
                }
                Host.Run(() =>
                {
                    if (G.GameEngine.GetScreen(screen) is ScreenMenuBase)
                    {
                        G.GameEngine.PushMenuScreen(screen, pushedWith.GetValueOrDefault(screen));
                    }
                    else
                    {
                        G.GameEngine.PushGameScreen(screen);
                    }
                });
                Assert.Equal((int)screen, Top());
                // Five frames let the screen run before it is popped, so the next screen is pushed
                // onto the same stack.
                Host.Frames(5);
                Host.Run(() => G.GameEngine.PopGameScreen(screen));
            }
        }

        private static List<int> Stack()
        {
            // The list is copied, so later pushes and pops leave the returned snapshot unchanged.
            return new List<int>((List<int>)typeof(Engine).GetField("m_GameScreenStack", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(G.GameEngine));
        }
    }
}

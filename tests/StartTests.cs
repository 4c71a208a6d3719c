using Xunit;

namespace SnowSurvival.Tests
{
    [Collection("game")]
    public class StartTests
    {
        private readonly GameHost Host;

        public StartTests(GameHost host)
        {
            Host = host;
        }

        [Fact]
        public void StartOnPadOneReachesHome()
        {
            Host.Press(1, GameHost.Start);
            Host.Frames(30);
            Host.Press(1, GameHost.Start);
            Host.Frames(10);
            Assert.Equal((int)G.GAMESCREEN.HOME, Host.Get(() => G.GameEngine.GetTopScreen()));
        }
    }
}

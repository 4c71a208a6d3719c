using Microsoft.Xna.Framework.Audio;
using Xunit;

namespace SnowSurvival.Tests
{
    /// <summary>
    /// The content as the game loaded it at start: sheets and what their sprite XML gives,
    /// the XACT cues and categories, the Nuke effect.
    /// </summary>
    [Collection("game")]
    public class ContentTests
    {
        private readonly GameHost Host;

        public ContentTests(GameHost host)
        {
            Host = host;
        }

        [Fact]
        public void SheetsGiveTheFramesTheCodeAsksFor()
        {
            Host.Run(() =>
            {
                Assert.Equal(System.Enum.GetValues<G.TextureSheet>().Length, G.TextureSheets.Count);
                // A player sheet (ids 42-45): the weapon actions named in its XML reach frames.
                FrameRange fire = G.TextureSheets[42].GetPlayerWeaponAnimation(1, (int)G.WeaponAction.USE);
                Assert.NotEqual((int)G.Animation.NO_ACTION, fire.Name);
                Assert.True(fire.Length >= 1 && fire.End == fire.Start + fire.Length - 1);
                Assert.True(G.TextureSheets[42].NumberOfSprites > fire.End);
                // A monster sheet: walk animations and the arise animation from its XML.
                TextureSheet zombie = G.TextureSheets[PropSetup.EntityType.Zombie];
                Assert.True(zombie.WalkAnimationStyleCount > 0);
                Assert.True(zombie.HasAriseAnimation);
            });
        }

        [Fact]
        public void CuesPlayAndTheNukeEffectHasItsParameters()
        {
            Host.Run(() =>
            {
                Cue cue = null;
                G.SoundMgr.Play(142, ref cue);
                Assert.NotNull(cue);
                Assert.True(cue.IsPlaying);
                G.SoundMgr.StopAllSounds();
                G.SoundMgr.SetCatVolume(1, 0.5f);
                Assert.Equal(0.5f, G.SoundMgr.GetCatVolume(1), 2);

                Assert.Equal("Default", G.Effect_Nuke.CurrentTechnique.Name);
                foreach (string name in new[] { "ExtraR", "ExtraG", "ExtraB" })
                {
                    G.Effect_Nuke.Parameters[name].SetValue(0.5f);
                }
            });
        }
    }
}

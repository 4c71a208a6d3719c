using System;
using System.Linq;
using System.Reflection;
using Microsoft.Xna.Framework;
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
                FrameRange fire = G.TextureSheets[(short)G.TextureSheet.PLAYERA].GetPlayerWeaponAnimation(1, (int)G.WeaponAction.USE);
                Assert.NotEqual((int)G.Animation.NO_ACTION, fire.Name);
                Assert.True(fire.Length >= 1 && fire.End == fire.Start + fire.Length - 1);
                Assert.True(G.TextureSheets[(short)G.TextureSheet.PLAYERA].NumberOfSprites > fire.End);
                // A monster sheet: walk animations and the arise animation from its XML.
                TextureSheet zombie = G.TextureSheets[PropSetup.EntityType.Zombie];
                Assert.True(zombie.WalkAnimationStyleCount > 0);
                Assert.True(zombie.HasAriseAnimation);
                // The footprint and blood splatters players and monsters leave: each animation
                // they pick is on their sheet.
                foreach (int splatter in new[] { 173, 174, 175, 176, 177, 178, 179, 180, 183, 184, 185, 186, 187 })
                {
                    SplatterProp template = G.MasterSplatterDetailsList[splatter];
                    foreach (int key in template.Animations)
                    {
                        Assert.Equal(key, G.TextureSheets[template.PropTexture.Sheet].GetAnimationFrameRange(key).Name);
                    }
                }
                // The shop's weapon lists draw HudSpriteNumber 0..22 of sheets 186-188.
                foreach (short sheet in new short[] { 186, 187, 188 })
                {
                    Assert.True(G.TextureSheets[sheet].NumberOfSprites >= 23);
                }
                // Cash loot draws sprites 1-24 of sheet 177 by its value (LootProp.Value).
                Assert.True(G.TextureSheets[(short)G.TextureSheet.INCENTIVEBOX_B].NumberOfSprites >= 25);
                // A grid sheet's widest sprite is its cell: a 512 pixel splatter is 256 across
                // from its centre.
                Assert.Equal(256, G.TextureSheets[(short)G.TextureSheet.SPLATTER_B].LargestSpriteDimension_Over2);
                // The editor's 26/27 buttons cycle the sheets whose sprite is the map's 256 pixel tile.
                Assert.True(G.TextureSheets.Values.Count(s => s.GetSpriteDimensions() == new Vector2(256)) >= 2);
            });
        }

        [Fact]
        public void TheWindIsInTheCategoryOfTheAmbianceRow()
        {
            Host.Run(() =>
            {
                // The Options screen's Ambiance row turned down: the category whose volume drops is its own.
                ScreenOptions options = (ScreenOptions)G.GameEngine.GetScreen(G.GAMESCREEN.OPTIONS);
                Type rows = typeof(ScreenOptions).GetNestedType("Options", BindingFlags.NonPublic);
                typeof(ScreenMenuBase).GetField("m_CurrentSelection", BindingFlags.NonPublic | BindingFlags.Instance)
                    .SetValue(options, (int)Enum.Parse(rows, "AmbianceVol"));
                float[] before = Enumerable.Range(0, 3).Select(c => G.SoundMgr.GetCatVolume(c)).ToArray();
                options.CarryOutAction((int)G.MenuActions.DPadLeft, false);
                int ambiance = Enumerable.Range(0, 3).Single(c => G.SoundMgr.GetCatVolume(c) < before[c]);
                options.CarryOutAction((int)G.MenuActions.DPadRight, false);

                // The wind cue belongs to that category alone: stopping the others leaves it playing.
                Cue wind = null;
                G.SoundMgr.Play((int)G.Sound.amb_wind_1, ref wind);
                foreach (int category in Enumerable.Range(0, 3).Where(c => c != ambiance))
                {
                    G.SoundMgr.StopCat(category);
                }
                Assert.True(wind.IsPlaying);
                G.SoundMgr.StopCat(ambiance);
                Assert.False(wind.IsPlaying);
            });
        }

        [Fact]
        public void CuesPlayAndTheNukeEffectHasItsParameters()
        {
            Host.Run(() =>
            {
                Cue cue = null;
                G.SoundMgr.Play((int)G.Sound.ui_startgame, ref cue);
                Assert.NotNull(cue);
                Assert.True(cue.IsPlaying);
                G.SoundMgr.StopAllSounds();
                G.SoundMgr.SetCatVolume((int)G.SoundCat.Music, 0.5f);
                Assert.Equal(0.5f, G.SoundMgr.GetCatVolume((int)G.SoundCat.Music), 2);

                Assert.Equal("Default", G.Effect_Nuke.CurrentTechnique.Name);
                foreach (string name in new[] { "ExtraR", "ExtraG", "ExtraB" })
                {
                    G.Effect_Nuke.Parameters[name].SetValue(0.5f);
                }
            });
        }
    }
}

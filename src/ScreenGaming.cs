/*
 * Runs the main in-game screen: it creates the director, HUD and gameplay input, and each update
 * runs input, director and HUD in that order. Drawing takes one of three paths: a black screen
 * once the map has ended, an offscreen render passed through the nuke shader while the nuke is
 * alive, or a normal pass with the fade and survived-message overlays on top. Ground stain targets
 * are cleared on request and redrawn into their buffer before the scene.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

namespace SnowSurvival
{
    public class ScreenGaming : GameScreen
    {
        protected GamingInput m_UserInput;
        public GamingInput UserInput { get { return m_UserInput; } }

        protected Hud m_Hud;
        public Hud Hud { get { return m_Hud; } }
        private RenderTarget2D ShaderRenderTarget;

        /// <summary>
        /// Adds half the screen size to the map's scroll position; position (1000,500) on a
        /// 1280x720 screen gives (1640,860).
        /// </summary>
        public Vector2 GetMiddleOfScreenPosition() { return new Vector2() { X = G.GameDirector.CurrentMap.CurrentPosition.X + (G.VduSize.X / 2), Y = G.GameDirector.CurrentMap.CurrentPosition.Y + (G.VduSize.Y / 2) }; }

        public Dictionary<int, TextureSheet> TextureSheets = new Dictionary<int, TextureSheet>();

        public ScreenGaming(G.GAMESCREEN name)
            : base(name)
        {
            SetupComponents();
            // Screen-sized offscreen target, so a whole frame can be fed to the nuke shader as one
            // texture.
            ShaderRenderTarget = new RenderTarget2D(
 G.GameEngine.GraphicsDevice,
    G.VduSize.X,
    G.VduSize.Y,
    false,
    G.GameEngine.GraphicsDevice.PresentationParameters.BackBufferFormat,
    G.GameEngine.GraphicsDevice.PresentationParameters.DepthStencilFormat);
            Ready = true;
        }
        public void SetupComponents()
        {
            // The Director is not kept in a field; the rest of this screen reaches it through
            // G.GameDirector.
            new Director("Director", this);
            m_Hud = new Hud(this);
            m_UserInput = new GamingInput(this);
        }

        public override void Update()
        {
            // Player input is ignored while the nuke freezes action, but the director and HUD keep
            // updating.
            if (!G.GameDirector.Nuke.FreezeAction) { UserInput.Update(); }
            m_Hud.ClearOnScreenLootIndicators();
            G.GameDirector.Update();
            Hud.Update();
        }

        private void ClearGroundStains()
        {
            // The flag is reset first so each request clears the targets once.
            G.ClearGroundStainRenderTargets = false;

            // Clear A
            G.GameEngine.GraphicsDevice.SetRenderTarget(G.GroundStainRenderTarget_A);
            G.GameEngine.GraphicsDevice.Clear(Color.Transparent);
            // Clear B
            G.GameEngine.GraphicsDevice.SetRenderTarget(G.GroundStainRenderTarget_B);
            G.GameEngine.GraphicsDevice.Clear(Color.Transparent);

            // Switching back to the back buffer makes later drawing this frame reach the screen
            // instead of target B.
            G.GameEngine.GraphicsDevice.SetRenderTarget(null);
        }

        private void DrawBlankScreen()
        {
            G.GameEngine.GraphicsDevice.Clear(Color.Black);
        }


        public override void Draw()
        {
            if (G.GameDirector.EndMap)
            {
                DrawBlankScreen();
            }
            else
            {
                if (G.ClearGroundStainRenderTargets) { ClearGroundStains(); }
                // Runs outside any SpriteBatch Begin/End pair, before the scene, in both draw
                // paths.
                G.GameDirector.DrawGroundStainsToBuffer();
                if (G.GameDirector.Nuke.IsAlive) 
                { 
                    // RENDER TO TEXTURE
                    DrawWithNukeShader(); 
                }
                else
                {
                    G.SpriteBatch.Begin();
                    G.GameDirector.Draw();
                    m_Hud.Draw();
                    DrawFadeIn();
                    DrawFadeOut();
                    G.SpriteBatch.End();
                }
            }
        }

        private void DrawFadeIn()
        {
            if (G.GameDirector.SurvivedFadeInAlpha > 0) { DrawSurvivedMessage(); }
            if (G.GameDirector.CampFadeInAlpha <= 0) { return; }
            // The alpha goes into all four channels because SpriteBatch's default blending expects
            // premultiplied colour, giving white at that opacity; 128 is a half-strength white
            // wash. The byte cast assumes values from 0 to 255.
            byte alpha = (byte)G.GameDirector.CampFadeInAlpha;
            G.Draw((short)G.TextureSheet.WHITE_PIXEL, new Rectangle(0, 0, G.VduSize.X, G.VduSize.Y), new Color(alpha, alpha, alpha, alpha));
        }

        private void DrawSurvivedMessage()
        {
            byte alpha = (byte)G.GameDirector.SurvivedFadeInAlpha;
            G.DrawString(G.Fonts.mir_custom_100_r, 
                "Survived", 
                new Vector2(G.VduSize.X/2, 
                    G.VduSize.Y/2), 
                new Color(alpha, alpha, alpha, alpha), 
                (int)G.Justification.Center);
        }

        private void DrawFadeOut()
        {
            if (G.GameDirector.CampFadeOutAlpha <= 0) { return; }
            byte alpha = (byte)G.GameDirector.CampFadeOutAlpha;
            G.Draw((short)G.TextureSheet.WHITE_PIXEL, new Rectangle(0, 0, G.VduSize.X, G.VduSize.Y), new Color(alpha, alpha, alpha, alpha));
        }

        /// <summary>
        /// Fade overlays and the survived message are not drawn on this path.
        /// </summary>
        private void DrawWithNukeShader()
        {
            // 1. RENDER TO OFFSCREEN TARGET
            G.GameEngine.GraphicsDevice.SetRenderTarget(ShaderRenderTarget);
            // The offscreen target is cleared to black, as the back buffer is in the normal path.
            G.GameEngine.GraphicsDevice.Clear(Color.Black);
            G.SpriteBatch.Begin();
            G.GameDirector.Draw();
            m_Hud.Draw();
            G.SpriteBatch.End();

            // 2. RENDER TO BACK BUFFER TO APPLY SHADER
            G.GameEngine.GraphicsDevice.SetRenderTarget(null);
            G.GameEngine.GraphicsDevice.Clear(Color.Black);

            Texture2D scene = ShaderRenderTarget;

            G.Effect_Nuke.Parameters["ExtraR"].SetValue(G.GameDirector.Nuke.ExtraR);
            G.Effect_Nuke.Parameters["ExtraG"].SetValue(G.GameDirector.Nuke.ExtraG);
            G.Effect_Nuke.Parameters["ExtraB"].SetValue(G.GameDirector.Nuke.ExtraB);

           // The tint parameters are set before the quad is drawn so the shader uses the nuke's
           // current colour values.
           DrawFullscreenQuad(scene, G.VduSize.X, G.VduSize.Y, G.Effect_Nuke);
        }


        void DrawFullscreenQuad(Texture2D texture, int width, int height, Effect effect)
        {
            // Opaque blending replaces the back buffer outright, and only the technique's first
            // pass is applied.
            G.SpriteBatch.Begin(SpriteSortMode.Deferred, BlendState.Opaque, null, null, null, effect);
            EffectPass pass = effect.CurrentTechnique.Passes[0];
            pass.Apply();
            G.SpriteBatch.Draw(texture, new Rectangle(0, 0, width, height), Color.White);
            G.SpriteBatch.End();
        }
    }
}

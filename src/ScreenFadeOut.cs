/*
 * Fades the screen to black: each update adds FadeSpeed to an alpha value, Draw stretches a
 * black-tinted pixel over the whole screen at that alpha, and at 255 the screen pops itself off
 * the stack. Screens below keep drawing but are not updated while it is on top.
 */
#region Using Statements
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

#endregion

namespace SnowSurvival 
{   
    class ScreenFadeOut: ScreenMenuBase 
    {        
        private float FadeAlpha;
        private float FadeSpeed = 1.0f;

        public ScreenFadeOut(G.GAMESCREEN Name, bool checkForNewPlayers) : base(Name, checkForNewPlayers)        
        {

            BlockScreenBelowDraw = false;
            BlockScreenBelowUpdate = true;
            m_SpriteBatch = G.SpriteBatch;

        }

        public override void Update()
        {
            base.Update();
            // At the default speed of 1 the fade lasts 255 updates; at a speed of 5 it lasts 51.
            FadeAlpha += FadeSpeed;
            if (FadeAlpha >= 255)
            {
                G.GameEngine.PopGameScreen(G.GAMESCREEN.FADE_OUT);
                FadeAlpha = 0;

            }

        }

        public void Setup(float fadeSpeed)
        {
            FadeAlpha = 0;
            FadeSpeed = fadeSpeed;
        }
      
        public override void AfterPushSetup(object inputObject)
        {            
            FadeAlpha = 0;
            // A non-null inputObject must be a boxed int, or the unboxing cast throws.
            if (inputObject == null ) FadeSpeed = 1.0f;
            else FadeSpeed = (int)inputObject;       

        }

        public override void Draw()
        {

            m_SpriteBatch.Begin();
            Rectangle pos = new Rectangle(0, 0, G.VduSize.X, G.VduSize.Y);
            m_SpriteBatch.Draw(G.TextureSheets[(short)G.TextureSheet.WHITE_PIXEL].GetTexture(), pos, null, new Color(0, 0, 0, (int)FadeAlpha));
            m_SpriteBatch.End();

        
        }    
        

    }

}

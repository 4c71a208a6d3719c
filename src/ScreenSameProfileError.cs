/*
 * Shows a dimmed signed-out message for a fixed number of updates, then requests a game restart
 * and pops itself. It reads no input, so the timer is the only way out.
 */
using System.Linq;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

namespace SnowSurvival
{
    public class ScreenSameProfileError : ScreenMenuBase
    {
        /// <summary>
        /// AfterPushSetup overwrites this with 240 on each push, so 180 applies only if Update runs
        /// before any push setup.
        /// </summary>
        private int PopTimer = 180;

        public ScreenSameProfileError(G.GAMESCREEN Name, bool checkForNewPlayers)
            : base(Name, checkForNewPlayers)
        {
            BlockScreenBelowDraw = false;
            BlockScreenBelowUpdate = true;
            m_SpriteBatch = G.SpriteBatch;
        }

        public override void Update()
        {
            base.Update();

            // Counts down once per update. 240 updates after a push it reaches 0, sets RestartGame
            // and pops the screen.
            PopTimer--;
            if (PopTimer <= 0)
            {
                G.MainGameInstance.RestartGame = true;
                G.GameEngine.PopGameScreen(G.GAMESCREEN.SAME_PROFILE_ERROR);
            }
        }

        public override void AfterPushSetup(object inputObject)
        {
            PopTimer = 240;
        }

        public override void Draw()
        {
            m_SpriteBatch.Begin();

            Color opacity = Color.Black;
            // A lighter dim than a full black fill, drawn across the whole 1280 by 720 area under
            // the message.
            opacity.A = 125;
            m_SpriteBatch.Draw(G.TextureSheets[(short)G.TextureSheet.WHITE_PIXEL].GetTexture(), new Rectangle(0, 0, 1280, 720), null, opacity);
            G.DrawString(G.Fonts.mir_custom_70_b, "Signed out from previous controller", new Vector2(640, 320), Color.White, (int)G.Justification.Center);

            m_SpriteBatch.End();
        }
    }
}

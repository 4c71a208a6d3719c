/*
 * Shows a translucent "Controller Disconnected" notice over the screen below and removes itself
 * after a fixed number of updates. The screen below keeps drawing but stops updating, so it is
 * frozen while the notice is shown.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.GamerServices;

namespace SnowSurvival
{
    public class ScreenControllerDisconnected : ScreenMenuBase
    {
        /// <summary>
        /// The count of Updates before the screen pops itself. AfterPushSetup restores it on every
        /// push, so each showing lasts the full 180 updates.
        /// </summary>
        private int PopTimer = 180;

        public ScreenControllerDisconnected(G.GAMESCREEN Name, bool checkForNewPlayers)
            : base(Name, checkForNewPlayers)
        {
            BlockScreenBelowDraw = false;
            BlockScreenBelowUpdate = true;
            m_SpriteBatch = G.SpriteBatch;
        }

        public override void AfterPushSetup(Object inputObject)
        {
            PopTimer = 180;
        }

        public override void Update()
        {
            base.Update();
            PopTimer--;
            if (PopTimer <= 0)
            {
                G.GameEngine.PopGameScreen(G.GAMESCREEN.CONTROLLER_DISCONNECTED);
            }
        }

        public override void Draw()
        {
            m_SpriteBatch.Begin();

            Color c = Color.Black;
            // An alpha of 150 over a black fill darkens the visible screen below without hiding
            // it.
            c.A = 150;
            m_SpriteBatch.Draw(G.TextureSheets[(short)G.TextureSheet.BLACKSCREEN].GetTexture(),
							   new Rectangle(0, 0, 1280, 720), null, c);

            G.DrawString(G.Fonts.mir_custom_70_b,
                "Controller Disconnected",
                new Vector2(640, 320),
                Color.White, (int)G.Justification.Center);

            m_SpriteBatch.End();
        }
    }
}

/*
 * Shows a dimmed overlay with an account-required message. It closes itself after 150 updates, or
 * at once when any face, Start or Back button is pressed. While it is up, screens beneath it are
 * not updated.
 */
using System;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

namespace SnowSurvival
{
    public class ScreenLiveRequired : ScreenMenuBase
    {
        private int TimeOutCounter = 0;

        public ScreenLiveRequired(G.GAMESCREEN Name, bool checkForNewPlayers)
            : base(Name, checkForNewPlayers)
        {
            UserInput = new InputMenu(this);
            BlockScreenBelowUpdate = true;
            BlockScreenBelowDraw = false;
            m_SpriteBatch = G.SpriteBatch;
        }

        public override void Update()
        {
            base.Update();

            UserInput.Update();
            // Input is handled before the counter step. A press sets the counter to 1200, and the
            // check below then pops the screen in this same update, since 1201 is at least 150.
            CarryOutAction(UserInput.Action, false);

            // With no input, 150 updates pass before the pop. The counter is zeroed on the way
            // out.
            TimeOutCounter++;
            if (TimeOutCounter >= 150)
            {
                TimeOutCounter = 0;
                G.GameEngine.PopGameScreen(G.GAMESCREEN.LIVE_REQUIRED);
            }
        }

        public override void CarryOutAction(int action, bool confirmedAction)
        {
            switch (action)
            {
                case (int)G.MenuActions.XButton:
                case (int)G.MenuActions.YButton:
                case (int)G.MenuActions.BButton:
                case (int)G.MenuActions.AButton:
                case (int)G.MenuActions.StartButton:
                case (int)G.MenuActions.BackButton:
                    TimeOutCounter = 20 * 60;
                    break;
            }
        }

        public override void AfterPushSetup(object inputObject)
        {
            // Cleared on each push so a reopened screen gets its full time.
            TimeOutCounter = 0;
            base.AfterPushSetup(inputObject);
        }

        public override void Draw()
        {
            m_SpriteBatch.Begin();

            // Black with alpha 190 over the whole 1280 by 720 area dims whatever lies underneath
            // before the message is drawn.
            Color opacity = Color.Black;
            opacity.A = 190;
            m_SpriteBatch.Draw(G.TextureSheets[(short)G.TextureSheet.WHITE_PIXEL].GetTexture(), new Rectangle(0, 0, 1280, 720), null, opacity);
            G.DrawString(G.Fonts.mir_custom_70_b, "LIVE Account Required", new Vector2(640, 345), Color.White, (int)G.Justification.Center);

            m_SpriteBatch.End();
        }
    }
}

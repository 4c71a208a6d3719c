/*
 * Shows "You Died" over the screen below for a fixed number of updates, or until any of the listed
 * buttons is pressed. On timeout, this screen pops itself and then tells the game director. The
 * screen below keeps updating and drawing the whole time.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.GamerServices;

namespace SnowSurvival
{
    public class ScreenDeath : ScreenMenuBase
    {
        private int PopTimer = 300;
        /// <summary>
        /// Set from the push argument: -1 for null, otherwise the argument cast to int. Any non-int
        /// argument throws on the unboxing cast.
        /// </summary>
        private int MapToSet = -1;

        public ScreenDeath(G.GAMESCREEN Name, bool checkForNewPlayers)
            : base(Name, checkForNewPlayers)
        {
            BlockScreenBelowDraw = false;
            BlockScreenBelowUpdate = false;
            // Drawn over the screen below, which stays visible.
            BackgroundImage = (short)G.TextureSheet.AWARD_BORDER;

            this.UserInput = new InputMenu(this);
            m_SpriteBatch = G.SpriteBatch;

            // An empty option list, so there is nothing to select. Input is only used to skip the
            // wait.
            MenuOptions = new string[0];
            CurrentSelection = 0;
        }

        public override void Update()
        {
            base.Update();
            // The timer is checked before input, so a skip pressed on this tick takes effect on
            // the next Update.
            PopTimer--;
            if (PopTimer <= 0)
            {
                G.GameEngine.PopGameScreen(G.GAMESCREEN.DEATH);
                // Called after the pop, so the director runs its follow-up once this screen is off
                // the stack.
                G.GameDirector.DeathScreenPopped();
                return;
            }
            UserInput.Update();
            CarryOutAction(UserInput.Action, false);
        }

        public override void AfterPushSetup(Object inputObject)
        {
            if (inputObject == null)
            {
                MapToSet = -1;
            }
            else
            {
                MapToSet = (int)inputObject;
            }
            PopTimer = 300;
        }

        public override void CarryOutAction(int action, bool confirmedAction)
        {
            switch (action)
            {
                case (int)G.MenuActions.DPadLeft:
                case (int)G.MenuActions.DPadRight:
                case (int)G.MenuActions.AButton:
                case (int)G.MenuActions.StartButton:
                case (int)G.MenuActions.BButton:
                case (int)G.MenuActions.BackButton:
                    // Any of these buttons sets the timer to 0, so the next Update pops the
                    // screen. The confirmedAction argument is ignored.
                    PopTimer = 0;
                    break;
            }
        }

        public override void Draw()
        {
            m_SpriteBatch.Begin();
            DrawBackground();
            G.DrawString(G.Fonts.mir_custom_70_b, "You Died", new Vector2(640, 345), Color.White, (int)G.Justification.Center);
            m_SpriteBatch.End();
        }
    }
}

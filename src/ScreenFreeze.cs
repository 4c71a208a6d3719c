/*
 * A pause screen that stops screens beneath it from updating but still lets them draw. Pressing B
 * pops it off the screen stack.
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
    public class ScreenFreeze : ScreenMenuBase
    {
        public ScreenFreeze(G.GAMESCREEN Name, bool checkForNewPlayers) : base(Name, checkForNewPlayers)
        {
            MenuPosition = new Vector2(200, 600);
            MenuPositionItemGap = new Vector2(200, 0);
            UserInput = new InputMenu(this);
            BlockScreenBelowDraw = false;
            BlockScreenBelowUpdate = true;

            m_SpriteBatch = G.SpriteBatch;
         }

        public override void Update()
        {
            base.Update();
            UserInput.Update();
            // Actions are passed as unconfirmed; only the B button does anything.
            CarryOutAction(UserInput.Action, false);
        }

        public override void CarryOutAction(int action, bool confirmedAction)
        {
            switch (action)
            {
                case (int)G.MenuActions.BButton:
                    G.GameEngine.PopGameScreen(G.GAMESCREEN.FREEZE);
                    break;
            }
        }
 
    }
}

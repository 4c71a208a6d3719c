/*
 * A modal menu shown when no save device was chosen, offering to pick a device again or to
 * continue without saving. It acts either for one player, held in PlayerWaitingOn by
 * AfterPushSetup, or for the game as a whole when that field is null, and both menu choices branch
 * on it. Update reads input every tick and passes the resulting action to CarryOutAction, which
 * moves the highlight with the D-pad and acts on the A button. Both choices pop this screen before
 * they act, so a new prompt raised by them can be pushed on top cleanly.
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
    public class ScreenNoStorageOption : ScreenMenuBase
    {
        /// <summary>
        /// Null means the prompt is for game-wide storage rather than for one player; only
        /// AfterPushSetup sets it.
        /// </summary>
        public GamePlayer PlayerWaitingOn;

        #region Initialization and Overrides
        public ScreenNoStorageOption(G.GAMESCREEN Name, bool checkForNewPlayers)
            : base(Name, checkForNewPlayers)
        {
            #region Screen Specific Variables and Overrides

            // Draw overwrites both layout values with (640, 380) and a 32-pixel gap on every
            // frame, so these are replaced from the first draw on.
            MenuPosition = new Vector2(560f, 400f);
            MenuPositionItemGap = new Vector2(0f, 50f);

            UserInput = new InputMenu(this);

            m_SpriteBatch = G.SpriteBatch;

            // The order matters: the indices 0 and 1 are the CurrentSelection cases handled for
            // the A button in CarryOutAction.
            MenuOptions = new string[2];
            MenuOptions[0] = "Select Storage Device";
            MenuOptions[1] = "Continue without saving";

            #endregion
        }

        public override void Update()
        {
            base.Update();
            UserInput.Update();
            CarryOutAction(UserInput.Action, false);
        }

        /// <summary>
        /// A null input stays null and selects the game-wide path; any object that is not a
        /// GamePlayer makes this cast throw.
        /// </summary>
        public override void AfterPushSetup(Object inputObject)
        {
            PlayerWaitingOn = (GamePlayer)inputObject;
        }

        public override void CarryOutAction(int action, bool confirmedAction)
        {
            switch (action)
            {
                #region Pausable Actions
                case (int)G.MenuActions.DPadUp:
                    // The selection clamps rather than wraps: pressing up on option 0 leaves it at
                    // 0.
                    CurrentSelection -= 1;
                    if (CurrentSelection < 0)
                    {
                        CurrentSelection = 0;
                    }
                    break;

                case (int)G.MenuActions.DPadDown:
                    CurrentSelection += 1;
                    // With two options the highest index is 1, so pressing down on option 1 leaves
                    // it at 1.
                    if (CurrentSelection > (MenuOptions.Length - 1))
                    {
                        CurrentSelection = (MenuOptions.Length - 1);
                    }
                    break;
                

                case (int)G.MenuActions.AButton:
                    switch (CurrentSelection)
                    {
                        case 0:
                            // The selection is reset to 0 so the next showing of this screen
                            // starts on the first option.
                            G.GameEngine.PopGameScreen(G.GAMESCREEN.USE_NO_STORAGE_OPTION);
                            CurrentSelection = 0;
                            if (PlayerWaitingOn != null)
                            {
                                // Any exception from GetStorage is swallowed; this screen has
                                // already been popped by then.
                                try
                                {
                                    PlayerWaitingOn.GetStorage();
                                }
                                catch { }
                            }
                            else
                            {
                                G.GameEngine.CheckGeneralStorageOk();
                            }
                            break;

                        case 1:
                            G.GameEngine.PopGameScreen(G.GAMESCREEN.USE_NO_STORAGE_OPTION);
                            CurrentSelection = 0;
                            if (PlayerWaitingOn != null)
                            {
                                // Only this player opts out; the game-wide path goes through
                                // DontUseStorage instead.
                                PlayerWaitingOn.StoragePreference = 0;
                            }
                            else
                            {
                                G.GameEngine.DontUseStorage();
                            }
                            break;
                    }
                    break;

                #endregion
            }
        }
        #endregion           

        public override void Draw()
        {
            m_SpriteBatch.Begin();

            DrawBackground();
            // The border is centred by its texture sheet and nudged 5 pixels to the right.
            m_SpriteBatch.Draw(G.TextureSheets[(short)G.TextureSheet.AWARD_BORDER].GetTexture(), Utilities.CenterPosition(G.TextureSheet.AWARD_BORDER) + new Vector2(5f, 0f), null, Color.White);
      
            // The title and message are centred on x = 640, the middle of a 1280-pixel-wide
            // screen.
            G.DrawString(G.Fonts.mir_custom_70_b, "WARNING!", new Vector2(640f, 244f), Color.White, (int)G.Justification.Center);
            G.DrawString(G.Fonts.mir_custom_60_r, "Save device not found,\nstats and high scores\nwill not be saved.", new Vector2(640f, 280f), Color.White, (int)G.Justification.Center);

            G.DrawString(G.Fonts.mir_custom_50_r, "Confirm", new Vector2(760f, 462f), Color.White, (int)G.Justification.Right);
            // Button sprite 1 of the sheet is drawn about its own centre at (780, 470) at 35%
            // scale, just right of the right-justified "Confirm" label ending at x = 760.
            m_SpriteBatch.Draw(G.TextureSheets[(short)G.TextureSheet.HUD_WEAPON_BTN0].GetTexture(), new Vector2(780f, 470f), 
                G.TextureSheets[(short)G.TextureSheet.HUD_WEAPON_BTN0].GetSprite(1), Color.White, 0f, 
                G.TextureSheets[(short)G.TextureSheet.HUD_WEAPON_BTN0].GetSpriteCenter(1), 0.35f, SpriteEffects.None, 0f);

            // The menu layout is set on every frame before DrawOptions uses it.
            MenuPosition = new Vector2(640f, 380f);
            MenuPositionItemGap = new Vector2(0f, 32f);            
            DrawOptions();

            m_SpriteBatch.End();
        }
    }
}

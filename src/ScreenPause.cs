/*
 * Runs the in-game pause menu with Resume, Controls, Options, Restart and Exit, drawn over a
 * bordered panel with A/B button prompts. Being pushed pauses the Sound category and clears
 * controller vibration; leaving through Resume or a back button resumes that category. Update
 * skips input while the system Guide is visible, otherwise forwards the menu action with
 * confirmedAction false. Restart and Exit therefore only push a confirmation screen at first, and
 * perform the game-over or end-game call when that screen replays the action with confirmedAction
 * true.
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
    //A pause screen is a descendent of a menu screen.
    public class ScreenPause : ScreenMenuBase
    {
        public ScreenPause(G.GAMESCREEN Name, bool checkForNewPlayers)
            : base(Name, checkForNewPlayers)
        {
            //First, do what would normally be done by a descendent:
            MenuPosition = new Vector2(563, 250);
            MenuPositionItemGap = new Vector2(0, 30);
            BlockScreenBelowDraw = false;
            BackgroundImage = 93;

            //Next, set up stuff that is unique to this descendent:
            UserInput = new InputMenu(this);
            m_SpriteBatch = G.SpriteBatch;
            MenuOptions = new string[5];
            MenuOptions[0] = "Resume Game";
            MenuOptions[1] = "Controls";
            MenuOptions[2] = "Options";
            MenuOptions[3] = "Restart";
            MenuOptions[4] = "Exit Game";
            CurrentSelection = 0; //So the startup select item is 'continue game'
        }

        public override void Update()
        {
            base.Update();

            // If reading Guide.IsVisible throws, the exception is swallowed and input handling
            // carries on as if the Guide were hidden.
            try
            {
                if (Guide.IsVisible)
                {
                    return;
                }
            }
            catch
            {
            }

            UserInput.Update();
            // Passing false here is what makes Restart and Exit ask first; the real work only
            // happens when the confirmation screen calls back with true.
            CarryOutAction(UserInput.Action, false);
        }

        public override void AfterPushSetup(object inputObject)
        {
            CurrentSelection = 0; //To make sure a player returning from options etc. is on the 1st option
            // Vibration is cleared and the Sound category is paused on every push; the Resume
            // option and the back buttons call ResumeCat to undo the pause.
            G.GameEngine.ClearAllControllerVibrations();
            G.SoundMgr.PauseCat((int)G.SoundCat.Sound);
        }

        public override void CarryOutAction(int action, bool confirmedAction)
        {
            switch (action)
            {
                // Y and the left trigger do nothing on this menu.
                case (int)G.MenuActions.YButton:
                case (int)G.MenuActions.LeftTrigger:
                    {
                        break;
                    }

                case (int)G.MenuActions.AButton:
                    {
                        // The select sound plays on every A press, including the one replayed by
                        // the confirmation screen.
                        G.SoundMgr.Play((int)G.Sound.ui_select);
                        switch (CurrentSelection)
                        {
                            case 0:
                                {
                                    CurrentSelection = 4;
                                    G.GameEngine.PopGameScreen(G.GAMESCREEN.PAUSE);
                                    // Resume pops the pause menu and resumes the Sound category
                                    // that AfterPushSetup paused.
                                    G.SoundMgr.ResumeCat((int)G.SoundCat.Sound);
                                    break;
                                }

                            case 1:
                                {
                                    G.GameEngine.PushMenuScreen(G.GAMESCREEN.CONTROLS, null);
                                    break;
                                }

                            case 2:
                                {
                                    G.GameEngine.PushMenuScreen(G.GAMESCREEN.OPTIONS, null);
                                    break;
                                }

                            // Restart first pushes a confirmation carrying this screen's Name and
                            // the A-button action; ScreenConfirmation, once confirmed, calls
                            // CarryOutAction on its parent with true, which dispatches on
                            // CurrentSelection again and, on this option, pops the pause menu and
                            // calls GameOver(true).
                            case 3:
                                {
                                    //if confirmed, set the game to quit, pop this menu off screen, and return to menu:
                                    if (confirmedAction)
                                    {
                                        G.GameEngine.PopGameScreen(G.GAMESCREEN.PAUSE);
                                        G.GameDirector.GameOver(true);
                                        //else set up a generic action confirmation screen with the action for returning:
                                    }
                                    else
                                    {
                                        G.GameEngine.PushConfirmationMenuScreen(Name, action);
                                    }
                                    break;
                                }

                            // Exit follows the same confirm-then-replay pattern but calls EndGame;
                            // like Restart, this path does not call ResumeCat here.
                            case 4:
                                {
                                    //if confirmed, set the game to quit, go to main menu, stop the game
                                    if (confirmedAction)
                                    {
                                        G.GameEngine.PopGameScreen(G.GAMESCREEN.PAUSE);
                                        G.GameDirector.EndGame();
                                        //else set up a generic action confirmation screen
                                    }
                                    else
                                    {
                                        G.GameEngine.PushConfirmationMenuScreen(Name, action);
                                    }
                                    break;
                                }
                        }
                        break;
                    }

                case (int)G.MenuActions.RightTrigger:
                case (int)G.MenuActions.BButton:
                // Right trigger, B and Start all close the menu, resume the Sound category and
                // force a full garbage collection; the Resume option closes without forcing one.
                case (int)G.MenuActions.StartButton:
                    {
                        //make sure we start at the right place the next time the game is paused:
                        CurrentSelection = 0;
                        
                        G.GameEngine.PopGameScreen(G.GAMESCREEN.PAUSE);
                        G.SoundMgr.ResumeCat((int)G.SoundCat.Sound);
                        GC.Collect();
                        break;
                    }

                // Down wraps around: from Exit (4) the value 5 exceeds Length - 1 and becomes 0.
                case (int)G.MenuActions.DPadDown:
                    {
                        CurrentSelection += 1;
                        if (CurrentSelection > MenuOptions.Length - 1)
                        {
                            CurrentSelection = 0;
                        }
                        break;
                    }

                // Up wraps the other way: from Resume (0) the value -1 becomes Length - 1, which
                // is 4.
                case (int)G.MenuActions.DPadUp:
                    {
                        CurrentSelection -= 1;
                        if (CurrentSelection < 0)
                        {
                            CurrentSelection = MenuOptions.Length - 1;
                        }
                        break;
                    }
            }
        }

        public override void Draw()
        {
            m_SpriteBatch.Begin();

            // MenuPosition is overwritten on every draw before DrawOptions, so the options are
            // laid out from (636, 270) rather than the constructor's (563, 250).
            MenuPosition = new Vector2(636, 270);
            m_SpriteBatch.Draw(G.TextureSheets[(int)G.TextureSheet.AWARD_BORDER].GetTexture(), Utilities.CenterPosition(G.TextureSheet.AWARD_BORDER), null, Color.White);
            DrawOptions();

            // Prompt offsets are relative to MenuPosition: with (636, 270), "Select" starts at
            // (618, 461), the A icon is centred at (691, 470), "Back" at (718, 461) and the B icon
            // at (776, 470); text sits 9 pixels above the icon centres.
            int x_pos = -16;
            int y_pos = 200;


            G.DrawString(G.Fonts.mir_custom_50_r, "Select", MenuPosition + new Vector2(x_pos - 2, y_pos - 9), Color.White);
            G.DrawString(G.Fonts.mir_custom_50_r, "Back", MenuPosition + new Vector2(x_pos + 98, y_pos - 9), Color.White);
            // Each button icon is a sprite cut from the HUD sheet, rotated about its own centre
            // with no rotation and scaled to 0.3, so the offsets above are the icon centres.
            m_SpriteBatch.Draw(G.TextureSheets[(int)G.TextureSheet.HUD_WEAPON_BTN0].GetTexture(), MenuPosition + new Vector2(x_pos + 71, y_pos), G.TextureSheets[(int)G.TextureSheet.HUD_WEAPON_BTN0].GetSprite((int)G.BUTTONSECTION.A), Color.White, 0, G.TextureSheets[(int)G.TextureSheet.HUD_WEAPON_BTN0].GetSpriteCenter((int)G.BUTTONSECTION.A), 0.3f, SpriteEffects.None, 0);
            m_SpriteBatch.Draw(G.TextureSheets[(int)G.TextureSheet.HUD_WEAPON_BTN0].GetTexture(), MenuPosition + new Vector2(x_pos + 156, y_pos), G.TextureSheets[(int)G.TextureSheet.HUD_WEAPON_BTN0].GetSprite((int)G.BUTTONSECTION.B), Color.White, 0, G.TextureSheets[(int)G.TextureSheet.HUD_WEAPON_BTN0].GetSpriteCenter((int)G.BUTTONSECTION.B), 0.3f, SpriteEffects.None, 0);
            m_SpriteBatch.End();
        }
    }
}

/*
 * Shows a yes/no dialog with Confirm and Cancel options over a darkened screen, and sends a
 * confirmed choice back to the screen that asked for it. SetParentScreen records which screen to
 * answer and which action code to replay. Update reads menu input each frame and hands it to
 * CarryOutAction. Confirm pops this screen, finds the parent screen through the game engine and
 * calls the parent's CarryOutAction with the stored action and true. Cancel, B and the right
 * trigger just pop this screen.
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
    public class ScreenConfirmation : ScreenMenuBase
    {
        /// <summary>
        /// Screen id and action code stored by SetParentScreen; on Confirm, the screen with this id
        /// is looked up and handed this action with confirmedAction true.
        /// </summary>
        G.GAMESCREEN ParentScreen;
        int ReturnAction;
        public void SetParentScreen(G.GAMESCREEN parentScreen, int returnAction)
        {
            ParentScreen = parentScreen;
            ReturnAction = returnAction;
        }

        public ScreenConfirmation(G.GAMESCREEN Name, bool checkForNewPlayers)
            : base(Name, checkForNewPlayers)
        {
            //Set up vital stuff:
            MenuPosition = new Vector2(638, 320);
            MenuPositionItemGap = new Vector2(0, 32);
            BlockScreenBelowDraw = false;
            UserInput = new InputMenu(this);
            m_SpriteBatch = G.SpriteBatch;
            MenuOptions = new string[2];
            MenuOptions[0] = "Confirm";
            MenuOptions[1] = "Cancel";

            //Next set up stuff that is specfic to this kind of screen:
            BlockScreenBelowDraw = false;
            // Cancel (index 1) is preselected here and again in AfterPushSetup on every push, so a
            // stray A press backs out rather than confirming.
            CurrentSelection = 1;  //Cancel is safer
        }

        public override void AfterPushSetup(object inputObject)
        {
            CurrentSelection = 1;  //Cancel is safer
        }

        public override void Update()
        {
            base.Update();

            UserInput.Update();
            // The confirmedAction flag passed here is never read by this class's own
            // CarryOutAction.
            CarryOutAction(UserInput.Action, true);
        }

        public override void CarryOutAction(int action, bool confirmedAction)
        {
            switch (action)
            {
                // Y and Start are swallowed, so they neither close the dialog nor change the
                // selection.
                case (int)G.MenuActions.YButton:
                case (int)G.MenuActions.StartButton:
                    {
                        break;
                    }

                case (int)G.MenuActions.AButton:
                    {
                        switch (CurrentSelection)
                        {
                            case (0):
                                {
                                    // The dialog is popped before the parent runs the replayed
                                    // action, so the parent acts with the confirmation already off
                                    // the stack; if no screen is found for ParentScreen, the
                                    // dialog simply closes.
                                    G.GameEngine.PopGameScreen(G.GAMESCREEN.CONFIRMATION);
                                    //Select the 'cancel' option by default:
                                    CurrentSelection = 1;

                                    ScreenMenuBase parentScreen = (ScreenMenuBase)G.GameEngine.GetScreen(ParentScreen);
                                    if (parentScreen == null)
                                    {
                                        break;
                                    }
                                    else
                                    {
                                        parentScreen.CarryOutAction(ReturnAction, true); //back up the stack!
                                        break;
                                    }
                                }

                            case (1):
                                {
                                    //Select the 'cancel' option by default:
                                    CurrentSelection = 1;
                                    G.GameEngine.PopGameScreen(G.GAMESCREEN.CONFIRMATION);
                                    break;
                                }

                            default:
                                {
                                    break;
                                }
                        }
                        break;
                    }

                // Right trigger and B behave exactly like choosing Cancel.
                case (int)G.MenuActions.RightTrigger:
                case (int)G.MenuActions.BButton:
                    {
                        //Select the 'cancel' option by default:
                        CurrentSelection = 1;
                        G.GameEngine.PopGameScreen(G.GAMESCREEN.CONFIRMATION);
                        break;
                    }

                // Moving down clamps rather than wraps: from Cancel (1) the value 2 exceeds Length
                // - 1 and is pulled back to 1.
                case (int)G.MenuActions.DPadDown:
                    {
                        CurrentSelection += 1;
                        //Stop the selection going past the bounds of the max # of items on the current menu screen:
                        if (CurrentSelection > MenuOptions.Length - 1)
                        {
                            CurrentSelection = (MenuOptions.Length - 1);
                        }
                        break;
                    }

                // Moving up clamps at Confirm (0) in the same way.
                case (int)G.MenuActions.DPadUp:
                    {
                        CurrentSelection -= 1;
                        //Stop the selection going past the bounds of the max # of items on the current menu screen:
                        if (CurrentSelection < 0)
                        {
                            CurrentSelection = 0;
                        }
                        break;
                    }
            }
        }


        public override void Draw()
        {
            m_SpriteBatch.Begin();

            // The white-pixel texture stretched to 1280x720 and tinted black with alpha 125 of 255
            // darkens the whole frame behind the dialog.
            Color overlayColor = Color.Black;
            overlayColor.A = 125;
            m_SpriteBatch.Draw(G.TextureSheets[(int)G.TextureSheet.WHITE_PIXEL].GetTexture(), new Rectangle(0, 0, 1280, 720), null, overlayColor);

            // The banner is offset (-130, -23) from MenuPosition, so with the constructor's (638,
            // 320) it lands at (508, 297), under the option text drawn next.
            m_SpriteBatch.Draw(G.TextureSheets[(int)G.TextureSheet.XMLBANNER].GetTexture(), MenuPosition + new Vector2(-130, -23), null, Color.White);
            DrawOptions();


            m_SpriteBatch.End();
        }
    }
}

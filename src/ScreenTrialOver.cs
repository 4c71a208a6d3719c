/*
 * Shown when the trial has run out. It offers to unlock the full game or to quit, and it keeps
 * polling the trial state so that an unlock closes the screen on its own. Update handles menu
 * input first and then the throttled trial check. AfterPushSetup zeroes the counter so the first
 * check happens at once on push, and it starts the music that both exit paths stop.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace SnowSurvival
{
    public class ScreenTrialOver : ScreenMenuBase
    {   
        #region  set up

        public ScreenTrialOver(G.GAMESCREEN Name, bool checkForNewPlayers) :
            base(Name, checkForNewPlayers)
        { 
            // These layout values are overwritten on every Draw.
            MenuPosition = new Vector2(540, 400);
            MenuPositionItemGap = new Vector2(0, 50);

            UserInput = new InputMenu(this);
            BlockScreenBelowDraw = false;
            m_SpriteBatch = G.SpriteBatch;


            MenuOptions = new String[2];
            MenuOptions[0] = "Unlock Full Game";
            MenuOptions[1] = "Quit"; 
        }
        #endregion

        #region Vars

        /// <summary>
        /// Decremented every Update; when it reaches 0 it is set back to 20, so trial state is
        /// queried once every 20 updates.
        /// </summary>
        private int CheckIsTrialCounter; //Counts down so we only check trial mode every x frames

        #endregion

        #region update

        public override void Update()
        {
            base.Update();

            UserInput.Update();
            CarryOutAction(UserInput.Action, false);

            CheckForGameBecomeingUnlocked();
        }

        private void CheckForGameBecomeingUnlocked()
        {
            CheckIsTrialCounter--;
            if (CheckIsTrialCounter <= 0)
            {
                CheckIsTrialCounter = 20; //only check every 20 frames
                // Refreshes InTrialMode before it is read on the next line.
                G.GameEngine.CheckTrialMode();
                if (!G.GameEngine.InTrialMode)
                {
                    // Once unlocked, the screen pops itself, stops its music and lets the engine
                    // check whether to start a network game.
                    G.GameEngine.PopGameScreen(G.GAMESCREEN.TRIAL_OVER);
                    G.SoundMgr.Stop((int)G.Sound.music_final_count); //Stop music.

                    G.GameEngine.CheckForNetworkStart();
                    
                }
            }

        }

        #endregion

        #region user input

        public override void AfterPushSetup(Object inputObject)
        {
            CurrentSelection = 0;
            // A zero counter makes the call below check at once, so a game that is already
            // unlocked closes this screen before it is ever drawn.
            CheckIsTrialCounter = 0;
            CheckForGameBecomeingUnlocked();
            G.SoundMgr.PlayIfNotPlaying((int)G.Sound.music_final_count);
        }


        public override void CarryOutAction(int action, bool confirmedAction)
        {
            switch (action)
            {
                default:
                    break;

                #region confirm

                case (int)G.MenuActions.AButton:
                    switch (CurrentSelection)
                    {
                        default:
                            break;

                        case 0: //Unlock full game
                            // Purchase completion is not handled here; the periodic check in
                            // Update notices when trial mode ends.
                            OpenBuy((int)G.MenuActions.AButton);
                            break;

                        case 1: //Quit
                            G.GameEngine.PopGameScreen(G.GAMESCREEN.TRIAL_OVER);
                            G.SoundMgr.Stop((int)G.Sound.music_final_count); //Stop music.
                            G.GameDirector.EndGame();
                            break;
                    }
                    break;
                #endregion

                case (int)G.MenuActions.DPadDown:
                    // Selection clamps at both ends instead of wrapping, so pressing down on Quit
                    // stays on Quit.
                    CurrentSelection++;
                    if (CurrentSelection > MenuOptions.Length - 1)
                    {
                        CurrentSelection = MenuOptions.Length - 1;
                    }
                    break;

                case (int)G.MenuActions.DPadUp:
                    CurrentSelection--;
                    if (CurrentSelection < 0)
                    {
                        CurrentSelection = 0;
                    }
                    break;
            }
        }
        #endregion

        #region draw

        public override void Draw()
        {
            m_SpriteBatch.Begin();

            int TextXPos = 646;

            G.Draw((int)G.TextureSheet.XMLBANNER, new Vector2(TextXPos, 430), (int)G.Justification.Center, 0, 1);

            G.DrawString(G.Fonts.mir_custom_70_r, "Your trial has expired but the\ncarnage has just begun...", new Vector2(TextXPos, 292), Color.White, (int)G.Justification.Center);

            MenuPosition = new Vector2(TextXPos, 400);
            MenuPositionItemGap = new Vector2(0, 34);
            DrawOptions();
  
            // The OK label and button image sit at fixed offsets from the centre column.
            G.DrawString(G.Fonts.mir_custom_50_r, "OK", new Vector2(TextXPos + 208, 500), Color.White, (int)G.Justification.Left);
            Utilities.DrawButton(m_SpriteBatch, new Vector2(TextXPos + 222, 508), 0.35f, (int)G.Justification.Left); 

            m_SpriteBatch.End();
        }

        #endregion

    }
}

/*
 * Offers up to four monster waves, one per face button, and loads the chosen wave into the current
 * level's spawner before closing. The caller fills the choices with SetupSpawnOptions. Each slot
 * pairs a label in MenuOptions with a wave in WaveOptions under the same index: 0 for Y, 1 for B,
 * 2 for A and 3 for X. A face button and the d-pad direction at the same spot of the button
 * diamond pick the same slot. Start or Back opens the pause menu on top without making a choice.
 */
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;

namespace SnowSurvival
{
    class ScreenSpawnChoice : ScreenMenuBase
    {

        #region set up
        /// <summary>
        /// Empty until SetupSpawnOptions runs, so before then the ContainsKey tests make every
        /// choice do nothing.
        /// </summary>
        private Dictionary<int, MonsterWave> WaveOptions = new Dictionary<int, MonsterWave>();

        public ScreenSpawnChoice
        (
             G.GAMESCREEN Name
            , bool checkForNewPlayers
        )
            :
            base(Name, checkForNewPlayers)
        {
            BlockScreenBelowDraw = false;
            // Screens below keep drawing behind this one but get no updates while the choice is
            // open.
            BlockScreenBelowUpdate = true;
            BackgroundImage = (int)G.TextureSheet.FLOORICE;

            UserInput = new InputMenu(this);
            m_SpriteBatch = G.SpriteBatch;

            // All labels start null, so nothing is drawn until options are set.
            MenuOptions = new String[4];
            MenuOptions[0] = null;
            MenuOptions[1] = null;
            MenuOptions[2] = null;
            MenuOptions[3] = null;

            CurrentSelection = 0;
        }

        /// <summary>
        /// Replaces all four slots at once. A null label hides that slot's text and a null wave
        /// makes its button do nothing, so callers can offer fewer than four choices.
        /// </summary>
        public void SetupSpawnOptions(string y, MonsterWave yWave, string b, MonsterWave bWave, string a, MonsterWave aWave, string x, MonsterWave xWave)
        {
            // A new dictionary is needed on each call because Add throws on a key that already
            // exists.
            WaveOptions = new Dictionary<int, MonsterWave>();
            MenuOptions[0] = y;
            WaveOptions.Add(0, yWave);
            MenuOptions[1] = b;
            WaveOptions.Add(1, bWave);
            MenuOptions[2] = a;
            WaveOptions.Add(2, aWave);
            MenuOptions[3] = x;
            WaveOptions.Add(3, xWave);
        }

        #endregion

        #region update

        public override void Update()
        {
            base.Update();

            UserInput.Update();
            CarryOutAction(UserInput.Action, false);
        }


        #endregion

        #region user input

        public override void CarryOutAction(int action, bool confirmedAction)
        {
            switch (action)
            {

                default:
                    break;

                #region face buttons
                case (int)G.MenuActions.YButton: //Y
                case (int)G.MenuActions.DPadUp:
                    if (WaveOptions.ContainsKey(0))
                    {
                        if (WaveOptions[0] != null)
                        {
                            // The wave is handed to the current level's spawner first, then this
                            // screen removes itself; the other three slots follow the same steps.
                            G.GameDirector.GetCurrentLevelSpawn().LoadSpecifiedWave(WaveOptions[0]);
                            G.GameEngine.PopGameScreen(G.GAMESCREEN.SPAWN_CHOICE);
                        }
                    }
                    break;

                case (int)G.MenuActions.DPadRight: // B
                case (int)G.MenuActions.BButton:
                    if (WaveOptions.ContainsKey(1))
                    {
                        if (WaveOptions[1] != null)
                        {
                            G.GameDirector.GetCurrentLevelSpawn().LoadSpecifiedWave(WaveOptions[1]);
                            G.GameEngine.PopGameScreen(G.GAMESCREEN.SPAWN_CHOICE);
                        }
                    }
                    break;

                case (int)G.MenuActions.DPadDown: // A
                case (int)G.MenuActions.AButton:
                    if (WaveOptions.ContainsKey(2))
                    {
                        if (WaveOptions[2] != null)
                        {
                            G.GameDirector.GetCurrentLevelSpawn().LoadSpecifiedWave(WaveOptions[2]);
                            G.GameEngine.PopGameScreen(G.GAMESCREEN.SPAWN_CHOICE);
                        }
                    }
                    break;

                case (int)G.MenuActions.DPadLeft: // X
                case (int)G.MenuActions.XButton:
                    if (WaveOptions.ContainsKey(3))
                    {
                        if (WaveOptions[3] != null)
                        {
                            G.GameDirector.GetCurrentLevelSpawn().LoadSpecifiedWave(WaveOptions[3]);
                            G.GameEngine.PopGameScreen(G.GAMESCREEN.SPAWN_CHOICE);
                        }
                    }
                    break;
                #endregion face buttons

                #region start

                case (int)G.MenuActions.BackButton:
                case (int)G.MenuActions.StartButton:
                    // Pushes pause without popping, so this screen stays on the stack beneath the
                    // pause screen with its choice still open.
                    G.GameEngine.PushMenuScreen(G.GAMESCREEN.PAUSE, null);
                    break;

                #endregion
            }
        }
        #endregion

        #region draw

        public override void Draw()
        {
            m_SpriteBatch.Begin();
            DrawBackground();
            DrawChoices();
            m_SpriteBatch.End();
        }

        /// <summary>
        /// Fixed pixel positions lay the labels out as a diamond: Y top, B right, A bottom, X left,
        /// each in its button's colour.
        /// </summary>
        private void DrawChoices()
        {
            if (MenuOptions[0] != null)
                m_SpriteBatch.DrawString(G.FontsOld[(int)G.Fonts.Size_18_r], "Y :" + MenuOptions[0], new Vector2(550, 280), Color.Gold);
            if (MenuOptions[1] != null)
                m_SpriteBatch.DrawString(G.FontsOld[(int)G.Fonts.Size_18_r], "B :" + MenuOptions[1], new Vector2(625, 335), Color.Red);
            if (MenuOptions[2] != null)
                m_SpriteBatch.DrawString(G.FontsOld[(int)G.Fonts.Size_18_r], "A :" + MenuOptions[2], new Vector2(600, 440), Color.LightGreen);
            if (MenuOptions[3] != null)
                m_SpriteBatch.DrawString(G.FontsOld[(int)G.Fonts.Size_18_r], "X :" + MenuOptions[3], new Vector2(460, 375), Color.Blue);
        }

        #endregion
    }
}

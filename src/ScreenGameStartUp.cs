/*
 * Title screen shown at start-up. It fades in from black, draws the logo and a prompt, and moves
 * on to the home menu once a signed-in player and a storage choice allow it. Each Update lowers
 * the fade, feeds menu input into CarryOutAction and then checks sign-in and storage itself. The
 * move to HOME can therefore come from a button press or with no input at all.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Storage;

namespace SnowSurvival
{
    public class ScreenGameStartUp : ScreenMenuBase
    {
        /// <summary>
        /// Alpha of the black overlay. It starts at 255 and loses one per update, so the fade lasts
        /// 255 updates.
        /// </summary>
        private byte FadeInAlpha = 255;


        public ScreenGameStartUp(G.GAMESCREEN Name, bool checkForNewPlayers) : base(Name, checkForNewPlayers)
        {
            // Set to true whatever checkForNewPlayers was passed.
            CheckForNewPlayers = true;
            UserInput = new InputMenu(this);
            m_SpriteBatch = G.SpriteBatch;

            BackgroundImage = 83;
            SoundAmbient_Base = 0;
        }

        public override void Update()
        {
            base.Update();

            // The else branch only runs once the value is 0, so the byte never wraps below zero.
            if (FadeInAlpha >= 1)
            {
                FadeInAlpha--;
            }
            else
            {
                FadeInAlpha = 0;
            }

            UserInput.Update();
            CarryOutAction(UserInput.Action, false);

            CheckForValidPlayerAvailable();
        }

        private void CheckForValidPlayerAvailable()
        {
            // Runs on every update. With a signed-in player and storage chosen, it pushes HOME,
            // loads the general data and plays the start sound; otherwise it calls
            // CheckGeneralStorageOk.
            if (G.SignInManager.ActivePlayersCount > 0)
            {
                // Any exception from storage or loading is swallowed, so the screen stays and the
                // check runs again on the next update.
                try
                {
                    // && binds tighter than ||, so USE_STORAGE passes on its own; the second test,
                    // with a connected storage manager, adds nothing to it.
                    if (G.GameEngine.GeneralStoragePreference == (int)G.STORAGEPREF.USE_STORAGE || G.GameEngine.GeneralStoragePreference == (int)G.STORAGEPREF.USE_STORAGE && G.GameEngine.GeneralStorageManager != null && G.GameEngine.GeneralStorageManager.IsDeviceConnected())
                    {
                        G.GameEngine.PushMenuScreen(G.GAMESCREEN.HOME, null);
                        G.GameEngine.LoadGeneralData();
                        G.SoundMgr.Play((int)G.Sound.ui_startgame);
                    }
                    else
                    {
                        G.GameEngine.CheckGeneralStorageOk();
                    }
                }
                catch
                {
                }
            }
        }

        public override void CarryOutAction(int action, bool confirmedAction)
        {
            switch (action)
            {
                case (int)G.MenuActions.StartButton:
                case (int)G.MenuActions.AButton:
                    // Start or A is ignored until someone is signed in and the general storage
                    // choice is made; with storage, CheckForValidPlayerAvailable below then loads
                    // the general data in this same update.
                    if (G.SignInManager.ActivePlayersCount > 0 && G.GameEngine.GeneralStoragePreference != (int)G.STORAGEPREF.UNKNOWN)
                    {
                        G.GameEngine.PushMenuScreen(G.GAMESCREEN.HOME, null);
                    }
                    break;

                default:
                    break;
            }
        }

        public override void Draw()
        {
            m_SpriteBatch.Begin();
            DrawDefaultBackground();

            // The logo is centred on the screen and scaled by the global zoom.
            Vector2 logoPos = new Vector2(G.VduSize.X / 2, G.VduSize.Y / 2);

            m_SpriteBatch.Draw(G.TextureSheets[(short)G.TextureSheet.LOGO].GetTexture(), logoPos, G.TextureSheets[(short)G.TextureSheet.LOGO].GetSprite(0), Color.White, 0.0f, G.TextureSheets[(short)G.TextureSheet.LOGO].GetSpriteCenter(0),
                G.Zoom, SpriteEffects.None, 0);

            // The prompt sits 80 left of centre and 128 above the bottom edge.
            G.DrawString(G.Fonts.mir_custom_70_r, "Press Start", new Vector2(G.VduSize.X / 2-80, G.VduSize.Y-128), Color.White);


            // One white pixel is stretched over the whole screen, tinted black at the fade alpha.
            // It is drawn last so it covers everything.
            if (FadeInAlpha > 0)
            {
                Color c = Color.Black;
                c.A = FadeInAlpha;

                m_SpriteBatch.Draw(G.TextureSheets[(short)G.TextureSheet.WHITE_PIXEL].GetTexture(), new Rectangle(0, 0, G.VduSize.X, G.VduSize.Y), c);
            }
           
            m_SpriteBatch.End();
        }
    }
}

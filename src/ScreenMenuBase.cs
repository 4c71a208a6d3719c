/*
 * Shared base for menu screens. It holds the option list, the selection, input handling, layout
 * and the sprite batch that subclasses assign. Its default Draw paints the background and then
 * lists the options downward from MenuPosition, spaced by MenuPositionItemGap. Update,
 * AfterPushSetup and CarryOutAction are empty hooks for subclasses. Each subclass calls
 * base.Update and feeds UserInput.Action into CarryOutAction.
 */
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.GamerServices;

namespace SnowSurvival
{
    public class ScreenMenuBase : GameScreen
    {
        protected SpriteBatch m_SpriteBatch;

        protected string[] MenuOptions;
        protected int CurrentSelectionChangeSound = (int)G.Sound.ui_navigate;
        /// <summary>
        /// An index into G.TextureSheets. DrawBackground stretches sprite 0 of that sheet over the
        /// whole VduSize area.
        /// </summary>
        protected short BackgroundImage = 83;
        protected Vector2 MenuPosition = Vector2.Zero;
        protected Vector2 MenuPositionItemGap = Vector2.Zero;
        protected Vector2 MenuPositionItemOffset = new Vector2(0.0f, 0.0f);
        private Vector2 MenuItemHighlightImageOffset = new Vector2(-18.0f, -12.0f);
        private int m_CurrentSelection;
        /// <summary>
        /// Setting the same value does nothing. While no player is active the assignment is dropped
        /// entirely. Each real change plays CurrentSelectionChangeSound.
        /// </summary>
        protected int CurrentSelection
        {
            get { return m_CurrentSelection; }
            set
            {
                if (m_CurrentSelection == value)
                {
                    return;
                }
                if (G.SignInManager.ActivePlayersCount <= 0)
                {
                    return;
                }
                m_CurrentSelection = value;
                G.SoundMgr.Play(CurrentSelectionChangeSound);
            }
        }
        protected InputMenu UserInput;
        private int SmokeSprite;

        public ScreenMenuBase(G.GAMESCREEN Name, bool checkForNewPlayers)
            : base(Name)
        {
            this.CheckForNewPlayers = checkForNewPlayers;
        }

        public override void Update()
        {
        }

        public virtual void AfterPushSetup(Object inputObject)
        {
        }

        /// <summary>
        /// Scans pads 0–3 in order and returns the first whose action this tick equals buttonName,
        /// or -1 if none. For example, if pads 1 and 3 both press A, the result is 1.
        /// </summary>
        public int PlayerWhoPressed(int buttonName)
        {
            for (int i = 0; i < 4; i++)
            {
                if (UserInput.SpecificPlayerAction[i] == buttonName)
                {
                    return i;
                }
            }
            return -1;
        }

        protected void DrawBackground()
        {
            m_SpriteBatch.Draw(
                G.TextureSheets[BackgroundImage].GetTexture(),
                new Rectangle(0, 0, G.VduSize.X, G.VduSize.Y),
                G.TextureSheets[BackgroundImage].GetSprite(0),
                Color.White);
        }

        protected void DrawDefaultBackground()
        {
            m_SpriteBatch.Draw(G.TextureSheets[(short)G.TextureSheet.BLACKSCREEN].GetTexture(), new Vector2(0, 0), null, Color.White);
        }
        protected void DrawOptionsBackgrounds()
        {
            if (MenuOptions != null)
            {
				MenuPositionItemOffset.X = 0;
				MenuPositionItemOffset.Y = 0;
            }
        }
        protected virtual void DrawOptions()
        {
            // The offset is reset first so the list starts at MenuPosition on every frame, instead
            // of continuing from the previous frame's last item.
            if (MenuOptions != null)
            {
				MenuPositionItemOffset.X = 0;
				MenuPositionItemOffset.Y = 0;

                for (int i = 0; i < MenuOptions.Length; i++)
                {
                    Color drawColour = Color.White;
                    G.Fonts drawFont = G.Fonts.mir_custom_60_r;
                    if (i == CurrentSelection)
                    {
                        drawColour = G.HighlightTextColour;
                        drawFont = G.Fonts.mir_custom_60_b;
                    }
                    G.DrawString(drawFont, MenuOptions[i], MenuPosition + MenuPositionItemOffset, drawColour, (int)G.Justification.Center);

                    MenuPositionItemOffset += MenuPositionItemGap;
                }
            }
        }

        public override void Draw()
        {
            // Nothing is drawn while MenuOptions is null. Subclasses that override Draw must call
            // Begin and End on the batch themselves.
            if (MenuOptions != null)
            {
                m_SpriteBatch.Begin();
                DrawBackground();
                DrawOptions();
                m_SpriteBatch.End();
            }
        }

        public virtual void CarryOutAction(int action, bool confirmedAction)
        {
        }

        /// <summary>
        /// Returns at once outside trial mode. Otherwise the first active LIVE player whose action
        /// this tick equals buttonToPress gets the marketplace. Non-LIVE pressers met earlier get
        /// the error sound and the LIVE-required screen. A visible Guide ends the search.
        /// </summary>
        protected void OpenBuy(int buttonToPress)
        {
			G.GameEngine.CheckTrialMode();
			if (!G.GameEngine.InTrialMode)
			{
				return;
			}

			try
			{
				GamePlayer player;
				foreach (KeyValuePair<int, GamePlayer> p in G.SignInManager.Players)
				{
					if (p.Value.IsActive && UserInput.SpecificPlayerAction[p.Key] == buttonToPress)
					{
						player = p.Value;
						if (player != null)
						{
							if (player.IsPlayerLIVE)
							{
								if (G.GameEngine.IsGuideVisibleForAnyPlayers())
								{
									break;
								}
								try
								{
									if (Guide.IsVisible == false)
									{
										Guide.ShowMarketplace(player.PlayerIndex);
									}
								}
								catch
								{
								}
								return;
							}
							else
							{
								G.SoundMgr.Play((int)G.Sound.ui_select_error);
								G.GameEngine.PushMenuScreen(G.GAMESCREEN.LIVE_REQUIRED, null);
							}
						}
					}
				}
			}
			catch
			{
			}
        }

    }
}

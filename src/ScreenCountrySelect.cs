/*
 * Lets one signed-in player pick a country from a paged grid drawn over a dimmed background. Each
 * page has 3 columns of 15 countries, filled column by column. HighlightedCountryGridPosition is
 * an offset within the current page, and adding FirstCountryOnPageIndex turns it into a position
 * in G.GameEngine.CountryIndexList, whose entries are keys into CountryDict. Update polls input
 * and routes each action through CarryOutAction to paging, highlight movement or selection, and
 * every move ends in KeepHighlightedCountryInBounds to pull the offset back inside the list. The A
 * button writes the highlighted key to the player's Country, which Draw shows below the grid.
 */
using System;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

namespace SnowSurvival
{
	public class ScreenCountrySelect : ScreenMenuBase
	{
		/// <summary>
		/// Key into G.SignInManager.Players, set from the object passed to AfterPushSetup.
		/// </summary>
		int ActivePlayerNumber;
		/// <summary>
		/// Offset within the current page, 0 to 44, column-major: row = offset % 15, column =
		/// offset / 15.
		/// </summary>
		int HighlightedCountryGridPosition;
		int CurrentPageIndex;

		/// <summary>
		/// Reading this property has a side effect: when the player is no longer signed in, it pops
		/// this screen and returns null, so callers must check for null.
		/// </summary>
		GamePlayer ActivePlayer
		{
			get
			{
				if (G.SignInManager.Players.ContainsKey(ActivePlayerNumber) == true)
				{
					return G.SignInManager.Players[ActivePlayerNumber];
				}
				else
				{
					G.GameEngine.PopGameScreen(G.GAMESCREEN.COUNTRY_SELECT);
					return null;
				}
			}
		}

		/// <summary>
		/// Reads -1 when no player is present, and a set is ignored in that case; the value is
		/// stored narrowed to short.
		/// </summary>
		int SelectedCountry
		{
			get
			{
				if (ActivePlayer != null)
				{
					return ActivePlayer.Country;
				}
				else
				{
					return -1;
				}
			}
			set
			{
				if (ActivePlayer != null)
				{
					ActivePlayer.Country = (short)value;
				}
			}
		}

		short CountriesPerColumn = 15;
		short ColumnsPerPage = 3;

		public ScreenCountrySelect(G.GAMESCREEN Name, bool checkForNewPlayers) : base(Name, checkForNewPlayers)
		{
			this.BackgroundImage = 83;
			this.UserInput = new InputMenu(this);
			this.BlockScreenBelowDraw = false;
			this.m_SpriteBatch = G.SpriteBatch;
		}

		public override void AfterPushSetup(object inputObject)
		{
			// The pushing code must pass a boxed int here, or the cast throws.
			ActivePlayerNumber = (int)inputObject;
			this.HighlightFirstCountry();
		}

		private void HighlightFirstCountry()
		{
			HighlightedCountryGridPosition = 0;
		}

		public override void Update()
		{
			base.Update();
			UserInput.Update();
			// Input is polled first so Action holds this frame's command before it is dispatched.
			this.CarryOutAction(UserInput.Action, false);
		}

		public override void CarryOutAction(int action, bool confirmedAction = false)
		{
			switch (action)
			{
				case (int)G.MenuActions.AButton:
					// select the country
					if (ActivePlayer != null)
					{
						G.SoundMgr.Play((int)G.Sound.ui_select);
						// The highlighted list position is mapped through CountryIndexList, so the
						// player stores a CountryDict key, not a grid position.
						ActivePlayer.Country = (short)G.GameEngine.CountryIndexList[HighlightedCountryIndex];
					}
					break;
				case (int)G.MenuActions.BButton:
				case (int)G.MenuActions.BackButton:
					// finish select, go back
					G.GameEngine.PopGameScreen(G.GAMESCREEN.COUNTRY_SELECT);
					break;
				case (int)G.MenuActions.LeftShoulder:
				case (int)G.MenuActions.LeftTrigger:
					PageLeft();
					break;
				case (int)G.MenuActions.RightShoulder:
				case (int)G.MenuActions.RightTrigger:
					PageRight();
					break;
				case (int)G.MenuActions.DPadRight:
					NavigateHighlightRight();
					break;
				case (int)G.MenuActions.DPadLeft:
					NavigateHighlightLeft();
					break;
				case (int)G.MenuActions.DPadUp:
					NavigateHighlightUp();
					break;
				case (int)G.MenuActions.DPadDown:
					NavigateHighlightDown();
					break;
			}
		}

		private void NavigateHighlightRight()
		{
			G.SoundMgr.Play((int)G.Sound.ui_navigate);
			// Moves one column right, keeping the row, e.g. offset 3 becomes 18.
			HighlightedCountryGridPosition += CountriesPerColumn;
			if (HighlightedCountryGridPosition > CountriesPerPage)
			{
				// Past the third column, the highlight returns to the same row in the first
				// column, e.g. 44 becomes 59, then 59 % 15 = 14.
				HighlightedCountryGridPosition = HighlightedCountryGridPosition % CountriesPerColumn;
			}
			// On a short page the next column may not reach this row, so the highlight also wraps
			// to the first column.
			if (FirstCountryOnPageIndex + HighlightedCountryGridPosition > LastCountryOnPageIndex)
			{
				HighlightedCountryGridPosition = HighlightedCountryGridPosition % CountriesPerColumn;
			}
			KeepHighlightedCountryInBounds();
			G.SoundMgr.Play(CurrentSelectionChangeSound);
		}

		private void NavigateHighlightLeft()
		{
			G.SoundMgr.Play((int)G.Sound.ui_navigate);
			HighlightedCountryGridPosition -= CountriesPerColumn;
			if (HighlightedCountryGridPosition < 0)
			{
				// After a move left from the first column, the highlight steps right one column at
				// a time while that column still has this row. For example, offset 2 becomes -13,
				// then 2, 17 and 32 on a full page, stopping at the last column.
				while (FirstCountryOnPageIndex + (HighlightedCountryGridPosition + CountriesPerColumn) <= LastCountryOnPageIndex)
				{
					HighlightedCountryGridPosition += CountriesPerColumn;
				}
			}
			KeepHighlightedCountryInBounds();
			G.SoundMgr.Play(CurrentSelectionChangeSound);
		}

		private void NavigateHighlightUp()
		{
			G.SoundMgr.Play((int)G.Sound.ui_navigate);
			// Row 0 of a column wraps upward.
			if ((HighlightedCountryGridPosition % CountriesPerColumn) == 0)
			{
				// wrap to bottom of list to next column, or bottom of screen if no next column
				HighlightedCountryGridPosition = (HighlightedCountryGridPosition + (CountriesPerColumn - 1));
				if (FirstCountryOnPageIndex + HighlightedCountryGridPosition >= G.GameEngine.CountryIndexList.Count)
				{
					// When the jump lands past the list end, the highlight goes to the page offset
					// of the very last country.
					HighlightedCountryGridPosition = ((G.GameEngine.CountryIndexList.Count - 1) % CountriesPerPage);
				}
			}
			else
			{
				HighlightedCountryGridPosition--;
			}
			KeepHighlightedCountryInBounds();
			G.SoundMgr.Play(CurrentSelectionChangeSound);
		}

		private void NavigateHighlightDown()
		{
			G.SoundMgr.Play((int)G.Sound.ui_navigate);
			HighlightedCountryGridPosition++;
			// Row 0 after the increment means the highlight left row 14.
			if ((HighlightedCountryGridPosition % CountriesPerColumn) == 0)
			{
				// wrap to top of the same column
				HighlightedCountryGridPosition = (HighlightedCountryGridPosition - CountriesPerColumn);
			}
			if (FirstCountryOnPageIndex + HighlightedCountryGridPosition >= G.GameEngine.CountryIndexList.Count)
			{
				// When the highlight is past the list end it is sent to the top of the last
				// column. For example, on page 0 with 40 countries, last = 39, columnOffset = 9,
				// and the position becomes 39 - 9 = 30.
				int columnOffset = LastCountryOnPageIndex % CountriesPerColumn;
				HighlightedCountryGridPosition = (G.GameEngine.CountryIndexList.Count - 1);
				HighlightedCountryGridPosition -= columnOffset;
			}
			KeepHighlightedCountryInBounds();
			G.SoundMgr.Play(CurrentSelectionChangeSound);
		}

		/// <summary>
		/// Absolute position in CountryIndexList, clamped to the last entry so it can always be
		/// used as an index.
		/// </summary>
		int HighlightedCountryIndex
		{
			get
			{
				int index = FirstCountryOnPageIndex + HighlightedCountryGridPosition;
				if (index >= G.GameEngine.CountryIndexList.Count)
				{
					return (G.GameEngine.CountryIndexList.Count - 1);
				}
				return (index);
			}
		}

		/// <summary>
		/// Called after every move and page change, because a shorter last page can leave the old
		/// offset beyond the list.
		/// </summary>
		private void KeepHighlightedCountryInBounds()
		{
			if (HighlightedCountryGridPosition < 0)
			{
				HighlightedCountryGridPosition = 0;
			}
			else
			{
				if (FirstCountryOnPageIndex + HighlightedCountryGridPosition >= G.GameEngine.CountryIndexList.Count)
				{
					// First tries moving back by the gap to the end of the last column. For
					// example, with 40 countries, last = 39, the gap is 15 - 9 = 6, so offset 44
					// becomes 38.
					int columnOffset = LastCountryOnPageIndex % CountriesPerColumn;
					int colOffsetToEnd = (CountriesPerColumn - columnOffset);
					if (FirstCountryOnPageIndex + (HighlightedCountryGridPosition - colOffsetToEnd) < G.GameEngine.CountryIndexList.Count)
					{
						HighlightedCountryGridPosition = (HighlightedCountryGridPosition - colOffsetToEnd);
					}
					else
					{
						// Otherwise the highlight steps back whole columns, keeping its row, until
						// it is inside the list.
						while (FirstCountryOnPageIndex + HighlightedCountryGridPosition >= G.GameEngine.CountryIndexList.Count)
						{
							HighlightedCountryGridPosition = (HighlightedCountryGridPosition - CountriesPerColumn);
						}
					}
				}
			}
		}

		public override void Draw()
		{
			m_SpriteBatch.Begin();

			DrawShadedBackground();

			G.Draw(209, new Vector2(927, 543));
			G.Draw(210, new Vector2(1000, 543));
			// Page indicator, 1-based, e.g. "2/3", right-aligned at x = 1000.
			G.DrawString(G.Fonts.mir_custom_60_r, (CurrentPageIndex + 1).ToString() + "/" + NumberOfPages.ToString(), (new Vector2(1000, 550)), Color.White, (int)G.Justification.Right);

			// draw the countries
			DrawCountries();

			// draw the current country
			DrawSelectedCountry();

			Utilities.DrawBackPageOption();

			m_SpriteBatch.End();
		}

		private void DrawShadedBackground()
		{
			// Black at alpha 175 of 255 over the whole screen dims what lies underneath.
			Color dimmedEffect = new Color(0, 0, 0, 175);
			G.Draw((short)G.TextureSheet.WHITE_PIXEL, new Rectangle(0, 0, G.VduSize.X, G.VduSize.Y), dimmedEffect);
		}

		private void PageLeft()
		{
			G.SoundMgr.Play((int)G.Sound.ui_select);
			CurrentPageIndex--;
			// Paging wraps in both directions. The highlight offset is kept, so only the bounds
			// check can move it.
			if (CurrentPageIndex < 0)
			{
				CurrentPageIndex = NumberOfPages - 1;
			}
			KeepHighlightedCountryInBounds();
			G.SoundMgr.Play(CurrentSelectionChangeSound);
		}

		private void PageRight()
		{
			G.SoundMgr.Play((int)G.Sound.ui_select);
			CurrentPageIndex++;
			if (CurrentPageIndex >= NumberOfPages)
			{
				CurrentPageIndex = 0;
			}
			KeepHighlightedCountryInBounds();
			G.SoundMgr.Play(CurrentSelectionChangeSound);
		}

		int CountriesPerPage
		{
			get
			{
				return (CountriesPerColumn * ColumnsPerPage);
			}
		}

		/// <summary>
		/// This count comes from CountryDict, while the paging bounds use CountryIndexList. For
		/// example, 100 countries give 100 / 45 = 2.22, rounded up to 3 pages.
		/// </summary>
		int NumberOfPages
		{
			get
			{
				float numberOfPages = G.GameEngine.CountryDict.Count;
				numberOfPages = numberOfPages / this.CountriesPerPage;
				return ((int)Math.Ceiling(numberOfPages));
			}
		}

		int FirstCountryOnPageIndex
		{
			get
			{
				return (CurrentPageIndex * CountriesPerPage);
			}
		}

		/// <summary>
		/// On the last page, this is clamped to the final list entry.
		/// </summary>
		int LastCountryOnPageIndex
		{
			get
			{
				int lastIndex = ((CurrentPageIndex + 1) * CountriesPerPage) - 1;
				if (lastIndex >= G.GameEngine.CountryIndexList.Count)
				{
					lastIndex = (G.GameEngine.CountryIndexList.Count - 1);
				}
				return (lastIndex);
			}
		}

		private void DrawCountries()
		{
			TextureSheet overlaySheet = (G.TextureSheets[(short)G.TextureSheet.LEADERBOARD_GRIDBG]);

			Vector2 firstCountryPos = new Vector2(170, 90);
			Vector2 colSpace = new Vector2(30, 350);
			Vector2 nameOffset = new Vector2(36, -10);

			float scale = 0.3f;

			int index = 0;

			// Loops over absolute list positions for this page; index counts from 0 within the
			// page to place each entry.
			for (int i = FirstCountryOnPageIndex; i <= LastCountryOnPageIndex; i++)
			{
				// colSpace.Y is the horizontal spacing between columns and colSpace.X is the
				// vertical spacing between rows. Index 17 gives column 1, row 2, an offset of
				// (350, 60).
				int col = index / CountriesPerColumn;
				int xPos = (int)(col * colSpace.Y);

				int row = index % CountriesPerColumn;
				int yPos = (int)(row * colSpace.X);

				// draw the image of the country
				Country current = G.GameEngine.CountryDict[G.GameEngine.CountryIndexList[i]];

				m_SpriteBatch.Draw(
					overlaySheet.GetTexture(),
					(firstCountryPos + new Vector2(xPos, yPos)),
					new Rectangle?(overlaySheet.GetSprite(current.ImageNumber)),
					Color.White,
					0,
					overlaySheet.GetSpriteCenter(current.ImageNumber),
					scale,
					SpriteEffects.None,
					0 //layerDepth
				);

				// draw the name of the country
				Color nameColour = Color.White;
				G.Fonts nameFont = G.Fonts.mir_custom_60_r;
				// The highlighted entry is drawn in bold and in the highlight colour.
				if (HighlightedCountryIndex == i)
				{
					nameColour = G.HighlightTextColour;
					nameFont = G.Fonts.mir_custom_60_b;
				}
				G.DrawString(
					 nameFont,
					 current.Name,
					 (firstCountryPos + new Vector2(xPos, yPos)) + nameOffset,
					nameColour
				);

				index++;
			}
		}

		private void DrawSelectedCountry()
		{
			TextureSheet overlaySheet = (G.TextureSheets[(short)G.TextureSheet.LEADERBOARD_GRIDBG]);

			// An unknown country resets to -1, which is also written back to the player. The
			// lookups below then need CountryDict to hold a -1 entry, or indexing throws
			// KeyNotFoundException.
			if (G.GameEngine.CountryDict.ContainsKey(SelectedCountry) == false)
			{
				SelectedCountry = -1;
			}

			m_SpriteBatch.Draw(
					overlaySheet.GetTexture(),
					new Vector2(530, 580),
					new Rectangle?(overlaySheet.GetSprite(G.GameEngine.CountryDict[SelectedCountry].ImageNumber)),
					Color.White,
					0,
					overlaySheet.GetSpriteCenter(G.GameEngine.CountryDict[SelectedCountry].ImageNumber),
					0.5f,
					SpriteEffects.None,
					0 //layerDepth
				);

			G.DrawString(G.Fonts.mir_custom_60_b,
							G.GameEngine.CountryDict[SelectedCountry].Name,
							(new Vector2(545, 580) + new Vector2(40, -10)),
							Color.White);
		}
	}
}

/*
 * Shows a four-page help screen of control, HUD, revive and item labels. The player flips through
 * it with left and right inputs and leaves it with A or B. CurrentPage is kept in 0..3 by the
 * wrapping in NextPage and PreviousPage. It picks both the title and arrow offsets in
 * DrawPageNavigation and which DrawPage_ method fills the body. AfterPushSetup and the closing
 * action both set it back to 0, so every opening starts on the first page. Each Draw puts all of
 * its calls inside one Begin/End pair of the shared sprite batch.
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
    public class ScreenControls : ScreenMenuBase
    {
        private G.GAMESCREEN ParentScreen;
        private int ReturnAction;
        private int CurrentPage;
        private int NumberOfPages = 4;

        public void SetParentScreen(G.GAMESCREEN parentScreen, int returnAction)
        {
            ParentScreen = parentScreen;
            ReturnAction = returnAction;
        }

        public ScreenControls(G.GAMESCREEN Name, bool checkForNewPlayers)
            : base(Name, checkForNewPlayers)
        {
            MenuPosition = new Vector2(280, 600);
            MenuPositionItemGap = new Vector2(0, 0);

            BlockScreenBelowDraw = false;
            UserInput = new InputMenu(this);
            m_SpriteBatch = G.SpriteBatch;

            // The one menu entry; leaving the screen is handled in CarryOutAction by A or B.
            MenuOptions = new string[1];
            MenuOptions[0] = "Back";

            BlockScreenBelowDraw = false;
        }

        public override void Update()
        {
            base.Update();

            UserInput.Update();
            CarryOutAction(UserInput.Action, true);
        }

        public override void AfterPushSetup(object inputObject)
        {
            // Reset on every push so the help always opens on the controls page.
            CurrentPage = 0;
        }

        /// <summary>
        /// A and B both reset the page and close the screen. The right-side d-pad, shoulder and
        /// trigger go forward, and the left-side ones go back. Both stick cases use the right
        /// stick's horizontal direction. Actions not listed do nothing.
        /// </summary>
        public override void CarryOutAction(int action, bool confirmedAction)
        {
            switch (action)
            {
                case (int)G.MenuActions.BButton:
                case (int)G.MenuActions.AButton:
                    {
                        CurrentPage = 0;
                        G.GameEngine.PopGameScreen(G.GAMESCREEN.CONTROLS);
                    }
                    break;
                case (int)G.MenuActions.DPadRight:
                case (int)G.MenuActions.RightShoulder:
                case (int)G.MenuActions.RightTrigger:
                case (int)G.MenuActions.RightStickRight:
                    NextPage();
                    break;
                case (int)G.MenuActions.DPadLeft:
                case (int)G.MenuActions.LeftShoulder:
                case (int)G.MenuActions.LeftTrigger:
                case (int)G.MenuActions.RightStickLeft:
                    PreviousPage();
                    break;
            }
        }

        /// <summary>
        /// The navigate sound plays even when the page wraps; from page 3 the next page is 0.
        /// </summary>
        private void NextPage()
        {
            G.SoundMgr.Play((short)G.Sound.ui_navigate);
            CurrentPage++;
            if (CurrentPage > 3)
            {
                CurrentPage = 0;
            }
        }

        /// <summary>
        /// The reverse of NextPage: from page 0 the previous page is 3.
        /// </summary>
        private void PreviousPage()
        {
            G.SoundMgr.Play((short)G.Sound.ui_navigate);
            CurrentPage--;
            if (CurrentPage < 0)
            {
                CurrentPage = 3;
            }
        }

        /// <summary>
        /// Order matters within the batch, since later draws land on top. The background comes
        /// first, then the title and arrows, then the page body, then the back hint. A CurrentPage
        /// outside 0..3 would draw no body, but the page methods never leave it there.
        /// </summary>
        public override void Draw()
        {
            m_SpriteBatch.Begin();

            DrawBackground();
            DrawPageNavigation();

            switch (CurrentPage)
            {
                case 0:
                    DrawPage_0();
                    break;
                case 1:
                    DrawPage_1();
                    break;
                case 2:
                    DrawPage_2();
                    break;
                case 3:
                    DrawPage_3();
                    break;
            }

            Utilities.DrawBackPageOption();

            m_SpriteBatch.End();
        }

        /// <summary>
        /// Labels sit in two columns, left-justified at x 187 and right-justified at x 1092, with
        /// each row moved down by page_y_offset, so "RUN" lands at y 182. Each smaller-font line
        /// sits 30 below the label it belongs to.
        /// </summary>
        private void DrawPage_0()
        {
            int page_y_offset = 20;

            G.Draw((short)G.TextureSheet.EARTH_BACKLIGHTS, new Vector2(640, page_y_offset + 348), 0, 0, 1);

            G.DrawString(G.Fonts.mir_custom_70_r, "RUN", new Vector2(187, page_y_offset + 162), Color.White, (int)G.Justification.Left);
            G.DrawString(G.Fonts.mir_custom_70_r, "PREV WEAPON", new Vector2(187, page_y_offset + 244), Color.White, (int)G.Justification.Left);
            G.DrawString(G.Fonts.mir_custom_70_r, "MOVE", new Vector2(187, page_y_offset + 358), Color.White, (int)G.Justification.Left);
            G.DrawString(G.Fonts.mir_custom_60_r, "(CLICK TO RELOAD)", new Vector2(187, page_y_offset + 388), Color.White, (int)G.Justification.Left);
            G.DrawString(G.Fonts.mir_custom_70_r, "SPECIAL ACTION", new Vector2(187, page_y_offset + 482), Color.White, (int)G.Justification.Left);

            G.DrawString(G.Fonts.mir_custom_70_r, "FIRE", new Vector2(1092, page_y_offset + 162), Color.White, (int)G.Justification.Right);
            G.DrawString(G.Fonts.mir_custom_70_r, "NEXT WEAPON", new Vector2(1092, page_y_offset + 244), Color.White, (int)G.Justification.Right);
            G.DrawString(G.Fonts.mir_custom_70_r, "AIM", new Vector2(1092, page_y_offset + 462), Color.White, (int)G.Justification.Right);
            G.DrawString(G.Fonts.mir_custom_60_r, "(CLICK TO KICK)", new Vector2(1092, page_y_offset + 492), Color.White, (int)G.Justification.Right);
        }

        /// <summary>
        /// Rows are moved down by 30. The spaces inside the centered hint leave room for the
        /// texture drawn after it at (756, 505), on the same row as the text at y 498.
        /// </summary>
        private void DrawPage_1()
        {
            int page_y_offset = 30;

            G.Draw((short)G.TextureSheet.SPACESTATION_PARTICLES, new Vector2(640, page_y_offset + 320), 0, 0, 1);

            G.DrawString(G.Fonts.mir_custom_70_r, "SPECIAL ACTION", new Vector2(146, page_y_offset + 210), Color.White, (int)G.Justification.Left);
            G.DrawString(G.Fonts.mir_custom_70_r, "EMPTY SLOTS", new Vector2(146, page_y_offset + 372), Color.White, (int)G.Justification.Left);

            G.DrawString(G.Fonts.mir_custom_70_r, "HEALTH", new Vector2(1140, page_y_offset + 346), Color.White, (int)G.Justification.Right);

            G.DrawString(G.Fonts.mir_custom_60_b, "(Use Special Action =          )", new Vector2(640, page_y_offset + 468), Color.White, (int)G.Justification.Center);
            G.Draw((short)G.TextureSheet.BRIEFING_SCREEN, new Vector2(756, page_y_offset + 475), 0, 0, 0.35f);
        }

        /// <summary>
        /// Uses fixed coordinates with no page offset; the single hint line is centered on x 640.
        /// </summary>
        private void DrawPage_2()
        {
            G.Draw((short)G.TextureSheet.CAMERA_GRID, new Vector2(640, 340), 0, 0, 1);
            G.DrawString(G.Fonts.mir_custom_70_b, "'Revive' a fallen teammate by standing near them.", new Vector2(640, 480), Color.White, (int)G.Justification.Center);
        }

        /// <summary>
        /// Lays the nine item names in a three-by-three grid. Columns are at x 260, 584 and 890,
        /// and rows at y 254, 318 and 382, which is y_top plus 0, 1 or 2 times y_gap.
        /// </summary>
        private void DrawPage_3()
        {
            int page_y_offset = 0;
            int x_col_1 = 260;
            int x_col_2 = 584;
            int x_col_3 = 890;
            int y_top = 254;
            int y_gap = 64;

            G.Draw((short)G.TextureSheet.DARKNESS, new Vector2(618, page_y_offset + 338), 0, 0, 1);

            G.DrawString(G.Fonts.mir_custom_70_r, "GRENADE", new Vector2(x_col_1, page_y_offset + y_top), Color.White, (int)G.Justification.Left);
            G.DrawString(G.Fonts.mir_custom_70_r, "LAND-MINE", new Vector2(x_col_1, page_y_offset + y_top + y_gap), Color.White, (int)G.Justification.Left);
            G.DrawString(G.Fonts.mir_custom_70_r, "CLUSTER-MINE", new Vector2(x_col_1, page_y_offset + y_top + y_gap * 2), Color.White, (int)G.Justification.Left);

            G.DrawString(G.Fonts.mir_custom_70_r, "TURRET", new Vector2(x_col_2, page_y_offset + y_top), Color.White, (int)G.Justification.Left);
            G.DrawString(G.Fonts.mir_custom_70_r, "AIR STRIKE", new Vector2(x_col_2, page_y_offset + y_top + y_gap), Color.White, (int)G.Justification.Left);
            G.DrawString(G.Fonts.mir_custom_70_r, "RADIO", new Vector2(x_col_2, page_y_offset + y_top + y_gap * 2), Color.White, (int)G.Justification.Left);

            G.DrawString(G.Fonts.mir_custom_70_r, "NUKE", new Vector2(x_col_3, page_y_offset + y_top), Color.White, (int)G.Justification.Left);
            G.DrawString(G.Fonts.mir_custom_70_r, "EXTRA LIFE", new Vector2(x_col_3, page_y_offset + y_top + y_gap), Color.White, (int)G.Justification.Left);
            G.DrawString(G.Fonts.mir_custom_70_r, "EXTRA HEALTH", new Vector2(x_col_3, page_y_offset + y_top + y_gap * 2), Color.White, (int)G.Justification.Left);
        }

        /// <summary>
        /// Picks the title and a horizontal nudge for each guide texture by page. Page 0 moves each
        /// guide 10 outward, page 1 pulls each 20 inward, and pages 2 and 3 use the base spots.
        /// </summary>
        private void DrawPageNavigation()
        {
            string title = "";
            int l_arrow_nudge = 0;
            int r_arrow_nudge = 0;
            if (CurrentPage == 0)
            {
                title = "CONTROLS";
                l_arrow_nudge = -10;
                r_arrow_nudge = +10;
            }
            else if (CurrentPage == 1)
            {
                title = "HUD";
                l_arrow_nudge = 20;
                r_arrow_nudge = -20;
            }
            else if (CurrentPage == 2)
            {
                title = "REVIVE";
                l_arrow_nudge = 0;
                r_arrow_nudge = 0;
            }
            else if (CurrentPage == 3)
            {
                title = "ITEMS";
                l_arrow_nudge = 0;
                r_arrow_nudge = 0;
            }

            // Example for page 1: the title is centered at (640, 586). The right-guide texture is
            // drawn at x 568 and the left-guide texture at x 710, both at y 597.
            int y_offset = 16;
            G.DrawString(G.Fonts.mir_custom_70_b, title, new Vector2(640, y_offset + 570), Color.White, (int)G.Justification.Center);

            // draw page flip controls
            G.Draw((short)G.TextureSheet.HUD_OVL_GUIDE_RIGHT, new Vector2(l_arrow_nudge + 548, y_offset + 581), 0, 0, 1);
            G.Draw((short)G.TextureSheet.HUD_OVL_GUIDE_LEFT, new Vector2(r_arrow_nudge + 730, y_offset + 581), 0, 0, 1);
        }
    }
}

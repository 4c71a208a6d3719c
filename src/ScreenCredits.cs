/*
 * Shows static credit text as numbered pages that the player flips through with the shoulder
 * buttons, triggers, d-pad or right stick. SetupCredits fills a dictionary that maps page index to
 * text blocks; it runs in the constructor and again on every Update. CarryOutAction turns each
 * input into a page step, or resets CurrentPage and pops the screen. Draw reads the same
 * dictionary and CurrentPage to render the current page's blocks, an "n / total" counter and
 * navigation sprites, all inside one SpriteBatch Begin/End pair. CurrentPage is the only state
 * that carries over between frames, and it is reset to zero both on push and on leaving.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace SnowSurvival
{
    /// <summary>
    /// One block of credit text, drawn at Position with Font and Justification; most bodies pack
    /// several lines into Text joined by newline characters.
    /// </summary>
    public class HomeCredit
    {
        #region Data

        public Vector2 Position = Vector2.Zero;
        public string Text = "";
        public G.Justification Justification;
        /// <summary>
        /// Regular-weight default font for blocks whose initializer does not set one; headings
        /// override it with a bold or larger face.
        /// </summary>
        public G.Fonts Font = G.Fonts.mir_custom_60_r;
        #endregion

        #region Constructor
        public HomeCredit()
        { }

        #endregion
    }
    public class ScreenCredits : ScreenMenuBase
    {
        #region Data

        /// <summary>
        /// Maps a zero-based page index to the blocks drawn on that page. Keys must run from 0 to
        /// Count - 1 with no gaps, because NextPage and PreviousPage wrap using Credits.Count and
        /// DrawCredits looks pages up by CurrentPage.
        /// </summary>
        private Dictionary<int, List<HomeCredit>> Credits =
            new Dictionary<int, List<HomeCredit>>();

        /// <summary>
        /// Zero-based page shown now; DrawPageNavigation adds one for display.
        /// </summary>
        private int CurrentPage = 0;
        #endregion

        #region Constructor

        /// <summary>
        /// Sets the menu layout, the menu input handler and the shared sprite batch. It then builds
        /// the pages so that Draw has content even before the first Update runs.
        /// </summary>
        public ScreenCredits(
            G.GAMESCREEN Name,
            bool checkForNewPlayers)
            : base(Name, checkForNewPlayers)
        {
            MenuPosition = new Vector2(280, 600);
            MenuPositionItemGap = new Vector2(120, 0);
            UserInput = new InputMenu(this);
            m_SpriteBatch = G.SpriteBatch;

            SetupCredits();
        }

        #endregion

        #region Update

        /// <summary>
        /// Order per frame: base update, poll input, act on the resulting action, then rebuild the
        /// pages. Because the rebuild always yields six pages, a CurrentPage changed by the action
        /// stays in range.
        /// </summary>
        public override void Update()
        {
            base.Update();
            UserInput.Update();

            // Carry Out Action If User Input Requires It
            CarryOutAction(UserInput.Action, false);
            // Replaces the whole dictionary with identical content each frame; only the object
            // identity changes, not the pages or their count.
            SetupCredits();
        }

        private void SetupCredits()
        {
            // A fresh dictionary is required before the Add calls below, because Dictionary.Add
            // throws on a key that is already present. Reusing the old instance without clearing
            // it would fail on the second frame.
            Credits = new Dictionary<int, List<HomeCredit>>();

            // Shared left x for every block; all blocks are left-justified, so their text starts
            // on this column.
            int leftPos = 200;

            // Page 0 uses a three-row layout: heading at y 172, subheading at y 208 and body text
            // from y 242. Pages 1 and 4 repeat these y values.
            Credits.Add(0, new List<HomeCredit>()
                {
                    new HomeCredit()
                    {
                        Position = new Vector2(leftPos, 172),
                        Text = "CONCEPT, CODE, ART & DESIGN",
                        Font = G.Fonts.mir_custom_70_b,
                        Justification = G.Justification.Left
                    },
                    new HomeCredit()
                    {
                        Position = new Vector2(leftPos, 208),
                        Text = "by 'Peltato Gaming'",
                        Font = G.Fonts.mir_custom_70_r,
                        Justification = G.Justification.Left
                    },
                    new HomeCredit()
                    {
                        Position = new Vector2(leftPos, 242),
                        Text =
" \n" +
"Ciaran 'Nox' Hartwell\n" +
"Jo 'Cr4nk' Brennick\n" +
"Owen 'V4l0r' Brennick\n" +
" \n" +
" \n" +
"Follow us on Twitter @PeltatoGaming\n" +
"www.peltatogaming.example\n" +
"\n" +
"\n" +
"SPECIAL THANKS\n" +
"Aidan Hartwell\n" +
"Niamh Hartwell\n" +
"XNA Community",
                        Font = G.Fonts.mir_custom_60_r,
                        Justification = G.Justification.Left
                    },
                });

            // Page 1 holds the sound heading and the first part of the sound list. The body's last
            // line is "..." because the list runs on to pages 2 and 3.
            Credits.Add(1, new List<HomeCredit>()
                {
                    new HomeCredit()
                    {
                        // Same heading row as page 0, but in the 60 bold font rather than the 70
                        // one.
                        Position = new Vector2(leftPos, 172),
                        Text = "SOUND",
                        Font = G.Fonts.mir_custom_60_b,
                        Justification = G.Justification.Left
                    },
                    new HomeCredit()
                    {
                        Position = new Vector2(leftPos, 208),
                        Text = "Thanks to 'Freesound.org' and their community members",
                        Font = G.Fonts.mir_custom_60_r,
                        Justification = G.Justification.Left
                    },
                    new HomeCredit()
                    {
                        Position = new Vector2(leftPos, 242),
                        Text =
"Quillfen (monster_growl_01)\n" +
"loop-tide (hiccup)\n" +
"Bytehound (dirt-pound)\n" +
"SimmerStone (Chainsaw start, branches falling and engine cut)\n" +
"KTorOne (ClipLoad1)\n" +
"dfxworks ('Bug Zapper1', 'grenade-pin-pull')\n" +
"gravenote (zombieme2)\n" +
"uvsounddept (JBF Snowstep2)\n" +
"Ned Laska ('walking in snow 2', 'cookie-scoop')\n" +
"bytesampler\t(glass-shatter)\n" +
"ffrowan\t(door-slams-r)\n" +
"QTV ('10-4', 'garbled-3', 'garbled-6', 'garbled-male', 'grod-11-animal-4f', 'grod-11-animal-5', 'wind')\n" +
"ulvarn222 (soda-can)\n" +
"quickrill\t(RemingtonGunshot)\n" +
"Gl1nt ('Glock19_reload', 'Glock19_magchange')\n" +
"ZRT SFX (Glock 17 reload #2)\n" +
"fenwickwobble (glock17_02)\n" +
"...",
                        Font = G.Fonts.mir_custom_50_r,
                        Justification = G.Justification.Left
                    },
                });

            // Continuation page with no heading: its single body block starts at the subheading
            // row (y 208), which gives the list one extra row compared with page 1.
            Credits.Add(2, new List<HomeCredit>()
                {
                    new HomeCredit()
                    {
                        Position = new Vector2(leftPos, 208),
                        Text =
"brenn (earthquakes)\n" +
"olvak (zombie-yell)\n" +
"k2041 ('gunfiddle', 'gunreload 2-9', 'metalliclick')\n" +
"morvel42 (Various Shotgun Pumps)\n" +
"Tramble (btn268)\n" +
"Verrin (A Moaning Zombie)\n" +
"Plimo (BlackZombie)\n" +
"PINGtheGourd (Reload)\n" +
"Hexastore (switch-on)\n" +
"Jorv4n\t(chickenlayinganegg-01)\n" +
"Anselm55 (deathb)\n" +
"lexivore (dinner)\n" +
"torumaki ('evil-laugh-17', 'evil-laugh-18')\n" +
"noechoz (helicoptermix3)\n" +
"HumGatherer ('ak47_chamber_round', 'uhhh')\n" +
"plonkometer (bananamush)\n" +
"rvx (minigun)\n" +
"relinked (56-hdris)\n" +
"tavik (feu-venere02)\n" +
"...",
                        Font = G.Fonts.mir_custom_50_r,
                        Justification = G.Justification.Left
                    },
                });

            // Last sound page; it also starts at y 208 and ends the list with its own
            // special-thanks lines instead of "...".
            Credits.Add(3, new List<HomeCredit>()
                {
                    new HomeCredit()
                    {
                        Position = new Vector2(leftPos, 208),
                        Text =
"Edwin Marlow ('kissy sounds', 'Revolver_load_spin_fire_Craftsman_rachet_11_16t')\n" +
"crumblet (cracking)\n" +
"Pulso_Vex ('firecracker_2_guns', 'fireworks_triangle')\n" +
"Echo ('Echo_Ridge_Audio_Mini_14_Single_Shot', 'Echo_Ridge_Audio_Mini_30_Single_Shot')\n" +
"dannyvex71 ('layeredgunshot', 'Explosion2', 'waterballoon')\n" +
"rxqq (Machinegun_ish)\n" +
"hendrikvolmar (male-scream-bram-oeaah)\n" +
"thebreadbaron ('hurt 1', 'hurt 2')\n" +
"A_hustlr (demon dying)\n" +
"halfstepper (chc20wu-ed-v05)\n" +
"zimbaloo ('swosh-27', 'mim_23_hawk_missle_launch_1', 'voice-male-radio-right-1')\n" +
"ostrinka (synth_jet)\n" +
"urbanyelps ('groan-3', 'groan-8', 'screaming-10', 'screaming-6', 'screaming-7', 'screaming-9')\n" +
"heymanfan (gunshots)\n" +
"knightsfan45678 (Gun_Silencer)\n" +
"Quibbo (alienbug)\n" +
" \n" +
"SPECIAL THANKS\n" +
" \n" +
"Owen Brennick ('dying_2', 'dying_4')",
                        Font = G.Fonts.mir_custom_50_r,
                        Justification = G.Justification.Left
                    },
                });

            // Page 4 returns to the heading, subheading and body layout for the music credits.
            Credits.Add(4, new List<HomeCredit>()
                {
                    new HomeCredit()
                    {
                        Position = new Vector2(leftPos, 172),
                        Text = "MUSIC",
                        Font = G.Fonts.mir_custom_60_b,
                        Justification = G.Justification.Left
                    },
                    new HomeCredit()
                    {
                        Position = new Vector2(leftPos, 208),
                        Text = "Thanks to the following composers for their generosity",
                        Font = G.Fonts.mir_custom_60_r,
                        Justification = G.Justification.Left
                    },
                    new HomeCredit()
                    {
                        Position = new Vector2(leftPos, 242),
                        Text =
"Calvin Marsh (marshscores.example)\n" +
"''Blue Sizzle''\n" +
"''Darkness is Coming''\n" +
"''Final Count''\n" +
"''Firebrand''\n" +
"''Firesong''\n" +
"''Gearhead''\n" +
"''Ghostpocalypse - 4 Temptress''\n" +
"''Ghostpocalypse - 7 Master''\n" +
"''Grave Blow'' & ''Hustle''\n" +
"''Mechanolith''\n" +
"''Movement Proposition''\n" +
"''Noise Attack''\n" +
"''pinball Spring''\n" +
"''Pixel Peeker Polka - slower''\n" +
"''Pop Goes the Weasel'' & '' Rising''\n" +
"''Serpentine Trek''\n" +
"''Super Polka''",
                        Font = G.Fonts.mir_custom_50_r,
                        Justification = G.Justification.Left
                    },
                });

            // Music continuation page, laid out like pages 2 and 3 with a single body block from y
            // 208.
            Credits.Add(5, new List<HomeCredit>()
                {
                    new HomeCredit()
                    {
                        Position = new Vector2(leftPos, 208),
                        Text =
"''Take The Lead''\n" +
"''There It Is'' & ''Unlight''\n" +
"''Up on a Housetop''\n" +
" \n" +
"Veltro (soundcloud.com)\n" +
"''Dark matter''\n" +
" \n" +
"Dale Avery (daleavery.example)\n" +
"''Cerebral Vortex''\n" +
" \n" +
"PaulJamesRowe (sunnytune.example)\n" +
"''End Credits''\n" +
" \n" +
"openscoremusic.example\n" +
"''Creepy Crawlies''\n" +
"''Rampaging Bulldozer''\n" +
" \n" +
"Ted Carrow (mapleroadproductions.example)\n" +
"''Chase''",
                        Font = G.Fonts.mir_custom_50_r,
                        Justification = G.Justification.Left
                    },
                });
        }

        /// <summary>
        /// Steps forward with wraparound. With six pages, page index 5 becomes 6, which is not
        /// below Count, so it resets to 0. The select sound plays on every step.
        /// </summary>
        private void NextPage()
        {
            G.SoundMgr.Play((int)G.Sound.ui_select);

            CurrentPage++;
            if (CurrentPage >= Credits.Count)
            {
                CurrentPage = 0;
            }
        }

        /// <summary>
        /// Steps back with wraparound. From page 0 the index becomes -1 and is set to Count - 1, so
        /// with six pages it lands on 5.
        /// </summary>
        private void PreviousPage()
        {
            G.SoundMgr.Play((int)G.Sound.ui_select);

            CurrentPage--;
            if (CurrentPage < 0)
            {
                CurrentPage = Credits.Count - 1;
            }
        }

        #endregion

        #region Inputs
        /// <summary>
        /// Runs each time the screen is pushed, so the credits always open on the first page
        /// whatever page was shown last time.
        /// </summary>
        public override void AfterPushSetup(object inputObject)
        {
            CurrentPage = 0;
        }

        /// <summary>
        /// B and Back leave the screen. Four left-side inputs and four right-side inputs each map
        /// to one page step. Any other action, including no action, falls through the switch and
        /// does nothing.
        /// </summary>
        public override void CarryOutAction(int action, bool confirmedAction)
        {
            switch (action)
            {
                case (int)G.MenuActions.BButton:
                case (int)G.MenuActions.BackButton:
                    // Reset before popping so CurrentPage is already 0 when the screen is shown
                    // again.
                    CurrentPage = 0;
                    G.GameEngine.PopGameScreen(G.GAMESCREEN.CREDITS);
                    break;

                case (int)G.MenuActions.DPadLeft:
                case (int)G.MenuActions.LeftShoulder:
                case (int)G.MenuActions.RightStickLeft:
                case (int)G.MenuActions.LeftTrigger:
                    PreviousPage();
                    break;

                case (int)G.MenuActions.DPadRight:
                case (int)G.MenuActions.RightShoulder:
                case (int)G.MenuActions.RightStickRight:
                case (int)G.MenuActions.RightTrigger:
                    NextPage();
                    break;
            }
        }
        #endregion
        
        #region Draw

        /// <summary>
        /// Everything draws between one Begin and End. The background is drawn first so the text
        /// and navigation drawn after it appear on top, and the back option is drawn last.
        /// </summary>
        public override void Draw()
        {
            m_SpriteBatch.Begin();
            DrawDefaultBackground();

            DrawCredits();
            DrawPageNavigation();
            Utilities.DrawBackPageOption();

            m_SpriteBatch.End();
        }

        private void DrawCredits()
        {
            // Guard for an index with no page: nothing is drawn instead of the dictionary indexer
            // throwing KeyNotFoundException.
            if (!Credits.ContainsKey(CurrentPage))
            {
                return;
            }

            foreach (HomeCredit homeCredit in Credits[CurrentPage])
            {
                G.DrawString(
                    homeCredit.Font,
                    homeCredit.Text,
                    homeCredit.Position,
                    Color.White,
                    (int)homeCredit.Justification);
            }
        }

        /// <summary>
        /// Draws the page counter centred at x 635; on page index 0 of six it reads "1 / 6". The
        /// two sprites drawn below it sit at x 550 and x 670, on either side of the counter.
        /// </summary>
        private void DrawPageNavigation()
        {
            int current = CurrentPage + 1;
            G.DrawString(
                G.Fonts.mir_custom_60_r,
                current + " / " + Credits.Count,
                new Vector2(635, 620),
                Color.White,
                (int)G.Justification.Center);

            G.Draw(
                (short)G.TextureSheet.TR_FHELPER,
                new Vector2(550, 630),
                0,
                0,
                1);

            G.Draw(
                (short)G.TextureSheet.LEADERBOARD_GRID_MODEL,
                new Vector2(670, 630),
                0,
                0,
                1);
        }
        #endregion

    }   // End ScreenCredits
}   // End SnowSurvival

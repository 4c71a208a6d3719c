/*
 * Runs one tab of a per-player weapon shop: a fixed list of weapon ids chosen by tab number, a
 * highlighted entry, and a two-step purchase flow. Update, UpdateInput and Draw share the same
 * state: the highlighted index, the confirmation flag, an insufficient-funds countdown, and the
 * last bought weapon with its smoke timing. UpdateInput moves the highlight or opens the
 * confirmation when the weapon is affordable and not owned. An A press while the confirmation is
 * open buys through the player's Prop, records spending and unlock data, and starts the smoke.
 * Draw reads that state every frame to render the list, main image, stats, price and overlay.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Graphics;


namespace SnowSurvival
{
    public class ShopTab
    {
        public int TabNumber { get; protected set; }


        /// <summary>
        /// Number of Update calls left to show the "Insufficient funds!" text. It is set to 180 on
        /// a failed A press, counts down by one per Update, and is zeroed by navigation or by any
        /// input while the confirmation is open.
        /// </summary>
        private int InsufficientFundsMsg_Counter;

        /// <summary>
        /// Current frame of the arrow drawn beside affordable weapons the player lacks in campaign
        /// mode. It cycles inside animation range 37 of the arrow sheet.
        /// </summary>
        private int ArrowAnimationFrame;
        private int ArrowAnimationTickCounter;


        /// <summary>
        /// Master details for the highlighted weapon, looked up by id on every access through the
        /// dictionary indexer.
        /// </summary>
        protected WeaponProp HighlightedWeaponMaster { get { return G.MasterWeaponDetailsList[HighlightedWeaponName]; } }


        /// <summary>
        /// The shop screen's sprite batch, fetched from the engine on each access. The confirmation
        /// overlay and the buttons use it for raw texture draws.
        /// </summary>
        protected SpriteBatch SpriteBatch { get { return (G.GameEngine.GetScreen(G.GAMESCREEN.SHOP_AND_STATS) as ScreenShop).SpriteBatch; } }


        /// <summary>
        /// Signed-in player for this tab, looked up by PlayerNumber on each access.
        /// </summary>
        protected GamePlayer CurrentPlayer { get { return G.SignInManager.Players[PlayerNumber]; } }


        protected int m_HighlightedWeaponIndex;
        /// <summary>
        /// Negative values are stored as 0, and values inside the list range are stored as given.
        /// </summary>
        protected int HighlightedWeaponIndex
        {
            get { return m_HighlightedWeaponIndex; }
            set 
            {
                if (value >= WeaponsList.Count)
                {
                    m_HighlightedWeaponIndex = WeaponsList.Count;
                }
                else if (value < 0)
                {
                    m_HighlightedWeaponIndex = 0;
                }
                else
                {
                    m_HighlightedWeaponIndex = value;
                }
            }
        }

        /// <summary>
        /// Weapon id at the highlighted index. The setter searches the list for the id and
        /// highlights its position; if the id is not in the list, index 0 is highlighted. Example:
        /// on tab 1, setting 16 finds it at index 2.
        /// </summary>
        protected int HighlightedWeaponName
        {
            get { return WeaponsList[HighlightedWeaponIndex]; }
            set
            {
                for (int ii = 0; ii < WeaponsList.Count; ii++)
                {
                    if (WeaponsList[ii] == value)
                    {
                        HighlightedWeaponIndex = ii;
                        return;
                    }
                }

                HighlightedWeaponIndex = 0; //FAILSAFE - if pass in weapon we don't have in list, highlight the first one
            }
        }


        /// <summary>
        /// While this is true, UpdateInput sends every action to the confirmation handling, and any
        /// action closes the confirmation.
        /// </summary>
        public bool ConfirmBuyIsOpen; //if true, draws confirmation


        /// <summary>
        /// Slot in G.SignInManager.Players. PlayerCash, the upgrade state and buying all read this
        /// player.
        /// </summary>
        protected int PlayerNumber;


        #region //recently bought weapon (back from buy prompt)
        /// <summary>
        /// Game time in milliseconds at the last successful purchase. UpdateRecentlyBoughtSmoke
        /// measures smoke progress from it.
        /// </summary>
        private long RecentlyBoughtWeaponTime;
        /// <summary>
        /// Current smoke frame. While the bought weapon is highlighted, its icon appears under the
        /// smoke from frame 20 on, and DrawPrice shows its award sprite once the frame passes 20.
        /// </summary>
        private int RecentlyBoughtSmokeSpriteNumber;
        /// <summary>
        /// Weapon ids on this tab in display order. Setup replaces the list for the chosen tab.
        /// </summary>
        private List<int> WeaponsList = new List<int>();
        /// <summary>
        /// -1 means no purchase smoke is running.
        /// </summary>
        private int RecentlyBoughtWeaponName = -1;
        /// <summary>
        /// Milliseconds per smoke frame. For example, 250 ms after a purchase gives a frame offset
        /// of 10.
        /// </summary>
        private int RecentlyBoughtSmokeFrameGap_MS = 25;
        #endregion


        #region //constructor
        /// <summary>
        /// Reset runs before Setup, so the tab starts with the confirmation closed; Setup then
        /// fills the list and sets the first highlight.
        /// </summary>
        public ShopTab(int playerNumber, int tabName) //constructor
        {
            PlayerNumber = playerNumber;
            Reset();
            Setup(tabName);
        }


        public void Reset()
        {
            ConfirmBuyIsOpen = false;
        }
        #endregion //end constructor


        /// <summary>
        /// Fills the weapon list for tab numbers 0 to 4 and highlights the first entry by id. Any
        /// other number leaves the list empty.
        /// </summary>
        protected void Setup(int tabName)
        {
            TabNumber = tabName;
            // A fresh list, so a repeated Setup does not append to an earlier tab's ids.
            WeaponsList = new List<int>();


            switch (tabName)
            {
                case 0:
                    {
                        //list of weapons
                        WeaponsList.Add(1);
                        WeaponsList.Add(2);
                        WeaponsList.Add(3);
                        WeaponsList.Add(4);
                        WeaponsList.Add(5);

                        // Set by id rather than index; the setter finds id 1 at index 0.
                        HighlightedWeaponName = 1;
                        
                        break;
                    }
                case 1:
                    {
                        //list of weapons
                        WeaponsList.Add(14);
                        WeaponsList.Add(15);
                        WeaponsList.Add(16);
                        WeaponsList.Add(20);

                        HighlightedWeaponName = 14;

                        break;
                    }
                case 2:
                    {
                        //list of weapons
                        WeaponsList.Add(6);
                        WeaponsList.Add(7);
                        WeaponsList.Add(8);
                        WeaponsList.Add(23);

                        HighlightedWeaponName = 6;

                        break;
                    }
                case 3:
                    {
                        WeaponsList.Add(9);
                        WeaponsList.Add(10);
                        WeaponsList.Add(12);
                        WeaponsList.Add(13);
                        WeaponsList.Add(11);
                        WeaponsList.Add(21);

                        HighlightedWeaponName = 9;
                        break;
                    }
                case 4:
                    {
                        WeaponsList.Add(17);
                        WeaponsList.Add(18);
                        WeaponsList.Add(19);
                        WeaponsList.Add(22);


                        HighlightedWeaponName = 17;
                        break;
                    }
            }
        }


        /// <summary>
        /// A weapon counts as unlocked if the current player's data lists it as an available
        /// survival weapon, or failing that, the shared general data does. DrawWeaponStats draws
        /// image 232 beside the name only when neither does.
        /// </summary>
        protected bool WeaponIsUnlocked(int weaponName)
        {
            if (CurrentPlayer.IsSurvivalWeaponAvailable(weaponName))
            {
                return true;
            }

            if (StatsManager.GenData.IsSurvivalWeaponAvailable(weaponName))
            {
                return true;
            }

            return false;
        }


        /// <summary>
        /// Price of the highlighted weapon from the master list. UpdateInput and DrawPrice compare
        /// it against PlayerCash.
        /// </summary>
        public int SelectedCost { get { return GetWeaponCost(HighlightedWeaponName); } }
        public string SelectedName { get { return G.MasterWeaponDetailsList[HighlightedWeaponName].ShopName_MASTER_ONLY; } }


        protected Dictionary<int, WeaponProp> MasterWeaponList { get { return G.MasterWeaponDetailsList; } }

        /// <summary>
        /// Returns the master shop price unchanged; the list, price display and confirmation all
        /// use this one source.
        /// </summary>
        protected int GetWeaponCost(int weaponName)
        {
            return MasterWeaponList[weaponName].ShopPrice_MASTER_ONLY;

        }


        /// <summary>
        /// Cash of this tab's player. It is 0 when the player has no Prop, so any weapon with a
        /// positive price reads as unaffordable.
        /// </summary>
        public int PlayerCash
        {
            get 
            {
                if (G.SignInManager.Players[PlayerNumber].Prop == null)
                {
                    return 0;
                }
                else
                {
                    return G.SignInManager.Players[PlayerNumber].Prop.CashAvailable; 
                }
            }
        }


        #region //draw
        /// <summary>
        /// The list, image, stats, price and continue prompt are drawn first, and the confirmation
        /// last, so its translucent panel covers them.
        /// </summary>
        public virtual void Draw(Vector2 screenPosition, GamePlayer player)
        {
            DrawWeaponsList(screenPosition, player);
            DrawHighlightedWeaponMainImage(screenPosition, player);
            DrawWeaponStats(screenPosition);
            DrawPrice(screenPosition, player);
            DrawContinueOption(screenPosition);


            if (ConfirmBuyIsOpen)
            {
                DrawBuyConfirmation(screenPosition);
            }
        }


        /// <summary>
        /// Rows start at offset (449, 54) and step down 35 pixels per weapon. For example, the
        /// fourth entry sits at y offset 54 + 3*35 = 159.
        /// </summary>
        protected void DrawWeaponsList(Vector2 screenPosition, GamePlayer player)
        {
            Vector2 drawPos = screenPosition + new Vector2(449f, 54f);

            for (int ii = 0; ii < WeaponsList.Count; ii++)
            {
                DrawWeaponInList(WeaponsList[ii], drawPos, player);
                drawPos += new Vector2(0, 35f);
            }
        }



        /// <summary>
        /// In campaign mode, an owned weapon gets one background, with a second sprite drawn over
        /// it when the row is not highlighted. An unowned weapon gets the default background, and
        /// the highlighted row gets one more layer. An animated arrow marks weapons the player
        /// lacks but can afford. Other modes draw only the default row with the weapon's HUD sprite
        /// at 0.8 scale.
        /// </summary>
        protected virtual void DrawWeaponInList(int weaponName, Vector2 drawPos, GamePlayer player)
        {
            short spriteBG = 187;
            if (G.GameDirector.PlayMode == (int)G.GAMEMODE.CAMPAIGN)
            {
                //draw bg
                if (player.Prop != null && player.Prop.HasWeapon(weaponName))
                {
                    spriteBG = 189;
                    G.Draw(spriteBG, drawPos, 0);
                    //then if not highlighted draw the bg again to make it transparent again
                    if (weaponName != HighlightedWeaponName)
                    {
                        spriteBG = 188;
                        G.Draw(spriteBG, drawPos, MasterWeaponList[weaponName].HudSpriteNumber, 0, 0.8f);
                    }
                }
                else
                {
                    G.Draw(spriteBG, drawPos, MasterWeaponList[weaponName].HudSpriteNumber, 0, 0.8f);
                }

                if (weaponName == HighlightedWeaponName)
                {
                    spriteBG = 186;
                    G.Draw(spriteBG, drawPos, MasterWeaponList[weaponName].HudSpriteNumber, 0, 0.8f);
                }


                //also draw "buy one" hint
                if (player.Prop != null && !player.Prop.HasWeapon(weaponName) && GetWeaponCost(weaponName) <= PlayerCash)
                {
                    // The arrow uses the frame advanced in Update, placed 51 pixels left of the
                    // row (-28 - 23) and 10 pixels up.
                    G.Draw((short)G.TextureSheet.ASCEND_DESCEND, drawPos + new Vector2(-28f - 23f, -10f), ArrowAnimationFrame, Color.White);
                }
            }
            else
            {
                G.Draw(spriteBG, drawPos, MasterWeaponList[weaponName].HudSpriteNumber, 0, 0.8f);
            }
        }


        /// <summary>
        /// Advances the arrow by one frame per Update call and wraps to the start of range 37 after
        /// passing its end. The range is looked up on every call.
        /// </summary>
        private void UpdateArrowAnimation()
        {
            ArrowAnimationTickCounter += 1;
            if (ArrowAnimationTickCounter < 1)
            {
                return;
            }


            ArrowAnimationTickCounter = 0;
            ArrowAnimationFrame += 1;
            if (ArrowAnimationFrame > G.TextureSheets[(Int16)G.TextureSheet.ASCEND_DESCEND].GetAnimationFrameRange(37).End)
            {
                ArrowAnimationFrame = G.TextureSheets[(Int16)G.TextureSheet.ASCEND_DESCEND].GetAnimationFrameRange(37).Start;
            }
        }


        /// <summary>
        /// While the highlighted weapon is the one just bought, the smoke is drawn at the image
        /// spot and the weapon icon appears beneath it only from smoke frame 20. Otherwise an owned
        /// weapon shows its icon and an unowned weapon shows a box sprite in the same place. All
        /// three draws use the weapon's HudSpriteNumber as the sprite index.
        /// </summary>
        protected virtual void DrawHighlightedWeaponMainImage(Vector2 screenPosition, GamePlayer player)
        {
            if (HighlightedWeaponName == RecentlyBoughtWeaponName)
            {
                if (RecentlyBoughtSmokeSpriteNumber >= 20)
                {
                    G.Draw((short)G.TextureSheet.WEAPON_ICONS, screenPosition + new Vector2(200f, 110f), HighlightedWeaponMaster.HudSpriteNumber);
                }
                G.Draw((short)G.TextureSheet.FUELTRAIL, screenPosition + new Vector2(200f, 110f), RecentlyBoughtSmokeSpriteNumber);


                return;
            }
            

            if (player.Prop != null && player.Prop.HasWeapon(HighlightedWeaponName))
            {
                G.Draw((short)G.TextureSheet.WEAPON_ICONS, screenPosition + new Vector2(200f, 110f), HighlightedWeaponMaster.HudSpriteNumber);
            }
            else
            {
                G.Draw((short)G.TextureSheet.WEAPON_BOXES, screenPosition + new Vector2(200f, 110f), HighlightedWeaponMaster.HudSpriteNumber, Color.White);
            }
        }

        protected void DrawWeaponStats(Vector2 screenPosition)
        {
            // The value DrawString returns for the right-justified name, minus 20, becomes the
            // absolute x of image 232 drawn below.
            int xOffset = G.DrawString(G.Fonts.mir_custom_50_r, HighlightedWeaponMaster.ShopName_MASTER_ONLY, screenPosition + new Vector2(358f, 44f), Color.White, (int)G.Justification.Right);
            G.Draw(231, screenPosition + new Vector2(364f, 42f));


            if (!WeaponIsUnlocked(HighlightedWeaponName))
            {
                Vector2 imagePos = screenPosition + new Vector2(358f, 44f);
                imagePos.X = xOffset - 20;
                G.Draw(232, imagePos);
            }


            // Each bar scales its value against a maximum: damage against G.WeaponMax_Damage,
            // range against G.WeaponMax_Range.
            int weaponDmg = HighlightedWeaponMaster.GetStatDisplayDamage();
            G.DrawString(G.Fonts.mir_custom_60_r, "Dmg", screenPosition + new Vector2(208f, 184f), Color.White);
            Utilities.DrawStatBar(screenPosition + new Vector2(285f, 184f),
                weaponDmg,
                G.WeaponMax_Damage,
                Color.White);


            // Agility is the mean of the idle and firing walk multipliers, drawn against 1. For
            // example, 0.9 and 0.7 give a bar at 0.8 of full.
            float weaponAgility = (HighlightedWeaponMaster.WalkPenaltyMultiplier_Idle + HighlightedWeaponMaster.WalkPenaltyMultiplier_Fire)/2f;
            G.DrawString(G.Fonts.mir_custom_60_r, "Agility", screenPosition + new Vector2(12f, 217f), Color.White);
            Utilities.DrawStatBar(screenPosition + new Vector2(90f, 217f),
                weaponAgility,
                1f,
                Color.White);


            int weaponRange = HighlightedWeaponMaster.ProjectileRangeActive;
            G.DrawString(G.Fonts.mir_custom_60_r, "Range", screenPosition + new Vector2(208f, 217f), Color.White);
            Utilities.DrawStatBar(screenPosition + new Vector2(285f, 217f),
                weaponRange,
                G.WeaponMax_Range,
                Color.White);
        }


        /// <summary>
        /// Dims a 493 by 235 area of the tab with black at alpha 150. It then draws the diamond
        /// texture, the weapon sprite, the prompt with the price from GetWeaponCost, and the Accept
        /// and Back labels with button sprites 1 and 2 at 0.3 scale around their sprite centers.
        /// </summary>
        protected void DrawBuyConfirmation(Vector2 screenPosition)
        {
            G.Draw((short)G.TextureSheet.WHITE_PIXEL, new Rectangle((int) screenPosition.X + 10, (int) screenPosition.Y + 38, 493, 235), new Color(0, 0, 0, 150));

            SpriteBatch.Draw(G.TextureSheets[(Int16)G.TextureSheet.AWARD_DIAMOND].GetTexture(),
                                        screenPosition + new Vector2(116f, 64f),
                                        null,
                                        Color.White);




            G.Draw(187, screenPosition + new Vector2(243f, 95f), HighlightedWeaponMaster.HudSpriteNumber);


            Vector2 textPos = screenPosition + new Vector2(243f, 84f);
            string textString = "Purchase for";


            textPos = screenPosition + new Vector2(243f, 118f);
            // The price comes from GetWeaponCost, the same source SelectedCost uses, so the prompt
            // matches the price shown outside the overlay.
            textString = "Purchase for $" + Utilities.NumberAddComma(GetWeaponCost(HighlightedWeaponName)) + "?";
            G.DrawString(G.Fonts.mir_custom_60_r, textString, textPos, Color.White, (int)G.Justification.Center);




            #region Buttons
            // Labels and button sprites are placed relative to this base point, so changing it
            // moves the whole button row together.
            int btnTextStartX = 198;
            int btnTextStartY = 175;

            G.DrawString(G.Fonts.mir_custom_50_r, "Accept", screenPosition + new Vector2(btnTextStartX-11, btnTextStartY-9), Color.White);
            G.DrawString(G.Fonts.mir_custom_50_r, "Back", screenPosition + new Vector2(btnTextStartX+100, btnTextStartY-9), Color.White);

            SpriteBatch.Draw(G.TextureSheets[(Int16)G.TextureSheet.HUD_WEAPON_BTN0].GetTexture(),
                                        screenPosition + new Vector2(btnTextStartX + 73, btnTextStartY - 2),
                                        G.TextureSheets[(Int16)G.TextureSheet.HUD_WEAPON_BTN0].GetSprite(1),
                                        Color.White,
                                        0,
                                        G.TextureSheets[(Int16)G.TextureSheet.HUD_WEAPON_BTN0].GetSpriteCenter(1),
                                        0.3f,
                                        SpriteEffects.None,
                                        0f);
            SpriteBatch.Draw(G.TextureSheets[(Int16)G.TextureSheet.HUD_WEAPON_BTN0].GetTexture(),
                                        screenPosition + new Vector2(btnTextStartX + 158, btnTextStartY - 2),
                                        G.TextureSheets[(Int16)G.TextureSheet.HUD_WEAPON_BTN0].GetSprite(2),
                                        Color.White,
                                        0,
                                        G.TextureSheets[(Int16)G.TextureSheet.HUD_WEAPON_BTN0].GetSpriteCenter(2),
                                        0.3f,
                                        SpriteEffects.None,
                                        0f);
            #endregion
        }
        #endregion //end draw

       /// <summary>
       /// For an owned weapon, draws the Price label plus an award sprite, held back while the
       /// purchase smoke is at frame 20 or lower so it appears with the icon. For an unowned
       /// weapon, draws the price right-justified and a Buy prompt, dimmed when unaffordable, with
       /// the funds warning while its counter runs.
       /// </summary>
       protected void DrawPrice(Vector2 screenPosition, GamePlayer player)
        {
            if (player.Prop != null && player.Prop.HasWeapon(HighlightedWeaponName))
            {
                Vector2 drawPos = screenPosition + new Vector2(12f, 184f);
                G.DrawString(G.Fonts.mir_custom_60_r, "Price", drawPos, Color.White, (int)G.Justification.Left);


                // Either no purchase smoke is running, or the smoke has moved past frame 20.
                if (RecentlyBoughtWeaponName == -1 || RecentlyBoughtSmokeSpriteNumber > 20)
                {
                    G.Draw((short)G.TextureSheet.AWARD_WEAPON, screenPosition + new Vector2(155f, 194f), 0, 0f, 0.9f);
                }
            }
            else
            {
                Vector2 drawPos = screenPosition + new Vector2(12f, 184f);
                G.DrawString(G.Fonts.mir_custom_60_r, "Price", drawPos, Color.White, (int)G.Justification.Left);


                drawPos = screenPosition + new Vector2(193f, 184f);
                Color col = Color.White;
                if (SelectedCost > PlayerCash)
                {
                    col = Color.White;
                }
                string str = "$" + Utilities.NumberAddComma(SelectedCost);
                G.DrawString(G.Fonts.mir_custom_60_b, str, drawPos, col, (int)G.Justification.Right);


                Color buyCol = Color.White;
                if (SelectedCost > PlayerCash)
                {
                    buyCol = Color.DimGray;
                    // The warning appears only after a failed A press has set the counter. It also
                    // needs the weapon to be unaffordable at draw time.
                    if (InsufficientFundsMsg_Counter > 0)
                    {
                        Vector2 drawPos1 = screenPosition + new Vector2(12f, 254f);
                        G.DrawString(G.Fonts.mir_custom_50_r, "Insufficient funds!", drawPos1, Color.Gold, (int)G.Justification.Left);
                    }
                }
                drawPos = screenPosition + new Vector2(284f, 251f);
                G.DrawString(G.Fonts.mir_custom_60_r, "Buy", drawPos, buyCol, (int)G.Justification.Left);


                drawPos = screenPosition + new Vector2(336f, 261f);
                Utilities.DrawButton(SpriteBatch, drawPos, 0.35f, 1);
            }
        }

        protected virtual void DrawContinueOption(Vector2 screenPosition)
        {
            Vector2 drawPos = screenPosition + new Vector2(369f, 251f);
            G.DrawString(G.Fonts.mir_custom_60_r, "Continue", drawPos, Color.White, (int)G.Justification.Left);


            drawPos = screenPosition + new Vector2(482f, 261f);
            Utilities.DrawButton(SpriteBatch, drawPos, 0.35f, 0);
        }




        /// <summary>
        /// Returns 2 for an owned weapon, 1 for one that is affordable and not owned, and 0
        /// otherwise, including when the player has no Prop. UpdateInput opens the confirmation
        /// only on 1 and plays the error sound on 0; 2 does nothing.
        /// </summary>
        protected int GetSelectedUpgradeState()
        {
            if (G.SignInManager.Players[PlayerNumber].Prop == null)
            {
                return 0;
            }
            else if (G.SignInManager.Players[PlayerNumber].Prop.HasWeapon(HighlightedWeaponName))
            {
                return 2;
            }
            else if (SelectedCost > PlayerCash)
            {
                return 0;
            }
            else
            {
                return 1;
            }
        }



        /// <summary>
        /// Turns the game time elapsed since the purchase into a smoke frame: offset = elapsed ms /
        /// 25, frame = range start + offset, capped at range end. Once the offset exceeds the range
        /// length, the purchase state clears. Example: 100 ms gives offset 4, so the frame is range
        /// start + 4.
        /// </summary>
        protected void UpdateRecentlyBoughtSmoke()
        {
            if (RecentlyBoughtWeaponName == -1)
            {
                return;
            }

            // Elapsed milliseconds since the purchase, truncated to int before dividing by the
            // frame gap.
            int timeDiff = (int)((long)G.GameEngine.GameTime.TotalGameTime.TotalMilliseconds - RecentlyBoughtWeaponTime);
            int smokeIndexDiff = timeDiff / RecentlyBoughtSmokeFrameGap_MS;

            FrameRange frames = G.TextureSheets[(Int16)G.TextureSheet.FUELTRAIL].GetAnimationFrameRange(46);
            if (smokeIndexDiff > frames.Length)
            {
                // Clearing the name to -1 stops the smoke, so the highlighted weapon goes back to
                // the normal owned icon.
                RecentlyBoughtWeaponName = -1;
                RecentlyBoughtSmokeSpriteNumber = 0;
            }
            else
            {
                RecentlyBoughtSmokeSpriteNumber = frames.Start + smokeIndexDiff;
                if (RecentlyBoughtSmokeSpriteNumber > frames.End)
                {
                    RecentlyBoughtSmokeSpriteNumber = frames.End;
                }
            }
        }


        #region //update & updateInput
        /// <summary>
        /// Runs once per Update call: counts the funds message down, advances the arrow, then
        /// recomputes the smoke frame from game time.
        /// </summary>
        public virtual void Update()
        {
            if (InsufficientFundsMsg_Counter > 0)
            {
                InsufficientFundsMsg_Counter -= 1;
            }

            UpdateArrowAnimation();
            UpdateRecentlyBoughtSmoke();
        }


        /// <summary>
        /// Input is ignored when the player has no Prop or Action is -1. While the confirmation is
        /// open, an A press buys only if the upgrade state is still 1 at that moment, and every
        /// action closes the confirmation.
        /// </summary>
        public virtual void UpdateInput(int Action)
        {
            if (G.SignInManager.Players[PlayerNumber].Prop == null || Action == -1)
            {
                return;
            }


            if (ConfirmBuyIsOpen)
            {
                InsufficientFundsMsg_Counter = 0;
                switch (Action)
                {
                    case (int)G.MenuActions.AButton:
                        if (GetSelectedUpgradeState() == 1)
                        {
                            // On success, the weapon becomes the recently bought one at the
                            // current time, its price is added to CashSpent, and it is added to
                            // the player's and the general available-weapon lists. Each save runs
                            // only when its add call returns true.
                            bool bought = G.SignInManager.Players[PlayerNumber].Prop.BuyWeapon(HighlightedWeaponName);
                            if (bought == false)
                            {
                                G.SoundMgr.Play((int)G.Sound.ui_select_error);
                            }
                            else
                            {
                                RecentlyBoughtWeaponName = HighlightedWeaponName;
                                RecentlyBoughtWeaponTime = (long)G.GameEngine.GameTime.TotalGameTime.TotalMilliseconds;
                                // CashSpent uses the master price, the same value GetWeaponCost
                                // returns.
                                G.SignInManager.Players[PlayerNumber].CashSpent += HighlightedWeaponMaster.ShopPrice_MASTER_ONLY;

                                if (CurrentPlayer.AddAvailableSurvivalWeapon(HighlightedWeaponName, true))
                                {
                                    CurrentPlayer.SavePlayerData();
                                }

                                if (StatsManager.GenData.AddAvailableSurvivalWeapon(HighlightedWeaponName))
                                {
                                    StatsManager.SaveGeneralData();
                                }
                            }
                        }
                        ConfirmBuyIsOpen = false;
                        break;
                    case (int)G.MenuActions.BButton:
                        ConfirmBuyIsOpen = false;
                        break;
                    default:
                        ConfirmBuyIsOpen = false;
                        break;
                }

                return;
            }


            switch (Action)
            {
                case (int)G.MenuActions.AButton:
                    InsufficientFundsMsg_Counter = 0;

                    // Reads the upgrade state up to twice, once per branch. A state of 2, an owned
                    // weapon, falls through with no sound and no message.
                    if (GetSelectedUpgradeState() == 1)
                    {
                        ConfirmBuyIsOpen = true;
                    }
                    else if (GetSelectedUpgradeState() == 0)
                    {
                        G.SoundMgr.Play((int)G.Sound.ui_select_error);
                        // 20 * 9 = 180 Update calls of the funds message.
                        InsufficientFundsMsg_Counter = 20 * 9;
                    }
                    break;
                case (int)G.MenuActions.DPadUp:
                    InsufficientFundsMsg_Counter = 0;
                    MoveSelectUp();
                    break;
                case (int)G.MenuActions.DPadDown:
                    InsufficientFundsMsg_Counter = 0;
                    MoveSelectDown();
                    break;

            }
        }




        /// <summary>
        /// Plays the navigate sound, then moves up one row, wrapping from the first row to the
        /// last.
        /// </summary>
        protected void MoveSelectUp()
        {
            G.SoundMgr.Play((int)G.Sound.ui_navigate);


            if (HighlightedWeaponIndex > 0)
            {
                HighlightedWeaponIndex -= 1;
                return;
            }
            HighlightedWeaponIndex = WeaponsList.Count - 1; //we're on index 0... so wrap around to the bottom one
        }

        /// <summary>
        /// Plays the navigate sound, then moves down one row, wrapping from the last row back to
        /// index 0.
        /// </summary>
        protected void MoveSelectDown()
        {
            G.SoundMgr.Play((int)G.Sound.ui_navigate);

            if (HighlightedWeaponIndex < WeaponsList.Count - 1)
            {
                HighlightedWeaponIndex += 1;
                return;
            }
            HighlightedWeaponIndex = 0;
        }
        #endregion
    }
}

/*
 * Draws the per-player heads-up display and the world-space loot indicators for the gaming screen.
 * The constructor fixes one anchor point per player number 0–3, and every HUD element is placed at
 * an offset from that anchor. Players 1 and 3 get mirrored offsets, horizontally flipped sprites
 * and right-justified text. Update must run once per frame to drive the blink of the dead-player
 * marker. The reindeer methods set message timers that Reset clears. Draw issues SpriteBatch.Draw
 * calls, so it must run between Begin and End on G.SpriteBatch.
 */
using System.Text;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Net;
using Microsoft.Xna.Framework.Storage;
using Microsoft.Xna.Framework.Audio;

namespace SnowSurvival
{
    public class Hud
    {
        /// <summary>
        /// Taken from G.SpriteBatch in the constructor; every direct sprite draw in this class goes
        /// through it.
        /// </summary>
        private SpriteBatch m_SpriteBatch;
        private ScreenGaming ParentScreen;
        /// <summary>
        /// Anchor per player number, filled only for keys 0–3, so Draw and DrawHealth would throw
        /// KeyNotFoundException for any other player number.
        /// </summary>
        private Dictionary<int,Vector2> HudPositions;
        /// <summary>
        /// Reused every frame for the cash text; capacity and maximum capacity are both 64, so
        /// appending past 64 characters throws ArgumentOutOfRangeException.
        /// </summary>
        protected StringBuilder CashString = new StringBuilder(64, 64);
        private Dictionary<int, string> NumberStrings = new Dictionary<int, string>();
        private float DeadPlayerHighlightRotation;
        /// <summary>
        /// Advanced once per Update; each time it passes 30 it resets and flips
        /// DeadPlayerHighlight, which gates the dead-player marker in Draw.
        /// </summary>
        private int DeadPlayerFlashCounter;
        private bool DeadPlayerHighlight;
        private int FindReindeerMessageTimer;
        private int ReindeerScaredMessageTimer;
        private int ReindeerReturnedMessageTimer;
        /// <summary>
        /// Score handed to ReindeerReturned, kept alongside its message timer.
        /// </summary>
        private int ReindeerReturnedScore;
        /// <summary>
        /// Filled from outside and drawn each Draw in world space; emptied by Reset and
        /// ClearOnScreenLootIndicators, with an initial capacity of 256.
        /// </summary>
        public List<LootIndicator> LootOnScreenList = new List<LootIndicator>(256);

        /// <summary>
        /// Clears the message timers, the returned score and the loot list, but leaves the blink
        /// state and the anchors as they are.
        /// </summary>
        public void Reset()
        {
            FindReindeerMessageTimer = 0;
            ReindeerScaredMessageTimer = 0;
            ReindeerReturnedMessageTimer = 0;
            ReindeerReturnedScore = 0;
            LootOnScreenList.Clear();
        }

        public void ReindeerReturned(int score)
        {
            // 60 * 5 gives a timer value of 300.
            ReindeerReturnedMessageTimer = (60 * 5);
            ReindeerReturnedScore = score;
        }

        public void FindReindeerMessageTimerBegin()
        {
            FindReindeerMessageTimer = 1000;
        }

        public void ReindeerScaredMessageTimerBegin()
        {
            // 60 * 2 + 60 / 2 is 120 + 30 = 150, since 60 / 2 is integer division.
            ReindeerScaredMessageTimer = (60 * 2) +(60/2);
        }





        public Hud(ScreenGaming ParentGamingScreen)
        {
            ParentScreen = ParentGamingScreen;
            m_SpriteBatch = G.SpriteBatch;
            // Bottom anchors are lifted by this height as well as the 72 margin, so their Y is
            // VduSize.Y - 136.
            int HudHeight=64;

            HudPositions = new Dictionary<int, Vector2>();
            // Example with a VduSize of 1280x720: anchors become (128,72), (1152,72), (128,584)
            // and (1152,584), so indices 0 and 1 share one Y and indices 2 and 3 share the other.
            HudPositions.Add(0,new Vector2(128,72));
            HudPositions.Add(1,new Vector2(G.VduSize.X-128,72));
            HudPositions.Add(2,new Vector2(128,G.VduSize.Y-(72+HudHeight)));
            HudPositions.Add(3,new Vector2(G.VduSize.X-128, G.VduSize.Y-(72+HudHeight)));


            // Runs from -1 to 20 inclusive, caching 22 strings.
            for (int i=-1;i<21;i++)
            {
                NumberStrings.Add(i,i.ToString());
            }

        }

        /// <summary>
        /// The counter reaches 31, then resets and toggles the flag, so the flag changes state
        /// every 31 calls.
        /// </summary>
        public void Update()
        {
            DeadPlayerFlashCounter++;
            if (DeadPlayerFlashCounter>30)
            {
                DeadPlayerFlashCounter=0;
                if (DeadPlayerHighlight)
                {
                    DeadPlayerHighlight=false;
                }
                else
                {
                    DeadPlayerHighlight=true;
                }
            }

        }

        public void ClearOnScreenLootIndicators()
        {
            LootOnScreenList.Clear();
        }

        private void DrawLootOnScreenIndicators()
        {
            for (int i = 0; i < LootOnScreenList.Count; i++)
            {
                // World to screen: subtract the map's current position, then scale by zoom.
                // Example: loot at (500,300), map at (400,200) and zoom 2 give (200,200).
                Vector2 DrawPos = (LootOnScreenList[i].Position-G.GameDirector.CurrentMap.CurrentPosition)*G.Zoom;

                //draw background image first
                TextureSheet TS = G.TextureSheets[107];
                // The background from sheet 107 is drawn first so the loot sprite from sheet 106,
                // drawn next at the same centred point and zoom, lies on top of it.
                m_SpriteBatch.Draw(TS.GetTexture(), DrawPos, TS.GetSprite(LootOnScreenList[i].BackGroundSpriteNumber), Color.White, 0, TS.GetSpriteCenter(LootOnScreenList[i].BackGroundSpriteNumber), G.Zoom, SpriteEffects.None, 0);

                //draw loot on top
                TS = G.TextureSheets[106];
                m_SpriteBatch.Draw(TS.GetTexture(), DrawPos, TS.GetSprite(LootOnScreenList[i].SpriteNumber), Color.White, 0, TS.GetSpriteCenter(LootOnScreenList[i].SpriteNumber), G.Zoom, SpriteEffects.None, 0);
            }

        }

        public void Draw()
        {

            //loot indicators
            DrawLootOnScreenIndicators();

            // Player panels are skipped entirely while no map is loaded.
            if (G.GameDirector.CurrentMap == null) return;

            //players
            foreach (var item in G.SignInManager.Players)
            {
                // The player number, not the dictionary order, picks the anchor and which side the
                // panel is mirrored to.
                int i = item.Value.PlayerNumber;

                if (item.Value.IsPlaying)
                {
                    //which HUD position index?
                    bool bRightHandSide = false;
                    if (i == 1 || i == 3) bRightHandSide = true;

                    //which HUD position index?
                    bool bTop = false;
                    // Set for player numbers 2 and 3, which use the second anchor Y; later steps
                    // shift cash, lives and weapon display according to this flag.
                    if (i == 2 || i == 3) bTop = true;


                    // The health bar goes first, so the card and weapon bar drawn below can
                    // overlap it.
                    DrawHealth(i,item.Value.Prop, item.Value.PlayerColor);

                    //draw face

                    //dead
                    if (item.Value.Prop.Health<=0 && item.Value.Prop.Lives>=0 && DeadPlayerHighlight)
                    {
                        m_SpriteBatch.Draw(item.Value.AvatarPicture, (item.Value.Prop.Position - G.GameDirector.CurrentMap.CurrentPosition) * G.Zoom - new Vector2(0, 64), null, new Color(200, 200, 200, 200), 0, G.TextureSheets[(short)G.TextureSheet.HUD_ZOMBIECARD].GetSpriteCenter(0), G.Zoom, SpriteEffects.None, 0.0f);
                    }


                    SpriteEffects SE = SpriteEffects.None;
                    Vector2 DrawPos;

                    // The avatar card sits 72 right of the anchor on the left side, or 136 left of
                    // it and flipped on the right side.
                    if (!bRightHandSide)
                    {
                        DrawPos = HudPositions[i]+new Vector2(72,1);
                        SE = SpriteEffects.None;
                    }
                    else
                    {
                        DrawPos = HudPositions[i]+new Vector2(-136,1);
                        SE = SpriteEffects.FlipHorizontally;
                    }

                    m_SpriteBatch.Draw(item.Value.AvatarPicture, DrawPos, null, new Color(150,150,150,150), 0, Vector2.Zero, 1, SE, 0.0f);

                    // A dead player's card gets a 64x64 black overlay at alpha 150, then the
                    // zombie card on top in the same flip.
                    if (item.Value.Prop.Health<=0)
                    {
                        //greyed out picture
                        Rectangle R = new Rectangle((int)DrawPos.X, (int)DrawPos.Y, 64, 64);
                        G.Draw((short)G.TextureSheet.WHITE_PIXEL,R,new Color(0,0,0,150));
                        m_SpriteBatch.Draw(G.TextureSheets[(short)G.TextureSheet.HUD_ZOMBIECARD].GetTexture(), DrawPos, null, Color.White, 0, Vector2.Zero, 1, SE, 0.0f);

                    }



                        // The weapon bar frame is anchored at the anchor itself on the left and
                        // 137 to its left, flipped, on the right.
                        SE = SpriteEffects.None;

                    if (!bRightHandSide)
                    {
                        DrawPos = HudPositions[i];
                        SE = SpriteEffects.None;
                    }
                    else
                    {
                        DrawPos = HudPositions[i]+new Vector2(-137,0);
                        SE = SpriteEffects.FlipHorizontally;
                    }

                    m_SpriteBatch.Draw(G.TextureSheets[(short)G.TextureSheet.HUD_WEAPON_BAR].GetTexture(), DrawPos, null, Color.White, 0, Vector2.Zero, 1, SE, 0.0f);

                    //Damage condition

                    SE = SpriteEffects.None;

                    // The damage overlay sits up and left of the anchor: (-47,-37) on the left
                    // side, (-204,-37) flipped on the right.
                    if (!bRightHandSide)
                    {
                        DrawPos = HudPositions[i] + new Vector2(-47, -37);
                        SE = SpriteEffects.None;
                    }
                    else
                    {
                        DrawPos = HudPositions[i] + new Vector2(-204, -37);
                        SE = SpriteEffects.FlipHorizontally;
                    }

                    short TextureSheetNumber = -1;
                    // Conditions 1 to 4 each pick a texture sheet; any other value leaves -1 and
                    // nothing is drawn.
                    switch (item.Value.Prop.HudDamageCondition)
                    {
                        case 1: TextureSheetNumber = 203;break;
                        case 2: TextureSheetNumber = 205;break;
                        case 4: TextureSheetNumber = 204;break;
                        case 3: TextureSheetNumber = 206;break;
                    }

                    if (TextureSheetNumber!=-1)
                    {
                        m_SpriteBatch.Draw(G.TextureSheets[TextureSheetNumber].GetTexture(), DrawPos, null, Color.White, 0, Vector2.Zero, 1, SE, 0.0f);
                    }


                    //Cash
                    CashString.Length = 0 ;
                    // Setting Length to 0 just above empties the shared builder, so the text is
                    // rebuilt each frame as "$" plus the player's available cash.
                    CashString.Append("$");
                    CashString.Concat(item.Value.Prop.CashAvailable);

                    // Right-side players are right-justified at 138 left of the anchor, mirroring
                    // left-side text that starts 138 to the right.
                    int FontJust = (int)G.Justification.Left;
                    if (!bRightHandSide)
                    {
                        DrawPos = HudPositions[i]+new Vector2(138,0);
                        FontJust = (int)G.Justification.Left;
                    }
                    else
                    {
                        DrawPos = HudPositions[i]+new Vector2(-138,0);
                        FontJust = (int)G.Justification.Right;
                    }

                    if (bTop)
                    {
                        // Players flagged bTop have their cash text moved 45 down.
                        DrawPos.Y += 45;
                    }

                    G.DrawString(G.Fonts.mir_custom_70_b, CashString.ToString(), DrawPos, item.Value.PlayerColor_Font, FontJust);

                    //special weaps

                    Vector2 DPadPos = Vector2.Zero;

                    // The d-pad origin is the anchor on the left side, or 66 to its left on the
                    // right side. Slots 6, 9, 7 and 8 are drawn at (33,11), (55,33), (33,55) and
                    // (11,33): the points above, right of, below and left of (33,33).
                    if (!bRightHandSide)
                    {
                        DPadPos=HudPositions[i];
                    }
                    else
                    {
                        DPadPos = HudPositions[i] - new Vector2(66,0);
                    }
                    DrawPos = DPadPos + new Vector2(33, 11);
                    DrawSpecialWeapIcon(DrawPos, item.Value.Prop, 6);

                    DrawPos = DPadPos + new Vector2(55, 33);
                    DrawSpecialWeapIcon(DrawPos, item.Value.Prop, 9);

                    DrawPos = DPadPos + new Vector2(33, 55);
                    DrawSpecialWeapIcon(DrawPos, item.Value.Prop, 7);

                    DrawPos = DPadPos + new Vector2(11, 33);
                    DrawSpecialWeapIcon(DrawPos, item.Value.Prop, 8);

                    //lives

                    if (!bRightHandSide)
                    {
                        DrawPos = HudPositions[i] + new Vector2(150, 0);
                    }
                    else
                    {
                        DrawPos = HudPositions[i] + new Vector2(-150, 0);
                    }

                    // The lives row goes 55 down when bTop is false and 10 down when it is true.
                    if (!bTop)
                    {
                        DrawPos.Y += 55;
                    }
                    else
                    {
                        DrawPos.Y += 10;
                    }
                    
                    // Every slot up to LivesMax advances the position, but only slots below Lives
                    // draw an icon. Example: LivesMax 3 and Lives 2 give icons at x and x+18 on
                    // the left side, with the third place left blank.
                    for (int l = 0; l < item.Value.Prop.LivesMax; l++)
                    {
                        if (item.Value.Prop.Lives>l)
                        {
                            G.Draw(182, DrawPos, 0, 0.0f, 1.1f);
                        }

                        if (!bRightHandSide)
                        {
                            DrawPos.X += 18;
                        }
                        else
                        {
                            // The right-side row steps 14 leftward while the left side steps 18
                            // rightward.
                            DrawPos.X -= 14;
                        }
                    }

                    //weapon button
                    if (item.Value.Prop.ActiveWeapon!=null)
                    {
                        // Only drawn when the player has an active weapon. It sits 76 beside the
                        // anchor, 80 below it when bTop is false or 16 above it when bTop is true.
                        if (!bRightHandSide)
                        {
                            DrawPos = HudPositions[i] + new Vector2(76, 0);
                        }
                        else
                        {
                            DrawPos = HudPositions[i] + new Vector2(-76, 0);
                        }

                        if (!bTop)
                        {
                            DrawPos += new Vector2(0, (55 + 25));
                        }
                        else
                        {
                            DrawPos += new Vector2(0, -16);
                        }

                        item.Value.Prop.DrawHudWeaponDisplay(m_SpriteBatch,DrawPos,bRightHandSide,bTop);
                    }

                    // Called for every playing player once their panel is drawn.
                    item.Value.Prop.DrawConditionEscape();
                }
            }
        }

        /// <summary>
        /// Draws one d-pad slot. An empty slot (-1) whose old item is recorded and whose last-used
        /// timer is still positive falls back to that old item. The timer graphic is drawn whenever
        /// the timer is positive, even with no item to show. Known weapon indices map to sprites in
        /// sheet 106.
        /// </summary>
        private void DrawSpecialWeapIcon(Vector2 drawPos, PlayerProp playerProp, short slotName)
        {
            int WeapIndex = playerProp.DpadSlots[slotName];

            //if item was used and is now gone then show a slightly transparent version of the old item INSTEAD of the new item
            if (WeapIndex==-1)
            {
                if (playerProp.DpadSlotsOldItem[slotName] != -1 && playerProp.DpadSlotsLastUsedTimer[slotName]>0)
                {
                    WeapIndex = playerProp.DpadSlotsOldItem[slotName];
                }
            }

            // Drawn before the icon so the icon lands on top of the timer graphic.
            if (playerProp.DpadSlotsLastUsedTimer[slotName]>0)
            {
                //there is an overlaying timer graphic
                G.Draw((short)G.TextureSheet.HUD_WAVETIMER_BAR, drawPos, 0, 0.0f, 1f);
            }

            //is there an item there or recently there
            if (WeapIndex == -1) 
            {
                // Nothing is left to draw: the slot is empty and no recent item qualifies.
                return;
            }

            //draw weapon icon
            TextureSheet TS = G.TextureSheets[106];

            // Weapon indices not listed below keep sprite 0.
            int SpriteIndex = 0;
            switch (WeapIndex)
            {
                case 14: SpriteIndex = 34; break;
                case 17: SpriteIndex = 37; break;
                case 9: SpriteIndex = 41; break;
                case 10: SpriteIndex = 42; break;
                case 11: SpriteIndex = 43; break;
                case 16: SpriteIndex = 44; break;
                case 12: SpriteIndex = 45; break;
            }

            if (TS!=null)
            {
            m_SpriteBatch.Draw(TS.GetTexture(), drawPos, TS.GetSprite(SpriteIndex), Color.White, 0, TS.GetSpriteCenter(SpriteIndex), 1, SpriteEffects.None, 0);
            }
        }



        /// <summary>
        /// Builds the health bar in this order: current health fill in the player colour, a red
        /// segment for health lost since OldHealth, the base frame, the end cap, a fill strip, then
        /// the cropped sheet sprite whose width comes from the old health. On the right side each
        /// piece is mirrored to grow leftward from 137 left of the anchor.
        /// </summary>
        private void DrawHealth(int hudPosIndex, PlayerProp playerProp, Color playerColor)
        {
            bool bRight = false;
            if (hudPosIndex==1 || hudPosIndex==3)
            {
                bRight = true;
            }



            // One pixel per health point until the displayed maximum exceeds 350; beyond that the
            // scale makes the maximum span 350 pixels. Example: max 700 gives scaling 2, so health
            // 300 is 150 pixels wide.
            float DisplayScaling = 1.0f;
            float MaxScalingSize = 350;
            float MaxHealth = playerProp.DisplayedHealthMax;
            float CurrentHealth = playerProp.Health;
            // Current and old health are clamped to the displayed maximum so their fills never
            // extend past the frame.
            if (CurrentHealth>MaxHealth) {CurrentHealth=MaxHealth;}
            float OldHealth = playerProp.OldHealth;
            if (OldHealth>MaxHealth) {OldHealth=MaxHealth;}


            if (MaxHealth / DisplayScaling>MaxScalingSize)
            {
                DisplayScaling = MaxHealth / MaxScalingSize;
            }


            int BarHeight=27;
            int BarWidth=144;
            int XOffset=137;
            int YOffset=19;

            Point HealthPosition;

            if (!bRight)
            {
                HealthPosition = new Point((int)HudPositions[hudPosIndex].X+XOffset,(int)HudPositions[hudPosIndex].Y+YOffset);
            }
            else
            {
                // On the right side the start lies the full scaled bar length plus 137 to the left
                // of the anchor.
                HealthPosition = new Point((int)(HudPositions[hudPosIndex].X-(MaxHealth/DisplayScaling)-XOffset),(int)HudPositions[hudPosIndex].Y+YOffset);
            }

            Rectangle Rect = new Rectangle(HealthPosition.X, HealthPosition.Y, (int)(CurrentHealth / DisplayScaling), BarHeight);

            if (!bRight)
            {
                Rect.X = (int)HudPositions[hudPosIndex].X + XOffset;
            }
            else
            {
                // The right-side fill ends at 137 left of the anchor and extends leftward by its
                // scaled width.
                Rect.X = (int)(HudPositions[hudPosIndex].X - XOffset - CurrentHealth / DisplayScaling);
            }

            G.Draw((short)G.TextureSheet.WHITE_MAIN, Rect, playerColor);

            // The lost-health segment spans from current health to old health. On the left side it
            // starts where the current fill ends; on the right side it starts at the old-health
            // edge, so it sits left of the current fill.
            Rect = new Rectangle(HealthPosition.X, HealthPosition.Y, (int)((OldHealth - CurrentHealth) / DisplayScaling), BarHeight);
            if (!bRight)
            {
                Rect.X = (int)HudPositions[hudPosIndex].X + XOffset + (int)(CurrentHealth / DisplayScaling);
            }
            else
            {
                Rect.X = (int)(HudPositions[hudPosIndex].X - XOffset - OldHealth / DisplayScaling);
            }
            G.Draw((short)G.TextureSheet.WHITE_MAIN, Rect, Color.Red);




           // The base frame starts 2 left of the bar start on the left side, or 8 left of the
           // inner edge, flipped, on the right side.
           SpriteEffects SE = SpriteEffects.None;
            Vector2 DrawPos= new Vector2();
            if (!bRight)
            {
                DrawPos = new Vector2((int)(HudPositions[hudPosIndex].X+XOffset-2),(int)HudPositions[hudPosIndex].Y+YOffset);
                SE = SpriteEffects.None;
            }
            else
            {
                DrawPos = new Vector2((int)(HudPositions[hudPosIndex].X-XOffset-8),(int)HudPositions[hudPosIndex].Y+YOffset);
                SE = SpriteEffects.FlipHorizontally;
            }

            TextureSheet TS = G.TextureSheets[(short)G.TextureSheet.HPBAR_BASE];
            m_SpriteBatch.Draw(TS.GetTexture(), DrawPos, TS.GetSprite(0), Color.White, 0, Vector2.Zero, 1, SE, 0);




            
            // The end cap is placed at the far end of the scaled maximum length, pulled back 7 on
            // the left side.
            if (!bRight)
            {
                DrawPos = new Vector2((int)(HudPositions[hudPosIndex].X+XOffset+(MaxHealth/DisplayScaling)-7),(int)HudPositions[hudPosIndex].Y+YOffset);
                SE = SpriteEffects.None;
            }
            else
            {
                DrawPos = new Vector2((int)(HudPositions[hudPosIndex].X-(MaxHealth/DisplayScaling)-XOffset-2),(int)HudPositions[hudPosIndex].Y+YOffset);
                SE = SpriteEffects.FlipHorizontally;
            }

            TS = G.TextureSheets[(short)G.TextureSheet.HPBAR_PLAYER];
            m_SpriteBatch.Draw(TS.GetTexture(), DrawPos, TS.GetSprite(0), Color.White, 0, Vector2.Zero, 1, SE, 0);


            //gap to fill so lost health display looks nice

            Rect = new Rectangle(0, (int)(HudPositions[hudPosIndex].Y + YOffset), (int)((MaxHealth / DisplayScaling) - 15), BarHeight);
            // The strip covers the full scaled length minus 15, inset 8 from the inner edge on the
            // left side and 7 from the outer end on the right side.
            if (!bRight)
            {
                Rect.X = (int)HudPositions[hudPosIndex].X + XOffset + 8;
            }
            else
            {
                Rect.X = (int)(HudPositions[hudPosIndex].X - XOffset - MaxHealth / DisplayScaling + 7);
            }

            G.Draw((short)G.TextureSheet.WHITE_SECOND, Rect, Color.White);

























            // The scaled old health is truncated to whole pixels and capped at BarWidth, 144.
            float AdjustedOld = (int)(OldHealth / DisplayScaling);
            if (AdjustedOld>BarWidth)
            {
                AdjustedOld=BarWidth;
            }



            Rect = new Rectangle(0, (int)(HudPositions[hudPosIndex].Y + YOffset), (int)(AdjustedOld), BarHeight);

            if (!bRight)
            {
                Rect.X = (int)HudPositions[hudPosIndex].X + XOffset;
                SE = SpriteEffects.None;
            }
            else
            {
                // On the right side the rectangle ends at 137 left of the anchor and extends
                // leftward by the capped width.
                Rect.X = (int)HudPositions[hudPosIndex].X - XOffset - (int)AdjustedOld;
                SE = SpriteEffects.FlipHorizontally;
            }



            TS = G.TextureSheets[(short)G.TextureSheet.HPBAR_VEHICLE];
            Rectangle SourceRectangle = TS.GetSprite(0);
            // The source is cropped to the same width as the destination, so the sprite is
            // revealed rather than stretched; on the right side the flip mirrors the revealed
            // part.
            SourceRectangle.Width=(int)AdjustedOld;

            m_SpriteBatch.Draw(TS.GetTexture(), Rect, SourceRectangle, Color.White, 0, Vector2.Zero, SE, 0);

        }

    }
}

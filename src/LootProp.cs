/*
 * Runs one loot item lying in the world: its sprite, its floating HUD marker, its timed removal
 * and how a projectile affects it. Setup picks sheet, sprite and timeout from the loot type and
 * then calls SmashOpen, which swaps in the opened sprite and a HUD indicator sprite for the
 * special kinds. Each Update moves the indicator bob and frame, hands the marker to the game
 * director, steps the crate animation and counts the timeout down to Kill. Draw skips frames
 * inside set timer windows, so the item blinks before it goes. Cash takes its sprite from the
 * Value setter, which has to run after Setup.
 */
using System;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Storage;

namespace SnowSurvival
{
    /// <summary>
    /// A BaseProp that the constructor tags as loot and files under the weapons prop array. Setup
    /// can be called again on an instance; it resets the HUD state, the sprite and, for the listed
    /// types, the timeout.
    /// </summary>
    public class LootProp : BaseProp
    {
        /// <summary>
        /// The crate kinds Setup and SmashOpen draw, after the plain types 6 to 8.
        /// </summary>
        public static class LootManager
        {
            public enum LootType
            {
                /// <summary>
                /// Values run 9 to 17 in the order listed. Adding or reordering a member changes
                /// the numbers of later members and of the Type_ constants tied to them.
                /// </summary>
                CAP = 9,
                GRENADES,
                GUN,
                HEALTH,
                KEY,
                LAZER,
                MEDI,
                PERSISTENT,
                SHOTGUN
            }
        }

        /// <summary>
        /// Loot types as a player picks them up (PlayerProp.PickUpLootProp). Each special shares
        /// its number with the crate kind that shows it.
        /// </summary>
        public const int Type_Cash            = 6;
        public const int Type_Life            = 7;
        public const int Type_Health          = 8;
        public const int Type_Distraction     = (int)LootManager.LootType.CAP;
        public const int Type_MineAntiPerson  = (int)LootManager.LootType.GRENADES;
        public const int Type_Nuke            = (int)LootManager.LootType.KEY;
        public const int Type_AirStrike       = (int)LootManager.LootType.LAZER;
        public const int Type_Turret          = (int)LootManager.LootType.PERSISTENT;
        public const int Type_MineClaymore    = (int)LootManager.LootType.GUN;
        public const int Type_Barricade       = (int)LootManager.LootType.MEDI;
        public const int Type_BarricadeCircle = (int)LootManager.LootType.SHOTGUN;

        /// <summary>
        /// Setup assigns this before anything reads it. The Value setter, Update, WasHit and
        /// SmashOpen all branch on it.
        /// </summary>
        public int LootType;

        #region Hud Indicator variables
        /// <summary>
        /// Updates per indicator frame step; with 1 the frame moves on every update.
        /// </summary>
        private short HudIndicatorFrame_Gap = 1;
        /// <summary>
        /// Updates to hold on frame 0 after the indicator animation wraps.
        /// </summary>
        private short HudIndicatorFrame_PauseTime = 120;

        /// <summary>
        /// Frame number passed to AddHudLootIndicatorIcon. It runs from 0 to HudIndicatorFrame_Max.
        /// </summary>
        private short HudIndicatorFrame;
        private short HudIndicatorFrame_Max;
        private short HudIndicatorFrame_Counter;
        private short HudIndicatorFrame_PauseTimeCounter;

        /// <summary>
        /// Fixed height above the prop where the marker sits before the bob offset is added.
        /// </summary>
        private float HudIndicator_OffsetBase = 64;
        private float HudIndicator_Offset;
        /// <summary>
        /// Bob progress from 0 to 1, which SmoothStep turns into HudIndicator_Offset.
        /// </summary>
        private float HudIndicator_OffsetAmount;
        private short HudIndicator_OffsetMax = 100;
        private float HudIndicator_OffsetSpeed = 0.05f;
        private bool HudIndicator_MovingUp = true;
        #endregion

        private float DrawScale = 1.0f;
        private int AnimationCounter = 0;
        private int AnimationInterval = 5;
        /// <summary>
        /// Public, so writing it directly skips the cash sprite choice in the Value setter.
        /// </summary>
        public int m_Value;
        
        public int Value
        {
            get
            { return m_Value; }
            set
            {
                m_Value = value;

                // Only cash picks a sprite from the amount; other types just store it. Random.Next
                // excludes its upper bound, so 300 falls in the under-500 band and gets sprite 5
                // or 6, and 2500 or more gets 14 to 24.
                if (LootType == Type_Cash)
                {
                    if (Value < 100)
                    {
                        PropTexture.Number = (short)G.GameEngine.RandomNumber.Next(1, 5);
                    }
                    else if (Value < 500)
                    {
                        PropTexture.Number = (short)G.GameEngine.RandomNumber.Next(5, 7);
                    }
                    else if (Value < 1000)
                    {
                        PropTexture.Number = (short)G.GameEngine.RandomNumber.Next(7, 9);
                    }
                    else if (Value < 2500)
                    {
                        PropTexture.Number = (short)G.GameEngine.RandomNumber.Next(9, 14);
                    }
                    else
                    {
                        PropTexture.Number = (short)G.GameEngine.RandomNumber.Next(14, 25);
                    }
                }
            }
        }
        
        public void Setup(int lootType)
        {
            SetupBase();

            LootType = lootType;
            DrawScale = 1.0f;


            // Health 0 makes the item count as already open. WasHit returns 0 at once and the
            // crate animation does nothing, while the HUD indicator updates run.
            Health = 0;
            AnimationInterval = 8;
            DrawOrder = 10;

            IndicatorSprite = -1;


            HudIndicator_OffsetAmount = 0;
            HudIndicator_Offset = 0;
            HudIndicatorFrame_Counter = 0;
            HudIndicatorFrame_PauseTimeCounter = 0;
            // The last frame of animation 37 on sheet 107 bounds the indicator frame loop.
            HudIndicatorFrame_Max = (short)G.TextureSheets[107].GetAnimationFrameRange(37).End;
            HudIndicatorFrame = 0;
            HudIndicatorFrame_Gap = 1;
            HudIndicatorFrame_PauseTime = 120;


            // Later assignments win: the 0.01 speed here is replaced by 0.05 below. With a max of
            // 10, the bob takes 20 updates each way.
            HudIndicator_OffsetMax = 10;
            HudIndicator_OffsetSpeed = 0.01f;

            HudIndicator_OffsetBase = 50;
            HudIndicator_OffsetSpeed = 0.05f;
            
            // Each branch below sets an 1800-update timeout. A type that matches none of them
            // keeps whatever TimeOutTimer already held.
            if (LootType == Type_Cash)
            {
                TimeOutTimer = 1800;

                PropTexture.Sheet = (short)G.TextureSheet.INCENTIVEBOX_B;
                PropTexture.Number = 1;

                DrawOrder = 4;
            }
            else if (LootType == Type_Life)
            {
                TimeOutTimer = 1800;
                PropTexture.Sheet = (short)G.TextureSheet.INCENTIVEBOX_R;
                PropTexture.Number = 3;
            }
            else if (LootType == (int)LootManager.LootType.CAP ||
                    LootType == (int)LootManager.LootType.GRENADES || 
                    LootType == (int)LootManager.LootType.GUN ||
                    LootType == (int)LootManager.LootType.HEALTH ||
                    LootType == (int)LootManager.LootType.KEY || 
                    LootType == (int)LootManager.LootType.LAZER || 
                    LootType == (int)LootManager.LootType.MEDI ||
                    LootType == (int)LootManager.LootType.PERSISTENT || 
                    LootType == (int)LootManager.LootType.SHOTGUN)
            {                    
                TimeOutTimer = 1800;

                PropTexture.Sheet = (short)G.TextureSheet.JUNK;
                PropTexture.Number = 0;
                AnimationInterval = 8;    
                AnimationCounter = 0;
               
                DrawScale = 0.6f;            
            }
            else if (LootType == 8)
            {
                TimeOutTimer = 1800;

                PropTexture.Sheet = (short)G.TextureSheet.JUNK;
                PropTexture.Number = 0;
                AnimationInterval = 8;
                AnimationCounter = 0;
                DrawScale = 0.6f;
                
                // Goes through the setter, which only changes the sprite for cash, so type 8 just
                // stores 25.
                Value = 25;  
            }
            // SmashOpen runs last. For the special kinds and type 8, its sheet-106 sprite replaces
            // the JUNK frame set above, and for every type it resets DrawOrder to 10 and DrawScale
            // to 1.
            SmashOpen();
        }

        /// <summary>
        /// Returns 0 for an item already at or below zero health, otherwise 1. The hit that takes
        /// health to zero clamps it, and for crate types opens the item through SmashOpen. Cash and
        /// type 7 lose health but never open here.
        /// </summary>
        public int WasHit(ProjectileProp projectile)
        {
            int result = 1;

            if (Health <= 0)
                return 0;

            Health -= projectile.Damage;
                        
            if (Health <= 0)
            {
                Health = 0;

                if (LootType == 8 ||
                LootType == (int)LootManager.LootType.CAP ||
                    LootType == (int)LootManager.LootType.GRENADES || 
                    LootType == (int)LootManager.LootType.GUN ||
                    LootType == (int)LootManager.LootType.HEALTH ||
                    LootType == (int)LootManager.LootType.KEY || 
                    LootType == (int)LootManager.LootType.LAZER || 
                    LootType == (int)LootManager.LootType.MEDI ||
                    LootType == (int)LootManager.LootType.PERSISTENT || 
                    LootType == (int)LootManager.LootType.SHOTGUN)
                {
                    SmashOpen();
                }

            }

            return result;
        }





        /// <summary>
        /// -1 means no HUD marker. Setup resets it to -1, and SmashOpen sets a sprite from 0 to 12
        /// for the special kinds and type 8.
        /// </summary>
        private short IndicatorSprite = -1;
        /// <summary>
        /// The constructor replaces this 2400 with 1800, and Setup sets it again.
        /// </summary>
        private int TimeOutTimer = 2400;
        // Some constructors/initialisers
        public LootProp()
        {
            Type = (short)BaseProp.PropType.LOOT;       // Note the type
            ArrayIndex = (int)G.PropArrayIndex.Weapons;

            DrawOrder = 10;

            CollisionRadius = 24;
            PropTexture.Number = 0;
            TimeOutTimer = 1800;
        }
        public override void Clean()
        {
            base.Clean();
        }

        /// <summary>
        /// The bob runs only for opened non-cash items. The amount swings between 0 and 1 in steps
        /// of OffsetSpeed and is clamped at each end, and SmoothStep eases it so the marker slows
        /// at top and bottom. With max 10, an amount of 0.5 gives an offset of 5.
        /// </summary>
        private void UpdateHudIndicatorPosition()
        {
            if (LootType == Type_Cash) //currency
                return;

            if (Health > 0)
                return;

            if (HudIndicator_MovingUp)
            {
                HudIndicator_OffsetAmount += HudIndicator_OffsetSpeed;

                if (HudIndicator_OffsetAmount >= 1)
                {
                    HudIndicator_MovingUp = false;
                    HudIndicator_OffsetAmount = 1.0f;
                }
            }
            else
            {
                HudIndicator_OffsetAmount -= HudIndicator_OffsetSpeed;

                if (HudIndicator_OffsetAmount <= 0)
                {                  
                    HudIndicator_MovingUp = true;
                    HudIndicator_OffsetAmount = 0.0f;
                }

            }

            HudIndicator_Offset = MathHelper.SmoothStep(0, HudIndicator_OffsetMax, HudIndicator_OffsetAmount);
        }

        /// <summary>
        /// Advances one frame every Gap updates. Passing Max wraps to frame 0 and starts a
        /// PauseTime-update hold, so with Gap 1, Max M and a pause of 120, one full cycle takes
        /// about M + 121 updates.
        /// </summary>
        private void UpdateHudIndicatorFrame()
        {
            if (LootType == Type_Cash) //currency
                return;

            if (Health > 0)
                return;

            if (HudIndicatorFrame_PauseTimeCounter > 0)
            {
                HudIndicatorFrame_PauseTimeCounter--;
                return;
            }

            HudIndicatorFrame_Counter++;

            if (HudIndicatorFrame_Counter >= HudIndicatorFrame_Gap)
            {
                HudIndicatorFrame_Counter = 0;
                HudIndicatorFrame++;

                if (HudIndicatorFrame > HudIndicatorFrame_Max)
                {
                    HudIndicatorFrame = 0;
                    HudIndicatorFrame_PauseTimeCounter = HudIndicatorFrame_PauseTime;
                }
            }
        }


        public override void Update()
        {
            base.Update();

            UpdateHudIndicatorFrame();
            UpdateHudIndicatorPosition();
                      

            // The marker is sent only for opened items that have an indicator sprite, so cash and
            // type 7, which SmashOpen gives none, never show one. After Setup it floats between 50
            // and 60 above the item.
            if(Health <= 0 && IndicatorSprite >= 0)
                G.GameDirector.AddHudLootIndicatorIcon(Position + new Vector2(0, -HudIndicator_OffsetBase - HudIndicator_Offset), IndicatorSprite, HudIndicatorFrame);

            if (LootType == 8 ||
                    LootType == (int)LootManager.LootType.CAP ||
                    LootType == (int)LootManager.LootType.GRENADES || 
                    LootType == (int)LootManager.LootType.GUN ||
                    LootType == (int)LootManager.LootType.HEALTH ||
                    LootType == (int)LootManager.LootType.KEY || 
                    LootType == (int)LootManager.LootType.LAZER || 
                    LootType == (int)LootManager.LootType.MEDI ||
                    LootType == (int)LootManager.LootType.PERSISTENT || 
                    LootType == (int)LootManager.LootType.SHOTGUN)
            {
                UpdateCrateAnimation();
            }

            // Counts update calls, so 1800 means 1800 updates before Kill.
            TimeOutTimer--;

            if (TimeOutTimer <= 0)
                Kill(); 
        }

        /// <summary>
        /// Steps the crate sprite once every AnimationInterval updates and stops on the last frame
        /// of animation 37 on the current sheet. It does nothing once health is zero.
        /// </summary>
        private void UpdateCrateAnimation()
        {
            if (Health <= 0)
                return;

            AnimationCounter++;

            if (AnimationCounter < AnimationInterval)
                return;

            AnimationCounter = 0;

            TextureSheet SpriteSheet;
            FrameRange AnimationFrameRange;
            SpriteSheet = G.TextureSheets[PropTexture.Sheet];
            AnimationFrameRange = SpriteSheet.GetAnimationFrameRange(37);

            if (PropTexture.Number < AnimationFrameRange.End)
                PropTexture.Number++;
        }



        /// <summary>
        /// Sets the opened sprite on sheet 106 and the HUD indicator for the special kinds and type
        /// 8. Any other type keeps its sprite and IndicatorSprite. Every call resets DrawOrder to
        /// 10 and DrawScale to 1.
        /// </summary>
        private void SmashOpen()
        {
            DrawOrder = 10;
            DrawScale = 1.0f;

            if (LootType == (int)LootManager.LootType.CAP)
            {
                PropTexture.Sheet = 106;
                PropTexture.Number = 17;

                IndicatorSprite = 0;
            }
            else if(LootType == (int)LootManager.LootType.GRENADES)
            {
                PropTexture.Sheet = 106;
                PropTexture.Number = 18;
                IndicatorSprite = 1;
            }
            else if(LootType == 8)
            {
                PropTexture.Sheet = 106;
                PropTexture.Number = 19;
                IndicatorSprite = 2;
            }
            else if(LootType == (int)LootManager.LootType.KEY)
            {
                PropTexture.Sheet = 106;
                PropTexture.Number = 20;
                IndicatorSprite = 3;                
            }
            else if(LootType == (int)LootManager.LootType.GUN)
            {
                PropTexture.Sheet = 106;
                PropTexture.Number = 24;
                IndicatorSprite = 7;                
            }
            else if(LootType == (int)LootManager.LootType.HEALTH)
            {
                PropTexture.Sheet = 106;
                PropTexture.Number = 25;
                IndicatorSprite = 8;
            }
            else if(LootType == (int)LootManager.LootType.LAZER)
            {
                PropTexture.Sheet = 106;
                PropTexture.Number = 26;
                IndicatorSprite = 9;                
            }
            else if(LootType == (int)LootManager.LootType.MEDI)
            {
                PropTexture.Sheet = 106;
                PropTexture.Number = 27;
                IndicatorSprite = 10;                
            }
            else if(LootType == (int)LootManager.LootType.PERSISTENT)
            {
                PropTexture.Sheet = 106;
                PropTexture.Number = 28;
                IndicatorSprite = 11;
                        
            }
            else if(LootType == (int)LootManager.LootType.SHOTGUN)
            {
                PropTexture.Sheet = 106;
                PropTexture.Number = 29;
                IndicatorSprite = 12;                
            }

        }
        


        // Set up for when this Prop removed from the game. Unlink from all the lists.
        // called by derived Prop types to clean lists and Prop.
        protected override void Kill()
        {
            base.Kill();
        }

        // Anyone in game can kill me if they like- Specific implementation

        public void KillPublic()
        {
            // Public route to the protected Kill for code outside the prop hierarchy.
            Kill();
        }
        /// <summary>
        /// Returns false, meaning skip drawing, when TimeOutTimer lies strictly inside one of a
        /// fixed set of windows, so the item blinks through its last 750 updates and blinks faster
        /// near the end. The windows are nine 10-wide ones 25 apart from 0 to 210, six 20-wide ones
        /// 50 apart from 240 to 510, and three 20-wide ones 80 apart from 570 to 750.
        /// </summary>
        private bool CheckForFlashing()
        {
            int low = 0;
            int high = 10;

            // Bounds are exclusive: a timer of 10 or 25 is drawn, and 5 or 30 is hidden.
            if (TimeOutTimer > low && TimeOutTimer < high)
                return false;

            low = high + 15;
            high = low + 10;
            if (TimeOutTimer > low && TimeOutTimer < high)
                return false;

            low = high + 15;
            high = low + 10;
            if (TimeOutTimer > low && TimeOutTimer < high)
                return false;

            low = high + 15;
            high = low + 10;
            if (TimeOutTimer > low && TimeOutTimer < high)
                return false;

            low = high + 15;
            high = low + 10;
            if (TimeOutTimer > low && TimeOutTimer < high)
                return false;

            low = high + 15;
            high = low + 10;
            if (TimeOutTimer > low && TimeOutTimer < high)
                return false;

            low = high + 15;
            high = low + 10;
            if (TimeOutTimer > low && TimeOutTimer < high)
                return false;

            low = high + 15;
            high = low + 10;
            if (TimeOutTimer > low && TimeOutTimer < high)
                return false;

            low = high + 15;
            high = low + 10;
            if (TimeOutTimer > low && TimeOutTimer < high)
                return false;

            // From here the windows widen to 20 and the gaps between them to 30.
            low = high + 30;
            high = low + 20;
            if (TimeOutTimer > low && TimeOutTimer < high)
                return false;

            low = high + 30;
            high = low + 20;
            if (TimeOutTimer > low && TimeOutTimer < high)
                return false;

            low = high + 30;
            high = low + 20;
            if (TimeOutTimer > low && TimeOutTimer < high)
                return false;

            low = high + 30;
            high = low + 20;
            if (TimeOutTimer > low && TimeOutTimer < high)
                return false;

            low = high + 30;
            high = low + 20;
            if (TimeOutTimer > low && TimeOutTimer < high)
                return false;

            low = high + 30;
            high = low + 20;
            if (TimeOutTimer > low && TimeOutTimer < high)
                return false;


            // The last three windows have 60-update gaps.
            low = high + 60;
            high = low + 20;
            if (TimeOutTimer > low && TimeOutTimer < high)
                return false;

            low = high + 60;
            high = low + 20;
            if (TimeOutTimer > low && TimeOutTimer < high)
                return false;

            low = high + 60;
            high = low + 20;
            if (TimeOutTimer > low && TimeOutTimer < high)
                return false;

            return true;
        }


        // Set up Draw to display Prop correctly
        public override void Draw(SpriteBatch spriteBatch, Vector2 screenPosition)
        {
            // Hidden frames skip the whole draw, which produces the blink.
            if(CheckForFlashing() == false)   
                return;


            TextureSheet SpriteSheet;
            SpriteSheet = G.TextureSheets[PropTexture.Sheet];
            // The world position is taken relative to the screen origin and scaled by the global
            // zoom. The sprite scale also multiplies DrawScale by that zoom.
            Vector2 PositionOnScreen = (Position - screenPosition) * G.Zoom;
  
            spriteBatch.Draw(SpriteSheet.GetTexture(), PositionOnScreen, SpriteSheet.GetSprite(PropTexture.Number), Color.White, Rotation, 
                SpriteSheet.GetSpriteCenter(PropTexture.Number), DrawScale * G.Zoom, SpriteEffects.None, 0);
        }
    }

}

/*
 * A pooled, short-lived map effect that is either a splatter sprite animation or a floating cash
 * or "+Max HP" text, and that plays, lingers, fades and dies. Setup copies settings from a
 * template prop, applies the blood-level option and picks one of the template's animations at
 * random. Each Update first waits out PauseBeforeDraw, then moves by Velocity and advances frames
 * while Active; once inactive, it counts up to SurvivalTickLength and then fades the colour by
 * FadeSpeed per tick until alpha reaches 0. Kill can record the final frame as a ground stain on
 * the current map, and ReturnToPool hands the instance back to the engine's pool.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using System.Text;

namespace SnowSurvival
{
    public class SplatterProp : BaseProp
    {
        /// <summary>
        /// Updates to linger after going inactive before fading starts; -1 makes the prop die on
        /// its first inactive update.
        /// </summary>
        public int SurvivalTickLength = 2000;
        public bool UseRandomRotation;
        /// <summary>
        /// Amount taken off the alpha and colour channels on each fading update.
        /// </summary>
        public byte FadeSpeed = 1;
        public float DrawScale = 1f;
        public bool BloodLevel_FadeDown;
        public bool BloodLevel_ScaleUp;
        public bool UseRandomDrawScale;
        public byte SplatterType;
        /// <summary>
        /// Candidate animation ids; Setup copies them from the template and uses one of them for
        /// BaseTexture.
        /// </summary>
        public List<int> Animations = new List<int>(8);
        public bool AnimationLooped;
        /// <summary>
        /// Update counter compared against LowerFrameIntervalBase to decide when the next frame is
        /// shown.
        /// </summary>
        protected int LastLowerFrameChange;
        public bool StainGround;
        /// <summary>
        /// Number of updates the prop waits, neither moving nor drawn, before it starts; Setup
        /// copies it into PauseBeforeDrawCounter.
        /// </summary>
        public short PauseBeforeDraw;
        private short PauseBeforeDrawCounter;
        public Color SplatterColour = Color.White;

        private int TimeOutCounter = 0;
        /// <summary>
        /// -1 means no cash value; Draw shows the text form whenever the value is above 0.
        /// </summary>
        private int m_CashValue = -1;

        #region Properties
        /// <summary>
        /// The setter reads SplatterType, so the value must be set after Setup has copied the type,
        /// or the wrong text is built. The thousands are split off with / and %: 2500 gives 2 and
        /// 500.
        /// </summary>
        public int CashValue
        {
            get
            {
                return m_CashValue;
            }
            set
            {
                m_CashValue = value;
                if (value != -1)
                {
                    DisplayString.Length = 0;
                    if (SplatterType == 1)
                    {
                        DisplayString.Append("$");
                        int number = value;
                        if (value >= 1000)
                        {
                            int thousands = value / 1000;
                            DisplayString.Concat(thousands);
                            DisplayString.Concat(',');
                            number = value % 1000;
                        }
                        DisplayString.Concat(number);
                    }
                    else if (SplatterType == 2)
                    {
                        DisplayString.Append("+MAX HP");
                    }
                }
            }
        }
        #endregion

        /// <summary>
        /// Capacity and maximum capacity are both 64, so appending past 64 characters throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        protected StringBuilder DisplayString = new StringBuilder(64, 64);

        #region Initialization and Overrides

        public SplatterProp()
            : base()
        {
            Type = 8;
            ArrayIndex = (byte)BasePropArrayIndexes.Index_Zero;
            DrawOrder = 2;
        }

        /// <summary>
        /// Every field is first reset to a default and then overwritten from the template, so
        /// nothing left over from this instance's previous use survives. Setting CashValue to -1
        /// here also leaves DisplayString untouched, because the setter only rebuilds it for other
        /// values.
        /// </summary>
        public void Setup(SplatterProp template)
        {
            //Setup Passed from Template Object
            SetupBase();
            TimeOutCounter = 0;
            SurvivalTickLength = 0;
            LastLowerFrameChange = 0;
            LowerFrameIntervalBase = 1;
            UseRandomDrawScale = false;
            DrawScale = 1f;
            SplatterColour = Color.White;
            DrawOrder = 2;
            CashValue = -1;
            AnimationLooped = false;
            FadeSpeed = 1;
            Animations.Clear();
            StainGround = false;
            BloodLevel_FadeDown = false;
            BloodLevel_ScaleUp = false;
            PauseBeforeDraw = 0;
            PauseBeforeDrawCounter = 0;
            PropTexture = template.PropTexture;
            ClassName = template.ClassName;
            LowerFrameIntervalBase = template.LowerFrameIntervalBase;
            SurvivalTickLength = template.SurvivalTickLength;
            UseRandomRotation = template.UseRandomRotation;
            UseRandomDrawScale = template.UseRandomDrawScale;
            DrawOrder = template.DrawOrder;
            AnimationLooped = template.AnimationLooped;
            FadeSpeed = template.FadeSpeed;
            SplatterType = template.SplatterType;
            StainGround = template.StainGround;
            PauseBeforeDraw = template.PauseBeforeDraw;
            PauseBeforeDrawCounter = PauseBeforeDraw;
            SplatterColour = template.SplatterColour;
            BloodLevel_FadeDown = template.BloodLevel_FadeDown;
            DrawScale = template.DrawScale;
            BloodLevel_ScaleUp = template.BloodLevel_ScaleUp;

            // Only the low setting (2) changes anything. A white template colour divides to (85,
            // 85, 85, 85), which is darker and about a third as opaque, and a scale of 1 becomes
            // 1.25.
            switch (StatsManager.GenData.BloodLevel)
            {
                case 0: //Full Blood
                    break;

                case 1: //Medium Blood
                    break;

                case 2:  //Low Blood
                    if (BloodLevel_FadeDown)
                    {
                        SplatterColour.A /= 3;
                        SplatterColour.R /= 3;
                        SplatterColour.G /= 3;
                        SplatterColour.B /= 3;
                    }
                    if (BloodLevel_ScaleUp)
                    {
                        DrawScale *= 1.25f;
                    }
                    break;
            }

            // The random factor multiplies whatever scale the blood level left, so a 1.25 scale
            // ends up between about 0.94 and 1.25.
            if (UseRandomDrawScale)
            {
                DrawScale *= Utilities.RandomBetween(0.75f, 1f);
            }
            // A sheet of -1 means no sprite: no animations are copied, Active keeps its value, and
            // Draw skips the sprite.
            if (PropTexture.Sheet != -1)
            {
                for (int i = 0; i < template.Animations.Count; i++)
                {
                    Animations.Add(template.Animations[i]);
                }

                // With no animation the prop goes inactive at once, so Update goes straight to the
                // linger and fade stage.
                if (Animations.Count == 0)
                {
                    Active = false;
                    CurrentTextureNumber = 0;
                }
                else if (Animations.Count == 1)
                {
                    BaseTexture = G.TextureSheets[PropTexture.Sheet].GetAnimationFrameRange(Animations[0]);
                    // The collision radius is taken after all scaling, so it tracks the final
                    // DrawScale.
                    CollisionRadius = G.TextureSheets[PropTexture.Sheet].LargestSpriteDimension_Over2 * DrawScale;
                }
                else
                {
                    // Next(Animations.Count) returns an index from 0 to Count - 1, so any listed
                    // animation can be chosen.
                    BaseTexture = G.TextureSheets[PropTexture.Sheet].GetAnimationFrameRange(Animations[G.GameEngine.RandomNumber.Next(Animations.Count)]);
                    CollisionRadius = G.TextureSheets[PropTexture.Sheet].LargestSpriteDimension_Over2 * DrawScale;
                }
            }
        }

        public void SetRotation(float rotation)
        {
            if (UseRandomRotation)
            {
                // With random rotation set, the passed angle is ignored and a rotation between 0
                // and 2π is chosen.
                Rotation = Utilities.RandomBetween(0f, (float)(Math.PI * 2));
            }
            else
            {
                Rotation = rotation;
            }
        }

        public override void Clean()
        {
            // The copied animation ids are cleared before the base cleanup runs.
            Animations.Clear();
            base.Clean();
        }
        #endregion


        #region Update and Animate

        public override void Update()
        {
            if (IsAlive)
            {
                // While the pause runs, the prop neither moves nor animates, and Draw skips it as
                // well.
                if (PauseBeforeDrawCounter > 0)
                {
                    PauseBeforeDrawCounter--;
                }
                else
                {
                    // Movement continues only until NextFrame ends a non-looping animation and
                    // zeroes Velocity.
                    Position += Velocity;
                    if (Active)
                    {
                        UpdateLowerTexture();
                    }
                    else
                    {
                        //Fade out
                        TimeOutCounter++;

                        // With -1 the prop is killed on its first inactive update instead of
                        // lingering.
                        if (SurvivalTickLength == -1)
                        {
                            Kill();
                        }
                        if (TimeOutCounter > SurvivalTickLength)
                        {
                            // Staining props die as soon as their linger time is over, without
                            // fading, and Kill leaves their stain.
                            if (StainGround)
                            {
                                Kill();
                            }
                            // Alpha drops by FadeSpeed each update while it is at least FadeSpeed;
                            // the colour channels only drop when they can do so without byte
                            // wraparound. With FadeSpeed 5 and alpha 7, alpha becomes 2, then the
                            // next update zeroes every channel and the prop is killed.
                            if (SplatterColour.A >= FadeSpeed)
                            {
                                SplatterColour.A -= FadeSpeed;
                                if (SplatterColour.R >= FadeSpeed)
                                {
                                    SplatterColour.R -= FadeSpeed;
                                }
                                if (SplatterColour.G >= FadeSpeed)
                                {
                                    SplatterColour.G -= FadeSpeed;
                                }
                                if (SplatterColour.B >= FadeSpeed)
                                {
                                    SplatterColour.B -= FadeSpeed;
                                }
                            }
                            else
                            {
                                SplatterColour.A = 0;
                                SplatterColour.R = 0;
                                SplatterColour.G = 0;
                                SplatterColour.B = 0;
                            }
                            // Alpha is a byte, so this test is true only when it has reached 0.
                            if (SplatterColour.A <= 0)
                            {
                                Kill();
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Public entry point to the protected Kill, so the stain rule in Kill still applies.
        /// </summary>
        public void KillImediate()
        {
            Kill();
        }

        /// <summary>
        /// The frame changes once the counter exceeds LowerFrameIntervalBase. With a value of 1,
        /// the first change comes on the third call and then on every second call, so in general it
        /// is one frame per LowerFrameIntervalBase + 1 updates.
        /// </summary>
        private void UpdateLowerTexture()
        {
            if (LastLowerFrameChange > LowerFrameIntervalBase)
            {
                LastLowerFrameChange = 0;
                NextFrame();
            }
            LastLowerFrameChange++;
        }

        public void NextFrame()
        {
            CurrentTextureNumber++;
            // Props with ClassName 133 run the boss camera-shake check on each frame step.
            if (ClassName == 133)
            {
                BossYetiAnimationUpdate();
            }
            // At End, non-looping or staining props hold the End frame, go inactive and stop
            // moving, which starts the linger countdown in Update. Looping props jump back to
            // Start, so they never show the End frame.
            if (CurrentTextureNumber >= BaseTexture.End)
            {
                if (!AnimationLooped || StainGround)
                {                 
                    CurrentTextureNumber = BaseTexture.End;
                    Active = false;
                    Velocity = Vector2.Zero;
                }
                else
                {
                    CurrentTextureNumber = BaseTexture.Start;
                }
            }
        }

        private void BossYetiAnimationUpdate()
        {
            // The shake fires once per play-through, when the animation reaches the frame 12 past
            // Start.
            if(CurrentTextureNumber == BaseTexture.Start + 12)
            {
                G.GameDirector.ShakeCamera(25, 20, 35);
            }
        }

        protected override void Kill()
        {
            if (StainGround)
            {
                // The stain takes the current frame, scale, rotation, colour and position, so it
                // matches the last drawn state of the prop.
                G.GameDirector.CurrentMap.AddGroundStain(new GroundStain { SheetName = PropTexture.Sheet, SpriteNumber = (short)CurrentTextureNumber, Scale = DrawScale, Rotation = Rotation, Color = SplatterColour, Position = Position });
            }
            
            base.Kill();
        }
        #endregion

        #region Drawing

        public override void Draw(SpriteBatch spriteBatch, Vector2 screenPosition)
        {
            if (IsAlive)
            {
                if (PauseBeforeDrawCounter <= 0)
                {
                    // A cash value of 0 or less draws the sprite; a positive value draws text
                    // instead and sets Active false, so Update goes straight to the linger and
                    // fade stage.
                    if (CashValue <= 0)
                    {
                        if (PropTexture.Sheet != -1)
                        {
                            TextureSheet sheet = G.TextureSheets[PropTexture.Sheet];
                            // The position is taken relative to the screen and scaled by the zoom,
                            // and the sprite is drawn about its centre at the zoom times
                            // DrawScale.
                            spriteBatch.Draw(sheet.GetTexture(), (Position - screenPosition) * G.Zoom, sheet.GetSprite(CurrentTextureNumber), SplatterColour, Rotation, sheet.GetSpriteCenter(CurrentTextureNumber), G.Zoom * DrawScale, SpriteEffects.None, 0f);
                        }
                    }
                    else
                    {
                        Active = false;

                        if (SplatterType == 2)
                        {
                            G.DrawString(G.Fonts.mir_custom_60_r, "+Max HP", (Position - screenPosition) * G.Zoom, SplatterColour, (int)G.Justification.Left);
                        }
                        else
                        {
                            G.DrawString(G.Fonts.mir_custom_70_b, "$" + CashValue.ToString(), (Position - screenPosition) * G.Zoom, SplatterColour, (int)G.Justification.Left);
                        }
                    }
                }
            }
        }

        public override void ReturnToPool()
        {
            base.ReturnToPool();
            // The base pooling step runs first, and then the engine takes this instance back into
            // its pool.
            G.GameEngine.ReturnToPool(this);
        }
        #endregion
    }
}

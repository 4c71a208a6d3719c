/*
 * Simulates and draws one sprite particle. Setup copies and randomises values from a
 * ParticleSystemProp template, Update advances the particle one tick and reports whether it is
 * still alive, and Draw renders it relative to a screen position. The particle first moves,
 * scales, spins and optionally animates for Life ticks. If LifeStatic is positive, it then stays
 * still and fades for LifeStatic more ticks. Particles marked StainGround hand a copy of their
 * final look to the current map when Life hits zero.
 */
using System;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace SnowSurvival
{
public class Particle
{
    public short Life;
    private short StartingLife;

    private float Rotation;
    private float RotationSpeed;
    private bool IsAnimated;
    public bool StainGround;
    private int AnimationFrameInterval;
    // Acceleration is multiplied by velocity
    public Vector2 Position = new Vector2();
    private Vector2 Velocity = new Vector2();
    /// <summary>
    /// Example: with a speed of 9 and a value of 0.9, the speed falls to about 3.1 after 10 ticks.
    /// </summary>
    private float Acceleration = 1.0f;
    private float ScaleAcceleration = 1.0f;
    private short AnimationSpeed = 3;
    public bool AnimationIsLooped = true;
    
    // Prop system details
    private short LifeStatic = -1;
    private float Scale = 1.0f;
    private FrameRange Animation = new FrameRange();
    private TextureDetails PropTexture = new TextureDetails();
    private Color DrawColor = Color.White;

    public Particle()
    {
    }

    /// <summary>
    /// Returns false only once both Life and LifeStatic are used up, which tells the caller the
    /// particle can be dropped. The particle only moves during the Life phase.
    /// </summary>
    public bool Update()
    {
        if (Life > 0)
        {
            Life--;
            Velocity *= Acceleration;
            Position += Velocity;
            Rotation += RotationSpeed;

            // Start fading the particle once we are behind a certain life threshold
            if (!StainGround && Life < 13 && LifeStatic < 0)
            {
                // Fading here applies only to particles that don't stain the ground and have no
                // static phase. At 20 alpha per tick, the last 13 ticks (Life 12 down to 0) take
                // an opaque alpha of 255 down to 0.
                this.FadeUpdate();
            }

            // Scaling affects the particle proportionally
            Scale *= ScaleAcceleration;

            if (IsAnimated)
            {
                UpdateAnimation();
            }

            // Life reaches zero here only on the tick it drops from 1, so the stain is added once,
            // at the end of the moving phase, with the particle's last frame, scale, rotation,
            // colour and position.
            if (Life == 0 && StainGround)
            {
                G.GameDirector.CurrentMap.AddGroundStain(new GroundStain{
                    SheetName = PropTexture.Sheet,
                    SpriteNumber = PropTexture.Number,
                    Scale = Scale,
                    Rotation = Rotation,
                    Color = DrawColor,
                    Position = Position                    
                });
            }
        }
        else if (LifeStatic > 0)
        {
            // Static phase: the particle no longer moves, scales or animates, and it fades over
            // its final 13 ticks.
            LifeStatic--;

            // Start fading particle forecfully once
            // we reach a certain life threshold
            if (LifeStatic < 13)
            {
                FadeUpdate();  
            }
        }
        else
        {
            return false;
        }

        return true;
    }

    /// <summary>
    /// Lowers alpha by 20 per call, clamped so the byte can't wrap (alpha 15 becomes 0, not 251).
    /// It writes that value to all four channels, which replaces the RGB tint given to Setup.
    /// </summary>
    private void FadeUpdate()
    {
        int alphaReduceBy = 20;

        if (DrawColor.A < alphaReduceBy)
        {
            alphaReduceBy = DrawColor.A;
        }

        byte alpha = (byte)(DrawColor.A - alphaReduceBy);

        DrawColor = new Color(alpha, alpha, alpha, alpha);
    }

    /// <summary>
    /// Moves to the next sprite number every AnimationSpeed ticks; a speed of 0 or 1 advances every
    /// tick. When the number reaches Animation.End, a looped animation jumps back to Start, so End
    /// is never shown. A one-shot animation holds End and turns itself off. Example: Start 4, End
    /// 7, speed 3 shows 4, 5, 6 for three ticks each, then 4 again.
    /// </summary>
    private void UpdateAnimation()
    {
        AnimationFrameInterval++;
    
        if ( AnimationFrameInterval >= AnimationSpeed)
        {
            AnimationFrameInterval = 0;
            PropTexture.Number++;
            
            if ( PropTexture.Number >= Animation.End )
            {
                if ( !AnimationIsLooped )
                {
                    PropTexture.Number = (short)Animation.End;
                    this.IsAnimated = false;
                }
                else
                {
                    PropTexture.Number = (short)Animation.Start;
                }
            }
        }
    }

    /// <summary>
    /// Sheet is set before the animation lookup because the frame range is read from that sheet. A
    /// weightedDirection of -100 asks for a random direction per particle; any other value is an
    /// angle the particle is spread around.
    /// </summary>
    public void Setup(ParticleSystemProp template, float weightedDirection, Color color)
    {
        DrawColor = color;

        LifeStatic = template.LifeStatic;
        StainGround = template.StainGround;
        PropTexture.Sheet = template.PropTexture.Sheet;
        
        if (template.Animations.Count > 0)
        {
            int animationIndex = template.Animations[G.GameEngine.RandomNumber.Next(template.Animations.Count)];
            Animation = G.TextureSheets[PropTexture.Sheet].GetAnimationFrameRange(animationIndex);
            AnimationSpeed = template.AnimationSpeed;
            PropTexture.Number = (short)Animation.Start;
            IsAnimated = true;
            AnimationIsLooped = template.AnimationIsLooped;
        }
        else
        {
            PropTexture.Number = template.PropTexture.Number;
            IsAnimated = false;
        }

        Vector2 finalDirection;
        
        if (weightedDirection == -100f)
        {
            // A new direction will be chosen randomly for each particle
            finalDirection = Utilities.PickRandomDirection();
        }
        else
        {
            // A series of particles in a single system may follow a 
            // specific overal direction
            // i.e. gibbing of zombies
            float finalAngle = weightedDirection - template.AngleOfSeperation + (template.AngleOfSeperation_Double * (float)(G.GameEngine.RandomNumber.NextDouble()));
            // NextDouble is in [0, 1), so finalAngle runs from weightedDirection minus
            // AngleOfSeperation up to that value plus AngleOfSeperation_Double. When the double
            // value is twice the single one, the spread is centred on weightedDirection.
            finalDirection = Utilities.AngleToV2(finalAngle, 1f);
        }

        Acceleration = Utilities.RandomBetween(template.AccelerationMin, template.AccelerationMax);
        ScaleAcceleration = Utilities.RandomBetween(template.ScaleAccelerationMin, template.ScaleAccelerationMax);

        Velocity = Utilities.RandomBetween(template.InitialSpeedMin, template.InitialSpeedMax) * finalDirection; 
            
        // Random.Next excludes its upper bound, so lifetimes run from LifeMin to LifeMax minus 1.
        // Equal bounds return that value.
        Life = (short)G.GameEngine.RandomNumber.Next(template.LifeMin, template.LifeMax);
        StartingLife = Life;
        Scale = Utilities.RandomBetween(template.ScaleMin, template.ScaleMax);
        
        // If theres no rotation, align with movement direction        
        if (template.RotationSpeedMin < 0)
        {
            // A negative RotationSpeedMin marks a non-spinning particle that faces its direction
            // of travel. This reads Velocity, so it must stay after the velocity is set above.
            Rotation = Utilities.V2ToAngle(Velocity);
            RotationSpeed = 0f;
        }
        else
        {
            Rotation = Utilities.RandomBetween(0f, 6.2831855f);

            RotationSpeed = Utilities.RandomBetween(template.RotationSpeedMin, template.RotationSpeedMax);
        }

    }

    public void Draw(SpriteBatch spriteBatch, Vector2 screenPosition)
    {
        // A particle can still be asked to draw after its moving phase ends; this skips those that
        // have no static phase.
        if (Life <= 0 && LifeStatic < 0)
        {
            // If we are being drawn after our
            // expiry frame.
            // This can occur when we are part of a 
            // 'keep' system.
            return;
        }

        Texture2D image = G.TextureSheets[PropTexture.Sheet].GetTexture();
        Rectangle sourceRectangle = G.TextureSheets[PropTexture.Sheet].GetSprite(PropTexture.Number);
        Vector2 origin = G.TextureSheets[PropTexture.Sheet].GetSpriteCenter(PropTexture.Number);

        // Position is made relative to the screen and then zoomed, and so is the scale. The
        // sprite's centre is the origin, so rotation turns it in place.
        spriteBatch.Draw(image,
                         (Position - screenPosition) * G.Zoom,
                         sourceRectangle,
                         DrawColor,
                         Rotation,
                         origin,
                         Scale * G.Zoom,
                         SpriteEffects.None,
                         0.0f);
    }
}
}

/*
 * A placed lure that plays looping music, takes damage and expires after a countdown, while
 * monsters that chose it as their target register here. Setup must run after construction: it sets
 * health, lifetime, range, hit and death effects and the animation range, and starts the music cue
 * held in Music. Each Update counts Life down, then emits damage smoke, advances the animation,
 * sets the cue's volume from the nearest living player's distance and its pitch from lost health,
 * and pulses the drawn scale. Kill and Clean both release the tracked monsters' Target and let go
 * of the music.
 */
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Audio;

namespace SnowSurvival
{
    public class DistractionProp : PlaceableProp
    {
        /// <summary>
        /// Filled by WasTargeted; ClearMonstersFollowing nulls each entry's Target when this prop
        /// dies or is cleaned.
        /// </summary>
        private List<MonsterProp> MonstersTargetingThis = new List<MonsterProp>(32);
        /// <summary>
        /// Cue filled in by SoundMgr.Play in Setup; null means there is no music to adjust or stop.
        /// </summary>
        private Cue Music;

        /// <summary>
        /// Multiplier on the drawn size, bounced between about 0.98 and 1.02 by UpdateScale, with
        /// IncreasingScale holding the direction.
        /// </summary>
        private float Scale = 1.0f;
        private bool IncreasingScale = true;

        /// <summary>
        /// Kept squared so it can be compared with squared player distances without a square root.
        /// </summary>
        public int DistractRange_Sq;

        /// <summary>
        /// Update countdown; Setup replaces the 600 with 3600.
        /// </summary>
        private int Life = 600;

        #region Music volume/pitch/filter
        int FrameChangeCounter = 0; // counter. Once this = a value this tile will change to the next one in the list.
        
        int DistToClosestPlayer_Sq;
        #endregion
        #region constructors

        public DistractionProp()
        {
            Type = (short)G.PropType.DISTRACTION;
            ArrayIndex = (int)G.PropArrayIndex.Weapons;
            DrawOrder = 6;
            ClassName = (short)G.PropName.FROSTY_POINT;
        }
        public void Setup(short propName, int playerNumber)
        {
            SetupBase();
            
            HealthMax = 250;
            Life = 3600;
            // As a squared range, 250999 is a radius just under 501 units, since 501 squared is
            // 251001.
            DistractRange_Sq = 250999;
            // was hit **********************************
            DeathSplatter = (short)G.PropName.BLOOD_SPLATTER4;
            DeathSound = (short)G.Sound.efx_hit_club;
            DeathParticleEffect = (short)G.PropName.BOT_INTERNAL_HIT;
            WasHitSplatter = (short)G.PropName.BLOOD_SPLATTER3;
            WasHitSound = (short)G.Sound.efx_impact_flesh;
            WasHitRandomRadius = 15;
            // Damage emitter ***************************
            DamageEmitterParticleName = (short)G.PropName.BOT_DAMAGE_SMOKE;
            DamageEmitterRandomRadius = 10;
            DamageEmitterSound = -1;
            DamageEmitterTickGap = 20;
            DamageEmitHealthPercentage = 0.40f; // when health goes below this we emit damage.

            LowerFrameIntervalBase = 5;
            PropTexture.Sheet = (short)G.TextureSheet.LANDMINE_ARC;
            BaseTexture = (G.TextureSheets[PropTexture.Sheet].GetAnimationFrameRange((int)G.Animation.FLOATING_O_D_MELON_1));
            PropTexture.Number = (short)BaseTexture.Start;
            // Prop Graphic *****************************
            PropGrapicOffset = new Vector2(0, 0);
            // ******************************************
            G.SoundMgr.Play((int)G.Sound.efx_radio_play, ref Music);
            // Falls back to white if the player lookup throws; the colour only tints the shadow in
            // Draw.
            try
            {
                PlayerColour = G.SignInManager.Players[playerNumber].PlayerColor;
            }
            catch
            {
                PlayerColour = Color.White;
            }
            DamageEmitterCounter = 0;

            // Set last, replacing the FROSTY_POINT name the constructor gave.
            ClassName = propName;
            Health = HealthMax;
        }
        #endregion

        #region tracking
        public void NoLongerTargeted(MonsterProp monster)
        {
            MonstersTargetingThis.Remove(monster);
        }
        /// <summary>
        /// Duplicates are skipped, so each monster is listed once.
        /// </summary>
        public void WasTargeted(MonsterProp monster)
        {
            if (!MonstersTargetingThis.Contains(monster))
            {
                MonstersTargetingThis.Add(monster);
            }
        }
        #endregion
        #region clean
        public override void Clean()
        {
            // Stop sound
            if (Music != null)
            {
                Music.Stop(AudioStopOptions.Immediate);
                Music.Dispose();
                Music = null;
            }
            ClearMonstersFollowing();
            base.Clean();
        }
        #endregion
        /// <summary>
        /// Only clears each monster's Target; the list keeps its entries.
        /// </summary>
        private void ClearMonstersFollowing()
        {
            for (int i = 0; i < MonstersTargetingThis.Count; i++)
            {
                MonstersTargetingThis[i].Target = null;
            }
        }

        /// <summary>
        /// No hit effect is made, but Kill still produces the death splatter, particles and sound.
        /// </summary>
        public void EndOfLevelKilled()
        {
            Health = 0;
            Kill();
        }
        public void WasHit(int damage)
        {
            Health -= damage;
            CreateWasHitEffect();
            if (Health > 0)
            {
                return;
            }
            Health = 0;
            Kill();
        }
        protected override void Kill()
        {
            Health = 0;
            CreateDeathEffects();
            // Music is nulled after StopDistraction, so a later Clean does not stop or dispose the
            // same cue again.
            G.SoundMgr.StopDistraction(Music);
            Music = null;
            ClearMonstersFollowing();
            CurrentMap.Distrations.Remove(this);
            base.Kill();
        }
        #region core functions
        public override void Update()
        {
            if (!IsAlive)
            {
                return;
            }
            Life--;
            // Expiring skips the rest of this tick's updates.
            if (Life <= 0)
            {
                Kill();
                return;
            }
            
            UpdateDamageEmitter();
            UpdateAnimation();
            UpdateMusicVolume();
            UpdateMusicPitch();
            UpdateScale();
            
        }
        public void UpdateAnimation()
        {
            // Advances one frame every LowerFrameIntervalBase updates, which Setup sets to 5, and
            // wraps from BaseTexture.End back to Start.
            FrameChangeCounter++;
            if (FrameChangeCounter >= LowerFrameIntervalBase)
            {
                FrameChangeCounter = 0;
                PropTexture.Number++;
                if (PropTexture.Number > BaseTexture.End)
                {
                    PropTexture.Number = (short)BaseTexture.Start;
                }
            }
        }
        private void UpdateMusicVolume()
        {
            if (Music == null)
            {
                return;
            }

            UpdateDistToClosestPlayer();

            float volume;

            // Linear fade: volume is 0 at the range edge and 1 on top of the prop. A player 250
            // units away gives 62500 / 250999, about 0.25, so the volume is about 0.75. With no
            // eligible player the distance stays 99999999 and the volume is 0.
            if (DistToClosestPlayer_Sq > DistractRange_Sq)
            {
                volume = 0;
            }
            else
            {
                volume = DistToClosestPlayer_Sq;
                volume /= DistractRange_Sq;
                volume = 1f - volume;
            }
            try
            {
                Music.SetVariable("DistractionVol", volume);
            }
            catch
            {
            }
        }
        private void UpdateMusicPitch()
        {
            if (Music == null)
            {
                return;
            }
            
            // At full health the pitch variable is left as it is.
            if (Health == HealthMax)
            {
                return;
            }
            float percentHealth = Health;
            percentHealth /= HealthMax;
            if (percentHealth < 0)
            {
                percentHealth = 0;
            }
            // Maps health to a pitch between -1 and 0: 125 of 250 health gives 0.5, then 1 - 0.5 =
            // 0.5, negated to -0.5, and zero health gives -1.
            percentHealth = 1f - percentHealth;
            percentHealth *= -1;
            try
            {
                Music.SetVariable("DistractionPitch", percentHealth);
            }
            catch
            {
            }
        }
        private void UpdateDistToClosestPlayer()
        {
            DistToClosestPlayer_Sq = 99999999;
            float dist = 0;

            foreach (KeyValuePair<int , GamePlayer> entry in G.SignInManager.Players)
            {
                // Skips players who are not playing, have no prop, are dead, or whose prop health
                // is above 999000.
                if(!entry.Value.IsPlaying || entry.Value.Prop == null || entry.Value.Prop.Health <= 0 || entry.Value.Prop.Health > 999000)
                {
                    continue;
                }
                Vector2.DistanceSquared(ref Position, ref entry.Value.Prop.Position, out dist);

                if (dist <= DistToClosestPlayer_Sq)
                {
                    // The squared distance is truncated to int when stored.
                    DistToClosestPlayer_Sq = (int)dist;
                }
            }
        }

        private void UpdateScale()
        {
            // Moves 0.002 per update and turns once the scale rises above 1.02 or drops below
            // 0.98, which takes roughly 20 updates each way.
            if (IncreasingScale)
            {
                Scale += 0.002f;
                if (Scale > 1.02f)
                {
                    IncreasingScale = false;
                }
            }
            else
            {
                Scale -= 0.002f;
                if (Scale < 0.98f)
                {
                    IncreasingScale = true;
                }
            }
        }
        #endregion
        #region draw
        public override void Draw(SpriteBatch spriteBatch, Vector2 screenPosition)
        {
            if (!IsAlive)
            {
                return;
            }
            TextureSheet ts = G.TextureSheets[PropTexture.Sheet];

            // World position to screen space: offset from the camera, then scaled by the zoom.
            Vector2 pos = (Position - screenPosition) * G.Zoom;


            Color color = PlayerColour;
            // The shadow uses the owner's colour at alpha 100, while the sprite is drawn untinted
            // at zoom times the pulse scale.
            color.A = 100;
            //Draw shadow
            G.Draw((short)G.TextureSheet.BLOBSHADOW, pos, 0, color, 0f, G.Zoom);

            spriteBatch.Draw(
                ts.GetTexture(),
                pos,
                ts.GetSprite(PropTexture.Number),
                Color.White,
                Rotation,
                ts.GetSpriteCenter(PropTexture.Number),
                G.Zoom * Scale,
                SpriteEffects.None,
                0);
        }
        #endregion
    }


}

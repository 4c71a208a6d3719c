/*
 * Runs a timed full-map nuke effect. Detonate marks the prop alive and plays the blast sound, and
 * each Update then advances a tick timer that drives the effect. From tick 420 to 899 it ramps the
 * readable ExtraR, ExtraG and ExtraB values, sets FreezeAction at 510 and shakes the camera at
 * 570. At 900 it has the current map destroy everything for the detonating player and spawns the
 * explosion at the map centre. It then fades the colours until red reaches zero, and Reset returns
 * it to idle.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Graphics;

namespace SnowSurvival
{
    public class NukeProp : BaseProp
    {
        /// <summary>
        /// Counts ticks since Detonate; it only advances while IsAlive, and Reset sets it back to
        /// 0.
        /// </summary>
        private int Timer;
        private int PlayerNumber = -1;

        public bool FreezeAction { get; private set; }
        public float ExtraR { get; private set; }
        public float ExtraG { get; private set; }
        public float ExtraB { get; private set; }
       
        public NukeProp()
        {
            Type = (int)G.PropType.Nuke;
            ArrayIndex = (int)G.PropArrayIndex.Weapons;
            DrawOrder = 6;
            ClassName = (short)G.PropName.NUKE;

            Reset();
        }

        private void Reset()
        {
            IsAlive = false;
            FreezeAction = false;
            Timer = 0;
            ExtraR = 0;
            ExtraG = 0;
            ExtraB = 0;
            PlayerNumber = -1;
        }

        public void Detonate(int playerNumber)
        {
            IsAlive = true;
            G.SoundMgr.Play((int)G.Sound.efx_nuke);
            PlayerNumber = playerNumber;
        }

        public override void Clean()
        {
            base.Clean();
        }

        protected override void Kill()
        {
            base.Kill();
        }

        public override void Update()
        {
            if (!IsAlive)
                return;

            Timer += 1;

            // Red and green gain .04 per tick, so they hit the clamp of 1 by about tick 444. Blue
            // gains .004 per tick and reaches 1 near tick 669.
            if (Timer < 420)
                return;

            if (Timer < 900)
            {
                if (Timer == 510)
                {
                    FreezeAction = true;
                }
                else if (Timer == 570)
                {
                    G.GameDirector.ShakeCamera(20,8,120 * 7);
                }

                ExtraR += .04f;
                ExtraG += .04f;
                ExtraB += .004f;
            }
            else
            {
                if (Timer == 900)
                {
                    DestroyEverything();
                }
                
                FreezeAction = false;

                // Red fades slowly: at .001 per tick from 1, it needs about 1000 ticks after 900
                // to reach 0, and that is what ends the effect. Blue, at .008 per tick, is gone in
                // about 125 ticks.
                ExtraR -= .001f;
                ExtraG -= .002f;
                ExtraB -= .008f;

                if (ExtraR <= 0)
                    Reset();
            }

            ExtraR = MathHelper.Clamp(ExtraR, 0, 1);
            ExtraG = MathHelper.Clamp(ExtraG, 0, 1);
            ExtraB = MathHelper.Clamp(ExtraB, 0, 1);

        }

        private void DestroyEverything()
        {
            Vector2 dest = new Vector2(G.GameDirector.CurrentMap.MapTotalPixelCount.X /2, G.GameDirector.CurrentMap.MapTotalPixelCount.Y /2);

            G.GameDirector.CurrentMap.NukeEverything(PlayerNumber);
            G.GameDirector.CurrentMap.AddSplatterPropPending((int)G.PropName.NUKE_EXPLOSION, dest, 0);
        }


        public override void Draw(SpriteBatch spriteBatch, Vector2 screenPosition)
        {
            if (!IsAlive)
                return;
        }


    }
}

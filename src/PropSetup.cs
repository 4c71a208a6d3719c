/*
 * Keeps default tuning values for zombies and weapons as private static fields of a sealed class,
 * so only this partial class's own code can read or change them.
 */
#region Using Statements
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
#endregion

namespace SnowSurvival
{
    public sealed partial class PropSetup
    {
        /// <summary>
        /// The private constructor stops code outside the class from creating instances, leaving it
        /// a holder of shared static values.
        /// </summary>
        private PropSetup()
        {
        }

        #region - Variables -

        private static int     zHp = 7, zForce = 8, zBonus = 100, zLikelyhood = 1;
        private static float   zDamage = 1f, zLoot = 1f, zSpeed = 1f; //100% default
        private static Vector2 zShadow = new Vector2(2, 2);

        private static int   wRange = 400, wPen = 1;
        /// <summary>
        /// Set from zHp when the type initializes, so it starts at 7 and does not follow later
        /// changes to zHp.
        /// </summary>
        private static float wDamage = zHp;
        /// <summary>
        /// Per-weapon ranges beside the general wRange of 400; the sniper reaches 2.5 times that
        /// distance.
        /// </summary>
        private static int wRange_Pistol  = 450,
                           wRange_Shotgun = 375,
                           wRange_Smg     = 500,
                           wRange_Rifle   = 550,
                           wRange_Sniper  = 1000;

        //_I = initial delay(not using a trigger to fire bullets) and _F = firerate(in intervals of seconds)
        private static float wSpeed_Pistol_I  = 1f,    wSpeed_Pistol_F  = 1f,
                             wSpeed_Shotgun_I = 0.9f,  wSpeed_Shotgun_F = 0.8f,
                             wSpeed_Smg_I     = 1,      wSpeed_Smg_F     = 0.95f,
                             wSpeed_Rifle_I   = 0.95f, wSpeed_Rifle_F   = 0.85f,
                             wSpeed_Sniper_I  = 0.95f, wSpeed_Sniper_F  = 0.75f;
        #endregion

    }
}

/*
 * Defines a prop type derived from BaseProp that adds a private SideLength point field.
 */
using Microsoft.Xna.Framework;

namespace SnowSurvival
{
    public class WallProp : BaseProp
    {
        #region Data

        private Point SideLength;

        #endregion

        #region Constructor

        public WallProp()
        {
        }

        #endregion
    }
}

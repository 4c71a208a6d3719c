/*
 * A subclass of BaseProp that adds no members; its constructor only runs the parameterless
 * BaseProp constructor.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace SnowSurvival
{
    public class RescueZoneProp : BaseProp
    {
        public RescueZoneProp()
            : base()
        {
        }
    }
}

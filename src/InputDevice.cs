using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;

namespace SnowSurvival
{
    /// <summary>Abstract base class for keyboard and gamepad objects.</summary>
    /// <typeparam name="T">State structure for the keyboard or gamepad.</typeparam>
    public abstract class InputDevice<T>
    {
        /// <summary>Gets the current state of the device.</summary>
        public abstract T State { get; }
    }
}

/*
 * Declares a generic input-device event handler delegate and an enum naming five mouse buttons.
 */
using Microsoft.Xna.Framework.Input;

namespace SnowSurvival
{

    public delegate void InputEventHandler<O, S>(object sender, InputDeviceEventArgs<O, S> e);

    public enum MouseButtons
    {
        Left,
        Right,
        Middle,
        X1,
        X2
    }

}

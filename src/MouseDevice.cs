using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace SnowSurvival
{
    /// <summary>
    /// The map editor's mouse: keeps this frame's and last frame's state so a button can be asked
    /// whether it was pressed, held or released between the two.
    /// </summary>
    public class MouseDevice : InputDevice<MouseState>
    {
        /***************************************************
         * Members
         **************************************************/

        private MouseState LastState;
        private MouseState CurrentState;

        /// <summary>
        /// Position is in window pixels, which the editor compares with G.VduSize.
        /// </summary>
        public override MouseState State
        {
            get { return CurrentState; }
        }

        /***************************************************
         * Constructor
         **************************************************/

        public MouseDevice(GraphicsDevice graphicsDevice)
        {
            CurrentState = Mouse.GetState();
            LastState = CurrentState;
        }

        /***************************************************
         * Methods
         **************************************************/

        public void Update()
        {
            LastState = CurrentState;
            CurrentState = Mouse.GetState();
        }

        /// <summary>
        /// True only on the frame the button goes down.
        /// </summary>
        public bool WasButtonPressed(MouseButtons button)
        {
            return GetButton(LastState, button) == ButtonState.Released && GetButton(CurrentState, button) == ButtonState.Pressed;
        }

        /// <summary>
        /// True while the button stays down across two frames.
        /// </summary>
        public bool WasButtonHeld(MouseButtons button)
        {
            return GetButton(LastState, button) == ButtonState.Pressed && GetButton(CurrentState, button) == ButtonState.Pressed;
        }

        /// <summary>
        /// True only on the frame the button comes up.
        /// </summary>
        public bool WasButtonReleased(MouseButtons button)
        {
            return GetButton(LastState, button) == ButtonState.Pressed && GetButton(CurrentState, button) == ButtonState.Released;
        }

        private ButtonState GetButton(MouseState state, MouseButtons button)
        {
            switch (button)
            {
                case MouseButtons.Left:
                    return state.LeftButton;
                case MouseButtons.Right:
                    return state.RightButton;
                case MouseButtons.Middle:
                    return state.MiddleButton;
                case MouseButtons.X1:
                    return state.XButton1;
                default:
                    return state.XButton2;
            }
        }
    }
}

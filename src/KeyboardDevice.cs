using Microsoft.Xna.Framework.Input;

namespace SnowSurvival
{
    /// <summary>
    /// The map editor's keyboard: keeps this frame's and last frame's state so a key can be asked
    /// whether it is down, up, or was let go since the last Update.
    /// </summary>
    public class KeyboardDevice : InputDevice<KeyboardState>
    {
        /***************************************************
         * Members
         **************************************************/

        private KeyboardState LastState;
        private KeyboardState CurrentState;

        public override KeyboardState State
        {
            get { return CurrentState; }
        }

        /***************************************************
         * Constructor
         **************************************************/

        public KeyboardDevice()
        {
            // Read once so the first Update does not report every held key as just pressed.
            CurrentState = Keyboard.GetState();
            LastState = CurrentState;
        }

        /***************************************************
         * Methods
         **************************************************/

        public void Update()
        {
            LastState = CurrentState;
            CurrentState = Keyboard.GetState();
        }

        public bool IsKeyDown(Keys key)
        {
            return CurrentState.IsKeyDown(key);
        }

        public bool IsKeyUp(Keys key)
        {
            return CurrentState.IsKeyUp(key);
        }

        /// <summary>
        /// True only on the frame the key comes up after being down.
        /// </summary>
        public bool WasKeyReleased(Keys key)
        {
            return LastState.IsKeyDown(key) && CurrentState.IsKeyUp(key);
        }
    }
}

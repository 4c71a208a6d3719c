/*
 * Wraps one XNA gamepad slot. Each Update reads the pad once, keeps the previous reading,
 * refreshes the stick and trigger deltas, and counts down the two rumble motors. The Was* methods
 * compare the previous reading with the current one, so they only work if Update is called exactly
 * once per tick before they are read. Pads that report a guitar type are treated as unusable: they
 * are not read until a re-check, made once every 61 Updates, accepts them.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;

namespace SnowSurvival
{
    public class GamepadDevice
    {
        /// <summary>
        /// The deltas are the change between the last two readings. They are only recomputed while
        /// the pad is connected, so after a disconnect they keep their last values.
        /// </summary>
        public Vector2 LeftStickDelta = Vector2.Zero;
		public Vector2 RightStickDelta = Vector2.Zero;
		public float LeftTriggerDelta = 0.0f;
		public float RightTriggerDelta = 0.0f;

        /// <summary>
        /// Update copies CurrentState here before reading the pad again. Every edge test in this
        /// class compares these two readings.
        /// </summary>
        private GamePadState LastState;
        private GamePadState CurrentState;
        
        public GamePadState State
        {
            get { return CurrentState; }
        }
        
        public Vector2 LeftStickPosition
        {
            get { return CurrentState.ThumbSticks.Left; }
        }
        
        public Vector2 RightStickPosition
        {
            get { return CurrentState.ThumbSticks.Right; }
        }
        
        public float LeftTrigger
        {
			get { return CurrentState.Triggers.Left; }
        }
        
        public float RightTrigger
        {
            get { return CurrentState.Triggers.Right; }
        }
        public PlayerIndex PlayerIndex
        {
            get { return playerIndex; }
            set { playerIndex = value; }
        }
        public bool IsConnected
        {
            get { return CurrentState.IsConnected; }
        }
        
        private PlayerIndex playerIndex;

        /// <summary>
        /// Tick counts left for each motor. UpdateVibration lowers them by one per Update and
        /// zeroes a motor's strength once its count reaches 0.
        /// </summary>
        private int VibrationTicksCounter_Low;
        private int VibrationTicksCounter_High;
        private float LowFreq;
        private float HighFreq;

		/// <summary>
		/// Only used while the pad is rejected. It counts Updates up to 61 and then asks the pad
		/// for its type again.
		/// </summary>
		private int AcceptablePadCounter = 0;
		private bool AcceptablePad = true;

        public GamepadDevice(PlayerIndex PlayerIndex)
        {
            this.PlayerIndex = PlayerIndex;

			// The state is read before Update is called. Update then moves this reading into
			// LastState and reads again, so the first edge tests compare two real readings instead
			// of a default one. A rejected pad skips that second read.
			CurrentState = GamePad.GetState(PlayerIndex);
			AcceptablePad = IsAcceptablePad(PlayerIndex);

            Update();
        }

        /// <summary>
        /// Each motor expires on its own. For example, with low=0 and high=5 left, the low motor is
        /// set to 0 and the high motor keeps its strength. When both have expired, SetVibration is
        /// called twice, with both motors at zero each time.
        /// </summary>
        private void UpdateVibration()
        {
            if (VibrationTicksCounter_Low > 0)
            {
                VibrationTicksCounter_Low--;
            }
            if (VibrationTicksCounter_High > 0)
            {
                VibrationTicksCounter_High--;
            }

            if (VibrationTicksCounter_Low <= 0)
            {
                LowFreq = 0.0f;
                if (VibrationTicksCounter_High <= 0)
                {
                    HighFreq = 0.0f;
                }
                GamePad.SetVibration(PlayerIndex, 0.0f, HighFreq);
            }
            if (VibrationTicksCounter_High <= 0)
            {
                HighFreq = 0.0f;
                GamePad.SetVibration(PlayerIndex, LowFreq, 0.0f);
            }
        }
        
        /// <summary>
        /// Stops both motors at once and drops any remaining duration.
        /// </summary>
        public void ClearVibration()
        {
            VibrationTicksCounter_Low = 0;
            VibrationTicksCounter_High = 0;
            HighFreq = 0;
            LowFreq = 0;
            GamePad.SetVibration(PlayerIndex, 0f, 0f);
        }
        /// <summary>
        /// Does nothing while vibration is turned off in the saved settings. A negative strength
        /// leaves that motor untouched. A duration can only lengthen a motor's remaining count,
        /// never shorten it. For example, with 30 ticks left, a call with 10 replaces the strength
        /// but keeps 30.
        /// </summary>
        public void SetVibration(int durationTicks, float lowFreq, float highFreq)
        {
            if (!StatsManager.GenData.ControllerVibrationOn)
            {
                return;
            }
            if (lowFreq >= 0.0f)
            {
                LowFreq = lowFreq;
                if (durationTicks > VibrationTicksCounter_Low)
                {
                    VibrationTicksCounter_Low = durationTicks;
                }
            }
            if (highFreq >= 0.0f)
            {
                HighFreq = highFreq;
                if (durationTicks > VibrationTicksCounter_High)
                {
                    VibrationTicksCounter_High = durationTicks;
                }
            }
            GamePad.SetVibration(PlayerIndex, LowFreq, HighFreq);
        }

		private void UpdateAcceptablePad()
		{
			AcceptablePadCounter++;
			// The counter runs 1..61 and the check fires when it passes 60, so a rejected pad is
			// re-checked every 61 Updates.
			if (AcceptablePadCounter > 60)
			{
				AcceptablePadCounter = 0;
				AcceptablePad = IsAcceptablePad(PlayerIndex);
			}
		}
        /// <summary>
        /// Only the two guitar pad types are refused. Every other type, including an unknown one,
        /// is accepted.
        /// </summary>
        public bool IsAcceptablePad(PlayerIndex index)
        {
            GamePadCapabilities cap = GamePad.GetCapabilities(index);
            if (cap.GamePadType == GamePadType.Guitar || cap.GamePadType == GamePadType.AlternateGuitar)
            {
                return false;
            }

            return true;
        }
        public void Update()
        {
			// While the pad is rejected, the readings and deltas stay frozen and rumble is not
			// counted down.
			if (!AcceptablePad)
			{
				UpdateAcceptablePad();
				return;
			}

            UpdateVibration();

            LastState = CurrentState;
            CurrentState = GamePad.GetState(PlayerIndex);

			if (this.IsConnected)
			{
				LeftStickDelta = (CurrentState.ThumbSticks.Left - LastState.ThumbSticks.Left);
				RightStickDelta = (CurrentState.ThumbSticks.Right - LastState.ThumbSticks.Right);

				LeftTriggerDelta = (CurrentState.Triggers.Left - LastState.Triggers.Left);
				RightTriggerDelta = (CurrentState.Triggers.Right - LastState.Triggers.Right);
			}
        }
        
        public bool IsButtonDown(Buttons Button)
        {
            return CurrentState.IsButtonDown(Button);
        }
        
        public bool IsButtonUp(Buttons Button)
        {
            return CurrentState.IsButtonUp(Button);
        }

        /// <summary>
        /// True when the X axis of either stick crosses zero between two readings. Leaving a
        /// positive or negative value and landing exactly on 0 also counts.
        /// </summary>
        public bool ThumbstickWiggled()
        {
            if (LastState.ThumbSticks.Left.X > 0.0f && CurrentState.ThumbSticks.Left.X <= 0.0f)
                return true;
            if (LastState.ThumbSticks.Left.X < 0.0f && CurrentState.ThumbSticks.Left.X >= 0.0f)
                return true;
            
            if (LastState.ThumbSticks.Right.X > 0.0f && CurrentState.ThumbSticks.Right.X <= 0.0f)
                return true;
            if (LastState.ThumbSticks.Right.X < 0.0f && CurrentState.ThumbSticks.Right.X >= 0.0f)
                return true;

            return false;
        }

        public bool WasTriggerPulled(bool rightTrigger)
        {
            if (rightTrigger)
			{
				// A pull counts only on the tick the trigger rises from below 0.05 to above it. A
				// reading of exactly 0.05 on either side does not count, and holding the trigger
				// does not fire again.
				if (LastState.Triggers.Right < 0.05f && CurrentState.Triggers.Right > 0.05f)
				{
					return true;
				}
			}
            else
            {
                if (rightTrigger == false)
                {
					if (LastState.Triggers.Left < 0.05f && CurrentState.Triggers.Left > 0.05f)
					{
						return true;
					}
                }
            }

            return false;
            
        }

        public bool WasButtonPressed(Buttons Button)
        {
            if (LastState.IsButtonUp(Button) && CurrentState.IsButtonDown(Button))
            {
                return true;
            }
            return false;
        }
        
        public bool WasButtonReleased(Buttons Button)
        {
            if (LastState.IsButtonDown(Button) && CurrentState.IsButtonUp(Button))
            {
                return true;
            }
            return false;
        }
        
        /// <summary>
        /// True on every tick the button stays down, including the tick after a press.
        /// </summary>
        public bool WasButtonHeld(Buttons Button)
        {
            if (LastState.IsButtonDown(Button) && CurrentState.IsButtonDown(Button))
            {
                return true;
            }
            return false;
        }
    }
}

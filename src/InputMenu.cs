/*
 * Turns gamepad input from the active signed-in players into menu actions, once per call to
 * Update. Update first clears all results. It then walks every active player and records one menu
 * action code both in the shared Action field and in that player's slot of SpecificPlayerAction.
 * Face, Start, Back, DPad and shoulder buttons fire on a press. Triggers and both thumbsticks
 * repeat at most once per DelayBetweenStickMoves milliseconds, using per-player timestamps kept
 * across calls. Callers read Action, or call ButtonWasPressedBy, after Update for the same frame.
 */
using System;
using System.Collections.Generic;

namespace SnowSurvival
{
    public class InputMenu
    {
        GameScreen ParentScreen;

        /// <summary>
        /// Minimum gap in milliseconds of game time between two repeats from the same trigger or
        /// stick of one player. With a last move at 1000 ms, the next one is accepted only once the
        /// total game time exceeds 1250 ms.
        /// </summary>
        private const int DelayBetweenStickMoves= 250;

        /// <summary>
        /// Menu action code from the most recent Update, or -1 when nothing fired. It is shared by
        /// all players, so when several players act in one frame, the one handled last in the
        /// player loop overwrites the others.
        /// </summary>
        public int Action = -1;
        /// <summary>
        /// Maps player numbers 0 to 3 to the action code each produced in the last Update, or -1.
        /// Only these four keys are seeded and scanned.
        /// </summary>
        public Dictionary<int, int> SpecificPlayerAction;
        public int ActionGamePad;


        /// <summary>
        /// Game time in milliseconds of the last accepted left-stick move per player. All four
        /// stick directions share one timestamp, so they also share one repeat delay.
        /// </summary>
        private Dictionary<int, long> LastMoveTimeLeftStick;
        /// <summary>
        /// Same as the left-stick map, but for the right stick's four directions.
        /// </summary>
        private Dictionary<int, long> LastMoveTimeRightStick;

        /// <summary>
        /// Per-player timestamps for trigger repeats, one map per trigger so each trigger is
        /// throttled on its own.
        /// </summary>
        private Dictionary<int, long> LastMoveTimeRightTrigger;
        private Dictionary<int, long> LastMoveTimeLeftTrigger;


        /// <summary>
        /// Seeds every per-player map for player numbers 0 to 3, because Update reads the timestamp
        /// maps by indexer and would throw for a missing key. A starting timestamp of 0 means
        /// trigger and stick input is ignored until game time passes 250 ms.
        /// </summary>
        public InputMenu(GameScreen parentScreen)
        {
            ParentScreen = parentScreen;

            SpecificPlayerAction = new Dictionary<int, int>();
            SpecificPlayerAction.Add(0, -1);
            SpecificPlayerAction.Add(1, -1);
            SpecificPlayerAction.Add(2, -1);
            SpecificPlayerAction.Add(3, -1);

            LastMoveTimeLeftStick = new Dictionary<int, long>();
            LastMoveTimeLeftStick.Add(0, 0);
            LastMoveTimeLeftStick.Add(1, 0);
            LastMoveTimeLeftStick.Add(2, 0);
            LastMoveTimeLeftStick.Add(3, 0);

            LastMoveTimeRightStick = new Dictionary<int, long>();
            LastMoveTimeRightStick.Add(0, 0);
            LastMoveTimeRightStick.Add(1, 0);
            LastMoveTimeRightStick.Add(2, 0);
            LastMoveTimeRightStick.Add(3, 0);

            LastMoveTimeRightTrigger = new Dictionary<int, long>();
            LastMoveTimeRightTrigger.Add(0, 0);
            LastMoveTimeRightTrigger.Add(1, 0);
            LastMoveTimeRightTrigger.Add(2, 0);
            LastMoveTimeRightTrigger.Add(3, 0);

            LastMoveTimeLeftTrigger = new Dictionary<int, long>();
            LastMoveTimeLeftTrigger.Add(0, 0);
            LastMoveTimeLeftTrigger.Add(1, 0);
            LastMoveTimeLeftTrigger.Add(2, 0);
            LastMoveTimeLeftTrigger.Add(3, 0);
        }

        /// <summary>
        /// Returns the lowest player number whose last-frame action equals the given code, or -1
        /// when none matches. For example, if players 1 and 3 both pressed A, the result is 1. The
        /// value reflects only the most recent Update.
        /// </summary>
        public int ButtonWasPressedBy(int buttonName)
        {
            for (int i = 0; i < 4; i++)
            {
                if (SpecificPlayerAction[i] == buttonName) return i;
            }

            return -1;
        }

        public void Update()
        {
            // Results are cleared at the start of every call, so a value survives only until the
            // next Update.
            Action = -1;
            SpecificPlayerAction[0] = -1;            
            SpecificPlayerAction[1] = -1;
            SpecificPlayerAction[2] = -1;
            SpecificPlayerAction[3] = -1;

            // Players whose IsActive is false produce no action and leave their slot at -1.
            foreach (GamePlayer player in G.SignInManager.Players.Values)
            {
                if (player.IsActive == false) continue;
                                
                // The button checks form an else-if chain, so at most one button action per player
                // per frame comes from it. The order of priority is A, B, X, Y, Start, Back, the
                // DPad directions, RightShoulder, then LeftShoulder.
                if (player.GamePad.WasButtonPressed(Microsoft.Xna.Framework.Input.Buttons.A))
                {
                    Action = (int)G.MenuActions.AButton;
                    SpecificPlayerAction[player.PlayerNumber] = (int)G.MenuActions.AButton;
                }
                else if (player.GamePad.WasButtonPressed(Microsoft.Xna.Framework.Input.Buttons.B))
                {
                    Action = (int)G.MenuActions.BButton;
                    SpecificPlayerAction[player.PlayerNumber] = (int)G.MenuActions.BButton;
                }
                else if (player.GamePad.WasButtonPressed(Microsoft.Xna.Framework.Input.Buttons.X))
                {
                    Action = (int)G.MenuActions.XButton;
                    SpecificPlayerAction[player.PlayerNumber] = (int)G.MenuActions.XButton;
                }
                else if (player.GamePad.WasButtonPressed(Microsoft.Xna.Framework.Input.Buttons.Y))
                {
                    Action = (int)G.MenuActions.YButton;
                    SpecificPlayerAction[player.PlayerNumber] = (int)G.MenuActions.YButton;
                }
                else if (player.GamePad.WasButtonPressed(Microsoft.Xna.Framework.Input.Buttons.Start))
                {
                    Action = (int)G.MenuActions.StartButton;
                    SpecificPlayerAction[player.PlayerNumber] = (int)G.MenuActions.StartButton;
                }
                else if (player.GamePad.WasButtonPressed(Microsoft.Xna.Framework.Input.Buttons.Back))
                {
                    Action = (int)G.MenuActions.BackButton;
                    SpecificPlayerAction[player.PlayerNumber] = (int)G.MenuActions.BackButton;
                }
                else if (player.GamePad.WasButtonPressed(Microsoft.Xna.Framework.Input.Buttons.DPadLeft) && 
                    player.GamePad.IsButtonUp(Microsoft.Xna.Framework.Input.Buttons.DPadUp) &&
                    player.GamePad.IsButtonUp(Microsoft.Xna.Framework.Input.Buttons.DPadDown) &&
                    player.GamePad.IsButtonUp(Microsoft.Xna.Framework.Input.Buttons.DPadRight))
                {
                    // Reached only when DPadLeft was pressed while the other three DPad buttons
                    // are up. The other DPad branches follow the same rule, so holding two DPad
                    // directions at once gives no DPad action.
                    Action = (int)G.MenuActions.DPadLeft;
                    SpecificPlayerAction[player.PlayerNumber] = (int)G.MenuActions.DPadLeft;
                }
                else if (player.GamePad.WasButtonPressed(Microsoft.Xna.Framework.Input.Buttons.DPadRight) &&
                    player.GamePad.IsButtonUp(Microsoft.Xna.Framework.Input.Buttons.DPadUp) &&
                    player.GamePad.IsButtonUp(Microsoft.Xna.Framework.Input.Buttons.DPadDown) &&
                    player.GamePad.IsButtonUp(Microsoft.Xna.Framework.Input.Buttons.DPadLeft))
                {
                    Action = (int)G.MenuActions.DPadRight;
                    SpecificPlayerAction[player.PlayerNumber] = (int)G.MenuActions.DPadRight;
                }
                else if (player.GamePad.WasButtonPressed(Microsoft.Xna.Framework.Input.Buttons.DPadDown) &&
                    player.GamePad.IsButtonUp(Microsoft.Xna.Framework.Input.Buttons.DPadUp) &&
                    player.GamePad.IsButtonUp(Microsoft.Xna.Framework.Input.Buttons.DPadLeft) &&
                    player.GamePad.IsButtonUp(Microsoft.Xna.Framework.Input.Buttons.DPadRight))
                {
                    Action = (int)G.MenuActions.DPadDown;
                    SpecificPlayerAction[player.PlayerNumber] = (int)G.MenuActions.DPadDown;
                }
                else if (player.GamePad.WasButtonPressed(Microsoft.Xna.Framework.Input.Buttons.DPadUp) &&
                    player.GamePad.IsButtonUp(Microsoft.Xna.Framework.Input.Buttons.DPadDown) &&
                    player.GamePad.IsButtonUp(Microsoft.Xna.Framework.Input.Buttons.DPadLeft) &&
                    player.GamePad.IsButtonUp(Microsoft.Xna.Framework.Input.Buttons.DPadRight))
                {
                    Action = (int)G.MenuActions.DPadUp;
                    SpecificPlayerAction[player.PlayerNumber] = (int)G.MenuActions.DPadUp;
                }
                else if (player.GamePad.WasButtonPressed(Microsoft.Xna.Framework.Input.Buttons.RightShoulder))
                {
                    // The shoulders are checked last in the chain, so a face, Start, Back or DPad
                    // press in the same frame takes precedence.
                    Action = (int)G.MenuActions.RightShoulder;
                    SpecificPlayerAction[player.PlayerNumber] = (int)G.MenuActions.RightShoulder;
                }
                else if (player.GamePad.WasButtonPressed(Microsoft.Xna.Framework.Input.Buttons.LeftShoulder))
                {
                    Action = (int)G.MenuActions.LeftShoulder;
                    SpecificPlayerAction[player.PlayerNumber] = (int)G.MenuActions.LeftShoulder;
                }
                // Triggers and sticks are separate ifs outside the button chain. When they fire,
                // they overwrite any button action recorded just above for this player. A trigger
                // counts once its value is above 0.05.
                if (player.GamePad.RightTrigger > 0.05f)
                {
                    // Repeat check. For example, with a stored time of 2000 and a game time of
                    // 2100, 2250 < 2100 is false and nothing fires. At a game time of 2251 it
                    // fires and the new time is stored.
                    if (LastMoveTimeRightTrigger[player.PlayerNumber] + DelayBetweenStickMoves < G.GameEngine.GameTime.TotalGameTime.TotalMilliseconds)
                    {
                        Action = (int)G.MenuActions.RightTrigger;
                        // The double millisecond total is truncated to long for storage.
                        // Comparisons still use the full double value.
                        LastMoveTimeRightTrigger[player.PlayerNumber] = (long)G.GameEngine.GameTime.TotalGameTime.TotalMilliseconds;
                        SpecificPlayerAction[player.PlayerNumber] = (int)G.MenuActions.RightTrigger;
                    }                    
                }
                if (player.GamePad.LeftTrigger > 0.05f)
                {
                    if (LastMoveTimeLeftTrigger[player.PlayerNumber] + DelayBetweenStickMoves < G.GameEngine.GameTime.TotalGameTime.TotalMilliseconds)
                    {
                        Action = (int)G.MenuActions.LeftTrigger;
                        LastMoveTimeLeftTrigger[player.PlayerNumber] = (long)G.GameEngine.GameTime.TotalGameTime.TotalMilliseconds;
                        SpecificPlayerAction[player.PlayerNumber] = (int)G.MenuActions.LeftTrigger;
                    }                    
                }
                // The left stick counts past a dead zone of 0.2 and maps to the DPad action codes,
                // with positive Y as up. The four checks run in the order left, right, down, up.
                // Because they share one timestamp, a diagonal fires only its horizontal
                // direction: the first accepted move stores the current time, which makes the
                // later checks fail in the same frame.
                if (player.GamePad.LeftStickPosition.X < -0.2)
                {
                    if (LastMoveTimeLeftStick[player.PlayerNumber] + DelayBetweenStickMoves < G.GameEngine.GameTime.TotalGameTime.TotalMilliseconds)
                    {
                        Action = (int)G.MenuActions.DPadLeft;
                        LastMoveTimeLeftStick[player.PlayerNumber] = (long)G.GameEngine.GameTime.TotalGameTime.TotalMilliseconds;
                        SpecificPlayerAction[player.PlayerNumber] = (int)G.MenuActions.DPadLeft;
                    }                    
                }
                if (player.GamePad.LeftStickPosition.X > 0.2)
                {
                    if (LastMoveTimeLeftStick[player.PlayerNumber] + DelayBetweenStickMoves < G.GameEngine.GameTime.TotalGameTime.TotalMilliseconds)
                    {
                        Action = (int)G.MenuActions.DPadRight;
                        LastMoveTimeLeftStick[player.PlayerNumber] = (long)G.GameEngine.GameTime.TotalGameTime.TotalMilliseconds;
                        SpecificPlayerAction[player.PlayerNumber] = (int)G.MenuActions.DPadRight;
                    }                    
                }
                if (player.GamePad.LeftStickPosition.Y < -0.2)
                {
                    if (LastMoveTimeLeftStick[player.PlayerNumber] + DelayBetweenStickMoves < G.GameEngine.GameTime.TotalGameTime.TotalMilliseconds)
                    {
                        Action = (int)G.MenuActions.DPadDown;
                        LastMoveTimeLeftStick[player.PlayerNumber] = (long)G.GameEngine.GameTime.TotalGameTime.TotalMilliseconds;
                        SpecificPlayerAction[player.PlayerNumber] = (int)G.MenuActions.DPadDown;
                    }                    
                }
                if (player.GamePad.LeftStickPosition.Y > 0.2)
                {
                    if (LastMoveTimeLeftStick[player.PlayerNumber] + DelayBetweenStickMoves < G.GameEngine.GameTime.TotalGameTime.TotalMilliseconds)
                    {
                        Action = (int)G.MenuActions.DPadUp;
                        LastMoveTimeLeftStick[player.PlayerNumber] = (long)G.GameEngine.GameTime.TotalGameTime.TotalMilliseconds;
                        SpecificPlayerAction[player.PlayerNumber] = (int)G.MenuActions.DPadUp;
                    }                    
                }
                // For the right stick, Action gets the RightStick codes, but the player's slot
                // records the matching DPad code. So ButtonWasPressedBy sees right-stick moves as
                // DPad moves.
                if (player.GamePad.RightStickPosition.X < -0.2)
                {
                    if (LastMoveTimeRightStick[player.PlayerNumber] + DelayBetweenStickMoves < G.GameEngine.GameTime.TotalGameTime.TotalMilliseconds)
                    {
                        Action = (int)G.MenuActions.RightStickLeft;
                        LastMoveTimeRightStick[player.PlayerNumber] = (long)G.GameEngine.GameTime.TotalGameTime.TotalMilliseconds;
                        SpecificPlayerAction[player.PlayerNumber] = (int)G.MenuActions.DPadLeft;
                    }                    
                }
                if (player.GamePad.RightStickPosition.X > 0.2)
                {
                    if (LastMoveTimeRightStick[player.PlayerNumber] + DelayBetweenStickMoves < G.GameEngine.GameTime.TotalGameTime.TotalMilliseconds)
                    {
                        Action = (int)G.MenuActions.RightStickRight;
                        LastMoveTimeRightStick[player.PlayerNumber] = (long)G.GameEngine.GameTime.TotalGameTime.TotalMilliseconds;
                        SpecificPlayerAction[player.PlayerNumber] = (int)G.MenuActions.DPadRight;
                    }                    
                }
                if (player.GamePad.RightStickPosition.Y < -0.2)
                {
                    if (LastMoveTimeRightStick[player.PlayerNumber] + DelayBetweenStickMoves < G.GameEngine.GameTime.TotalGameTime.TotalMilliseconds)
                    {
                        Action = (int)G.MenuActions.RightStickDown;
                        LastMoveTimeRightStick[player.PlayerNumber] = (long)G.GameEngine.GameTime.TotalGameTime.TotalMilliseconds;
                        SpecificPlayerAction[player.PlayerNumber] = (int)G.MenuActions.DPadDown;
                    }                    
                }
                // The vertical right-stick checks come last, so in a frame where both axes are
                // tilted, only the first direction in the order left, right, down, up fires.
                if (player.GamePad.RightStickPosition.Y > 0.2)
                {
                    if (LastMoveTimeRightStick[player.PlayerNumber] + DelayBetweenStickMoves < G.GameEngine.GameTime.TotalGameTime.TotalMilliseconds)
                    {
                        Action = (int)G.MenuActions.RightStickUp;
                        LastMoveTimeRightStick[player.PlayerNumber] = (long)G.GameEngine.GameTime.TotalGameTime.TotalMilliseconds;
                        SpecificPlayerAction[player.PlayerNumber] = (int)G.MenuActions.DPadUp;
                    }                    
                }
            }
        }
    }
}

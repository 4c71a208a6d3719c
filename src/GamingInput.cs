/*
 * Turns each signed-in player's gamepad state into actions on that player's in-game prop once per
 * frame. Update first runs a throttled check that pauses play when an active player's controller
 * is disconnected or the system guide is visible. Then, for every playing player with a prop, it
 * reads buttons, triggers and sticks in turn: pause, firing, weapon cycling, specials, kick,
 * reload, running, movement velocity and, last, facing through UpdatePlayerRotation. Pause
 * requests act only when the gaming screen is on top of the screen stack. Player state lives in
 * G.SignInManager.Players; this class keeps only the check counter and the edge buffers.
 */
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.GamerServices;

namespace SnowSurvival
{
    public class GamingInput
    {

        #region Set Up
        ScreenGaming ParentScreen;
        public GamingInput(ScreenGaming ParentGamingScreen)
        {
            ParentScreen = ParentGamingScreen;
        }
        #endregion

        #region Vars

        /// <summary>
        /// Margin in pixels on each screen side. CheckBuffersSafe caps each margin at half the
        /// screen size so the two opposite margins together never exceed it; for example, a screen
        /// 200 wide turns 150 into 100.
        /// </summary>
        private int ScreenEdgeBufferX = 150; //This is in screen pexils  
        private int ScreenEdgeBufferY = 150; //This is in screen pexils

        /// <summary>
        /// Counts Update calls between disconnect checks.
        /// </summary>
        private int DisconnectedControllerTimer;

        #endregion


        #region Safty set up so that screen edge buffers do not exceed visable screen area.

        private void CheckBuffersSafe()
        {
            if (G.VduSize.X < ScreenEdgeBufferX * 2)
            {
                // Integer division, so an odd width such as 201 gives a buffer of 100.
                ScreenEdgeBufferX = G.VduSize.X / 2;
            }
            if (G.VduSize.Y < ScreenEdgeBufferY * 2)
            {
                ScreenEdgeBufferY = G.VduSize.Y / 2;
            }
        }
        #endregion

        #region Collision

        private bool CheckWallCollision(int tileY, int tileX, ActorProp playerProp) 
        {
            return false;
        }
        #endregion

        #region Update


        /// <summary>
        /// The real check runs only on every 61st call: the counter climbs to 61, passes the &gt;
        /// 60 test and drops back to 0. The early return below means a disconnected controller
        /// takes precedence over the guide check in that pass.
        /// </summary>
        private void DisconnectedControllerCheck()
        {
            DisconnectedControllerTimer++;

            if (DisconnectedControllerTimer > 60)
            {
                DisconnectedControllerTimer = 0;

                foreach (KeyValuePair<int, GamePlayer> PlayerPair in G.SignInManager.Players)
                {
                    if (PlayerPair.Value.IsPlaying && PlayerPair.Value.Prop != null && !PlayerPair.Value.GamePad.IsConnected)
                    {
                        // The top-screen test stops a second pause from being pushed while a menu
                        // is already open.
                        if (G.GameEngine.GetTopScreen() == (int)G.GAMESCREEN.GAMING)
                        {
                            // PAUSE is pushed first so CONTROLLER_DISCONNECTED sits above it; the
                            // return stops at the first such player, so the screens are pushed
                            // only once per check.
                            G.GameEngine.PushMenuScreen(G.GAMESCREEN.PAUSE, null);
                            G.GameEngine.PushMenuScreen(G.GAMESCREEN.CONTROLLER_DISCONNECTED, null);
                            return;
                        }
                    }
                }

                // Any exception from reading Guide.IsVisible is caught and ignored, so Update
                // carries on and the check runs again 61 calls later.
                try
                {
                    if (Guide.IsVisible)
                    {
                        if (G.GameEngine.GetTopScreen() == (int)G.GAMESCREEN.GAMING)
                        {
                            G.GameEngine.PushMenuScreen(G.GAMESCREEN.PAUSE, null);
                        }
                    }
                }
                catch
                {
                    
                }
            }
        }


        /// <summary>
        /// Call once per frame; the disconnect check runs before any player input so a pause it
        /// opens is already on top when the Start/Back test looks at the top screen.
        /// </summary>
        public void Update()
        {
            DisconnectedControllerCheck();

            foreach (KeyValuePair<int, GamePlayer> PlayerPair in G.SignInManager.Players)
            {
                if (PlayerPair.Value.IsPlaying && PlayerPair.Value.Prop != null)
                {
                    // Cleared every frame before input is read, so it reflects nothing from
                    // earlier frames.
                    PlayerPair.Value.Prop.IsAiming = false;

                    #region Controller buttons

                    //Start open in game menu
                    if (PlayerPair.Value.GamePad.WasButtonPressed(Buttons.Start)
                     || PlayerPair.Value.GamePad.WasButtonPressed(Buttons.Back))
                    {
                        // Returning leaves the whole Update, so players later in the dictionary
                        // get no input handling this frame.
                        if (G.GameEngine.GetTopScreen() == (int)G.GAMESCREEN.GAMING)
                        {
                            G.GameEngine.PushMenuScreen(G.GAMESCREEN.PAUSE, null);
                            return;
                        }
                    }

                    //Cannot get here if not in game.  
                    if (PlayerPair.Value.Prop.Health > 0)
                    {
                        // Reset every frame before the fire test below.
                        PlayerPair.Value.Prop.TriggerDown = false;

                        #region Fire weapon
                        if (PlayerPair.Value.Prop.ActiveWeapon != null)
                        {
                            // Fires on any trigger pull, or, for players with ThumbstickFire set,
                            // when the right stick's squared length exceeds 0.5 (a length above
                            // about 0.71); && binds tighter than ||, so ThumbstickFire gates only
                            // the stick test.
                            if (PlayerPair.Value.GamePad.RightTrigger > 0
                             || PlayerPair.Value.ThumbstickFire && PlayerPair.Value.GamePad.RightStickPosition.LengthSquared() > 0.5f)
                            {
                                PlayerPair.Value.Prop.FireWeapon();
                            }

                            //Trigger released
                            if (PlayerPair.Value.GamePad.RightTrigger <= 0)
                            {
                                // Runs on every frame the trigger is at rest, including frames
                                // where the right stick is doing the firing.
                                PlayerPair.Value.Prop.TriggerReleased_Right();
                            }


                        }
                        #endregion

                        #region Cycle arm next weapon
                        if (PlayerPair.Value.GamePad.WasButtonPressed(Buttons.LeftShoulder))
                        {
                            PlayerPair.Value.Prop.ArmPrevWeapon();
                        }

                        if (PlayerPair.Value.GamePad.WasButtonPressed(Buttons.RightShoulder))
                        {
                            PlayerPair.Value.Prop.ArmNextWeapon();
                        }

                        #endregion

                        //Loosen web by wiggling thumbstick
                        if (PlayerPair.Value.Prop.IsWebbed
                        && PlayerPair.Value.GamePad.ThumbstickWiggled())
                        {
                            PlayerPair.Value.Prop.LoosenWeb();
                        }

                        //Unfreeze by pressing A
                        if (PlayerPair.Value.Prop.IsFrozen
                        && PlayerPair.Value.GamePad.WasButtonPressed(Buttons.A))
                        {
                            // A also launches the special below, so on a frozen player one A press
                            // both loosens the ice and launches it.
                            PlayerPair.Value.Prop.LoosenIce();
                        }

                        #region Firebomb?
                        // A d-pad direction counts only while the other three directions are up,
                        // so a diagonal press launches none of the d-pad specials; the same
                        // pattern holds for the three blocks that follow.
                        if (PlayerPair.Value.GamePad.WasButtonPressed(Buttons.A)
                        || (PlayerPair.Value.GamePad.WasButtonPressed(Buttons.DPadDown) &&
                        PlayerPair.Value.GamePad.IsButtonUp(Buttons.DPadUp) &&
                        PlayerPair.Value.GamePad.IsButtonUp(Buttons.DPadLeft) &&
                        PlayerPair.Value.GamePad.IsButtonUp(Buttons.DPadRight)))
                        {
                            PlayerPair.Value.Prop.LaunchSpecial((int)G.SPECIAL.PENETRATION_BULLETS);
                        }

                        #endregion

                        #region Get Minion?
                        if (PlayerPair.Value.GamePad.WasButtonPressed(Buttons.Y)
                        || (PlayerPair.Value.GamePad.WasButtonPressed(Buttons.DPadUp) &&
                        PlayerPair.Value.GamePad.IsButtonUp(Buttons.DPadDown) &&
                        PlayerPair.Value.GamePad.IsButtonUp(Buttons.DPadLeft) &&
                        PlayerPair.Value.GamePad.IsButtonUp(Buttons.DPadRight)))
                        {
                            PlayerPair.Value.Prop.LaunchSpecial((int)G.SPECIAL.MINION);
                        }

                        #endregion

                        #region Health gift?
                        if (PlayerPair.Value.GamePad.WasButtonPressed(Buttons.B)
                        || (PlayerPair.Value.GamePad.WasButtonPressed(Buttons.DPadRight) &&
                        PlayerPair.Value.GamePad.IsButtonUp(Buttons.DPadUp) &&
                        PlayerPair.Value.GamePad.IsButtonUp(Buttons.DPadDown) &&
                        PlayerPair.Value.GamePad.IsButtonUp(Buttons.DPadLeft)))
                        {
                            PlayerPair.Value.Prop.LaunchSpecial((int)G.SPECIAL.GIFT);
                        }

                        #endregion

                        #region slow time?
                        if (PlayerPair.Value.GamePad.WasButtonPressed(Buttons.X) ||
                        (PlayerPair.Value.GamePad.WasButtonPressed(Buttons.DPadLeft) &&
                        PlayerPair.Value.GamePad.IsButtonUp(Buttons.DPadUp) &&
                        PlayerPair.Value.GamePad.IsButtonUp(Buttons.DPadDown) &&
                        PlayerPair.Value.GamePad.IsButtonUp(Buttons.DPadRight)))
                        {
                            PlayerPair.Value.Prop.LaunchSpecial((int)G.SPECIAL.SLOW_TIME);
                        }

                        #endregion

                        // Kick runs on the press frame and RightStickReleased on the release
                        // frame; the else keeps them from both running in one frame.
                        if (PlayerPair.Value.GamePad.WasButtonPressed(Buttons.RightStick))
                        {
                            PlayerPair.Value.Prop.Kick();
                        }
                        else if (PlayerPair.Value.GamePad.WasButtonReleased(Buttons.RightStick))
                        {
                            PlayerPair.Value.Prop.RightStickReleased();
                        }

                        #region Reload
                        if (PlayerPair.Value.GamePad.WasButtonPressed(Buttons.LeftStick) && PlayerPair.Value.Prop.ActiveWeapon != null)
                        {
                            PlayerPair.Value.Prop.Reload();
                        }
                        #endregion

                        #region Left trigger run.
                        // A trigger above 0.05 starts running, but the left-stick test below can
                        // still stop it in the same frame.
                        if (PlayerPair.Value.GamePad.LeftTrigger > 0.05f)
                        {
                            PlayerPair.Value.Prop.StartRunning();
                        }
                        else
                        {
                            PlayerPair.Value.Prop.StopRunning();
                        }
                        #endregion

                        #region Left Thumb stick walk & run.
                        float LeftStickDistance = PlayerPair.Value.GamePad.LeftStickPosition.Length();

                        // A stick length under 0.1 stops running even with the trigger held; the
                        // velocity below is still set from that small length.
                        if (LeftStickDistance < 0.1f)
                        {
                            PlayerPair.Value.Prop.StopRunning();
                        }
                        else if (LeftStickDistance > 1) //don't break controller - max 1
                        {
                            LeftStickDistance = 1;
                        }

                        // The direction is normalized and then rescaled by the clamped length, so
                        // a corner position such as (1,1), length about 1.41, moves at full speed
                        // 1 in direction (0.71, 0.71) rather than faster.
                        Vector2 LeftStickNormalizedValues = new Vector2(PlayerPair.Value.GamePad.LeftStickPosition.X, PlayerPair.Value.GamePad.LeftStickPosition.Y); //Normalize Values
                        if (LeftStickNormalizedValues != Vector2.Zero)
                        {
                            LeftStickNormalizedValues.Normalize(); //normalize vector so diagnal moment is not faster.
                        }

                        LeftStickNormalizedValues *= LeftStickDistance;
                        // For example, stick (0.6, 0.8) becomes (0.6, -0.8) here and is then
                        // multiplied by MaxSpeed.
                        LeftStickNormalizedValues.Y = LeftStickNormalizedValues.Y * -1; //flip y as gamepad is positive upwards.
                        LeftStickNormalizedValues *= PlayerPair.Value.Prop.MaxSpeed;
                        // Velocity is replaced every frame, so a centred stick gives zero
                        // velocity.
                        PlayerPair.Value.Prop.Velocity = LeftStickNormalizedValues;

                        #endregion

                        // Runs after velocity is set, so its last fallback uses this frame's
                        // velocity.
                        UpdatePlayerRotation(PlayerPair.Value);

                    }


                }
            }

            #endregion

        }




        #endregion


        /// <summary>
        /// Sets facing by priority: right stick, then left stick, then current velocity. Any
        /// non-zero stick value counts, with no dead zone. A webbed player keeps the facing it
        /// already has.
        /// </summary>
        private void UpdatePlayerRotation(GamePlayer player)
        {
            if (player.Prop.IsWebbed)
            {
                return;
            }

            #region face right thumbstick
            float ThumbX = player.GamePad.RightStickPosition.X;
            float ThumbY = player.GamePad.RightStickPosition.Y;

            if (ThumbX != 0 || ThumbY != 0)
            {
                // The stick's Y points up and the screen's down, so the angle is V2ToAngle of
                // (x, -y): the stick straight up (0,1) gives -PI/2, facing up the screen.
                player.Prop.Rotation = -(float)Math.Atan2(ThumbY, ThumbX);   //Atan2(y,x)
                // TriggerAiming is reached only when the right stick is off centre.
                player.Prop.TriggerAiming();
                return;
            }
            else
            {
                //base rotation on left thumb
                ThumbX = player.GamePad.LeftStickPosition.X;
                ThumbY = player.GamePad.LeftStickPosition.Y;
                // TriggerIdle runs whenever the right stick is centred, whether or not the left
                // stick moves.
                player.Prop.TriggerIdle();

                if (ThumbX != 0 || ThumbY != 0)
                {
                    player.Prop.Rotation = -(float)Math.Atan2(ThumbY, ThumbX);   //Atan2(y,x)
                    return;
                }
                else
                {
                    //if neither moved then base of don't direction of travel.
                    if (player.Prop.Velocity != Vector2.Zero)
                    {
                        player.Prop.Rotation = Utilities.V2ToAngle(player.Prop.Velocity);
                    }
                }
            }
            #endregion
        }
    }
}

/*
 * Moves the current map's view toward a queue of target points, one bounded step per update, and
 * pops itself off the screen stack when the queue runs out or the B action arrives. Callers fill
 * the queue through AddWayPoint or SetupWaypoints, which clamp each point to the map. Update then
 * reads the position of G.GameDirector.CurrentMap and writes it back each frame, so movement made
 * elsewhere is picked up. The screen draws nothing itself.
 */
using System;
using System.Collections.Generic;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

namespace SnowSurvival
{
    public class ScreenCameraPan : ScreenMenuBase
    {
        /// <summary>
        /// Points are visited first in, first out. Only the head is steered toward, and it leaves
        /// the queue one update after the view reaches it exactly.
        /// </summary>
        private Queue<Vector2> Waypoints = new Queue<Vector2>();
        /// <summary>
        /// Largest change of map position per update on each axis.
        /// </summary>
        private Vector2 MaxPanSpeed = new Vector2(10, 10);

        public ScreenCameraPan(G.GAMESCREEN Name, bool checkForNewPlayers)
            : base(Name, checkForNewPlayers)
        {
            BlockScreenBelowDraw = false;
            UserInput = new InputMenu(this);
            m_SpriteBatch = G.SpriteBatch;
        }

        /// <summary>
        /// Appends to any points already queued rather than replacing them. Each point goes through
        /// AddWayPoint's clamping, and the passed queue is only enumerated, not emptied.
        /// </summary>
        public void SetupWaypoints(Queue<Vector2> waypoints)
        {
            foreach (Vector2 wayPoint in waypoints)
            {
                AddWayPoint(wayPoint);
            }
        }

        /// <summary>
        /// newWaypoint is a struct copy, so clamping changes only the queued value. Each axis is
        /// kept between 0 and map size minus G.VduSize. With a map 3200 wide and a VduSize X of
        /// 1280, an X of 2500 is stored as 1920 and -40 as 0. If the map is smaller than VduSize,
        /// the upper bound is negative and, being checked second, wins: map 1000 and 1280 give an X
        /// of -280.
        /// </summary>
        public void AddWayPoint(Vector2 newWaypoint)
        {
            if (newWaypoint.X < 0)
            {
                newWaypoint.X = 0;
            }

            if (newWaypoint.X > G.GameDirector.CurrentMap.MapTotalPixelCount.X - G.VduSize.X)
            {
                newWaypoint.X = G.GameDirector.CurrentMap.MapTotalPixelCount.X - G.VduSize.X;
            }

            if (newWaypoint.Y < 0)
            {
                newWaypoint.Y = 0;
            }

            if (newWaypoint.Y > G.GameDirector.CurrentMap.MapTotalPixelCount.Y - G.VduSize.Y)
            {
                newWaypoint.Y = G.GameDirector.CurrentMap.MapTotalPixelCount.Y - G.VduSize.Y;
            }

            Waypoints.Enqueue(newWaypoint);
        }

        public override void Update()
        {
            base.Update();

            UserInput.Update();
            UpdateWayPoints();
            // Runs after the pan step, so a B press still lets this frame's step land before the
            // queue is cleared.
            CarryOutAction(UserInput.Action, false);
        }

        /// <summary>
        /// Each call does exactly one thing: it pops the screen if the queue is empty, drops the
        /// head if it is already reached, or moves toward it. The two axes move independently, so a
        /// point that differs on both is approached diagonally and then along the axis with more
        /// distance left. Example: X going from 100 to 125 becomes 110, then 120, then overshoots
        /// to 130 and is snapped to 125; the next call sees an exact match and dequeues.
        /// </summary>
        private void UpdateWayPoints()
        {
            if (Waypoints.Count == 0)
            {
                G.GameEngine.PopGameScreen(G.GAMESCREEN.CAMERA_PAN);
                return;
            }

            Vector2 currentPosition = G.GameDirector.CurrentMap.CurrentPosition;
            Vector2 endPoint = Waypoints.Peek();

            // if we already reached our waypoint, get outta here.
            if (endPoint.X == currentPosition.X && endPoint.Y == currentPosition.Y)
            {
                Waypoints.Dequeue();
                return;
            }

            // DO THE X-AXIS.
            if (endPoint.X < currentPosition.X)
            {
                // MOVING LEFT
                currentPosition.X = currentPosition.X - MaxPanSpeed.X;  // pan!

                // Snapping to the endpoint is what lets the exact equality test above succeed.
                // Without it, a distance not divisible by the step would make the view swing back
                // and forth around the point.
                if (endPoint.X > currentPosition.X)
                {
                    // if we went too far, take it back out!
                    currentPosition.X = endPoint.X;
                }
            }
            else if (endPoint.X > currentPosition.X)
            {
                // MOVING RIGHT
                currentPosition.X = currentPosition.X + MaxPanSpeed.X;  // pan!

                if (endPoint.X < currentPosition.X)
                {
                    // if we went too far, take it back out!
                    currentPosition.X = endPoint.X;
                }
            }

            // DO THE Y-AXIS.
            if (endPoint.Y < currentPosition.Y)
            {
                // MOVING DOWN
                currentPosition.Y = currentPosition.Y - MaxPanSpeed.Y;  // pan!

                if (endPoint.Y > currentPosition.Y)
                {
                    // if we went too far, take it back out!
                    currentPosition.Y = endPoint.Y;
                }
            }
            else if (endPoint.Y > currentPosition.Y)
            {
                // MOVING UP
                currentPosition.Y = currentPosition.Y + MaxPanSpeed.Y;  // pan!

                if (endPoint.Y < currentPosition.Y)
                {
                    // if we went too far, take it back out!
                    currentPosition.Y = endPoint.Y;
                }
            }

            // The next call reads this value back as its starting point.
            G.GameDirector.CurrentMap.SetPosition(currentPosition);
        }

        /// <summary>
        /// Only the B action is handled: it discards every remaining point and pops the screen at
        /// once. Other actions are ignored.
        /// </summary>
        public override void CarryOutAction(int action, bool confirmedAction)
        {
            switch (action)
            {
                case (int)G.MenuActions.BButton:
                    Waypoints.Clear();
                    G.GameEngine.PopGameScreen(G.GAMESCREEN.CAMERA_PAN);
                    break;
            }
        }

        public override void Draw()
        {
        }
    }
}

/*
 * Shows one timed radio text on the HUD. The constructor picks the text and hold time by message
 * number and plays a sound. Each Update then fades the alpha in, holds it at full strength, and
 * fades it out, setting IsComplete at the end. Draw renders the panel and text at the current
 * alpha and draws nothing once the message is complete.
 */
using System;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace SnowSurvival
{
    public class RadioMessage
    {
        public int MessageName { get; private set; }
        public bool IsComplete { get; private set; }
        /// <summary>
        /// Ticks to hold at full alpha: 330 by default, 420 for message 2.
        /// </summary>
        private int TicksToDisplay;
        private string Text = String.Empty;
        private int Sound;

        /// <summary>
        /// Current opacity on a 0..255 scale, kept as a float so the per-tick steps add up before
        /// being cast to a byte in Draw.
        /// </summary>
        private float Alpha;
        private float AlphaChangePerTick = 1.0f;

        public RadioMessage(int messageName)
        {
            this.MessageName = messageName;
            this.IsComplete = false;
            Setup();
        }

        public void Update()
        {
            if (this.IsComplete == true)
            {
                return;
            }
            // Fade-in: steps of 12 from 0 give 12, 24 … 252, then 264 clamped to 255, so full
            // opacity arrives on the 22nd tick. The clamp matters because the hold branch below
            // tests for exactly 255.
            if (this.Alpha < 255 && this.TicksToDisplay > 0)
            {
                this.Alpha += this.AlphaChangePerTick;
                if (this.Alpha > 255f)
                {
                    this.Alpha = 255f;
                }
            }
            else if (this.Alpha == 255 && this.TicksToDisplay > 0)
            {
                this.TicksToDisplay--;
                if (this.TicksToDisplay <= 0)
                {
                    this.TicksToDisplay = 0;
                }
            }
            else
            {
                // Fade-out once the hold count reaches 0: 255 minus 12 per tick is 3 after 21
                // ticks, then clamps to 0 on the 22nd. A default message therefore lasts about 22
                // + 330 + 22 ticks.
                this.Alpha -= this.AlphaChangePerTick;
                if (this.Alpha <= 0)
                {
                    this.Alpha = 0f;
                    this.IsComplete = true;
                }
            }
        }

        public void Draw()
        {
            if (this.IsComplete == true)
            {
                return;
            }
            // Every colour channel takes the alpha value, so the panel and text darken as they
            // fade rather than only becoming transparent.
            byte alpha = (byte)this.Alpha;
            Color drawColor = new Color(alpha, alpha, alpha, alpha);
            Vector2 screenPosition = new Vector2(340, 100);
            G.Draw((short)G.TextureSheet.HUD_STATUS_BAR, screenPosition, drawColor);
            G.DrawString(G.Fonts.mir_custom_60_r, this.Text, screenPosition + new Vector2(80, 55), drawColor, (int)G.Justification.Left);
        }

        /// <summary>
        /// Resets every field to its default before the switch, so each case only sets what
        /// differs. A message number without a case keeps empty Text but still fades, holds and
        /// plays the sound.
        /// </summary>
        private void Setup()
        {
            this.IsComplete = false;
            this.Alpha = 0.0f;
            this.AlphaChangePerTick = 12.0f;
            this.Sound = 143;
            this.TicksToDisplay = 330;

            switch (this.MessageName)
            {
                case 0:
                    this.Text = "Rescue request acknowledged, standby...";
                    break;
                case 1:
                    this.Text = "Rescue request approved, dispatching...";
                    break;
                case 2:
                    this.Text = "Large heat signature in your area. Press LT to run.";
                    this.TicksToDisplay = 420;
                    break;
                case 3:
                    this.Text = "Ten-four alpha team. Rescue bird is on the way.";
                    break;
                case 4:
                    this.Text = "Warning: Large hostile fast-approaching your location.";
                    break;
                case 6:
                    this.Text = "''...*garbled speech*...''";
                    break;
                case 7:
                    this.Text = "Location confirmed - prep' for extraction.";
                    break;
                case 9:
                    this.Text = "''I'm Approaching your location, be ready...''";
                    break;
                case 10:
                    this.Text = "''There's some kind of interference preventing me from...''";
                    break;
                case 11:
                    this.Text = "''...C'mon! Let's get the hell out of here...''";
                    break;
            }

            if (this.Sound >= 0)
            {
                G.SoundMgr.Play(this.Sound);
            }
        }
    }
}

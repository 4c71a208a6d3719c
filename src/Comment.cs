/*
 * Plays a sequence of timed text lines one at a time, with an optional sound. Play starts the
 * sound and switches to displaying. Update is called once per tick to count time and move to the
 * next line. Draw shows the current line only while displaying, and Stop returns the comment to
 * waiting. State holds a ConversationState value cast to int.
 */
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using System.Windows;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input.Touch;
using Microsoft.Xna.Framework.Content;

namespace SnowSurvival
{
    public class Comment
    {
        /// <summary>
        /// Comment.State: waiting to be played, showing its lines, all lines shown.
        /// </summary>
        public enum ConversationState
        {
            STATE_WAITING,
            STATE_DISPLAYING,
            STATE_DONE
        }

        /***************************************************
         * Members
         **************************************************/

        Dictionary<int, String> Text;
        /// <summary>
        /// Holds how many displaying Update ticks each line lasts, keyed by the same index as Text.
        /// </summary>
        Dictionary<int, int> TextDisplayLength;
        int CurrentLine;
        int TimeDisplayed;
        public int State { get; private set; }
        public bool ContinueMonsterSpawn { get; private set; }

        /// <summary>
        /// A value of -1 means no sound, and PlaySound and StopSound then do nothing.
        /// </summary>
        int Sound = -1;
        int SpecialInstruction = -1;

        /***************************************************
         * Constructor
         **************************************************/

        public Comment(bool continueMonsterSpawn, int soundNumber)
        {
            this.CurrentLine = 0;
            this.ContinueMonsterSpawn = continueMonsterSpawn;
            this.Sound = soundNumber;

            Text = new Dictionary<int, string>();
            TextDisplayLength = new Dictionary<int, int>();
            State = (int)ConversationState.STATE_WAITING;
        }

        /***************************************************
        * Methods
        **************************************************/

        public void AddText(int displayLength, String text)
        {
            // Using Count as the key gives consecutive keys 0, 1, 2 and so on, which Update relies
            // on to find the next line and to detect the end.
            int index = Text.Count;
            Text.Add(index, text);
            TextDisplayLength.Add(index, displayLength);
        }

        public void AddInstruction(int instruction)
        {
            // Only the latest instruction is held, and Update sets it back to -1 on its next call.
            SpecialInstruction = instruction;
        }

        public void Stop()
        {
            TimeDisplayed = 0;

            StopSound();

            // CurrentLine is only reset once every line has run, so a later Play carries on from the line that was showing.
            if (!Text.ContainsKey(CurrentLine))
                CurrentLine = 0;
            State = (int)ConversationState.STATE_WAITING;
        }
        private void StopSound()
        {
            if (Sound == -1) return;
            G.SoundMgr.Stop(Sound);
        }

        public void Play()
        {
            PlaySound();
            // Play does not reset CurrentLine or TimeDisplayed, so a stopped comment resumes from
            // where Stop left it.
            State = (int)ConversationState.STATE_DISPLAYING;
        }
        private void PlaySound()
        {
            if (Sound == -1) return;
            G.SoundMgr.Play(Sound);
        }

        /// <summary>
        /// At least one line must exist, and Update must not run after STATE_DONE without a Stop,
        /// because TextDisplayLength is then looked up with a missing key and throws. The line
        /// check still runs while waiting, but the timer does not advance.
        /// </summary>
        public void Update()
        {
            if (SpecialInstruction != -1)
            {
                SpecialInstruction = -1;
            }

            // update timer
            if (State == (int)ConversationState.STATE_DISPLAYING)
                TimeDisplayed++;

            // go to next line
            if (TimeDisplayed > TextDisplayLength[CurrentLine])
            {
                // With a length of 3, the timer reaches 1, 2, 3 and then 4, which is greater than
                // 3, so the line changes on the fourth displaying Update.
                CurrentLine++;

                // When no next key exists, CurrentLine is left one past the last line, and Stop
                // then resets it to 0.
                if (Text.ContainsKey(CurrentLine))
                    TimeDisplayed = 0;
                else
                    State = (int)ConversationState.STATE_DONE;
            }
        }

        public void Draw(SpriteBatch spriteBatch)
        {
            if (State == (int)ConversationState.STATE_DISPLAYING)
            {
                // The text is drawn with font slot 2, in white, at the fixed position (150, 600).
                spriteBatch.DrawString(G.FontsOld[2], Text[CurrentLine], new Vector2(150, 600), Color.White);
            }
        }
    }
}

/*
 * Plain data holders with no behaviour of their own. Credit holds one line of credit text with its
 * position, velocity, font, justification and fade and freeze values. CompleteSlide groups a queue
 * of such credits with pause counters, its own fade values and a sheet and sprite reference.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.GamerServices;
using System.Collections.Generic;

namespace SnowSurvival
{
    class Credit
    {
        public Vector2 Position = Vector2.Zero;
        public Vector2 Velocity = Vector2.Zero;
        public int Justification = (int)Global.Justification.Center;
        public int Font = (int)G.Fonts.mir_custom_50_l;
        public string Text = "";
        public float Alpha;
        public float AlphaChangeSpeed = 1;
        public int FreezeTicks = 60;
        public bool IsComplete;
        public CreditType CreditType;
                
    }

    class CompleteSlide
    {
        public int PreCreditsPauseTicks;
        public int PreFadePauseTicks;
        public bool EndSlide;
        /// <summary>
        /// A Queue, so credits come out in the same order they were enqueued.
        /// </summary>
        public Queue<Credit> Credits = new Queue<Credit>();
        public SlideType Type;
        public bool IsComplete;
        public float Alpha = 255;
        public float AlphaChangeSpeed = 1;
        /// <summary>
        /// Starts at -1 and stays there until a caller assigns a sheet; SpriteNumber below follows
        /// the same pattern.
        /// </summary>
        public short SheetName = -1;
        public int SpriteNumber = -1;
    }
}

namespace SnowSurvival
{
    /// <summary>
    /// A run of sprite numbers on a sheet that makes one animation. Start and End are both shown
    /// (End is the last frame, so End = Start + Length - 1); Name is the animation key the range
    /// is stored under.
    /// </summary>
    public class FrameRange
    {
        /***************************************************
         * Members
         **************************************************/

        public int Start;
        public int End;
        public int Length;
        public int Name;
        public bool IsLooped;

        /***************************************************
         * Constructor
         **************************************************/

        public FrameRange()
        {
        }

        public FrameRange(int start, int length)
        {
            Start = start;
            Length = length;
            End = start + length - 1;
        }

        public FrameRange(int start, int length, bool isLooped)
            : this(start, length)
        {
            IsLooped = isLooped;
        }

        public FrameRange(int start, int length, bool isLooped, int name)
            : this(start, length, isLooped)
        {
            Name = name;
        }
    }
}

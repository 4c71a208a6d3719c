using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace SnowSurvival
{
    /// <summary>
    /// Base for every entry in the screen stack; the blocking flags decide whether screens lower in
    /// the stack still draw and update.
    /// </summary>
    public class GameScreen
    {
        protected G.GAMESCREEN Name;
        /// <summary>
        /// Can another player press start on "Press Start" to join?
        /// </summary>
        public bool CheckForNewPlayers = false;
        /// <summary>
        /// Blocks screens lower in the stack from drawing
        /// </summary>
        public bool BlockScreenBelowDraw = true;
        /// <summary>
        /// Blocks screens lower in the stack from updating
        /// </summary>
        public bool BlockScreenBelowUpdate = true;
        public bool Ready = false;

        /// <summary>
        /// -1 means no ambient sound id was set; subclasses assign their own.
        /// </summary>
        protected int SoundAmbient_Base = -1;

        public GameScreen(G.GAMESCREEN name)
        {
            this.Name = name;
        }

        public void PlayAmbient()
        {
            G.SoundMgr.SetAmbient_Base(SoundAmbient_Base);
        }
        public virtual void Update() { }
        public virtual void Draw() { }
    }
}

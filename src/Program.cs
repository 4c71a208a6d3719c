using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace SnowSurvival
{
    /// <summary>
    /// Entry point. The `using` block disposes the game, and the graphics and content it owns, once
    /// Run returns after the game exits.
    /// </summary>
    internal static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        static void Main(string[] args)
        {
            // "--editor" starts in the map editor (Engine.StartInEditor) instead of "Press Start".
            Engine.StartInEditor = System.Array.IndexOf(args, "--editor") >= 0;
            using (SnowSurvivalGame game = new SnowSurvivalGame())
            {
                game.Run();
            }
        }
    }
}

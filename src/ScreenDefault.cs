/*
 * Fallback screen: Update does nothing, and each Draw clears the view to green and writes "DEFAULT
 * SCREEN" in red at (200, 200).
 */
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Storage;

namespace SnowSurvival
{
    public class ScreenDefault: GameScreen
    {
        SpriteBatch m_SpriteBatch;


        public ScreenDefault(G.GAMESCREEN Name):base(Name)
        {
            // Caches the shared sprite batch, which Draw begins and ends itself.
            m_SpriteBatch = G.SpriteBatch;

        }

        public override void Update()
        {
            
        }

        public override void Draw()
        {
            G.GameEngine.GraphicsDevice.Clear(Microsoft.Xna.Framework.Color.Green);

            m_SpriteBatch.Begin();
            m_SpriteBatch.DrawString(G.FontsOld[2], "DEFAULT SCREEN", new Microsoft.Xna.Framework.Vector2(200, 200), Microsoft.Xna.Framework.Color.Red);

            m_SpriteBatch.End();

        }
    }
}

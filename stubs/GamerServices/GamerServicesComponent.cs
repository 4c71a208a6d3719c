// Stand-in for XNA 4.0's Microsoft.Xna.Framework.GamerServices.GamerServicesComponent. When the
// environment setting SNOWSURVIVAL_PADSCRIPT names a controller script, it also attaches the
// scripted virtual controllers (ScriptedGamePads) and plays the script, one step each Update.
using System;

namespace Microsoft.Xna.Framework.GamerServices
{
    public class GamerServicesComponent : GameComponent
    {
        /*****  Members  *****/
        private ScriptedGamePads Pads;

        public GamerServicesComponent(Game game)
            : base(game)
        {
        }

        // After the Game constructor started SDL, before MonoGame first looks for controllers.
        public override void Initialize()
        {
            string script = Environment.GetEnvironmentVariable("SNOWSURVIVAL_PADSCRIPT");
            if (!string.IsNullOrEmpty(script))
            {
                Pads = new ScriptedGamePads(script);
            }
            base.Initialize();
        }

        public override void Update(GameTime gameTime)
        {
            if (Pads != null)
            {
                Pads.Update();
            }
            base.Update(gameTime);
        }
    }
}

/*
 * Hosts the game on XNA's Game loop. The constructor fixes a 1280 by 720 back buffer, Initialize
 * registers the online sync component, and LoadContent loads the splash fonts and graphics. It
 * then loads audio, texture sheets, ground-stain render targets and shaders, publishing each to
 * globals on G. Update and Draw step through stages guarded by SplashAssetsLoaded,
 * MainAssetsLoaded and GameEngine, showing the splash screen until the Engine exists and then
 * handing each frame to it. A RestartGame request resets shared state and builds a new Engine in
 * place of the old one.
 */
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Storage;

namespace SnowSurvival
{
    public class SnowSurvivalGame : Game
    {
        const int TargetFrameRate = 60;
        const int BackBufferWidth = 1280;
        const int BackBufferHeight = 720;

        public GraphicsDeviceManager Graphics { get; private set; }
        public Engine GameEngine;

        public bool RestartGame;
        private bool SplashAssetsLoaded;
        private bool MainAssetsLoaded;
        private ScreenStartSplash SplashScreen = new ScreenStartSplash(G.GAMESCREEN.START_SPLASH, false);
        public OnlineDataSyncManager mSyncManager { get; private set; }

        public SnowSurvivalGame()
        {
            // Replaces the content manager that Game made with a new one on the same service
            // provider; every asset below is loaded through it.
            Content = new ContentManager(Content.ServiceProvider);
            Graphics = new GraphicsDeviceManager(this);

            Graphics.PreferredBackBufferWidth = BackBufferWidth;
            Graphics.PreferredBackBufferHeight = BackBufferHeight;

            Components.Add(new GamerServicesComponent(this));
        }

        protected override void Initialize()
        {
            mSyncManager = new OnlineDataSyncManager(0, this);
            // The component is added before base.Initialize, which initializes registered
            // components and then calls LoadContent.
            Components.Add(mSyncManager);

            base.Initialize();
        }

        protected override void LoadContent()
        {
            // This is set first because CreateGroundStainBackBuffers reaches the graphics device
            // through G.MainGameInstance.
            G.MainGameInstance = this;
            
            // Setup a vitual display area.            
            // VDU is the Resolution dimension in pixels 
            
            G.VduSize = new Point(Graphics.GraphicsDevice.Viewport.Width, Graphics.GraphicsDevice.Viewport.Height);

            G.SpriteBatch = new SpriteBatch(GraphicsDevice);            
            
            // Splash assets load first, because the splash screen's Update and Draw are reached
            // only once SplashAssetsLoaded is set. Both loads finish before LoadContent returns.
            LoadSplashAssets();
            LoadMainAssets_Threaded();
        }

        protected override void UnloadContent()
        {
        }

        protected override void Update(GameTime gameTime)
        {            
            if (!SplashAssetsLoaded)
            {
                base.Update(gameTime);
                return;
            }
            else if(!MainAssetsLoaded)
            {
                // Show splash screen in loop while we wait for assets to load
                SplashScreen.Update();
                base.Update(gameTime);
                return;
            }
            else if (GameEngine == null)
            {
                // Create game engine after assets are loaded
                GameEngine = new Engine(Graphics);
                base.Update(gameTime);
                return;
            }
            else
            {
                // Main game update loop
                GameEngine.Update(gameTime);

                if (RestartGame)
                {
                    // A restart waits while the top screen is the game lobby. The flag stays set
                    // and is checked again every frame until another screen is on top.
                    if (G.GameEngine.GetTopScreen() != (int)G.GAMESCREEN.GAME_LOBBY)
                    {                    
                        RestartGame = false;

                        // A restart does not recreate the ground stain targets, since
                        // CreateGroundStainBackBuffers only creates null ones, so this flag is
                        // raised for them instead.
                        G.ClearGroundStainRenderTargets = true;

                        // cleanup stuff
                        StopGlobalCharts();
                        ClearStaticClasses();
                        System.GC.Collect();

                        GameEngine = new Engine(Graphics);
                    }
                }

                base.Update(gameTime);
            }
                
        }

        private void ClearStaticClasses()
        {
            StatsManager.Reset();
        }

        public void StopGlobalCharts()
        {
            mSyncManager.stop(null, true);
        }

        protected override void Draw(GameTime gameTime)
        {            
            // Mirrors Update's stages, but draws the splash screen whenever the Engine is missing.
            if (!SplashAssetsLoaded)
            {
                base.Draw(gameTime);
                return;
            }
            else if (!MainAssetsLoaded || GameEngine == null)
            {
                // Show splash screen in loop while we wait for assets to load
                SplashScreen.Draw();
                base.Draw(gameTime);
                return;
            }
            else
            {
                GameEngine.Draw(gameTime);
                base.Draw(gameTime);
            }
        }

        private void LoadSplashAssets()
        {
            LoadsplashGraphics();
            LoadFontsOld();
                  
            SplashAssetsLoaded = true;
        }

        private void LoadsplashGraphics()
        {
            G.IntroTexture = Content.Load<Texture2D>(@"Content\Textures\Screens\Graphics\screen_company_logo");
            G.IntroTexture_1px = Content.Load<Texture2D>(@"Content\Textures\Screens\Shared\onePixel");
        }

        private void LoadFontsOld()
        {            
            // A new dictionary is made on each call. Keys 0 to 7 pair the _r and _b fonts of sizes
            // 14, 18, 19 and 30, with even keys for _r and odd keys for _b.
            G.FontsOld = new Dictionary<int, SpriteFont>();
            G.FontsOld.Add(0, Content.Load<SpriteFont>(@"Content\Fonts\Size_14_r"));
            G.FontsOld.Add(1, Content.Load<SpriteFont>(@"Content\Fonts\Size_14_b"));
            G.FontsOld.Add(2, Content.Load<SpriteFont>(@"Content\Fonts\Size_18_r"));
            G.FontsOld.Add(3, Content.Load<SpriteFont>(@"Content\Fonts\Size_18_b"));
            G.FontsOld.Add(4, Content.Load<SpriteFont>(@"Content\Fonts\Size_19_r"));
            G.FontsOld.Add(5, Content.Load<SpriteFont>(@"Content\Fonts\Size_19_b"));
            G.FontsOld.Add(6, Content.Load<SpriteFont>(@"Content\Fonts\Size_30_r"));
            G.FontsOld.Add(7, Content.Load<SpriteFont>(@"Content\Fonts\Size_30_b"));
        }

        private void LoadMainAssets_Threaded()
        {            
            LoadAudio();
            LoadAllTextures();
            CreateGroundStainBackBuffers();

            LoadShaders();

            MainAssetsLoaded = true;
        }

        private void CreateGroundStainBackBuffers()
        {
            // Each target is square and map-sized, with no mipmaps, in the back buffer's colour
            // and depth formats. The null checks leave existing targets in place if this runs
            // again.
            if(G.GroundStainRenderTarget_A == null)
            {
                G.GroundStainRenderTarget_A = new RenderTarget2D(
                    G.MainGameInstance.Graphics.GraphicsDevice,
                    G.MapSize,
                    G.MapSize,
                    false,                                              // Mip mapping
                    G.MainGameInstance.Graphics.GraphicsDevice.PresentationParameters.BackBufferFormat,
                    G.MainGameInstance.Graphics.GraphicsDevice.PresentationParameters.DepthStencilFormat);
            }

            if(G.GroundStainRenderTarget_B == null)
            {
                G.GroundStainRenderTarget_B = new RenderTarget2D(
                    G.MainGameInstance.Graphics.GraphicsDevice,
                    G.MapSize,
                    G.MapSize,
                    false,                                              // Mip mapping
                    G.MainGameInstance.Graphics.GraphicsDevice.PresentationParameters.BackBufferFormat,
                    G.MainGameInstance.Graphics.GraphicsDevice.PresentationParameters.DepthStencilFormat);
            }
        }   

        public void LoadAllTextures()
        {            
            TextureSetup.LoadTextures(ref G.TextureSheets);
        }
        
        private void LoadAudio()
        {
            G.SoundMgr = new SoundManager("dtv");
        }

        private void LoadShaders()
        {
            G.Effect_Nuke = Content.Load<Effect>(@"Content\Shaders\Nuke");
            G.Effect_Nuke.CurrentTechnique = G.Effect_Nuke.Techniques["Default"];
        }
        
    }
}

using System;
using System.Collections.Concurrent;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Threading;
using Microsoft.Xna.Framework;
using Xunit;

namespace SnowSurvival.Tests
{
    /// <summary>
    /// Runs one SnowSurvivalGame, started as Program.Main starts it, on a thread of its own (the GL
    /// context belongs to the thread that made it); tests hand it work and step its frames.
    /// Controllers are SDL virtual game controllers, read by MonoGame's GamePad like real ones.
    /// </summary>
    public sealed class GameHost : IDisposable
    {
        public static readonly string StorageFolder = Path.Combine(Path.GetTempPath(), "snowsurvival-tests-" + Environment.ProcessId);

        private readonly BlockingCollection<Action> Work = new BlockingCollection<Action>();
        private readonly Thread GameThread;
        private readonly IntPtr[] Pads = new IntPtr[4];
        public SnowSurvivalGame Game { get; private set; }
        private Action PollEvents;

        public GameHost()
        {
            Environment.SetEnvironmentVariable("SNOWSURVIVAL_STORAGE", StorageFolder);
            Environment.SetEnvironmentVariable("SNOWSURVIVAL_PADSCRIPT", null);
            GameThread = new Thread(() => { foreach (Action action in Work.GetConsumingEnumerable()) action(); });
            GameThread.IsBackground = true;
            GameThread.Start();
            Run(() =>
            {
                Game = new SnowSurvivalGame();
                // Game.Run's loop polls SDL's events (controllers coming and going) before each
                // tick; RunOneFrame alone does not, so a frame here does both.
                object platform = typeof(Game).GetField("Platform", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(Game);
                PollEvents = (Action)Delegate.CreateDelegate(typeof(Action), platform, platform.GetType().GetMethod("SdlRunLoop", BindingFlags.NonPublic | BindingFlags.Instance));
            });
            Frames(3);
        }

        /// <summary>Runs the action on the game's thread and waits for it.</summary>
        public void Run(Action action)
        {
            Exception error = null;
            using (ManualResetEventSlim done = new ManualResetEventSlim())
            {
                Work.Add(() => { try { action(); } catch (Exception e) { error = e; } finally { done.Set(); } });
                done.Wait();
            }
            if (error != null)
            {
                throw new Exception("on the game thread", error);
            }
        }

        public T Get<T>(Func<T> read)
        {
            T value = default(T);
            Run(() => value = read());
            return value;
        }

        /// <summary>Steps the game as its own loop does, failing if an update made the game restart.</summary>
        public void Frames(int count)
        {
            Run(() =>
            {
                for (int i = 0; i < count; i++)
                {
                    Engine engine = Game.GameEngine;
                    Step();
                    Assert.True(engine == null || (engine == Game.GameEngine && !Game.RestartGame), "a screen update threw, and the game restarted");
                }
            });
        }

        /// <summary>
        /// Restarts the game the way it restarts itself (RestartGame: a new Engine, cleared stats,
        /// the start screen), so a test begins from a known state.
        /// </summary>
        public void Reset()
        {
            Run(() =>
            {
                Engine old = Game.GameEngine;
                Game.RestartGame = true;
                while (Game.GameEngine == old || Game.RestartGame)
                {
                    Step();
                }
            });
            Frames(2);
        }

        /// <summary>Player 1 presses Start on the start screen and again to reach Home.</summary>
        public void SignInToHome()
        {
            Reset();
            Press(1, Start);
            Frames(30);
            Press(1, Start);
            Frames(10);
        }

        /// <summary>Starts a campaign for player 1 as ScreenJoinGame does after character select.</summary>
        public PlayerProp StartCampaign()
        {
            SignInToHome();
            Run(() =>
            {
                GamePlayer player = G.SignInManager.Players[0];
                G.GameDirector.SetPlayMode = (int)G.GAMEMODE.CAMPAIGN;
                player.IsPlaying = true;
                player.SelectedCharNumber = G.SOLDIER_1;
                G.GameDirector.StartGame(true);
            });
            Frames(2);
            return Get(() => G.SignInManager.Players[0].Prop);
        }

        /// <summary>
        /// From a restart, player 1 presses Start on the start screen (sign-in and storage), then
        /// picks Survival on Home, joins, picks a character and two weapons, and continues into play.
        /// </summary>
        public PlayerProp StartSurvival()
        {
            Reset();
            Press(1, Start);
            Frames(30);
            Press(1, DPadDown);
            Press(1, A);
            foreach (int button in new[] { Start, Start, A, DPadDown, A, Start })
            {
                Press(1, button);
                Frames(10);
            }
            Frames(120);
            Assert.Equal((int)G.GAMESCREEN.GAMING, Get(() => G.GameEngine.GetTopScreen()));
            return Get(() => G.SignInManager.Players[0].Prop);
        }

        /// <summary>A field of the owner or of a base class, private or not.</summary>
        public static object Field(object owner, string name)
        {
            for (Type type = owner.GetType(); type != null; type = type.BaseType)
            {
                FieldInfo field = type.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
                if (field != null)
                {
                    return field.GetValue(owner);
                }
            }
            throw new MissingFieldException(owner.GetType().Name, name);
        }

        /// <summary>Holds the buttons down on controller number pad (1-4) for a frame, then lets go.</summary>
        public void Press(int pad, params int[] buttons)
        {
            Hold(pad, buttons);
            Frames(1);
            Hold(pad);
            Frames(2);
        }

        /// <summary>Holds exactly these buttons of the pad down (none: all up) until the next call.</summary>
        public void Hold(int pad, params int[] buttons)
        {
            Run(() =>
            {
                for (int b = 0; b < 15; b++)
                {
                    Sdl.SDL_JoystickSetVirtualButton(Attach(pad), b, (byte)(Array.IndexOf(buttons, b) >= 0 ? 1 : 0));
                }
                Sdl.SDL_JoystickUpdate();
            });
        }

        /// <summary>Sets the pad's sticks, -1..1 with up as +1 as on the XNA pad.</summary>
        public void Sticks(int pad, float leftX, float leftY, float rightX, float rightY)
        {
            Run(() =>
            {
                float[] axes = { leftX, -leftY, rightX, -rightY }; // SDL's Y grows downwards
                for (int axis = 0; axis < axes.Length; axis++)
                {
                    Sdl.SDL_JoystickSetVirtualAxis(Attach(pad), axis, (short)Math.Clamp(axes[axis] * 32768, -32768, 32767));
                }
                Sdl.SDL_JoystickUpdate();
            });
        }

        /// <summary>The pad's virtual controller, attached on first use; the game sees it two frames later.</summary>
        private IntPtr Attach(int pad)
        {
            if (Pads[pad - 1] == IntPtr.Zero)
            {
                Pads[pad - 1] = Sdl.SDL_JoystickOpen(Sdl.SDL_JoystickAttachVirtual(1, 6, 15, 0));
                Step();
                Step();
            }
            return Pads[pad - 1];
        }

        private void Step()
        {
            PollEvents();
            Game.RunOneFrame();
        }

        public void Dispose()
        {
            Run(() => Game.Dispose());
            Work.CompleteAdding();
        }

        // SDL's numbers for a virtual game controller's buttons.
        public const int A = 0, B = 1, X = 2, Y = 3, Back = 4, Start = 6, LeftStick = 7, RightStick = 8, DPadUp = 11, DPadDown = 12, DPadLeft = 13, DPadRight = 14;

        private static class Sdl
        {
            [DllImport("SDL2")] public static extern int SDL_JoystickAttachVirtual(int type, int naxes, int nbuttons, int nhats);
            [DllImport("SDL2")] public static extern IntPtr SDL_JoystickOpen(int deviceIndex);
            [DllImport("SDL2")] public static extern int SDL_JoystickSetVirtualButton(IntPtr joystick, int button, byte value);
            [DllImport("SDL2")] public static extern int SDL_JoystickSetVirtualAxis(IntPtr joystick, int axis, short value);
            [DllImport("SDL2")] public static extern void SDL_JoystickUpdate();

            // Binds "SDL2" to the library MonoGame loaded.
            static Sdl()
            {
                IntPtr sdl = (IntPtr)typeof(Game).Assembly.GetType("Sdl").GetField("NativeLibrary").GetValue(null);
                NativeLibrary.SetDllImportResolver(typeof(Sdl).Assembly, (name, assembly, path) => name == "SDL2" ? sdl : IntPtr.Zero);
            }
        }
    }

    [CollectionDefinition("game")]
    public class GameCollection : ICollectionFixture<GameHost>
    {
    }
}

/*
 * Drives the map editor inside the running game host: Host.Run and Host.Get act on the game, and
 * Host.Frames lets frames pass between steps. Chord types keyboard chords by pushing SDL key
 * events, so the editor reads them as real keys. CopyAndDeepPaste adds mouse moves to those
 * chords. The save test writes map6.xml to the working directory and deletes it afterwards.
 * Engine.StartInEditor is shared static state, so the start-argument test always clears it when it
 * ends.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using Xunit;

namespace SnowSurvival.Tests
{
    /// <summary>
    /// The map editor: its start argument, keyboard shortcuts, deep paste, and the map
    /// file that Save writes and Load reads back.
    /// </summary>
    [Collection("game")]
    public class EditorTests
    {
        private readonly GameHost Host;

        public EditorTests(GameHost host)
        {
            Host = host;
            // xUnit builds a new instance for each test, so every test begins on a freshly reset
            // host.
            Host.Reset();
        }

        /// <summary>
        /// Looked up on each call, so it always finds the editor of whichever engine is current,
        /// even after a Reset.
        /// </summary>
        private static ScreenEditor Editor()
        {
            return (ScreenEditor)G.GameEngine.GetScreen(G.GAMESCREEN.EDITOR);
        }

        [Fact]
        public void StartArgumentOpensTheEditorAndItsShortcutsWork()
        {
            try
            {
                // Program.Main sets this from --editor; the next engine opens the editor.
                Engine.StartInEditor = true;
                // The flag has to be set before this Reset, because the new engine reads it when
                // it starts.
                Host.Reset();
                Assert.Equal((int)G.GAMESCREEN.EDITOR, Host.Get(() => G.GameEngine.GetTopScreen()));
                Host.Run(() => Mouse.SetPosition(600, 300));
                Host.Frames(2);

                // Ctrl+M with no map yet must not reach the missing map (the game would restart).
                Chord(Keys.LeftControl, Keys.M);
                Assert.Null(Host.Get(() => Editor().ActiveMap));

                Chord(Keys.LeftControl, Keys.N);
                // Ctrl+N makes a 12 by 12 tile map with 10 terrain layers (0 to 9).
                Assert.Equal(new Point(12, 12), Host.Get(() => Editor().ActiveMap.MapTileCount));
                Assert.Equal(10, Host.Get(() => Editor().ActiveMap.TerrainLayers));
                Chord(Keys.LeftControl, Keys.M);
                Assert.True(Host.Get(() => Editor().ActiveMap.ShowMiniMap));
            }
            finally
            {
                // Cleared even when an assertion fails, so later tests in the "game" collection
                // don't start in the editor.
                Engine.StartInEditor = false;
            }
        }

        [Fact]
        public void SavedMapLoadsBackWithTheSameTilesAndProps()
        {
            string file = Path.Combine(Environment.CurrentDirectory, "map6.xml");
            try
            {
                Host.Run(() =>
                {
                    ScreenEditor editor = Editor();
                    editor.CreateNewMap();
                    Map saved = editor.ActiveMap;
                    saved.SetTileTextureWithUndo(1, 2, 0, new TextureDetails(33, 5), true);
                    // Layer 9 is the top one of the ten, so the save covers both the lowest and
                    // the highest layer.
                    saved.SetTileTextureWithUndo(1, 2, 9, new TextureDetails(34, 2), true);
                    // Only tile (4,5) gets wall speed 0; its neighbour (5,5) is checked after
                    // loading to show it keeps the default of 1.
                    saved.SetWallSpeed(4, 5, 0f);
                    InputEditor input = new InputEditor("InputEditor", editor);
                    // Type "Monster" is written to the file as an ENEMY object, as the check after
                    // the save shows.
                    input.AddObject(3, 4, "Monster", editor.ActiveMonsterProps[60]);
                    input.AddObject(6, 7, "Weapon", editor.ActiveWeapon);
                    List<string> savedProps = Props(saved);
                    Assert.Equal(2, savedProps.Count);

                    saved.SaveMapToDisk();
                    editor.CreateNewMap();
                    // The fresh map is blank at (1,2), so the values checked after loading can
                    // only come from the file.
                    Assert.Equal(0, editor.ActiveMap.GetTexture(new Point(1, 2), 0).Number);

                    editor.LoadMap("map6.xml");
                    Map loaded = editor.ActiveMap;
                    Assert.NotSame(saved, loaded);
                    // LoadMap keeps the loaded map under its file name.
                    Assert.Same(loaded, editor.LoadedMaps["map6.xml"]);
                    Assert.Equal(saved.MapTileCount, loaded.MapTileCount);
                    Assert.Equal(saved.SingleTilePixelCount, loaded.SingleTilePixelCount);
                    Assert.Equal(saved.TerrainLayers, loaded.TerrainLayers);
                    Assert.Equal(new TextureDetails(33, 5), loaded.GetTexture(new Point(1, 2), 0));
                    Assert.Equal(new TextureDetails(34, 2), loaded.GetTexture(new Point(1, 2), 9));
                    Assert.Equal(0f, loaded.GetWallSpeed(4, 5));
                    Assert.Equal(1f, loaded.GetWallSpeed(5, 5));
                    Assert.Equal(savedProps, Props(loaded));
                    // A loaded map starts with no undo history.
                    Assert.False(loaded.DoesUndoExist(true));
                });
                // This runs after Host.Run returns, so the file has already been written.
                Assert.Contains("<object Type=\"ENEMY\"", File.ReadAllText(file));
            }
            finally
            {
                // Runs even when an assertion fails, so no map6.xml is left behind.
                File.Delete(file);
            }
        }

        [Fact]
        public void DeepPasteCopiesEveryLayerAndTheWallAndUndoesInOneStep()
        {
            Host.Run(() =>
            {
                // The constructor's Reset leaves the editor closed, so this test opens it itself.
                G.GameEngine.PushGameScreen(G.GAMESCREEN.EDITOR);
                Editor().CreateNewMap();
                Map map = Editor().ActiveMap;
                map.SetTileTexture(0, 0, 0, new TextureDetails(33, 1));
                map.SetTileTexture(0, 0, 4, new TextureDetails(33, 2));
                map.SetWallSpeed(0, 0, 0f);
                map.SetTileTexture(1, 0, 7, new TextureDetails(33, 3));
                map.SetTileTexture(2, 0, 7, new TextureDetails(33, 4));
                // Only tiles (0,0) and (1,0) are highlighted, so tile (2,0) is outside the copy.
                map.MapTerrainSelectHighlight.Add(new Point(0, 0));
                map.MapTerrainSelectHighlight.Add(new Point(1, 0));
            });
            // The cursor at (10,10) is over tile (0,0). The highlight is pasted so that (0,0)
            // lands on (2,2) and (1,0) lands on (3,2).
            CopyAndDeepPaste(10, 10);
            Host.Run(() =>
            {
                Map map = Editor().ActiveMap;
                Assert.Equal(new TextureDetails(33, 1), map.GetTexture(new Point(2, 2), 0));
                Assert.Equal(new TextureDetails(33, 2), map.GetTexture(new Point(2, 2), 4));
                Assert.Equal(0f, map.GetWallSpeed(2, 2));
                Assert.Equal(new TextureDetails(33, 3), map.GetTexture(new Point(3, 2), 7));
            });
            // A single Ctrl+Z has to clear every layer of both pasted tiles.
            Chord(Keys.LeftControl, Keys.Z);
            Host.Run(() =>
            {
                Map map = Editor().ActiveMap;
                for (int layer = 0; layer < map.TerrainLayers; layer++)
                {
                    Assert.Equal(0, map.GetTexture(new Point(2, 2), layer).Number);
                    Assert.Equal(0, map.GetTexture(new Point(3, 2), layer).Number);
                }
                // With nothing highlighted, Ctrl+C takes the tile under the cursor alone.
                map.MapTerrainSelectHighlight.Clear();
            });
            // With 256 pixel tiles, x = 300 is tile 300/256 = 1. So only tile (1,0) is copied onto
            // (2,2), and (3,2) stays blank.
            CopyAndDeepPaste(300, 10);
            Host.Run(() =>
            {
                Map map = Editor().ActiveMap;
                Assert.Equal(new TextureDetails(33, 3), map.GetTexture(new Point(2, 2), 7));
                Assert.Equal(0, map.GetTexture(new Point(3, 2), 7).Number);
            });
        }

        /// <summary>Ctrl+C with the cursor at (x, y), then Ctrl+Alt+V on tile (2, 2): 256 pixel tiles, no scrolling.</summary>
        private void CopyAndDeepPaste(int x, int y)
        {
            Host.Run(() => Mouse.SetPosition(x, y));
            Host.Frames(2);
            Chord(Keys.LeftControl, Keys.C);
            // The point (600,600) is tile (600/256, 600/256) = (2,2), which is where the paste
            // lands.
            Host.Run(() => Mouse.SetPosition(600, 600));
            Host.Frames(2);
            Chord(Keys.LeftControl, Keys.LeftAlt, Keys.V);
        }

        private static List<string> Props(Map map)
        {
            List<string> props = new List<string>();
            // Collects the props of all four collections, indices 0 to 3.
            for (int index = 0; index < 4; index++)
            {
                props.AddRange(map.GetPropCollection(index).Values.Select(p => p.Type + " " + p.ClassName + " " + p.Position));
            }
            // Sorting makes the comparison independent of the order in which each collection gives
            // its values.
            props.Sort();
            return props;
        }

        /// <summary>
        /// Holds the keys down through SDL's event queue, as a keyboard would, then lets go of the
        /// last key a frame before the others (the editor acts on that key's release).
        /// </summary>
        private void Chord(params Keys[] keys)
        {
            foreach (Keys key in keys)
            {
                Host.Run(() => PushKey(key, true));
            }
            // One frame with all keys held, so the game sees the whole chord down before any key
            // is released.
            Host.Frames(1);
            Host.Run(() => PushKey(keys[keys.Length - 1], false));
            Host.Frames(1);
            // The other keys are released a frame later.
            foreach (Keys key in keys.Take(keys.Length - 1))
            {
                Host.Run(() => PushKey(key, false));
            }
            Host.Frames(1);
        }

        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private delegate int SdlPushEvent(IntPtr sdlEvent);

        /// <summary>
        /// Looked up once, on the first PushKey, and reused after that.
        /// </summary>
        private static SdlPushEvent PushEvent;

        private static void PushKey(Keys key, bool down)
        {
            if (PushEvent == null)
            {
                // Gets the handle of the SDL library that the game framework loaded, read by
                // reflection from its Sdl type.
                IntPtr sdl = (IntPtr)typeof(Game).Assembly.GetType("Sdl").GetField("NativeLibrary").GetValue(null);
                PushEvent = Marshal.GetDelegateForFunctionPointer<SdlPushEvent>(NativeLibrary.GetExport(sdl, "SDL_PushEvent"));
            }
            // SDL2 key codes: letters are their lower-case character, the left modifiers 0x400000E0 up.
            int sym = key == Keys.LeftControl ? 0x400000E0 : key == Keys.LeftAlt ? 0x400000E2 : char.ToLower((char)key);
            // The block is big enough for an SDL_Event and is zeroed first, so every field that
            // isn't set below is 0.
            IntPtr sdlEvent = Marshal.AllocHGlobal(64);
            try
            {
                for (int offset = 0; offset < 64; offset += 4)
                {
                    Marshal.WriteInt32(sdlEvent, offset, 0);
                }
                Marshal.WriteInt32(sdlEvent, 0, down ? 0x300 : 0x301);   // SDL_KEYDOWN / SDL_KEYUP
                // These offsets follow SDL_KeyboardEvent: type at 0, state at 12, and keysym.sym
                // at 20 after the 4-byte scancode at 16.
                Marshal.WriteByte(sdlEvent, 12, (byte)(down ? 1 : 0));    // state
                Marshal.WriteInt32(sdlEvent, 20, sym);                    // keysym.sym
                // SDL_PushEvent copies the event into its queue, so the buffer can be freed as
                // soon as it returns.
                PushEvent(sdlEvent);
            }
            finally
            {
                Marshal.FreeHGlobal(sdlEvent);
            }
        }
    }
}

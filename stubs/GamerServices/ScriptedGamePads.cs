// Stand-in for the players at controllers 1-4 (XNA has no such class): SDL virtual game
// controllers, fed from a script, that MonoGame's GamePad reads like real ones. Started by the
// GamerServicesComponent stand-in when SNOWSURVIVAL_PADSCRIPT names the script file.
//
// Script: one line per change, words separated by spaces:
//     FRAME PAD [BUTTON ...] [AXIS=VALUE ...]
//   FRAME   the Update (the first is 1) from which the line holds; lines in rising FRAME order.
//           The game reads the new state from the next Update on.
//   PAD     1-4. Pads 1 up to the highest PAD in the script are attached, as PlayerIndex.One on.
//   BUTTON  A B X Y Back BigButton Start LeftStick RightStick LeftShoulder RightShoulder
//           DPadUp DPadDown DPadLeft DPadRight
//   AXIS    LX LY RX RY: stick, -1..1, up is +1 (before MonoGame's dead zone); LT RT: trigger, 0..1.
//   A line sets the whole state of its pad: what it leaves out is released or at rest.
//   Empty lines and lines starting with # are skipped.
// Example: press A at Update 60, let go at 65, push the left stick up-right from 120:
//     60 1 A
//     65 1
//     120 1 LX=1 LY=1
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Runtime.InteropServices;

namespace Microsoft.Xna.Framework.GamerServices
{
    internal sealed class ScriptedGamePads
    {
        /*****  Members  *****/
        // Indexed as SDL numbers a virtual game controller's buttons and axes.
        private static readonly string[] ButtonNames = { "A", "B", "X", "Y", "Back", "BigButton", "Start", "LeftStick", "RightStick", "LeftShoulder", "RightShoulder", "DPadUp", "DPadDown", "DPadLeft", "DPadRight" };
        private static readonly string[] AxisNames = { "LX", "LY", "RX", "RY", "LT", "RT" };

        private List<string[]> Lines = new List<string[]>();
        private IntPtr[] Pads;
        private int NextLine;
        private int Frame;

        #region SDL
        [DllImport("SDL2")] private static extern int SDL_JoystickAttachVirtual(int type, int naxes, int nbuttons, int nhats);
        [DllImport("SDL2")] private static extern IntPtr SDL_JoystickOpen(int deviceIndex);
        [DllImport("SDL2")] private static extern int SDL_JoystickSetVirtualButton(IntPtr joystick, int button, byte value);
        [DllImport("SDL2")] private static extern int SDL_JoystickSetVirtualAxis(IntPtr joystick, int axis, short value);
        [DllImport("SDL2")] private static extern void SDL_JoystickUpdate();

        // Binds "SDL2" to the very library MonoGame loaded (its handle is Sdl.NativeLibrary).
        static ScriptedGamePads()
        {
            IntPtr sdl = (IntPtr)typeof(Game).Assembly.GetType("Sdl").GetField("NativeLibrary").GetValue(null);
            NativeLibrary.SetDllImportResolver(typeof(ScriptedGamePads).Assembly, (name, assembly, path) => name == "SDL2" ? sdl : IntPtr.Zero);
        }
        #endregion

        public ScriptedGamePads(string scriptFile)
        {
            int padCount = 0;
            foreach (string line in File.ReadAllLines(scriptFile))
            {
                string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
                if (words.Length == 0 || words[0].StartsWith("#"))
                {
                    continue;
                }
                Lines.Add(words);
                padCount = Math.Max(padCount, int.Parse(words[1]));
            }
            Pads = new IntPtr[padCount];
            for (int i = 0; i < padCount; i++)
            {
                Pads[i] = SDL_JoystickOpen(SDL_JoystickAttachVirtual(1, AxisNames.Length, ButtonNames.Length, 0)); // 1: game controller
            }
        }

        public void Update()
        {
            Frame++;
            bool changed = false;
            while (NextLine < Lines.Count && int.Parse(Lines[NextLine][0]) <= Frame)
            {
                SetPad(Lines[NextLine]);
                NextLine++;
                changed = true;
            }
            if (changed)
            {
                // Applies the values now, so GamePad.GetState sees them without waiting for an event poll.
                SDL_JoystickUpdate();
            }
        }

        private void SetPad(string[] words)
        {
            IntPtr pad = Pads[int.Parse(words[1]) - 1];
            for (int button = 0; button < ButtonNames.Length; button++)
            {
                SDL_JoystickSetVirtualButton(pad, button, (byte)(Array.IndexOf(words, ButtonNames[button], 2) >= 0 ? 1 : 0));
            }
            for (int axis = 0; axis < AxisNames.Length; axis++)
            {
                float value = 0;
                for (int i = 2; i < words.Length; i++)
                {
                    if (words[i].StartsWith(AxisNames[axis] + "="))
                    {
                        value = float.Parse(words[i].Substring(AxisNames[axis].Length + 1), CultureInfo.InvariantCulture);
                    }
                }
                int raw = (int)(value * 32768);
                if (axis >= 4)
                {
                    raw = (int)(value * 65535) - 32768; // a trigger spans the whole axis, at rest -32768
                }
                else if (axis % 2 == 1)
                {
                    raw = -raw; // SDL's Y grows downwards
                }
                SDL_JoystickSetVirtualAxis(pad, axis, (short)Math.Clamp(raw, -32768, 32767));
            }
        }
    }
}

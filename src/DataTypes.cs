/*
 * Plain data types shared across the game, mostly public fields with little or no behaviour, plus
 * tile storage for per-tile prop ids and a character XOR routine. MapTile and MapTileUndo are
 * structs that hold arrays. Copying one copies only the array references, so the copies share the
 * same texture array and id lists. Encryptor applies one key to every character, so the same call
 * both encodes and decodes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Storage;


namespace SnowSurvival
{
    /// <summary>
    /// Pairs a monster number with a comment number. Both are plain ints and nothing here checks
    /// them.
    /// </summary>
    public struct RandomMonsterListEntry
    {
        public int Monster;
        public int Comment;
        
        public RandomMonsterListEntry(int monster, int comment)
        {
            Monster = monster;
            Comment = comment;
        }
    }

    public class SlideWaypoint
    {
        public Vector2 Position;
        public float MoveSpeed;
        public float Zoom;
        public float ZoomSpeed;
        public int PauseTicks;
    }

    /// <summary>
    /// The parameterless constructor leaves Name null and ImageNumber 0.
    /// </summary>
    public class Country
    {
		public int ImageNumber;
		public string Name;
	
        public Country()
        {

        }
		
		public Country(int imageNumber, string name)
        {
            ImageNumber = imageNumber;
            Name = name;
        }

	}
    public struct Upgrade
    {
        /// <summary>
        /// Type values: the weapon upgrades are G.UpgradeType's; Health raises the player's
        /// maximum health instead (PlayerProp.BuyUpgrade).
        /// </summary>
        public const int UpgradeType_Damage = (int)G.UpgradeType.Damage;
        public const int UpgradeType_ClipSize = (int)G.UpgradeType.ClipSize;
        /// <summary>
        /// A fixed 4, not a G.UpgradeType value. Type can only tell Health apart from the weapon
        /// upgrades while that enum does not also use 4.
        /// </summary>
        public const int UpgradeType_Health = 4;

        public int Level;
        public int Cost;
        public int Type;
        public string Name;
        public float Value;
        public int SpriteNumber;

        
        /// <summary>
        /// Arguments come in a different order from the fields, with type and value before cost. An
        /// int cost passed in the value slot still compiles, because it converts to float.
        /// </summary>
        public Upgrade(int level, int type, float value, int cost, string name, int spriteNumber)
        {
            Level = level;
            Type = type;
            Value = value;
            Cost = cost;
            Name = name;
            SpriteNumber = spriteNumber;
        }
    }
    /// <summary>
    /// Names one sprite by sheet index and sprite number on that sheet. The default value is sheet
    /// 0, sprite 0.
    /// </summary>
    public struct TextureDetails
    {
        public short Sheet;
        public short Number;

        public TextureDetails(short sheet, short number)
        {
            Sheet = sheet;
            Number = number;
        }
    }

    /// <summary>
    /// Carries the same tile fields as MapTile plus the tile's position on the map.
    /// </summary>
    public struct MapTileUndo
    {
        public Point TilePosition;
        public TextureDetails[] Texture;
        public float WalkSpeed;
        public bool WallAdjacent;
        private List<int>[] PropUidList;


        public MapTileUndo(int layers, float walkSpeed, bool wallAdjactent, Point tilePosition)
        {
            WalkSpeed = walkSpeed;
            WallAdjacent = wallAdjactent;
            // Holds one default TextureDetails per layer, so layers sets the array length; a
            // negative count throws.
            Texture = new TextureDetails[layers];


            for (int i = 0; i < layers; i++)
            {
                Texture[i] = new TextureDetails( );
            }

            PropUidList = new List<int>[4];

            for (int i = 0; i < 4; i++)
            {
                PropUidList[i] = new List<int>(2);
            }
            TilePosition = tilePosition;
        }

    }
    /// <summary>
    /// Use the constructor: a default MapTile has null Texture and PropUidList, and the prop list
    /// methods below then throw.
    /// </summary>
    public struct MapTile
    {
        public TextureDetails[] Texture;                    // Sprite number. Could be any type.
        public float WalkSpeed;                             // How well 'player' moves thru % percent as fast
        public bool WallAdjacent;
        private List<int>[] PropUidList;                    // UId's of collidable props in stationary list at this tile


        public MapTile(int layers, float walkSpeed, bool wallAdjactent)
        {
            WalkSpeed = walkSpeed;
            WallAdjacent = wallAdjactent;
            Texture = new TextureDetails[layers];
        

            for (int i = 0; i < layers; i++)
            {
                Texture[i] = new TextureDetails( );
            }
        

            // Four id lists, so arrayIndex in the methods below must be 0 to 3. Each list starts
            // with room for two ids.
            PropUidList = new List<int>[4];

            for (int i = 0; i < 4; i++)
            {
                PropUidList[i] = new List<int>(2);
            }
        }

        // Check if already registered with Lookup
        // Not using Dictionaries until we have a good reason.
        public void RegisterWithSegment(int arrayIndex, int uid)
        {
            // The linear Contains keeps each list free of duplicates, so registering the same uid
            // twice leaves one entry.
            if (!PropUidList[arrayIndex].Contains(uid))
                PropUidList[arrayIndex].Add(uid);
        }


        // Check if already registered with Lookup
        public void RemoveFromSegment(int arrayIndex, int uid)
        {
            // Removing a uid that is not listed does nothing.
            if (PropUidList[arrayIndex].Contains(uid))
                PropUidList[arrayIndex].Remove(uid);
        }
        /// <summary>
        /// Merges one list's ids into refList and skips any that refList already holds. Calling it
        /// for several indexes or tiles therefore builds one combined list with no repeats. refList
        /// must not be null.
        /// </summary>
        public void GetList(int index, ref List<int> refList)
        {
            foreach (int i in PropUidList[index])
            {
                if (!refList.Contains(i))
                    refList.Add(i);
            }
        }
    }


    /// <summary>
    /// XORs each character with a key. Doing it twice with the same key gives back the input, so
    /// the one method serves for both directions.
    /// </summary>
    public static class Encryptor
    {
        /// <summary>
        /// Public and writable. A change affects every later call of the one-argument overload,
        /// including decoding text that was encoded with the old key.
        /// </summary>
        public static int key = 130;

        public static string EncryptDecrypt(string input)
        {
            StringBuilder inSb = new StringBuilder (input);
            // input.Length throws on null input, before any output is built.
            StringBuilder outSb = new StringBuilder (input.Length);
            char c;
            for (int i = 0; i < input.Length; i++)
            {
              c = inSb[i];
              // The XOR works on the 16-bit character value and is cast back to char, so the
              // output always has the same length as the input.
              c = (char)(c ^ key);
              outSb.Append (c);
            }
            return outSb.ToString ();
        }

        /// <summary>
        /// Same as the overload above with a caller-supplied key. Text has to be decoded with the
        /// key it was encoded with.
        /// </summary>
        public static string EncryptDecrypt(string input, int newKey)
        {
            StringBuilder inSb = new StringBuilder(input);
            StringBuilder outSb = new StringBuilder(input.Length);
            char c;
            for (int i = 0; i < input.Length; i++)
            {
                c = inSb[i];
                c = (char)(c ^ newKey);
                outSb.Append(c);
            }
            return outSb.ToString();
        }
    }
}

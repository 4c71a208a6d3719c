/*
 * Loads one sprite sheet texture through the game's content manager and records where each sprite
 * sits, where its centre is and which frames make up each named animation. One constructor reads a
 * companion XML layout whose sprite elements give rectangles, centres and animation names. The
 * other cuts the texture into equal grid cells and can scan pixels for collision and critical-hit
 * points. After parsing, derived animations are added (player aim, idle and stationary legs;
 * monster idle and a registered master splatter), then the largest sprite size is computed.
 * Getters mostly fall back to a first entry or a default instead of throwing, and the Draw
 * overloads send everything to one shared SpriteBatch.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

namespace SnowSurvival
{
    /// <summary>
    /// Which constructor built an instance decides whether SpriteCenter and SpriteDimensions stay
    /// zero, and several members below branch on that.
    /// </summary>
    public class TextureSheet
    {
        /// <summary>
        /// The reference is copied from G.SpriteBatch when the sheet is constructed, so a later
        /// replacement of G.SpriteBatch is not picked up by this sheet.
        /// </summary>
        private SpriteBatch SpriteBatch = G.SpriteBatch;
        public Texture2D m_texture = null;
        /// <summary>
        /// Stays zero for XML sheets and is non-zero for grid sheets; CalculateLargestSprites and
        /// GetSpriteCenter use that to tell the two kinds apart.
        /// </summary>
        private Vector2 SpriteCenter = Vector2.Zero;
        /// <summary>
        /// Zero for XML sheets, so GetSpriteDimensions(int) falls back to the sprite's own
        /// rectangle there.
        /// </summary>
        private Vector2 SpriteDimensions = Vector2.Zero;
        /// <summary>
        /// Both values must be set before the pixel scans, because AddCollisionPoint uses them to
        /// map a flat pixel index to a sprite.
        /// </summary>
        private int SpriteCountPerRowOfSheet = 1;
        private int PixelsPerRowOfSheet = 1;
        public int NumberOfSprites = 0;
        
        /// <summary>
        /// Per sprite number, the opaque pixels of that sprite, each encoded as localX * 1000000 +
        /// localY; pixel (3, 7) is stored as 3000007 and decodes as v / 1000000 and v % 1000000.
        /// </summary>
        private Dictionary<int, List<int>> ContactPixels = new Dictionary<int, List<int>>();
        /// <summary>
        /// Same encoding, filled from the red channel of the companion hitbox texture.
        /// </summary>
        private Dictionary<int, List<int>> ContactPixelsCritical = new Dictionary<int, List<int>>();
        /// <summary>
        /// Keyed by a G.Animation value; each animation is one contiguous frame range.
        /// </summary>
        private Dictionary<int, FrameRange> Animation = new Dictionary<int, FrameRange>();
        /// <summary>
        /// Outer key is a G.PropName weapon value, inner key a G.WeaponAction value.
        /// </summary>
        private Dictionary<int, Dictionary<int, FrameRange>> PlayerWeaponAnimation = new Dictionary<int, Dictionary<int, FrameRange>>();
        /// <summary>
        /// XML sheets key these by the sprite's No attribute; grid sheets number cells row by row
        /// from 0.
        /// </summary>
        private Dictionary<int, Rectangle> m_RectPositions = new Dictionary<int, Rectangle>();
        private Dictionary<int, Vector2> m_Centers = new Dictionary<int, Vector2>();
        private Dictionary<int, Color[]> m_SpriteListHitBox = new Dictionary<int, Color[]>();

        private bool m_HasCriticalHitZone = false;

        /// <summary>
        /// Set only through AddAnimation when an ARISE animation is registered.
        /// </summary>
        public bool HasAriseAnimation { get; private set; }

        public bool HasCriticalHitZone { get { return m_HasCriticalHitZone; } }

        /// <summary>
        /// Both are written by CalculateLargestSprites at the end of each constructor.
        /// </summary>
        public int WidestSprite { get; private set; }
        public int TallestSprite { get; private set; }
        public int LargestSpriteDimension { get { return WidestSprite > TallestSprite ? WidestSprite : TallestSprite; } }
        /// <summary>
        /// Integer division truncates, so a largest dimension of 41 gives 20.
        /// </summary>
        public int LargestSpriteDimension_Over2 { get { return WidestSprite > TallestSprite ? WidestSprite / 2 : TallestSprite / 2; } }
        /// <summary>
        /// Only the grid constructor sets this; XML sheets leave it false.
        /// </summary>
        public bool IsMapSpecific { get; private set; }

        /// <summary>
        /// Distinct walk animation ids in the order they were first registered, used by
        /// GetRandomWalk.
        /// </summary>
        private List<int> WalkAnimations = new List<int>();

        //for sheets that need to be xml loaded
        public TextureSheet(G.TextureSheet sheet, string folder)
        {
            // The texture and the XML layout share this base path; the texture is loaded without
            // an extension and the layout is opened with ".xml" appended.
            string sheetName = sheet.ToString();
            string path = "Content\\Textures\\" + folder + "\\" + sheetName;
            m_texture = G.MainGameInstance.Content.Load<Texture2D>(path);
           
            // AnimationNameInstances maps each translated animation name to the raw name that
            // first produced it, so two raw names that collapse into one are caught.
            NumberOfSprites = 0;
            bool usesAnimation = true;
            string specialAnimation = "None";
            WalkAnimations.Clear();
            HasAriseAnimation = false;
            Dictionary<string, string> AnimationNameInstances = new Dictionary<string, string>();

            // CloseInput makes disposing the reader also close the title stream.
            using (System.Xml.XmlReader reader = System.Xml.XmlReader.Create(TitleContainer.OpenStream(path + ".xml"), new System.Xml.XmlReaderSettings { CloseInput = true }))
            {
                while (reader.Read())
                {
                    if (reader.NodeType == System.Xml.XmlNodeType.Element)
                    {
                        // The spriteSheet element sets flags for the sprite elements read after
                        // it; sprites read before it use the defaults (animation on, no special
                        // handling).
                        if (reader.Name == "spriteSheet")
                        {
                            // Convert.ToBoolean returns false for a missing attribute, so a sheet
                            // without UsesAnimation records no animations.
                            usesAnimation = Convert.ToBoolean(reader.GetAttribute("UsesAnimation"));
                            specialAnimation = reader.GetAttribute("SpecialAnimation");
                            if (specialAnimation == null)
                            {
                                specialAnimation = "None";
                            }
                        }
                        else if (reader.Name == "sprite")
                        {
                            // A missing No attribute converts to 0, and a repeated sprite number
                            // makes the dictionary Add below throw.
                            int spriteNumber = Convert.ToInt32(reader.GetAttribute("No"));
                            m_RectPositions.Add(spriteNumber, new Rectangle(Convert.ToInt32(reader.GetAttribute("X")), Convert.ToInt32(reader.GetAttribute("Y")), Convert.ToInt32(reader.GetAttribute("W")), Convert.ToInt32(reader.GetAttribute("H"))));
                            // X and Y are both read with ToSingle, so fractional centres in
                            // the XML are accepted.
                            m_Centers.Add(spriteNumber, new Vector2(Convert.ToSingle(reader.GetAttribute("Cx")), Convert.ToSingle(reader.GetAttribute("Cy"))));

                            // The raw and translated names are both kept so the consistency check
                            // below can compare them.
                            string oldAnimationName = reader.GetAttribute("An");
                            string animationName = Utilities.TranslateAnimationName(reader.GetAttribute("An"));
                            
                            // Only translations that change the name are checked; for example raw
                            // "a" translated to "X" and later raw "b" also translated to "X"
                            // throws, while repeating "a" is accepted.
                            if(oldAnimationName != null && animationName != null && oldAnimationName != animationName)
                            {
                                
                                if(AnimationNameInstances.ContainsKey(animationName))
                                {
                                    if (AnimationNameInstances[animationName] != oldAnimationName)
                                    {
                                        throw new ArgumentException(animationName + "already translated to" + AnimationNameInstances[animationName] + "cannot translate " + oldAnimationName + " to same animation name");
                                    }
                                }
                                else
                                {
                                    AnimationNameInstances.Add(animationName, oldAnimationName);
                                }

                            }

                            // When translation yields null the raw attribute is used unchanged.
                            if (animationName == null)
                            {
                                animationName = reader.GetAttribute("An");
                            }
                            // Sprites still get rectangles, centres and a count when animation is
                            // off; they just join no animation.
                            if (usesAnimation)
                            {
                                if (specialAnimation != "Player")//special case for player sprites as many weapon sprites have names that collide with enums
                                {

                                    int animationNameEnum = -1;
                                    // Enum.Parse ignores case and throws for a name that is not a
                                    // G.Animation member or is null, which aborts construction of
                                    // the sheet.
                                    animationNameEnum = (int)(G.Animation)Enum.Parse(typeof(G.Animation), animationName, true);
                                    AddAnimationFrame(spriteNumber, animationNameEnum);
                                }
                                else
                                {
                                    // Player names are matched case-sensitively here, unlike the
                                    // Enum.Parse path; "DEAD_SPLATTER_0" and "death1" both feed
                                    // DEAD_SPLATTER_0, and each deathN feeds DEAD_SPLATTER_(N-1).
                                    switch (animationName)
                                    {
                                        case "DEAD_SPLATTER_0":
                                            AddAnimationFrame(spriteNumber, (int)G.Animation.DEAD_SPLATTER_0);
                                            break;
                                        case "death1":
                                            AddAnimationFrame(spriteNumber, (int)G.Animation.DEAD_SPLATTER_0);
                                            break;
                                        case "death2":
                                            AddAnimationFrame(spriteNumber, (int)G.Animation.DEAD_SPLATTER_1);
                                            break;
                                        case "death3":
                                            AddAnimationFrame(spriteNumber, (int)G.Animation.DEAD_SPLATTER_2);
                                            break;
                                        case "death4":
                                            AddAnimationFrame(spriteNumber, (int)G.Animation.DEAD_SPLATTER_3);
                                            break;

                                        case "death5":
                                            AddAnimationFrame(spriteNumber, (int)G.Animation.DEAD_SPLATTER_4);
                                            break;

                                        case "death6":
                                            AddAnimationFrame(spriteNumber, (int)G.Animation.DEAD_SPLATTER_5);
                                            break;

                                        case "legs_start":
                                            AddAnimationFrame(spriteNumber, (int)G.Animation.LEGS_START);
                                            break;
                                        case "legs_walk":
                                            AddAnimationFrame(spriteNumber, (int)G.Animation.LEGS_WALK);
                                            break;
                                        case "legs_sidestep_left":
                                            AddAnimationFrame(spriteNumber, (int)G.Animation.LEGS_SIDESTEP_LEFT);
                                            break;
                                        case "legs_sidestep_right":
                                            AddAnimationFrame(spriteNumber, (int)G.Animation.LEGS_SIDESTEP_RIGHT);
                                            break;
                                        case "legs_kick":
                                            AddAnimationFrame(spriteNumber, (int)G.Animation.LEGS_KICK);
                                            break;

                                        // Any other player sprite is a weapon frame: its name must
                                        // parse as a G.PropName, and its Action attribute chooses
                                        // the action.
                                        default:
                                            // A missing or unlisted Action leaves -1, so those
                                            // frames are grouped under action -1.
                                            int actionNameEnum = -1;
                                            switch(reader.GetAttribute("Action"))
                                            {
                                                case "aim":
                                                    actionNameEnum = (int)G.WeaponAction.RAISE;
                                                    break;
                                                case "fire":
                                                         actionNameEnum = (int)G.WeaponAction.USE;
                                                    break;
                                                case "fireAlt":
                                                         actionNameEnum = (int)G.WeaponAction.USE_ALT;
                                                    break;
                                                case "reload":
                                                         actionNameEnum = (int)G.WeaponAction.RELOAD;
                                                    break;
                                                case "reloadLoop":
                                                         actionNameEnum = (int)G.WeaponAction.RELOAD_LOOP;
                                                    break;
                                                case "reloadEnd":
                                                         actionNameEnum = (int)G.WeaponAction.RELOAD_END;
                                                    break;
                                            }
                                            AddWeaponAnimationFrame(spriteNumber, (int)(G.PropName)Enum.Parse(typeof(G.PropName), animationName, true), actionNameEnum);
                                            break;
                                    }
                                }
                            }
                            // Counts every sprite element, animated or not.
                            NumberOfSprites++;
                        }
                    }
                }
            }

            // These steps run after the whole layout is read because they derive from completed
            // frame ranges.
            if (specialAnimation == "Player")
            {
                AddWeaponIdleAndAimFrames();
                AddPlayerLegsStationaryFrame();
            }
            else if (usesAnimation && specialAnimation == "Monster")
            {
                CreateStationaryIfNoneExists();
                CreateMasterDeadSplatter(sheet);
            }

            CalculateLargestSprites();
           
        }

        private void CalculateLargestSprites()
        {
            // Grid sheets share one centre (half the cell size), so the largest sprite is the cell
            // itself. Per-sprite XML sheets double the largest centre offset, for example Cx 20
            // gives a width of 40.
            if (SpriteCenter != Vector2.Zero)
            {
                WidestSprite = (int)SpriteDimensions.X;
                TallestSprite = (int)SpriteDimensions.Y;
            }
            else
            {
                // Starting at 1 means a sheet with no centres, or only centres of 1 or less,
                // reports 1 and is not doubled.
                WidestSprite = 1;
                TallestSprite = 1;
                foreach (Vector2 spriteCenter in m_Centers.Values)
                {
                    if (spriteCenter.X > WidestSprite)
                    {
                        WidestSprite = (int)spriteCenter.X;
                    }
                    if (spriteCenter.Y > TallestSprite)
                    {
                        TallestSprite = (int)spriteCenter.Y;
                    }
                }
         
                if (WidestSprite > 1)
                {
                    WidestSprite *= 2;
                }
                if (TallestSprite > 1)
                {
                    TallestSprite *= 2;
                }
            }
        }

        private void AddPlayerLegsStationaryFrame()
        {
            // If the sheet has no LEGS_START, GetAnimationFrameRange falls back to another range
            // or to frame 0.
            int FIRST_FRAME_OF_WALK_ANIMATION = GetAnimationFrameRange((int)G.Animation.LEGS_START).Start;
            // One looping frame holds the legs on the first walk pose; AddAnimation throws if the
            // XML already defined LEGS_STATIONARY.
            AddAnimation((int)G.Animation.LEGS_STATIONARY, new FrameRange( FIRST_FRAME_OF_WALK_ANIMATION, 1, true, (int)G.Animation.LEGS_STATIONARY));
        }

        private void CreateMasterDeadSplatter(G.TextureSheet sheet)
        {
            // The sheet name must have a matching "splatter_<sheet>_dead" member in G.PropName, or
            // Enum.Parse throws.
            short propName = (short)(int)(G.PropName)System.Enum.Parse(typeof(G.PropName), "splatter_" +  sheet.ToString() + "_dead", true); 

            SplatterProp newMasterSpatter = new SplatterProp();
            newMasterSpatter.ClassName = propName;
            newMasterSpatter.SetTextureSheet((short)sheet);
            // Only DEAD_SPLATTER_0 through DEAD_SPLATTER_3 that exist on this sheet are attached
            // to the splatter.
            if(Animation.ContainsKey((int)G.Animation.DEAD_SPLATTER_0)){newMasterSpatter.Animations.Add((int)G.Animation.DEAD_SPLATTER_0);}
            if (Animation.ContainsKey((int)G.Animation.DEAD_SPLATTER_1)) { newMasterSpatter.Animations.Add((int)G.Animation.DEAD_SPLATTER_1); }
            if (Animation.ContainsKey((int)G.Animation.DEAD_SPLATTER_2)) { newMasterSpatter.Animations.Add((int)G.Animation.DEAD_SPLATTER_2); }
            if (Animation.ContainsKey((int)G.Animation.DEAD_SPLATTER_3)) { newMasterSpatter.Animations.Add((int)G.Animation.DEAD_SPLATTER_3); }
            newMasterSpatter.LowerFrameIntervalBase = 0;

            // All four channels at maximum make the tint opaque white, which leaves sprite colours
            // unchanged when drawn.
            newMasterSpatter.SplatterColour.R = byte.MaxValue;
            newMasterSpatter.SplatterColour.B = byte.MaxValue;
            newMasterSpatter.SplatterColour.G = byte.MaxValue;
            newMasterSpatter.SplatterColour.A = byte.MaxValue;
            newMasterSpatter.SurvivalTickLength = -1;
            newMasterSpatter.StainGround = true;
            newMasterSpatter.UseRandomRotation = false;
            newMasterSpatter.DrawScale = 1;
            newMasterSpatter.UseRandomDrawScale = false;
            newMasterSpatter.DrawOrder = 4;

            // Registers into a shared list keyed by the prop value; building the same monster
            // sheet twice makes this Add throw.
            G.MasterSplatterDetailsList_FROM_XML.Add(propName, newMasterSpatter);

        }
        private void CreateStationaryIfNoneExists()
        {
            // An IDLE supplied by the XML is kept as it is.
            if (Animation.ContainsKey((int)G.Animation.IDLE))
            {
                return;
            }
            if (!Animation.ContainsKey((int)G.Animation.WALK_FORWARD))
            {
                return;
            }
            int FIRST_FRAME_OF_WALK_ANIMATION = Animation[(int)G.Animation.WALK_FORWARD].Start;
            // Unlike the player's stationary legs, this idle frame is not looped.
            AddAnimation((int)G.Animation.IDLE, new FrameRange(FIRST_FRAME_OF_WALK_ANIMATION, 1, false, (int)G.Animation.IDLE));
        }

        public FrameRange GetPlayerWeaponAnimation(int weaponName, int action)
        {
            try
            {
                // A missing weapon or action raises KeyNotFoundException, which is caught below.
                return PlayerWeaponAnimation[weaponName][action];
            }
            catch
            {
                // The fallback is a single non-looping NO_ACTION frame at sprite 0.
                return new FrameRange { Start = 0, End = 1, Length = 1, IsLooped = false, Name = (int)G.Animation.NO_ACTION };
            }
        }
        /// <summary>
        /// Every weapon must have a RAISE range, otherwise the lookup throws and the constructor
        /// fails.
        /// </summary>
        private void AddWeaponIdleAndAimFrames()
        {
            Dictionary<int, int> end = new Dictionary<int, int>();
            Dictionary<int, int> start = new Dictionary<int, int>();
            foreach (int weaponName in PlayerWeaponAnimation.Keys)
            {
                end.Add(weaponName, PlayerWeaponAnimation[weaponName][(int)G.WeaponAction.RAISE].End);
                start.Add(weaponName, PlayerWeaponAnimation[weaponName][(int)G.WeaponAction.RAISE].Start);
            }

            foreach (KeyValuePair<int, int> tempEnd in end)
            {
                // AIM is a looping single frame on the last raise frame, so the weapon holds its
                // raised pose.
                PlayerWeaponAnimation[tempEnd.Key].Add((int)(G.WeaponAction.AIM), new FrameRange(tempEnd.Value, 1, true, (int)(G.WeaponAction.AIM)));
            }
            foreach (KeyValuePair<int, int> tempStart in start)
            {
                // IDLE is a looping single frame on the first raise frame, the lowered pose.
                PlayerWeaponAnimation[tempStart.Key].Add((int)(G.WeaponAction.IDLE), new FrameRange(tempStart.Value, 1, true, (int)(G.WeaponAction.IDLE)));
            }
        }

        /// <summary>
        /// A weapon's first frame for an action creates a one-frame range. For example, frames 12,
        /// 15 and 10 give Start 12 Length 1, then Start 12 Length 4, then Start 10 Length 6, and
        /// frames in the gaps are covered whatever they are named.
        /// </summary>
        private void AddWeaponAnimationFrame(int spriteNumber, int weaponName, int action)
        {
            if (!PlayerWeaponAnimation.ContainsKey(weaponName))
            {
                PlayerWeaponAnimation.Add(weaponName, new Dictionary<int, FrameRange>());
            }
            if (!PlayerWeaponAnimation[weaponName].ContainsKey(action))
            {
                PlayerWeaponAnimation[weaponName].Add(action, new FrameRange(spriteNumber, 1, false, (short)action));
                return;
            }


            FrameRange currentAnimationFrames = PlayerWeaponAnimation[weaponName][action];
            // Frames may arrive out of order. The range grows at either end, and a frame inside
            // the current range changes nothing.
            if (spriteNumber < currentAnimationFrames.Start)
            {
                currentAnimationFrames = new FrameRange(spriteNumber, currentAnimationFrames.Length + (currentAnimationFrames.Start - spriteNumber), currentAnimationFrames.IsLooped, (short)action);
                PlayerWeaponAnimation[weaponName][action] = currentAnimationFrames;
                return;
            }
            else if (spriteNumber > currentAnimationFrames.End)
            {
                currentAnimationFrames = new FrameRange(currentAnimationFrames.Start, (spriteNumber - currentAnimationFrames.Start) + 1, currentAnimationFrames.IsLooped, currentAnimationFrames.Name);
                PlayerWeaponAnimation[weaponName][action] = currentAnimationFrames;
            }
        }

        /// <summary>
        /// Uses the same growth rule as AddWeaponAnimationFrame; only the first frame of an
        /// animation goes through AddAnimation, so walk and arise bookkeeping happens once per
        /// animation.
        /// </summary>
        private void AddAnimationFrame(int spriteNumber, int animationName)
        {
            if (!Animation.ContainsKey(animationName))
            {
                AddAnimation(animationName, new FrameRange(spriteNumber,1,false, (short)animationName));
                return;
            }

            FrameRange currentAnimationFrames = Animation[animationName];
            if (spriteNumber < currentAnimationFrames.Start)
            {
                currentAnimationFrames = new FrameRange(spriteNumber, currentAnimationFrames.Length + (currentAnimationFrames.Start - spriteNumber), currentAnimationFrames.IsLooped, currentAnimationFrames.Name);
                Animation[animationName] = currentAnimationFrames;
                return;
            }
            else if(spriteNumber > currentAnimationFrames.End)
            {
                currentAnimationFrames = new FrameRange(currentAnimationFrames.Start, (spriteNumber - currentAnimationFrames.Start) + 1, currentAnimationFrames.IsLooped,  currentAnimationFrames.Name);
                Animation[animationName] = currentAnimationFrames;
            }
            
        }

        //for single blank spritesheets
        public TextureSheet(G.TextureSheet sheet, string folder, Vector2 textureDimensions, bool hasHitBoxSheet, bool hasCollision, bool mapSpecific)
        {
            string sheetName = sheet.ToString();
            m_texture = G.MainGameInstance.Content.Load<Texture2D>("Content\\Textures\\" + folder + "\\" + sheetName);
            IsMapSpecific = mapSpecific;

            m_HasCriticalHitZone = false;

            // Zero dimensions mean the whole texture is one sprite.
            if (textureDimensions == Vector2.Zero)
            {
                textureDimensions.X = m_texture.Width;
                textureDimensions.Y = m_texture.Height;
            }

            WalkAnimations.Clear();
            HasAriseAnimation = false;
            SpriteDimensions = textureDimensions;
            SpriteCenter.X = textureDimensions.X / 2;
            SpriteCenter.Y = textureDimensions.Y / 2;
            // Integer division gives whole cells per row; a 128-wide texture with 32-wide cells
            // has 4.
            SpriteCountPerRowOfSheet = ((int)(m_texture.Width / SpriteDimensions.X));
            PixelsPerRowOfSheet = m_texture.Width;
            NumberOfSprites = 0;
            int currSprite = 0;
            int currentY = 0;
            Color[] imageTextureData;

            // Pixels with alpha above 24 count as solid; fainter ones are ignored.
            if (hasCollision)
            {
                ContactPixels = new Dictionary<int, List<int>>();
                imageTextureData = new Color[m_texture.Width * m_texture.Height];
                for (int i = 0; i < imageTextureData.Length; i++)
                {
                    imageTextureData[i] = new Color(0, 0, 0, 0);
                }
                // Pixels come back row-major, so index i is row i / width, column i % width, which
                // AddCollisionPoint relies on.
                m_texture.GetData<Color>(imageTextureData);
                for (int i = 0; i < imageTextureData.Length; i++)
                {
                    if (imageTextureData[i].A > 24)
                    {
                        AddCollisionPoint(i, false);
                    }
                }
            }
            if (hasHitBoxSheet)
            {
                // The hitbox texture is named after the sheet with "_HB" and is indexed with the
                // main texture's width, so it is expected to share the main texture's layout.
                Texture2D hitboxTexture = G.GameEngine.ContentManager.Load<Texture2D>("Content\\Textures\\" + folder + "\\" + sheetName + "_HB");
                m_HasCriticalHitZone = true;

                ContactPixelsCritical = new Dictionary<int, List<int>>();
                imageTextureData = new Color[m_texture.Width * m_texture.Height];
                for (int i = 0; i < imageTextureData.Length; i++)
                {
                    imageTextureData[i] = new Color(0, 0, 0, 0);
                }
                hitboxTexture.GetData<Color>(imageTextureData);
                for (int i = 0; i < imageTextureData.Length; i++)
                {
                    // Only full-intensity red counts as critical; other channels are ignored.
                    if (imageTextureData[i].R >= 255)
                    {
                        AddCollisionPoint(i, true);
                    }
                }

            }
            // Cells are numbered row by row; a 128x64 texture with 32x32 cells gives 8 sprites,
            // and sprite 5 sits at (32, 32).
            while (currentY < m_texture.Height)
            {
                for (int x = 0; x < m_texture.Width; x += (int)textureDimensions.X)
                {
                    m_RectPositions.Add(currSprite, new Rectangle(x, currentY, (int)textureDimensions.X, (int)textureDimensions.Y));
                    m_Centers.Add(currSprite, new Vector2(textureDimensions.X / 2, textureDimensions.Y / 2));
                    // Empty lists ensure every cell has an entry even when fully transparent, so
                    // lookups by sprite number find a list.
                    if (hasCollision && !ContactPixels.ContainsKey(currSprite))
                    {
                        ContactPixels.Add(currSprite, new List<int>());
                    }
                    if (HasCriticalHitZone && !ContactPixelsCritical.ContainsKey(currSprite))
                    {
                        ContactPixelsCritical.Add(currSprite, new List<int>());
                    }
                    currSprite++;
                }
                currentY += (int)textureDimensions.Y;
            }
            NumberOfSprites = currSprite;

            
            CalculateLargestSprites();

        }

        /// <summary>
        /// For a 128-wide texture with 32x32 cells, pixel 4130 is row 32, column 34, which is
        /// sprite 1 * 4 + 1 = 5 at local (2, 0), stored as 2000000.
        /// </summary>
        private void AddCollisionPoint(int pixelNumber, bool critical)
        {

            int row = pixelNumber / PixelsPerRowOfSheet;
            int col = pixelNumber % PixelsPerRowOfSheet;

            int spriteNumber = ((int)(row / SpriteDimensions.Y) * SpriteCountPerRowOfSheet + (int)(col / SpriteDimensions.X));
            int pixelX = col % (int)SpriteDimensions.X;
            int pixelY = row % (int)SpriteDimensions.Y;

            if (!critical)
            {
                if (!ContactPixels.ContainsKey(spriteNumber))
                {
                    ContactPixels.Add(spriteNumber, new List<int>());
                }
                ContactPixels[spriteNumber].Add((pixelX * 1000000) + pixelY);
            }
            else
            {
                if (!ContactPixelsCritical.ContainsKey(spriteNumber))
                {
                    ContactPixelsCritical.Add(spriteNumber, new List<int>());
                }
                ContactPixelsCritical[spriteNumber].Add((pixelX * 1000000) + pixelY);
            }
        }

        public int WalkAnimationStyleCount {get{return WalkAnimations.Count;}}
        /// <summary>
        /// Returns an animation id rather than a frame, or -1 when the sheet has no walk animation.
        /// </summary>
        public int GetRandomWalk()
        {
            if (WalkAnimations.Count > 0)
            {
                if (WalkAnimations.Count == 1)
                {
                    return WalkAnimations[0];
                }
                // Next(count) yields 0 to count - 1, so each registered walk style is equally
                // likely.
                return WalkAnimations[G.GameEngine.RandomNumber.Next(WalkAnimationStyleCount)];
            }
            return -1;
        }

        /// <summary>
        /// The range's Name is replaced by the key, and Dictionary.Add throws if this animation is
        /// already registered.
        /// </summary>
        public void AddAnimation(int name, FrameRange range)
        {
            range.Name = (short)name;

            // Any of these five walk ids joins WalkAnimations once for GetRandomWalk.
            if (name == (int)G.Animation.WALK_FORWARD ||
                name == (int)G.Animation.WALK_BACKWARD ||
                name == (int)G.Animation.WALK_LEFT ||
                name == (int)G.Animation.WALK_RIGHT ||
                name == (int)G.Animation.WALK_FORWARD_2)
            {
                if (!WalkAnimations.Contains(name))
                {
                    WalkAnimations.Add(name);
                }
            }
            else if (name == (int)G.Animation.ARISE)
            {
                HasAriseAnimation = true;
            }
            Animation.Add(name, range);
        }

        public FrameRange GetAnimationFrameRange(int name)
        {
            try
            {
                return Animation[name];
            }
            catch
            {
                // For an unknown name, the first range the dictionary enumerates is returned, or
                // frame 0 of length 1 when there are no animations.
                if (Animation.Count > 0)
                {
                    foreach (FrameRange range in Animation.Values)
                    {
                        return range;
                    }
                }
                else
                {
                    return new FrameRange(0, 1, false);
                }
            }
            return new FrameRange(0, 1, false);
        }

        public int GetAnimationLength(int name)
        {
            try
            {
                return Animation[name].Length;
            }
            catch
            {
                // Unknown animations report length 1 so callers never cycle over zero frames.
                return 1;
            }
        }

        public int GetAnimationStart(int name)
        {
            try
            {
                return Animation[name].Start;
            }
            catch
            {
                // Unknown animations start at sprite 0.
                return 0;
            }
        }

        public Rectangle GetSprite(int spriteIndex)
        {
            try
            {
                return m_RectPositions[spriteIndex];
            }
            catch
            {
                // An unknown index falls back to the first stored rectangle, or to a 1x1 rectangle
                // at the origin when none exist.
                foreach (Rectangle rect in m_RectPositions.Values)
                {
                    return rect;
                }
            }
            return new Rectangle(0, 0, 1, 1);
        }

        public Vector2 GetSpriteCenter(int spriteNumber)
        {
            try
            {
                // Grid sheets return the shared cell centre for any index, valid or not.
                if (SpriteCenter != Vector2.Zero)
                {
                    return SpriteCenter;
                }
                return m_Centers[spriteNumber];
            }
            catch
            {
                // An XML sheet with an unknown index falls back to the first stored centre.
                foreach (int key in m_Centers.Keys)
                {
                    return m_Centers[key];
                }
            }
            return m_Centers[spriteNumber];
        }

        public Vector2 GetSpriteDimensions()
        {
            return SpriteDimensions;
        }

        /// <summary>
        /// Grid sheets return the fixed cell size; XML sheets read the sprite's rectangle, and an
        /// unknown index throws here instead of falling back.
        /// </summary>
        public Vector2 GetSpriteDimensions(int spriteNumber)
        {
            if (SpriteDimensions != Vector2.Zero)
            {
                return GetSpriteDimensions();
            }
            Rectangle rect = m_RectPositions[spriteNumber];
            return new Vector2(rect.Width, rect.Height);
        }

        public Texture2D GetTexture()
        {
            return m_texture;
        }

        /// <summary>
        /// The sprite centre is the origin, so position marks where the centre lands and rotation
        /// and scale pivot around it.
        /// </summary>
        public void Draw(Vector2 position, int spriteNumber, float rotation, float scale, Color colour)
        {
            SpriteBatch.Draw(m_texture, position, GetSprite(spriteNumber), colour, rotation, GetSpriteCenter(spriteNumber), scale, SpriteEffects.None, 0);
        }

        /// <summary>
        /// No origin is passed, so position is the sprite's top-left corner.
        /// </summary>
        public void Draw(Vector2 position, int spriteNumber, Color colour)
        {
            SpriteBatch.Draw(m_texture, position, GetSprite(spriteNumber), colour);
        }

        /// <summary>
        /// Null source draws the whole texture, ignoring the sprite layout.
        /// </summary>
        public void Draw(Vector2 position, Color colour)
        {
            SpriteBatch.Draw(m_texture, position, null, colour);
        }

        public void Draw(Rectangle destRect, Color colour)
        {
            SpriteBatch.Draw(m_texture, destRect, null, colour);
            
        }

        /// <summary>
        /// The chosen sprite is stretched to fill destRect.
        /// </summary>
        public void Draw(Rectangle destRect, int spriteNumber, Color colour)
        {
            SpriteBatch.Draw(m_texture, destRect, GetSprite(spriteNumber), colour);
        }
    }
}

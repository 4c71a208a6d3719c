/*
 * Builds the game's lookup table of TextureSheet objects in one long static method. Each entry is
 * keyed by the short form of a G.TextureSheet id, and that same id is also passed to the sheet's
 * constructor. Every sheet is made with one of two constructor forms: a two-argument form taking
 * the id and a content folder, or a six-argument form that also takes a Vector2 and three flags.
 * Sheets that need named frame ranges are built in a reusable local and get AddAnimation calls
 * before they are stored. Control runs straight down with no branches or loops, so the order of
 * the Add calls is the order in which entries are inserted and in which a duplicate key would
 * throw. Three entries are written to the static G.TextureSheets collection rather than to the
 * dictionary passed in.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;

namespace SnowSurvival
{
    /// <summary>
    /// Has no fields and no instance members, so it exists only to host the static LoadTextures
    /// call. The private constructor blocks instances from outside the class, and sealed stops it
    /// from being used as a base class.
    /// </summary>
    public sealed class TextureSetup
    {
        /// <summary>
        /// An empty static constructor. The class declares no static fields, so there is nothing
        /// here to initialise. All the work happens in LoadTextures, on the dictionary it receives
        /// and on G.TextureSheets.
        /// </summary>
        static TextureSetup()
        {
        }

        /// <summary>
        /// Private and empty, so code outside this class cannot create a TextureSetup; callers use
        /// TextureSetup.LoadTextures directly.
        /// </summary>
        private TextureSetup()
        {
        }

        #region Texture Setup: Load

        /// <summary>
        /// Adds every sheet listed below to the given dictionary under the key (short)id. The
        /// constructor receives the same id, so a lookup with the short form of an id returns the
        /// sheet built for it. The parameter is passed by ref but never reassigned, so afterwards
        /// the caller's variable still refers to the same dictionary. The method only adds and
        /// never clears or removes. Dictionary.Add throws ArgumentException when the key is already
        /// present. A second call on an already filled dictionary therefore stops at PLAYERA, and a
        /// null dictionary makes that first Add throw. Entries added before any exception stay in
        /// the dictionary.
        /// </summary>
        public static void LoadTextures(ref Dictionary<short, TextureSheet> textureSheets)
        {
            // Players
            textureSheets.Add((short)G.TextureSheet.PLAYERA, new TextureSheet(G.TextureSheet.PLAYERA, @"Props\Player"));
            // All four player sheets, A to D, use the same Props\Player folder and the short
            // constructor form, so the id is the only thing that tells them apart here. Many other
            // groups below also share one folder string. Changing an entry's id changes both its
            // dictionary key and the id its TextureSheet receives.
            textureSheets.Add((short)G.TextureSheet.PLAYERB, new TextureSheet(G.TextureSheet.PLAYERB, @"Props\Player"));
            textureSheets.Add((short)G.TextureSheet.PLAYERC, new TextureSheet(G.TextureSheet.PLAYERC, @"Props\Player"));
            textureSheets.Add((short)G.TextureSheet.PLAYERD, new TextureSheet(G.TextureSheet.PLAYERD, @"Props\Player"));

            // Effects
            textureSheets.Add((short)G.TextureSheet.DMGNUMS, new TextureSheet(G.TextureSheet.DMGNUMS, @"Effects\Particle"));

            // The splatter group mixes both constructor forms. SPLATTER_T, SPLATTER_Y, SPLATTER_R
            // and SPLATTER_LT use the short form. SPLATTER_B and SPLATTER_G use the extended form,
            // with all three flags false and a Vector2 of 512 by 512 and Vector2.Zero
            // respectively.
            textureSheets.Add((short)G.TextureSheet.SPLATTER_T, new TextureSheet(G.TextureSheet.SPLATTER_T, @"Effects\Splatter"));
            // SPLATTER_Y differs from SPLATTER_T above only by id; both resolve to the
            // Effects\Splatter folder with no extra arguments and no animations.
            textureSheets.Add((short)G.TextureSheet.SPLATTER_Y, new TextureSheet(G.TextureSheet.SPLATTER_Y, @"Effects\Splatter"));
            // SPLATTER_B is built in the local textureA instead of inline so that animations can
            // be attached before it is stored. The same local is reassigned for every animated
            // sheet further down. Reassigning the local never changes what an earlier Add stored,
            // because the dictionary keeps the value it was given.
            TextureSheet textureA = new TextureSheet(G.TextureSheet.SPLATTER_B, @"Effects\Splatter", new Vector2(512f, 512f), false, false, false);
            {
                // The braces around these calls form a plain scope block with no effect on
                // behaviour; they only group the animation setup. Keys 37 to 40 each get a range
                // whose first value steps 0, 1, 2, 3 while the second value stays at 1, so the
                // four ranges begin on consecutive values and do not share a starting point.
                textureA.AddAnimation(37, new FrameRange(0, 1));
                // Key 38's range starts at 1, one past key 37's start of 0 plus its second value
                // of 1; the next two keys continue that pattern to 2 and 3.
                textureA.AddAnimation(38, new FrameRange(1, 1));
                textureA.AddAnimation(39, new FrameRange(2, 1));
                textureA.AddAnimation(40, new FrameRange(3, 1));
            }
            // The Add comes after all four AddAnimation calls, so the sheet already carries keys
            // 37 to 40 when it first appears under SPLATTER_B.
            textureSheets.Add((short)G.TextureSheet.SPLATTER_B, textureA);
            // SPLATTER_G uses the extended constructor with Vector2.Zero and gets no animations.
            // Checked entry by entry in this method, no Vector2.Zero sheet receives AddAnimation
            // calls, and every sheet that does receive them is built with a non-zero vector.
            textureSheets.Add((short)G.TextureSheet.SPLATTER_G, new TextureSheet(G.TextureSheet.SPLATTER_G, @"Effects\Splatter", Vector2.Zero, false, false, false));
            // SPLATTER_R returns to the short form; the same folder string as SPLATTER_B does not
            // imply the same vector or flags, since those come only from the arguments given on
            // each line.
            textureSheets.Add((short)G.TextureSheet.SPLATTER_R, new TextureSheet(G.TextureSheet.SPLATTER_R, @"Effects\Splatter"));

            // BLOOD shares the Effects\Particle folder with DMGNUMS and the fog and fire sheets.
            // It uses the same 512 by 512 vector as SPLATTER_B, but unlike SPLATTER_B it is given
            // no animation ranges.
            textureSheets.Add((short)G.TextureSheet.BLOOD, new TextureSheet(G.TextureSheet.BLOOD, @"Effects\Particle", new Vector2(512f, 512f), false, false, false));

            // SPLATTER_LT sits apart from the other splatter ids but uses the same folder and the
            // short form, so it behaves like SPLATTER_T in everything passed here.
            textureSheets.Add((short)G.TextureSheet.SPLATTER_LT, new TextureSheet(G.TextureSheet.SPLATTER_LT, @"Effects\Splatter"));

            // PLACED_POOL and ZOMBIE_POOL are registered identically apart from their ids, each
            // with the two-argument form and the particle folder.
            textureSheets.Add((short)G.TextureSheet.PLACED_POOL, new TextureSheet(G.TextureSheet.PLACED_POOL, @"Effects\Particle"));
            textureSheets.Add((short)G.TextureSheet.ZOMBIE_POOL, new TextureSheet(G.TextureSheet.ZOMBIE_POOL, @"Effects\Particle"));

            // The five fog sheets, A to E, differ only by id. In this method nothing but the id
            // sets one apart from another, and each id is also its own key.
            textureSheets.Add((short)G.TextureSheet.FOG_A, new TextureSheet(G.TextureSheet.FOG_A, @"Effects\Particle"));
            textureSheets.Add((short)G.TextureSheet.FOG_B, new TextureSheet(G.TextureSheet.FOG_B, @"Effects\Particle"));
            textureSheets.Add((short)G.TextureSheet.FOG_C, new TextureSheet(G.TextureSheet.FOG_C, @"Effects\Particle"));
            textureSheets.Add((short)G.TextureSheet.FOG_D, new TextureSheet(G.TextureSheet.FOG_D, @"Effects\Particle"));
            textureSheets.Add((short)G.TextureSheet.FOG_E, new TextureSheet(G.TextureSheet.FOG_E, @"Effects\Particle"));

            // FIRE_A to FIRE_E follow the same short-form pattern as the fog sheets, all under
            // Effects\Particle.
            textureSheets.Add((short)G.TextureSheet.FIRE_A, new TextureSheet(G.TextureSheet.FIRE_A, @"Effects\Particle"));
            textureSheets.Add((short)G.TextureSheet.FIRE_B, new TextureSheet(G.TextureSheet.FIRE_B, @"Effects\Particle"));
            textureSheets.Add((short)G.TextureSheet.FIRE_C, new TextureSheet(G.TextureSheet.FIRE_C, @"Effects\Particle"));
            textureSheets.Add((short)G.TextureSheet.FIRE_D, new TextureSheet(G.TextureSheet.FIRE_D, @"Effects\Particle"));
            textureSheets.Add((short)G.TextureSheet.FIRE_E, new TextureSheet(G.TextureSheet.FIRE_E, @"Effects\Particle"));
            // From FIRE_F on, the fire sheets switch to the extended form. FIRE_F uses 512 by 512,
            // FIRE_G uses Vector2.Zero, FIRE_H uses 64 by 64, and FIRE_I to FIRE_K use 128 by 128.
            // None of them receives animations here.
            textureSheets.Add((short)G.TextureSheet.FIRE_F, new TextureSheet(G.TextureSheet.FIRE_F, @"Effects\Particle", new Vector2(512f, 512f), false, false, false));
            textureSheets.Add((short)G.TextureSheet.FIRE_G, new TextureSheet(G.TextureSheet.FIRE_G, @"Effects\Particle", Vector2.Zero, false, false, false));
            // FIRE_H's 64 by 64 vector is the same as the one given to SNOW_PILLAR and ROCK_TINY
            // below, but FIRE_H has no ranges attached.
            textureSheets.Add((short)G.TextureSheet.FIRE_H, new TextureSheet(G.TextureSheet.FIRE_H, @"Effects\Particle", new Vector2(64f, 64f), false, false, false));
            // FIRE_I, FIRE_J and FIRE_K are identical apart from id, with all three vectors at 128
            // by 128 and all flags false.
            textureSheets.Add((short)G.TextureSheet.FIRE_I, new TextureSheet(G.TextureSheet.FIRE_I, @"Effects\Particle", new Vector2(128f, 128f), false, false, false));
            textureSheets.Add((short)G.TextureSheet.FIRE_J, new TextureSheet(G.TextureSheet.FIRE_J, @"Effects\Particle", new Vector2(128f, 128f), false, false, false));
            textureSheets.Add((short)G.TextureSheet.FIRE_K, new TextureSheet(G.TextureSheet.FIRE_K, @"Effects\Particle", new Vector2(128f, 128f), false, false, false));

            // FROST_SPIKE reuses textureA with a 128 by 128 vector and two ranges whose second
            // value is 8. Key 37 gets (0, 8) and key 38 gets (8, 8), so the second range starts at
            // the first range's 0 plus 8.
            textureA = new TextureSheet(G.TextureSheet.FROST_SPIKE, @"Effects\Splatter", new Vector2(128f, 128f), false, false, false);
            {
                textureA.AddAnimation(37, new FrameRange(0, 8));
                textureA.AddAnimation(38, new FrameRange(8, 8));
            }
            // Stored before textureA is reassigned for PROXIMITY_R. If the Add came after that
            // reassignment, the FROST_SPIKE key would hold the PROXIMITY_R object instead.
            textureSheets.Add((short)G.TextureSheet.FROST_SPIKE, textureA);

            // PROXIMITY_R gets four ranges with second value 8 and first values 0, 8, 16 and 24,
            // each 8 past the previous one. The last range therefore starts at 24 and its second
            // value brings the series to 32.
            textureA = new TextureSheet(G.TextureSheet.PROXIMITY_R, @"Effects\Splatter", new Vector2(128f, 128f), false, false, false);
            {
                textureA.AddAnimation(37, new FrameRange(0, 8));
                textureA.AddAnimation(38, new FrameRange(8, 8));
                textureA.AddAnimation(39, new FrameRange(16, 8));
                textureA.AddAnimation(40, new FrameRange(24, 8));
            }
            // Added before textureA is pointed at a new sheet for PROXIMITY_B; this order keeps
            // each key paired with the object built for it.
            textureSheets.Add((short)G.TextureSheet.PROXIMITY_R, textureA);
            // PROXIMITY_B sets the same keys 37 to 40 with the same four ranges as PROXIMITY_R.
            // These calls act on the new TextureSheet created on this line, not on the one already
            // stored under PROXIMITY_R.
            textureA = new TextureSheet(G.TextureSheet.PROXIMITY_B, @"Effects\Splatter", new Vector2(128f, 128f), false, false, false);
            {
                textureA.AddAnimation(37, new FrameRange(0, 8));
                textureA.AddAnimation(38, new FrameRange(8, 8));
                textureA.AddAnimation(39, new FrameRange(16, 8));
                textureA.AddAnimation(40, new FrameRange(24, 8));
            }
            textureSheets.Add((short)G.TextureSheet.PROXIMITY_B, textureA);
            // PROXIMITY_G keeps only the first two of the proximity ranges, (0, 8) under key 37
            // and (8, 8) under key 38, so it has no keys 39 or 40.
            textureA = new TextureSheet(G.TextureSheet.PROXIMITY_G, @"Effects\Splatter", new Vector2(128f, 128f), false, false, false);
            {
                textureA.AddAnimation(37, new FrameRange(0, 8));
                textureA.AddAnimation(38, new FrameRange(8, 8));
            }
            // Stored right after its two AddAnimation calls, before textureA is reassigned further
            // down.
            textureSheets.Add((short)G.TextureSheet.PROXIMITY_G, textureA);

            // The six snow effect sheets, from SNOW_STORM to SNOW_PURPLE_WAVE, all use the short
            // form under Effects\Splatter and receive no animations.
            textureSheets.Add((short)G.TextureSheet.SNOW_STORM, new TextureSheet(G.TextureSheet.SNOW_STORM, @"Effects\Splatter"));
            textureSheets.Add((short)G.TextureSheet.SNOW_BURST, new TextureSheet(G.TextureSheet.SNOW_BURST, @"Effects\Splatter"));
            textureSheets.Add((short)G.TextureSheet.SNOW_PURPLE_BURST, new TextureSheet(G.TextureSheet.SNOW_PURPLE_BURST, @"Effects\Splatter"));
            textureSheets.Add((short)G.TextureSheet.SNOW_WAVE, new TextureSheet(G.TextureSheet.SNOW_WAVE, @"Effects\Splatter"));
            textureSheets.Add((short)G.TextureSheet.SNOW_SPLASH, new TextureSheet(G.TextureSheet.SNOW_SPLASH, @"Effects\Splatter"));
            textureSheets.Add((short)G.TextureSheet.SNOW_PURPLE_WAVE, new TextureSheet(G.TextureSheet.SNOW_PURPLE_WAVE, @"Effects\Splatter"));

            // SNOW_PILLAR uses a 64 by 64 vector and a single range under key 37 with first value
            // 0 and second value 4.
            textureA = new TextureSheet(G.TextureSheet.SNOW_PILLAR, @"Effects\Particle", new Vector2(64f, 64f), false, false, false);
            {
                textureA.AddAnimation(37, new FrameRange(0, 4));
            }
            textureSheets.Add((short)G.TextureSheet.SNOW_PILLAR, textureA);
            // SNOW_PURPLE_PILLAR uses a 128 by 128 vector and three ranges with second value 1,
            // starting at 0, 1 and 2 under keys 37, 38 and 39.
            textureA = new TextureSheet(G.TextureSheet.SNOW_PURPLE_PILLAR, @"Effects\Particle", new Vector2(128f, 128f), false, false, false);
            {
                textureA.AddAnimation(37, new FrameRange(0, 1));
                textureA.AddAnimation(38, new FrameRange(1, 1));
                textureA.AddAnimation(39, new FrameRange(2, 1));
            }
            textureSheets.Add((short)G.TextureSheet.SNOW_PURPLE_PILLAR, textureA);

            // ROCK_TINY is set up exactly like SNOW_PILLAR: a 64 by 64 vector and key 37 with (0,
            // 4). Only the id and the resulting key differ.
            textureA = new TextureSheet(G.TextureSheet.ROCK_TINY, @"Effects\Particle", new Vector2(64f, 64f), false, false, false);
            {
                textureA.AddAnimation(37, new FrameRange(0, 4));
            }
            textureSheets.Add((short)G.TextureSheet.ROCK_TINY, textureA);
            // ROCK_MEDIUM mirrors SNOW_PURPLE_PILLAR exactly: a 128 by 128 vector and three
            // consecutive one-value ranges under keys 37 to 39.
            textureA = new TextureSheet(G.TextureSheet.ROCK_MEDIUM, @"Effects\Particle", new Vector2(128f, 128f), false, false, false);
            {
                textureA.AddAnimation(37, new FrameRange(0, 1));
                textureA.AddAnimation(38, new FrameRange(1, 1));
                textureA.AddAnimation(39, new FrameRange(2, 1));
            }
            textureSheets.Add((short)G.TextureSheet.ROCK_MEDIUM, textureA);

            // SNOW_SPIKE gets one range under key 37 with first value 0 and second value 51, the
            // largest second value anywhere in this method.
            textureA = new TextureSheet(G.TextureSheet.SNOW_SPIKE, @"Effects\Particle", new Vector2(64f, 64f), false, false, false);
            {
                textureA.AddAnimation(37, new FrameRange(0, 51));
            }
            textureSheets.Add((short)G.TextureSheet.SNOW_SPIKE, textureA);
            // SNOW_TUBE repeats SNOW_SPIKE's 64 by 64 vector and its (0, 51) range under key 37 on
            // a separate TextureSheet object.
            textureA = new TextureSheet(G.TextureSheet.SNOW_TUBE, @"Effects\Particle", new Vector2(64f, 64f), false, false, false);
            {
                textureA.AddAnimation(37, new FrameRange(0, 51));
            }
            textureSheets.Add((short)G.TextureSheet.SNOW_TUBE, textureA);

            // VORTEX_A is the first entry from the Effects\Weapons folder and uses the extended
            // form with Vector2.Zero and no animations.
            textureSheets.Add((short)G.TextureSheet.VORTEX_A, new TextureSheet(G.TextureSheet.VORTEX_A, @"Effects\Weapons", Vector2.Zero, false, false, false));

            // SHOCK_WAVE uses a non-square 24 by 9 vector, one of several non-square vectors here,
            // with two one-value ranges starting at 0 and 1 under keys 37 and 38.
            textureA = new TextureSheet(G.TextureSheet.SHOCK_WAVE, @"Effects\Weapons", new Vector2(24f, 9f), false, false, false);
            {
                textureA.AddAnimation(37, new FrameRange(0, 1));
                textureA.AddAnimation(38, new FrameRange(1, 1));
            }
            textureSheets.Add((short)G.TextureSheet.SHOCK_WAVE, textureA);
            // SHOCK_NOVA follows the same two-key pattern as SHOCK_WAVE, but with a 64 by 31
            // vector.
            textureA = new TextureSheet(G.TextureSheet.SHOCK_NOVA, @"Effects\Weapons", new Vector2(64f, 31f), false, false, false);
            {
                textureA.AddAnimation(37, new FrameRange(0, 1));
                textureA.AddAnimation(38, new FrameRange(1, 1));
            }
            textureSheets.Add((short)G.TextureSheet.SHOCK_NOVA, textureA);

            // Seven flame sheets, A to G, share the Effects\Weapons\flames folder and the short
            // form, differing only by id.
            textureSheets.Add((short)G.TextureSheet.FLAME_A, new TextureSheet(G.TextureSheet.FLAME_A, @"Effects\Weapons\flames"));
            textureSheets.Add((short)G.TextureSheet.FLAME_B, new TextureSheet(G.TextureSheet.FLAME_B, @"Effects\Weapons\flames"));
            textureSheets.Add((short)G.TextureSheet.FLAME_C, new TextureSheet(G.TextureSheet.FLAME_C, @"Effects\Weapons\flames"));
            textureSheets.Add((short)G.TextureSheet.FLAME_D, new TextureSheet(G.TextureSheet.FLAME_D, @"Effects\Weapons\flames"));
            textureSheets.Add((short)G.TextureSheet.FLAME_E, new TextureSheet(G.TextureSheet.FLAME_E, @"Effects\Weapons\flames"));
            textureSheets.Add((short)G.TextureSheet.FLAME_F, new TextureSheet(G.TextureSheet.FLAME_F, @"Effects\Weapons\flames"));
            textureSheets.Add((short)G.TextureSheet.FLAME_G, new TextureSheet(G.TextureSheet.FLAME_G, @"Effects\Weapons\flames"));

            // KILL_LASER uses the widest vector here, 1000 by 7, while LASER_BEAM just below uses
            // Vector2.Zero in the same folder.
            textureSheets.Add((short)G.TextureSheet.KILL_LASER, new TextureSheet(G.TextureSheet.KILL_LASER, @"Effects\Weapons", new Vector2(1000f, 7f), false, false, false));
            textureSheets.Add((short)G.TextureSheet.LASER_BEAM, new TextureSheet(G.TextureSheet.LASER_BEAM, @"Effects\Weapons", Vector2.Zero, false, false, false));

            // Graphics - Tiles
            textureSheets.Add((short)G.TextureSheet.WALLS, new TextureSheet(G.TextureSheet.WALLS, @"Props\Player", new Vector2(64f, 64f), false, false, false));
            // W_ELEVATION and E_ELEVATION use the Props\Player folder like WALLS above them and
            // the four player sheets. They take Vector2.Zero, while WALLS takes 64 by 64.
            textureSheets.Add((short)G.TextureSheet.W_ELEVATION, new TextureSheet(G.TextureSheet.W_ELEVATION, @"Props\Player", Vector2.Zero, false, false, false));
            textureSheets.Add((short)G.TextureSheet.E_ELEVATION, new TextureSheet(G.TextureSheet.E_ELEVATION, @"Props\Player", Vector2.Zero, false, false, false));

            // Graphics - Loot
            textureSheets.Add((short)G.TextureSheet.JUNKYARD, new TextureSheet(G.TextureSheet.JUNKYARD, @"Props\Loot", new Vector2(64f, 64f), false, false, false));
            // JUNK uses the short form between two 64 by 64 extended entries, JUNKYARD and
            // WEAPONBOX, all in Props\Loot.
            textureSheets.Add((short)G.TextureSheet.JUNK, new TextureSheet(G.TextureSheet.JUNK, @"Props\Loot"));
            textureSheets.Add((short)G.TextureSheet.WEAPONBOX, new TextureSheet(G.TextureSheet.WEAPONBOX, @"Props\Loot", new Vector2(64f, 64f), false, false, false));

            // The two incentive boxes differ in vector, 32 by 32 for INCENTIVEBOX_B and 16 by 16
            // for INCENTIVEBOX_R, and neither gets animations.
            textureSheets.Add((short)G.TextureSheet.INCENTIVEBOX_B, new TextureSheet(G.TextureSheet.INCENTIVEBOX_B, @"Props\Loot", new Vector2(32f, 32f), false, false, false));
            textureSheets.Add((short)G.TextureSheet.INCENTIVEBOX_R, new TextureSheet(G.TextureSheet.INCENTIVEBOX_R, @"Props\Loot", new Vector2(16f, 16f), false, false, false));
            // LANDMINESPAWN uses a 64 by 64 vector and one range under key 37 with first value 0
            // and second value 15.
            textureA = new TextureSheet(G.TextureSheet.LANDMINESPAWN, @"Props\Loot", new Vector2(64f, 64f), false, false, false);
            {
                textureA.AddAnimation(37, new FrameRange(0, 15));
            }
            textureSheets.Add((short)G.TextureSheet.LANDMINESPAWN, textureA);
            // SPACESTATIONPARTS uses a 160 by 160 vector and two ranges. Key 37 gets (0, 14) and
            // key 46 gets (14, 1), so key 46 starts at 14, which is key 37's 0 plus its 14. Key 46
            // appears nowhere else in this method.
            textureA = new TextureSheet(G.TextureSheet.SPACESTATIONPARTS, @"Props\Loot", new Vector2(160f, 160f), false, false, false);
            {
                textureA.AddAnimation(37, new FrameRange(0, 14));
                textureA.AddAnimation(46, new FrameRange(14, 1));
            }
            textureSheets.Add((short)G.TextureSheet.SPACESTATIONPARTS, textureA);

            // Graphics - Player Weapons
            textureA = new TextureSheet(G.TextureSheet.SHELLCLIP_A, @"Props\Weapons\Clips", new Vector2(32f, 32f), false, false, false);
            {
                // The seven shell clip sheets, A to G, are each built the same way: a 32 by 32
                // vector and key 37 with (0, 10). Each one is a fresh object because textureA is
                // reassigned before every group of AddAnimation calls.
                textureA.AddAnimation(37, new FrameRange(0, 10));
            }
            // Each clip is added right after its single AddAnimation call and before the next
            // reassignment of textureA; keep that order for every new entry built in the local.
            textureSheets.Add((short)G.TextureSheet.SHELLCLIP_A, textureA);
            textureA = new TextureSheet(G.TextureSheet.SHELLCLIP_B, @"Props\Weapons\Clips", new Vector2(32f, 32f), false, false, false);
            {
                textureA.AddAnimation(37, new FrameRange(0, 10));
            }
            textureSheets.Add((short)G.TextureSheet.SHELLCLIP_B, textureA);
            textureA = new TextureSheet(G.TextureSheet.SHELLCLIP_C, @"Props\Weapons\Clips", new Vector2(32f, 32f), false, false, false);
            {
                textureA.AddAnimation(37, new FrameRange(0, 10));
            }
            textureSheets.Add((short)G.TextureSheet.SHELLCLIP_C, textureA);
            textureA = new TextureSheet(G.TextureSheet.SHELLCLIP_D, @"Props\Weapons\Clips", new Vector2(32f, 32f), false, false, false);
            {
                textureA.AddAnimation(37, new FrameRange(0, 10));
            }
            textureSheets.Add((short)G.TextureSheet.SHELLCLIP_D, textureA);
            textureA = new TextureSheet(G.TextureSheet.SHELLCLIP_E, @"Props\Weapons\Clips", new Vector2(32f, 32f), false, false, false);
            {
                textureA.AddAnimation(37, new FrameRange(0, 10));
            }
            textureSheets.Add((short)G.TextureSheet.SHELLCLIP_E, textureA);
            textureA = new TextureSheet(G.TextureSheet.SHELLCLIP_F, @"Props\Weapons\Clips", new Vector2(32f, 32f), false, false, false);
            {
                textureA.AddAnimation(37, new FrameRange(0, 10));
            }
            textureSheets.Add((short)G.TextureSheet.SHELLCLIP_F, textureA);
            textureA = new TextureSheet(G.TextureSheet.SHELLCLIP_G, @"Props\Weapons\Clips", new Vector2(32f, 32f), false, false, false);
            {
                textureA.AddAnimation(37, new FrameRange(0, 10));
            }
            textureSheets.Add((short)G.TextureSheet.SHELLCLIP_G, textureA);

            // SHELL_MAIN begins a run of five sheets under Props\Weapons\Shells that repeat the
            // clip pattern exactly: a 32 by 32 vector and key 37 with (0, 10).
            textureA = new TextureSheet(G.TextureSheet.SHELL_MAIN, @"Props\Weapons\Shells", new Vector2(32f, 32f), false, false, false);
            {
                textureA.AddAnimation(37, new FrameRange(0, 10));
            }
            textureSheets.Add((short)G.TextureSheet.SHELL_MAIN, textureA);
            textureA = new TextureSheet(G.TextureSheet.SHELL_SYNTH, @"Props\Weapons\Shells", new Vector2(32f, 32f), false, false, false);
            {
                textureA.AddAnimation(37, new FrameRange(0, 10));
            }
            textureSheets.Add((short)G.TextureSheet.SHELL_SYNTH, textureA);
            textureA = new TextureSheet(G.TextureSheet.SHOTGUN_SHELL_MAIN, @"Props\Weapons\Shells", new Vector2(32f, 32f), false, false, false);
            {
                textureA.AddAnimation(37, new FrameRange(0, 10));
            }
            textureSheets.Add((short)G.TextureSheet.SHOTGUN_SHELL_MAIN, textureA);
            // TRACER_MAIN and TRACER_SYNTH close the shell run with the same vector and range as
            // the shells above; only id and key differ.
            textureA = new TextureSheet(G.TextureSheet.TRACER_MAIN, @"Props\Weapons\Shells", new Vector2(32f, 32f), false, false, false);
            {
                textureA.AddAnimation(37, new FrameRange(0, 10));
            }
            textureSheets.Add((short)G.TextureSheet.TRACER_MAIN, textureA);
            textureA = new TextureSheet(G.TextureSheet.TRACER_SYNTH, @"Props\Weapons\Shells", new Vector2(32f, 32f), false, false, false);
            {
                textureA.AddAnimation(37, new FrameRange(0, 10));
            }
            textureSheets.Add((short)G.TextureSheet.TRACER_SYNTH, textureA);

            // The projectile sheets take several vectors: MAIN_BULLETS uses 32 by 32, AZ7_BULLETS
            // uses 3 by 3, WAVE_A uses 512 by 16, and the purple bullets, beams and bolts all use
            // Vector2.Zero.
            textureSheets.Add((short)G.TextureSheet.MAIN_BULLETS, new TextureSheet(G.TextureSheet.MAIN_BULLETS, @"Props\Weapons\Projectiles", new Vector2(32f, 32f), false, false, false));
            textureSheets.Add((short)G.TextureSheet.AZ7_BULLETS, new TextureSheet(G.TextureSheet.AZ7_BULLETS, @"Props\Weapons\Projectiles", new Vector2(3f, 3f), false, false, false));
            textureSheets.Add((short)G.TextureSheet.PURPLE_BULLETS, new TextureSheet(G.TextureSheet.PURPLE_BULLETS, @"Props\Weapons\Projectiles", Vector2.Zero, false, false, false));
            textureSheets.Add((short)G.TextureSheet.BEAM_A, new TextureSheet(G.TextureSheet.BEAM_A, @"Props\Weapons\Projectiles", Vector2.Zero, false, false, false));
            textureSheets.Add((short)G.TextureSheet.BEAM_B, new TextureSheet(G.TextureSheet.BEAM_B, @"Props\Weapons\Projectiles", Vector2.Zero, false, false, false));
            // BOLT_A to BOLT_E are five sheets registered identically apart from id, all extended
            // form with Vector2.Zero and no animations.
            textureSheets.Add((short)G.TextureSheet.BOLT_A, new TextureSheet(G.TextureSheet.BOLT_A, @"Props\Weapons\Projectiles", Vector2.Zero, false, false, false));
            textureSheets.Add((short)G.TextureSheet.BOLT_B, new TextureSheet(G.TextureSheet.BOLT_B, @"Props\Weapons\Projectiles", Vector2.Zero, false, false, false));
            textureSheets.Add((short)G.TextureSheet.BOLT_C, new TextureSheet(G.TextureSheet.BOLT_C, @"Props\Weapons\Projectiles", Vector2.Zero, false, false, false));
            textureSheets.Add((short)G.TextureSheet.BOLT_D, new TextureSheet(G.TextureSheet.BOLT_D, @"Props\Weapons\Projectiles", Vector2.Zero, false, false, false));
            textureSheets.Add((short)G.TextureSheet.BOLT_E, new TextureSheet(G.TextureSheet.BOLT_E, @"Props\Weapons\Projectiles", Vector2.Zero, false, false, false));
            textureSheets.Add((short)G.TextureSheet.WAVE_A, new TextureSheet(G.TextureSheet.WAVE_A, @"Props\Weapons\Projectiles", new Vector2(512f, 16f), false, false, false));

            // ROCKET_ARC uses a 64 by 64 vector and one range under key 59 with first value 0 and
            // second value 36. Key 59 appears only on this sheet in this method.
            textureA = new TextureSheet(G.TextureSheet.ROCKET_ARC, @"Props\Weapons\Projectiles", new Vector2(64f, 64f), false, false, false);
            {
                textureA.AddAnimation(59, new FrameRange(0, 36));
            }
            textureSheets.Add((short)G.TextureSheet.ROCKET_ARC, textureA);
            // LANDMINE_ARC shares ROCKET_ARC's folder but uses the short form and gets no
            // animations, so nothing passed here links the two sheets.
            textureSheets.Add((short)G.TextureSheet.LANDMINE_ARC, new TextureSheet(G.TextureSheet.LANDMINE_ARC, @"Props\Weapons\Projectiles"));

            // Graphics - NPC Weapons
            textureSheets.Add((short)G.TextureSheet.TOPPER_A0, new TextureSheet(G.TextureSheet.TOPPER_A0, @"Props\Weapons\Turret", new Vector2(128f, 128f), false, false, false));
            // TOPPER_A0 above uses a 128 by 128 vector, while TOPPER_A1 and TOPPER_A2 use
            // Vector2.Zero in the same Props\Weapons\Turret folder.
            textureSheets.Add((short)G.TextureSheet.TOPPER_A1, new TextureSheet(G.TextureSheet.TOPPER_A1, @"Props\Weapons\Turret", Vector2.Zero, false, false, false));
            textureSheets.Add((short)G.TextureSheet.TOPPER_A2, new TextureSheet(G.TextureSheet.TOPPER_A2, @"Props\Weapons\Turret", Vector2.Zero, false, false, false));

            // TURRET_A0 uses the short form, while its siblings A1 and A2 use the extended form
            // with Vector2.Zero.
            textureSheets.Add((short)G.TextureSheet.TURRET_A0, new TextureSheet(G.TextureSheet.TURRET_A0, @"Props\Weapons\Turret"));
            textureSheets.Add((short)G.TextureSheet.TURRET_A1, new TextureSheet(G.TextureSheet.TURRET_A1, @"Props\Weapons\Turret", Vector2.Zero, false, false, false));
            textureSheets.Add((short)G.TextureSheet.TURRET_A2, new TextureSheet(G.TextureSheet.TURRET_A2, @"Props\Weapons\Turret", Vector2.Zero, false, false, false));

            // TURRET_G0 names the parent Props\Weapons folder rather than the Turret subfolder
            // used by the other turret entries.
            textureSheets.Add((short)G.TextureSheet.TURRET_G0, new TextureSheet(G.TextureSheet.TURRET_G0, @"Props\Weapons"));

            // Screens - Scene Lock - Story Board

            G.TextureSheets.Add((short)G.TextureSheet.STORYBOARD, new TextureSheet(G.TextureSheet.STORYBOARD, @"Screens\Storyboard"));
            // HOVER_A, like STORYBOARD just above and HOVER_B below, is added to the static
            // G.TextureSheets rather than to the textureSheets parameter, so G.TextureSheets must
            // already exist when execution reaches this point. If the caller passed
            // G.TextureSheets itself, these three keys follow the same duplicate-key rule as every
            // other Add. If it passed a different dictionary, they appear only in G.TextureSheets.
            G.TextureSheets.Add((short)G.TextureSheet.HOVER_A, new TextureSheet(G.TextureSheet.HOVER_A, @"Screens\Storyboard", Vector2.Zero, false, false, false));
            G.TextureSheets.Add((short)G.TextureSheet.HOVER_B, new TextureSheet(G.TextureSheet.HOVER_B, @"Screens\Storyboard", Vector2.Zero, false, false, false));

            // Screens - Hud

            textureSheets.Add((short)G.TextureSheet.HUD_WEAPON_BTN2, new TextureSheet(G.TextureSheet.HUD_WEAPON_BTN2, @"Screens\Hud\weapons"));
            // The three HUD weapon buttons are added in the order 2, 1, 0. Dictionary lookups go
            // by key, so this order has no effect on retrieval; it only sets when a duplicate key
            // would throw.
            textureSheets.Add((short)G.TextureSheet.HUD_WEAPON_BTN1, new TextureSheet(G.TextureSheet.HUD_WEAPON_BTN1, @"Screens\Hud\weapons"));
            textureSheets.Add((short)G.TextureSheet.HUD_WEAPON_BTN0, new TextureSheet(G.TextureSheet.HUD_WEAPON_BTN0, @"Screens\Hud\weapons"));
            // HUD_WEAPON_BAR shares the weapons HUD folder with the buttons but uses the extended
            // form with Vector2.Zero.
            textureSheets.Add((short)G.TextureSheet.HUD_WEAPON_BAR, new TextureSheet(G.TextureSheet.HUD_WEAPON_BAR, @"Screens\Hud\weapons", Vector2.Zero, false, false, false));

            // The status, zombie card and two timer bars are all extended form with Vector2.Zero
            // under Screens\Hud.
            textureSheets.Add((short)G.TextureSheet.HUD_STATUS_BAR, new TextureSheet(G.TextureSheet.HUD_STATUS_BAR, @"Screens\Hud", Vector2.Zero, false, false, false));
            textureSheets.Add((short)G.TextureSheet.HUD_ZOMBIECARD, new TextureSheet(G.TextureSheet.HUD_ZOMBIECARD, @"Screens\Hud", Vector2.Zero, false, false, false));
            textureSheets.Add((short)G.TextureSheet.HUD_SPAWNTIMER_BAR, new TextureSheet(G.TextureSheet.HUD_SPAWNTIMER_BAR, @"Screens\Hud", Vector2.Zero, false, false, false));
            textureSheets.Add((short)G.TextureSheet.HUD_WAVETIMER_BAR, new TextureSheet(G.TextureSheet.HUD_WAVETIMER_BAR, @"Screens\Hud", Vector2.Zero, false, false, false));

            // Turret and vehicle health bars each come as four sheets, BORDER, BALANCE, POWER and
            // DPS, all under Screens\Hud\health_bar with Vector2.Zero.
            textureSheets.Add((short)G.TextureSheet.HUD_TURRET_BORDER, new TextureSheet(G.TextureSheet.HUD_TURRET_BORDER, @"Screens\Hud\health_bar", Vector2.Zero, false, false, false));
            textureSheets.Add((short)G.TextureSheet.HUD_TURRET_BALANCE, new TextureSheet(G.TextureSheet.HUD_TURRET_BALANCE, @"Screens\Hud\health_bar", Vector2.Zero, false, false, false));
            textureSheets.Add((short)G.TextureSheet.HUD_TURRET_POWER, new TextureSheet(G.TextureSheet.HUD_TURRET_POWER, @"Screens\Hud\health_bar", Vector2.Zero, false, false, false));
            textureSheets.Add((short)G.TextureSheet.HUD_TURRET_DPS, new TextureSheet(G.TextureSheet.HUD_TURRET_DPS, @"Screens\Hud\health_bar", Vector2.Zero, false, false, false));
            textureSheets.Add((short)G.TextureSheet.HUD_VEHICLE_BORDER, new TextureSheet(G.TextureSheet.HUD_VEHICLE_BORDER, @"Screens\Hud\health_bar", Vector2.Zero, false, false, false));
            textureSheets.Add((short)G.TextureSheet.HUD_VEHICLE_BALANCE, new TextureSheet(G.TextureSheet.HUD_VEHICLE_BALANCE, @"Screens\Hud\health_bar", Vector2.Zero, false, false, false));
            textureSheets.Add((short)G.TextureSheet.HUD_VEHICLE_POWER, new TextureSheet(G.TextureSheet.HUD_VEHICLE_POWER, @"Screens\Hud\health_bar", Vector2.Zero, false, false, false));
            textureSheets.Add((short)G.TextureSheet.HUD_VEHICLE_DPS, new TextureSheet(G.TextureSheet.HUD_VEHICLE_DPS, @"Screens\Hud\health_bar", Vector2.Zero, false, false, false));

            // The zombie health bar set has five sheets instead of four: it adds DEFAULT and
            // BAMBUSH and has no DPS entry.
            textureSheets.Add((short)G.TextureSheet.HUD_ZOMBIE_BORDER, new TextureSheet(G.TextureSheet.HUD_ZOMBIE_BORDER, @"Screens\Hud\health_bar", Vector2.Zero, false, false, false));
            textureSheets.Add((short)G.TextureSheet.HUD_ZOMBIE_DEFAULT, new TextureSheet(G.TextureSheet.HUD_ZOMBIE_DEFAULT, @"Screens\Hud\health_bar", Vector2.Zero, false, false, false));
            textureSheets.Add((short)G.TextureSheet.HUD_ZOMBIE_BALANCE, new TextureSheet(G.TextureSheet.HUD_ZOMBIE_BALANCE, @"Screens\Hud\health_bar", Vector2.Zero, false, false, false));
            textureSheets.Add((short)G.TextureSheet.HUD_ZOMBIE_POWER, new TextureSheet(G.TextureSheet.HUD_ZOMBIE_POWER, @"Screens\Hud\health_bar", Vector2.Zero, false, false, false));
            textureSheets.Add((short)G.TextureSheet.HUD_ZOMBIE_BAMBUSH, new TextureSheet(G.TextureSheet.HUD_ZOMBIE_BAMBUSH, @"Screens\Hud\health_bar", Vector2.Zero, false, false, false));

            // The six overlay sheets, the flashlight, the damage overlay and the four edge guides,
            // are all identical apart from id and use Vector2.Zero.
            textureSheets.Add((short)G.TextureSheet.HUD_OVL_FLASHLIGHT, new TextureSheet(G.TextureSheet.HUD_OVL_FLASHLIGHT, @"Screens\Hud\overlays", Vector2.Zero, false, false, false));
            textureSheets.Add((short)G.TextureSheet.HUD_OVL_DAMAGED, new TextureSheet(G.TextureSheet.HUD_OVL_DAMAGED, @"Screens\Hud\overlays", Vector2.Zero, false, false, false));
            textureSheets.Add((short)G.TextureSheet.HUD_OVL_GUIDE_BOTTOM, new TextureSheet(G.TextureSheet.HUD_OVL_GUIDE_BOTTOM, @"Screens\Hud\overlays", Vector2.Zero, false, false, false));
            textureSheets.Add((short)G.TextureSheet.HUD_OVL_GUIDE_TOP, new TextureSheet(G.TextureSheet.HUD_OVL_GUIDE_TOP, @"Screens\Hud\overlays", Vector2.Zero, false, false, false));
            textureSheets.Add((short)G.TextureSheet.HUD_OVL_GUIDE_LEFT, new TextureSheet(G.TextureSheet.HUD_OVL_GUIDE_LEFT, @"Screens\Hud\overlays", Vector2.Zero, false, false, false));
            textureSheets.Add((short)G.TextureSheet.HUD_OVL_GUIDE_RIGHT, new TextureSheet(G.TextureSheet.HUD_OVL_GUIDE_RIGHT, @"Screens\Hud\overlays", Vector2.Zero, false, false, false));

            // HUD_HOLOGRAM is built from the Effects\Weapons folder, not from Screens\Hud. It uses
            // a 128 by 32 vector and one range under key 37 with (0, 5).
            textureA = new TextureSheet(G.TextureSheet.HUD_HOLOGRAM, @"Effects\Weapons", new Vector2(128f, 32f), false, false, false);
            {
                textureA.AddAnimation(37, new FrameRange(0, 5));
            }
            // Stored before the award entries, which use only constructors and never touch
            // textureA again after this point.
            textureSheets.Add((short)G.TextureSheet.HUD_HOLOGRAM, textureA);

            // Screens - Awards

            textureSheets.Add((short)G.TextureSheet.AWARD_WINDOW, new TextureSheet(G.TextureSheet.AWARD_WINDOW, @"Screens\Awards", new Vector2(50f, 50f), false, false, false));

            // After AWARD_WINDOW's 50 by 50 vector above, the banners and the four award tiers,
            // dark, gold, purple and platinum, plus AWARD_MAX all use Vector2.Zero under
            // Screens\Awards.
            textureSheets.Add((short)G.TextureSheet.AWARD_BANNERS, new TextureSheet(G.TextureSheet.AWARD_BANNERS, @"Screens\Awards", Vector2.Zero, false, false, false));
            textureSheets.Add((short)G.TextureSheet.AWARD_DARK, new TextureSheet(G.TextureSheet.AWARD_DARK, @"Screens\Awards", Vector2.Zero, false, false, false));
            textureSheets.Add((short)G.TextureSheet.AWARD_GOLD, new TextureSheet(G.TextureSheet.AWARD_GOLD, @"Screens\Awards", Vector2.Zero, false, false, false));
            textureSheets.Add((short)G.TextureSheet.AWARD_PURPLE, new TextureSheet(G.TextureSheet.AWARD_PURPLE, @"Screens\Awards", Vector2.Zero, false, false, false));
            textureSheets.Add((short)G.TextureSheet.AWARD_PLATINUM, new TextureSheet(G.TextureSheet.AWARD_PLATINUM, @"Screens\Awards", Vector2.Zero, false, false, false));
            textureSheets.Add((short)G.TextureSheet.AWARD_MAX, new TextureSheet(G.TextureSheet.AWARD_MAX, @"Screens\Awards", Vector2.Zero, false, false, false));
            // The award icons run from 00 to 29, thirty sheets under Screens\Awards\icons that are
            // identical apart from id. Adding an icon means adding an id and a matching line here.
            textureSheets.Add((short)G.TextureSheet.AWARD_ICON_00, new TextureSheet(G.TextureSheet.AWARD_ICON_00, @"Screens\Awards\icons", Vector2.Zero, false, false, false));
            textureSheets.Add((short)G.TextureSheet.AWARD_ICON_01, new TextureSheet(G.TextureSheet.AWARD_ICON_01, @"Screens\Awards\icons", Vector2.Zero, false, false, false));
            textureSheets.Add((short)G.TextureSheet.AWARD_ICON_02, new TextureSheet(G.TextureSheet.AWARD_ICON_02, @"Screens\Awards\icons", Vector2.Zero, false, false, false));
            textureSheets.Add((short)G.TextureSheet.AWARD_ICON_03, new TextureSheet(G.TextureSheet.AWARD_ICON_03, @"Screens\Awards\icons", Vector2.Zero, false, false, false));
            textureSheets.Add((short)G.TextureSheet.AWARD_ICON_04, new TextureSheet(G.TextureSheet.AWARD_ICON_04, @"Screens\Awards\icons", Vector2.Zero, false, false, false));
            textureSheets.Add((short)G.TextureSheet.AWARD_ICON_05, new TextureSheet(G.TextureSheet.AWARD_ICON_05, @"Screens\Awards\icons", Vector2.Zero, false, false, false));
            textureSheets.Add((short)G.TextureSheet.AWARD_ICON_06, new TextureSheet(G.TextureSheet.AWARD_ICON_06, @"Screens\Awards\icons", Vector2.Zero, false, false, false));
            textureSheets.Add((short)G.TextureSheet.AWARD_ICON_07, new TextureSheet(G.TextureSheet.AWARD_ICON_07, @"Screens\Awards\icons", Vector2.Zero, false, false, false));
            textureSheets.Add((short)G.TextureSheet.AWARD_ICON_08, new TextureSheet(G.TextureSheet.AWARD_ICON_08, @"Screens\Awards\icons", Vector2.Zero, false, false, false));
            textureSheets.Add((short)G.TextureSheet.AWARD_ICON_09, new TextureSheet(G.TextureSheet.AWARD_ICON_09, @"Screens\Awards\icons", Vector2.Zero, false, false, false));
            textureSheets.Add((short)G.TextureSheet.AWARD_ICON_10, new TextureSheet(G.TextureSheet.AWARD_ICON_10, @"Screens\Awards\icons", Vector2.Zero, false, false, false));
            textureSheets.Add((short)G.TextureSheet.AWARD_ICON_11, new TextureSheet(G.TextureSheet.AWARD_ICON_11, @"Screens\Awards\icons", Vector2.Zero, false, false, false));
            textureSheets.Add((short)G.TextureSheet.AWARD_ICON_12, new TextureSheet(G.TextureSheet.AWARD_ICON_12, @"Screens\Awards\icons", Vector2.Zero, false, false, false));
            textureSheets.Add((short)G.TextureSheet.AWARD_ICON_13, new TextureSheet(G.TextureSheet.AWARD_ICON_13, @"Screens\Awards\icons", Vector2.Zero, false, false, false));
            textureSheets.Add((short)G.TextureSheet.AWARD_ICON_14, new TextureSheet(G.TextureSheet.AWARD_ICON_14, @"Screens\Awards\icons", Vector2.Zero, false, false, false));
            textureSheets.Add((short)G.TextureSheet.AWARD_ICON_15, new TextureSheet(G.TextureSheet.AWARD_ICON_15, @"Screens\Awards\icons", Vector2.Zero, false, false, false));
            textureSheets.Add((short)G.TextureSheet.AWARD_ICON_16, new TextureSheet(G.TextureSheet.AWARD_ICON_16, @"Screens\Awards\icons", Vector2.Zero, false, false, false));
            textureSheets.Add((short)G.TextureSheet.AWARD_ICON_17, new TextureSheet(G.TextureSheet.AWARD_ICON_17, @"Screens\Awards\icons", Vector2.Zero, false, false, false));
            textureSheets.Add((short)G.TextureSheet.AWARD_ICON_18, new TextureSheet(G.TextureSheet.AWARD_ICON_18, @"Screens\Awards\icons", Vector2.Zero, false, false, false));
            textureSheets.Add((short)G.TextureSheet.AWARD_ICON_19, new TextureSheet(G.TextureSheet.AWARD_ICON_19, @"Screens\Awards\icons", Vector2.Zero, false, false, false));
            textureSheets.Add((short)G.TextureSheet.AWARD_ICON_20, new TextureSheet(G.TextureSheet.AWARD_ICON_20, @"Screens\Awards\icons", Vector2.Zero, false, false, false));
            textureSheets.Add((short)G.TextureSheet.AWARD_ICON_21, new TextureSheet(G.TextureSheet.AWARD_ICON_21, @"Screens\Awards\icons", Vector2.Zero, false, false, false));
            textureSheets.Add((short)G.TextureSheet.AWARD_ICON_22, new TextureSheet(G.TextureSheet.AWARD_ICON_22, @"Screens\Awards\icons", Vector2.Zero, false, false, false));
            textureSheets.Add((short)G.TextureSheet.AWARD_ICON_23, new TextureSheet(G.TextureSheet.AWARD_ICON_23, @"Screens\Awards\icons", Vector2.Zero, false, false, false));
            textureSheets.Add((short)G.TextureSheet.AWARD_ICON_24, new TextureSheet(G.TextureSheet.AWARD_ICON_24, @"Screens\Awards\icons", Vector2.Zero, false, false, false));
            textureSheets.Add((short)G.TextureSheet.AWARD_ICON_25, new TextureSheet(G.TextureSheet.AWARD_ICON_25, @"Screens\Awards\icons", Vector2.Zero, false, false, false));
            textureSheets.Add((short)G.TextureSheet.AWARD_ICON_26, new TextureSheet(G.TextureSheet.AWARD_ICON_26, @"Screens\Awards\icons", Vector2.Zero, false, false, false));
            textureSheets.Add((short)G.TextureSheet.AWARD_ICON_27, new TextureSheet(G.TextureSheet.AWARD_ICON_27, @"Screens\Awards\icons", Vector2.Zero, false, false, false));
            textureSheets.Add((short)G.TextureSheet.AWARD_ICON_28, new TextureSheet(G.TextureSheet.AWARD_ICON_28, @"Screens\Awards\icons", Vector2.Zero, false, false, false));
            textureSheets.Add((short)G.TextureSheet.AWARD_ICON_29, new TextureSheet(G.TextureSheet.AWARD_ICON_29, @"Screens\Awards\icons", Vector2.Zero, false, false, false));

            // Screens - Elements
            textureSheets.Add((short)G.TextureSheet.HPBAR_PLAYER, new TextureSheet(G.TextureSheet.HPBAR_PLAYER, @"Screens\Elements\Bars", Vector2.Zero, false, false, false));
            // The Screens\Elements\Bars folder holds the player, vehicle and base bars and also
            // AWARD_SHOP_STOPSIGN, all extended form with Vector2.Zero.
            textureSheets.Add((short)G.TextureSheet.VELOCITY_PLAYER, new TextureSheet(G.TextureSheet.VELOCITY_PLAYER, @"Screens\Elements\Bars", Vector2.Zero, false, false, false));
            textureSheets.Add((short)G.TextureSheet.AWARD_SHOP_STOPSIGN, new TextureSheet(G.TextureSheet.AWARD_SHOP_STOPSIGN, @"Screens\Elements\Bars", Vector2.Zero, false, false, false));
            textureSheets.Add((short)G.TextureSheet.XP_PLAYER, new TextureSheet(G.TextureSheet.XP_PLAYER, @"Screens\Elements\Bars", Vector2.Zero, false, false, false));
            textureSheets.Add((short)G.TextureSheet.HPBAR_VEHICLE, new TextureSheet(G.TextureSheet.HPBAR_VEHICLE, @"Screens\Elements\Bars", Vector2.Zero, false, false, false));
            textureSheets.Add((short)G.TextureSheet.HPBAR_BASE, new TextureSheet(G.TextureSheet.HPBAR_BASE, @"Screens\Elements\Bars", Vector2.Zero, false, false, false));

            // Most shop sheets under Screens\Elements\Shop use the extended form with
            // Vector2.Zero. AWARD_AMMO and AWARD_ARMOR are the only ones in this group built with
            // the short form.
            textureSheets.Add((short)G.TextureSheet.AWARD_DOOR, new TextureSheet(G.TextureSheet.AWARD_DOOR, @"Screens\Elements\Shop", Vector2.Zero, false, false, false));
            textureSheets.Add((short)G.TextureSheet.AWARD_DISCOUNT, new TextureSheet(G.TextureSheet.AWARD_DISCOUNT, @"Screens\Elements\Shop", Vector2.Zero, false, false, false));
            textureSheets.Add((short)G.TextureSheet.AWARD_PLATINUMTURRET, new TextureSheet(G.TextureSheet.AWARD_PLATINUMTURRET, @"Screens\Elements\Shop", Vector2.Zero, false, false, false));
            textureSheets.Add((short)G.TextureSheet.AWARD_WEAPON, new TextureSheet(G.TextureSheet.AWARD_WEAPON, @"Screens\Elements\Shop", Vector2.Zero, false, false, false));
            // AWARD_AMMO, and AWARD_ARMOR on the next line, take only id and folder, so any vector
            // or flag values for them come from the two-argument constructor rather than from
            // arguments here.
            textureSheets.Add((short)G.TextureSheet.AWARD_AMMO, new TextureSheet(G.TextureSheet.AWARD_AMMO, @"Screens\Elements\Shop"));
            textureSheets.Add((short)G.TextureSheet.AWARD_ARMOR, new TextureSheet(G.TextureSheet.AWARD_ARMOR, @"Screens\Elements\Shop"));
            textureSheets.Add((short)G.TextureSheet.AWARD_SCRAMBLE, new TextureSheet(G.TextureSheet.AWARD_SCRAMBLE, @"Screens\Elements\Shop", Vector2.Zero, false, false, false));
            textureSheets.Add((short)G.TextureSheet.AWARD_RESTORE, new TextureSheet(G.TextureSheet.AWARD_RESTORE, @"Screens\Elements\Shop", Vector2.Zero, false, false, false));
            textureSheets.Add((short)G.TextureSheet.AWARD_CHARGE, new TextureSheet(G.TextureSheet.AWARD_CHARGE, @"Screens\Elements\Shop", Vector2.Zero, false, false, false));
            textureSheets.Add((short)G.TextureSheet.AWARD_FLASH, new TextureSheet(G.TextureSheet.AWARD_FLASH, @"Screens\Elements\Shop", Vector2.Zero, false, false, false));
            textureSheets.Add((short)G.TextureSheet.AWARD_LANDMINE, new TextureSheet(G.TextureSheet.AWARD_LANDMINE, @"Screens\Elements\Shop", Vector2.Zero, false, false, false));
            textureSheets.Add((short)G.TextureSheet.AWARD_ROCKET, new TextureSheet(G.TextureSheet.AWARD_ROCKET, @"Screens\Elements\Shop", Vector2.Zero, false, false, false));
            textureSheets.Add((short)G.TextureSheet.AWARD_MM, new TextureSheet(G.TextureSheet.AWARD_MM, @"Screens\Elements\Shop", Vector2.Zero, false, false, false));
            textureSheets.Add((short)G.TextureSheet.AWARD_GUIDE, new TextureSheet(G.TextureSheet.AWARD_GUIDE, @"Screens\Elements\Shop", Vector2.Zero, false, false, false));
            textureSheets.Add((short)G.TextureSheet.AWARD_CREDITS, new TextureSheet(G.TextureSheet.AWARD_CREDITS, @"Screens\Elements\Shop", Vector2.Zero, false, false, false));
            textureSheets.Add((short)G.TextureSheet.AWARD_GRID, new TextureSheet(G.TextureSheet.AWARD_GRID, @"Screens\Elements\Shop", Vector2.Zero, false, false, false));
            textureSheets.Add((short)G.TextureSheet.AWARD_EXIT, new TextureSheet(G.TextureSheet.AWARD_EXIT, @"Screens\Elements\Shop", Vector2.Zero, false, false, false));
            textureSheets.Add((short)G.TextureSheet.AWARD_PROFILE, new TextureSheet(G.TextureSheet.AWARD_PROFILE, @"Screens\Elements\Shop", Vector2.Zero, false, false, false));
            textureSheets.Add((short)G.TextureSheet.AWARD_SETTINGS, new TextureSheet(G.TextureSheet.AWARD_SETTINGS, @"Screens\Elements\Shop", Vector2.Zero, false, false, false));
            textureSheets.Add((short)G.TextureSheet.AWARD_MUSIC, new TextureSheet(G.TextureSheet.AWARD_MUSIC, @"Screens\Elements\Shop", Vector2.Zero, false, false, false));

            // WEAPON_ICONS and WEAPON_BOXES share Screens\Elements\Weapons and both use the short
            // form.
            textureSheets.Add((short)G.TextureSheet.WEAPON_ICONS, new TextureSheet(G.TextureSheet.WEAPON_ICONS, @"Screens\Elements\Weapons"));
            textureSheets.Add((short)G.TextureSheet.WEAPON_BOXES, new TextureSheet(G.TextureSheet.WEAPON_BOXES, @"Screens\Elements\Weapons"));

            // The window elements, border, diamond, banner and the three white variants, are
            // extended form with Vector2.Zero.
            textureSheets.Add((short)G.TextureSheet.AWARD_BORDER, new TextureSheet(G.TextureSheet.AWARD_BORDER, @"Screens\Elements\Windows", Vector2.Zero, false, false, false));
            textureSheets.Add((short)G.TextureSheet.AWARD_DIAMOND, new TextureSheet(G.TextureSheet.AWARD_DIAMOND, @"Screens\Elements\Windows", Vector2.Zero, false, false, false));
            textureSheets.Add((short)G.TextureSheet.XMLBANNER, new TextureSheet(G.TextureSheet.XMLBANNER, @"Screens\Elements\Windows", Vector2.Zero, false, false, false));
            textureSheets.Add((short)G.TextureSheet.WHITE_MAIN, new TextureSheet(G.TextureSheet.WHITE_MAIN, @"Screens\Elements\Windows", Vector2.Zero, false, false, false));
            textureSheets.Add((short)G.TextureSheet.WHITE_SECOND, new TextureSheet(G.TextureSheet.WHITE_SECOND, @"Screens\Elements\Windows", Vector2.Zero, false, false, false));
            textureSheets.Add((short)G.TextureSheet.WHITE_HIGHLIGHT, new TextureSheet(G.TextureSheet.WHITE_HIGHLIGHT, @"Screens\Elements\Windows", Vector2.Zero, false, false, false));

            // LEADERBOARD_GRIDBG uses the short form, while LEADERBOARD_GRID_MODEL on the next
            // line uses the extended form with Vector2.Zero.
            textureSheets.Add((short)G.TextureSheet.LEADERBOARD_GRIDBG, new TextureSheet(G.TextureSheet.LEADERBOARD_GRIDBG, @"Screens\Elements"));
            textureSheets.Add((short)G.TextureSheet.LEADERBOARD_GRID_MODEL, new TextureSheet(G.TextureSheet.LEADERBOARD_GRID_MODEL, @"Screens\Elements", Vector2.Zero, false, false, false));

            // The four aim markers, crosshair, topper, turret and forward, share Screens\Elements
            // and Vector2.Zero.
            textureSheets.Add((short)G.TextureSheet.AIM_CROSSHAIR, new TextureSheet(G.TextureSheet.AIM_CROSSHAIR, @"Screens\Elements", Vector2.Zero, false, false, false));
            textureSheets.Add((short)G.TextureSheet.AIM_TOPPER, new TextureSheet(G.TextureSheet.AIM_TOPPER, @"Screens\Elements", Vector2.Zero, false, false, false));
            textureSheets.Add((short)G.TextureSheet.AIM_TURRET, new TextureSheet(G.TextureSheet.AIM_TURRET, @"Screens\Elements", Vector2.Zero, false, false, false));
            textureSheets.Add((short)G.TextureSheet.AIM_FORWARD, new TextureSheet(G.TextureSheet.AIM_FORWARD, @"Screens\Elements", Vector2.Zero, false, false, false));

            // TR_FHELPER uses an 80 by 80 vector, a size used by no other entry here, while
            // TR_CHOICE next to it uses Vector2.Zero.
            textureSheets.Add((short)G.TextureSheet.TR_FHELPER, new TextureSheet(G.TextureSheet.TR_FHELPER, @"Screens\Elements", new Vector2(80f, 80f), false, false, false));
            textureSheets.Add((short)G.TextureSheet.TR_CHOICE, new TextureSheet(G.TextureSheet.TR_CHOICE, @"Screens\Elements", Vector2.Zero, false, false, false));

            // Screens - Fonts
            textureSheets.Add((short)G.TextureSheet.DEBUG_FIERY, new TextureSheet(G.TextureSheet.DEBUG_FIERY, @"Screens\Font"));
            // The two debug font sheets use the short form under Screens\Font and get no
            // animations.
            textureSheets.Add((short)G.TextureSheet.DEBUG_PUNCTURED, new TextureSheet(G.TextureSheet.DEBUG_PUNCTURED, @"Screens\Font"));

            // Screens - Character Choice

            textureSheets.Add((short)G.TextureSheet.CHARACTER_CHOOSE_S01, new TextureSheet(G.TextureSheet.CHARACTER_CHOOSE_S01, @"Screens\CharSelect", Vector2.Zero, false, false, false));
            // The character select screen registers seven S sheets, 01 to 07, and then seven L
            // sheets, 01 to 07, fourteen in all, each extended form with Vector2.Zero.
            textureSheets.Add((short)G.TextureSheet.CHARACTER_CHOOSE_S02, new TextureSheet(G.TextureSheet.CHARACTER_CHOOSE_S02, @"Screens\CharSelect", Vector2.Zero, false, false, false));
            textureSheets.Add((short)G.TextureSheet.CHARACTER_CHOOSE_S03, new TextureSheet(G.TextureSheet.CHARACTER_CHOOSE_S03, @"Screens\CharSelect", Vector2.Zero, false, false, false));
            textureSheets.Add((short)G.TextureSheet.CHARACTER_CHOOSE_S04, new TextureSheet(G.TextureSheet.CHARACTER_CHOOSE_S04, @"Screens\CharSelect", Vector2.Zero, false, false, false));
            textureSheets.Add((short)G.TextureSheet.CHARACTER_CHOOSE_S05, new TextureSheet(G.TextureSheet.CHARACTER_CHOOSE_S05, @"Screens\CharSelect", Vector2.Zero, false, false, false));
            textureSheets.Add((short)G.TextureSheet.CHARACTER_CHOOSE_S06, new TextureSheet(G.TextureSheet.CHARACTER_CHOOSE_S06, @"Screens\CharSelect", Vector2.Zero, false, false, false));
            textureSheets.Add((short)G.TextureSheet.CHARACTER_CHOOSE_S07, new TextureSheet(G.TextureSheet.CHARACTER_CHOOSE_S07, @"Screens\CharSelect", Vector2.Zero, false, false, false));
            // The L series restarts its numbering at 01, so the S and L sets are told apart only
            // by the letter in their ids.
            textureSheets.Add((short)G.TextureSheet.CHARACTER_CHOOSE_L01, new TextureSheet(G.TextureSheet.CHARACTER_CHOOSE_L01, @"Screens\CharSelect", Vector2.Zero, false, false, false));
            textureSheets.Add((short)G.TextureSheet.CHARACTER_CHOOSE_L02, new TextureSheet(G.TextureSheet.CHARACTER_CHOOSE_L02, @"Screens\CharSelect", Vector2.Zero, false, false, false));
            textureSheets.Add((short)G.TextureSheet.CHARACTER_CHOOSE_L03, new TextureSheet(G.TextureSheet.CHARACTER_CHOOSE_L03, @"Screens\CharSelect", Vector2.Zero, false, false, false));
            textureSheets.Add((short)G.TextureSheet.CHARACTER_CHOOSE_L04, new TextureSheet(G.TextureSheet.CHARACTER_CHOOSE_L04, @"Screens\CharSelect", Vector2.Zero, false, false, false));
            textureSheets.Add((short)G.TextureSheet.CHARACTER_CHOOSE_L05, new TextureSheet(G.TextureSheet.CHARACTER_CHOOSE_L05, @"Screens\CharSelect", Vector2.Zero, false, false, false));
            textureSheets.Add((short)G.TextureSheet.CHARACTER_CHOOSE_L06, new TextureSheet(G.TextureSheet.CHARACTER_CHOOSE_L06, @"Screens\CharSelect", Vector2.Zero, false, false, false));
            textureSheets.Add((short)G.TextureSheet.CHARACTER_CHOOSE_L07, new TextureSheet(G.TextureSheet.CHARACTER_CHOOSE_L07, @"Screens\CharSelect", Vector2.Zero, false, false, false));

            // Screens - Graphics
            textureSheets.Add((short)G.TextureSheet.STARFIELD, new TextureSheet(G.TextureSheet.STARFIELD, @"Screens\Graphics", new Vector2(1280f, 720f), false, false, false));
            // AURORA matches STARFIELD above with a 1280 by 720 vector, as do FLOORICE and
            // FLOORLEAF, while NOISEFIELD uses 1024 by 512.
            textureSheets.Add((short)G.TextureSheet.AURORA, new TextureSheet(G.TextureSheet.AURORA, @"Screens\Graphics", new Vector2(1280f, 720f), false, false, false));
            textureSheets.Add((short)G.TextureSheet.NOISEFIELD, new TextureSheet(G.TextureSheet.NOISEFIELD, @"Screens\Graphics", new Vector2(1024f, 512f), false, false, false));
            textureSheets.Add((short)G.TextureSheet.FLOORICE, new TextureSheet(G.TextureSheet.FLOORICE, @"Screens\Graphics", new Vector2(1280f, 720f), false, false, false));
            textureSheets.Add((short)G.TextureSheet.FLOORLEAF, new TextureSheet(G.TextureSheet.FLOORLEAF, @"Screens\Graphics", new Vector2(1280f, 720f), false, false, false));
            // From DEATHSTAR onward most background sheets use Vector2.Zero. The exceptions are
            // MINESHAFT at 64 by 64, LOGO at 256 by 80, and ASCEND_DESCEND and BRIGADE_MENU, which
            // use the short form.
            textureSheets.Add((short)G.TextureSheet.DEATHSTAR, new TextureSheet(G.TextureSheet.DEATHSTAR, @"Screens\Graphics", Vector2.Zero, false, false, false));
            textureSheets.Add((short)G.TextureSheet.SPACESTATION, new TextureSheet(G.TextureSheet.SPACESTATION, @"Screens\Graphics", Vector2.Zero, false, false, false));
            textureSheets.Add((short)G.TextureSheet.ICEFIELD, new TextureSheet(G.TextureSheet.ICEFIELD, @"Screens\Graphics", Vector2.Zero, false, false, false));
            textureSheets.Add((short)G.TextureSheet.WORLD_FLOOR, new TextureSheet(G.TextureSheet.WORLD_FLOOR, @"Screens\Graphics", Vector2.Zero, false, false, false));
            textureSheets.Add((short)G.TextureSheet.SPACESTATION_PARTICLES, new TextureSheet(G.TextureSheet.SPACESTATION_PARTICLES, @"Screens\Graphics", Vector2.Zero, false, false, false));
            textureSheets.Add((short)G.TextureSheet.EARTH_BACKLIGHTS, new TextureSheet(G.TextureSheet.EARTH_BACKLIGHTS, @"Screens\Graphics", Vector2.Zero, false, false, false));
            textureSheets.Add((short)G.TextureSheet.GLASSFLARE, new TextureSheet(G.TextureSheet.GLASSFLARE, @"Screens\Graphics", Vector2.Zero, false, false, false));
            textureSheets.Add((short)G.TextureSheet.WAREHOUSE, new TextureSheet(G.TextureSheet.WAREHOUSE, @"Screens\Graphics", Vector2.Zero, false, false, false));
            // MINESHAFT is the only 64 by 64 sheet in the Screens\Graphics folder.
            textureSheets.Add((short)G.TextureSheet.MINESHAFT, new TextureSheet(G.TextureSheet.MINESHAFT, @"Screens\Graphics", new Vector2(64f, 64f), false, false, false));
            textureSheets.Add((short)G.TextureSheet.ASCEND_DESCEND, new TextureSheet(G.TextureSheet.ASCEND_DESCEND, @"Screens\Graphics"));
            textureSheets.Add((short)G.TextureSheet.DARKNESS, new TextureSheet(G.TextureSheet.DARKNESS, @"Screens\Graphics", Vector2.Zero, false, false, false));
            textureSheets.Add((short)G.TextureSheet.DUNGEON_FADE, new TextureSheet(G.TextureSheet.DUNGEON_FADE, @"Screens\Graphics", Vector2.Zero, false, false, false));
            textureSheets.Add((short)G.TextureSheet.BLOBSHADOW, new TextureSheet(G.TextureSheet.BLOBSHADOW, @"Screens\Graphics", Vector2.Zero, false, false, false));
            textureSheets.Add((short)G.TextureSheet.SKYDOME, new TextureSheet(G.TextureSheet.SKYDOME, @"Screens\Graphics", Vector2.Zero, false, false, false));
            textureSheets.Add((short)G.TextureSheet.CAMERA_GRID, new TextureSheet(G.TextureSheet.CAMERA_GRID, @"Screens\Graphics", Vector2.Zero, false, false, false));
            textureSheets.Add((short)G.TextureSheet.BRIGADE_MENU, new TextureSheet(G.TextureSheet.BRIGADE_MENU, @"Screens\Graphics"));
            textureSheets.Add((short)G.TextureSheet.BRIEFING_SCREEN, new TextureSheet(G.TextureSheet.BRIEFING_SCREEN, @"Screens\Graphics", Vector2.Zero, false, false, false));
            textureSheets.Add((short)G.TextureSheet.BLACKSCREEN, new TextureSheet(G.TextureSheet.BLACKSCREEN, @"Screens\Graphics", Vector2.Zero, false, false, false));
            // LOGO is the last background entry and uses a non-square 256 by 80 vector.
            textureSheets.Add((short)G.TextureSheet.LOGO, new TextureSheet(G.TextureSheet.LOGO, @"Screens\Graphics", new Vector2(256f, 80f), false, false, false));

            // Screens - World - Shared

            textureSheets.Add((short)G.TextureSheet.WHITE_PIXEL, new TextureSheet(G.TextureSheet.WHITE_PIXEL, @"Screens\Shared", new Vector2(1f, 1f), false, false, false));
            // FUELTRAIL uses the short form under Screens\Shared, next to WHITE_PIXEL above, whose
            // vector is 1 by 1.
            textureSheets.Add((short)G.TextureSheet.FUELTRAIL, new TextureSheet(G.TextureSheet.FUELTRAIL, @"Screens\Shared"));

            // SAND_FLOOR also lives under Screens\Shared but uses the extended form with
            // Vector2.Zero.
            textureSheets.Add((short)G.TextureSheet.SAND_FLOOR, new TextureSheet(G.TextureSheet.SAND_FLOOR, @"Screens\Shared", Vector2.Zero, false, false, false));

            // MAP_S07 and MAP_S08 are the only entries using the top-level Maps folder, both with
            // Vector2.Zero.
            textureSheets.Add((short)G.TextureSheet.MAP_S07, new TextureSheet(G.TextureSheet.MAP_S07, @"Maps", Vector2.Zero, false, false, false));
            textureSheets.Add((short)G.TextureSheet.MAP_S08, new TextureSheet(G.TextureSheet.MAP_S08, @"Maps", Vector2.Zero, false, false, false));

            // Graphics - Bots

            textureSheets.Add((short)G.TextureSheet.BOT_REAPER_A00, new TextureSheet(G.TextureSheet.BOT_REAPER_A00, @"Props\Monsters"));
            // All the bot sheets, from BOT_REAPER_A00 just above to BOT_SHOCKER_G00 at the end,
            // use the short form under Props\Monsters and get no animations. That makes twenty-six
            // entries that differ only by id.
            textureSheets.Add((short)G.TextureSheet.BOT_REAPER_G00, new TextureSheet(G.TextureSheet.BOT_REAPER_G00, @"Props\Monsters"));
            textureSheets.Add((short)G.TextureSheet.BOT_SMASHER_A00, new TextureSheet(G.TextureSheet.BOT_SMASHER_A00, @"Props\Monsters"));
            textureSheets.Add((short)G.TextureSheet.BOT_SMASHER_G00, new TextureSheet(G.TextureSheet.BOT_SMASHER_G00, @"Props\Monsters"));
            textureSheets.Add((short)G.TextureSheet.BOT_BRUTA_A00, new TextureSheet(G.TextureSheet.BOT_BRUTA_A00, @"Props\Monsters"));
            textureSheets.Add((short)G.TextureSheet.BOT_BRUTA_B00, new TextureSheet(G.TextureSheet.BOT_BRUTA_B00, @"Props\Monsters"));
            textureSheets.Add((short)G.TextureSheet.BOT_BRUTA_G00, new TextureSheet(G.TextureSheet.BOT_BRUTA_G00, @"Props\Monsters"));
            textureSheets.Add((short)G.TextureSheet.BOT_MAKARA_A00, new TextureSheet(G.TextureSheet.BOT_MAKARA_A00, @"Props\Monsters"));
            textureSheets.Add((short)G.TextureSheet.BOT_MAKARA_A01, new TextureSheet(G.TextureSheet.BOT_MAKARA_A01, @"Props\Monsters"));
            textureSheets.Add((short)G.TextureSheet.BOT_MAKARA_A02, new TextureSheet(G.TextureSheet.BOT_MAKARA_A02, @"Props\Monsters"));
            textureSheets.Add((short)G.TextureSheet.BOT_MAKARA_B00, new TextureSheet(G.TextureSheet.BOT_MAKARA_B00, @"Props\Monsters"));
            textureSheets.Add((short)G.TextureSheet.BOT_MAKARA_G00, new TextureSheet(G.TextureSheet.BOT_MAKARA_G00, @"Props\Monsters"));
            textureSheets.Add((short)G.TextureSheet.BOT_MONSTROSITY_A00, new TextureSheet(G.TextureSheet.BOT_MONSTROSITY_A00, @"Props\Monsters"));
            textureSheets.Add((short)G.TextureSheet.BOT_MONSTROSITY_G00, new TextureSheet(G.TextureSheet.BOT_MONSTROSITY_G00, @"Props\Monsters"));
            textureSheets.Add((short)G.TextureSheet.BOT_BEAST_A00, new TextureSheet(G.TextureSheet.BOT_BEAST_A00, @"Props\Monsters"));
            textureSheets.Add((short)G.TextureSheet.BOT_BEAST_G00, new TextureSheet(G.TextureSheet.BOT_BEAST_G00, @"Props\Monsters"));
            textureSheets.Add((short)G.TextureSheet.BOT_HOVERCYCLE_A00, new TextureSheet(G.TextureSheet.BOT_HOVERCYCLE_A00, @"Props\Monsters"));
            textureSheets.Add((short)G.TextureSheet.BOT_HOVERCYCLE_G00, new TextureSheet(G.TextureSheet.BOT_HOVERCYCLE_G00, @"Props\Monsters"));
            // The four vehicle bot sheets, BT00 to BT03, follow the same short-form pattern as the
            // creature bots around them.
            textureSheets.Add((short)G.TextureSheet.BOT_VEHICLE_BT00, new TextureSheet(G.TextureSheet.BOT_VEHICLE_BT00, @"Props\Monsters"));
            textureSheets.Add((short)G.TextureSheet.BOT_VEHICLE_BT01, new TextureSheet(G.TextureSheet.BOT_VEHICLE_BT01, @"Props\Monsters"));
            textureSheets.Add((short)G.TextureSheet.BOT_VEHICLE_BT02, new TextureSheet(G.TextureSheet.BOT_VEHICLE_BT02, @"Props\Monsters"));
            textureSheets.Add((short)G.TextureSheet.BOT_VEHICLE_BT03, new TextureSheet(G.TextureSheet.BOT_VEHICLE_BT03, @"Props\Monsters"));
            textureSheets.Add((short)G.TextureSheet.BOT_WRENCH_A00, new TextureSheet(G.TextureSheet.BOT_WRENCH_A00, @"Props\Monsters"));
            textureSheets.Add((short)G.TextureSheet.BOT_WRENCH_G00, new TextureSheet(G.TextureSheet.BOT_WRENCH_G00, @"Props\Monsters"));
            textureSheets.Add((short)G.TextureSheet.BOT_SHOCKER_A00, new TextureSheet(G.TextureSheet.BOT_SHOCKER_A00, @"Props\Monsters"));
            // This is the last Add in the method. If it completes without an exception, every
            // entry listed above has been inserted into its target dictionary, and nothing in the
            // method removes or replaces one afterwards.
            textureSheets.Add((short)G.TextureSheet.BOT_SHOCKER_G00, new TextureSheet(G.TextureSheet.BOT_SHOCKER_G00, @"Props\Monsters"));
        }

        #endregion
    }
}

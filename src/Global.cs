using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace SnowSurvival
{
    /// <summary>
    /// Game-wide state, ids and drawing helpers, reached everywhere as G.
    /// </summary>
    public static class Global
    {
        #region State and drawing

        /***************************************************
         * Members
         **************************************************/

        public static SnowSurvivalGame MainGameInstance;
        public static Engine GameEngine;
        public static Director GameDirector;
        public static SignInManager SignInManager;
        public static SoundManager SoundMgr;
        public static SpriteBatch SpriteBatch;
        public static ScreenGaming ScreenGaming;

        /// <summary>
        /// Every loaded sheet, keyed by its sheet number (TextureSetup fills it).
        /// </summary>
        public static Dictionary<short, SnowSurvival.TextureSheet> TextureSheets = new Dictionary<short, SnowSurvival.TextureSheet>();
        /// <summary>
        /// The 8 SpriteFonts, keyed 0 to 7 in load order; G.Fonts names the same keys.
        /// </summary>
        public static Dictionary<int, SpriteFont> FontsOld;
        public static Effect Effect_Nuke;
        public static Texture2D IntroTexture;
        public static Texture2D IntroTexture_1px;
        public static RenderTarget2D GroundStainRenderTarget_A;
        public static RenderTarget2D GroundStainRenderTarget_B;
        public static bool ClearGroundStainRenderTargets;

        public static Dictionary<int, MonsterProp> MasterMonsterDetailsList;
        public static Dictionary<int, WeaponProp> MasterWeaponDetailsList;
        public static Dictionary<int, ProjectileProp> MasterProjectileDetailsList;
        public static Dictionary<int, ParticleSystemProp> MasterParticleSystemDetailsList;
        public static Dictionary<int, SplatterProp> MasterSplatterDetailsList;
        public static Dictionary<int, SplatterProp> MasterSplatterDetailsList_FROM_XML = new Dictionary<int, SplatterProp>();

        /// <summary>
        /// Display size in pixels, set from the viewport when content loads.
        /// </summary>
        public static Point VduSize;
        public static Point HalfVDU { get { return new Point(VduSize.X / 2, VduSize.Y / 2); } }
        public static float Zoom = 1.0f;
        /// <summary>
        /// Fraction of the screen the players may spread from the centre before the camera zooms
        /// out.
        /// </summary>
        public static float ZoomBorder = 0.4f;

        /// <summary>
        /// Side in pixels of the square maps and of the ground-stain render targets.
        /// </summary>
        public const int MapSize = 3072;
        public const int MapSize_Over2 = MapSize / 2;
        /// <summary>
        /// Margin kept clear along the near map edges; Map sets the far boundary from it.
        /// </summary>
        public static Vector2 MapBoundary_Near = new Vector2(100, 100);
        public static Vector2 MapBoundary_Far;

        public const int TICKS_PER_SECOND = 60;
        public const int MonsterCap = 100;
        public const int NukeDamage = 1000;
        public static Color HighlightTextColour = Color.Gold;

        public const int AwardMessageDisplaTime = 300;
        public const int AwardMessageDisplayMax = 3;
        public const int AwardMessageDisplayMax_Gaming = 2;

        /// <summary>
        /// Survival weapons in each weapon slot, as listed in the shop tabs.
        /// </summary>
        public const int PistolCount = 5;
        public const int SmgCount = 4;
        public const int ShotgunCount = 4;
        public const int RifleCount = 6;
        public const int SniperCount = 4;
        public const int AllWeaponCount = PistolCount + SmgCount + ShotgunCount + RifleCount + SniperCount;
        /// <summary>
        /// Full lengths of the shop's damage (per second) and range bars.
        /// </summary>
        public const int WeaponMax_Damage = 1200;
        public const int WeaponMax_Range = 2000;

        /// <summary>
        /// Projectile class names with their own explosion (ProjectileProp.Explode), distinct from
        /// the literal 64 and 65 in the same switch.
        /// </summary>
        public const int CLASSNAME_FREEZE_GRENADE = 60;
        public const int CLASSNAME_EXPLOSIVE_TIPPED_ARROW = 61;
        public const int CLASSNAME_NUKE = 62;
        public const int CLASSNAME_BOMB = 63;
        public const int CLASSNAME_ZOMBIE_BOMB = 66;
        public const int CLASSNAME_FIRE_COCKTAIL = (int)PropSetup.ClassName.RAYGUN_MOLOTOV;
        /// <summary>
        /// ProjectileProp.ExplosiveType: 1 explodes on a wall, 2 bounces off it.
        /// </summary>
        public const int EXPLOSION_ON_WALL = 1;
        public const int EXPLOSION_BOUNCE = 2;
        public const int DRAWORDER_ABOVE_MONSTERS = 16;
        /// <summary>
        /// Monster kinds (keys of MasterMonsterDetailsList); no kind is an ice monster.
        /// </summary>
        public const int MONSTERNAME_ZOMBIE_LARGE = PropSetup.EntityType.ZombieFat;
        public const int MONSTERNAME_ICEGMZ = -1;
        /// <summary>
        /// Keys of MasterParticleSystemDetailsList and MasterSplatterDetailsList.
        /// </summary>
        public const int PARTICLESYSTEM_EXPLOSION_1 = (int)PropSetup.PARTICLE_SYSTEM_TYPE.BURN_CORE;
        public const int PARTICLESYSTEM_EXPLOSION_2 = (int)PropSetup.PARTICLE_SYSTEM_TYPE.BURN_SMOKE;
        public const int PARTICLESYSTEM_EXPLOSION_SHOCKWAVE = (int)PropSetup.PARTICLE_SYSTEM_TYPE.BURN_SHOCKWAVE;
        public const int PARTICLESYSTEM_EXPLOSION_NUKE = (int)PropSetup.PARTICLE_SYSTEM_TYPE.BURN_FORCE_FIELD;
        public const int PARTICLESYSTEM_EXPLOSION_GUTS_1 = (int)PropSetup.PARTICLE_SYSTEM_TYPE.BLOOD_BURST;
        public const int PARTICLESYSTEM_EXPLOSION_GUTS_2 = (int)PropSetup.PARTICLE_SYSTEM_TYPE.ZOMBIE_TORSO_GIB;
        public const int SPLATTER_EXPLOSION_FIRE_LARGE = 182;
        public const int SPLATTER_EXPLOSION_FIRE_FIRE = 168;
        public const int SPLATTER_EXPLOSION_FIRE_PARTICLES = 169;
        public const int SPLATTER_EXPLOSION_GUTS = 173;
        public const int SOUND_GRENADE_EXPLODE = (int)Sound.efx_explosion_1;
        public const int SOUND_ZOMBIE_BOMB_EXPLODE = (int)Sound.m_boomer_die;
        public const int SOUND_FIRE_COCKTAIL_SHATTER = (int)Sound.efx_ice_break;

        /// <summary>
        /// DrawOrder layer of monsters on the ground.
        /// </summary>
        public enum DrawLayer
        {
            MONSTER = 12,
        }

        /// <summary>
        /// Map collision tile lists; 2 holds the monsters.
        /// </summary>
        public enum TileTypes
        {
            MONSTER = 2,
        }

        /// <summary>
        /// MonsterProp.MeleeSpecialDamage; 0 is none.
        /// </summary>
        public enum SpecialDamageType
        {
            KAMIKAZE = 1,
            POISON = 2,
        }

        /// <summary>
        /// Special loot categories (MonsterProp.SpecialLootFromCategory): the commonest draw gives
        /// ammo, the rarest the flamethrower.
        /// </summary>
        public enum LootRarity
        {
            MOST = 0,
            HIGH = 1,
            MEDIUM = 2,
            SUPPER = 3,
            LOW = 4,
            RARE = 5,
        }

        /// <summary>
        /// Radio message numbers (RadioMessage.Setup).
        /// </summary>
        public static class RADIO_MESSAGE
        {
            public const int HUMAN_LETS_GO = 11;
        }

        /// <summary>
        /// The 8 loaded fonts, numbered by their key in FontsOld.
        /// </summary>
        public enum Fonts
        {
            mir_custom_50_l = 0,
            mir_custom_50_r = 1,
            Size_18_r = 2,
            mir_custom_70_b = 3,
            mir_custom_60_r = 4,
            mir_custom_60_b = 5,
            mir_custom_70_r = 6,
            mir_custom_100_r = 7,
        }

        /// <summary>
        /// Text alignment about the given x position, as DrawString takes it.
        /// </summary>
        public enum Justification
        {
            Left = 0,
            Right = 1,
            Center = 2,
        }

        private static int LastUid = 0;

        /***************************************************
         * Methods
         **************************************************/

        /// <summary>
        /// A new id on every call.
        /// </summary>
        public static int GetUid()
        {
            LastUid++;
            return LastUid;
        }

        /// <summary>
        /// Draws the sheet's whole texture stretched over destination.
        /// </summary>
        public static void Draw(int sheet, Rectangle destination, Color colour)
        {
            TextureSheets[(short)sheet].Draw(destination, colour);
        }

        /// <summary>
        /// Draws the sheet's whole texture with its top-left corner at position.
        /// </summary>
        public static void Draw(int sheet, Vector2 position)
        {
            TextureSheets[(short)sheet].Draw(position, Color.White);
        }

        public static void Draw(int sheet, Vector2 position, Color colour)
        {
            TextureSheets[(short)sheet].Draw(position, colour);
        }

        /// <summary>
        /// Draws one sprite of the sheet with its top-left corner at position.
        /// </summary>
        public static void Draw(int sheet, Vector2 position, int sprite)
        {
            TextureSheets[(short)sheet].Draw(position, sprite, Color.White);
        }

        public static void Draw(int sheet, Vector2 position, int sprite, Color colour)
        {
            TextureSheets[(short)sheet].Draw(position, sprite, colour);
        }

        /// <summary>
        /// Draws one sprite of the sheet centred on position, rotated and scaled.
        /// </summary>
        public static void Draw(int sheet, Vector2 position, int sprite, Color colour, float rotation, float scale)
        {
            TextureSheets[(short)sheet].Draw(position, sprite, rotation, scale, colour);
        }

        public static void Draw(int sheet, Vector2 position, int sprite, float rotation, float scale)
        {
            TextureSheets[(short)sheet].Draw(position, sprite, rotation, scale, Color.White);
        }

        public static int DrawString(Fonts font, string text, Vector2 position, Color colour)
        {
            return DrawString(font, text, position, colour, (int)Justification.Left);
        }

        /// <summary>
        /// Draws text left of, right of or centred on position.X (G.Justification). Returns the x
        /// where the drawn text starts, so a caller can place something just before it.
        /// </summary>
        public static int DrawString(Fonts font, string text, Vector2 position, Color colour, int justification)
        {
            SpriteFont spriteFont = FontsOld[(int)font];
            float width = spriteFont.MeasureString(text).X;

            if (justification == (int)Justification.Right)
            {
                position.X -= width;
            }
            else if (justification == (int)Justification.Center)
            {
                position.X -= width / 2;
            }

            SpriteBatch.DrawString(spriteFont, text, position, colour);
            return (int)position.X;
        }

        #endregion

        #region Screens, menus and modes

        /// <summary>
        /// Screen ids: Engine keys its screen list and screen stack by these numbers.
        /// </summary>
        public enum GAMESCREEN
        {
            GAME_START_UP = 0,
            HOME = 1,
            OPTIONS = 2,
            CONFIRMATION = 3,
            CREDITS = 4,
            JOIN_GAME = 5,
            MAP_END = 6,
            WAITING_FOR_STORAGE = 7,
            USE_NO_STORAGE_OPTION = 8,
            HIGH_SCORES = 9,
            PAUSE = 10,
            PLAYER_STATS = 11,
            DEATH = 12,
            CAMERA_PAN = 13,
            FADE_OUT = 14,
            WELCOME_TO_SHOW = 15,
            INTRO = 16,
            SPAWN_CHOICE = 17,
            CONTROLS = 18,
            LOADING = 19,
            START_SPLASH = 20,
            CONTROLLER_DISCONNECTED = 21,
            SAME_PROFILE_ERROR = 22,
            SET_INITIAL_MAP = 23,
            STATS_NOT_AVAILABLE = 24,
            NOT_AVAILABLE_IN_TRIAL = 25,
            COUNTRY_SELECT = 26,
            GAME_COMPLETE = 27,
            FREEZE = 28,
            LIVE_REQUIRED = 29,
            CAMP = 30,
            TRIAL_OVER = 31,
            GAMING = 32,
            EDITOR = 33,
            SHOP_AND_STATS = 34,
            GAME_LOBBY = 35,
            SUMMARY = 36,
        }

        /// <summary>
        /// Menu action codes produced by InputMenu; -1 there means no action. The numbers are the
        /// ones screens compare as literals (3 A confirms, 2 B backs out, 6 and 7 move up and
        /// down, 8 to 15 turn pages).
        /// </summary>
        public enum MenuActions
        {
            XButton = 0,
            YButton = 1,
            BButton = 2,
            AButton = 3,
            StartButton = 4,
            BackButton = 5,
            DPadUp = 6,
            DPadDown = 7,
            DPadLeft = 8,
            DPadRight = 9,
            RightShoulder = 10,
            LeftShoulder = 11,
            RightTrigger = 12,
            LeftTrigger = 13,
            RightStickRight = 14,
            RightStickLeft = 15,
            RightStickUp = 16,
            RightStickDown = 17,
        }

        /// <summary>
        /// Director.PlayMode. A player's stats are kept under SURVIVAL in both modes, as
        /// Director.CreatePlayerProp starts every game's stats with mode 1.
        /// </summary>
        public enum GAMEMODE
        {
            CAMPAIGN = 0,
            SURVIVAL = 1,
        }

        /// <summary>
        /// Engine.GeneralStoragePreference: not asked yet, play without saving, device chosen.
        /// </summary>
        public enum STORAGEPREF
        {
            UNKNOWN = -1,
            DEFAULT = 0,
            USE_STORAGE = 1,
        }

        /// <summary>
        /// GamePlayer.StoragePreference, with the same meanings as STORAGEPREF.
        /// </summary>
        public enum StoragePreference
        {
            NOT_SET = -1,
            NONE_SELECTED = 0,
            SELECTED = 1,
        }

        /// <summary>
        /// Specials launched from the d-pad; each is the PlayerProp d-pad slot of that direction
        /// (6 up, 7 down, 8 left, 9 right).
        /// </summary>
        public enum SPECIAL
        {
            MINION = 6,
            PENETRATION_BULLETS = 7,
            SLOW_TIME = 8,
            GIFT = 9,
        }

        /// <summary>
        /// GeneralData.BloodLevel.
        /// </summary>
        public enum BloodLevel
        {
            Low = 0,
            Normal = 1,
            Bloodbath = 2,
        }

        /// <summary>
        /// Sprite numbers on the controller button sheet (controlbutton_small).
        /// </summary>
        public enum BUTTONSECTION
        {
            A = 0,
            B = 2,
        }

        /// <summary>
        /// Button sprite numbers as Utilities.DrawButton takes them.
        /// </summary>
        public static class ControllerButtons
        {
            public const int X = 1;
        }

        /// <summary>
        /// Join screen: characters 1 to 4 (the PropName numbers CharSelect passes), 0 not chosen
        /// yet and 5 do not join; the pictures are sheet numbers.
        /// </summary>
        public const int NOTCHOSENYET = 0;
        public const int SOLDIER_1 = 1;
        public const int ROBOT_X = 2;
        public const int FOXTEMPEST = 3;
        public const int TANKYARD = 4;
        public const int NOSELECTION = -1;
        public const int NOTHING = 0;
        public const int PLAYERNUMBERONE = 0;
        public const int PLAYERNUMBERTWO = 1;
        public const int PLAYERNUMBERTHREE = 2;
        public const int PLAYERNUMBERFOUR = 3;
        public const int DRAWSCALE64 = 64;
        public const int SOLDIER_1_AVAILABLE = (int)TextureSheet.CHARACTER_CHOOSE_L01;
        public const int ROBOT_X_AVAILABLE = (int)TextureSheet.CHARACTER_CHOOSE_L02;
        public const int FOXTEMPEST_AVAILABLE = (int)TextureSheet.CHARACTER_CHOOSE_L03;
        public const int TANKYARD_AVAILABLE = (int)TextureSheet.CHARACTER_CHOOSE_L04;
        public const int SOLDIER_1_UNCHOSEN = (int)TextureSheet.CHARACTER_CHOOSE_S01;
        public const int ROBOT_X_UNCHOSEN = (int)TextureSheet.CHARACTER_CHOOSE_S02;
        public const int FOXTEMPEST_UNCHOSEN = (int)TextureSheet.CHARACTER_CHOOSE_S03;
        public const int TANKYARD_UNCHOSEN = (int)TextureSheet.CHARACTER_CHOOSE_S04;
        public const int SOLDIER_1_TAKEN = (int)TextureSheet.CHARACTER_CHOOSE_L05;
        public const int ROBOT_X_TAKEN = (int)TextureSheet.CHARACTER_CHOOSE_L06;
        public const int FOXTEMPEST_TAKEN = (int)TextureSheet.CHARACTER_CHOOSE_L07;
        public const int TANKYARD_TAKEN = (int)TextureSheet.CHARACTER_CHOOSE_S05;
        public const int PICTURESHIGHLIGHT = (int)TextureSheet.CHARACTER_CHOOSE_S06;
        public const int DONOTJOIN = (int)TextureSheet.CHARACTER_CHOOSE_S07;
        public const int SPRITESHEETBATCH_003 = (int)TextureSheet.WEAPON_ICONS;

        #endregion

        #region Sheets, sounds, awards and props

        /***************************************************
         * Sheets
         **************************************************/

        /// <summary>
        /// Sheet numbers, the keys of TextureSheets. A name is also its texture and XML file name
        /// (TextureSheet builds the path from ToString), so no two names may share a value. The
        /// values the code uses as literal sheet numbers are fixed to a sheet of that use.
        /// </summary>
        public enum TextureSheet
        {
            FOG_A = 0,
            LASER_BEAM = 1,
            WALLS = 2,
            W_ELEVATION = 3,
            E_ELEVATION = 4,
            JUNKYARD = 5,
            LANDMINESPAWN = 6,
            SPACESTATIONPARTS = 7,
            SHELLCLIP_A = 8,
            SHELLCLIP_B = 9,
            SHELLCLIP_C = 10,
            SHELLCLIP_D = 11,
            SHELLCLIP_E = 12,
            WEAPONBOX = 13, // weapon lying on the ground, sprite 7 (PropSetup.Weapons)
            SHELLCLIP_F = 14,
            SHELLCLIP_G = 15,
            SHELL_MAIN = 16,
            SHELL_SYNTH = 17,
            SHOTGUN_SHELL_MAIN = 18,
            TRACER_MAIN = 19,
            TRACER_SYNTH = 20,
            MAIN_BULLETS = 21,
            AZ7_BULLETS = 22,
            PURPLE_BULLETS = 23,
            BEAM_A = 24,
            LEADERBOARD_GRIDBG = 25, // country flags, sprites 1..253
            BEAM_B = 26,
            BOLT_A = 27,
            BOLT_B = 28,
            BOLT_C = 29,
            FROST_SPIKE = 30, // splatters 151-162
            PROXIMITY_R = 31,
            PROXIMITY_B = 32,
            PROXIMITY_G = 33,
            SNOW_STORM = 34,
            SNOW_BURST = 35,
            SNOW_PURPLE_BURST = 36,
            SNOW_WAVE = 37,
            SNOW_SPLASH = 38,
            SNOW_PURPLE_WAVE = 39,
            SNOW_PILLAR = 40,
            SNOW_PURPLE_PILLAR = 41,
            PLAYERA = 42, // player sheets, PlayerProp and Director
            PLAYERB = 43,
            PLAYERC = 44,
            PLAYERD = 45,
            VORTEX_A = 46, // splatters
            SPLATTER_B = 47,
            SHOCK_NOVA = 48,
            FIRE_J = 49,
            FIRE_K = 50,
            SPLATTER_G = 51,
            KILL_LASER = 52,
            BLOOD = 53,
            ROCK_MEDIUM = 54,
            FLAME_G = 55,
            SPLATTER_T = 56,
            BOLT_D = 57,
            BOLT_E = 58,
            WAVE_A = 59,
            ROCKET_ARC = 60,
            SPLATTER_Y = 61,
            LANDMINE_ARC = 62,
            TOPPER_A0 = 63,
            TOPPER_A2 = 64,
            TURRET_A2 = 65,
            HOVER_A = 66,
            HOVER_B = 67,
            HUD_SPAWNTIMER_BAR = 68,
            HUD_TURRET_BORDER = 69,
            HUD_TURRET_BALANCE = 70,
            SPLATTER_R = 71,
            HUD_TURRET_POWER = 72,
            SPLATTER_LT = 73,
            PLACED_POOL = 74,
            ZOMBIE_POOL = 75,
            HUD_TURRET_DPS = 76,
            BOT_MAKARA_A01 = 77, // splatters 139-140; monster for award 5
            FOG_B = 78,
            DEATHSTAR = 79, // intro slide 0
            LOGO = 80, // title logo, ScreenGameStartUp
            SPACESTATION = 81, // intro slide 25
            HUD_VEHICLE_BORDER = 82,
            BLACKSCREEN = 83, // default menu background
            ICEFIELD = 84, // map end background
            HUD_VEHICLE_BALANCE = 85,
            HUD_VEHICLE_POWER = 86,
            HUD_VEHICLE_DPS = 87,
            HUD_ZOMBIE_BORDER = 88,
            HUD_ZOMBIE_DEFAULT = 89,
            HUD_ZOMBIE_BALANCE = 90,
            HUD_ZOMBIE_POWER = 91,
            HUD_ZOMBIE_BAMBUSH = 92,
            AWARD_BORDER = 93, // popup window
            HUD_ZOMBIECARD = 94, // Hud, downed player portrait
            BOT_BEAST_G00 = 95, // monster for award 23
            TURRET_G0 = 96, // turret base
            BOT_VEHICLE_BT02 = 97, // monster for award 20
            HUD_OVL_GUIDE_LEFT = 98,
            HUD_OVL_GUIDE_RIGHT = 99,
            BOT_VEHICLE_BT00 = 100, // monster for award 21
            HUD_STATUS_BAR = 101, // radio message
            HUD_WEAPON_BTN1 = 102, // button-mash prompt, sprites 0 and 1
            HUD_HOLOGRAM = 103,
            AWARD_WINDOW = 104,
            JUNK = 105, // loot crate
            AWARD_AMMO = 106, // loot and HUD item icons
            AWARD_ARMOR = 107, // loot indicator
            AWARD_BANNERS = 108,
            AWARD_DARK = 109,
            HUD_WEAPON_BTN0 = 110, // controller buttons: sprite 1 A, 2 B
            AWARD_GOLD = 111,
            AWARD_PURPLE = 112,
            AWARD_PLATINUM = 113,
            AWARD_MAX = 114,
            AWARD_ICON_00 = 115,
            AWARD_ICON_01 = 116,
            AWARD_ICON_02 = 117,
            AWARD_ICON_03 = 118,
            AWARD_ICON_04 = 119,
            AWARD_ICON_05 = 120,
            AWARD_ICON_06 = 121,
            TURRET_A0 = 122, // turret tripod
            TURRET_A1 = 123, // turret body
            TOPPER_A1 = 124, // turret gun
            AWARD_ICON_07 = 125,
            AWARD_ICON_08 = 126,
            AIM_TURRET = 127, // turret dish
            AWARD_ICON_09 = 128,
            FOG_C = 129, // splatters
            AWARD_ICON_10 = 130,
            AWARD_ICON_11 = 131,
            FOG_D = 132,
            AWARD_ICON_12 = 133,
            FOG_E = 134,
            AWARD_ICON_13 = 135,
            AWARD_ICON_14 = 136,
            SNOW_SPIKE = 137,
            SNOW_TUBE = 138,
            AWARD_ICON_15 = 139,
            FIRE_A = 140,
            AWARD_ICON_16 = 141,
            AWARD_ICON_17 = 142,
            AWARD_ICON_18 = 143,
            AWARD_ICON_19 = 144,
            AWARD_ICON_20 = 145,
            AWARD_ICON_21 = 146,
            AWARD_ICON_22 = 147,
            AWARD_ICON_23 = 148,
            AWARD_ICON_24 = 149,
            AWARD_ICON_25 = 150,
            AWARD_ICON_26 = 151,
            AWARD_ICON_27 = 152,
            FIRE_B = 153, // particles
            AWARD_ICON_28 = 154,
            AWARD_ICON_29 = 155,
            AWARD_SHOP_STOPSIGN = 156,
            FIRE_C = 157,
            ROCK_TINY = 158, // splatters
            FIRE_D = 159, // particles
            FIRE_E = 160,
            XP_PLAYER = 161,
            AWARD_RESTORE = 162,
            AWARD_CHARGE = 163,
            AWARD_FLASH = 164,
            AWARD_LANDMINE = 165,
            AWARD_ROCKET = 166,
            AWARD_MM = 167,
            AWARD_CREDITS = 168,
            AWARD_GRID = 169,
            FLAME_F = 170, // splatters
            SHOCK_WAVE = 171,
            DMGNUMS = 172,
            FLAME_E = 173,
            FIRE_F = 174,
            FIRE_G = 175,
            AWARD_SETTINGS = 176,
            INCENTIVEBOX_B = 177, // cash loot
            AWARD_MUSIC = 178,
            WHITE_PIXEL = 179, // white pixel, stretched
            AWARD_DIAMOND = 180,
            XMLBANNER = 181,
            VELOCITY_PLAYER = 182, // Hud life icon
            WHITE_HIGHLIGHT = 183,
            HUD_WEAPON_BAR = 184, // Hud panel
            HUD_WAVETIMER_BAR = 185, // Hud slot timer
            BRIGADE_MENU = 186,
            HUD_WEAPON_BTN2 = 187, // weapon HUD sprites 0..22
            DEBUG_PUNCTURED = 188,
            AIM_TOPPER = 189,
            AIM_FORWARD = 190,
            TR_FHELPER = 191,
            DEBUG_FIERY = 192,
            AIM_CROSSHAIR = 193,
            CHARACTER_CHOOSE_S01 = 194,
            CHARACTER_CHOOSE_S02 = 195,
            CHARACTER_CHOOSE_S03 = 196,
            WHITE_MAIN = 197, // Hud bars
            WHITE_SECOND = 198,
            HPBAR_PLAYER = 199,
            HPBAR_VEHICLE = 200,
            HPBAR_BASE = 201,
            CHARACTER_CHOOSE_S04 = 202,
            HUD_OVL_DAMAGED = 203, // Hud damage conditions
            HUD_OVL_FLASHLIGHT = 204,
            HUD_OVL_GUIDE_TOP = 205,
            HUD_OVL_GUIDE_BOTTOM = 206,
            CHARACTER_CHOOSE_S05 = 207,
            CHARACTER_CHOOSE_S06 = 208,
            AWARD_GUIDE = 209, // ScreenCountrySelect
            AWARD_EXIT = 210,
            CHARACTER_CHOOSE_S07 = 211,
            CHARACTER_CHOOSE_L01 = 212,
            CHARACTER_CHOOSE_L02 = 213,
            AWARD_PROFILE = 214, // StatsController
            CHARACTER_CHOOSE_L03 = 215,
            ASCEND_DESCEND = 216, // shop arrow
            FUELTRAIL = 217, // shop smoke
            AWARD_WEAPON = 218, // shop
            CHARACTER_CHOOSE_L04 = 219,
            CHARACTER_CHOOSE_L05 = 220,
            CHARACTER_CHOOSE_L06 = 221,
            CHARACTER_CHOOSE_L07 = 222,
            STARFIELD = 223,
            AURORA = 224,
            NOISEFIELD = 225,
            FLOORICE = 226,
            FLOORLEAF = 227,
            WORLD_FLOOR = 228,
            SPACESTATION_PARTICLES = 229,
            EARTH_BACKLIGHTS = 230,
            TR_CHOICE = 231,
            AWARD_DOOR = 232,
            AWARD_DISCOUNT = 233,
            AWARD_PLATINUMTURRET = 234,
            AWARD_SCRAMBLE = 235,
            GLASSFLARE = 236,
            WAREHOUSE = 237,
            MINESHAFT = 238,
            DARKNESS = 239,
            BLOBSHADOW = 240,
            SKYDOME = 241,
            CAMERA_GRID = 242,
            LEADERBOARD_GRID_MODEL = 243,
            BRIEFING_SCREEN = 244,
            SAND_FLOOR = 245,
            WEAPON_ICONS = 246, // weapon HUD sprites 0..22
            WEAPON_BOXES = 247,
            BOT_REAPER_A00 = 248,
            BOT_REAPER_G00 = 249,
            BOT_SMASHER_A00 = 250,
            BOT_SMASHER_G00 = 251,
            BOT_BRUTA_A00 = 252,
            BOT_BRUTA_B00 = 253,
            BOT_BRUTA_G00 = 254,
            BOT_MAKARA_A00 = 255,
            BOT_MAKARA_A02 = 256,
            BOT_MAKARA_B00 = 257,
            BOT_MAKARA_G00 = 258,
            BOT_MONSTROSITY_A00 = 259,
            BOT_MONSTROSITY_G00 = 260,
            BOT_BEAST_A00 = 261,
            BOT_HOVERCYCLE_A00 = 262,
            BOT_HOVERCYCLE_G00 = 263,
            BOT_VEHICLE_BT01 = 264,
            BOT_VEHICLE_BT03 = 265,
            BOT_WRENCH_A00 = 266,
            BOT_WRENCH_G00 = 267,
            BOT_SHOCKER_A00 = 268,
            INCENTIVEBOX_R = 269, // loot type 7
            BOT_SHOCKER_G00 = 270,
            FIRE_H = 284, // splatters
            FIRE_I = 285,
            MAP_S07 = 286, // map 0 ground, 3072x3072
            MAP_S08 = 287, // map 0 shadows
            FLAME_A = 288, // splatters
            FLAME_B = 289,
            FLAME_C = 290,
            FLAME_D = 291,
            STORYBOARD = 297, // intro slides, sprites 0..21
            DUNGEON_FADE = 299, // game complete overlay
        }

        /// <summary>
        /// Animation keys of a sheet, as the sprite XML names them (TextureSheet parses An). The
        /// player code asks for the legs by number (12 to 22) and for the death at 46.
        /// </summary>
        public enum Animation
        {
            NO_ACTION = 0,
            WALK_FORWARD = 1,
            WALK_BACKWARD = 2,
            WALK_LEFT = 3,
            WALK_RIGHT = 4,
            WALK_FORWARD_2 = 5,
            IDLE = 10,
            ARISE = 11,
            LEGS_KICK = 12,
            LEGS_STATIONARY = 13,
            LEGS_START = 14,
            LEGS_WALK = 15,
            LEGS_SIDESTEP_LEFT = 21,
            LEGS_SIDESTEP_RIGHT = 22,
            DEAD_SPLATTER_0 = 46,
            DEAD_SPLATTER_1 = 47,
            DEAD_SPLATTER_2 = 48,
            DEAD_SPLATTER_3 = 49,
            DEAD_SPLATTER_4 = 50,
            DEAD_SPLATTER_5 = 51,
            // The first animation TextureSetup gives a grid sheet.
            SAVING = 37,
            FLIGHT = 37,
            FLOATING_O_D_MELON_1 = 37,
        }

        /// <summary>
        /// Actions of a weapon on a player sheet (the sprite XML's Action attribute).
        /// </summary>
        public enum WeaponAction
        {
            IDLE = 0,
            AIM = 1,
            RAISE = 2,
            USE = 3,
            USE_ALT = 4,
            RELOAD = 5,
            RELOAD_LOOP = 6,
            RELOAD_END = 7,
        }

        /// <summary>
        /// Sprite numbers on the laser sheet.
        /// </summary>
        public enum LaserTexture
        {
            Start = 0,
        }

        /***************************************************
         * Sounds
         **************************************************/

        /// <summary>
        /// Sound ids, the keys of SoundManager's cue table. 0 is the wind and 1 to 20 the music
        /// (the ambient tracks levels and screens pass as numbers); the other numbers the code
        /// passes are the cues of that use: 24 and 52 boss footsteps, 35 the yeti's ground slam,
        /// 135 the minigun, 138 menu move, 139 refused, 141 select, 142 start.
        /// </summary>
        public enum Sound
        {
            amb_wind_1 = 0,
            music_all = 1,
            music_blue_sizzle = 2,
            music_darkness_is_coming = 3,
            music_final_count = 4,
            music_firebrand = 5,
            music_ghostpcolypse = 6,
            music_pixel_peeker_polka = 7,
            music_rampaging_bulldozer = 8,
            music_end_credits = 9,
            music_rising = 10,
            music_chase = 11,
            music_ghostpocalypse_4_temptress = 12,
            music_grave_blow = 13,
            music_mechanolith = 14,
            music_serpentine_trek = 15,
            music_unlight = 16,
            music_cerebral_vortex_110BPM = 17,
            music_firesong = 18,
            music_creepy_crawlies = 19,
            music_biyik_Darkmatter = 20,
            efx_nuke = 21,
            efx_air_strike = 22,
            efx_cash_register = 23,
            efx_boss_walk = 24,
            efx_explosion_1 = 25,
            efx_footstep_1 = 26,
            efx_radio_play = 27,
            efx_impact_flesh = 28,
            efx_kick = 29,
            efx_kick_hit = 30,
            efx_spark = 31,
            efx_hit_club = 32,
            efx_helicopter = 33,
            efx_ice_breath = 34,
            efx_ice_break = 35,
            loot_airstrike = 36,
            loot_armour = 37,
            loot_can = 38,
            loot_life = 39,
            loot_nade = 40,
            loot_nuke = 41,
            loot_radio = 42,
            loot_turret = 43,
            m_chicken_spawn = 44,
            m_chicken_hurt = 45,
            m_chicken_death = 46,
            m_rat_attack = 47,
            m_rat_death = 48,
            m_rat_big_spawn = 49,
            m_rat_big_attack = 50,
            m_rat_big_hurt = 51,
            m_boss_bear_running = 52,
            m_rat_big_die = 53,
            m_skeleton_hurt = 54,
            m_skeleton_death = 55,
            m_zombie_death = 56,
            m_zombie_hurt = 57,
            m_zombie_spawn = 58,
            m_zombie_runner_spawn = 59,
            m_zombie_runner_hurt = 60,
            m_boomer_spawn = 61,
            m_boomer_die = 62,
            m_spider_hurt = 63,
            m_spider_death = 64,
            m_spider_spawn = 65,
            m_worm_burrow = 66,
            m_worm_boss_burrow = 67,
            m_worm_burst = 68,
            m_worm_boss_burst = 69,
            m_wasp_spawn = 70,
            m_wasp_die = 71,
            m_boss_wasp_spawn = 72,
            m_boss_wasp_die = 73,
            m_scientist_hurt = 74,
            m_scientist_die = 75,
            m_boss_bear_spawn = 76,
            m_boss_bear_hurt = 77,
            m_boss_bear_die = 78,
            m_boss_yeti_spawn = 79,
            m_boss_yeti_hurt = 80,
            m_boss_yeti_die = 81,
            m_boss_zombie_spawn = 82,
            m_boss_zombie_hurt = 83,
            m_boss_zombie_die = 84,
            m_boss_scientist2_spawn = 85,
            m_boss_scientist2_hurt = 86,
            m_boss_scientist2_die = 87,
            ui_radio_message = 88,
            wep_dry_click = 89,
            wep_equip = 90,
            wep_special_grenade = 91,
            wep_pistol_glock_fire = 92,
            wep_pistol_glock_reload = 93,
            wep_pistol_deagle_fire = 94,
            wep_pistol_deagle_reload = 95,
            wep_pistol_revolver_fire = 96,
            wep_pistol_revolver_reload = 97,
            wep_pistol_tec9_fire = 98,
            wep_pistol_tec9_reload = 99,
            wep_smg_p90_fire = 100,
            wep_smg_mac10_fire = 101,
            wep_smg_mp5k_fire = 102,
            wep_smg_reload = 103,
            wep_rifle_m4a1_fire = 104,
            wep_rifle_aug_fire = 105,
            wep_rifle_famas_fire = 106,
            wep_rifle_galil_fire = 107,
            wep_rifle_ak47_fire = 108,
            wep_rifle_reload = 109,
            wep_shotgun_remington_fire = 110,
            wep_shotgun_tactical_fire = 111,
            wep_shotgun_cock = 112,
            wep_shotgun_reload_shell = 113,
            wep_sniper_fire = 114,
            wep_sniper_mk14_fire = 115,
            wep_sniper_m110_fire = 116,
            wep_sniper_m40a3_fire = 117,
            wep_sniper_reload = 118,
            wep_special_chainsaw_idle = 119,
            wep_special_chainsaw_attack_begin = 120,
            wep_special_chainsaw_attack = 121,
            wep_special_chainsaw_attack_end = 122,
            wep_special_chainsaw_off = 123,
            wep_special_flame_fire = 124,
            wep_special_rpg_fire = 125,
            wep_special_rpg_reload = 126,
            wep_special_minigun_reload = 127,
            wep_special_minigun_windup = 128,
            wep_special_minigun_winddown = 129,
            p_hurt = 130,
            p_hurt_female = 131,
            p_die = 132,
            p_die_female = 133,
            p_revive = 134,
            wep_special_minigun_fire = 135,
            ui_navigate = 138,
            ui_select_error = 139,
            ui_award_unlocked = 140,
            ui_select = 141,
            ui_startgame = 142,
        }

        /// <summary>
        /// XACT sound categories, looked up by name. GeneralData saves them as 0 effects, 1 music,
        /// 2 ambience.
        /// </summary>
        public enum SoundCat
        {
            Sound = 0,
            Music = 1,
            Voice = 2,
        }

        /***************************************************
         * Awards
         **************************************************/

        /// <summary>
        /// Award numbers (the keys of Stats.Awards and Engine.AwardsRef); the names are saved in
        /// the player stats files.
        /// </summary>
        public enum AwardName
        {
            KILL_1 = 0,
            KILL_1000 = 1,
            KILL_10000 = 2,
            KILL_50000 = 3,
            KILL_WITH_KICK_1000 = 4,
            KILLED_TURKEY = 5,
            COMPLETED_THE_GAME = 6,
            COMPLETED_THE_GAME_PISTOLS = 7,
            COMPLETED_THE_GAME_COOP = 8,
            REVIVED_TEAM_MATE = 9,
            DIED = 10,
            EARNED_1_MIL = 11,
            USED_NUKE = 12,
            UNLOCKED_ALL_PISTOLS = 13,
            UNLOCKED_ALL_SMGS = 14,
            UNLOCKED_ALL_SHOTGUNS = 15,
            UNLOCKED_ALL_RIFLES = 16,
            UNLOCKED_ALL_SNIPER = 17,
            UNLOCKED_ALL_WEAPONS = 18,
            KILLED_ZOMBIE_CRACKHEAD_BOSS = 19,
            KILLED_ZOMBIE_SWINGER_BOSS = 20,
            KILLED_ZOMBIE_WORM_BOSS = 21,
            KILLED_CHARACTER_YOGIBEAR_BOSS = 22,
            KILLED_MONSTER_BOSS_CHEESE_EATER = 23,
            KILLED_MONSTER_BOSS_AMERICANA_SPIDER = 24,
            KILLED_MONSTER_BOSS_AMERICANA_SCIENTIST = 25,
            SURVIVED_X_MINUTES_SS_1 = 26,
            SURVIVED_X_MINUTES_SS_2 = 27,
            SURVIVED_X_MINUTES_SS_3 = 28,
            SURVIVED_X_MINUTES_SS_4 = 29,
        }

        /***************************************************
         * Props and weapons
         **************************************************/

        /// <summary>
        /// Names of props by number: characters, weapons (the shop and stats ids), monsters, mines,
        /// loot types, splatters and particle systems, and the animation keys monsters share.
        /// Weapon and monster names are saved in the stats files and parsed back; kinds of
        /// different lists may share a number.
        /// </summary>
        public enum PropName
        {
            Pistol = PropSetup.WeaponTypeName.Pistol,
            Pistol_Auto = PropSetup.WeaponTypeName.Pistol_Auto,
            Pistol_Revolver = PropSetup.WeaponTypeName.Pistol_Revolver,
            Pistol_P40 = PropSetup.WeaponTypeName.Pistol_P40,
            Pistol_Akimbo_Magnum = PropSetup.WeaponTypeName.Pistol_Akimbo_Magnum,
            ShotgunRapid_PA_12 = PropSetup.WeaponTypeName.ShotgunRapid_PA_12,
            ShotgunRapid_R70_12 = PropSetup.WeaponTypeName.ShotgunRapid_R70_12,
            ShotgunRapid_TACT_712 = PropSetup.WeaponTypeName.ShotgunRapid_TACT_712,
            Shotgun_ISR_60 = PropSetup.WeaponTypeName.Shotgun_ISR_60,
            Shotgun_FR_82 = PropSetup.WeaponTypeName.Shotgun_FR_82,
            Shotgun_AC_41 = PropSetup.WeaponTypeName.Shotgun_AC_41,
            Shotgun_GO7_762 = PropSetup.WeaponTypeName.Shotgun_GO7_762,
            Shotgun_ABP_55 = PropSetup.WeaponTypeName.Shotgun_ABP_55,
            SMG_IMG_75 = PropSetup.WeaponTypeName.SMG_IMG_75,
            SMG_KDW_5 = PropSetup.WeaponTypeName.SMG_KDW_5,
            SMG_H90_1 = PropSetup.WeaponTypeName.SMG_H90_1,
            Sniper_BA_663 = PropSetup.WeaponTypeName.Sniper_BA_663,
            Sniper_FL_008 = PropSetup.WeaponTypeName.Sniper_FL_008,
            Sniper_G2_210 = PropSetup.WeaponTypeName.Sniper_G2_210,
            SMG_Heavy_Minigun = PropSetup.WeaponTypeName.SMG_Heavy_Minigun,
            Rifle_4RC_Minigun = PropSetup.WeaponTypeName.Rifle_4RC_Minigun,
            Sniper_RPG = PropSetup.WeaponTypeName.Sniper_RPG,
            Flamethrower_E2 = PropSetup.WeaponTypeName.Flamethrower_E2,
            Field_Kick = PropSetup.WeaponTypeName.Field_Kick,
            Field_TurretMount = PropSetup.WeaponTypeName.Field_TurretMount,
            Field_HE_Grenade = PropSetup.WeaponTypeName.Field_HE_Grenade,
            Field_ClusterMine = PropSetup.WeaponTypeName.Field_ClusterMine,
            Field_Mine = PropSetup.WeaponTypeName.Field_Mine,
            Field_AirStrike = PropSetup.WeaponTypeName.Field_AirStrike,
            NUKE = 48,
            /// <summary>
            /// No weapon template builds walls; a barricade pick-up has no weapon to fire.
            /// </summary>
            BARRICADE = 49,
            STONE_GUN = Pistol,
            Crossbow = Pistol_Auto,
            WEAPON_YETI_GROUND = PropSetup.WeaponTypeName.Zombie_Hit,
            BIG_EXPLODE = Field_ClusterMine,
            SMALL_EXPLODE = Field_Mine,

            NULL = 0,
            YELLOWHAIRED_BOY = 1,
            PINKHAIRED_BOY = 2,
            HATLESS_TED = 3,
            OVERALLOED_TED = 4,
            APPLICATOR = 5,

            ZT_BOSS_TANK = PropSetup.EntityType.BossHoarder,
            ZT_BOSS_GIANT = PropSetup.EntityType.BossConsumer,
            ZT_BOSS_CHIEF = PropSetup.EntityType.BossBansheeFat,
            ZT_BOSS_PSYCHO = PropSetup.EntityType.BossZombie,
            ZT_BOSS_CROC = PropSetup.EntityType.BossCrocmonster,
            ZOMBIE_CHARGER = PropSetup.EntityType.BossCougher,
            ZOMBIE_BANSHEE = PropSetup.EntityType.BossBansheeLame_02,
            ZOMBIE_HATCHLING = PropSetup.EntityType.SummonerZombie,
            PSYCHO_ARM_EXPLODER = 1100,
            PSYCHO_ARM_SHOOTER = 1101,

            PROPANE_MINE = 1102,
            TINY_MINE = 1103,
            FROSTY_POINT = 1104,

            LOOT_CASH = LootProp.Type_Cash,
            LOOT_HEART_POST_2 = LootProp.Type_Life,
            LOOT_WEAPON_SHOTGUN_POST_2 = LootProp.Type_Health,
            LOOT_AMMO_POST_2 = LootProp.Type_Health,
            LOOT_WEAPON_AUTO_POST_2 = LootProp.Type_Distraction,
            LOOT_MOLOTOV_POST_2 = LootProp.Type_MineClaymore,
            LOOT_MINE_POST_2 = LootProp.Type_MineAntiPerson,
            LOOT_DRONE_POST_2 = LootProp.Type_AirStrike,
            LOOT_TURRET_POST_2 = LootProp.Type_Turret,
            LOOT_WEAPON_FLAMETHROWER_POST_2 = LootProp.Type_Nuke,

            NUKE_EXPLOSION = 103,
            BLOOD_SPLATTER3 = 168,
            BLOOD_SPLATTER4 = 169,
            SKELETON_PLAYER = 172,
            PROP_ZOMBIE_PSYCHO_ARM_RIGHT_STATIC = PropSetup.SplatterType_General.Prop_Corpse_Boss_Zombie_01,
            /// <summary>
            /// The dead splatter TextureSheet makes from each monster sheet's XML.
            /// </summary>
            splatter_BOT_REAPER_A00_dead = 300,
            splatter_BOT_REAPER_G00_dead = 301,
            splatter_BOT_SMASHER_A00_dead = 302,
            splatter_BOT_SMASHER_G00_dead = 303,
            splatter_BOT_BRUTA_A00_dead = 304,
            splatter_BOT_BRUTA_B00_dead = 305,
            splatter_BOT_BRUTA_G00_dead = 306,
            splatter_BOT_MAKARA_A00_dead = 307,
            splatter_BOT_MAKARA_A01_dead = 308,
            splatter_BOT_MAKARA_A02_dead = 309,
            splatter_BOT_MAKARA_B00_dead = 310,
            splatter_BOT_MAKARA_G00_dead = 311,
            splatter_BOT_MONSTROSITY_A00_dead = 312,
            splatter_BOT_MONSTROSITY_G00_dead = 313,
            splatter_BOT_BEAST_A00_dead = 314,
            splatter_BOT_BEAST_G00_dead = 315,
            splatter_BOT_HOVERCYCLE_A00_dead = 316,
            splatter_BOT_HOVERCYCLE_G00_dead = 317,
            splatter_BOT_VEHICLE_BT00_dead = 318,
            splatter_BOT_VEHICLE_BT01_dead = 319,
            splatter_BOT_VEHICLE_BT02_dead = 320,
            splatter_BOT_VEHICLE_BT03_dead = 321,
            splatter_BOT_WRENCH_A00_dead = 322,
            splatter_BOT_WRENCH_G00_dead = 323,
            splatter_BOT_SHOCKER_A00_dead = 324,
            splatter_BOT_SHOCKER_G00_dead = 325,

            PROJ_KAMIKAZE_BOOM = (int)PropSetup.ClassName.RAYTRACED_BACK_RING_ORIGIN_EXPLOSION,

            BOT_INTERNAL_HIT = 191,
            BOT_DAMAGE_SMOKE = 195,
            ZT_BOSS_PSYCHO_ARM_RIGHT_DEATH = (int)PropSetup.PARTICLE_SYSTEM_TYPE.ZOMBIE_ARM_GIB,
            ARMOR_2 = (int)PropSetup.PARTICLE_SYSTEM_TYPE.METAL_SPLINTER,

            ZOMBIE_WALK = (int)Animation.WALK_FORWARD,
            ZOMBIE_ARISE_A = (int)Animation.ARISE,
            ZOMBIE_ATTACK = 8,
        }

        /// <summary>
        /// BaseProp.Type of the props. PlayerGroundHighlight is the players' draw layer (PlayerProp's
        /// DrawOrder 14), where their ground highlights are drawn just before them. Nuke is also the
        /// weapon id nuke kills count under.
        /// </summary>
        public enum PropType
        {
            RescueChopper = 0,
            PLAYER = 1,
            Weapon = 3,
            ENEMY = 4,
            PlayerGroundHighlight = 14,
            TURRET = 15,
            MINE = 16,
            DISTRACTION = 18,
            AirStrike = 19,
            Objective = 20,
            Nuke = (int)PropName.NUKE,
        }

        /// <summary>
        /// BaseProp.ArrayIndex: the map collection a prop lives in.
        /// </summary>
        public enum PropArrayIndex
        {
            MONSTER = 2,
            Weapons = 3,
        }

        /// <summary>
        /// WeaponProp.WeaponSlot, as PropSetup sets it and the shop tabs list it. ALL counts every
        /// slot.
        /// </summary>
        public enum WeaponSlot
        {
            ALL = -1,
            PISTOL = 0,
            SMG = 1,
            SHOTGUN = 2,
            RIFLE = 3,
            SNIPER = 4,
            OTHER = 5,
        }

        /// <summary>
        /// Upgrade.Type of a weapon upgrade.
        /// </summary>
        public enum UpgradeType
        {
            Damage = 0,
            ClipSize = 1,
            FireRate = 2,
            ReloadSpeed = 3,
        }

        #endregion
    }
}

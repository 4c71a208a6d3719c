/*
 * Builds and draws the tile-map editor screen. The constructor fills integer-keyed button
 * dictionaries for tools, clipboards, placeable objects and object property arrows, then sets the
 * starting clipboard and tool. Update hands each frame to an InputEditor that was given this
 * screen, and Draw renders the active map, frames, bottom sprite palette, button groups and
 * property panel in one sprite batch. The ActiveTool, ActiveObjectTool and SelectedClipboard
 * setters write ButtonEffect strings onto buttons, which the draw methods read to pick tints and
 * overlays. LoadMap and CreateNewMap replace ActiveMap, which most map-dependent drawing checks
 * for null.
 */
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace SnowSurvival
{
    /// <summary>
    /// This is the root screen for Editor and contains all the Editor logic.
    /// Methods are found here to Load, Save, Update, and Draw as necessary.
    /// </summary>
    public class ScreenEditor : GameScreen
    {
        /// <summary>
        /// Property panel placement. Text starts at VduSize.X + (-245), so the negative value is
        /// added. Buttons sit at VduSize.X - 17, so that value is subtracted. Text rows begin at y
        /// 380 and buttons at y 382.
        /// </summary>
        private const int PropertyDrawTextPosOffsetX = -245;
        private const int PropertyDrawTextPosOffsetY = 380;
        private const int PropertyDrawButtonPosOffsetY = 382;
        private const int PropertyDrawButtonPosOffsetX = 17;
        /// <summary>
        /// Taken from G.SpriteBatch in the constructor, so this screen draws with the shared batch
        /// and wraps its own Begin/End pair inside Draw.
        /// </summary>
        protected SpriteBatch m_SpriteBatch;
        /// <summary>
        /// Contains all the buttons displayed in the screening to give more details to SnowKid and allow the setting
        /// of tools.
        /// </summary>
        public Dictionary<int, EditorButton> Buttons;
        /// <summary>
        /// The button outline effect details are stored here.
        /// </summary>
        public Dictionary<string, EditorButton> ButtonEffects;
        /// <summary>
        /// Contains all the buttons in the upper right hand corner to display clipboards
        /// </summary>
        public Dictionary<int, EditorButton> ClipboardButtons;
        /// <summary>
        /// Our clipboards are an array of tiles p
        /// </summary>
        public Dictionary<int, Point> ClipboardOrigin = new Dictionary<int, Point>();
        /// <summary>
        /// One point list per clipboard ID, keyed 65 to 68 like ClipboardOrigin and
        /// ClipboardButtons, each created empty by SetupClipboardButtons.
        /// </summary>
        public Dictionary<int, List<Point>> Clipboard = new Dictionary<int, List<Point>>();
        /// <summary>
        /// Which clipboard location is active
        /// </summary>
        public int m_SelectedClipboard;

        /// <summary>
        /// Keyed by button ID: 30, 29, 60-62, 20, 21, 63 and 64 when the master lists are
        /// non-empty. These are drawn only while ActiveTool is 15.
        /// </summary>
        public Dictionary<int, EditorButton> ObjectButtons;
        /// <summary>
        /// Up/down arrow buttons keyed 31 to 56. ButtonType groups them as "Generator", "Monster"
        /// or "Weapon", and DrawPropertyModificationButtons draws only the group it is asked for.
        /// </summary>
        public Dictionary<int, EditorButton> ObjectPropertyButtons;

        /// <summary>
        /// Created with this screen in the constructor; Update does nothing but call it, and its
        /// Mouse.State feeds the coordinate readout.
        /// </summary>
        private InputEditor UserInput;


        /// <summary>
        /// Read by DrawToolButtons to frame the matching tool button: layer 10 is looked up under
        /// key 28, any other layer under its own number.
        /// </summary>
        public int SelectedLayer;
        /// <summary>
        /// Read at the top of DrawTextureSheetSelection to place the palette frames and recomputed
        /// further down that method. The frames therefore use the value left by the previous frame,
        /// starting from 0.
        /// </summary>
        public int SpriteSheetDrawArea;
        /// <summary>
        /// Set to the selected sheet's total NumberOfSprites, not a per-row count. As a double it
        /// makes the row division in DrawTextureSheetSelection a floating-point one, so
        /// Math.Ceiling can round it up.
        /// </summary>
        public double NumberOfSpritesInRow;
        /// <summary>
        /// Backing value for ActiveTool; 15 switches the screen into object mode, which shows
        /// object buttons and hides the sprite palette.
        /// </summary>
        private int m_ActiveTool;
        /// <summary>
        /// Backing value for ActiveObjectTool; -1 means no object, and 30 (DefaultObject) is the
        /// one that edits an already placed SelectedProp.
        /// </summary>
        private int m_ActiveObjectTool;
        /// <summary>
        /// Palette sprites are drawn at a quarter of their sheet size; the selected-sprite preview
        /// uses half of this, 0.125.
        /// </summary>
        private float TileSheetSelectionScale = .25f;

        /// <summary>
        /// Both setters below reset SelectedProp and DraggedProp to null.
        /// DrawHighlightOnSelectedObject reads ActiveMap whenever this is set, so it must stay null
        /// while no map is loaded.
        /// </summary>
        public BaseProp SelectedProp;
        public BaseProp DraggedProp;
        /// <summary>
        /// This is a debug button to prevent the deletion of rotate objects.
        /// </summary>
        public bool LockedOnObjectDelete = false;
        /// <summary>
        /// Set to 30 by SetupObjectButtons; entering tool 15 selects this object.
        /// </summary>
        public int DefaultObject = -1;
        /// <summary>
        /// The sprite selected will be put on the map within the bounds of the
        /// internal if's
        /// </summary>
        public TextureDetails SelectedTexture = new TextureDetails(33, 0);
        /// <summary>
        /// Recomputed each frame by DrawTextureSheetSelection; 1 unless the sheet has more sprites
        /// than fit across the screen.
        /// </summary>
        public int SpriteSheetRows = 1;
        /// <summary>
        /// The selected sheet's sprite size multiplied by TileSheetSelectionScale, recomputed each
        /// frame the palette is drawn.
        /// </summary>
        public Vector2 SpriteDimension = new Vector2(0, 0);
        /// <summary>
        /// Filled by ResetVisibleLayers with keys 0 to 9 (shown) and 71 (hidden).
        /// </summary>
        public Dictionary<int, bool> VisibleLayers = new Dictionary<int, bool>();
        /// <summary>
        /// Shallow copy of the first entry in G.MasterWeaponDetailsList with position zeroed. It
        /// stays null if that list is empty, and DrawObjectProperties shows it for the "Weapon"
        /// object button.
        /// </summary>
        public WeaponProp ActiveWeapon;
        //These are objects that we will either create or use to spawn things as we need on the map
        public Dictionary<int, MonsterProp> ActiveMonsterProps = new Dictionary<int, MonsterProp>();
        public int MonsterToAdd = -1;

        /// <summary>
        /// Maps loaded from disk, keyed by the name passed to LoadMap; CreateNewMap does not add to
        /// it.
        /// </summary>
        public Dictionary<string, Map> LoadedMaps;
        /// <summary>
        /// Null until LoadMap or CreateNewMap runs; Draw and the draw helpers check it before
        /// touching the map.
        /// </summary>
        public Map ActiveMap;
  
        /// <summary>
        /// Order matters here. SelectedClipboard and ActiveTool walk ClipboardButtons, Buttons and
        /// ObjectButtons, so every Setup call must run first. SetupObjectButtons also fills
        /// ActiveMonsterProps and ActiveWeapon from the global master lists, which must already be
        /// loaded.
        /// </summary>
        public ScreenEditor(G.GAMESCREEN name)
            : base(name)
        {
            m_SpriteBatch = G.SpriteBatch;
            UserInput = new InputEditor("InputEditor", this);
            LoadedMaps = new Dictionary<string, Map>();
            SetupButtonEffects();
            SetupToolButtons();
            SetupClipboardButtons();
            SetupObjectButtons();
            SetupObjectPropertyButtons();
            // The setter marks clipboard 65's button as "Select", so the first clipboard shows as
            // active.
            SelectedClipboard = 65;
            // The editor opens on tool 12, the one Save, Load, Fill and Highlight hand back to.
            ActiveTool = 12;
            // CreateNewMap and LoadMap call this again, so switching maps brings layer visibility
            // back to these defaults.
            ResetVisibleLayers();
        }

        /// <summary>
        /// Overlay sprites keyed by effect name. Draw code uses ButtonEffects[button.ButtonEffect]
        /// only for the names "Select", "MouseOver" and "LayerSelection", and draws the overlay
        /// over the target button's ClickableArea, so these positions of (0,0) are not where they
        /// appear.
        /// </summary>
        private void SetupButtonEffects()
        {
            ButtonEffects = new Dictionary<string, EditorButton>();
            ButtonEffects.Add("Select", new EditorButton(11, new TextureDetails(9, 0), new Vector2(0, 0), "Effect"));
            ButtonEffects.Add("MouseOver", new EditorButton(22, new TextureDetails(9, 1), new Vector2(0, 0), "Effect"));
            ButtonEffects.Add("LayerSelection", new EditorButton(23, new TextureDetails(10, 11), new Vector2(0, 0), "Effect"));
  

        }

        /// <summary>
        /// Tool buttons keyed by ID and placed relative to the right edge. The top row at y 20
        /// steps 30 pixels left each time, with 17 at 35 from the edge; 18 and 19 sit on a second
        /// row at y 55, and 24 and 25 at y 65.
        /// </summary>
        private void SetupToolButtons()
        {
            Buttons = new Dictionary<int, EditorButton>();
            Buttons.Add(11, new EditorButton(11, new TextureDetails(9, 2), new Vector2(G.VduSize.X - 250, 20), "Tool"));
            Buttons.Add(12, new EditorButton(12, new TextureDetails(9, 3), new Vector2(G.VduSize.X - 220, 20), "Tool"));
            Buttons.Add(10, new EditorButton(10, new TextureDetails(9, 4), new Vector2(G.VduSize.X - 190, 20), "Tool"));
            Buttons.Add(13, new EditorButton(13, new TextureDetails(9, 5), new Vector2(G.VduSize.X - 160, 20), "Tool"));
            Buttons.Add(14, new EditorButton(14, new TextureDetails(9, 6), new Vector2(G.VduSize.X - 130, 20), "Tool"));
            Buttons.Add(15, new EditorButton(15, new TextureDetails(9, 7), new Vector2(G.VduSize.X - 100, 20), "Tool"));
            Buttons.Add(16, new EditorButton(16, new TextureDetails(9, 8), new Vector2(G.VduSize.X - 70, 20), "Tool"));
            Buttons.Add(17, new EditorButton(17, new TextureDetails(9, 9), new Vector2(G.VduSize.X - 35, 20), "Tool"));
            // Buttons 18 and 19 are drawn only while ActiveMap.DoesUndoExist returns true for the
            // argument true (18) or false (19).
            Buttons.Add(18, new EditorButton(18, new TextureDetails(9, 14), new Vector2(G.VduSize.X - 125, 55), "Tool"));
            Buttons.Add(19, new EditorButton(19, new TextureDetails(9, 15), new Vector2(G.VduSize.X - 95, 55), "Tool"));
            Buttons.Add(24, new EditorButton(24, new TextureDetails(9, 11), new Vector2(G.VduSize.X - 63, 65), "Tool"));
            Buttons.Add(25, new EditorButton(25, new TextureDetails(9, 10), new Vector2(G.VduSize.X - 33, 65), "Tool"));
            // Buttons 26 and 27 start at (1,1) and are moved each frame by
            // DrawTextureSheetSelection under the palette. They reuse the sprites of 25 and 24,
            // and DrawToolButtons skips them in object mode.
            Buttons.Add(26, new EditorButton(26, new TextureDetails(9, 10), new Vector2(1, 1), "Tool"));
            Buttons.Add(27, new EditorButton(27, new TextureDetails(9, 11), new Vector2(1, 1), "Tool"));


        }

        /// <summary>
        /// Four clipboards with IDs 65 to 68. Each gets an origin of (0,0), an empty point list and
        /// a button sharing sprite (9,13). The buttons sit on the y 55 row 250, 220, 190 and 160
        /// pixels from the right edge, under the first four tools.
        /// </summary>
        private void SetupClipboardButtons()
        {
            int ID = 65;
            ClipboardOrigin.Add(ID, new Point(0, 0));
            Clipboard.Add(ID, new List<Point>());
            ID = 66;
            ClipboardOrigin.Add(ID, new Point(0, 0));
            Clipboard.Add(ID, new List<Point>());
            ID = 67;
            ClipboardOrigin.Add(ID, new Point(0, 0));
            Clipboard.Add(ID, new List<Point>());
            ID = 68;
            ClipboardOrigin.Add(ID, new Point(0, 0));
            Clipboard.Add(ID, new List<Point>());


            // Same IDs as the Clipboard and ClipboardOrigin keys, so a selected button ID can
            // index the clipboard data directly.
            ClipboardButtons = new Dictionary<int, EditorButton>();
            ID = 65;
            ClipboardButtons.Add(ID, new EditorButton(ID, new TextureDetails(9, 13), new Vector2(G.VduSize.X - 250, 55), "Clipboard"));
            ID = 66;
            ClipboardButtons.Add(ID, new EditorButton(ID, new TextureDetails(9, 13), new Vector2(G.VduSize.X - 220, 55), "Clipboard"));
            ID = 67;
            ClipboardButtons.Add(ID, new EditorButton(ID, new TextureDetails(9, 13), new Vector2(G.VduSize.X - 190, 55), "Clipboard"));
            ID = 68;
            ClipboardButtons.Add(ID, new EditorButton(ID, new TextureDetails(9, 13), new Vector2(G.VduSize.X - 160, 55), "Clipboard"));

        }

        /// <summary>
        /// Lays object buttons in a column starting at VduSize.X - 250, y 95, 30 pixels apart, and
        /// keeps a working copy of each placeable monster and weapon for later object creation.
        /// </summary>
        private void SetupObjectButtons()
        {
            int posX = G.VduSize.X - 250;
            int posY = 95;
            ObjectButtons = new Dictionary<int, EditorButton>();
            ObjectButtons.Add(30, new EditorButton(30, new TextureDetails(9, 16), new Vector2(posX, posY), "Object"));
            posY += 30;
            // Makes the plain object button (30) the one ActiveTool selects when object mode is
            // entered.
            DefaultObject = 30;
            ObjectButtons.Add(29, new EditorButton(29, new TextureDetails(11, 2), new Vector2(posX, posY), "Object"));
            posY += 30;
            //monsters
            int MonsterYValueStart = posY;
            int MonsterYValueCurrent = posY;
            int monsterPosX = posX + 85;
            MonsterProp newMonsterProp;
            // Limits the loop body to the first entry of G.MasterMonsterDetailsList. That single
            // monster type yields three buttons, 60, 61 and 62, each backed by its own shallow
            // copy in ActiveMonsterProps under the same key.
            bool onlyOnce = false;
            foreach (KeyValuePair<int, MonsterProp> kvp in G.MasterMonsterDetailsList)
            {//these are also monsters spawn
                if (!onlyOnce)
                {
                    onlyOnce = true;
                    newMonsterProp = G.MasterMonsterDetailsList[kvp.Key].ShallowCopy();//callw will automatically make the correct copy type
                    newMonsterProp.Position = new Vector2(0, 0); //we will update position later, but set to zero for now.
                    ActiveMonsterProps.Add(60, newMonsterProp);//need to keep an active copy to pass to objectcreate

                    // Monster buttons go in a second column 85 pixels right of the others but
                    // start on the same row as the next object. With y starting at 155 they take
                    // rows 155, 185 and 215, leaving MonsterYValueCurrent at 245.
                    ObjectButtons.Add(60, new EditorButton(60, new TextureDetails(11, 4), new Vector2(monsterPosX, MonsterYValueCurrent), "Object", "Monster"));
                    MonsterYValueCurrent += 30;
                    newMonsterProp = G.MasterMonsterDetailsList[kvp.Key].ShallowCopy();
                    newMonsterProp.Position = new Vector2(0, 0);
                    ActiveMonsterProps.Add(61, newMonsterProp);

                    ObjectButtons.Add(61, new EditorButton(61, new TextureDetails(11, 4), new Vector2(monsterPosX, MonsterYValueCurrent), "Object", "Monster"));
                    MonsterYValueCurrent += 30;
                    newMonsterProp = G.MasterMonsterDetailsList[kvp.Key].ShallowCopy();
                    newMonsterProp.Position = new Vector2(0, 0);
                    ActiveMonsterProps.Add(62, newMonsterProp);
                    ObjectButtons.Add(62, new EditorButton(62, new TextureDetails(11, 4), new Vector2(monsterPosX, MonsterYValueCurrent), "Object", "Monster"));
                    MonsterYValueCurrent += 30;
                }
            }
            // Moves the main column below the monster rows when any were added: 245 in the example
            // above. With an empty monster list nothing was added and generators start at 155.
            if (MonsterYValueCurrent > MonsterYValueStart)
            {
                posY = MonsterYValueCurrent;
            }
            else
            {
                posY = MonsterYValueStart;

            }

            //generators
            ObjectButtons.Add(20, new EditorButton(20, new TextureDetails(11, 7), new Vector2(posX, posY), "Object", "ScreenSpawn"));
            posY += 30;
            ObjectButtons.Add(21, new EditorButton(21, new TextureDetails(11, 5), new Vector2(posX, posY), "Object", "PlayerSpawn"));
            posY += 30;
            // Only the first weapon is used because of the break below. If the list is empty,
            // button 63 and ActiveWeapon are not created and MapEnd takes that row instead.
            foreach (KeyValuePair<int, WeaponProp> kvp in G.MasterWeaponDetailsList)
            {
                WeaponProp newWeaponProp = G.MasterWeaponDetailsList[kvp.Key].ShallowCopy();
                newWeaponProp.Position =  new Vector2(0, 0);
                ActiveWeapon = newWeaponProp;//need to keep an active copy to pass to objectcreate
                ObjectButtons.Add(63, new EditorButton(63, new TextureDetails(11, 8), new Vector2(posX, posY), "Object", "Weapon"));
                posY += 30;
                break; //because I'm only supporting 1 weapon type.
            }
            // The last button, placed after the weapon row or directly after the spawn buttons.
            ObjectButtons.Add(64, new EditorButton(64, new TextureDetails(11, 9), new Vector2(posX, posY), "Object", "MapEnd"));
           
        }

        /// <summary>
        /// Lays out pairs of up (sprite 7,2) and down (7,3) arrows at VduSize.X - 17. The
        /// Generator, Monster and Weapon sets each restart at y 382, so the sets overlap on screen
        /// and only one set should be drawn at a time.
        /// </summary>
        private void SetupObjectPropertyButtons()
        {
            //first background and text
            Vector2 positionUpper = new Vector2(G.VduSize.X - PropertyDrawButtonPosOffsetX, PropertyDrawButtonPosOffsetY);
            // Vertical step from an up arrow to its down arrow: one sheet 7 sprite height plus one
            // pixel.
            int ySizeBetweenUpDown = (int)G.TextureSheets[7].GetSpriteDimensions().Y + 1;
            // Gap after each down arrow, so consecutive pairs start ySizeBetweenUpDown + 11 apart.
            // For a 9-pixel sprite the steps are 10 and 11, and pairs start at 382, 403, 424 and
            // so on.
            int ySizeBetweenSets = 11;
            ObjectPropertyButtons = new Dictionary<int, EditorButton>();
            ObjectPropertyButtons.Add(31, new EditorButton(31, new TextureDetails(7, 2), positionUpper, "Generator"));
            positionUpper.Y = positionUpper.Y + ySizeBetweenUpDown;
            ObjectPropertyButtons.Add(32, new EditorButton(32, new TextureDetails(7, 3), positionUpper, "Generator"));
            positionUpper.Y = positionUpper.Y + ySizeBetweenSets;



            //Damage
            ObjectPropertyButtons.Add(33, new EditorButton(33, new TextureDetails(7, 2), positionUpper, "Generator"));
            positionUpper.Y = positionUpper.Y + ySizeBetweenUpDown;
            ObjectPropertyButtons.Add(34, new EditorButton(34, new TextureDetails(7, 3), positionUpper, "Generator"));
            positionUpper.Y = positionUpper.Y + ySizeBetweenSets;

            //FireDelay
            ObjectPropertyButtons.Add(35, new EditorButton(35, new TextureDetails(7, 2), positionUpper, "Generator"));
            positionUpper.Y = positionUpper.Y + ySizeBetweenUpDown;
            ObjectPropertyButtons.Add(36, new EditorButton(36, new TextureDetails(7, 3), positionUpper, "Generator"));
            positionUpper.Y = positionUpper.Y + ySizeBetweenSets;

            //ClipSize
            ObjectPropertyButtons.Add(37, new EditorButton(37, new TextureDetails(7, 2), positionUpper, "Generator"));
            positionUpper.Y = positionUpper.Y + ySizeBetweenUpDown;
            ObjectPropertyButtons.Add(38, new EditorButton(38, new TextureDetails(7, 3), positionUpper, "Generator"));
            positionUpper.Y = positionUpper.Y + ySizeBetweenSets;

            //AmmoReserve
            ObjectPropertyButtons.Add(39, new EditorButton(39, new TextureDetails(7, 2), positionUpper, "Generator"));
            positionUpper.Y = positionUpper.Y + ySizeBetweenUpDown;
            ObjectPropertyButtons.Add(40, new EditorButton(40, new TextureDetails(7, 3), positionUpper, "Generator"));
            positionUpper.Y = positionUpper.Y + ySizeBetweenSets;

            //ProjectileRange
            ObjectPropertyButtons.Add(41, new EditorButton(41, new TextureDetails(7, 2), positionUpper, "Generator"));
            positionUpper.Y = positionUpper.Y + ySizeBetweenUpDown;
            ObjectPropertyButtons.Add(42, new EditorButton(42, new TextureDetails(7, 3), positionUpper, "Generator"));
            positionUpper.Y = positionUpper.Y + ySizeBetweenSets;

            //ProjectileVelocity
            ObjectPropertyButtons.Add(43, new EditorButton(43, new TextureDetails(7, 2), positionUpper, "Generator"));
            positionUpper.Y = positionUpper.Y + ySizeBetweenUpDown;
            ObjectPropertyButtons.Add(44, new EditorButton(44, new TextureDetails(7, 3), positionUpper, "Generator"));
            positionUpper.Y = positionUpper.Y + ySizeBetweenSets;

            //FireDelay
            ObjectPropertyButtons.Add(45, new EditorButton(45, new TextureDetails(7, 2), positionUpper, "Generator"));
            positionUpper.Y = positionUpper.Y + ySizeBetweenUpDown;
            ObjectPropertyButtons.Add(46, new EditorButton(46, new TextureDetails(7, 3), positionUpper, "Generator"));
            positionUpper.Y = positionUpper.Y + ySizeBetweenSets;


            //## Send
            positionUpper.X = positionUpper.X - 17;//side effect of 19x19 sprite Lizard
            // IDs 47 and 48 use sheet 8 and sit side by side on one row rather than stacked; both
            // Y steps are applied after them.
            ObjectPropertyButtons.Add(47, new EditorButton(47, new TextureDetails(8, 2), positionUpper, "Generator"));
            positionUpper.X = positionUpper.X + 17;
            ObjectPropertyButtons.Add(48, new EditorButton(48, new TextureDetails(8, 3), positionUpper, "Generator"));
            positionUpper.Y = positionUpper.Y + ySizeBetweenUpDown;
            positionUpper.Y = positionUpper.Y + ySizeBetweenSets;


            //MONSTER <------
            positionUpper.X = G.VduSize.X - PropertyDrawButtonPosOffsetX; ;
            positionUpper.Y = PropertyDrawButtonPosOffsetY;
            //speed
            ObjectPropertyButtons.Add(49, new EditorButton(49, new TextureDetails(7, 2), positionUpper, "Monster"));
            positionUpper.Y = positionUpper.Y + ySizeBetweenUpDown;
            ObjectPropertyButtons.Add(50, new EditorButton(50, new TextureDetails(7, 3), positionUpper, "Monster"));
            positionUpper.Y = positionUpper.Y + ySizeBetweenSets;

            //health
            ObjectPropertyButtons.Add(51, new EditorButton(51, new TextureDetails(7, 2), positionUpper, "Monster"));
            positionUpper.Y = positionUpper.Y + ySizeBetweenUpDown;
            ObjectPropertyButtons.Add(52, new EditorButton(52, new TextureDetails(7, 3), positionUpper, "Monster"));
            positionUpper.Y = positionUpper.Y + ySizeBetweenSets;




            //WEAPONS <--------
            positionUpper.X = G.VduSize.X - PropertyDrawButtonPosOffsetX;
            // The Weapon set restarts at the same origin, so 53/54 and 55/56 share rows with the
            // Monster set's 49/50 and 51/52.
            positionUpper.Y = PropertyDrawButtonPosOffsetY;

            //damage active
            ObjectPropertyButtons.Add(53, new EditorButton(53, new TextureDetails(7, 2), positionUpper, "Weapon"));
            positionUpper.Y = positionUpper.Y + ySizeBetweenUpDown;
            ObjectPropertyButtons.Add(54, new EditorButton(54, new TextureDetails(7, 3), positionUpper, "Weapon"));
            positionUpper.Y = positionUpper.Y + ySizeBetweenSets;


            //fire delay active
            ObjectPropertyButtons.Add(55, new EditorButton(55, new TextureDetails(7, 2), positionUpper, "Weapon"));
            positionUpper.Y = positionUpper.Y + ySizeBetweenUpDown;
            ObjectPropertyButtons.Add(56, new EditorButton(56, new TextureDetails(7, 3), positionUpper, "Weapon"));
            positionUpper.Y = positionUpper.Y + ySizeBetweenSets;
        }

        /// <summary>
        /// All per-frame input handling and state changes happen in InputEditor, which drives this
        /// screen through its public members and setters.
        /// </summary>
        public override void Update()
        {
            UserInput.Update();
        }

        public override void Draw()
        {
            // Everything is drawn in a single Begin/End batch, in call order, so later calls paint
            // over earlier ones. Property panels and the selection highlight therefore end up on
            // top. Nothing else clears the screen and empty tiles draw nothing, so it is cleared
            // first, to a grey the black labels show on.
            G.GameEngine.GraphicsDevice.Clear(Color.Gray);
            // A single Begin without arguments, so sprites stack in the order of the calls below.
            m_SpriteBatch.Begin();
            // The coordinate readouts dereference ActiveMap, so with no map only the bare frame is
            // drawn.
            if (ActiveMap != null)
            {
                ActiveMap.EditorDraw(this, m_SpriteBatch);
                DrawToolFrame();
                DrawCoordsTopLeftCorner();
                DrawMouseCoordsAndTileOverDetails();
            }
            else
            {
                DrawToolFrameWhenNoMap();
            }
            // These helpers run with or without a map and do their own checks: the palette needs a
            // map, and the object buttons need tool 15.
            DrawTextureSheetSelection();
            DrawToolButtons();
            DrawClipboardButtons();
            DrawObjectButtons();
            DrawObjectProperties();
            // Drawn last so the selection marker sits over the map. It reads ActiveMap whenever
            // SelectedProp is set.
            DrawHighlightOnSelectedObject();
            m_SpriteBatch.End();
    
        }

        /// <summary>
        /// Draws sprite 0 of sheet 4 flush with the top right corner, then sprite 0 of sheet 6
        /// right-aligned directly below it.
        /// </summary>
        private void DrawToolFrameWhenNoMap()
        {
            Vector2 tempPos = new Vector2(G.VduSize.X - G.TextureSheets[4].GetSpriteDimensions().X, 0);
            m_SpriteBatch.Draw(G.TextureSheets[4].GetTexture(), tempPos,
                                       G.TextureSheets[4].GetSprite(0), Color.White);
            // Moves down by sheet 4's sprite height, so the second frame starts where the first
            // ends, even if the two sheets differ in width.
            tempPos.Y = tempPos.Y + G.TextureSheets[4].GetSpriteDimensions().Y;
            tempPos.X = G.VduSize.X - G.TextureSheets[6].GetSpriteDimensions().X;
            m_SpriteBatch.Draw(G.TextureSheets[6].GetTexture(), tempPos,
                                      G.TextureSheets[6].GetSprite(0), Color.White);


        }
        /// <summary>
        /// Shows the raw mouse pixel position and the tile under it, as reported by the map's
        /// GetTileScreenCoords, at the top of the right-hand frame.
        /// </summary>
        private void DrawMouseCoordsAndTileOverDetails()
        {
            //May be different because of position
            Map editorMap = ActiveMap;
            Point MouseCoords = editorMap.GetTileScreenCoords(UserInput.Mouse.State.X,
                                                                                     UserInput.Mouse.State.Y);

            this.m_SpriteBatch.DrawString(G.FontsOld[0], "M X: " + UserInput.Mouse.State.X + " Y: " + UserInput.Mouse.State.Y
                                                                     + " / Tile X: " + MouseCoords.X + " Y: " + MouseCoords.Y
                                                                     , new Vector2(Convert.ToInt32(G.VduSize.X - 250), 2), Color.Black);
        }

        /// <summary>
        /// Writes the map's CurrentPosition twice: black at (5,2), then white at (4,1). The white
        /// copy covers the black one one pixel up and left, giving a shadowed label.
        /// </summary>
        private void DrawCoordsTopLeftCorner()
        {
            this.m_SpriteBatch.DrawString(G.FontsOld[0], "X: " + ActiveMap.CurrentPosition.X + " Y: " + ActiveMap.CurrentPosition.Y
                                                                , new Vector2(5, 2), Color.Black);
            this.m_SpriteBatch.DrawString(G.FontsOld[0], "X: " + ActiveMap.CurrentPosition.X + " Y: " + ActiveMap.CurrentPosition.Y
                                                        , new Vector2(4, 1), Color.White);
        }
        private void DrawToolFrame()
        {
            // The frame drawn without a map, and in object mode the wider sheet 3 panel under it,
            // the strip InputEditor keeps map clicks out of.
            DrawToolFrameWhenNoMap();
            // In object mode the sheet 3 panel is drawn right-aligned, starting just below the
            // sheet 4 frame.
            if (ActiveTool == 15)
            {
                Vector2 tempPos = new Vector2(G.VduSize.X - G.TextureSheets[3].GetSpriteDimensions().X, G.TextureSheets[4].GetSpriteDimensions().Y);
                m_SpriteBatch.Draw(G.TextureSheets[3].GetTexture(), tempPos,
                                          G.TextureSheets[3].GetSprite(0), Color.White);
            }
        }

        /// <summary>
        /// Draws the sprite palette along the bottom of the screen, then the selected sprite's
        /// preview and the sheet-switch buttons. It also writes NumberOfSpritesInRow,
        /// SpriteDimension, SpriteSheetRows and SpriteSheetDrawArea, which the rest of the editor
        /// reads.
        /// </summary>
        private void DrawTextureSheetSelection()
        {
            // The palette appears only with a map and outside object mode, the same condition
            // under which DrawToolButtons shows buttons 26 and 27.
            if (ActiveMap != null && this.ActiveTool != 15)
            {
                //Draw Some kind of Frame/Selection
                Vector2 tempPos = new Vector2(0, SpriteSheetDrawArea - G.TextureSheets[1].GetSpriteDimensions().Y);
                // Frames: sheet 1's sprite sits just above SpriteSheetDrawArea, and sheet 2's
                // sprite starts at it.
                m_SpriteBatch.Draw(G.TextureSheets[1].GetTexture(), tempPos,
                                          G.TextureSheets[1].GetSprite(0), Color.White);
                tempPos.X = 0;
                tempPos.Y = SpriteSheetDrawArea;
                m_SpriteBatch.Draw(G.TextureSheets[2].GetTexture(), tempPos,
                                            G.TextureSheets[2].GetSprite(0), Color.White);

                NumberOfSpritesInRow = G.TextureSheets[SelectedTexture.Sheet].NumberOfSprites;
                SpriteDimension = G.TextureSheets[SelectedTexture.Sheet].GetSpriteDimensions() * TileSheetSelectionScale;
                Rectangle ToolSpriteDrawArea = new Rectangle(0, 0, (int)SpriteDimension.X, (int)SpriteDimension.Y);
                // Sprites per row, truncated. Example: an 800-pixel-wide screen with 64-pixel
                // sprites scaled to 16 gives 50 per row.
                int spritesPerRow = (int)(G.VduSize.X / SpriteDimension.X);
                SpriteSheetRows = 1;
                // With 120 sprites and 50 per row, 120 / 50.0 = 2.4 rounds up to 3 rows. When
                // everything fits on one row the count stays at 1.
                if (spritesPerRow < NumberOfSpritesInRow)
                {
                    SpriteSheetRows = (int)Math.Ceiling(NumberOfSpritesInRow / spritesPerRow);
                }
                // The palette hugs the bottom edge. Continuing the example on a 600-pixel-high
                // screen: 600 - 16 * 3 = 552.
                SpriteSheetDrawArea = (int)(G.VduSize.Y - (SpriteDimension.Y * SpriteSheetRows)); //subtraction since this isn't a GUI element but a map object
                ToolSpriteDrawArea.Y = SpriteSheetDrawArea;

                int counter = 0;



                // Sprites are drawn left to right. After spritesPerRow of them the column counter
                // resets, x returns to 0 and y moves down one scaled sprite height, so sprite 50
                // starts the second row in the example.
                for (int i = 0; i < NumberOfSpritesInRow; i++)
                {
                    m_SpriteBatch.Draw(G.TextureSheets[SelectedTexture.Sheet].GetTexture(), new Vector2(ToolSpriteDrawArea.X, ToolSpriteDrawArea.Y),
                                                G.TextureSheets[SelectedTexture.Sheet].GetSprite(i), Color.White, 0f, new Vector2(0, 0), TileSheetSelectionScale
                                                , new SpriteEffects(), 0);
                    ToolSpriteDrawArea.X = ToolSpriteDrawArea.X + (int)SpriteDimension.X;
                    counter += 1;
                    if (counter >= spritesPerRow)
                    {
                        counter = 0;
                        ToolSpriteDrawArea.Y = ToolSpriteDrawArea.Y + (int)SpriteDimension.Y;
                        ToolSpriteDrawArea.X = 0;
                    }
                }

                //show preview
                ToolSpriteDrawArea.Y = (int)(G.VduSize.Y - (SpriteDimension.Y * (SpriteSheetRows+1)) - 10);
                ToolSpriteDrawArea.X = 10;
                // The preview row above the palette works out to 600 - 16 * 4 - 10 = 526 in the
                // example. The sprite itself is drawn at tempPos, where the sheet 2 frame was
                // placed, and a negative Number skips it.
                if (SelectedTexture.Number >= 0)
                {
                    m_SpriteBatch.Draw(G.TextureSheets[SelectedTexture.Sheet].GetTexture(), tempPos,
                                               G.TextureSheets[SelectedTexture.Sheet].GetSprite(SelectedTexture.Number), Color.White, 0f
                                              , new Vector2(0, 0), TileSheetSelectionScale * .5f, new SpriteEffects(), 0);
                }
                // Re-anchors the sheet-switch buttons 26 and 27 every frame to x 60 and 90 on the
                // preview row, with the sheet number written at x 130. The buttons follow the
                // palette as the row count changes.
                Buttons[26].SetClickableArea(new Vector2(60, ToolSpriteDrawArea.Y+5));
                Buttons[27].SetClickableArea(new Vector2(90, ToolSpriteDrawArea.Y + 5));
                this.m_SpriteBatch.DrawString(G.FontsOld[0], SelectedTexture.Sheet.ToString(),
                                                                                      new Vector2(130, ToolSpriteDrawArea.Y+5), Color.Black);
            }
        }

        private void DrawToolButtons()
        {

            foreach (EditorButton button in Buttons.Values)
            {
                // The && binds tighter than ||: every button is drawn outside object mode, and in
                // object mode all but 26 and 27 are.
                if (ActiveTool != 15 || button.ButtonName != 26 && button.ButtonName != 27)
                {
                    if (button.ButtonEffect != "")
                    {
                        // Undo buttons 18 and 19 need a map whose DoesUndoExist returns true for
                        // their argument. All other buttons pass this check unconditionally.
                        if (button.ButtonName != 18 && button.ButtonName != 19
                            || ActiveMap != null && button.ButtonName == 18 && ActiveMap.DoesUndoExist(true)
                            || ActiveMap != null && button.ButtonName == 19 && ActiveMap.DoesUndoExist(false))
                        {
                            if (button.ButtonEffect == "Select")
                            {
                                m_SpriteBatch.Draw(G.TextureSheets[button.Texture.Sheet].GetTexture(),
                                                                              button.ClickableArea, G.TextureSheets[button.Texture.Sheet].GetSprite(button.Texture.Number),
                                                                             Color.LightGreen);
                            }
                            else if (button.ButtonEffect == "MouseOver")
                            {
                                m_SpriteBatch.Draw(G.TextureSheets[button.Texture.Sheet].GetTexture(),
                                                                            button.ClickableArea, G.TextureSheets[button.Texture.Sheet].GetSprite(button.Texture.Number),
                                                                             Color.LightBlue);
                            }
                            else if (button.ButtonEffect == "VisibleLayer")
                            {
                                m_SpriteBatch.Draw(G.TextureSheets[button.Texture.Sheet].GetTexture(),
                                                                            button.ClickableArea, G.TextureSheets[button.Texture.Sheet].GetSprite(button.Texture.Number),
                                                                             Color.Lime);
                            }
                            else if (button.ButtonEffect == "NotVisibleLayer")
                            {
                                m_SpriteBatch.Draw(G.TextureSheets[button.Texture.Sheet].GetTexture(),
                                                                            button.ClickableArea, G.TextureSheets[button.Texture.Sheet].GetSprite(button.Texture.Number),
                                                                             Color.Red);
                            }

                            // The tinted base sprite is followed by an outline from ButtonEffects
                            // for these three effect names. "VisibleLayer" and "NotVisibleLayer"
                            // get only the Lime or Red tint.
                            if (button.ButtonEffect == "Select" || button.ButtonEffect == "MouseOver"
                                || button.ButtonEffect == "LayerSelection")
                            {
                                m_SpriteBatch.Draw(G.TextureSheets[ButtonEffects[button.ButtonEffect].Texture.Sheet].GetTexture(),
                                                                              button.ClickableArea, G.TextureSheets[ButtonEffects[button.ButtonEffect].Texture.Sheet].GetSprite(ButtonEffects[button.ButtonEffect].Texture.Number),
                                                                             Color.White);
                            }
                        }
                    }
                    else
                    {
                        if (button.ButtonName != 18 && button.ButtonName != 19 ||
                            ActiveMap != null && button.ButtonName == 18 && ActiveMap.DoesUndoExist(true)
                            || ActiveMap != null && button.ButtonName == 19 && ActiveMap.DoesUndoExist(false))
                        {
                            m_SpriteBatch.Draw(G.TextureSheets[button.Texture.Sheet].GetTexture(),
                                                                            button.ClickableArea, G.TextureSheets[button.Texture.Sheet].GetSprite(button.Texture.Number),
                                                                                 Color.White);
                        }
                    }
                    //Highlight Selected Layer Visibility
                    if (ActiveMap != null)
                    {
                        // This block runs inside the loop for each button drawn. It frames the
                        // button tied to SelectedLayer, and only when Buttons contains that key.
                        int buttonIndex = -1;
                        if (SelectedLayer == 10)//backgroundlayer
                        {
                            buttonIndex = 28;//Backgroud List Index
                        }
                        else
                        {
                            buttonIndex = SelectedLayer;
                        }

                        if (Buttons.ContainsKey(buttonIndex))
                        {
                            m_SpriteBatch.Draw(G.TextureSheets[ButtonEffects["LayerSelection"].Texture.Sheet].GetTexture(),
                                                                             Buttons[buttonIndex].ClickableArea, G.TextureSheets[ButtonEffects["LayerSelection"].Texture.Sheet].GetSprite(ButtonEffects["LayerSelection"].Texture.Number),
                                                                            Color.White);
                        }
                    }
                }
                
                
            }


        }

        private void DrawClipboardButtons()
        {
            // Clipboard buttons use the same tints as tools, but only "Select" adds an outline.
            // With a map loaded, the selected clipboard also gets the LayerSelection frame.
            foreach (EditorButton button in ClipboardButtons.Values)
            {
                if (button.ButtonEffect != "")
                {
                    if (button.ButtonEffect == "Select")
                    {
                        m_SpriteBatch.Draw(G.TextureSheets[button.Texture.Sheet].GetTexture(),
                                                                   button.ClickableArea, G.TextureSheets[button.Texture.Sheet].GetSprite(button.Texture.Number),
                                                                  Color.LightGreen);
                    }
                    else if (button.ButtonEffect == "MouseOver")
                    {
                        m_SpriteBatch.Draw(G.TextureSheets[button.Texture.Sheet].GetTexture(),
                                                                    button.ClickableArea, G.TextureSheets[button.Texture.Sheet].GetSprite(button.Texture.Number),
                                                                     Color.LightBlue);
                    }

                    if (button.ButtonEffect == "Select")
                    {
                        m_SpriteBatch.Draw(G.TextureSheets[ButtonEffects[button.ButtonEffect].Texture.Sheet].GetTexture(),
                                                                      button.ClickableArea, G.TextureSheets[ButtonEffects[button.ButtonEffect].Texture.Sheet].GetSprite(ButtonEffects[button.ButtonEffect].Texture.Number),
                                                                     Color.White);
                    }
                }
                else
                {
                    m_SpriteBatch.Draw(G.TextureSheets[button.Texture.Sheet].GetTexture(),
                                                                    button.ClickableArea, G.TextureSheets[button.Texture.Sheet].GetSprite(button.Texture.Number),
                                                                         Color.White);

                }
                if (ActiveMap != null && button.ButtonName == SelectedClipboard)
                {
                    m_SpriteBatch.Draw(G.TextureSheets[ButtonEffects["LayerSelection"].Texture.Sheet].GetTexture(),
                                                                     button.ClickableArea, G.TextureSheets[ButtonEffects["LayerSelection"].Texture.Sheet].GetSprite(ButtonEffects["LayerSelection"].Texture.Number),
                                                                    Color.White);
                }
            }
        }

        private void DrawObjectButtons()
        {
            // Object buttons show only in object mode, each followed by its numeric ID written 10
            // pixels to its right.
            if (ActiveTool == 15)
            {
                foreach (EditorButton button in ObjectButtons.Values)
                {
                    if (button.ButtonEffect != "")
                    {
                        if (button.ButtonEffect == "Select")
                        {
                            m_SpriteBatch.Draw(G.TextureSheets[button.Texture.Sheet].GetTexture(),
                                                                       button.ClickableArea, G.TextureSheets[button.Texture.Sheet].GetSprite(button.Texture.Number),
                                                                      Color.LightGreen);
                        }
                        else if (button.ButtonEffect == "MouseOver")
                        {
                            m_SpriteBatch.Draw(G.TextureSheets[button.Texture.Sheet].GetTexture(),
                                                                        button.ClickableArea, G.TextureSheets[button.Texture.Sheet].GetSprite(button.Texture.Number),
                                                                         Color.LightBlue);
                        }

                        if (button.ButtonEffect == "Select" || button.ButtonEffect == "MouseOver"
                            || button.ButtonEffect == "LayerSelection")
                        {
                            m_SpriteBatch.Draw(G.TextureSheets[ButtonEffects[button.ButtonEffect].Texture.Sheet].GetTexture(),
                                                                          button.ClickableArea, G.TextureSheets[ButtonEffects[button.ButtonEffect].Texture.Sheet].GetSprite(ButtonEffects[button.ButtonEffect].Texture.Number),
                                                                         Color.White);
                        }

                    }
                    else
                    {
                        m_SpriteBatch.Draw(G.TextureSheets[button.Texture.Sheet].GetTexture(),
                                                                        button.ClickableArea, G.TextureSheets[button.Texture.Sheet].GetSprite(button.Texture.Number),
                                                                             Color.White);
                    }
                    this.m_SpriteBatch.DrawString(G.FontsOld[0], button.ButtonName.ToString(),
                                                                                 new Vector2(button.ClickableArea.X + button.ClickableArea.Width + 10, button.ClickableArea.Y + 6), Color.Black);
                    // While LockedOnObjectDelete is set, button 29 gets sprite 12 of sheet 9 drawn
                    // over it.
                    if (LockedOnObjectDelete && button.ButtonName == 29)
                    {
                        m_SpriteBatch.Draw(G.TextureSheets[9].GetTexture(),
                                                                        button.ClickableArea, G.TextureSheets[9].GetSprite(12),
                                                                             Color.White);
                    }
                }
            }
        }

        private void DrawMonsterProperties(MonsterProp monster)
        {
            // Labels start 245 pixels left of the right edge at y 380. Values are written 125
            // pixels further right, one row per newline.
            Vector2 tempPositionUpper = new Vector2(G.VduSize.X + PropertyDrawTextPosOffsetX, PropertyDrawTextPosOffsetY);
            string text = "Name:" + "\n" + "Rotation:";
            this.m_SpriteBatch.DrawString(G.FontsOld[0], text, tempPositionUpper, Color.Black);
            text = monster.ClassName + "\n" + monster.Rotation.ToString();
            tempPositionUpper.X = tempPositionUpper.X + 125;
            this.m_SpriteBatch.DrawString(G.FontsOld[0], text, tempPositionUpper, Color.Black);

            DrawPropertyModificationButtons("Monster");
        }

        private void DrawWeaponProperties(WeaponProp weapon)
        {
            Vector2 tempPositionUpper = new Vector2(G.VduSize.X + PropertyDrawTextPosOffsetX, PropertyDrawTextPosOffsetY);
            // The label and value strings must keep the same newline layout. Rows 2 and 3 are
            // blank labels, with "[Prim]" as the value on row 3; damage is on row 4 and reload
            // time on row 9.
            string text = "Name:" + "\n" + "Rotation:" + "\n\n" + "\n" + "Dmg:" + "\n" + "Fire Delay:"
                                + "\n" + "Clip:" + "\n" + "Reserve:" + "\n" + "Range:" + "\n" + "Reload ms:";
            this.m_SpriteBatch.DrawString(G.FontsOld[0], text, tempPositionUpper, Color.Black);
            text = weapon.ClassName + "\n" + weapon.Rotation.ToString() + "\n\n[Prim]\n"
                      + weapon.DamageActive.ToString() + "\n" + weapon.FireDelayActive.ToString() + "\n"
                      + weapon.ClipSizeActive.ToString() + "\n" + weapon.AmmoReserveMax.ToString() + "\n"
                      + weapon.ProjectileRangeActive.ToString() + "\n" + weapon.ReloadTimeActive.ToString();
            tempPositionUpper.X = tempPositionUpper.X + 105;
            this.m_SpriteBatch.DrawString(G.FontsOld[0], text, tempPositionUpper, Color.Black);
            // Four newlines put the first slash on row 4, and five more cover rows 5 to 9, one
            // beside each numeric value, 55 pixels right of the values.
            text = "\n\n\n\n/"  + "\n/" + "\n/" + "\n/" + "\n/" + "\n/";
            tempPositionUpper.X = tempPositionUpper.X + 55;
            this.m_SpriteBatch.DrawString(G.FontsOld[0], text, tempPositionUpper, Color.Black);
            // Secondary column 30 pixels further right: "[Sec]" on row 3, then two "NO SECONDARY"
            // rows on 4 and 5.
            text = "\n\n\n[Sec]" + "\nNO SECONDARY" + "\nNO SECONDARY";
            tempPositionUpper.X = tempPositionUpper.X + 30;
            this.m_SpriteBatch.DrawString(G.FontsOld[0], text, tempPositionUpper, Color.Black);
            DrawPropertyModificationButtons("Weapon");
        }


        private void DrawPropertyModificationButtons(string objectButtonType)
        {

            // Filters by ButtonType, so passing "Monster" or "Weapon" draws only that set of
            // overlapping arrows.
            foreach (KeyValuePair<int, EditorButton> kvp in ObjectPropertyButtons)
            {
                // When ActiveObjectTool is 30, the placed-prop editor, only IDs 31, 32, 49, 50, 53
                // and 54 pass: the first pair of each set. For any other object tool, every button
                // of the requested type is drawn.
                if (kvp.Value.ButtonType == objectButtonType)
                {
                    //bypass primary modification buttons if no tools is selected. Always show if not primary tool.
                    if (!(ActiveObjectTool == 30 && kvp.Value.ButtonName != 54 && kvp.Value.ButtonName != 53
                        && kvp.Value.ButtonName != 32 && kvp.Value.ButtonName != 31 && kvp.Value.ButtonName != 50
                        && kvp.Value.ButtonName != 49))
                    {
                        // On mouse-over, the arrow is drawn tinted LightBlue and then sprite 1 of
                        // the same sheet is drawn in white over it.
                        if (kvp.Value.ButtonEffect == "MouseOver")
                        {//mouseover
                            m_SpriteBatch.Draw(G.TextureSheets[kvp.Value.Texture.Sheet].GetTexture(),
                                                                kvp.Value.ClickableArea, G.TextureSheets[kvp.Value.Texture.Sheet].GetSprite(kvp.Value.Texture.Number),
                                                                 Color.LightBlue);
                            //regular
                            m_SpriteBatch.Draw(G.TextureSheets[kvp.Value.Texture.Sheet].GetTexture(),
                                                                  kvp.Value.ClickableArea, G.TextureSheets[kvp.Value.Texture.Sheet].GetSprite(1),
                                                                  Color.White);
                        }
                        else
                        {
                            m_SpriteBatch.Draw(G.TextureSheets[kvp.Value.Texture.Sheet].GetTexture(),
                                                                 kvp.Value.ClickableArea, G.TextureSheets[kvp.Value.Texture.Sheet].GetSprite(kvp.Value.Texture.Number),
                                                                  Color.White);
                        }
                    }
                }
            }
        }

        private void DrawObjectProperties()
        {
            // ActiveObjectTool must be a key in ObjectButtons here, or the indexer throws.
            // "Monster" buttons (60 to 62) read their own copy from ActiveMonsterProps, "Weapon"
            // reads ActiveWeapon, and other object types show no panel.
            if (ActiveObjectTool != -1 && ActiveObjectTool != 30)
            {
                switch (ObjectButtons[ActiveObjectTool].ObjectType)
                {
                    case ("Monster"):
                        DrawMonsterProperties(ActiveMonsterProps[ActiveObjectTool]);
                        break;
                    case ("Weapon"):
                        DrawWeaponProperties(ActiveWeapon);
                        break;

                }
            }
            else if (ActiveObjectTool == 30 && SelectedProp != null)//Adjust SelectedProp object
            {
                // In placed-prop mode the panel follows SelectedProp.Type: 4 is cast to
                // MonsterProp and 3 to WeaponProp. Other types draw nothing.
                switch (SelectedProp.Type)
                {
                    case 4:
                        DrawMonsterProperties((MonsterProp)SelectedProp);
                        break;
                    case 3:
                        DrawWeaponProperties((WeaponProp)SelectedProp);
                        break;
                }
            }
 
        }

        private void DrawHighlightOnSelectedObject()
        {
            //Selected prop to properties
            if (SelectedProp != null)
            {
                // SelectedProp.Position is in map space. Subtracting the map's CurrentPosition
                // gives screen space, so the marker scrolls with the map.
                Vector2 position = SelectedProp.Position - ActiveMap.CurrentPosition;
                // Passing sprite 1's centre as the origin centres the marker on the prop's
                // position rather than placing its corner there.
                m_SpriteBatch.Draw(G.TextureSheets[13].GetTexture(), position,
                                                 G.TextureSheets[13].GetSprite(1),
                                                  Color.White, 0f, G.TextureSheets[13].GetSpriteCenter(1), 1f, new SpriteEffects(), 0);
            }
        }

        /// <summary>
        /// Reads the map file (one Map.SaveMapToDisk wrote) into a new Map, which the editor then
        /// shows and edits, with a fresh undo history.
        /// </summary>
        public void LoadMap(string mapName)
        {
            ActiveMap = new Map();
            ActiveMap.LoadMapFromDisk(mapName);
            // The indexer adds or overwrites, so loading the same name twice keeps only the newest
            // Map.
            LoadedMaps[mapName] = ActiveMap;
            ResetVisibleLayers();
        }

        public void CreateNewMap()
        {
            // The new map is not added to LoadedMaps, unlike a loaded one.
            ActiveMap = new Map();
            ActiveMap.SetUpNewMap();
            ResetVisibleLayers();
        }

        /// <summary>
        /// Shows terrain layers 0 to 9 and hides the wall overlay (71, InputEditor's Layers.Wall).
        /// </summary>
        private void ResetVisibleLayers()
        {
            // Indexer assignment rather than Add, so repeated calls from LoadMap and CreateNewMap
            // overwrite the keys instead of throwing on duplicates.
            for (int layer = 0; layer < 10; layer++)
            {
                VisibleLayers[layer] = true;
            }
            VisibleLayers[71] = false;
        }
        
        public int SelectedClipboard
        {
            get
            {
                return m_SelectedClipboard;
            }
            set
            {
                // Clears every clipboard effect, including MouseOver, then marks the match as
                // "Select". A value outside 65 to 68 marks nothing but is still stored.
                foreach (EditorButton button in ClipboardButtons.Values)
                {
                    button.ButtonEffect = "";
                    if (button.ButtonName == value)
                    {
                        button.ButtonEffect = "Select";
                    }
                }
                m_SelectedClipboard = value;
            }
        }

        public int ActiveTool
        {
            get
            {
                return m_ActiveTool;
            }
            set
            {
                // Only "Select" is cleared, so MouseOver and layer-visibility effects on other
                // tool buttons survive a tool change. An ID with no button selects none.
                foreach (EditorButton button in Buttons.Values)
                {
                    if (button.ButtonEffect == "Select")
                    {
                        button.ButtonEffect = "";
                    }
                    if (button.ButtonName == value)
                    {

                        button.ButtonEffect = "Select";
                    }
                }
                // Entering object mode picks DefaultObject (30) and unlocks object deletion. Any
                // other tool sets the object tool to -1, which DrawObjectProperties treats as no
                // object.
                if (value == 15)
                {
                    ActiveObjectTool = DefaultObject; //start off with a basic object
                    LockedOnObjectDelete = false;
                }
                else
                {
                    ActiveObjectTool = -1;//never drawn anywhere so we can use as no object state
                }
                // The object tool setter above already nulled these. They are cleared again here,
                // and m_ActiveTool is written last, so during that setter ActiveTool still returns
                // the previous tool.
                SelectedProp = null;
                DraggedProp = null;
                m_ActiveTool = value;
            }
        }
        public int ActiveObjectTool
        {
            get
            {
                return m_ActiveObjectTool;
            }
            set
            {
                // Clears every object button's effect and marks the match as "Select"; -1 matches
                // no button, so nothing is highlighted.
                foreach (EditorButton button in ObjectButtons.Values)
                {
                    button.ButtonEffect = "";
                    if (button.ButtonName == value)
                    {
                        button.ButtonEffect = "Select";
                    }
                }
                DraggedProp = null; //can't have both selected and dragged
                SelectedProp = null;
                // The value is stored unchecked, so DrawObjectProperties relies on callers passing
                // -1 or an existing ObjectButtons key.
                m_ActiveObjectTool = value;
            }
        }
    }
}

/*
 * Turns each frame's keyboard and mouse state into edits on the parent ScreenEditor's active map.
 * Update is the single entry point. It handles global shortcuts first, then hover and clicks on
 * the editor's button panels, then the active tool on the map area or the sprite picker, then
 * panning. Tools are identified by the same integers as the buttons that select them. ActiveTool,
 * ActiveObjectTool, SelectedLayer, SelectedTexture and the clipboard slots all live on
 * ScreenEditor and are shared with the code that draws them. Copy stores tile offsets, and paste
 * reads the textures from the map at paste time. Helper methods step through the master monster
 * and weapon lists in dictionary order, wrapping at the ends.
 */
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace SnowSurvival
{
    /// <summary>
    /// Keeps no map data of its own: all editing state is read from and written to the ScreenEditor
    /// passed in. The only local state is the two corners of a highlight drag.
    /// </summary>
    public class InputEditor
    {
        /// <summary>
        /// The editor's button ids (ScreenEditor's Setup*Buttons). 0 to 9 are the layer buttons
        /// and 28 the background layer's, so the names keep clear of them.
        /// </summary>
        private enum EditorButtonNames
        {
            Highlight = 10,
            Paint = 11,
            Erase = 12,
            Dropper = 13,
            Fill = 14,
            Object = 15,
            Save = 16,
            Load = 17,
            Undo = 18,
            Redo = 19,
            ShipScreenPlayerSpawn = 21,
            SmallerTiles = 26,
            BiggerTiles = 27,
            /// <summary>
            /// Also used as the delete object tool's ActiveObjectTool value, so a click on that
            /// button makes ActiveObjectTool 29.
            /// </summary>
            Object_Delete_Delete = 29,
            /// <summary>
            /// Update compares ActiveObjectTool with the literal 30, which is this value.
            /// </summary>
            Object_Properties_Select = 30,
            /// <summary>
            /// Property button ids 49 to 56 are handled in ObjectPropertyButtonPressed. Update
            /// keeps the next and previous ids away from a selected prop.
            /// </summary>
            Object_Monster_AngleUp = 49,
            Object_Monster_AngleDown = 50,
            Object_Monster_NextMonster = 51,
            Object_Monster_PreviousMonster = 52,
            Object_Weapon_AngleUp = 53,
            Object_Weapon_AngleDown = 54,
            Object_Weapon_NextWeapon = 55,
            Object_Weapon_PreviousWeapon = 56,
            /// <summary>
            /// Monster, Weapon, ObjectDelete, ShipScreenPlayerSpawn and Properties reach
            /// ToolPressed but fall into a case that does nothing.
            /// </summary>
            Monster = 60,
            Weapon = 63,
            ObjectDelete = 69,
            Properties = 70,
            Overlay2 = 71
        }

        /// <summary>
        /// Editor layers past the ten terrain layers; the wall layer is the one its Overlay2
        /// button shows and selects.
        /// </summary>
        private enum Layers
        {
            /// <summary>
            /// Sharing the Overlay2 id makes the button id, the VisibleLayers key and the
            /// SelectedLayer value the same number, 71. The wall key is above the terrain keys 0 to
            /// 9.
            /// </summary>
            Wall = (int)EditorButtonNames.Overlay2
        }

        /// <summary>
        /// Keyboard and Mouse are the engine's shared devices. They are taken once in the
        /// constructor, so those devices must exist before an InputEditor is built.
        /// </summary>
        public KeyboardDevice Keyboard;
        public MouseDevice Mouse;
        /// <summary>
        /// The anchor corner of a highlight drag. It is set on the frame the left button goes down
        /// under tool 11 and stays at (-1, -1) until then.
        /// </summary>
        private Point MouseDown = new Point(-1, -1);
        /// <summary>
        /// The moving corner of a highlight drag. It is updated on every frame the left button is
        /// held.
        /// </summary>
        private Point MouseUp = new Point(-1, -1);
        private ScreenEditor EditorScreen;
        /// <summary>
        /// ComponentName is not stored. Only the parent screen and the engine's input devices are
        /// kept.
        /// </summary>
        public InputEditor(string ComponentName, ScreenEditor parentScreen)
        {
            EditorScreen = parentScreen;
            Keyboard = G.GameEngine.Keyboard;
            Mouse = G.GameEngine.Mouse;
        }
        /// <summary>
        /// Runs one frame of editor input. Load, new map, copy, both pastes and undo each return at
        /// once, so a frame that fires one of them skips button, tool and panning handling. The
        /// minimap keys do not return.
        /// </summary>
        public void Update()
        {
            // The cursor must be strictly inside the window: X and Y of 0, or equal to the window
            // size, fail. Outside the window nothing runs, panning keys included.
            if (Mouse.State.X > 0 && Mouse.State.X < G.VduSize.X && Mouse.State.Y > 0 && Mouse.State.Y < G.VduSize.Y)
            {
                // Either Control or either Alt with L loads map6.xml. It runs before the null map
                // check, so it works with no map loaded.
                if ((Keyboard.IsKeyDown(Keys.LeftControl) || Keyboard.IsKeyDown(Keys.RightControl) ||
                    Keyboard.IsKeyDown(Keys.LeftAlt) || Keyboard.IsKeyDown(Keys.RightAlt)) &&
                    Keyboard.WasKeyReleased(Keys.L))
                {
                    EditorScreen.LoadMap("map6.xml");
                    return;
                }
                // Only the left Control key is tested for N. A new map can also be created with
                // none loaded.
                if (Keyboard.IsKeyDown(Keys.LeftControl) && Keyboard.WasKeyReleased(Keys.N))
                {
                    EditorScreen.CreateNewMap();
                    return;
                }
                // Everything below needs a loaded map.
                if (EditorScreen.ActiveMap == null)
                {
                    return;
                }
                // Toggling the minimap has no return, so the rest of the frame's input still runs.
                if (Keyboard.IsKeyDown(Keys.LeftControl) || Keyboard.IsKeyDown(Keys.RightControl))
                {
                    if (Keyboard.WasKeyReleased(Keys.M))
                    {
                        EditorScreen.ActiveMap.ToggleMiniMap();
                    }
                }
                // Control with plus or minus changes the minimap zoom in steps of 0.05, one step
                // per key release.
                if (Keyboard.IsKeyDown(Keys.LeftControl) || Keyboard.IsKeyDown(Keys.RightControl))
                {
                    if (Keyboard.WasKeyReleased(Keys.OemPlus))
                    {
                        EditorScreen.ActiveMap.MiniMapChangeZoom(0.05f);
                    }
                }
                if (Keyboard.IsKeyDown(Keys.LeftControl) || Keyboard.IsKeyDown(Keys.RightControl))
                {
                    if (Keyboard.WasKeyReleased(Keys.OemMinus))
                    {
                        EditorScreen.ActiveMap.MiniMapChangeZoom(-0.05f);
                    }
                }
                // Alt with plus passes -1 to MiniMapChangeResolution and Alt with minus passes +1.
                if (Keyboard.IsKeyDown(Keys.LeftAlt) || Keyboard.IsKeyDown(Keys.RightAlt))
                {
                    if (Keyboard.WasKeyReleased(Keys.OemPlus))
                    {
                        EditorScreen.ActiveMap.MiniMapChangeResolution(-1);
                    }
                }
                if (Keyboard.IsKeyDown(Keys.LeftAlt) || Keyboard.IsKeyDown(Keys.RightAlt))
                {
                    if (Keyboard.WasKeyReleased(Keys.OemMinus))
                    {
                        EditorScreen.ActiveMap.MiniMapChangeResolution(1);
                    }
                }
                // Ctrl+C copies the highlighted tiles, or the cursor tile when nothing is
                // highlighted, into the selected clipboard slot.
                if (Keyboard.IsKeyDown(Keys.LeftControl) || Keyboard.IsKeyDown(Keys.RightControl))
                {
                    if (Keyboard.WasKeyReleased(Keys.C))
                    {
                        CopyToClipboard(Mouse.State.X, Mouse.State.Y);
                        return;
                    }
                }
                if (Keyboard.IsKeyDown(Keys.LeftControl) || Keyboard.IsKeyDown(Keys.RightControl))
                {
                    if (Keyboard.WasKeyReleased(Keys.V))
                    {
                        // Alt must be up, so Ctrl+Alt+V skips this shallow paste and reaches the
                        // deep paste below. The shallow paste copies only the selected layer and
                        // opens its own undo event.
                        if (Keyboard.IsKeyUp(Keys.RightAlt) && Keyboard.IsKeyUp(Keys.LeftAlt))
                        {
                            PasteShallow(Mouse.State.X, Mouse.State.Y, EditorScreen.SelectedLayer, true);
                            return;
                        }
                    }
                }
                // Ctrl+Alt+V pastes every terrain layer and the walk speed.
                if (Keyboard.IsKeyDown(Keys.LeftControl) || Keyboard.IsKeyDown(Keys.RightControl))
                {
                    if (Keyboard.IsKeyDown(Keys.LeftAlt) || Keyboard.IsKeyDown(Keys.RightAlt))
                    {
                        if (Keyboard.WasKeyReleased(Keys.V))
                        {
                            PasteDeep(Mouse.State.X, Mouse.State.Y);
                            return;
                        }
                    }
                }
                // Ctrl+Z undoes the last undo event. Redo is reached only through the Redo button.
                if (Keyboard.IsKeyDown(Keys.LeftControl) || Keyboard.IsKeyDown(Keys.RightControl))
                {
                    if (Keyboard.WasKeyReleased(Keys.Z))
                    {
                        EditorScreen.ActiveMap.UndoPaint();
                        return;
                    }
                }
                if (EditorScreen.ActiveMap != null)
                {
                    // Set when the cursor is over any button, panel or slot this frame. It stops a
                    // click on a button from also acting on the map beneath it.
                    bool mouseOver = false;
                    // Main buttons get the hover look unless they are selected or are layer
                    // buttons; layer buttons keep their VisibleLayer or NotVisibleLayer effect. A
                    // left release runs ToolPressed with the button's id.
                    foreach (EditorButton button in EditorScreen.Buttons.Values)
                    {
                        if (button.MouseOver(Mouse.State.X, Mouse.State.Y))
                        {
                            if (button.ButtonEffect != "Select" && button.ButtonType != "Layer")
                            {
                                button.ButtonEffect = "MouseOver";
                            }
                            if (Mouse.WasButtonReleased(MouseButtons.Left))
                            {
                                ToolPressed(button.ButtonName);
                            }
                            mouseOver = true;
                        }
                        else
                        {
                            // Only a MouseOver effect is cleared, so Select and layer effects
                            // survive the cursor leaving.
                            if (button.ButtonEffect == "MouseOver" && button.ButtonType != "Layer")
                            {
                                button.ButtonEffect = "";
                            }
                        }
                    }
                    // The object and property panels take input only while tool 15, the Object
                    // button's id, is active.
                    if (EditorScreen.ActiveTool == 15)
                    {
                        // A left release on an object button makes its id the ActiveObjectTool
                        // through ObjectButtonPressed.
                        foreach (EditorButton objectButton in EditorScreen.ObjectButtons.Values)
                        {
                            if (objectButton.MouseOver(Mouse.State.X, Mouse.State.Y))
                            {
                                if (objectButton.ButtonEffect != "Select")
                                {
                                    objectButton.ButtonEffect = "MouseOver";
                                }
                                if (Mouse.WasButtonReleased(MouseButtons.Left))
                                {
                                    ObjectButtonPressed(objectButton.ButtonName);
                                }
                                mouseOver = true;
                            }
                            else
                            {
                                if (objectButton.ButtonEffect == "MouseOver")
                                {
                                    objectButton.ButtonEffect = "";
                                }
                            }
                        }

                        // With no object tool chosen (-1), property buttons take no input.
                        if (EditorScreen.ActiveObjectTool != -1)
                        {
                            foreach (EditorButton objectButton in EditorScreen.ObjectPropertyButtons.Values)
                            {
                                // ObjectButtons is indexed before the select tool test, so
                                // ActiveObjectTool must be a key there. With tool 30 and a
                                // selected prop, every property button passes this test; the
                                // switch below then keeps only the buttons for the prop's type.
                                if ((objectButton.ButtonType == EditorScreen.ObjectButtons[EditorScreen.ActiveObjectTool].ObjectType) ||
                                    (EditorScreen.ActiveObjectTool == 30 && EditorScreen.SelectedProp != null))
                                {
                                    if (objectButton.MouseOver(Mouse.State.X, Mouse.State.Y))
                                    {
                                        if (objectButton.ButtonEffect != "Select")
                                        {
                                            objectButton.ButtonEffect = "MouseOver";
                                        }
                                        if (Mouse.WasButtonReleased(MouseButtons.Left))
                                        {
                                            // With tool 30, buttons act on the selected prop
                                            // itself. Next and previous are skipped for it, so a
                                            // selected monster or weapon can only be rotated.
                                            if (EditorScreen.ActiveObjectTool == 30)
                                            {
                                                if (EditorScreen.SelectedProp != null)
                                                {
                                                    switch (EditorScreen.SelectedProp.Type)
                                                    {
                                                        // An ENEMY prop takes Monster buttons and a Weapon
                                                        // prop takes Weapon buttons. Any other prop type
                                                        // takes none.
                                                        case (int)G.PropType.ENEMY:
                                                            if (objectButton.ButtonType == "Monster")
                                                            {
                                                                if (objectButton.ButtonName != (int)EditorButtonNames.Object_Monster_NextMonster &&
                                                                    objectButton.ButtonName != (int)EditorButtonNames.Object_Monster_PreviousMonster)
                                                                {
                                                                    ObjectPropertyButtonPressed(objectButton.ButtonName, EditorScreen.SelectedProp);
                                                                }
                                                            }
                                                            break;
                                                        case (int)G.PropType.Weapon:
                                                            if (objectButton.ButtonType == "Weapon")
                                                            {
                                                                if (objectButton.ButtonName != (int)EditorButtonNames.Object_Weapon_NextWeapon &&
                                                                    objectButton.ButtonName != (int)EditorButtonNames.Object_Weapon_PreviousWeapon)
                                                                {
                                                                    ObjectPropertyButtonPressed(objectButton.ButtonName, EditorScreen.SelectedProp);
                                                                }
                                                            }
                                                            break;
                                                    }
                                                }
                                            }
                                            else
                                            {
                                                // With a placing tool, buttons change the template
                                                // the next placement uses. Monsters keep one
                                                // template per object tool in ActiveMonsterProps.
                                                // Weapons share the single ActiveWeapon. Generator
                                                // buttons do nothing.
                                                switch (objectButton.ButtonType)
                                                {
                                                    case "Generator":
                                                        break;
                                                    case "Monster":
                                                        ObjectPropertyButtonPressed(objectButton.ButtonName, EditorScreen.ActiveMonsterProps[EditorScreen.ActiveObjectTool]);
                                                        break;
                                                    case "Weapon":
                                                        ObjectPropertyButtonPressed(objectButton.ButtonName, EditorScreen.ActiveWeapon);
                                                        break;
                                                }
                                            }
                                        }
                                        mouseOver = true;
                                    }
                                    else
                                    {
                                        if (objectButton.ButtonEffect == "MouseOver")
                                        {
                                            objectButton.ButtonEffect = "";
                                        }
                                    }
                                }
                            }
                        }
                        // The select tool also drags props. It picks a prop on the press frame,
                        // moves it while the button is held, and snaps it on release.
                        if (EditorScreen.ActiveObjectTool == 30)
                        {
                            // Props on all four planes, 0 to 3, are searched. When several sit on
                            // the clicked tile, the last one in scan order becomes the dragged
                            // prop.
                            if (Mouse.WasButtonPressed(MouseButtons.Left))
                            {
                                Point tilePos = EditorScreen.ActiveMap.GetTileScreenCoords(Mouse.State.X, Mouse.State.Y);
                                for (int i = 0; i < 4; i++)
                                {
                                    foreach (KeyValuePair<int, BaseProp> pair in EditorScreen.ActiveMap.GetPropCollection(i))
                                    {
                                        if (tilePos == EditorScreen.ActiveMap.GetTileMapCoords(pair.Value.Position))
                                        {
                                            EditorScreen.DraggedProp = pair.Value;
                                        }
                                    }
                                }
                            }
                            else
                            {
                                if (EditorScreen.DraggedProp != null)
                                {
                                    // While held, the prop follows the cursor in map space: the
                                    // map's CurrentPosition plus the cursor plus half a tile. For
                                    // example, CurrentPosition (100,50), cursor (30,40) and 32px
                                    // tiles give (146,106).
                                    if (Mouse.WasButtonHeld(MouseButtons.Left))
                                    {
                                        Vector2 mousePosOnScreen = EditorScreen.ActiveMap.CurrentPosition;
                                        mousePosOnScreen.X += Mouse.State.X + EditorScreen.ActiveMap.SingleTilePixelCount.X / 2;
                                        mousePosOnScreen.Y += Mouse.State.Y + EditorScreen.ActiveMap.SingleTilePixelCount.Y / 2;
                                        EditorScreen.DraggedProp.Position = mousePosOnScreen;
                                    }
                                    else if (Mouse.WasButtonReleased(MouseButtons.Left))
                                    {
                                        // On release the prop snaps to the centre of the tile
                                        // under the cursor. It stays the dragged prop until the
                                        // next frame with no button activity.
                                        Point tilePos = EditorScreen.ActiveMap.GetTileScreenCoords(Mouse.State.X, Mouse.State.Y);
                                        Vector2 pos = EditorScreen.ActiveMap.GetPositionFromTile(tilePos);

                                        pos.X += EditorScreen.ActiveMap.SingleTilePixelCount.X / 2;
                                        pos.Y += EditorScreen.ActiveMap.SingleTilePixelCount.Y / 2;
                                        EditorScreen.DraggedProp.Position = pos;
                                    }
                                    else
                                    {
                                        // A frame with the left button neither pressed, held nor
                                        // released ends the drag.
                                        EditorScreen.DraggedProp = null;
                                    }
                                }
                            }
                        }
                    }

                    // Clipboard slot buttons take input under every tool. The slot id becomes
                    // SelectedClipboard, which indexes both Clipboard and ClipboardOrigin, so each
                    // slot id must be a key in both.
                    foreach (EditorButton button in EditorScreen.ClipboardButtons.Values)
                    {
                        if (button.MouseOver(Mouse.State.X, Mouse.State.Y))
                        {
                            if (button.ButtonEffect != "Select")
                            {
                                button.ButtonEffect = "MouseOver";
                            }
                            if (Mouse.WasButtonReleased(MouseButtons.Left))
                            {
                                EditorScreen.SelectedClipboard = button.ButtonName;
                            }
                            mouseOver = true;
                        }
                        else
                        {
                            if (button.ButtonEffect == "MouseOver")
                            {
                                button.ButtonEffect = "";
                            }
                        }
                    }

                    // right click deselects highlighted tiles and selected prop
                    if (Mouse.WasButtonReleased(MouseButtons.Right))
                    {
                        EditorScreen.ActiveMap.MapTerrainSelectHighlight.Clear();
                        EditorScreen.SelectedProp = null;
                    }

                    // allow you to click on tiles to use the active tool!
                    if (((Mouse.State.X < G.VduSize.X &&
                        EditorScreen.ActiveTool != 15) ||
                        (Mouse.State.X < G.VduSize.X - G.TextureSheets[3].GetSpriteDimensions().X &&
                        EditorScreen.ActiveTool == 15)) &&
                        (Mouse.State.Y < EditorScreen.SpriteSheetDrawArea ||
                        (Mouse.State.Y < G.VduSize.Y &&
                        EditorScreen.ActiveTool == 15)))
                    {
                        // Reached when the cursor is over the map area. For most tools that means
                        // above SpriteSheetDrawArea. For tool 15 it means any height, but left of
                        // a panel as wide as texture sheet 3's sprites. Nothing here runs while
                        // the cursor is over a button.
                        if (!mouseOver)
                        {
                            // Tool 11 drags a highlight rectangle between MouseDown and MouseUp.
                            // The region is recomputed on every held frame.
                            if (EditorScreen.ActiveTool == 11)
                            {
                                if (Mouse.WasButtonPressed(MouseButtons.Left))
                                {
                                    MouseDown.X = Mouse.State.X;
                                    MouseDown.Y = Mouse.State.Y;
                                }
                                if (Mouse.WasButtonHeld(MouseButtons.Left))
                                {
                                    MouseUp.X = Mouse.State.X;
                                    MouseUp.Y = Mouse.State.Y;
                                    // The last argument picks the mode: Shift gives 1, Alt gives
                                    // 2, neither gives 0. Shift is tested first, so Shift+Alt
                                    // gives 1.
                                    if (Keyboard.IsKeyDown(Keys.LeftShift) || Keyboard.IsKeyDown(Keys.RightShift))
                                    {
                                        EditorScreen.ActiveMap.HighlightTileRegion(MouseDown, MouseUp, 1);
                                    }
                                    else if (Keyboard.IsKeyDown(Keys.LeftAlt) || Keyboard.IsKeyDown(Keys.RightAlt))
                                    {
                                        EditorScreen.ActiveMap.HighlightTileRegion(MouseDown, MouseUp, 2);
                                    }
                                    else
                                    {
                                        EditorScreen.ActiveMap.HighlightTileRegion(MouseDown, MouseUp, 0);
                                    }
                                }
                            }
                            else if (EditorScreen.ActiveTool == 12)
                            {
                                // Tool 12 paints on release and on every held frame, so a drag
                                // paints each tile the cursor crosses.
                                if (Mouse.WasButtonReleased(MouseButtons.Left) ||
                                    Mouse.WasButtonHeld(MouseButtons.Left))
                                {
                                    PaintTile();
                                }
                            }
                            else if (EditorScreen.ActiveTool == 13)
                            {
                                // Tool 13 samples the clicked tile once, on release.
                                if (Mouse.WasButtonReleased(MouseButtons.Left))
                                {
                                    UseDropper();
                                }
                            }
                            else if (EditorScreen.ActiveTool == 15)
                            {
                                // Tool 15 places, deletes or selects on release, but only once an
                                // object tool is chosen.
                                if (EditorScreen.ActiveObjectTool != -1)
                                {
                                    if (Mouse.WasButtonReleased(MouseButtons.Left))
                                    {
                                        PlaceObject();
                                    }
                                }
                            }
                            // The hover highlight follows the cursor under every tool, as long as
                            // it is not over a button.
                            EditorScreen.ActiveMap.HighlightMouseOverTile(Mouse.State.X, Mouse.State.Y);
                        }
                    }
                    else
                    {
                        // Outside the map area, a left release is read as a pick from the sprite
                        // picker. The clicked cell becomes SelectedTexture.Number, and the sheet
                        // is left unchanged.
                        if (Mouse.WasButtonReleased(MouseButtons.Left))
                        {
                            // determine which sprite was chosen
                            int invertedY = G.VduSize.Y - Mouse.State.Y;
                            // Rows are counted from the bottom edge and then flipped. For example,
                            // a 600px window, Y=580, 32px sprites and 4 rows give invertedY 20,
                            // which is 0 rows up, so 4-0=4, and the decrement below makes it row
                            // 3.
                            int rowOfSprite =
                                EditorScreen.SpriteSheetRows - (int)(invertedY / EditorScreen.SpriteDimension.Y);
                            // The decrement makes the row index zero-based. Without it, a click on
                            // the bottom sprite row would give a number one row too high.
                            rowOfSprite--;
                            // The column comes from X over the sprite width, and the sprites per
                            // row from the window width over the sprite width, as the picker is
                            // drawn. For example, X=70 gives column 2, and an 800px width gives 25
                            // per row, so the number is 2+2*25 = 52.
                            int columnOfSprite = (int)(Mouse.State.X / EditorScreen.SpriteDimension.X);
                            EditorScreen.SelectedTexture.Number = (short)(columnOfSprite +
                                (rowOfSprite * (int)(G.VduSize.X / EditorScreen.SpriteDimension.X)));

                            // The number is clamped to the range 0 to NumberOfSpritesInRow, with
                            // the upper end included. A negative result from a click above the
                            // picker rows becomes 0.
                            if (EditorScreen.SelectedTexture.Number < 0)
                            {
                                EditorScreen.SelectedTexture.Number = 0;
                            }
                            else if (EditorScreen.SelectedTexture.Number > EditorScreen.NumberOfSpritesInRow)
                            {
                                EditorScreen.SelectedTexture.Number = (short)EditorScreen.NumberOfSpritesInRow;
                            }
                        }
                    }

                    // Panning runs every frame a key is held, 10 units per key. Opposite keys
                    // cancel out, and a horizontal and a vertical key move diagonally.
                    if (EditorScreen.ActiveMap != null)
                    {
                        if (Keyboard.IsKeyDown(Keys.Left) || Keyboard.IsKeyDown(Keys.A))
                        {
                            EditorScreen.ActiveMap.MoveMap(-10, 0);
                        }
                        if (Keyboard.IsKeyDown(Keys.Right) || Keyboard.IsKeyDown(Keys.D))
                        {
                            EditorScreen.ActiveMap.MoveMap(10, 0);
                        }
                        if (Keyboard.IsKeyDown(Keys.Up) || Keyboard.IsKeyDown(Keys.W))
                        {
                            EditorScreen.ActiveMap.MoveMap(0, -10);
                        }
                        if (Keyboard.IsKeyDown(Keys.Down) || Keyboard.IsKeyDown(Keys.S))
                        {
                            EditorScreen.ActiveMap.MoveMap(0, 10);
                        }
                    }
                }             
            }
        }
        /// <summary>
        /// Stores only tile coordinates, never textures. A later paste reads the source tiles from
        /// the map at paste time, so edits made to the source area after copying show up in the
        /// paste.
        /// </summary>
        private void CopyToClipboard(int mouseX, int mouseY)
        {
            if (EditorScreen.ActiveMap.MapTerrainSelectHighlight.Count != 0)
            {
                // The origin starts at the map's last tile and is lowered to the smallest X and
                // the smallest Y over the highlight. For example, (5,7), (6,7) and (5,8) give
                // origin (5,7) and offsets (0,0), (1,0) and (0,1).
                Point origin = new Point(
                    EditorScreen.ActiveMap.MapTileCount.X - 1,
                    EditorScreen.ActiveMap.MapTileCount.Y - 1);

                foreach (Point p in EditorScreen.ActiveMap.MapTerrainSelectHighlight)
                {
                    if (p.X < origin.X)
                    {
                        origin.X = p.X;
                    }
                    if (p.Y < origin.Y)
                    {
                        origin.Y = p.Y;
                    }
                }
                // The selected slot is replaced wholesale; its old offsets are cleared before the
                // new ones are added.
                EditorScreen.ClipboardOrigin[EditorScreen.SelectedClipboard] = origin;
                EditorScreen.Clipboard[EditorScreen.SelectedClipboard].Clear();
                foreach (Point p in EditorScreen.ActiveMap.MapTerrainSelectHighlight)
                {
                    EditorScreen.Clipboard[EditorScreen.SelectedClipboard].Add(new Point(p.X - origin.X, p.Y - origin.Y));
                }
            }
            else
            {
                // The cursor tile becomes the origin and the slot holds only its zero offset.
                EditorScreen.ClipboardOrigin[EditorScreen.SelectedClipboard] =
                    EditorScreen.ActiveMap.GetTileScreenCoords(mouseX, mouseY);
                EditorScreen.Clipboard[EditorScreen.SelectedClipboard].Clear();
                EditorScreen.Clipboard[EditorScreen.SelectedClipboard].Add(new Point(0, 0));

            }
        }
        /// <summary>
        /// Pastes every terrain layer and the walk speed of each tile, all under one undo event.
        /// An undo record holds all of a tile's layers, so each tile is recorded once, on its
        /// first changed layer; a second record of the same tile would undo to the wrong state.
        /// </summary>
        private void PasteDeep(int mouseX, int mouseY)
        {
            // The undo event is opened before any tile changes, so one undo reverts the whole
            // paste.
            EditorScreen.ActiveMap.CreateNewUndoEvent();
            // The tile under the cursor receives the clipboard origin, and every other tile keeps
            // its offset from it.
            Point pasteLocation = EditorScreen.ActiveMap.GetTileScreenCoords(mouseX, mouseY);
            foreach (Point pasteTile in EditorScreen.Clipboard[EditorScreen.SelectedClipboard])
            {
                // Example: origin (5,7), offset (1,0) and cursor tile (20,3) read from (6,7) and
                // write to (21,3).
                Point originPoint = new Point(
                    EditorScreen.ClipboardOrigin[EditorScreen.SelectedClipboard].X + pasteTile.X,
                    EditorScreen.ClipboardOrigin[EditorScreen.SelectedClipboard].Y + pasteTile.Y);
                Point offsetPoint = new Point(pasteLocation.X + pasteTile.X, pasteLocation.Y + pasteTile.Y);
                bool recorded = false;
                for (int layer = 0; layer < EditorScreen.ActiveMap.TerrainLayers; layer++)
                {
                    TextureDetails tex = EditorScreen.ActiveMap.GetTexture(originPoint, layer);
                    TextureDetails old = EditorScreen.ActiveMap.GetTexture(offsetPoint, layer);
                    // After a tile's first recorded change, the remaining layers are written with
                    // SetTileTexture and make no undo call.
                    if (recorded)
                    {
                        EditorScreen.ActiveMap.SetTileTexture(offsetPoint.X, offsetPoint.Y, layer, tex);
                    }
                    else
                    {
                        EditorScreen.ActiveMap.SetTileTextureWithUndo(offsetPoint.X, offsetPoint.Y, layer, tex, false);
                        recorded = tex.Sheet != old.Sheet || tex.Number != old.Number;
                    }
                }
                // Walk speed is copied last, straight from the source tile to the destination
                // tile, through SetWallSpeed.
                EditorScreen.ActiveMap.SetWallSpeed(offsetPoint.X, offsetPoint.Y,
                    EditorScreen.ActiveMap.GetWallSpeed(originPoint.X, originPoint.Y));
            }
        }
        /// <summary>
        /// Copies one layer only and never touches walk speed. useNewUndo decides whether the paste
        /// opens its own undo event; Update always passes true.
        /// </summary>
        private void PasteShallow(int mouseX, int mouseY, int layer, bool useNewUndo)
        {
            if (useNewUndo)
            {
                EditorScreen.ActiveMap.CreateNewUndoEvent();
            }
            // The anchor and offset arithmetic is the same as in PasteDeep.
            Point pasteLocation = EditorScreen.ActiveMap.GetTileScreenCoords(mouseX, mouseY);
            foreach (Point pasteTile in EditorScreen.Clipboard[EditorScreen.SelectedClipboard])
            {
                Point originPoint = new Point(
                    EditorScreen.ClipboardOrigin[EditorScreen.SelectedClipboard].X + pasteTile.X,
                    EditorScreen.ClipboardOrigin[EditorScreen.SelectedClipboard].Y + pasteTile.Y);
                TextureDetails tex = EditorScreen.ActiveMap.GetTexture(originPoint, layer);
                Point offsetPoint = new Point(pasteLocation.X + pasteTile.X, pasteLocation.Y + pasteTile.Y);
                EditorScreen.ActiveMap.SetTileTextureWithUndo(offsetPoint.X, offsetPoint.Y, layer, tex, false);
            }
        }
        /// <summary>
        /// The last argument passed to SetTileTextureWithUndo here is true, where the paste and
        /// highlight paths pass false.
        /// </summary>
        private void PaintTile()
        {
            Point pressedTile = EditorScreen.ActiveMap.GetTileScreenCoords(Mouse.State.X, Mouse.State.Y);
            if (EditorScreen.SelectedLayer != (int)Layers.Wall)
            {
                EditorScreen.ActiveMap.SetTileTextureWithUndo(
                    pressedTile.X, pressedTile.Y, EditorScreen.SelectedLayer,
                    EditorScreen.SelectedTexture, true);
            }
            else
            {
                // On the wall layer the texture is not drawn. Texture number 0 sets walk speed
                // 1.0, and any other number sets 0.0.
                if (EditorScreen.SelectedTexture.Number == 0)
                {
                    EditorScreen.ActiveMap.SetWallSpeed(
                        pressedTile.X, pressedTile.Y,
                        1.0f);
                }
                else
                {
                    EditorScreen.ActiveMap.SetWallSpeed(
                        pressedTile.X, pressedTile.Y,
                        0.0f);
                }
            }
        }
        /// <summary>
        /// Copies the clicked tile's texture on the selected layer into SelectedTexture. On the
        /// wall layer it does nothing.
        /// </summary>
        private void UseDropper()
        {
            if (EditorScreen.SelectedLayer != (int)Layers.Wall)
            {
                Point pressedTile = EditorScreen.ActiveMap.GetTileScreenCoords(Mouse.State.X, Mouse.State.Y);
                EditorScreen.SelectedTexture = EditorScreen.ActiveMap.GetTexture(pressedTile, EditorScreen.SelectedLayer);
            }
        }
        /// <summary>
        /// prop must be a MonsterProp for monster ids and a WeaponProp for weapon ids, or the cast
        /// throws. Ids not listed are ignored.
        /// </summary>
        private void ObjectPropertyButtonPressed(int buttonName, BaseProp prop)
        {
            switch (buttonName)
            {
                // ClassName is used as a key into the master list. The template for this object
                // tool is replaced by a ShallowCopy of the next entry, so the old template's
                // rotation is not kept.
                case (int)EditorButtonNames.Object_Monster_NextMonster:
                    MonsterProp monsterProp = (MonsterProp)prop;
                    EditorScreen.ActiveMonsterProps[EditorScreen.ActiveObjectTool] =
                        G.MasterMonsterDetailsList[GetNextMonster(monsterProp.ClassName)].ShallowCopy();
                    break;
                case (int)EditorButtonNames.Object_Monster_PreviousMonster:
                    monsterProp = (MonsterProp)prop;
                    EditorScreen.ActiveMonsterProps[EditorScreen.ActiveObjectTool] =
                    G.MasterMonsterDetailsList[GetPreviousMonster(monsterProp.ClassName)].ShallowCopy();
                    break;
                // The angle buttons change the passed prop's Rotation directly by 0.1 per click,
                // with no wrapping.
                case (int)EditorButtonNames.Object_Monster_AngleUp:
                    monsterProp = (MonsterProp)prop;
                    monsterProp.Rotation += 0.1f;
                    break;
                case (int)EditorButtonNames.Object_Monster_AngleDown:
                    monsterProp = (MonsterProp)prop;
                    monsterProp.Rotation -= 0.1f;
                    break;
                // Weapons change the single shared ActiveWeapon, whatever object tool is active.
                case (int)EditorButtonNames.Object_Weapon_NextWeapon:
                    WeaponProp weaponProp = (WeaponProp)prop;
                    EditorScreen.ActiveWeapon =
                        G.MasterWeaponDetailsList[GetNextWeapon(weaponProp.ClassName)].ShallowCopy();
                    break;
                case (int)EditorButtonNames.Object_Weapon_PreviousWeapon:
                    weaponProp = (WeaponProp)prop;
                    EditorScreen.ActiveWeapon =
                        G.MasterWeaponDetailsList[GetPreviousWeapon(weaponProp.ClassName)].ShallowCopy();
                    break;
                case (int)EditorButtonNames.Object_Weapon_AngleUp:
                    weaponProp = (WeaponProp)prop;
                    weaponProp.Rotation += 0.1f;
                    break;
                case (int)EditorButtonNames.Object_Weapon_AngleDown:
                    weaponProp = (WeaponProp)prop;
                    weaponProp.Rotation -= 0.1f;
                    break;
            }
        }
        /// <summary>
        /// Returns the key after currentWeapon in dictionary order. With keys 3, 7 and 9: 7 gives
        /// 9; 9 wraps to 3; 4, which is absent, gives 4 back. An empty list also returns the input.
        /// </summary>
        private int GetNextWeapon(int currentWeapon)
        {
            bool trigger = false;
            // -1 arms the trigger at once, so the first key is returned.
            if (currentWeapon == -1)
            {
                trigger = true;
            }
            bool valueFound = false;
            // The outer loop allows up to five passes. Wrapping works because the trigger stays
            // set from the pass that found the last key.
            for (int loop = 0; !valueFound && loop < 5; loop++)
            {
                foreach (KeyValuePair<int, WeaponProp> pair in G.MasterWeaponDetailsList)
                {
                    if (trigger)
                    {
                        return pair.Key;
                    }
                    if (pair.Key == currentWeapon)
                    {
                        trigger = true;
                    }
                }
            }
            // Reached only when currentWeapon never matched a key or the list is empty.
            return currentWeapon;
        }
        /// <summary>
        /// Returns the key before currentWeapon. With keys 3, 7 and 9: 7 gives 3; 3 wraps to 9; -1
        /// is treated as 9 and so gives 7; 4, which is absent, gives 4 back.
        /// </summary>
        private int GetPreviousWeapon(int currentWeapon)
        {
            bool trigger = false;
            bool valueFound = false;
            int previous = currentWeapon;
            for (int loop = 0; !valueFound && loop < 5; loop++)
            {
                // This pass leaves previous at the last key, which supplies the wrap when the
                // first key is current.
                foreach (KeyValuePair<int, WeaponProp> pair in G.MasterWeaponDetailsList)
                {
                    previous = pair.Key;
                }
                // -1 becomes the last key, so the second pass returns the key just before it.
                if (currentWeapon == -1)
                {
                    currentWeapon = previous;
                }
                // previous is updated only on keys that do not match, so on the match it still
                // holds the key before it.
                foreach (KeyValuePair<int, WeaponProp> pair in G.MasterWeaponDetailsList)
                {
                    if (pair.Key == currentWeapon)
                    {
                        trigger = true;
                    }
                    else
                    {
                        previous = pair.Key;
                    }
                    if (trigger && !valueFound)
                    {
                        return previous;
                    }
                }
            }
            return currentWeapon;
        }
        /// <summary>
        /// Same stepping as GetNextWeapon, over the master monster list. With keys 3, 7 and 9: 9
        /// wraps to 3 and -1 gives 3.
        /// </summary>
        private int GetNextMonster(int currentMonster)
        {
            bool trigger = false;
            if (currentMonster == -1)
            {
                trigger = true;
            }
            bool valueFound = false;
            for (int loop = 0; !valueFound && loop < 5; loop++)
            {
                foreach (KeyValuePair<int, MonsterProp> pair in G.MasterMonsterDetailsList)
                {
                    if (trigger)
                    {
                        return pair.Key;
                    }
                    if (pair.Key == currentMonster)
                    {
                        trigger = true;
                    }
                }
            }
            return currentMonster;
        }
        /// <summary>
        /// Same stepping as GetPreviousWeapon, over the master monster list. With keys 3, 7 and 9:
        /// 3 wraps to 9 and -1 gives 7.
        /// </summary>
        private int GetPreviousMonster(int currentMonster)
        {
            bool trigger = false;
            bool valueFound = false;
            int previous = currentMonster;
            for (int loop = 0; !valueFound && loop < 5; loop++)
            {
                foreach (KeyValuePair<int, MonsterProp> pair in G.MasterMonsterDetailsList)
                {
                    previous = pair.Key;
                }
                if (currentMonster == -1)
                {
                    currentMonster = previous;
                }
                foreach (KeyValuePair<int, MonsterProp> pair in G.MasterMonsterDetailsList)
                {
                    if (pair.Key == currentMonster)
                    {
                        trigger = true;
                    }
                    else
                    {
                        previous = pair.Key;
                    }
                    if (trigger && !valueFound)
                    {
                        return previous;
                    }
                }
            }
            return currentMonster;
        }
        /// <summary>
        /// The first click on delete arms a one-shot delete. A second click while delete is active
        /// toggles the lock, which keeps delete active after each use. Any other object button
        /// clears the lock.
        /// </summary>
        private void ObjectButtonPressed(int objectName)
        {
            if (objectName == (int)EditorButtonNames.Object_Delete_Delete)
            {
                if (EditorScreen.ActiveObjectTool == (int)EditorButtonNames.Object_Delete_Delete)
                {
                    if (EditorScreen.LockedOnObjectDelete)
                    {
                        EditorScreen.LockedOnObjectDelete = false;
                    }
                    else
                    {
                        EditorScreen.LockedOnObjectDelete = true;
                    }
                }
                else
                {
                    EditorScreen.LockedOnObjectDelete = false;
                }
            }
            else
            {
                EditorScreen.LockedOnObjectDelete = false;
            }
            // The clicked id becomes the active object tool whatever branch ran above.
            EditorScreen.ActiveObjectTool = objectName;
        }
        /// <summary>
        /// Acts on the tile under the cursor. Delete and select search prop planes 0 to 3; other
        /// tools place from the object button's ObjectType.
        /// </summary>
        private void PlaceObject()
        {
            Point pressedTile = EditorScreen.ActiveMap.GetTileScreenCoords(Mouse.State.X, Mouse.State.Y);
            if (EditorScreen.ActiveObjectTool == (int)EditorButtonNames.Object_Delete_Delete)
            {
                BaseProp foundProp = null;
                int foundPropPlane = 0;
                // Only the last prop found on the tile is deleted, one per click.
                for (int i = 0; i < 4; i++)
                {
                    Dictionary<int, BaseProp> collection = EditorScreen.ActiveMap.GetPropCollection(i);
                    foreach (KeyValuePair<int, BaseProp> pair in collection)
                    {
                        if (pressedTile == EditorScreen.ActiveMap.GetTileMapCoords(pair.Value.Position))
                        {
                            foundProp = pair.Value;
                            foundPropPlane = i;
                        }
                    }
                }
                // The prop is queued and then pruned from its own plane at once.
                if (foundProp != null)
                {
                    EditorScreen.ActiveMap.AddPropToPruneList(foundProp);
                    EditorScreen.ActiveMap.PrunePropLevel(foundPropPlane);
                }

                // Unless the lock is set, the tool returns to -1 after one delete, empty tile
                // included.
                if (!EditorScreen.LockedOnObjectDelete)
                {
                    EditorScreen.ActiveObjectTool = -1;
                }
            }
            else if (EditorScreen.ActiveObjectTool == (int)EditorButtonNames.Object_Properties_Select)
            {
                // The last matching prop becomes SelectedProp. Clicking an empty tile leaves the
                // old selection.
                for (int i = 0; i < 4; i++)
                {
                    Dictionary<int, BaseProp> collection = EditorScreen.ActiveMap.GetPropCollection(i);
                    foreach (KeyValuePair<int, BaseProp> pair in collection)
                    {
                        if (pressedTile == EditorScreen.ActiveMap.GetTileMapCoords(pair.Value.Position))
                        {
                            EditorScreen.SelectedProp = pair.Value;
                        }
                    }
                }
            }
            else
            {
                // ActiveObjectTool must be a key of ObjectButtons here.
                string objectType = EditorScreen.ObjectButtons[EditorScreen.ActiveObjectTool].ObjectType;
                switch (objectType)
                {
                    default:
                        break;
                    case "Generator":
                        break;
                    case "Monster":
                        AddObject(pressedTile.X, pressedTile.Y, objectType, EditorScreen.ActiveMonsterProps[EditorScreen.ActiveObjectTool]);
                        break;
                    case "ScreenSpawn":
                        AddObject(pressedTile.X, pressedTile.Y, objectType, null);
                        break;
                    case "PlayerSpawn":
                        AddObject(pressedTile.X, pressedTile.Y, objectType, null);
                        break;
                    case "Weapon":
                        AddObject(pressedTile.X, pressedTile.Y, objectType, EditorScreen.ActiveWeapon);
                        break;
                    case "MapEnd":
                        AddObject(pressedTile.X, pressedTile.Y, objectType, null);
                        break;
                }
            }
        }
        /// <summary>
        /// Puts the object at the centre of tile (x, y). For example, if GetPositionFromTile gives
        /// (128,64) and tiles are 32px, the object goes to (144,80).
        /// </summary>
        public void AddObject(int x, int y, string objectType, BaseProp prop)
        {
            Vector2 pos = EditorScreen.ActiveMap.GetPositionFromTile(new Point(x, y));
            pos.X += EditorScreen.ActiveMap.SingleTilePixelCount.X / 2;
            pos.Y += EditorScreen.ActiveMap.SingleTilePixelCount.Y / 2;
            // The template itself takes the new position, so it keeps the last place it was used.
            if (prop != null)
            {
                prop.Position = pos;
            }
            // Only Monster and Weapon reach a map call, and both need a non-null prop. PlayerSpawn
            // and MapEnd fall into the default case, and ScreenSpawn and Generator add nothing.
            switch (objectType)
            {
                default:
                    break;
                case "Generator":
                    break;
                case "Monster":
                    EditorScreen.ActiveMap.AddMonster(prop.ClassName, pos, prop.Rotation, 0);
                    break;
                case "ScreenSpawn":
                    break;
                case "Weapon":
                    EditorScreen.ActiveMap.AddWeaponProp(prop.ClassName, null, prop.Position, prop.Rotation);
                    break;
            }
        }
        /// <summary>
        /// tool is a button id. Highlight, Fill, Save and Load take two presses: the first selects
        /// the tool and a second press while it is active performs the action, then switches to
        /// tool 12.
        /// </summary>
        private void ToolPressed(int tool)
        {
            switch (tool)
            {
                default:
                    break;
                case (int)EditorButtonNames.Paint:
                    EditorScreen.ActiveTool = tool;
                    break;
                case (int)EditorButtonNames.Erase:
                    EditorScreen.ActiveTool = tool;
                    break;
                // A second press fills every highlighted tile with a copy of SelectedTexture under
                // one undo event. On the wall layer it flips each tile's walk speed instead. The
                // highlight is not cleared.
                case (int)EditorButtonNames.Highlight:
                    if (EditorScreen.ActiveTool == (int)EditorButtonNames.Highlight)
                    {
                        if (EditorScreen.ActiveMap.MapTerrainSelectHighlight.Count != 0)
                        {
                            EditorScreen.ActiveMap.CreateNewUndoEvent();
                            foreach (Point p in EditorScreen.ActiveMap.MapTerrainSelectHighlight)
                            {
                                if (EditorScreen.SelectedLayer != (int)Layers.Wall)
                                {
                                    EditorScreen.ActiveMap.SetTileTextureWithUndo(p.X, p.Y,
                                        EditorScreen.SelectedLayer,
                                        new TextureDetails(EditorScreen.SelectedTexture.Sheet, EditorScreen.SelectedTexture.Number), false);
                                }
                                else
                                {
                                    // The flip is exact: 0.0 becomes 1.0, and any other speed
                                    // becomes 0.0.
                                    if (EditorScreen.ActiveMap.GetWallSpeed(p.X, p.Y) == 0.0f)
                                    {
                                        EditorScreen.ActiveMap.SetWallSpeed(p.X, p.Y, 1.0f);
                                    }
                                    else
                                    {
                                        EditorScreen.ActiveMap.SetWallSpeed(p.X, p.Y, 0.0f);
                                    }
                                }
                            }
                        }
                        EditorScreen.ActiveTool = (int)EditorButtonNames.Erase;
                    }
                    else
                    {
                        EditorScreen.ActiveTool = tool;
                    }
                    break;
                case (int)EditorButtonNames.Dropper:
                    EditorScreen.ActiveTool = tool;
                    break;
                // A second press sets each highlighted tile to SelectedTexture's sheet with number
                // 0, through SetTileTexture with no undo call. On the wall layer it sets walk
                // speed 1.0.
                case (int)EditorButtonNames.Fill:
                    if (EditorScreen.ActiveTool == (int)EditorButtonNames.Fill)
                    {
                        if (EditorScreen.ActiveMap.MapTerrainSelectHighlight.Count != 0)
                        {
                            foreach (Point p in EditorScreen.ActiveMap.MapTerrainSelectHighlight)
                            {
                                if (EditorScreen.SelectedLayer != (int)Layers.Wall)
                                {
                                    EditorScreen.ActiveMap.SetTileTexture(p.X, p.Y,
                                        EditorScreen.SelectedLayer,
                                        new TextureDetails(EditorScreen.SelectedTexture.Sheet, 0));
                                }
                                else
                                {
                                    EditorScreen.ActiveMap.SetWallSpeed(p.X, p.Y, 1.0f);
                                }
                            }
                        }
                        EditorScreen.ActiveTool = (int)EditorButtonNames.Erase;
                    }
                    else
                    {
                        EditorScreen.ActiveTool = tool;
                    }
                    break;
                case (int)EditorButtonNames.Object:
                    EditorScreen.ActiveTool = tool;
                    break;
                // The second press saves to disk; a single press only selects the Save tool.
                case (int)EditorButtonNames.Save:
                    if (EditorScreen.ActiveTool == (int)EditorButtonNames.Save)
                    {
                        EditorScreen.ActiveMap.SaveMapToDisk();
                        EditorScreen.ActiveTool = (int)EditorButtonNames.Erase;
                    }
                    else
                    {
                        EditorScreen.ActiveTool = tool;
                    }
                    break;
                // The second press reloads map6.xml, the same file as the Ctrl/Alt+L shortcut.
                case (int)EditorButtonNames.Load:
                    if (EditorScreen.ActiveTool == (int)EditorButtonNames.Load)
                    {
                        EditorScreen.LoadMap("map6.xml");
                        EditorScreen.ActiveTool = (int)EditorButtonNames.Erase;
                    }
                    else
                    {
                        EditorScreen.ActiveTool = tool;
                    }
                    break;
                // Undo and Redo act on the first press and leave ActiveTool unchanged.
                case (int)EditorButtonNames.Undo:
                    EditorScreen.ActiveMap.UndoPaint();
                    break;
                case (int)EditorButtonNames.Redo:
                    EditorScreen.ActiveMap.RedoPaint();
                    break;
                // Moves SelectedTexture to the next sheet in dictionary order whose sprite size
                // equals the map's tile size. For example, with matching sheets 1 and 3, 1 gives 3
                // and 3 wraps to 1.
                case (int)EditorButtonNames.SmallerTiles:
                    if (EditorScreen.ActiveTool != 15)
                    {
                        bool triggerFound = false;
                        bool decreaseFound = false;
                        // triggerFound survives each repeat of the foreach, so a pass that ends
                        // with no match starts again from the first sheet and wraps. If the
                        // selected sheet is the only match, it selects itself.
                        while (!decreaseFound)
                        {
                            foreach (KeyValuePair<short, TextureSheet> pair in G.TextureSheets)
                            {
                                if (triggerFound)
                                {
                                    if ((int)pair.Value.GetSpriteDimensions().X == EditorScreen.ActiveMap.SingleTilePixelCount.X &&
                                        (int)pair.Value.GetSpriteDimensions().Y == EditorScreen.ActiveMap.SingleTilePixelCount.Y)
                                    {
                                        if (!decreaseFound)
                                        {
                                            EditorScreen.SelectedTexture.Sheet = pair.Key;
                                            decreaseFound = true;
                                        }
                                    }
                                }
                                if (pair.Key == EditorScreen.SelectedTexture.Sheet)
                                {
                                    triggerFound = true;
                                }
                            }
                        }
                    }
                    break;
                // Moves SelectedTexture to the nearest earlier sheet whose sprite size equals the
                // map's tile size. If none comes before, it takes the last match. With matching
                // sheets 1 and 3, 3 gives 1 and 1 wraps to 3.
                case (int)EditorButtonNames.BiggerTiles:
                    if (EditorScreen.ActiveTool != 15)
                    {
                        bool triggerFound = false;
                        bool increaseFound = false;
                        short previousSheet = EditorScreen.SelectedTexture.Sheet;
                        while (!increaseFound)
                        {
                            // This pass presets previousSheet to the last matching sheet, which is
                            // used when no match lies before the selected one.
                            foreach (KeyValuePair<short, TextureSheet> pair in G.TextureSheets)
                            {
                                if ((int)pair.Value.GetSpriteDimensions().X == EditorScreen.ActiveMap.SingleTilePixelCount.X &&
                                    (int)pair.Value.GetSpriteDimensions().Y == EditorScreen.ActiveMap.SingleTilePixelCount.Y)
                                {
                                    previousSheet = pair.Key;
                                }
                            }
                            // The selected sheet is skipped as a candidate, so previousSheet holds
                            // the last match before it when the trigger fires.
                            foreach (KeyValuePair<short, TextureSheet> pair in G.TextureSheets)
                            {
                                if (pair.Key == EditorScreen.SelectedTexture.Sheet)
                                {
                                    triggerFound = true;
                                }
                                else
                                {
                                    if ((int)pair.Value.GetSpriteDimensions().X == EditorScreen.ActiveMap.SingleTilePixelCount.X &&
                                        (int)pair.Value.GetSpriteDimensions().Y == EditorScreen.ActiveMap.SingleTilePixelCount.Y)
                                    {
                                        previousSheet = pair.Key;
                                    }
                                }
                                if (triggerFound)
                                {
                                    if (!increaseFound)
                                    {
                                        EditorScreen.SelectedTexture.Sheet = previousSheet;
                                        increaseFound = true;
                                    }
                                }
                            }
                        }
                    }
                    break;
                // Ids 0 to 9 are both layer buttons and VisibleLayers keys. Each press flips that
                // layer's visibility and its button look, then reselects the highest visible
                // layer.
                case 0:
                case 1:
                case 2:
                case 3:
                case 4:
                case 5:
                case 6:
                case 7:
                case 8:
                case 9:
                    int layer = tool;
                    if (EditorScreen.VisibleLayers[layer])
                    {
                        EditorScreen.VisibleLayers[layer] = false;
                        EditorScreen.Buttons[tool].ButtonEffect = "NotVisibleLayer";
                    }
                    else
                    {
                        EditorScreen.VisibleLayers[layer] = true;
                        EditorScreen.Buttons[tool].ButtonEffect = "VisibleLayer";
                    }
                    SetActiveLayerToHighest();
                    break;
                // Hiding the wall layer falls back to the highest visible layer. Showing it
                // selects the wall directly.
                case (int)EditorButtonNames.Overlay2:
                    if (EditorScreen.VisibleLayers[(int)Layers.Wall])
                    {
                        EditorScreen.VisibleLayers[(int)Layers.Wall] = false;
                        EditorScreen.Buttons[tool].ButtonEffect = "NotVisibleLayer";
                        SetActiveLayerToHighest();
                    }
                    else
                    {
                        EditorScreen.VisibleLayers[(int)Layers.Wall] = true;
                        EditorScreen.Buttons[tool].ButtonEffect = "VisibleLayer";
                        EditorScreen.SelectedLayer = (int)Layers.Wall;
                    }
                    break;
                // These ids are accepted with no effect.
                case (int)EditorButtonNames.Weapon:
                case (int)EditorButtonNames.Monster:
                case (int)EditorButtonNames.ObjectDelete:
                case (int)EditorButtonNames.ShipScreenPlayerSpawn:
                case (int)EditorButtonNames.Properties:
                    break;
            }
        }
        /// <summary>
        /// Selects the highest layer that is shown. With none shown the selection stays.
        /// </summary>
        private void SetActiveLayerToHighest()
        {
            // Keys are compared by value. The wall key, 71, is above 0 to 9, so whenever the wall
            // is shown it is the layer picked, even after a terrain layer is toggled.
            int highest = -1;
            foreach (KeyValuePair<int, bool> pair in EditorScreen.VisibleLayers)
            {
                if (pair.Value && pair.Key > highest)
                {
                    highest = pair.Key;
                }
            }
            if (highest != -1)
            {
                EditorScreen.SelectedLayer = highest;
            }
        }
    }
}

/*
 * Holds the shared state of every map object: position, velocity, health, texture frame, collision
 * radius and a Uid taken from G.GetUid. Its main job is keeping the prop registered in the current
 * map's collision grid. UpdateCollisionGrid works out which grid tiles the prop covers, compares
 * them with CurrentGridOccupationList, and calls the map's add and remove methods only for the
 * tiles that changed. The CurrentMap and CollisionRadius setters decide whether a wide prop needs
 * extra sample points. RemoveFromCollisionGrid and Kill undo the registration. Subclasses override
 * the empty virtual Update, Move, Draw, CheckForCollisions, ReturnToPool and WriteToXml.
 */
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using System.Xml;

namespace SnowSurvival
{
    public class BaseProp
    {
        /// <summary>
        /// Type values of the props that G.PropType does not name. The other props use 1 player,
        /// 2 projectile, 3 weapon, 4 monster, 8 splatter, 15 turret, 18 distraction.
        /// </summary>
        public enum PropType
        {
            PARTICLE_SYSTEM = 5,
            LOOT = 6,
            DOOR = 11,
            EXIT = 12
        }
        public const short Type_LootPickUp = (short)PropType.LOOT;
        public const short Type_Door = (short)PropType.DOOR;
        public const short Type_Exit = (short)PropType.EXIT;

        /// <summary>
        /// Set only by CheckNeedForExtraCollisionGridRegistration. It is true when the diameter is
        /// wider or taller than one grid tile, because the four corner samples alone could then
        /// miss tiles the circle covers.
        /// </summary>
        protected bool NeedExtraCollisionGridPoints;
        /// <summary>
        /// Scratch value that GetCollisionTile fills by ref. Point is a struct, so each Add stores
        /// a copy, and reusing this one field between calls does not change tiles already listed.
        /// </summary>
        public Microsoft.Xna.Framework.Point TempPoint = new Microsoft.Xna.Framework.Point();
        /// <summary>
        /// Scratch list used only inside UpdateCollisionGrid. It holds the previously held tiles
        /// that the prop has left and that must be unregistered from the map.
        /// </summary>
        protected List<Microsoft.Xna.Framework.Point> CollisionRemoveList = new List<Microsoft.Xna.Framework.Point>(4);
        protected List<Microsoft.Xna.Framework.Point> CurrentGridOccupationList = new List<Microsoft.Xna.Framework.Point>(4); //store list of collision grid spaces held by this prop
        /// <summary>
        /// Tiles the prop should occupy after the current update. The diff step removes the tiles
        /// already held, so by the end it contains only the tiles still to be added to the map.
        /// </summary>
        protected List<Microsoft.Xna.Framework.Point> NewGridOccupation = new List<Microsoft.Xna.Framework.Point>(4);
        public float Mass = 1;
        public short ClassName = 0;
        public TextureDetails PropTexture = new TextureDetails();
        protected FrameRange m_BaseTexture = new FrameRange(0, 0);
        /// <summary>
        /// Assigning a new range also moves the current frame to the first frame of that range.
        /// </summary>
        public FrameRange BaseTexture
        {
            get
            {
                return m_BaseTexture;
            }
            set
            {
                m_BaseTexture = value;
                CurrentTextureNumber = value.Start;
            }
        }
        public short LowerFrameIntervalBase = 1;
        public int Uid = -1;
        public short Type = 0;
        /// <summary>
        /// Passed along with Uid to the map's AddToCollisionTile and RemoveFromCollisionTile calls.
        /// </summary>
        public byte ArrayIndex = 0;
        private Map m_CurrentMap;
        /// <summary>
        /// The setter re-checks the need for extra grid points, because the tile size comes from
        /// the map.
        /// </summary>
        public Map CurrentMap
        {
            get
            {
                return m_CurrentMap;
            }
            set
            {
                m_CurrentMap = value;
                CheckNeedForExtraCollisionGridRegistration();
            }
        }
        public int CurrentTextureNumber = 0;
        public Vector2 Position = new Vector2(0, 0);
        public float Rotation = 0;
        public bool IsAlive = true;
        public bool Active = true;
        public int Health = 0; // used for bullets too
        public int HealthMax = 0;
        public Vector2 Velocity = new Vector2(0, 0);
        public float MaxSpeed = 0; // Speed at which props can move, bullets can override this
        private float m_CollisionRadius = 0;
        /// <summary>
        /// The setter keeps CollisionRadiusSquared in step (radius 5 gives 25) and re-checks the
        /// need for extra grid points. Writing CollisionRadiusSquared directly does not change the
        /// radius.
        /// </summary>
        public float CollisionRadius
        {
            get
            {
                return m_CollisionRadius;
            }
            set
            {
                m_CollisionRadius = value;
                CollisionRadiusSquared = value * value;
                CheckNeedForExtraCollisionGridRegistration();
            }
        }//circle to represent radius - collision
        public float CollisionRadiusSquared = 0;
        public short DrawOrder = -1;

        public BaseProp Owner = null;
        public BaseProp()
        {
            Uid = G.GetUid();
        }
        /// <summary>
        /// Compares the diameter with each tile dimension. For a 64 by 64 grid, radius 40 gives 80
        /// &gt; 64, so the flag is true. Radius 32 gives 64, which is not greater, so the flag is
        /// false. With no map the flag keeps its previous value.
        /// </summary>
        private void CheckNeedForExtraCollisionGridRegistration()
        {
            if (CurrentMap == null)
                return;

            if (CollisionRadius * 2 > CurrentMap.CollisionGridSize.X
                || CollisionRadius * 2 > CurrentMap.CollisionGridSize.Y)
            {
                NeedExtraCollisionGridPoints = true;
                return;
            }
            NeedExtraCollisionGridPoints = false;
        }
        /// <summary>
        /// Resets the prop for reuse and gives it a fresh Uid. It clears CurrentGridOccupationList
        /// without telling the map, so any grid entries must be removed first, for example through
        /// Kill or RemoveFromCollisionGrid.
        /// </summary>
        public void SetupBase()
        {
            IsAlive = true;
            Active = true;
            Rotation = 0;
            Position.X = 0;
            Position.Y = 0;
            Velocity.X = 0;
            Velocity.Y = 0;
            CurrentTextureNumber = 0;
            CurrentGridOccupationList.Clear();
            Uid = G.GetUid();
        }

        public void SetTextureSheet(short sheet)
        {
            PropTexture.Sheet = sheet;
        }
        public void SetPosition(float x, float y)
        {
            Position.X = x;
            Position.Y = y;
        }
        /// <summary>
        /// Assigning null to CurrentMap goes through the setter, which returns at once.
        /// CurrentGridOccupationList is not cleared here; that is left to RemoveFromCollisionGrid
        /// or SetupBase.
        /// </summary>
        public virtual void Clean()
        {
            Active = false;
            IsAlive = false;
            Owner = null;
            CurrentMap = null;
            NewGridOccupation.Clear();
            CollisionRemoveList.Clear();
        }
        /// <summary>
        /// This routine should check if the prop is alive and handle texture animation and death stuff if needed
        /// If the prop is a projectile this routine should also handle movement and collision detection
        /// </summary>
        public virtual void Update()
        {

        }
        public virtual void ReturnToPool()
        {

        }
        /// <summary>
        /// This routine is only used for projectiles
        /// </summary>
        public virtual void Move()
        {

        }
        public virtual void WriteToXml(XmlWriter w)
        {

        }
        /// <summary>
        /// The routine is to draw the prop, this should do nothing if the prop does not draw
        /// </summary>
        /// <param name="spriteBatch">SpriteBatch for drawing</param>
        /// <param name="screenPosition">Position of upper left corner on the screen (same as camera position)</param>
        public virtual void Draw(SpriteBatch spriteBatch, Vector2 screenPosition)
        {
        }
        /// <summary>
        /// This does the collision detection for projectiles
        /// </summary>
        public virtual void CheckForCollisions()
        {
        }

        /// <summary>
        /// Unregisters each held tile from the map when there is one. The list is cleared either
        /// way, so with no map the record is simply dropped.
        /// </summary>
        public void RemoveFromCollisionGrid()
        {
            if (CurrentMap != null)
            {
                foreach (Microsoft.Xna.Framework.Point point in CurrentGridOccupationList)
                {
                    CurrentMap.RemoveFromCollisionTile(point, ArrayIndex, Uid);
                }
            }
            CurrentGridOccupationList.Clear();
        }
        /// <summary>
        /// Recomputes the tiles this prop covers and updates the map with only the differences.
        /// When oldPosition is Vector2.Zero, that value works as a marker for the bounding-box
        /// branch rather than as a real position.
        /// </summary>
        public void UpdateCollisionGrid(Vector2 oldPosition)
        {
            // A stationary prop that is already registered keeps its tiles. An empty list means
            // the prop was never registered, so registration still goes ahead.
            if (Velocity == Vector2.Zero && CurrentGridOccupationList.Count != 0)
                return;

            NewGridOccupation.Clear();

            // Moving case: registers the tiles under both the current and the previous centre, so
            // a step that crosses a tile edge is present in both tiles. A prop whose real old
            // position is the origin takes the else branch instead.
            if (oldPosition != Vector2.Zero)
            {
                CurrentMap.GetCollisionTile(Position.X, Position.Y, ref TempPoint);
                NewGridOccupation.Add(TempPoint);

                CurrentMap.GetCollisionTile(oldPosition.X, oldPosition.Y, ref TempPoint);
                if (!NewGridOccupation.Contains(TempPoint))
                    NewGridOccupation.Add(TempPoint);
            }
            else
            {
                // Samples the corners of the radius box. If the top-left and bottom-right corners
                // fall in the same tile, the whole box lies in that tile, so the other two corners
                // are skipped.
                CurrentMap.GetCollisionTile(Position.X - CollisionRadius, Position.Y - CollisionRadius, ref TempPoint);
                NewGridOccupation.Add(TempPoint);

                CurrentMap.GetCollisionTile(Position.X + CollisionRadius, Position.Y + CollisionRadius, ref TempPoint);
                if (!NewGridOccupation.Contains(TempPoint))
                {
                    NewGridOccupation.Add(TempPoint);

                    CurrentMap.GetCollisionTile(Position.X - CollisionRadius, Position.Y + CollisionRadius, ref TempPoint);
                    if (!NewGridOccupation.Contains(TempPoint))
                        NewGridOccupation.Add(TempPoint);

                    CurrentMap.GetCollisionTile(Position.X + CollisionRadius, Position.Y - CollisionRadius, ref TempPoint);
                    if (!NewGridOccupation.Contains(TempPoint))
                        NewGridOccupation.Add(TempPoint);
                }

                if (NeedExtraCollisionGridPoints)
                {
                    RegisterExtraCollisionPoints();
                }
            }

            // Quick exit when the prop stays in the same single tile, which avoids the diff work.
            if (CurrentGridOccupationList.Count == 1 && NewGridOccupation.Count == 1 && CurrentGridOccupationList[0] == NewGridOccupation[0])
                return;

            CollisionRemoveList.Clear();
            for (int i = 0; i < CurrentGridOccupationList.Count; i++)
            {
                // Tiles already held are dropped from NewGridOccupation; held tiles no longer
                // covered are queued for removal. Example: held {A,B}, new {B,C}. A is removed, B
                // is kept, C is added, leaving held {B,C}.
                if (NewGridOccupation.Contains(CurrentGridOccupationList[i]))
                    NewGridOccupation.Remove(CurrentGridOccupationList[i]);
                else
                    CollisionRemoveList.Add(CurrentGridOccupationList[i]);
            }

            // Removal runs after the scan, because removing from CurrentGridOccupationList inside
            // the indexed scan would shift its items.
            for (int i = 0; i < CollisionRemoveList.Count; i++)
            {
                CurrentMap.RemoveFromCollisionTile(CollisionRemoveList[i], ArrayIndex, Uid);
                CurrentGridOccupationList.Remove(CollisionRemoveList[i]);
            }

            for (int i = 0; i < NewGridOccupation.Count; i++)
            {
                CurrentMap.AddToCollisionTile(NewGridOccupation[i], ArrayIndex, Uid);
                CurrentGridOccupationList.Add(NewGridOccupation[i]);
            }
        }
        /// <summary>
        /// Adds the tiles at the left, right, top and bottom extremes and at the centre. When the
        /// diameter exceeds a tile, these can fall in tiles that none of the four corners reach. It
        /// is called only from the bounding-box branch, and only when NeedExtraCollisionGridPoints
        /// is set.
        /// </summary>
        private void RegisterExtraCollisionPoints()
        {
            CurrentMap.GetCollisionTile(Position.X - CollisionRadius, Position.Y, ref TempPoint);
            if (!NewGridOccupation.Contains(TempPoint))
                NewGridOccupation.Add(TempPoint);

            CurrentMap.GetCollisionTile(Position.X + CollisionRadius, Position.Y, ref TempPoint);
            if (!NewGridOccupation.Contains(TempPoint))
                NewGridOccupation.Add(TempPoint);

            CurrentMap.GetCollisionTile(Position.X, Position.Y - CollisionRadius, ref TempPoint);
            if (!NewGridOccupation.Contains(TempPoint))
                NewGridOccupation.Add(TempPoint);

            CurrentMap.GetCollisionTile(Position.X, Position.Y + CollisionRadius, ref TempPoint);
            if (!NewGridOccupation.Contains(TempPoint))
                NewGridOccupation.Add(TempPoint);

            CurrentMap.GetCollisionTile(Position.X, Position.Y, ref TempPoint);
            if (!NewGridOccupation.Contains(TempPoint))
                NewGridOccupation.Add(TempPoint);
        }
        /// <summary>
        /// Active is cleared on every call. Grid removal and the prune-list request happen only on
        /// the first call while IsAlive is still true, so repeated kills do not unregister twice. A
        /// live prop needs a non-null CurrentMap here.
        /// </summary>
        protected virtual void Kill()
        {
            Active = false;
            if (IsAlive)
            {
                IsAlive = false;
                RemoveFromCollisionGrid();
                CurrentMap.AddPropToPruneListIfPossible(this);
            }
        }
    }
}

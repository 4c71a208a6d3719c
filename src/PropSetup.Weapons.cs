/*
 * Builds the game's weapon catalogue: one static method allocates a fresh dictionary, writes it
 * straight into the caller's variable through a ref parameter, and then fills it with 39
 * WeaponProp entries, each keyed by its own ClassName. Each entry follows the same pattern: create
 * a new WeaponProp, call ApplyWeaponCat with WeaponCat.frameGaps in 34 of the 39 entries, assign
 * the stats, visuals and sounds, then Add it. Player guns use WeaponSlot 0 to 4, the field items
 * use 5 and the enemy weapons use 6. Most player damage, range and walk-speed values are derived
 * from shared class-level values such as wDamage, wRange_Rifle and wSpeed_Pistol_I, so changing
 * one of those rescales every entry that refers to it. The dictionary is complete only once the
 * method returns without an exception.
 */
using Microsoft.Xna.Framework;
using System.Collections.Generic;

namespace SnowSurvival
{
	/// <summary>
	///  Used to create all the weapons in the game. </summary>
	public sealed partial class PropSetup
	{
		/// <summary>
		/// Fills the master weapon table by replacing the caller's dictionary rather than merging
		/// into it, so anything the caller held before is dropped. Because the parameter is ref,
		/// the new dictionary reaches the caller as soon as the assignment below runs, not on
		/// return. If a later Add throws, the caller is left holding a partly filled table with
		/// only the entries added before the failure.
		/// </summary>
		public static void SetupWeaponDetails(ref Dictionary<int,WeaponProp> masterWeaponDetailsList)
		{
			// A single working variable is reused for every entry; each block must start with its
			// own new WeaponProp, otherwise later blocks would change an object already stored
			// under an earlier key.
			WeaponProp b;

			// The table always starts empty here, so nothing from an earlier call survives. The
			// keys are the ClassName values, and Dictionary.Add throws ArgumentException on a
			// repeated key, so every ClassName used in this method must be distinct.
			masterWeaponDetailsList = new Dictionary<int, WeaponProp>();

			#region Player Class Level 0
			// Starter pistol. Its damage is exactly wDamage, and the other pistols below are
			// written as multiples of that same value, so this entry sets the scale they are
			// measured against.
			b = new WeaponProp();
			// Category defaults are applied before the explicit assignments in this block, so for
			// any field that both ApplyWeaponCat and this block set, the value written below is
			// the one that stays.
			ApplyWeaponCat(WeaponCat.frameGaps, b);
			b.ClassName = WeaponTypeName.Pistol;
			b.WeaponSlot = 0;
			b.ShopName_MASTER_ONLY = "Ferrit 9C";
			b.ShopPrice_MASTER_ONLY = 0;
			b.DamageBase = wDamage;
			b.PenetrationBase = 1;
			// A fire delay of 400, set against the automatic pistol's 60 in the next entry,
			// separates the semi-automatic and automatic pistols in the same slot.
			b.FireDelayBase = 400;
			b.ClipSizeBase = 15;
			b.ReloadTimeBase = 1800;
			b.WalkPenaltyMultiplier_Idle = wSpeed_Pistol_I;
			b.WalkPenaltyMultiplier_Fire = wSpeed_Pistol_F;
			b.CollisionRadius = 30;
			b.InAccuracy = 0.02F;
			// 99000000 is the reserve ceiling used by most entries; the Dual Magnums entry uses -1
			// instead and the field items use 0.
			b.AmmoReserveMax = 99000000;
			b.ProjectileRangeBase = wRange_Pistol;
			b.ProjectilesPerShot = 1;
			// ProjectileAngelOfSeperation is left at 0 for single-projectile guns such as this
			// one; it is non-zero mainly on entries that fire several projectiles per shot or add
			// spread.
			b.ProjectileAngelOfSeperation = 0;
			b.ProjectileMassBase = 1.0F;
			b.ProjectilePropName = ProjectileName.Bullet_Pistol_Tan;
			b.CriticalHitDamage = 0.5F;
			b.IsAutomatic = false;
			// The X and Y components are written in place. C# allows that for a struct member only
			// when the member is a field, so if FireOffset's type is a struct such as Vector2,
			// turning it into a plain property would stop these lines compiling. TurretFireOffset,
			// by contrast, is assigned a whole new Vector2.
			b.FireOffset.X = 60f;
			b.FireOffset.Y = 5f;
			b.HasLaser = false;
			b.MuzzleFire = AnimationName.MuzzleFire_Tiny_2;
			b.MuzzleFireParticle = AnimationName.MuzzleFire_Small;
			// Of all the entries, only Prathis_Wasp leaves out this sheet call and the texture
			// number of 7 that follows it.
			b.SetTextureSheet((short)G.TextureSheet.WEAPONBOX);
			b.CurrentTextureNumber = 7;
			b.HudSpriteNumber = 0;
			// This is the only entry that sets both a turret sprite and turret offsets. The
			// automatic pistol sets only TurretSpriteNumber, and the Turret field entry sets only
			// the two offsets, to (61, 0) and (8, -3).
			b.TurretSpriteNumber = 0;
			b.TurretFireOffset = new Vector2(10, 0);
			b.TurretShellOffset = new Vector2(5, 0);
			// Every one of the 39 entries in this method assigns -1 here.
			b.ChildWeaponClassName = -1;
			// Most entries set -1 here. Positive values appear on the large-clip weapons (KG
			// Chainsaw 22, 4RC Minigun 3, E2 Flamethrower 5) and on all but one of the enemy
			// weapons.
			b.AmmoRegenTickDelay = -1;
			b.ClipSplatter = AnimationName.AmmoClip_Pistol;
			b.ClipOffset = new Point(12, 12);
			b.ShellOffset = new Point(26, 8);
			b.SoundFire = SoundName.Reload_Pistol_Sharp;
			b.SoundReload = SoundName.Reload_Pistol_Light;
			// The key comes from ClassName, so this line must run after ClassName is assigned.
			// Moving it earlier would store the object under whatever ClassName held at that
			// moment.
			masterWeaponDetailsList.Add(b.ClassName, b);
			#endregion

			#region Player Class Level 1
			b = new WeaponProp();
			ApplyWeaponCat(WeaponCat.frameGaps, b);
					// Assigned right after ApplyWeaponCat, so this reload frame gap replaces any
					// value the category set. The pump shotguns below do the same with a value of
					// 2.
					b.FrameGapReload = 3;
			b.ClassName = WeaponTypeName.Pistol_Auto;
			b.WeaponSlot = 0;
			b.ShopName_MASTER_ONLY = "DN-194";
			b.ShopPrice_MASTER_ONLY = 75;
			b.PenetrationBase = 1;
			b.DamageBase = wDamage;
			// A fire delay of 60 against the starter's 400, together with IsAutomatic true and a
			// wider InAccuracy of 0.3, makes this the rapid-fire pistol.
			b.FireDelayBase = 60;
			b.ClipSizeBase = 20;
			b.ReloadTimeBase = 1800;
			b.WalkPenaltyMultiplier_Idle = wSpeed_Pistol_I;
			b.WalkPenaltyMultiplier_Fire = wSpeed_Pistol_F;
			b.CollisionRadius = 30;
			b.InAccuracy = 0.3F;
			b.AmmoReserveMax = 99000000;
			b.ProjectileRangeBase = wRange_Pistol;
			b.ProjectilesPerShot = 1;
			// This entry has a non-zero separation of 0.04 even though it fires one projectile per
			// shot.
			b.ProjectileAngelOfSeperation = 0.04F;
			b.ProjectileMassBase = 1;
			b.ProjectilePropName = ProjectileName.Bullet_Pistol_Tan;
			b.CriticalHitDamage = 0.2F;
			b.IsAutomatic = true;
			b.FireOffset.X = 65f;
			b.FireOffset.Y = 5f;
			b.HasLaser = false;
			b.MuzzleFire = AnimationName.MuzzleFire_Tiny_2;
			b.MuzzleFireParticle = AnimationName.MuzzleFire_Small;
			b.SetTextureSheet((short)G.TextureSheet.WEAPONBOX);
			b.CurrentTextureNumber = 7;
			b.HudSpriteNumber = 1;
			b.TurretSpriteNumber = 1;
			b.ChildWeaponClassName = -1;
			b.AmmoRegenTickDelay = -1;
			b.ClipSplatter = AnimationName.AmmoClip_Pistol;
			b.ClipOffset = new Point(12, 12);
			b.ShellOffset = new Point(26, 8);
			b.SoundFire = SoundName.Reload_Pistol_Auto;
			b.SoundReload = SoundName.Reload_Pistol_Auto2;
			masterWeaponDetailsList.Add(b.ClassName, b);
			#endregion

			#region Player Class Level 2
			b = new WeaponProp();
			ApplyWeaponCat(WeaponCat.frameGaps, b);
			b.ClassName = WeaponTypeName.Pistol_Revolver;
			b.WeaponSlot = 0;
			b.ShopName_MASTER_ONLY = "Revolver";
			b.ShopPrice_MASTER_ONLY = 4500;
			b.PenetrationBase = 3;
			// Damage is six times wDamage. If wDamage were 10, this revolver would start at 60,
			// against 10 for the starter pistol.
			b.DamageBase = wDamage * 6;
			b.FireDelayBase = 400;
			b.ClipSizeBase = 6;
			b.ReloadTimeBase = 1750;
			b.WalkPenaltyMultiplier_Idle = wSpeed_Pistol_I;
			b.WalkPenaltyMultiplier_Fire = wSpeed_Pistol_F;
			b.CollisionRadius = 30;
			b.InAccuracy = 0.1F;
			b.AmmoReserveMax = 99000000;
			b.ProjectileRangeBase = wRange_Pistol;
			b.ProjectilesPerShot = 1;
			b.ProjectileAngelOfSeperation = 0;
			b.ProjectileMassBase = 1;
			b.ProjectilePropName = ProjectileName.Bullet_Pistol_Tan;
			b.CriticalHitDamage = 0.8F;
			b.IsAutomatic = false;
			b.FireOffset.X = 72f;
			b.FireOffset.Y = 4f;
			b.HasLaser = false;
			b.MuzzleFire = AnimationName.MuzzleFire_Tiny_2;
			b.MuzzleFireParticle = AnimationName.MuzzleFire_Small;
			b.SetTextureSheet((short)G.TextureSheet.WEAPONBOX);
			b.CurrentTextureNumber = 7;
			b.HudSpriteNumber = 2;
			b.ChildWeaponClassName = -1;
			b.AmmoRegenTickDelay = -1;
			b.ClipSplatter = AnimationName.AmmoClip_Pistol;
			b.ClipOffset = new Point(12, 12);
			b.ShellOffset = new Point(26, 8);
			b.SoundFire = SoundName.Reload_Pistol_Revolver;
			b.SoundReload = SoundName.Reload_Pistol_Revolver2;
			masterWeaponDetailsList.Add(b.ClassName, b);
			#endregion

			#region Player Class Level 3
			b = new WeaponProp();
			ApplyWeaponCat(WeaponCat.frameGaps, b);
			b.ClassName = WeaponTypeName.Pistol_P40;
			b.WeaponSlot = 0;
			b.ShopName_MASTER_ONLY = "PRC .40";
			b.ShopPrice_MASTER_ONLY = 9000;
			b.PenetrationBase = 2;
			// Ten times wDamage with a clip of 12. It shares the revolver's fire delay of 400 but
			// uses a lower penetration of 2 instead of 3.
			b.DamageBase = wDamage * 10;
			b.FireDelayBase = 400;
			b.ClipSizeBase = 12;
			b.ReloadTimeBase = 1800;
			b.WalkPenaltyMultiplier_Idle = wSpeed_Pistol_I;
			b.WalkPenaltyMultiplier_Fire = wSpeed_Pistol_F;
			b.CollisionRadius = 30;
			b.InAccuracy = 0.02F;
			b.AmmoReserveMax = 99000000;
			b.ProjectileRangeBase = wRange_Pistol;
			b.ProjectilesPerShot = 1;
			b.ProjectileAngelOfSeperation = 0;
			b.ProjectileMassBase = 1;
			b.ProjectilePropName = ProjectileName.Bullet_Pistol_Tan;
			b.CriticalHitDamage = 0.8F;
			b.IsAutomatic = false;
			b.FireOffset.X = 63f;
			b.FireOffset.Y = 4f;
			b.HasLaser = false;
			b.MuzzleFire = AnimationName.MuzzleFire_Tiny_2;
			b.MuzzleFireParticle = AnimationName.MuzzleFire_Small;
			b.SetTextureSheet((short)G.TextureSheet.WEAPONBOX);
			b.CurrentTextureNumber = 7;
			b.HudSpriteNumber = 3;
			b.ChildWeaponClassName = -1;
			b.AmmoRegenTickDelay = -1;
			b.ClipSplatter = AnimationName.AmmoClip_Pistol;
			b.ClipOffset = new Point(12, 12);
			b.ShellOffset = new Point(26, 8);
			b.SoundFire = SoundName.Reload_Pistol_Revolver;
			b.SoundReload = SoundName.Reload_Pistol_Light;
			masterWeaponDetailsList.Add(b.ClassName, b);
			#endregion

			#region Player Class Level 4
			b = new WeaponProp();
			ApplyWeaponCat(WeaponCat.frameGaps, b);
			// This is the only entry with a second muzzle position: FireOffset sits at Y 17 and
			// FireOffset_Alt at Y -18, roughly mirrored either side of the weapon's origin.
			b.ClassName = WeaponTypeName.Pistol_Akimbo_Magnum;
			b.WeaponSlot = 0;
			b.ShopName_MASTER_ONLY = "Dual Magnums";
			b.ShopPrice_MASTER_ONLY = 37500;
			b.PenetrationBase = 2;
			b.DamageBase = wDamage * 11;
			b.FireDelayBase = 200;
			b.ClipSizeBase = 24;
			b.ReloadTimeBase = 1500;
			b.WalkPenaltyMultiplier_Idle = wSpeed_Pistol_I;
			b.WalkPenaltyMultiplier_Fire = wSpeed_Pistol_F;
			b.CollisionRadius = 30;
			b.InAccuracy = 0.02F;
			// Unlike the other player guns, which use 99000000, this entry sets the reserve to -1.
			b.AmmoReserveMax = -1;
			b.ProjectileRangeBase = wRange_Pistol;
			b.ProjectilesPerShot = 1;
			b.ProjectileAngelOfSeperation = 0;
			b.ProjectileMassBase = 1;
			b.ProjectilePropName = ProjectileName.Bullet_Pistol_Tan;
			// BurstFireMinimum is set on four entries only: this one (1), the 4RC Minigun (5), and
			// the two enemy chain weapons (1 each).
			b.BurstFireMinimum = 1;
			b.CriticalHitDamage = 0.8F;
			b.IsAutomatic = false;
			b.FireOffset.X = 58f;
			b.FireOffset.Y = 17f;
			b.FireOffset_Alt.X = 55f;
			b.FireOffset_Alt.Y = -18f;
			b.HasLaser = false;
			b.MuzzleFire = AnimationName.MuzzleFire_Tiny_2;
			b.MuzzleFireParticle = AnimationName.MuzzleFire_Small;
			b.SetTextureSheet((short)G.TextureSheet.WEAPONBOX);
			b.CurrentTextureNumber = 7;
			b.HudSpriteNumber = 4;
			b.ChildWeaponClassName = -1;
			b.AmmoRegenTickDelay = -1;
			b.ClipSplatter = AnimationName.AmmoClip_Pistol;
			b.ClipOffset = new Point(12, 12);
			b.ShellOffset = new Point(26, 8);
			b.SoundFire = SoundName.Reload_Pistol_Low;
			b.SoundReload = SoundName.Reload_Pistol_Low2;
			masterWeaponDetailsList.Add(b.ClassName, b);
			#endregion

			#region Player Class Level 5
			b = new WeaponProp();
			ApplyWeaponCat(WeaponCat.frameGaps, b);
			// SMGs move to WeaponSlot 1 and switch to the Smg speed and range constants and rifle
			// bullets. The damage is written as wDamage * 1 so that it reads like the multipliers
			// used elsewhere.
			b.ClassName = WeaponTypeName.SMG_IMG_75;
			b.WeaponSlot = 1;
			b.ShopName_MASTER_ONLY = "IMG-75";
			b.ShopPrice_MASTER_ONLY = 400;
			b.PenetrationBase = 1;
			b.DamageBase = wDamage * 1;
			b.FireDelayBase = 40;
			b.ClipSizeBase = 32;
			b.ReloadTimeBase = 1800;
			b.WalkPenaltyMultiplier_Idle = wSpeed_Smg_I;
			b.WalkPenaltyMultiplier_Fire = wSpeed_Smg_F;
			b.CollisionRadius = 30;
			b.InAccuracy = 0.3F;
			b.AmmoReserveMax = 99000000;
			b.ProjectileRangeBase = wRange_Smg;
			b.ProjectilesPerShot = 1;
			b.ProjectileAngelOfSeperation = 0;
			b.ProjectileMassBase = 1;
			b.ProjectilePropName = ProjectileName.Bullet_Rifle_Tan;
			b.CriticalHitDamage = 0.8F;
			b.IsAutomatic = true;
			b.FireOffset.X = 44f;
			b.FireOffset.Y = 22f;
			b.HasLaser = false;
			b.MuzzleFire = AnimationName.MuzzleFire_Tiny_2;
			b.MuzzleFireParticle = AnimationName.MuzzleFire_Small;
			b.SetTextureSheet((short)G.TextureSheet.WEAPONBOX);
			b.CurrentTextureNumber = 7;
			b.HudSpriteNumber = 5;
			b.ChildWeaponClassName = -1;
			b.AmmoRegenTickDelay = -1;
			b.ClipSplatter = AnimationName.AmmoClip_Rifle;
			b.ClipOffset = new Point(12, 12);
			b.ShellOffset = new Point(26, 8);
			b.SoundFire = SoundName.Reload_Rifle_Single;
			b.SoundReload = SoundName.Reload_Rifle_Single2;
			masterWeaponDetailsList.Add(b.ClassName, b);
			#endregion

			#region Player Class Level 6
			b = new WeaponProp();
			ApplyWeaponCat(WeaponCat.frameGaps, b);
			b.ClassName = WeaponTypeName.SMG_KDW_5;
			b.WeaponSlot = 1;
			b.ShopName_MASTER_ONLY = "KDW-5";
			b.ShopPrice_MASTER_ONLY = 6500;
			b.PenetrationBase = 1;
			// 3.25F makes the product a float, and it is assigned without a cast. That shows
			// DamageBase accepts non-integer values here, unlike the enemy entries below, which
			// cast to int first.
			b.DamageBase = wDamage * 3.25F;
			b.FireDelayBase = 110;
			b.ClipSizeBase = 32;
			b.ReloadTimeBase = 1800;
			b.WalkPenaltyMultiplier_Idle = wSpeed_Smg_I;
			b.WalkPenaltyMultiplier_Fire = wSpeed_Smg_F;
			b.CollisionRadius = 30;
			b.InAccuracy = 0.14F;
			b.AmmoReserveMax = 99000000;
			b.ProjectileRangeBase = wRange_Smg;
			b.ProjectilesPerShot = 1;
			b.ProjectileAngelOfSeperation = 0;
			b.ProjectileMassBase = 1;
			b.ProjectilePropName = ProjectileName.Bullet_Rifle_Tan;
			b.CriticalHitDamage = 0.5F;
			b.IsAutomatic = true;
			b.FireOffset.X = 42f;
			b.FireOffset.Y = 23f;
			b.HasLaser = false;
			b.MuzzleFire = AnimationName.MuzzleFire_Tiny_2;
			b.MuzzleFireParticle = AnimationName.MuzzleFire_Small;
			b.SetTextureSheet((short)G.TextureSheet.WEAPONBOX);
			b.CurrentTextureNumber = 7;
			b.HudSpriteNumber = 6;
			b.ChildWeaponClassName = -1;
			b.AmmoRegenTickDelay = -1;
			b.ClipSplatter = AnimationName.AmmoClip_Rifle;
			b.ClipOffset = new Point(12, 12);
			b.ShellOffset = new Point(26, 8);
			b.SoundFire = SoundName.Reload_Rifle_Auto;
			b.SoundReload = SoundName.Reload_Rifle_Single2;
			masterWeaponDetailsList.Add(b.ClassName, b);
			#endregion

			#region Player Class Level 7
			b = new WeaponProp();
			ApplyWeaponCat(WeaponCat.frameGaps, b);
			b.ClassName = WeaponTypeName.SMG_H90_1;
			b.WeaponSlot = 1;
			b.ShopName_MASTER_ONLY = "H90-1";
			b.ShopPrice_MASTER_ONLY = 15000;
			b.PenetrationBase = 1;
			b.DamageBase = wDamage * 4;
			b.FireDelayBase = 80;
			b.ClipSizeBase = 50;
			b.ReloadTimeBase = 1800;
			b.WalkPenaltyMultiplier_Idle = wSpeed_Smg_I;
			b.WalkPenaltyMultiplier_Fire = wSpeed_Smg_F;
			b.CollisionRadius = 30;
			b.InAccuracy = 0.12F;
			b.AmmoReserveMax = 99000000;
			b.ProjectileRangeBase = wRange_Smg;
			b.ProjectilesPerShot = 1;
			b.ProjectileAngelOfSeperation = 0;
			b.ProjectileMassBase = 1;
			b.ProjectilePropName = ProjectileName.Bullet_Rifle_Tan;
			b.CriticalHitDamage = 0.8F;
			b.IsAutomatic = true;
			b.FireOffset.X = 37f;
			b.FireOffset.Y = 11f;
			b.HasLaser = false;
			b.MuzzleFire = AnimationName.MuzzleFire_Tiny_2;
			b.MuzzleFireParticle = AnimationName.MuzzleFire_Small;
			b.SetTextureSheet((short)G.TextureSheet.WEAPONBOX);
			b.CurrentTextureNumber = 7;
			b.HudSpriteNumber = 7;
			b.ChildWeaponClassName = -1;
			b.AmmoRegenTickDelay = -1;
			b.ClipSplatter = AnimationName.AmmoClip_Rifle;
			b.ClipOffset = new Point(12, 12);
			b.ShellOffset = new Point(26, 8);
			b.SoundFire = SoundName.Reload_Rifle_BurstHuff;
			b.SoundReload = SoundName.Reload_Rifle_Single2;
			masterWeaponDetailsList.Add(b.ClassName, b);
			#endregion

			#region Player Class Level 8
			b = new WeaponProp();
			ApplyWeaponCat(WeaponCat.frameGaps, b);
			// Registered under SMG_Heavy_Minigun with the shop name KG Chainsaw. It fires five
			// Bullet_Scrape projectiles per shot with a separation of 0.5 over a literal range of
			// 11, far shorter than any wRange-based value.
			b.ClassName = WeaponTypeName.SMG_Heavy_Minigun;
			b.WeaponSlot = 1;
			b.ShopName_MASTER_ONLY = "KG Chainsaw";
			b.ShopPrice_MASTER_ONLY = 75000;
			b.PenetrationBase = 1;
			b.DamageBase = wDamage * 4;
			b.FireDelayBase = 120;
			// The order of assignments inside a block does not matter apart from ClassName coming
			// before Add, so this entry's grouping of projectile fields ahead of clip and reload
			// fields has no effect.
			b.ProjectilesPerShot = 5;
			b.ProjectileAngelOfSeperation = 0.5F;
			b.ClipSizeBase = 350;
			// With a regen delay of 22 and a reload time of only 100, this 350-round entry is set
			// up differently from the 1800 reloads of the other SMGs.
			b.AmmoRegenTickDelay = 22;
			// The walk multipliers are literals rather than the wSpeed_Smg constants, so changing
			// those shared constants does not affect this entry.
			b.WalkPenaltyMultiplier_Idle = 0.9F;
			b.WalkPenaltyMultiplier_Fire = 0.6F;
			b.ReloadTimeBase = 100;
			b.CollisionRadius = 30;
			b.AmmoReserveMax = 99000000;
			b.ProjectileRangeBase = 11;
			b.ProjectilePropName = ProjectileName.Bullet_Scrape;
			b.ProjectileMassBase = 3.0F;
			b.CriticalHitDamage = 0.5F;
			b.IsAutomatic = true;
			b.FireOffset.X = 90f;
			b.FireOffset.Y = 16f;
			b.HasLaser = false;
			// Both muzzle effects are set to -1 here, whereas the other player guns name an
			// animation.
			b.MuzzleFire = -1;
			b.MuzzleFireParticle = -1;
			b.SetTextureSheet((short)G.TextureSheet.WEAPONBOX);
			b.CurrentTextureNumber = 7;
			b.HudSpriteNumber = 8;
			b.ChildWeaponClassName = -1;
			b.ClipSplatter = AnimationName.AmmoClip_Chainsaw;
			b.ClipOffset = new Point(12, 12);
			b.ShellOffset = new Point(26, 8);
			// No SoundReload is assigned, so it keeps whatever the new object or ApplyWeaponCat
			// left there.
			b.SoundFire = SoundName.Reload_Minigun_Auto;
			masterWeaponDetailsList.Add(b.ClassName, b);
			#endregion

			#region Player Class Level 9
			b = new WeaponProp();
			ApplyWeaponCat(WeaponCat.frameGaps, b);
			// Although the class name starts with Shotgun_, this entry uses rifle constants for
			// speed and range, rifle bullets and the rifle clip splatter, and sits in slot 3. The
			// same holds for the next four entries.
			b.ClassName = WeaponTypeName.Shotgun_ISR_60;
			b.WeaponSlot = 3;
			b.ShopName_MASTER_ONLY = "ISR-60";
			b.ShopPrice_MASTER_ONLY = 2500;
			b.PenetrationBase = 2;
			b.DamageBase = wDamage * 1;
			b.FireDelayBase = 95;
			b.ClipSizeBase = 35;
			b.ReloadTimeBase = 1800;
			b.WalkPenaltyMultiplier_Idle = wSpeed_Rifle_I;
			b.WalkPenaltyMultiplier_Fire = wSpeed_Rifle_F;
			b.CollisionRadius = 30;
			b.InAccuracy = 0.14F;
			b.AmmoReserveMax = 99000000;
			b.ProjectileRangeBase = wRange_Rifle;
			b.ProjectilesPerShot = 1;
			b.ProjectileAngelOfSeperation = 0;
			b.ProjectileMassBase = 1;
			b.ProjectilePropName = ProjectileName.Bullet_Rifle_Tan;
			b.CriticalHitDamage = 0.5F;
			b.IsAutomatic = true;
			b.FireOffset.X = 50f;
			b.FireOffset.Y = 13f;
			b.HasLaser = false;
			b.MuzzleFire = AnimationName.MuzzleFire_Tiny_2;
			b.MuzzleFireParticle = AnimationName.MuzzleFire_Small;
			b.SetTextureSheet((short)G.TextureSheet.WEAPONBOX);
			b.CurrentTextureNumber = 7;
			// HUD sprite 13 is also used by the Turret field entry. Sprite numbers are not
			// dictionary keys, so sharing them is allowed.
			b.HudSpriteNumber = 13;
			b.ChildWeaponClassName = -1;
			b.AmmoRegenTickDelay = -1;
			b.ClipSplatter = AnimationName.AmmoClip_Rifle;
			b.ClipOffset = new Point(12, 12);
			b.ShellOffset = new Point(26, 8);
			b.SoundFire = SoundName.Reload_Rifle_Boot;
			b.SoundReload = SoundName.Reload_Rifle_Mid;
			masterWeaponDetailsList.Add(b.ClassName, b);
			#endregion

			#region Player Class Level 10
			b = new WeaponProp();
			ApplyWeaponCat(WeaponCat.frameGaps, b);
			b.ClassName = WeaponTypeName.Shotgun_FR_82;
			b.WeaponSlot = 3;
			b.ShopName_MASTER_ONLY = "FR-82";
			b.ShopPrice_MASTER_ONLY = 6000;
			b.PenetrationBase = 2;
			b.DamageBase = wDamage * 2;
			b.FireDelayBase = 120;
			// ReleaseFireBenefit is set on four entries only: 30 here and 139, 229 and 400 on the
			// pump shotguns, where it is paired with fire delays of 550, 640 and 500.
			b.ReleaseFireBenefit = 30;
			b.ClipSizeBase = 30;
			b.ReloadTimeBase = 1800;
			b.WalkPenaltyMultiplier_Idle = wSpeed_Rifle_I;
			b.WalkPenaltyMultiplier_Fire = wSpeed_Rifle_F;
			b.CollisionRadius = 30;
			b.InAccuracy = 0.06F;
			b.AmmoReserveMax = 99000000;
			b.ProjectileRangeBase = wRange_Rifle;
			b.ProjectilesPerShot = 1;
			b.ProjectileAngelOfSeperation = 0;
			b.ProjectileMassBase = 1;
			b.ProjectilePropName = ProjectileName.Bullet_Rifle_Tan;
			b.CriticalHitDamage = 0.5F;
			b.IsAutomatic = true;
			b.FireOffset.X = 46f;
			b.FireOffset.Y = 16f;
			b.HasLaser = false;
			b.MuzzleFire = AnimationName.MuzzleFire_Tiny_2;
			b.MuzzleFireParticle = AnimationName.MuzzleFire_Small;
			b.SetTextureSheet((short)G.TextureSheet.WEAPONBOX);
			b.CurrentTextureNumber = 7;
			b.HudSpriteNumber = 14;
			b.ChildWeaponClassName = -1;
			b.AmmoRegenTickDelay = -1;
			b.ClipSplatter = AnimationName.AmmoClip_Rifle;
			b.ClipOffset = new Point(12, 12);
			b.ShellOffset = new Point(26, 8);
			b.SoundFire = SoundName.Reload_Rifle_BurstScratch;
			b.SoundReload = SoundName.Reload_Rifle_Mid;
			masterWeaponDetailsList.Add(b.ClassName, b);
			#endregion

			#region Player Class Level 11
			b = new WeaponProp();
			ApplyWeaponCat(WeaponCat.frameGaps, b);
			b.ClassName = WeaponTypeName.Shotgun_GO7_762;
			b.WeaponSlot = 3;
			b.ShopName_MASTER_ONLY = "GO7 .62";
			b.ShopPrice_MASTER_ONLY = 12500;
			b.PenetrationBase = 2;
			b.DamageBase = wDamage * 3;
			b.FireDelayBase = 120;
			b.ClipSizeBase = 30;
			b.ReloadTimeBase = 1800;
			b.WalkPenaltyMultiplier_Idle = wSpeed_Rifle_I;
			b.WalkPenaltyMultiplier_Fire = wSpeed_Rifle_F;
			b.CollisionRadius = 30;
			b.InAccuracy = 0.2F;
			b.AmmoReserveMax = 99000000;
			b.ProjectileRangeBase = wRange_Rifle;
			b.ProjectilesPerShot = 1;
			b.ProjectileAngelOfSeperation = 0;
			b.ProjectileMassBase = 1;
			b.ProjectilePropName = ProjectileName.Bullet_Rifle_Tan;
			b.CriticalHitDamage = 0.8F;
			b.IsAutomatic = true;
			b.FireOffset.X = 53f;
			b.FireOffset.Y = 14f;
			b.HasLaser = false;
			b.MuzzleFire = AnimationName.MuzzleFire_Tiny_2;
			b.MuzzleFireParticle = AnimationName.MuzzleFire_Small;
			b.SetTextureSheet((short)G.TextureSheet.WEAPONBOX);
			b.CurrentTextureNumber = 7;
			b.HudSpriteNumber = 16;
			b.ChildWeaponClassName = -1;
			b.AmmoRegenTickDelay = -1;
			b.ClipSplatter = AnimationName.AmmoClip_Rifle;
			b.ClipOffset = new Point(12, 12);
			b.ShellOffset = new Point(26, 8);
			b.SoundFire = SoundName.Reload_Rifle_BurstScratch2;
			b.SoundReload = SoundName.Reload_Rifle_Mid;
			masterWeaponDetailsList.Add(b.ClassName, b);
			#endregion

			#region Player Class Level 12
			b = new WeaponProp();
			ApplyWeaponCat(WeaponCat.frameGaps, b);
			b.ClassName = WeaponTypeName.Shotgun_ABP_55;
			b.WeaponSlot = 3;
			b.ShopName_MASTER_ONLY = "ABP-55";
			b.ShopPrice_MASTER_ONLY = 25000;
			b.PenetrationBase = 2;
			b.DamageBase = wDamage * 5;
			b.FireDelayBase = 120;
			b.ClipSizeBase = 42;
			b.ReloadTimeBase = 1800;
			b.WalkPenaltyMultiplier_Idle = wSpeed_Rifle_I;
			b.WalkPenaltyMultiplier_Fire = wSpeed_Rifle_F;
			b.CollisionRadius = 30;
			b.InAccuracy = 0.08F;
			b.AmmoReserveMax = 99000000;
			b.ProjectileRangeBase = wRange_Rifle;
			b.ProjectilesPerShot = 1;
			b.ProjectileAngelOfSeperation = 0;
			b.ProjectileMassBase = 1;
			b.ProjectilePropName = ProjectileName.Bullet_Rifle_Tan;
			b.CriticalHitDamage = 0.8F;
			b.IsAutomatic = true;
			b.FireOffset.X = 47f;
			b.FireOffset.Y = 18f;
			b.HasLaser = false;
			b.MuzzleFire = AnimationName.MuzzleFire_Tiny_2;
			b.MuzzleFireParticle = AnimationName.MuzzleFire_Small;
			b.SetTextureSheet((short)G.TextureSheet.WEAPONBOX);
			b.CurrentTextureNumber = 7;
			b.HudSpriteNumber = 17;
			b.ChildWeaponClassName = -1;
			b.AmmoRegenTickDelay = -1;
			b.ClipSplatter = AnimationName.AmmoClip_Rifle;
			b.ClipOffset = new Point(12, 12);
			b.ShellOffset = new Point(26, 8);
			b.SoundFire = SoundName.Reload_Rifle_BurstScratchBroken;
			b.SoundReload = SoundName.Reload_Rifle_Mid;
			masterWeaponDetailsList.Add(b.ClassName, b);
			#endregion

			#region Player Class Level 13
			b = new WeaponProp();
			ApplyWeaponCat(WeaponCat.frameGaps, b);
			b.ClassName = WeaponTypeName.Shotgun_AC_41;
			b.WeaponSlot = 3;
			b.ShopName_MASTER_ONLY = "AC 41";
			b.ShopPrice_MASTER_ONLY = 50000;
			b.PenetrationBase = 2;
			// The 6.5F multiplier again gives a float product. If wDamage were 10, this would be
			// 65.
			b.DamageBase = wDamage * 6.5F;
			b.FireDelayBase = 110;
			b.ClipSizeBase = 35;
			b.ReloadTimeBase = 1600;
			b.WalkPenaltyMultiplier_Idle = wSpeed_Rifle_I;
			b.WalkPenaltyMultiplier_Fire = wSpeed_Rifle_F;
			b.CollisionRadius = 30;
			b.InAccuracy = 0.1F;
			b.AmmoReserveMax = 99000000;
			b.ProjectileRangeBase = wRange_Rifle;
			b.ProjectilesPerShot = 1;
			b.ProjectileAngelOfSeperation = 0;
			b.ProjectileMassBase = 1;
			b.ProjectilePropName = ProjectileName.Bullet_Rifle_Tan;
			b.CriticalHitDamage = 0.5F;
			b.IsAutomatic = true;
			b.FireOffset.X = 50f;
			b.FireOffset.Y = 13f;
			b.HasLaser = false;
			b.MuzzleFire = AnimationName.MuzzleFire_Tiny_2;
			b.MuzzleFireParticle = AnimationName.MuzzleFire_Small;
			b.SetTextureSheet((short)G.TextureSheet.WEAPONBOX);
			b.CurrentTextureNumber = 7;
			b.HudSpriteNumber = 15;
			b.ChildWeaponClassName = -1;
			b.AmmoRegenTickDelay = -1;
			b.ClipSplatter = AnimationName.AmmoClip_Rifle;
			b.ClipOffset = new Point(12, 12);
			b.ShellOffset = new Point(26, 8);
			b.SoundFire = SoundName.Reload_Rifle_BurstScratch3;
			b.SoundReload = SoundName.Reload_Rifle_Mid;
			masterWeaponDetailsList.Add(b.ClassName, b);
			#endregion

			#region Player Class Level 14
			b = new WeaponProp();
			ApplyWeaponCat(WeaponCat.frameGaps, b);
			// This entry shares slot 3 with the rifles but is configured as a minigun: a fire
			// delay of 15, a 1000-round clip, a regen delay of 3, and the only WindUpdelay set in
			// the method, 50.
			b.ClassName = WeaponTypeName.Rifle_4RC_Minigun;
			b.WeaponSlot = 3;
			b.ShopName_MASTER_ONLY = "4RC Minigun";
			b.ShopPrice_MASTER_ONLY = 100000;
			b.PenetrationBase = 1;
			b.DamageBase = wDamage * 1.3F;
			b.FireDelayBase = 15;
			b.ClipSizeBase = 1000;
			b.AmmoRegenTickDelay = 3;
			b.WalkPenaltyMultiplier_Idle = 0.8F;
			b.WalkPenaltyMultiplier_Fire = 0.4F;
			b.CollisionRadius = 30;
			b.InAccuracy = 0.15F;
			b.AmmoReserveMax = 99000000;
			b.WindUpdelay = 50;
			b.ReloadTimeBase = 1800;
			b.BurstFireMinimum = 5;
			// Range is tied to the rifle range minus a fixed 75, so it follows any change to
			// wRange_Rifle and always stays 75 below it.
			b.ProjectileRangeBase = wRange_Rifle - 75;
			b.ProjectilesPerShot = 1;
			b.ProjectileAngelOfSeperation = 0;
			b.ProjectileMassBase = 1;
			b.ProjectilePropName = ProjectileName.Bullet_Minigun;
			b.CriticalHitDamage = 0.15F;
			b.IsAutomatic = true;
			b.FireOffset.X = 69f;
			b.FireOffset.Y = 18f;
			b.HasLaser = false;
			b.MuzzleFire = AnimationName.MuzzleFire_Medium;
			b.MuzzleFireParticle = AnimationName.MuzzleFire_Small;
			b.SetTextureSheet((short)G.TextureSheet.WEAPONBOX);
			b.CurrentTextureNumber = 7;
			b.HudSpriteNumber = 18;
			b.ChildWeaponClassName = -1;
			b.ClipSplatter = AnimationName.AmmoClip_Minigun;
			b.ClipOffset = new Point(12, 12);
			b.ShellOffset = new Point(26, 8);
			// There is only a fire sound; SoundReload is left unassigned, as on the other
			// high-capacity regen entries.
			b.SoundFire = SoundName.Reload_Minigun_Stop;

			masterWeaponDetailsList.Add(b.ClassName, b);
			#endregion

			#region Player Class Level 15
			b = new WeaponProp();
			ApplyWeaponCat(WeaponCat.frameGaps, b);
			// Pump shotguns take slot 2. Each one sets ReloadTimeLoop and
			// SoundReloadLoop/SoundReloadEnd in place of a single SoundReload, and sets
			// ClipSplatter to -1.
			b.ClassName = WeaponTypeName.ShotgunRapid_PA_12;
			b.WeaponSlot = 2;
			b.ShopName_MASTER_ONLY = "PA-12";
			b.ShopPrice_MASTER_ONLY = 1800;
			b.PenetrationBase = 1;
			b.DamageBase = wDamage * 2;
			b.FireDelayBase = 550;
			b.ReleaseFireBenefit = 139;
			b.ClipSizeBase = 8;
			b.ReloadTimeBase = 500;
			// The 250 loop time comes on top of a base reload of 500. The TACT-712 below keeps the
			// same loop time but raises the base to 900.
			b.ReloadTimeLoop = 250;
			b.WalkPenaltyMultiplier_Idle = wSpeed_Shotgun_I;
			b.WalkPenaltyMultiplier_Fire = wSpeed_Shotgun_F;
			b.CollisionRadius = 30;
			b.AmmoReserveMax = 99000000;
			b.FrameGapReload = 2;
			b.ProjectileRangeBase = wRange_Shotgun;
			// Four Bullet_FragShell projectiles per shot with a separation of 0.25. The R70-12
			// goes to six at 0.2, and the TACT-712 back to four but tightened to 0.05.
			b.ProjectilesPerShot = 4;
			b.ProjectileAngelOfSeperation = 0.25F;
			b.ProjectileMassBase = 1;
			b.ProjectilePropName = ProjectileName.Bullet_FragShell;
			b.CriticalHitDamage = 0.5F;
			// No InAccuracy is assigned in this entry or in the R70-12, so both keep the value
			// left by the constructor or ApplyWeaponCat. The TACT-712 explicitly sets 0.02.
			b.IsAutomatic = false;
			b.FireOffset.X = 64f;
			b.FireOffset.Y = 18f;
			b.HasLaser = false;
			b.MuzzleFire = AnimationName.MuzzleFire_Tiny_2;
			b.MuzzleFireParticle = AnimationName.MuzzleFire_Small;
			b.SetTextureSheet((short)G.TextureSheet.WEAPONBOX);
			b.CurrentTextureNumber = 7;
			b.HudSpriteNumber = 9;
			b.ChildWeaponClassName = -1;
			b.AmmoRegenTickDelay = -1;
			b.ClipSplatter = -1;
			b.ClipOffset = new Point(12, 12);
			b.ShellOffset = new Point(26, 8);
			b.SoundFire = SoundName.Reload_Shotgun_BasicClick;
			b.SoundReloadEnd = SoundName.Reload_Shotgun_ReloadEnd;
			b.SoundReloadLoop = SoundName.Reload_Shotgun_ReloadLoop;
			masterWeaponDetailsList.Add(b.ClassName, b);
			#endregion

			#region Player Class Level 16
			b = new WeaponProp();
			ApplyWeaponCat(WeaponCat.frameGaps, b);
			b.ClassName = WeaponTypeName.ShotgunRapid_R70_12;
			b.WeaponSlot = 2;
			b.ShopName_MASTER_ONLY = "R70-12";
			b.ShopPrice_MASTER_ONLY = 12500;
			b.PenetrationBase = 1;
			b.DamageBase = wDamage * 4;
			b.FireDelayBase = 640;
			b.ReleaseFireBenefit = 229;
			b.ClipSizeBase = 12;
			b.ReloadTimeBase = 500;
			b.ReloadTimeLoop = 250;
			b.WalkPenaltyMultiplier_Idle = wSpeed_Shotgun_I;
			b.WalkPenaltyMultiplier_Fire = wSpeed_Shotgun_F;
			b.CollisionRadius = 30;
			b.AmmoReserveMax = 99000000;
			b.FrameGapReload = 2;
			b.ProjectileRangeBase = wRange_Shotgun;
			b.ProjectilesPerShot = 6;
			b.ProjectileAngelOfSeperation = 0.2F;
			b.ProjectileMassBase = 1;
			b.ProjectilePropName = ProjectileName.Bullet_FragShell;
			b.CriticalHitDamage = 0.5F;
			b.IsAutomatic = false;
			b.FireOffset.X = 56f;
			b.FireOffset.Y = 17f;
			b.HasLaser = false;
			b.MuzzleFire = AnimationName.MuzzleFire_Tiny_2;
			b.MuzzleFireParticle = AnimationName.MuzzleFire_Small;
			b.SetTextureSheet((short)G.TextureSheet.WEAPONBOX);
			b.CurrentTextureNumber = 7;
			b.HudSpriteNumber = 10;
			b.ChildWeaponClassName = -1;
			b.AmmoRegenTickDelay = -1;
			b.ClipSplatter = -1;
			b.ClipOffset = new Point(12, 12);
			b.ShellOffset = new Point(26, 8);
			b.SoundFire = SoundName.Reload_Shotgun_BasicClick;
			b.SoundReloadEnd = SoundName.Reload_Shotgun_ReloadEnd;
			b.SoundReloadLoop = SoundName.Reload_Shotgun_ReloadLoop;
			masterWeaponDetailsList.Add(b.ClassName, b);
			#endregion

			#region Player Class Level 17
			b = new WeaponProp();
			ApplyWeaponCat(WeaponCat.frameGaps, b);
			b.ClassName = WeaponTypeName.ShotgunRapid_TACT_712;
			b.WeaponSlot = 2;
			b.ShopName_MASTER_ONLY = "TACT-712";
			b.ShopPrice_MASTER_ONLY = 37500;
			b.PenetrationBase = 1;
			b.DamageBase = wDamage * 9;
			b.FireDelayBase = 500;
			b.ReleaseFireBenefit = 400;
			b.ClipSizeBase = 16;
			b.ReloadTimeBase = 900;
			b.ReloadTimeLoop = 250;
			b.CollisionRadius = 30;
			b.WalkPenaltyMultiplier_Idle = wSpeed_Shotgun_I;
			b.WalkPenaltyMultiplier_Fire = wSpeed_Shotgun_F;
			b.InAccuracy = 0.02F;
			b.AmmoReserveMax = 99000000;
			b.ProjectileRangeBase = wRange_Shotgun;
			b.ProjectilesPerShot = 4;
			b.ProjectileAngelOfSeperation = 0.05F;
			b.ProjectileMassBase = 1;
			b.ProjectilePropName = ProjectileName.Bullet_FragShell;
			b.CriticalHitDamage = 0.5F;
			b.IsAutomatic = false;
			b.FireOffset.X = 60f;
			b.FireOffset.Y = 16f;
			b.HasLaser = false;
			b.MuzzleFire = AnimationName.MuzzleFire_Tiny_2;
			b.MuzzleFireParticle = AnimationName.MuzzleFire_Small;
			b.SetTextureSheet((short)G.TextureSheet.WEAPONBOX);
			b.CurrentTextureNumber = 7;
			b.HudSpriteNumber = 11;
			b.ChildWeaponClassName = -1;
			b.AmmoRegenTickDelay = -1;
			b.ClipSplatter = -1;
			b.ClipOffset = new Point(12, 12);
			b.ShellOffset = new Point(26, 8);
			b.SoundFire = SoundName.Reload_Shotgun_MechaClick;
			b.SoundReloadEnd = SoundName.Reload_Shotgun_ReloadEnd;
			b.SoundReloadLoop = SoundName.Reload_Shotgun_ReloadLoop;
			masterWeaponDetailsList.Add(b.ClassName, b);
			#endregion

			#region Player Class Level 18
			b = new WeaponProp();
			ApplyWeaponCat(WeaponCat.frameGaps, b);
			// The flamethrower shares slot 2 with the pump shotguns. Its DamageBase is wDamage *
			// 3.88F, its clip is 500 with a regen delay of 5, its reload time is 1, and its walk
			// multipliers are literals.
			b.ClassName = WeaponTypeName.Flamethrower_E2;
			b.WeaponSlot = 2;
			b.ShopName_MASTER_ONLY = "E2 Flamethrower";
			b.ShopPrice_MASTER_ONLY = 90000;
			b.PenetrationBase = 1;
			b.DamageBase = wDamage * 3.88F;
			b.FireDelayBase = 40;
			b.ClipSizeBase = 500;
			b.AmmoRegenTickDelay = 5;
			b.ProjectilesPerShot = 1;
			b.WalkPenaltyMultiplier_Idle = 0.85F;
			b.WalkPenaltyMultiplier_Fire = 0.55F;
			// The collision radius of 20, versus the usual 30, also appears on the HE Grenade and
			// on several enemy weapons.
			b.CollisionRadius = 20;
			b.ReloadTimeBase = 1;
			b.InAccuracy = 0.05F;
			b.AmmoReserveMax = 99000000;
			b.ProjectileRangeBase = 200;
			b.ProjectileAngelOfSeperation = 0.03F;
			b.ProjectileMassBase = 4;
			b.ProjectilePropName = ProjectileName.Bullet_Flame;
			b.IsAutomatic = true;
			b.FireOffset.X = 84f;
			b.FireOffset.Y = 19f;
			b.HasLaser = false;
			// Only the particle is assigned. MuzzleFire and CriticalHitDamage are not set in this
			// block, so they keep their earlier values.
			b.MuzzleFireParticle = AnimationName.MuzzleFire_Small;
			b.SetTextureSheet((short)G.TextureSheet.WEAPONBOX);
			b.CurrentTextureNumber = 7;
			b.HudSpriteNumber = 12;
			b.ChildWeaponClassName = -1;
			b.ClipSplatter = AnimationName.AmmoClip_Flame;
			b.ClipOffset = new Point(12, 12);
			b.ShellOffset = new Point(26, 8);
			b.SoundFire = SoundName.Reload_Flamethrower_Loop;
			masterWeaponDetailsList.Add(b.ClassName, b);
			#endregion

			#region Player Class Level 19
			b = new WeaponProp();
			ApplyWeaponCat(WeaponCat.frameGaps, b);
			// Snipers take slot 4. All three sniper entries set HasLaser true with a LaserOffset
			// close to their FireOffset, and they are the only entries that do so.
			b.ClassName = WeaponTypeName.Sniper_BA_663;
			b.WeaponSlot = 4;
			b.ShopName_MASTER_ONLY = "BA-663";
			b.ShopPrice_MASTER_ONLY = 8000;
			b.PenetrationBase = 3;
			b.DamageBase = wDamage * 7;
			b.FireDelayBase = 350;
			b.ClipSizeBase = 5;
			b.ReloadTimeBase = 1200;
			b.WalkPenaltyMultiplier_Idle = wSpeed_Sniper_I;
			b.WalkPenaltyMultiplier_Fire = wSpeed_Sniper_F;
			b.CollisionRadius = 30;
			b.InAccuracy = 0.01F;
			b.AmmoReserveMax = 99000000;
			b.ProjectileRangeBase = wRange_Sniper;
			b.ProjectilesPerShot = 1;
			b.ProjectileAngelOfSeperation = 0;
			b.ProjectileMassBase = 1;
			b.ProjectilePropName = ProjectileName.Bullet_Sniper_Blue;
			b.CriticalHitDamage = 0.7F;
			b.IsAutomatic = false;

			b.FireOffset.X = 73f;
			b.FireOffset.Y = 16f;
			// The LaserOffset components are written in place in the same way as FireOffset, so
			// the same rule about staying a field applies if their type is a struct.
			b.HasLaser = true;
			b.LaserOffset.X = 75f;
			b.LaserOffset.Y = 14f;
			b.MuzzleFire = AnimationName.MuzzleFire_Tiny_2;
			b.MuzzleFireParticle = AnimationName.MuzzleFire_Small;
			b.SetTextureSheet((short)G.TextureSheet.WEAPONBOX);
			b.CurrentTextureNumber = 7;
			b.HudSpriteNumber = 20;
			b.ChildWeaponClassName = -1;
			b.AmmoRegenTickDelay = -1;
			b.ClipSplatter = AnimationName.AmmoClip_Sniper;
			b.ClipOffset = new Point(12, 12);
			b.ShellOffset = new Point(26, 8);
			b.SoundFire = SoundName.Reload_Sniper_Loud;
			b.SoundReload = SoundName.Reload_Sniper_Length;
			masterWeaponDetailsList.Add(b.ClassName, b);
			#endregion

			#region Player Class Level 20
			b = new WeaponProp();
			ApplyWeaponCat(WeaponCat.frameGaps, b);
			b.ClassName = WeaponTypeName.Sniper_FL_008;
			b.WeaponSlot = 4;
			b.ShopName_MASTER_ONLY = "FL-008";
			// Costs more than the BA-663 and has penetration 4, the highest player value that does
			// not come from wPen. It also has a clip of 12 against 5, with a longer reload of 2000
			// against 1200.
			b.ShopPrice_MASTER_ONLY = 16000;
			b.PenetrationBase = 4;
			b.DamageBase = wDamage * 8;
			b.FireDelayBase = 350;
			b.ClipSizeBase = 12;
			b.ReloadTimeBase = 2000;
			b.WalkPenaltyMultiplier_Idle = wSpeed_Sniper_I;
			b.WalkPenaltyMultiplier_Fire = wSpeed_Sniper_F;
			b.CollisionRadius = 30;
			b.InAccuracy = 0.02F;
			b.AmmoReserveMax = 99000000;
			b.ProjectileRangeBase = wRange_Sniper;
			b.ProjectilesPerShot = 1;
			b.ProjectileAngelOfSeperation = 0;
			b.ProjectileMassBase = 1;
			b.ProjectilePropName = ProjectileName.Bullet_Sniper_Blue;
			b.CriticalHitDamage = 0.7F;
			b.IsAutomatic = false;
			b.FireOffset.X = 73f;
			b.FireOffset.Y = 16f;
			b.HasLaser = true;
			b.LaserOffset.X = 75f;
			b.LaserOffset.Y = 13f;
			b.MuzzleFire = AnimationName.MuzzleFire_Tiny_2;
			b.MuzzleFireParticle = AnimationName.MuzzleFire_Small;
			b.SetTextureSheet((short)G.TextureSheet.WEAPONBOX);
			b.CurrentTextureNumber = 7;
			b.HudSpriteNumber = 19;
			b.ChildWeaponClassName = -1;
			b.AmmoRegenTickDelay = -1;
			b.ClipSplatter = AnimationName.AmmoClip_Sniper;
			b.ClipOffset = new Point(12, 12);
			b.ShellOffset = new Point(26, 8);
			b.SoundFire = SoundName.Reload_Sniper_Smooth;
			b.SoundReload = SoundName.Reload_Sniper_Length;
			masterWeaponDetailsList.Add(b.ClassName, b);
			#endregion

			#region Player Class Level 21
			b = new WeaponProp();
			ApplyWeaponCat(WeaponCat.frameGaps, b);
			b.ClassName = WeaponTypeName.Sniper_G2_210;
			b.WeaponSlot = 4;
			b.ShopName_MASTER_ONLY = "G2-210";
			b.ShopPrice_MASTER_ONLY = 52500;
			b.PenetrationBase = 3;
			// Twelve times wDamage, the highest sniper multiplier, with an 18-round clip.
			b.DamageBase = wDamage * 12;
			b.FireDelayBase = 350;
			b.ClipSizeBase = 18;
			b.ReloadTimeBase = 2000;
			b.WalkPenaltyMultiplier_Idle = wSpeed_Sniper_I;
			b.WalkPenaltyMultiplier_Fire = wSpeed_Sniper_F;
			b.CollisionRadius = 30;
			b.InAccuracy = 0.01F;
			b.AmmoReserveMax = 99000000;
			b.ProjectileRangeBase = wRange_Sniper;
			b.ProjectilesPerShot = 1;
			b.ProjectileAngelOfSeperation = 0;
			b.ProjectileMassBase = 1;
			b.ProjectilePropName = ProjectileName.Bullet_Sniper_Blue;
			b.CriticalHitDamage = 0.7F;
			b.IsAutomatic = false;
			b.FireOffset.X = 61f;
			b.FireOffset.Y = 15f;
			b.HasLaser = true;
			b.LaserOffset.X = 59f;
			b.LaserOffset.Y = 13f;

			b.MuzzleFire = AnimationName.MuzzleFire_Tiny_2;
			b.MuzzleFireParticle = AnimationName.MuzzleFire_Small;
			b.SetTextureSheet((short)G.TextureSheet.WEAPONBOX);
			b.CurrentTextureNumber = 7;
			b.HudSpriteNumber = 21;
			b.ChildWeaponClassName = -1;
			b.AmmoRegenTickDelay = -1;
			b.ClipSplatter = AnimationName.AmmoClip_Sniper;
			b.ClipOffset = new Point(12, 12);
			b.ShellOffset = new Point(26, 8);
			b.SoundFire = SoundName.Reload_Sniper_Heavy;
			b.SoundReload = SoundName.Reload_Sniper_Length;
			masterWeaponDetailsList.Add(b.ClassName, b);
			#endregion

			#region Player Class Level 22
			b = new WeaponProp();
			ApplyWeaponCat(WeaponCat.frameGaps, b);
			// Registered in the sniper slot, but it fires Projectile_RPG with one-round clips and
			// 110 times wDamage. Its range is twice wRange_Sniper, so it doubles automatically if
			// that constant changes.
			b.ClassName = WeaponTypeName.Sniper_RPG;
			b.WeaponSlot = 4;
			b.ShopName_MASTER_ONLY = "RPG";
			b.ShopPrice_MASTER_ONLY = 80000;
			b.PenetrationBase = 1;
			b.DamageBase = wDamage * 110;
			b.FireDelayBase = 120;
			b.ClipSizeBase = 1;
			b.ReloadTimeBase = 1400;
			b.WalkPenaltyMultiplier_Idle = .85F;
			b.WalkPenaltyMultiplier_Fire = .6F;
			b.CollisionRadius = 30;
			b.InAccuracy = 0.01F;
			b.AmmoReserveMax = 99000000;
			b.ProjectileRangeBase = wRange_Sniper * 2;
			b.ProjectilesPerShot = 1;
			b.ProjectileAngelOfSeperation = 0;
			b.ProjectileMassBase = 1;
			b.ProjectilePropName = ProjectileName.Projectile_RPG;
			b.CriticalHitDamage = 1.0F;
			b.IsAutomatic = false;
			b.FireOffset.X = 44f;
			b.FireOffset.Y = 16f;
			b.HasLaser = false;
			b.MuzzleFire = AnimationName.MuzzleFire_Medium;
			b.MuzzleFireParticle = AnimationName.MuzzleFire_Large;
			// This is the only entry with a second muzzle particle. Its offset of (-20, 16) uses a
			// negative X, the opposite sign from this entry's FireOffset.X of 44.
			b.MuzzleFireParticle_2 = AnimationName.MuzzleFire_Small;
			b.MuzzleFireParticle_2_Offset = new Vector2(-20, 16);
			b.SetTextureSheet((short)G.TextureSheet.WEAPONBOX);
			b.CurrentTextureNumber = 7;
			b.HudSpriteNumber = 22;
			b.ChildWeaponClassName = -1;
			b.AmmoRegenTickDelay = -1;
			// No ClipSplatter, ClipOffset or ShellOffset is set for this entry.
			b.SoundFire = SoundName.Fire_RPG;
			b.SoundReload = SoundName.Reload_RPG;
			masterWeaponDetailsList.Add(b.ClassName, b);
			#endregion

			#region Field Class Level 5
			b = new WeaponProp();
			ApplyWeaponCat(WeaponCat.frameGaps, b);
			// Field items use WeaponSlot 5 and a shop price of 0. This entry reuses the ISR-60's
			// rifle stats but has 6 times wDamage and its own turret offsets, and it sets no walk
			// multipliers.
			b.ClassName = WeaponTypeName.Field_TurretMount;
			b.WeaponSlot = 5;
			b.ShopName_MASTER_ONLY = "Turret";
			b.ShopPrice_MASTER_ONLY = 0;
			b.PenetrationBase = 2;
			b.DamageBase = wDamage * 6;
			b.FireDelayBase = 120;
			b.ClipSizeBase = 35;
			b.ReloadTimeBase = 1800;
			b.CollisionRadius = 30;
			b.InAccuracy = 0.14F;
			b.AmmoReserveMax = 99000000;
			b.ProjectileRangeBase = wRange_Rifle;
			b.ProjectilesPerShot = 1;
			b.ProjectileAngelOfSeperation = 0;
			b.ProjectileMassBase = 1;
			b.ProjectilePropName = ProjectileName.Bullet_Rifle_Tan;
			b.CriticalHitDamage = 0.5F;
			b.IsAutomatic = true;
			b.FireOffset.X = 50f;
			b.FireOffset.Y = 13f;
			b.HasLaser = false;
			b.MuzzleFire = AnimationName.MuzzleFire_Tiny_2;
			b.MuzzleFireParticle = AnimationName.MuzzleFire_Small;
			b.SetTextureSheet((short)G.TextureSheet.WEAPONBOX);
			b.CurrentTextureNumber = 7;
			b.HudSpriteNumber = 13;
			b.ChildWeaponClassName = -1;
			b.AmmoRegenTickDelay = -1;
			b.TurretFireOffset = new Vector2(61f, 0f);
			b.TurretShellOffset = new Vector2(8f, -3f);
			b.ClipSplatter = AnimationName.AmmoClip_Rifle;
			b.ClipOffset = new Point(12, 12);
			b.ShellOffset = new Point(26, 8);
			b.SoundFire = SoundName.Reload_Rifle_BurstHuff;
			b.SoundReload = SoundName.Reload_Rifle_Mid;
			masterWeaponDetailsList.Add(b.ClassName, b);
			#endregion

			#region Field Class Level 10
			b = new WeaponProp();
			ApplyWeaponCat(WeaponCat.frameGaps, b);
			// A melee entry that fires three Melee_Knife projectiles over a range of 110.
			// Penetration comes from wPen instead of a literal, InAccuracy is explicitly 0, and
			// the fire delay of 1200 is set late in the block, which has no effect on the result.
			b.ClassName = WeaponTypeName.Field_Kick;
			b.WeaponSlot = 5;
			b.ShopName_MASTER_ONLY = "Kick";
			b.ShopPrice_MASTER_ONLY = 0;
			b.DamageBase = wDamage * 12;
			b.PenetrationBase = wPen;
			b.ProjectilesPerShot = 3;
			b.CollisionRadius = 30;
			b.InAccuracy = 0;
			// This pattern is shared by all three entries from here through the HE Grenade and
			// Cluster Mine: a clip of 99999999 with AmmoReserveMax 0, which puts the whole supply
			// in the clip and none in reserve. The Mine entry uses 999999999 instead.
			b.ClipSizeBase = 99999999;
			b.AmmoReserveMax = 0;
			b.ReloadTimeBase = 650;
			b.ProjectileRangeBase = 110;
			b.ProjectileAngelOfSeperation = 0.02F;
			b.ProjectileMassBase = 1;
			b.ProjectilePropName = ProjectileName.Melee_Knife;
			b.CriticalHitDamage =  1.0F;
			b.FireDelayBase = 1200;
			b.IsAutomatic = true;
			b.FireOffset.X = 5f;
			b.FireOffset.Y = 0f;
			b.HasLaser = false;
			b.MuzzleFire = -1;
			b.MuzzleFireParticle = AnimationName.MuzzleFire_Small;
			b.SetTextureSheet((short)G.TextureSheet.WEAPONBOX);
			b.CurrentTextureNumber = 7;
			// HUD sprite 22 is the same index the RPG uses.
			b.HudSpriteNumber = 22;
			b.ChildWeaponClassName = -1;
			b.AmmoRegenTickDelay = -1;
			b.ClipSplatter = -1;
			b.SoundFire = SoundName.Click_Melee;
			masterWeaponDetailsList.Add(b.ClassName, b);
			#endregion

			#region Field Class Level 13
			b = new WeaponProp();
			ApplyWeaponCat(WeaponCat.frameGaps, b);
			b.ClassName = WeaponTypeName.Field_HE_Grenade;
			b.WeaponSlot = 5;
			b.ShopName_MASTER_ONLY = "HE Grenade";
			b.ShopPrice_MASTER_ONLY = 0;
			b.CollisionRadius = 20;
			b.ClipSizeBase = 99999999;
			b.AmmoReserveMax = 0;
			b.ReloadTimeBase = 1000;
			b.ProjectileRangeBase = 250;
			b.ProjectilesPerShot = 1;
			b.ProjectileAngelOfSeperation = 0;
			// The grenade's 175 times wDamage is the largest multiplier in the method. It pairs
			// with a fire delay of 1. No ProjectileMassBase or CriticalHitDamage is assigned.
			b.ProjectilePropName = ProjectileName.Grenade;
			b.DamageBase = wDamage * 175;
			b.FireDelayBase = 1;
			b.IsAutomatic = true;
			b.FireOffset.X = 24f;
			b.FireOffset.Y = 9f;
			b.HasLaser = false;
			b.SetTextureSheet((short)G.TextureSheet.WEAPONBOX);
			b.CurrentTextureNumber = 7;
			b.HudSpriteNumber = 3;
			b.ChildWeaponClassName = -1;
			b.AmmoRegenTickDelay = -1;
			b.SoundFire = SoundName.Click_Grenade;
			masterWeaponDetailsList.Add(b.ClassName, b);
			#endregion

			#region Field Class Level 16
			b = new WeaponProp();
			ApplyWeaponCat(WeaponCat.frameGaps, b);
			b.ClassName = WeaponTypeName.Field_ClusterMine;
			b.WeaponSlot = 5;
			b.ShopName_MASTER_ONLY = "Cluster Mine";
			b.ShopPrice_MASTER_ONLY = 0;
			b.CollisionRadius = 100;
			b.ClipSizeBase = 99999999;
			b.AmmoReserveMax = 0;
			b.ReloadTimeBase = 1000;
			b.ProjectileRangeBase = wRange;
			// Thirteen Projectile_ClusterMine projectiles per shot with a wide separation of 0.48.
			// Penetration is wPen + 6, the same bonus used by the Mine and Air Strike entries.
			b.ProjectilesPerShot = 13;
			b.ProjectileAngelOfSeperation = 0.48F;
			b.ProjectileMassBase = 5;
			b.PenetrationBase = wPen+6;
			b.ProjectilePropName = ProjectileName.Projectile_ClusterMine;
			b.DamageBase = wDamage * 40;
			b.FireDelayBase = 150;
			b.IsAutomatic = true;
			b.FireOffset.X = 16f;
			b.FireOffset.Y = 9f;
			b.HasLaser = false;
			b.SetTextureSheet((short)G.TextureSheet.WEAPONBOX);
			b.CurrentTextureNumber = 7;
			b.HudSpriteNumber = 2;
			b.ChildWeaponClassName = -1;
			b.AmmoRegenTickDelay = -1;
			// The same snap sound is used by the Mine entry below.
			b.SoundFire = SoundName.Animal_Snap;
			masterWeaponDetailsList.Add(b.ClassName, b);
			#endregion

			#region Field Class Level 16**
			b = new WeaponProp();
			ApplyWeaponCat(WeaponCat.frameGaps, b);
			// The single-projectile counterpart to the Cluster Mine. It has the same radius, fire
			// delay and penetration, but 100 times wDamage instead of 40, and its clip value has
			// one more nine.
			b.ClassName = WeaponTypeName.Field_Mine;
			b.WeaponSlot = 5;
			b.ShopName_MASTER_ONLY = "Mine";
			b.ShopPrice_MASTER_ONLY = 0;
			b.CollisionRadius = 100f;
			b.ClipSizeBase = 999999999;
			b.AmmoReserveMax = 0;
			b.ReloadTimeBase = 1000;
			b.ProjectileRangeBase = wRange;
			b.ProjectilesPerShot = 1;
			b.ProjectileAngelOfSeperation = 0;
			b.ProjectileMassBase = 5;
			b.PenetrationBase = wPen + 6;
			b.ProjectilePropName = ProjectileName.Projectile_Mine;
			b.DamageBase = wDamage * 100;
			b.FireDelayBase = 150;
			b.IsAutomatic = true;
			b.FireOffset.X = 16f;
			b.FireOffset.Y = 9f;
			b.HasLaser = false;
			b.SetTextureSheet((short)G.TextureSheet.WEAPONBOX);
			b.CurrentTextureNumber = 7;
			b.HudSpriteNumber = 2;
			b.ChildWeaponClassName = -1;
			b.AmmoRegenTickDelay = -1;
			b.SoundFire = SoundName.Animal_Snap;
			masterWeaponDetailsList.Add(b.ClassName, b);
			#endregion

			#region Field Class Level 17
			b = new WeaponProp();
			ApplyWeaponCat(WeaponCat.frameGaps, b);
			// Unlike the other field items, the clip here is 100. FireOffset is (0, 0) and
			// SoundFire is -1.
			b.ClassName = WeaponTypeName.Field_AirStrike;
			b.WeaponSlot = 5;
			b.ShopName_MASTER_ONLY = "Air Strike";
			b.ShopPrice_MASTER_ONLY = 0;
			b.CollisionRadius = 50;
			b.ClipSizeBase = 100;
			b.AmmoReserveMax = 0;
			b.ReloadTimeBase = 1000;
			b.ProjectileRangeBase = wRange;
			b.ProjectilesPerShot = 1;
			b.ProjectileAngelOfSeperation = 0;
			b.ProjectileMassBase = 5;
			b.PenetrationBase = wPen + 6;
			b.ProjectilePropName = ProjectileName.Projectile_AirStrike;
			b.DamageBase = wDamage * 40;
			b.FireDelayBase = 100;
			b.IsAutomatic = true;
			b.FireOffset.X = 0f;
			b.FireOffset.Y = 0f;
			b.HasLaser = false;
			b.SetTextureSheet((short)G.TextureSheet.WEAPONBOX);
			b.CurrentTextureNumber = 7;
			b.HudSpriteNumber = 2;
			b.ChildWeaponClassName = -1;
			b.AmmoRegenTickDelay = -1;
			b.SoundFire = -1;
			masterWeaponDetailsList.Add(b.ClassName, b);
			#endregion

			#region Enemy Class Level 1 ST1
			b = new WeaponProp();
			ApplyWeaponCat(WeaponCat.frameGaps, b);
			// Enemy weapons use WeaponSlot 6. This is the only enemy entry with a shop price of
			// 10000 and a shotgun-style loop reload: a base of 2500 plus a loop of 400, with the
			// shotgun loop and end sounds.
			b.ClassName = WeaponTypeName.Near_Shotgun;
			b.WeaponSlot = 6;
			b.ShopName_MASTER_ONLY = "Where's m'damn gun!?";
			b.InAccuracy = 0.9F;
			b.ShopPrice_MASTER_ONLY = 10000;
			b.CollisionRadius = 30;
			b.ClipSizeBase = 99000000;
			b.AmmoReserveMax = 99000000;
			b.ReloadTimeBase = 2500;
			b.ReloadTimeLoop = 400;
			b.ProjectileRangeBase = 450;
			b.ProjectilesPerShot = 4;
			b.ProjectileAngelOfSeperation = 0.1F;
			b.ProjectileMassBase = 1;
			b.PenetrationBase = 1;
			b.ProjectilePropName = ProjectileName.Bullet_FragShell;
			// zDamage * 35F is cast to int before it is stored, which drops any fraction. For
			// example, if zDamage were 0.5, the product 17.5 would be stored as 17.
			b.DamageBase = (int)(zDamage * 35F);
			b.CriticalHitDamage = 0.5F;
			// A fire delay of 0, the only zero in the method, combined with IsAutomatic false.
			b.FireDelayBase = 0;
			b.IsAutomatic = false;
			b.FireOffset.X = 60f;
			b.FireOffset.Y = 16f;
			b.HasLaser = false;
			b.MuzzleFire = AnimationName.MuzzleFire_Tiny_2;
			b.MuzzleFireParticle = AnimationName.MuzzleFire_Small;
			b.SetTextureSheet((short)G.TextureSheet.WEAPONBOX);
			b.CurrentTextureNumber = 7;
			b.HudSpriteNumber = 11;
			b.ChildWeaponClassName = -1;
			b.AmmoRegenTickDelay = -1;
			b.ClipSplatter = -1;
			b.ClipOffset = new Point(12, 12);
			b.ShellOffset = new Point(26, 8);
			b.SoundFire = SoundName.Reload_Shotgun_BasicClick;
			b.SoundReloadEnd = SoundName.Reload_Shotgun_ReloadEnd;
			b.SoundReloadLoop = SoundName.Reload_Shotgun_ReloadLoop;
			masterWeaponDetailsList.Add(b.ClassName, b);
			#endregion

			#region Enemy Class Level 2 ST3
			// This is the first of five entries with no ApplyWeaponCat call, so none of the
			// category defaults reach it; every field not assigned below keeps the WeaponProp
			// constructor's value. The others are Flamethrower_Green, Zombie_Hit, Zombie_Wasp and
			// Prathis_Wasp.
			b = new WeaponProp();
			b.ClassName = WeaponTypeName.Big_Pistol;
			b.WeaponSlot = 6;
			// The shop name Wasp also appears on Zombie_Wasp. Shop names are not keys, so
			// repeating one does not clash in the dictionary.
			b.ShopName_MASTER_ONLY = "Wasp";
			b.ShopPrice_MASTER_ONLY = 0;
			b.CollisionRadius = 30;
			b.ClipSizeBase = 4000000;
			b.AmmoReserveMax = 2000000;
			b.ReloadTimeBase = 1500;
			b.ProjectileRangeBase = 550;
			b.ProjectilesPerShot = 1;
			b.ProjectileAngelOfSeperation = 0;
			b.ProjectileMassBase = 1;
			b.PenetrationBase = 1;
			b.ProjectilePropName = ProjectileName.Bullet_Metal_Tan;
			// Damage is a fixed 22, cast to int. Unlike the neighbouring enemy entries, it is tied
			// to neither wDamage nor zDamage, so rebalancing those leaves it unchanged.
			b.DamageBase = (int)(22F);
			b.CriticalHitDamage =  0.1F;
			b.FireDelayBase = 300;
			b.IsAutomatic = true;
			b.FireOffset.X = 20f;
			b.FireOffset.Y = 0f;
			b.HasLaser = false;
			b.SetTextureSheet((short)G.TextureSheet.WEAPONBOX);
			b.CurrentTextureNumber = 7;
			b.HudSpriteNumber = 0;
			b.ChildWeaponClassName = -1;
			// A regen delay of 1 is shared by Flamethrower_Green, Zombie_Hit and Prathis_Wasp.
			b.AmmoRegenTickDelay = 1;

			masterWeaponDetailsList.Add(b.ClassName, b);
			#endregion

			#region Enemy Class Level 3 ST5
			b = new WeaponProp();
			b.ClassName = WeaponTypeName.Flamethrower_Green;
			b.WeaponSlot = 6;
			b.ShopName_MASTER_ONLY = "Flame Thrower Green";
			b.ShopPrice_MASTER_ONLY = 1000;
			b.CollisionRadius = 20;
			b.ClipSizeBase = 1000000;
			b.AmmoReserveMax = 1000000;
			b.ReloadTimeBase = 2000;
			b.ProjectileRangeBase = 300;
			b.ProjectilesPerShot = 1;
			b.ProjectileAngelOfSeperation = 0;
			b.ProjectileMassBase = 4;
			b.PenetrationBase = 1;
			b.ProjectilePropName = ProjectileName.Bullet_Flame_Green;
			// A literal damage of 5, also not linked to any shared damage value.
			b.DamageBase = 5;
			b.FireDelayBase = 75;
			b.IsAutomatic = true;
			b.FireOffset.X = 64f;
			b.FireOffset.Y = 0f;
			b.HasLaser = false;
			b.SetTextureSheet((short)G.TextureSheet.WEAPONBOX);
			b.CurrentTextureNumber = 7;
			b.HudSpriteNumber = 1;
			b.ChildWeaponClassName = -1;
			b.AmmoRegenTickDelay = 1;

			masterWeaponDetailsList.Add(b.ClassName, b);
			#endregion

			#region Enemy Class Level 5

			#region zombie hit
			b = new WeaponProp();
			// Damage is derived from the player scale, wDamage * 50, rather than zDamage, and the
			// fire delay is 1. It fires Melee_TallpeterIKnife from a FireOffset of (0, 0).
			b.ClassName = WeaponTypeName.Zombie_Hit;
			b.WeaponSlot = 6;
			b.ShopName_MASTER_ONLY = "Hit monsters";
			b.ShopPrice_MASTER_ONLY = 0;
			b.CollisionRadius = 20;
			b.ClipSizeBase = 1000000;
			b.AmmoReserveMax = 1000000;
			b.ReloadTimeBase = 2000;
			b.ProjectileRangeBase = 300;
			b.ProjectilesPerShot = 1;
			b.ProjectileAngelOfSeperation = 0;
			b.ProjectileMassBase = 4;
			b.PenetrationBase = 1;
			b.ProjectilePropName = ProjectileName.Melee_TallpeterIKnife;
			b.DamageBase = wDamage * 50;
			b.FireDelayBase = 1;
			b.IsAutomatic = true;
			b.FireOffset.X = 0f;
			b.FireOffset.Y = 0f;
			b.HasLaser = false;
			b.SetTextureSheet((short)G.TextureSheet.WEAPONBOX);
			b.CurrentTextureNumber = 7;
			b.HudSpriteNumber = 1;
			b.ChildWeaponClassName = -1;
			b.AmmoRegenTickDelay = 1;

			masterWeaponDetailsList.Add(b.ClassName, b);
			#endregion

			#region Chain pneumonia
			b = new WeaponProp();
			ApplyWeaponCat(WeaponCat.frameGaps, b);
			// It fires Bullet_BloodRag from a FireOffset.X of 160, the largest offset in the
			// method. Damage is zDamage * 1, truncated to int.
			b.ClassName = WeaponTypeName.Machine_ChainPnemonia;
			b.WeaponSlot = 6;
			b.ShopName_MASTER_ONLY = "Minty Fresh Rat Breath";
			b.ShopPrice_MASTER_ONLY = 100000;
			b.CollisionRadius = 20;
			b.ClipSizeBase = 99999;
			b.InAccuracy = 0.05F;
			b.AmmoReserveMax = 99000000;
			b.ReloadTimeBase = 1800;
			b.ProjectileRangeBase = 350;
			b.ProjectilesPerShot = 1;
			b.ProjectileAngelOfSeperation = .03f;
			b.ProjectileMassBase = 4;
			b.PenetrationBase = wPen;
			b.ProjectilePropName = ProjectileName.Bullet_BloodRag;
			// Because of the int cast, any fractional part of zDamage is lost here; a zDamage
			// below 1 would store 0.
			b.DamageBase = (int)(zDamage * 1);
			b.BurstFireMinimum = 1;
			b.FireDelayBase = 100;
			b.IsAutomatic = true;
			b.FireOffset.X = 160f;
			b.FireOffset.Y = 0f;
			b.HasLaser = false;
			b.MuzzleFireParticle = -1;
			b.SetTextureSheet((short)G.TextureSheet.WEAPONBOX);
			b.CurrentTextureNumber = 7;
			b.HudSpriteNumber =12;
			b.ChildWeaponClassName = -1;
			b.AmmoRegenTickDelay = 20;
			b.ClipSplatter = -1;
			b.ClipOffset = new Point(12, 12);
			b.ShellOffset = new Point(26, 8);
			b.SoundFire = SoundName.Attack_Zombie_Gunfire;

			masterWeaponDetailsList.Add(b.ClassName, b);
			#endregion

			#region Wasp 2
			b = new WeaponProp();
			// It shares most of its values with Big_Pistol. The differences are damage derived
			// from zDamage * 30F instead of a literal 22, a fire delay of 800 instead of 300, and
			// a regen delay of 600, the largest in the method.
			b.ClassName = WeaponTypeName.Zombie_Wasp;
			b.WeaponSlot = 6;
			b.ShopName_MASTER_ONLY = "Wasp";
			b.ShopPrice_MASTER_ONLY = 0;
			b.CollisionRadius = 30;
			b.ClipSizeBase = 4000000;
			b.AmmoReserveMax = 2000000;
			b.ReloadTimeBase = 1500;
			b.ProjectileRangeBase = 550;
			b.ProjectilesPerShot = 1;
			b.ProjectileAngelOfSeperation = 0;
			b.ProjectileMassBase = 1;
			b.PenetrationBase = 1;
			b.ProjectilePropName = ProjectileName.Bullet_Metal_Tan;
			b.DamageBase = (int)(zDamage * 30F);
			b.CriticalHitDamage =  0.1F;
			b.FireDelayBase = 800;
			b.IsAutomatic = true;
			b.FireOffset.X = 20f;
			b.FireOffset.Y = 0f;
			b.HasLaser = false;
			b.SetTextureSheet((short)G.TextureSheet.WEAPONBOX);
			b.CurrentTextureNumber = 7;
			b.HudSpriteNumber = 0;
			b.ChildWeaponClassName = -1;
			b.AmmoRegenTickDelay = 600;

			masterWeaponDetailsList.Add(b.ClassName, b);
			#endregion

			#region Chain pnuemonia 2
			b = new WeaponProp();
			ApplyWeaponCat(WeaponCat.frameGaps, b);
			b.ClassName = WeaponTypeName.Machine_ChainPnuemonia_2;
			b.WeaponSlot = 6;
			b.ShopName_MASTER_ONLY = "eating soil gives u gas?";
			b.ShopPrice_MASTER_ONLY = 100000;
			b.CollisionRadius = 30;
			b.ClipSizeBase = 99999;
			b.InAccuracy = 0.05F;
			b.AmmoReserveMax = 99000000;
			// A reload time of 1 goes with a regen delay of 20. It fires three BloodRag_Violet
			// projectiles at a separation of .15 over a range of 200.
			b.ReloadTimeBase = 1;
			b.ProjectileRangeBase = 200;
			b.ProjectilesPerShot = 3;
			b.ProjectileAngelOfSeperation = .15f;
			b.ProjectileMassBase = 4;
			b.PenetrationBase = wPen;
			b.ProjectilePropName = ProjectileName.BloodRag_Violet;
			b.DamageBase = (int)(zDamage * 7);
			b.FireDelayBase = 150;
			b.IsAutomatic = true;
			b.FireOffset.X = 128f;
			b.FireOffset.Y = 0f;
			b.HasLaser = false;
			b.MuzzleFireParticle = -1;
			b.SetTextureSheet((short)G.TextureSheet.WEAPONBOX);
			b.CurrentTextureNumber = 7;
			b.HudSpriteNumber = 12;
			b.ChildWeaponClassName = -1;
			b.AmmoRegenTickDelay = 20;
			b.ClipSplatter = -1;
			b.ClipOffset = new Point(12, 12);
			b.ShellOffset = new Point(26, 8);
			b.SoundFire = SoundName.Attack_Zombie_Pluka;

			masterWeaponDetailsList.Add(b.ClassName, b);
			#endregion

			#region E2 Flamethrower
			b = new WeaponProp();
			ApplyWeaponCat(WeaponCat.frameGaps, b);
			// Registered under its own ClassName but with the same shop name as the player's E2
			// Flamethrower. It reuses ChainPnuemonia_2's projectile, spread and sound, with a
			// range of 275, damage of zDamage * 15 and a fire delay of 40.
			b.ClassName = WeaponTypeName.Fish_E2_Flamethrower;
			b.WeaponSlot = 6;
			b.ShopName_MASTER_ONLY = "E2 Flamethrower";
			b.ShopPrice_MASTER_ONLY = 100000;
			b.CollisionRadius = 20;
			b.ClipSizeBase = 99999;
			b.InAccuracy = 0.05F;
			b.AmmoReserveMax = 99000000;
			b.ReloadTimeBase = 1;
			b.ProjectileRangeBase = 275;
			b.ProjectilesPerShot = 3;
			b.ProjectileAngelOfSeperation = .15f;
			b.ProjectileMassBase = 4;
			b.PenetrationBase = wPen;
			b.ProjectilePropName = ProjectileName.BloodRag_Violet;
			b.DamageBase = (int)(zDamage * 15);
			b.FireDelayBase = 40;
			b.IsAutomatic = true;
			b.FireOffset.X = 128f;
			b.FireOffset.Y = 0f;
			b.HasLaser = false;
			b.MuzzleFireParticle = -1;
			b.SetTextureSheet((short)G.TextureSheet.WEAPONBOX);
			b.CurrentTextureNumber = 7;
			b.HudSpriteNumber = 12;
			b.ChildWeaponClassName = -1;
			b.AmmoRegenTickDelay = 20;
			b.ClipSplatter = -1;
			b.ClipOffset = new Point(12, 12);
			b.ShellOffset = new Point(26, 8);
			b.SoundFire = SoundName.Attack_Zombie_Pluka;

			masterWeaponDetailsList.Add(b.ClassName, b);
			#endregion

			#region Wasp 3 prathis
			b = new WeaponProp();
			// Zero damage from (int)0F and a fire delay of 6000. This entry also leaves out the
			// texture sheet call and texture number that every other entry makes.
			b.ClassName = WeaponTypeName.Prathis_Wasp;
			b.WeaponSlot = 6;
			b.ShopName_MASTER_ONLY = "Vial";
			b.ShopPrice_MASTER_ONLY = 0;
			b.CollisionRadius = 30;
			b.ClipSizeBase = 4000000;
			b.AmmoReserveMax = 2000000;
			b.ReloadTimeBase = 1;
			b.ProjectileRangeBase = 250;
			b.ProjectilesPerShot = 1;
			b.ProjectileAngelOfSeperation = 0;
			b.ProjectileMassBase = 1;
			b.PenetrationBase = 1;
			b.ProjectilePropName = ProjectileName.Projectile_Vial;
			b.DamageBase = (int)0F;
			b.CriticalHitDamage =  0.1F;
			// A fire delay of 6000 is the longest in the method and is shared only with
			// Prathis_ChainPnuemonia.
			b.FireDelayBase = 6000;
			b.IsAutomatic = true;
			b.FireOffset.X = 77f;
			b.FireOffset.Y = 104f;
			b.HasLaser = false;
			b.HudSpriteNumber = 0;
			b.ChildWeaponClassName = -1;
			b.AmmoRegenTickDelay = 1;

			masterWeaponDetailsList.Add(b.ClassName, b);
			#endregion

			#region Chain pnausia 3 prathis
			b = new WeaponProp();
			ApplyWeaponCat(WeaponCat.frameGaps, b);
			// It fires nine Smart_Missle projectiles at a separation of .25 over a range of 1000,
			// with damage of zDamage * 90 truncated to int. It reuses the player flamethrower's
			// clip splatter, muzzle particle and loop sound.
			b.ClassName = WeaponTypeName.Prathis_ChainPnuemonia;
			b.WeaponSlot = 6;
			b.ShopName_MASTER_ONLY = "XXX the good stuff";
			b.ShopPrice_MASTER_ONLY = 100000;
			b.CollisionRadius = 20;
			b.ClipSizeBase = 999999;
			b.InAccuracy = 0.05F;
			b.AmmoReserveMax = 99000000;
			b.ReloadTimeBase = 1800;
			b.ProjectileRangeBase = 1000;
			b.ProjectilesPerShot = 9;
			b.ProjectileAngelOfSeperation = .25f;
			b.ProjectileMassBase = 4;
			b.PenetrationBase = 1;
			b.ProjectilePropName = ProjectileName.Smart_Missle;
			b.DamageBase = (int)(zDamage * 90);
			b.BurstFireMinimum = 1;
			b.FireDelayBase = 6000;
			b.IsAutomatic = true;
			b.FireOffset.X = 84f;
			b.FireOffset.Y = 19f;
			b.HasLaser = false;
			b.MuzzleFireParticle = AnimationName.MuzzleFire_Small;
			b.SetTextureSheet((short)G.TextureSheet.WEAPONBOX);
			b.CurrentTextureNumber = 7;
			b.HudSpriteNumber = 12;
			b.ChildWeaponClassName = -1;
			b.AmmoRegenTickDelay = 20;
			b.ClipSplatter = AnimationName.AmmoClip_Flame;
			b.ClipOffset = new Point(12, 12);
			b.ShellOffset = new Point(26, 8);
			b.SoundFire = SoundName.Reload_Flamethrower_Loop;

			// This is the last Add. Once it succeeds, all 39 keys are present and the method
			// returns with the caller's variable holding the completed table.
			masterWeaponDetailsList.Add(b.ClassName, b);
			#endregion

			#endregion
		}
	}
}

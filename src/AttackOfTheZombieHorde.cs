/*
 * Collects one player's gameplay statistics and shows a notice screen for when stats cannot be
 * displayed. A Stats built with iSnew true starts with fixed weapon ids at zero and award ids 0 to
 * 29 set to false. Gameplay calls ShotFired, Hit, TimeOn/TimeOff and TryToGiveAward to fill it,
 * and the Total and Slot methods sum it back up. Slot filtering looks up each weapon id's slot in
 * G.MasterWeaponDetailsList. ScreenStatsNotAvailable draws a boxed message over the screen below
 * and pops itself when A, B, Start or Back is pressed.
 */
#region Using Statements

using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using Microsoft.Xna.Framework.Storage;

#endregion

namespace SnowSurvival
{
	public class Stats
	{
		/// <summary>
		/// Only reset to false by SetupNewStats; GetCopy does not carry the source's value across.
		/// </summary>
		public bool WasAddedToPermanentStats = false;

		int TimeOnTime ; // in seconds, is a member variable because necessary between midflight on and off
		
		public int BestScore;
		public int BestKills;
		public int FriendsSaved;
		public DateTime BestScoreAchievedDate;
		public int Mode;
		public int PlayTime; // in seconds

		public Dictionary<int, int> ShotsFired;
		public Dictionary<int, int> Hits;
		public Dictionary<int, int> Damage;
		public Dictionary<int, int> Kills;
		public Dictionary<int, int> MonsterTypeKills;
		/// <summary>
		/// Award id to earned flag; a key that is present but false means not yet earned.
		/// </summary>
		public Dictionary<int, bool> Awards;
		public int TotalEarnings;
		public int TotalCashSpent;

		string PlayerName = "";
		Color PlayerColor = Color.White;

		/// <summary>
		/// Counts every key, earned or not: 30 after SetupNewStats, more if SetAward or
		/// TryToGiveAward add new ids.
		/// </summary>
		public int AwardsMaxCount
		{
			get { return Awards.Count; }
		}

		public int TotalKills()
		{
			int total = 0;

			foreach (KeyValuePair<int, int> pair in Kills)
				total += pair.Value;

			return total;
		}

		/// <summary>
		/// For OTHER, kills are counted when the weapon id is missing from
		/// G.MasterWeaponDetailsList or its slot is OTHER. For example, with kills {4:3, 99:2}, 99
		/// not listed and weapon 4 in another slot, the result is 2. Other slots count only listed
		/// weapons.
		/// </summary>
		public int TotalSlotKills(G.WeaponSlot slot)
		{
			if (slot == G.WeaponSlot.ALL)
			{
				return TotalKills();
			}

			int total = 0;
			foreach (KeyValuePair<int, int> pair in Kills)
			{
				if (slot == G.WeaponSlot.OTHER)
				{
					if (!G.MasterWeaponDetailsList.ContainsKey(pair.Key))
						total += pair.Value;
					else if (G.MasterWeaponDetailsList[pair.Key].WeaponSlot == (int)slot)
						total += pair.Value;
				}
				else
				{
					if (G.MasterWeaponDetailsList.ContainsKey(pair.Key) && G.MasterWeaponDetailsList[pair.Key].WeaponSlot == (int)slot)
						total += pair.Value;
				}
			}
			return total;

		}

		public int WeaponKills(int weaponName)
		{
			if (!Kills.ContainsKey(weaponName))
				return 0;

			return Kills[weaponName];
		}

		/// <summary>
		/// Uses a strict greater-than, so on a tie the first pair enumerated wins. Returns -1 when
		/// Kills is empty or every count is zero.
		/// </summary>
		public int MostUsedWeapon()
		{
			int max = 0;
			int weaponName = -1;
			foreach (KeyValuePair<int, int> pair in Kills)
			{
				if (pair.Value > max)
				{
					max = pair.Value;
					weaponName = pair.Key;
				}
			}

			return weaponName;
		}

		public int TotalDamage()
		{
			int total = 0;

			foreach (KeyValuePair<int, int> pair in Damage)
				total += pair.Value;

			return total;
		}

		/// <summary>
		/// Unlike TotalSlotKills, OTHER gets no special case here, so damage from weapon ids that
		/// are not listed is left out of every slot total except ALL.
		/// </summary>
		public int TotalSlotDamage(G.WeaponSlot slot)
		{
			if (slot == G.WeaponSlot.ALL)
			{
				return TotalDamage();
			}
			int total = 0;
			foreach (KeyValuePair<int, int> pair in Damage)
			{
				if (G.MasterWeaponDetailsList.ContainsKey(pair.Key) && G.MasterWeaponDetailsList[pair.Key].WeaponSlot == (int)slot)
					total += pair.Value;
			}
			return total;
		}

		public int TotalHits()
		{
			int total = 0;

			foreach (KeyValuePair<int, int> pair in Hits)
				total += pair.Value;

			return total;
		}

		public int TotalSlotHits(G.WeaponSlot slot)
		{
			if (slot == G.WeaponSlot.ALL)
			{
				return TotalHits();
			}
			int total = 0;
			foreach (KeyValuePair<int, int> pair in Hits)
			{
				if (G.MasterWeaponDetailsList.ContainsKey(pair.Key) && G.MasterWeaponDetailsList[pair.Key].WeaponSlot == (int)slot)
					total += pair.Value;
			}
			return total;
		}
		public int TotalShotsFired()
		{
			int total = 0;

			foreach (KeyValuePair<int, int> pair in ShotsFired)
				total += pair.Value;

			return total;
		}

		public int TotalSlotShotsFired(G.WeaponSlot slot)
		{
			if (slot == G.WeaponSlot.ALL)
			{
				return TotalShotsFired();
			}
			int total = 0;
			foreach (KeyValuePair<int, int> pair in ShotsFired)
			{
				if (G.MasterWeaponDetailsList.ContainsKey(pair.Key) && G.MasterWeaponDetailsList[pair.Key].WeaponSlot == (int) slot)
					total += pair.Value;
			}
			return total;
		}

		/// <summary>
		/// An award id that was never seeded or added counts as not earned instead of throwing.
		/// </summary>
		public bool EarnedAward(int awardName)
		{
			if (!Awards.ContainsKey(awardName))
				return false;

			return Awards[awardName];
		}

		public int EarnedAwardCount()
		{
			int count = 0;
			foreach (KeyValuePair<int, bool> pair in Awards)
			{
				if (pair.Value)
					count++;
			}
			return count;
		}

		/// <summary>
		/// Runs only from the constructor when iSnew is true. Without it the dictionaries stay null
		/// and every other member that reads them would throw.
		/// </summary>
		void SetupNewStats(int mode)
		{
			WasAddedToPermanentStats = false;

			Mode = mode;

			BestScore = 0;
			TotalEarnings = 0;
			TotalCashSpent = 0;
			BestKills = 0;

			FriendsSaved = 0;


			PlayTime = 0;

			Awards = new Dictionary<int, bool>();
			Awards.Add(6, false);
			Awards.Add(7, false);
			Awards.Add(8, false);
			Awards.Add(10, false);
			Awards.Add(0, false);
			Awards.Add(1, false);
			Awards.Add(2, false);
			Awards.Add(3, false);
			Awards.Add(4, false);
			Awards.Add(9, false);
			Awards.Add(19, false);
			Awards.Add(20, false);
			Awards.Add(21, false);
			Awards.Add(23, false);
			Awards.Add(22, false);
			Awards.Add(24, false);
			Awards.Add(25, false);
			Awards.Add(11, false);
			Awards.Add(12, false);
			Awards.Add(5, false);
			Awards.Add(13, false);
			Awards.Add(14, false);
			Awards.Add(15, false);
			Awards.Add(16, false);
			Awards.Add(17, false);
			Awards.Add(18, false);
			Awards.Add(26, false);
			Awards.Add(27, false);
			Awards.Add(28, false);
			Awards.Add(29, false);

			// ShotsFired, Hits, Damage and Kills are seeded with this same key set, because
			// ShotFired and Hit index them directly and need the key to exist.
			List<int> weaponNames = new List<int>();

			weaponNames.Add(4);
			weaponNames.Add(5);
			weaponNames.Add(1);
			weaponNames.Add(3);
			weaponNames.Add(2);
			weaponNames.Add(12);
			weaponNames.Add(10);
			weaponNames.Add(9);
			weaponNames.Add(11);
			weaponNames.Add(13);
			weaponNames.Add(15);
			weaponNames.Add(14);
			weaponNames.Add(16);
			weaponNames.Add(6);
			weaponNames.Add(7);
			weaponNames.Add(8);
			weaponNames.Add(18);
			weaponNames.Add(17);
			weaponNames.Add(19);
			weaponNames.Add(23);
			weaponNames.Add(20);
			weaponNames.Add(24);
			weaponNames.Add(25);
			weaponNames.Add(26);
			weaponNames.Add(21);
			weaponNames.Add(22);
			weaponNames.Add(42);
			weaponNames.Add(47);
			weaponNames.Add(29);
			weaponNames.Add(48);


			ShotsFired = new Dictionary<int, int>();
			foreach (int weaponName in weaponNames)
			{
				ShotsFired.Add(weaponName, 0);
			}

			Hits = new Dictionary<int, int>();
			foreach (int weaponName in weaponNames)
			{
				Hits.Add(weaponName, 0);
			}

			Damage = new Dictionary<int, int>();
			foreach (int weaponName in weaponNames)
			{
				Damage.Add(weaponName, 0);
			}


			Kills = new Dictionary<int, int>();
			foreach (int weaponName in weaponNames)
			{
				Kills.Add(weaponName, 0);
			}


			// Starts empty: Hit adds a monster key on its first kill, and that first add is what
			// triggers TryToGiveBossKillAward.
			MonsterTypeKills = new Dictionary<int, int>();
		}

		/// <summary>
		/// Unlike TryToGiveAward, this queues no message and can set an award back to false.
		/// </summary>
		public void SetAward(int name, bool value)
		{
			if (!Awards.ContainsKey(name))
			{
				Awards.Add(name, false);
			}

			Awards[name] = value;
		}

		public Stats(bool iSnew, int mode, string playerName,  Color playerColor)
		{
			PlayerColor = playerColor;
			PlayerName = playerName;

			if (iSnew)
				SetupNewStats(mode);
		}

		/// <summary>
		/// Builds a freshly seeded Stats, then clears and refills each dictionary. The copy ends up
		/// with exactly the source's keys in dictionaries of its own, so later changes to either
		/// object do not affect the other.
		/// </summary>
		public Stats GetCopy()
		{
			Stats stats=new Stats(true, Mode, PlayerName,  PlayerColor);

			stats.Mode = Mode;
			stats.TotalCashSpent = TotalCashSpent;
			stats.TotalEarnings = TotalEarnings;
			stats.FriendsSaved = FriendsSaved;
			stats.BestScore = BestScore;
			stats.BestScoreAchievedDate = BestScoreAchievedDate;
			stats.BestKills = BestKills;
			// Copying the start mark lets TimeOff on the copy add time for a timer that was still
			// running.
			stats.TimeOnTime = TimeOnTime;
			stats.PlayTime = PlayTime;

			stats.Awards.Clear();

			foreach (KeyValuePair<int, bool> pair in Awards)
			{
				stats.Awards.Add(pair.Key, pair.Value);
			}

			stats.ShotsFired.Clear();
			foreach (KeyValuePair<int, int> pair in ShotsFired)
			{
				stats.ShotsFired.Add(pair.Key, pair.Value);
			}

			stats.Hits.Clear();
			foreach (KeyValuePair<int, int> pair in Hits)
			{
				stats.Hits.Add(pair.Key, pair.Value);
			}

			stats.Damage.Clear();
			foreach (KeyValuePair<int, int> pair in Damage)
			{
				stats.Damage.Add(pair.Key, pair.Value);
			}

			stats.Kills.Clear();
			foreach (KeyValuePair<int, int> pair in Kills)
			{
				stats.Kills.Add(pair.Key, pair.Value);
			}

			stats.MonsterTypeKills.Clear();
			foreach (KeyValuePair<int, int> pair in MonsterTypeKills)
			{
				stats.MonsterTypeKills.Add(pair.Key, pair.Value);
			}

			return stats;
		}

		/// <summary>
		/// The weapon id must be one of the seeded keys, since reading the indexer with a missing
		/// key throws KeyNotFoundException.
		/// </summary>
		public void ShotFired(int weaponName)
		{
			ShotsFired[weaponName] = ShotsFired[weaponName] + 1;
		}

		/// <summary>
		/// Stores whole seconds of total game time as the start mark for TimeOff.
		/// </summary>
		public void TimeOn()
		{
			TimeOnTime = (int)G.GameEngine.GameTime.TotalGameTime.TotalSeconds;
		}

		/// <summary>
		/// A mark of zero means no timer is running, so calling TimeOff twice adds nothing. For
		/// example, TimeOn at 100 s and TimeOff at 130 s adds 30 to PlayTime and clears the mark. A
		/// TimeOn made during the first second of game time also stores zero and is ignored.
		/// </summary>
		public void TimeOff()
		{
			if (TimeOnTime == 0)
				return;

			PlayTime += (int)G.GameEngine.GameTime.TotalGameTime.TotalSeconds  - TimeOnTime;

			TimeOnTime=0;
		}

		/// <summary>
		/// Kills and damage are always recorded. Hits rise only when alreadyHitTarget is false, so
		/// repeated damage to the same target counts as one hit. The weapon id must be a seeded
		/// key, as it is indexed directly.
		/// </summary>
		public void Hit(bool wasKill, int damage, int weaponName, int monster, bool alreadyHitTarget)
		{
			if (wasKill)
			{

				Kills[weaponName]++;

				// Checked on every kill, but it returns early once KILL_1 has been earned.
				CheckFirstBloodAward();

				if (!MonsterTypeKills.ContainsKey(monster))
				{
					MonsterTypeKills.Add(monster, 0);
					// Runs only the first time this monster type is killed by this player, so each
					// boss award is attempted once per Stats.
					TryToGiveBossKillAward(monster);
				}

				MonsterTypeKills[monster] = MonsterTypeKills[monster] + 1;
			}

			Damage[weaponName] = Damage[weaponName] + damage;

			if (!alreadyHitTarget)
			{
				Hits[weaponName] = Hits[weaponName] + 1;
			}
		}
		
		/// <summary>
		/// SummonerZombie gives the award to this player alone. Every other case goes through
		/// G.GameDirector to give the award to all players. Monster ids with no case give nothing.
		/// </summary>
		void TryToGiveBossKillAward(int monsterName)
		{
			switch (monsterName)
			{
				case PropSetup.EntityType.SummonerZombie:
					TryToGiveAward((int)G.AwardName.KILLED_TURKEY);
					break;
				case 96:
					G.GameDirector.TryToGiveAward_AllPlayers_ActiveStats((int)G.AwardName.KILLED_CHARACTER_YOGIBEAR_BOSS);
					break;
				case PropSetup.EntityType.BossCrocmonster:
					G.GameDirector.TryToGiveAward_AllPlayers_ActiveStats((int)G.AwardName.KILLED_MONSTER_BOSS_CHEESE_EATER);
					break;
				case 102:
					G.GameDirector.TryToGiveAward_AllPlayers_ActiveStats((int)G.AwardName.KILLED_MONSTER_BOSS_AMERICANA_SCIENTIST);
					break;
				case 94:
					G.GameDirector.TryToGiveAward_AllPlayers_ActiveStats((int)G.AwardName.KILLED_MONSTER_BOSS_AMERICANA_SPIDER);
					break;
				case PropSetup.EntityType.BossWorm:
					G.GameDirector.TryToGiveAward_AllPlayers_ActiveStats((int)G.AwardName.KILLED_ZOMBIE_WORM_BOSS);
					break;
				case PropSetup.EntityType.BossConsumer:
					G.GameDirector.TryToGiveAward_AllPlayers_ActiveStats((int)G.AwardName.KILLED_ZOMBIE_SWINGER_BOSS);
					break;
				case 93:
					G.GameDirector.TryToGiveAward_AllPlayers_ActiveStats((int)G.AwardName.KILLED_ZOMBIE_CRACKHEAD_BOSS);
					break;
			}

		}

		void CheckFirstBloodAward()
		{
			if (Awards.ContainsKey((int)G.AwardName.KILL_1) && Awards[(int)G.AwardName.KILL_1])
				return;

			TryToGiveAward((int)G.AwardName.KILL_1);
		}

		/// <summary>
		/// Each award is announced at most once per Stats. The message is queued with this player's
		/// name and color before the flag is set, and the award id is added if it was not seeded.
		/// </summary>
		public void TryToGiveAward(int awardNumber)
		{
			//don't award if already got it
			if (Awards.ContainsKey(awardNumber) && Awards[awardNumber])
				return;

			AwardMessage msg = new AwardMessage();
			msg.AwardNumber = awardNumber;
			msg.PlayerName = PlayerName;
			msg.PlayerColor = PlayerColor;
			msg.TicksToShow = G.AwardMessageDisplaTime;

			G.GameEngine.AddAwardMessage(msg);

			if (!Awards.ContainsKey(awardNumber))
				Awards.Add(awardNumber, true);
			else
				Awards[awardNumber] = true;				
		}
	}


	/// <summary>
	/// BlockScreenBelowDraw is false, so this screen draws as an overlay on whatever screen is
	/// beneath it.
	/// </summary>
	public class ScreenStatsNotAvailable : ScreenMenuBase
	{
		/// <summary>
		/// Borrows the SpriteBatch from the SHOP_AND_STATS screen. If that screen is not a
		/// ScreenShop, the cast gives null and reading the property throws.
		/// </summary>
		protected SpriteBatch SpriteBatch
		{
			get { return (G.GameEngine.GetScreen(G.GAMESCREEN.SHOP_AND_STATS) as ScreenShop).SpriteBatch; }
		}

		public ScreenStatsNotAvailable(G.GAMESCREEN Name, bool checkForNewPlayers)
			: base (Name, checkForNewPlayers)
		{
			BlockScreenBelowDraw = false;
		
			UserInput = new InputMenu(this);

			m_SpriteBatch = G.SpriteBatch;
		}

		/// <summary>
		/// Input is refreshed before its Action is read, so each frame acts on that frame's input.
		/// </summary>
		public override void Update()
		{
			base.Update();

			UserInput.Update();

			CarryOutAction(UserInput.Action, false);
		}

		public override void CarryOutAction(int action, bool confirmedAction)
		{
			switch (action)
			{
				case (int)G.MenuActions.BButton:
				case (int)G.MenuActions.AButton:
				case (int)G.MenuActions.StartButton:
				case (int)G.MenuActions.BackButton:
					// Any of the four buttons closes this screen; all other actions are ignored.
					G.GameEngine.PopGameScreen(G.GAMESCREEN.STATS_NOT_AVAILABLE);
					break;
				default:
					break;
			}
		}

		public override void Draw()
		{
			base.Draw();

			// All text, border and button drawing below happens between this Begin and the End
			// call.
			m_SpriteBatch.Begin();

			m_SpriteBatch.Draw(G.TextureSheets[(short)G.TextureSheet.AWARD_BORDER].GetTexture(),
									Utilities.CenterPosition(G.TextureSheet.AWARD_BORDER),				
									null,
									Color.White);

			// Drawn centered on x 640, the horizontal center of a 1280-wide layout, inside the
			// award border.
			G.DrawString(G.Fonts.mir_custom_60_r,
								"Unavailable as no storage\ndevice has been selected.",
								new Vector2(640.0f, 310.0f),
								Color.White, (int)G.Justification.Center);

			G.DrawString(G.Fonts.mir_custom_60_r,
						"Back",
						new Vector2(700.0f, 460.0f),
						Color.White);
			// Draws with the borrowed shop SpriteBatch rather than m_SpriteBatch, beside the
			// "Back" label at 0.35 scale.
			Utilities.DrawButton(SpriteBatch, 
				new Vector2(770.0f, 470.0f),
				0.35f,
				2);

			m_SpriteBatch.End();
		}
	}

}

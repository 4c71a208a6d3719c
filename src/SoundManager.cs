/*
 * Loads an XACT audio engine, wave bank and sound bank from Content\Sounds, and plays cues by
 * integer sound id through a fixed id-to-cue-name table. Play fetches a new cue each time and
 * caches the newest one per id, and Stop, Toggle and the fade code act on that cached cue. Cues
 * handed back to callers through the ref overload are tracked separately so StopAllSounds can stop
 * them. Two ambient slots swap tracks by queuing the old one in a fade-out list. Update must run
 * every frame: it pumps the engine, advances the tick counter used to throttle weapon sounds, and
 * steps the fades.
 */
using System;
using System.Collections.Generic;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.GamerServices;

namespace SnowSurvival
{
    public class SoundManager
    {
        /// <summary>
        /// Newest cue fetched per sound id. Each Play replaces the entry, so later calls keyed by
        /// id only reach the latest instance.
        /// </summary>
        private Dictionary<int, Cue> Cues = new Dictionary<int, Cue>(256);
        /// <summary>
        /// Cues returned to callers by Play(int, ref Cue). They stay here until StopDistraction
        /// removes them, and StopAllSounds stops every one still listed.
        /// </summary>
        private List<Cue> PropReferencedCues = new List<Cue>(16);

        private AudioEngine m_AudioEngine;
        private WaveBank m_WaveBank;
        private SoundBank m_SoundBank;
        private Cue CurrentlyPlaying;

        private Dictionary<string, AudioCategory> Categories = new Dictionary<string, AudioCategory>();

        /// <summary>
        /// Translates sound ids into sound bank cue names. Any id missing here makes the lookup
        /// throw inside Play or GetCue, where the exception is caught and nothing plays.
        /// </summary>
        private Dictionary<int, string> CueStrings = new Dictionary<int, string>();

        /// <summary>
        /// Ids that PlayCharVoice suppresses when the saved setting turns these sounds off.
        /// </summary>
        List<int> SantaSounds = new List<int>();

        /// <summary>
        /// The .xgs settings file is named after the project argument, while the wave bank and
        /// sound bank are loaded from fixed file names in the same folder. The sound bank can only
        /// resolve cues once the wave bank is loaded alongside it.
        /// </summary>
        public SoundManager(string xactProjectName)
        {
            m_AudioEngine = new AudioEngine("Content\\Sounds\\" + xactProjectName + ".xgs");
            m_WaveBank = new WaveBank(m_AudioEngine, "Content\\Sounds\\Wave Bank.xwb");
            m_SoundBank = new SoundBank(m_AudioEngine, "Content\\Sounds\\Sound Bank.xsb");

            // Each string must match a cue name in the sound bank exactly. Adding the same id
            // twice throws from Dictionary.Add and aborts construction.
            CueStrings.Add((int)G.Sound.amb_wind_1, "amb_wind_1");
            CueStrings.Add((int)G.Sound.music_all, "music_all");
            CueStrings.Add((int)G.Sound.music_blue_sizzle, "music_blue_sizzle");
            CueStrings.Add((int)G.Sound.music_darkness_is_coming, "music_darkness_is_coming");
            CueStrings.Add((int)G.Sound.music_final_count, "music_final_count");
            CueStrings.Add((int)G.Sound.music_firebrand, "music_firebrand");
            CueStrings.Add((int)G.Sound.music_ghostpcolypse, "music_ghostpcolypse");
            CueStrings.Add((int)G.Sound.music_pixel_peeker_polka, "music_pixel_peeker_polka");
            CueStrings.Add((int)G.Sound.music_rampaging_bulldozer, "music_rampaging_bulldozer");
            CueStrings.Add((int)G.Sound.music_end_credits, "music_end_credits");
            CueStrings.Add((int)G.Sound.music_rising, "music_rising");
            CueStrings.Add((int)G.Sound.music_chase, "music_chase");
            CueStrings.Add((int)G.Sound.music_ghostpocalypse_4_temptress, "music_ghostpocalypse_4_temptress");
            CueStrings.Add((int)G.Sound.music_grave_blow, "music_grave_blow");
            CueStrings.Add((int)G.Sound.music_mechanolith, "music_mechanolith");
            CueStrings.Add((int)G.Sound.music_serpentine_trek, "music_serpentine_trek");
            CueStrings.Add((int)G.Sound.music_unlight, "music_unlight");
            CueStrings.Add((int)G.Sound.music_cerebral_vortex_110BPM, "music_cerebral_vortex_110BPM");
            CueStrings.Add((int)G.Sound.music_firesong, "music_firesong");
            CueStrings.Add((int)G.Sound.music_creepy_crawlies, "music_creepy_crawlies");
            CueStrings.Add((int)G.Sound.music_biyik_Darkmatter, "music_biyik_Darkmatter");
            CueStrings.Add((int)G.Sound.efx_nuke, "efx_nuke");
            CueStrings.Add((int)G.Sound.efx_air_strike, "efx_air_strike");
            CueStrings.Add((int)G.Sound.efx_cash_register, "efx_cash_register");
            CueStrings.Add((int)G.Sound.efx_explosion_1, "efx_explosion_1");

            CueStrings.Add((int)G.Sound.efx_footstep_1, "efx_footstep_1");
            CueStrings.Add((int)G.Sound.efx_boss_walk, "efx_boss_walk");
            CueStrings.Add((int)G.Sound.efx_radio_play, "efx_radio_play");
            CueStrings.Add((int)G.Sound.efx_impact_flesh, "efx_impact_flesh");
            CueStrings.Add((int)G.Sound.efx_kick, "efx_kick");
            CueStrings.Add((int)G.Sound.efx_kick_hit, "efx_kick_hit");
            CueStrings.Add((int)G.Sound.efx_spark, "efx_spark");
            CueStrings.Add((int)G.Sound.efx_ice_break, "efx_ice_break");
            CueStrings.Add((int)G.Sound.efx_hit_club, "efx_hit_club");

            CueStrings.Add((int)G.Sound.efx_helicopter, "efx_helicopter");
            CueStrings.Add((int)G.Sound.efx_ice_breath, "efx_ice_breath");

            CueStrings.Add((int)G.Sound.m_boss_bear_running, "m_boss_bear_running");

            CueStrings.Add((int)G.Sound.loot_airstrike, "loot_airstrike");
            CueStrings.Add((int)G.Sound.loot_armour, "loot_armour");
            CueStrings.Add((int)G.Sound.loot_can, "loot_can");
            CueStrings.Add((int)G.Sound.loot_life, "loot_life");
            CueStrings.Add((int)G.Sound.loot_nade, "loot_nade");
            CueStrings.Add((int)G.Sound.loot_nuke, "loot_nuke");
            CueStrings.Add((int)G.Sound.loot_radio, "loot_radio");
            CueStrings.Add((int)G.Sound.loot_turret, "loot_turret");

            CueStrings.Add((int)G.Sound.m_chicken_spawn, "m_chicken_spawn");
            CueStrings.Add((int)G.Sound.m_chicken_hurt, "m_chicken_spawn");
            CueStrings.Add((int)G.Sound.m_chicken_death, "m_chicken_death");

            CueStrings.Add((int)G.Sound.m_rat_attack, "m_rat_attack");
            CueStrings.Add((int)G.Sound.m_rat_death, "m_rat_death");

            CueStrings.Add((int)G.Sound.m_rat_big_spawn, "m_rat_big_spawn");

            CueStrings.Add((int)G.Sound.m_rat_big_attack, "m_rat_big_attack");
            CueStrings.Add((int)G.Sound.m_rat_big_hurt, "m_rat_big_hurt");
            CueStrings.Add((int)G.Sound.m_rat_big_die, "m_rat_big_die");

            CueStrings.Add((int)G.Sound.m_skeleton_hurt, "m_skeleton_hurt");
            CueStrings.Add((int)G.Sound.m_skeleton_death, "m_skeleton_death");


            CueStrings.Add((int)G.Sound.m_zombie_death, "m_zombie_death");
            CueStrings.Add((int)G.Sound.m_zombie_hurt, "m_zombie_hurt");
            CueStrings.Add((int)G.Sound.m_zombie_spawn, "m_zombie_spawn");

            CueStrings.Add((int)G.Sound.m_zombie_runner_spawn, "m_zombie_runner_spawn");
            CueStrings.Add((int)G.Sound.m_zombie_runner_hurt, "m_zombie_runner_hurt");

            CueStrings.Add((int)G.Sound.m_boomer_spawn, "m_boomer_spawn");
            CueStrings.Add((int)G.Sound.m_boomer_die, "m_boomer_die");

            CueStrings.Add((int)G.Sound.m_spider_hurt, "m_spider_hurt");
            CueStrings.Add((int)G.Sound.m_spider_death, "m_spider_death");
            CueStrings.Add((int)G.Sound.m_spider_spawn, "m_spider_spawn");

            CueStrings.Add((int)G.Sound.m_worm_burrow, "m_worm_burrow");
            CueStrings.Add((int)G.Sound.m_worm_boss_burrow, "m_worm_boss_burrow");
            CueStrings.Add((int)G.Sound.m_worm_burst, "m_worm_burst");
            CueStrings.Add((int)G.Sound.m_worm_boss_burst, "m_worm_boss_burst");

            CueStrings.Add((int)G.Sound.m_wasp_spawn, "m_wasp_spawn");
            CueStrings.Add((int)G.Sound.m_wasp_die, "m_wasp_die");

            CueStrings.Add((int)G.Sound.m_boss_wasp_spawn, "m_boss_wasp_spawn");
            CueStrings.Add((int)G.Sound.m_boss_wasp_die, "m_boss_wasp_die");

            CueStrings.Add((int)G.Sound.m_scientist_hurt, "m_scientist_hurt");
            CueStrings.Add((int)G.Sound.m_scientist_die, "m_scientist_die");

            CueStrings.Add((int)G.Sound.m_boss_bear_spawn, "m_boss_bear_spawn");
            CueStrings.Add((int)G.Sound.m_boss_bear_hurt, "m_boss_bear_hurt");
            CueStrings.Add((int)G.Sound.m_boss_bear_die, "m_boss_bear_die");

            CueStrings.Add((int)G.Sound.m_boss_yeti_spawn, "m_boss_yeti_spawn");
            CueStrings.Add((int)G.Sound.m_boss_yeti_hurt, "m_boss_yeti_hurt");
            CueStrings.Add((int)G.Sound.m_boss_yeti_die, "m_boss_yeti_die");

            CueStrings.Add((int)G.Sound.m_boss_zombie_spawn, "m_boss_zombie_spawn");
            CueStrings.Add((int)G.Sound.m_boss_zombie_hurt, "m_boss_zombie_hurt");
            CueStrings.Add((int)G.Sound.m_boss_zombie_die, "m_boss_zombie_die");

            CueStrings.Add((int)G.Sound.m_boss_scientist2_spawn, "m_boss_scientist2_spawn");
            CueStrings.Add((int)G.Sound.m_boss_scientist2_hurt, "m_boss_scientist2_hurt");
            CueStrings.Add((int)G.Sound.m_boss_scientist2_die, "m_boss_scientist2_die");
            
            CueStrings.Add((int)G.Sound.ui_navigate, "ui_navigate");
            CueStrings.Add((int)G.Sound.ui_select_error, "ui_select_error");
            CueStrings.Add((int)G.Sound.ui_award_unlocked, "ui_award_unlocked");
            CueStrings.Add((int)G.Sound.ui_select, "ui_select");
            CueStrings.Add((int)G.Sound.ui_startgame, "ui_startgame");
            CueStrings.Add((int)G.Sound.ui_radio_message, "ui_radio_message");

            CueStrings.Add((int)G.Sound.wep_dry_click, "wep_dry_click");
            CueStrings.Add((int)G.Sound.wep_equip, "wep_equip");
            CueStrings.Add((int)G.Sound.wep_special_grenade, "wep_special_grenade");
            CueStrings.Add((int)G.Sound.wep_pistol_glock_fire, "wep_pistol_glock_fire");
            CueStrings.Add((int)G.Sound.wep_pistol_glock_reload, "wep_pistol_glock_reload");
            CueStrings.Add((int)G.Sound.wep_pistol_deagle_fire, "wep_pistol_deagle_fire");
            CueStrings.Add((int)G.Sound.wep_pistol_deagle_reload, "wep_pistol_deagle_reload");
            CueStrings.Add((int)G.Sound.wep_pistol_revolver_fire, "wep_pistol_revolver_fire");
            CueStrings.Add((int)G.Sound.wep_pistol_revolver_reload, "wep_pistol_revolver_reload");
            CueStrings.Add((int)G.Sound.wep_pistol_tec9_fire, "wep_pistol_tec9_fire");
            CueStrings.Add((int)G.Sound.wep_pistol_tec9_reload, "wep_pistol_tec9_reload");

            CueStrings.Add((int)G.Sound.wep_smg_p90_fire, "wep_smg_p90_fire");
            CueStrings.Add((int)G.Sound.wep_smg_mac10_fire, "wep_smg_mac10_fire");
            CueStrings.Add((int)G.Sound.wep_smg_mp5k_fire, "wep_smg_mp5k_fire");
            CueStrings.Add((int)G.Sound.wep_smg_reload, "wep_smg_reload");

            CueStrings.Add((int)G.Sound.wep_rifle_m4a1_fire, "wep_rifle_m4a1_fire");
            CueStrings.Add((int)G.Sound.wep_rifle_aug_fire, "wep_rifle_aug_fire");
            CueStrings.Add((int)G.Sound.wep_rifle_famas_fire, "wep_rifle_famas_fire");
            CueStrings.Add((int)G.Sound.wep_rifle_galil_fire, "wep_rifle_galil_fire");
            CueStrings.Add((int)G.Sound.wep_rifle_ak47_fire, "wep_rifle_ak47_fire");

            CueStrings.Add((int)G.Sound.wep_rifle_reload, "wep_rifle_reload");

            CueStrings.Add((int)G.Sound.wep_shotgun_remington_fire, "wep_shotgun_remington_fire");
            CueStrings.Add((int)G.Sound.wep_shotgun_tactical_fire, "wep_shotgun_tactical_fire");
            CueStrings.Add((int)G.Sound.wep_shotgun_cock, "wep_shotgun_cock");
            CueStrings.Add((int)G.Sound.wep_shotgun_reload_shell, "wep_shotgun_reload_shell");

            CueStrings.Add((int)G.Sound.wep_sniper_fire, "wep_sniper_fire"); 
            CueStrings.Add((int)G.Sound.wep_sniper_mk14_fire, "wep_sniper_mk14_fire");
            CueStrings.Add((int)G.Sound.wep_sniper_m110_fire, "wep_sniper_m110_fire");
            CueStrings.Add((int)G.Sound.wep_sniper_m40a3_fire, "wep_sniper_m40a3_fire");

            CueStrings.Add((int)G.Sound.wep_sniper_reload, "wep_sniper_reload");

            CueStrings.Add((int)G.Sound.wep_special_chainsaw_idle, "wep_special_chainsaw_idle");
            CueStrings.Add((int)G.Sound.wep_special_chainsaw_attack_begin, "wep_special_chainsaw_attack_begin");
            CueStrings.Add((int)G.Sound.wep_special_chainsaw_attack, "wep_special_chainsaw_attack");
            CueStrings.Add((int)G.Sound.wep_special_chainsaw_attack_end, "wep_special_chainsaw_attack_end");
            CueStrings.Add((int)G.Sound.wep_special_chainsaw_off, "wep_special_chainsaw_off");

            CueStrings.Add((int)G.Sound.wep_special_flame_fire, "wep_special_flame_fire");

            CueStrings.Add((int)G.Sound.wep_special_rpg_fire, "wep_special_rpg_fire");
            CueStrings.Add((int)G.Sound.wep_special_rpg_reload, "wep_special_rpg_reload");

            CueStrings.Add((int)G.Sound.wep_special_minigun_reload, "wep_special_minigun_reload");
            CueStrings.Add((int)G.Sound.wep_special_minigun_fire, "wep_special_minigun_fire");
            CueStrings.Add((int)G.Sound.wep_special_minigun_windup, "wep_special_minigun_windup");
            CueStrings.Add((int)G.Sound.wep_special_minigun_winddown, "wep_special_minigun_winddown");

            CueStrings.Add((int)G.Sound.p_hurt, "p_hurt");
            CueStrings.Add((int)G.Sound.p_hurt_female, "p_hurt_female");
            CueStrings.Add((int)G.Sound.p_die, "p_die");
            CueStrings.Add((int)G.Sound.p_die_female, "p_die_female");
            CueStrings.Add((int)G.Sound.p_revive, "p_revive");


            // These ids still go through the normal Play path. Only calls through PlayCharVoice
            // check this list.
            SantaSounds.Add((int)G.Sound.p_die);
            SantaSounds.Add((int)G.Sound.p_hurt);
            SantaSounds.Add((int)G.Sound.p_revive);

            // Runs last so the engine exists when the category volumes are pushed to it.
            SetupCatVolumes();
        }

        /// <summary>
        /// The engine update comes first, then the tick used by PlayWeaponSound, then one fade
        /// step. So each fade advances exactly once per Update call.
        /// </summary>
        public void Update()
        {
            m_AudioEngine.Update();

            TickCounter++;
            UpdateFadeOuts();
        }

        /// <summary>
        /// Returns the stored volume for a category, or -1 when that category was never set.
        /// </summary>
        public float GetCatVolume(int catName)
        {
            try
            {
                if (CatVolumes.ContainsKey(catName) == false)
                {
                    return -1;
                }

                return CatVolumes[catName];
            }
            catch
            {
                return -1;
            }
        }        
        /// <summary>
        /// Starts the Sound, Music and Voice categories at 0.5. SetCatVolume creates their entries
        /// in CatVolumes, which the up and down methods need, since those read by indexer.
        /// </summary>
        private void SetupCatVolumes()
        {
            SetCatVolume((int)G.SoundCat.Sound, 0.5f);
            SetCatVolume((int)G.SoundCat.Music, 0.5f);
            SetCatVolume((int)G.SoundCat.Voice, 0.5f);
        }
        /// <summary>
        /// Raises a category's volume, clamped at 1.0. The sign of change is ignored and a zero
        /// change returns false. For example, with 0.9 and a change of 0.25, the sum 1.15 is
        /// clamped to 1.0 and true is returned. A category already at 1.0 returns false, and so
        /// does an unknown category, because its indexer read throws into the catch.
        /// </summary>
        public bool CatVolumeUp(int category, float change)
        {
            try
            {
                if (change < 0) change *= -1;
                if (change == 0) return false;
                if (CatVolumes[category] >= 1.0f) return false;

                if (CatVolumes[category] + change >= 1.0f)
                {
                    SetCatVolume(category, 1.0f);
                }
                else
                {
                    SetCatVolume(category, CatVolumes[category] + change);
                }

                return true;
            }
            catch { return false; }
        }
        /// <summary>
        /// Mirror of CatVolumeUp, clamped at 0. For example, 0.1 lowered by 0.25 becomes 0.0 and
        /// returns true. A category already at 0 or below returns false.
        /// </summary>
        public bool CatVolumeDown(int category, float change)
        {
            try
            {
                if (change < 0.0f) change *= -1;
                if (change == 0) return false;
                if (CatVolumes[category] <= 0) return false;

                if (CatVolumes[category] - change <= 0)
                {
                    SetCatVolume(category, 0.0f);
                }
                else
                {
                    SetCatVolume(category, CatVolumes[category] - change);
                }

                return true;
            }
            catch { return false; }
        }
        /// <summary>
        /// The stored value is updated before the engine call. If the engine rejects the category,
        /// the exception is swallowed and CatVolumes still holds the new value.
        /// </summary>
        public void SetCatVolume(int category, float newVolume)
        {
            try
            {
                // Make sure we have a cat in the list....something to work with
                if (CatVolumes.ContainsKey(category) == false) CatVolumes.Add(category, newVolume);
                
                // Now set it to the new value
                CatVolumes[category] = newVolume;
                
                // The XACT category is looked up by the enum member's name, so that name must
                // match a category defined in the audio project.
                m_AudioEngine.GetCategory(((G.SoundCat)category).ToString()).SetVolume(newVolume);
            }
            catch
            {
            }
        }
        /// <summary>
        /// Pause, Resume and Stop for a category all find it by the enum name as in SetCatVolume,
        /// and ignore any failure.
        /// </summary>
        public void PauseCat(int category)
        {
            try
            {
                m_AudioEngine.GetCategory(((G.SoundCat)category).ToString()).Pause();
            }
            catch { }
        }
        public void ResumeCat(int category)
        {
            try
            {
                m_AudioEngine.GetCategory(((G.SoundCat)category).ToString()).Resume();
            }
            catch { }
        }
        public void StopCat(int category)
        {
            try
            {
                m_AudioEngine.GetCategory(((G.SoundCat)category).ToString()).Stop(AudioStopOptions.Immediate);
            }
            catch { }
        }


        /// <summary>
        /// Sound ids whose cached cue is being faded out, filled by the ambient setters and drained
        /// by UpdateFadeOuts.
        /// </summary>
        private List<int> FadeOutList = new List<int>(64);
        /// <summary>
        /// Lowers each listed cue one step. Cues that reach zero volume, or can no longer be faded,
        /// are then stopped and removed from the list.
        /// </summary>
        private void UpdateFadeOuts()
        {
            try
            {
                TEMP_StopPlayingList.Clear();

                for (int i = 0; i < FadeOutList.Count; i++)
                {
                    bool stillNeedToFade = VolDown(FadeOutList[i], FadeOutSpeed);
                    if (!stillNeedToFade) TEMP_StopPlayingList.Add(FadeOutList[i]);
                }

                // Removal is kept out of the first loop because removing from FadeOutList while
                // indexing it would skip the entry after each removed one.
                for (int i = 0; i < TEMP_StopPlayingList.Count; i++)
                {
                    Stop(TEMP_StopPlayingList[i]);
                    FadeOutList.Remove(TEMP_StopPlayingList[i]);
                }
            }
            catch { }
        }
        /// <summary>
        /// Lowers the cue's Vol variable by 0.1 per call. It returns true while volume remains, and
        /// false once the result drops below 0 or the cue or variable is unavailable. From 1.0, the
        /// clamp is reached after about ten calls. A cue without a Vol variable makes GetVariable
        /// throw, so it is stopped on the next fade step.
        /// </summary>
        private bool VolDown(int cueName, float amount)
        {
            bool stillPlaying = true;

            if (Cues.ContainsKey(cueName) == false) return false;

            float currentVol = 0f;

            try { currentVol = Cues[cueName].GetVariable("Vol"); }
            catch { return false; }

            currentVol -= 0.1f;

            if (currentVol < 0)
            {
                currentVol = 0;
                stillPlaying = false;
            }

            try
            {
                Cues[cueName].SetVariable("Vol", currentVol);
                return stillPlaying;
            }
            catch { return false; }
        }
        /// <summary>
        /// Raises the cached cue's Vol variable by 0.1 per call, up to 1. Missing cues and variable
        /// errors are ignored.
        /// </summary>
        private void VolUp(int cueName, float amount)
        {
            if (Cues.ContainsKey(cueName) == false) return;

            try
            {
                float currentVol = Cues[cueName].GetVariable("Vol");
                currentVol += 0.1f;

                if (currentVol > 1) currentVol = 1;
                Cues[cueName].SetVariable("Vol", currentVol);
            }
            catch { return; }
        }

        /// <summary>
        /// A cached cue that is still playing is left alone. A finished or stopped one is stopped
        /// and replaced through Play, and an id never played before goes straight to Play.
        /// </summary>
        public void PlayIfNotPlaying(int cueName)
        {
            try
            {
                if (Cues.ContainsKey(cueName))
                {
                    if (!Cues[cueName].IsPlaying)
                    {
                        Stop(cueName);
                        Play(cueName);
                    }
                }
                else
                {
                    Play(cueName);
                }
            }
            catch { }
        }
        /// <summary>
        /// Skips the ids in SantaSounds only when saved data exists and its SantaSoundsOn flag is
        /// false. With no saved data loaded, they play.
        /// </summary>
        public void PlayCharVoice(int cueName)
        {
            try
            {
                if (StatsManager.GenData != null && !StatsManager.GenData.SantaSoundsOn && SantaSounds.Contains(cueName)) return;
 
                Play(cueName);
            }
            catch { }
        }
        /// <summary>
        /// Fetches a fresh cue without playing or tracking it. If the id or cue name cannot be
        /// resolved, returnCue keeps whatever the caller passed in.
        /// </summary>
        public void GetCue(int cueName, ref Cue returnCue)
        {
            try
            {
                returnCue = m_SoundBank.GetCue(CueStrings[cueName]);
            }
            catch { }
        }
        /// <summary>
        /// The cue is played and also added to PropReferencedCues, so StopAllSounds can reach it.
        /// The caller should release it through StopDistraction.
        /// </summary>
        public void Play(int cueName, ref Cue returnCue)
        {
            try
            {
                returnCue = m_SoundBank.GetCue(CueStrings[cueName]);
                returnCue.Play();
                PropReferencedCues.Add(returnCue);
            }
            catch { }
        }
        /// <summary>
        /// Removes the cue from tracking before stopping it. A null cue is ignored.
        /// </summary>
        public void StopDistraction(Cue cue)
        {
            if (cue == null) return;

            PropReferencedCues.Remove(cue);
            try { if (cue.IsPlaying) cue.Stop(AudioStopOptions.Immediate); }
            catch { }
        }
        /// <summary>
        /// Next(1, 101) yields 1 to 100, so the sound plays when the roll is at most
        /// probabilityToPlay. With 30, rolls 1 to 30 play, a 30 percent chance. A value of 100
        /// always plays, and 0 or less never does.
        /// </summary>
        public void Play(int cueName, int probabilityToPlay)
        {
            if (G.GameEngine.RandomNumber.Next(1, 101) > probabilityToPlay) return;

            Play(cueName);
        }
        /// <summary>
        /// Always fetches a new cue from the sound bank, so repeated calls can overlap. The
        /// replaced cue keeps playing, but only the newest one is reachable through Cues.
        /// </summary>
        public void Play(int cueName)
        {
            Cue previous = null;
            try
            {
                if (Cues.ContainsKey(cueName) == false)
                {
                    // If the id is missing from CueStrings, the lookup throws before Add runs. The
                    // Play step below then throws on the missing key and is silently caught.
                    Cues.Add(cueName, m_SoundBank.GetCue(CueStrings[cueName]));
                }
                else
                {
                    previous = Cues[cueName];
                    Cues[cueName] = m_SoundBank.GetCue(CueStrings[cueName]);
                }
            }
            catch
            {
            }

            try
            {
                Cues[cueName].Play();
            }
            catch (InstancePlayLimitException)
            {
                // The previous instance of this sound is stopped to make room, and the fresh cue
                // is tried once more; if the limit still holds, the sound is not played.
                if (previous != null) previous.Stop(AudioStopOptions.Immediate);
                try { Cues[cueName].Play(); }
                catch { }
            }
            catch
            {
            }
        }
        /// <summary>
        /// Clears both ambient slots so the next SetAmbient call starts its cue instead of
        /// returning early. It then stops the cached cue of every known id and every tracked caller
        /// cue.
        /// </summary>
        public void StopAllSounds()
        {
            CurrentAmbient_Base = -1;
            CurrentAmbient_Additional = -1;

            foreach (int cueName in CueStrings.Keys)
            {
                Stop(cueName);
            }

            for (int i = 0; i < PropReferencedCues.Count; i++)
            {
                try
                {
                    if (PropReferencedCues[i] == null) continue;
                    if (PropReferencedCues[i].IsPlaying) PropReferencedCues[i].Stop(AudioStopOptions.Immediate); 
                }
                catch {}                
            }
        }

        /// <summary>
        /// Sound ids currently assigned to each ambient slot. -1 means the slot is empty.
        /// </summary>
        private int CurrentAmbient_Base = -1;
        private int CurrentAmbient_Additional = -1;

        /// <summary>
        /// An id of -1 is ignored. -2 stops the current track at once but keeps it recorded, and
        /// the same id again does nothing. Otherwise the old track is queued to fade and the new
        /// one starts. For example, with 5 playing, calling with 7 queues 5 for fading, starts 7
        /// and records 7.
        /// </summary>
        public void SetAmbient_Base(int cueName)
        {
            if (cueName == -1) return;
            if (cueName == -2)
            {
                Stop(CurrentAmbient_Base);
                return;
            }

            if (CurrentAmbient_Base == cueName)
            {
                return;
            }

            // The Contains check keeps a track from being queued twice, which would make it fade
            // two steps per Update.
            if (CurrentAmbient_Base != -1 && !FadeOutList.Contains(CurrentAmbient_Base))
            {
                FadeOutList.Add(CurrentAmbient_Base);
            }

            PlayIfNotPlaying(cueName);
            CurrentAmbient_Base = cueName;
        }
        /// <summary>
        /// Works the same way as SetAmbient_Base, but on the second, independent ambient slot.
        /// </summary>
        public void SetAmbient_Additional(int cueName)
        {
            if (cueName == -1) return;
            if (cueName == -2)
            {
                Stop(CurrentAmbient_Additional);
                return;
            }

            if (CurrentAmbient_Additional == cueName)
            {
                return;
            }

            if (CurrentAmbient_Additional != -1 && !FadeOutList.Contains(CurrentAmbient_Additional))
            {
                FadeOutList.Add(CurrentAmbient_Additional);
            }

            PlayIfNotPlaying(cueName);
            CurrentAmbient_Additional = cueName;
        }
        /// <summary>
        /// A paused cue resumes and a playing cue pauses. A finished or never-played one starts
        /// fresh through Play.
        /// </summary>
        public void Toggle(int cueName)
        {
            try
            {
                if (Cues.ContainsKey(cueName))
                {
                    if (Cues[cueName].IsPaused)
                    {
                        Cues[cueName].Resume();
                    }
                    else if (Cues[cueName].IsPlaying)
                    {
                        Cues[cueName].Pause();
                    }
                    else
                    {
                        Play(cueName);
                    }
                }
                else
                {
                    Play(cueName);
                }
            }
            catch
            {

            }
        }
        /// <summary>
        /// Stops only the cached cue for the id, and only if it is playing. Unknown ids are
        /// ignored.
        /// </summary>
        public void Stop(int cueName)
        {
            try
            {
                if (Cues.ContainsKey(cueName))
                {
                    if (Cues[cueName].IsPlaying)
                    {
                        Cues[cueName].Stop(AudioStopOptions.Immediate);
                    }
                }
            }
            catch { }
        }
        /// <summary>
        /// Tick at which each weapon sound last played, used to throttle rapid repeats.
        /// </summary>
        private Dictionary<int, int> WeaponSoundsLastPlayed = new Dictionary<int, int>();
        /// <summary>
        /// Also resets TickCounter to 0. Since new ids start at tick 0, each weapon sound stays
        /// silent until the counter reaches 4.
        /// </summary>
        public void ResetWeaponSounds()
        {
            WeaponSoundsLastPlayed = new Dictionary<int, int>();
            TickCounter = 0;
        }
        /// <summary>
        /// Scratch list reused by UpdateFadeOuts and cleared at the start of each call.
        /// </summary>
        private List<int> TEMP_StopPlayingList = new List<int>(64);
        /// <summary>
        /// Plays a weapon sound at most once per four Update ticks per id. Calls inside the window
        /// are dropped, not queued.
        /// </summary>
        public void PlayWeaponSound(int soundName)
        {
            if (!WeaponSoundsLastPlayed.ContainsKey(soundName))
            {
                WeaponSoundsLastPlayed.Add(soundName, 0);
            }

            // For example, after playing at tick 10, a call at tick 13 is dropped because 14 > 13,
            // while a call at tick 14 plays, because 14 > 14 is false.
            if (WeaponSoundsLastPlayed[soundName] + 4 > TickCounter) return;

            WeaponSoundsLastPlayed[soundName] = TickCounter;
            Play(soundName);
        }

        /// <summary>
        /// Incremented once per Update, and reset only by ResetWeaponSounds.
        /// </summary>
        private int TickCounter;

        private float FadeOutSpeed = 0.002f;
        /// <summary>
        /// Stored volume per category id. Entries are created only by SetCatVolume.
        /// </summary>
        private Dictionary<int, float> CatVolumes = new Dictionary<int, float>();
    }
}

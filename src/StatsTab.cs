/*
 * Builds and animates a panel of one player's game statistics. The constructor picks a tab layout,
 * and Setup fills the row list and a dictionary of displayed figures keyed by STAT_NAMES. The
 * caller then alternates Update and Draw. Update works out each stat's target from StatsManager
 * and moves the shown figure toward it by a fixed step per call, so numbers count up over
 * successive frames, and AnimationIsComplete reports when the rows have caught up. Draw formats
 * each figure by stat kind, with awards drawn as icons; ResetStatDisplayFigures zeroes the figures
 * so the count-up plays again.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

namespace SnowSurvival
{
    public class StatsTab
    {
        /// <summary>
        /// The stats a tab shows, in the order of the map-end tab.
        /// </summary>
        protected enum STAT_NAMES
        {
            /// <summary>
            /// The int values of these members key DisplayStatFigures and fill each row's StatName,
            /// which is why DrawStat and UpdateDisplayedStatFigures switch on the casts.
            /// </summary>
            CASH_EARNED,
            KILLS,
            DAMAGE,
            ACCURACY,
            RESCUES,
            TIME,
            AWARDS
        }

        /// <summary>
        /// Drawn right-justified by DrawTitle; Setup sets it only for tab numbers 0 and 1.
        /// </summary>
        protected string Title;
        protected SpriteBatch SpriteBatch
        {
            // The screen is looked up again on every access; the `as` cast yields null if that
            // screen is not a ScreenShop, and reading SpriteBatch from null would then throw.
            get {
                return (G.GameEngine.GetScreen(G.GAMESCREEN.SHOP_AND_STATS) as ScreenShop).SpriteBatch;
            } 
        }
        public void ResetStatDisplayFigures()
        {
            // Keys are copied into a list first because writing through the indexer while
            // enumerating Keys can invalidate the enumerator.
            List<int> StatNames = new List<int>();
            foreach (var stat in DisplayStatFigures.Keys)
                StatNames.Add(stat);
            foreach (var key in StatNames)
            {
                DisplayStatFigures[key] = 0;
            }
            // The count-up counts as unfinished until the next UpdateDisplayedStatFigures call
            // finds every figure at its target.
            AnimationIsComplete = false;
        }
        public bool AnimationIsComplete { get; private set; }
        /// <summary>
        /// Rows drawn by Draw in list order; empty for any tab number other than 0.
        /// </summary>
        protected List<StatDisplay> Stats = new List<StatDisplay>();
        /// <summary>
        /// The figure currently shown for each stat, moving toward its target. It is a float so
        /// that small steps such as 0.06 can add up. Accuracy holds a 0–1 ratio and Time holds
        /// seconds.
        /// </summary>
        protected Dictionary<int, float> DisplayStatFigures = new Dictionary<int, float>();
        public StatsTab(int tabNumber)
        {
            AnimationIsComplete = false;
            Setup(tabNumber);
        }

        protected void Setup(int tabNumber)
        {
            // Dictionary.Add throws on a key that is already present, and Setup runs only from the
            // constructor here, so each stat key is added once.
            Stats = new List<StatDisplay>();
            switch (tabNumber)
            {
                case 0:
                    Title = "Level Stats ";
                    // Rows start at y 46 and step down 28 pixels, giving y 46, 74, 102, 130, 158,
                    // 186 and 214 for the seven rows. Figures are drawn right-justified, so their
                    // right edge sits at x 38 + 444 = 482, relative to the panel.
                    Vector2 statDisplayPosition = new Vector2(38, 46);
                    Vector2 positionOffset = new Vector2(0, 28);
                    Vector2 figureOffset = new Vector2(444, 0);

                    // Each stat gets its dictionary entry beside its row, because DrawStat reads
                    // DisplayStatFigures[stat.StatName] for every row it draws.
                    DisplayStatFigures.Add((int)STAT_NAMES.CASH_EARNED, 0);
                    Stats.Add(new StatDisplay() { DisplayString = "Cash Earned", StringPosition = statDisplayPosition, 
                        StatName = (int)STAT_NAMES.CASH_EARNED, StatPosition = statDisplayPosition + figureOffset });
                    statDisplayPosition += positionOffset;

                    DisplayStatFigures.Add((int)STAT_NAMES.KILLS, 0);
                    Stats.Add(new StatDisplay()
                    {
                        DisplayString = "Kills",
                        StringPosition = statDisplayPosition,
                        StatName = (int)STAT_NAMES.KILLS,
                        StatPosition = statDisplayPosition + figureOffset
                    });
                    statDisplayPosition += positionOffset;

                    DisplayStatFigures.Add((int)STAT_NAMES.DAMAGE, 0);
                    Stats.Add(new StatDisplay()
                    {
                        DisplayString = "Damage",
                        StringPosition = statDisplayPosition,
                        StatName = (int)STAT_NAMES.DAMAGE,
                        StatPosition = statDisplayPosition + figureOffset
                    });
                    statDisplayPosition += positionOffset;

                    DisplayStatFigures.Add((int)STAT_NAMES.ACCURACY, 0);
                    Stats.Add(new StatDisplay()
                    {
                        DisplayString = "Accuracy",
                        StringPosition = statDisplayPosition,
                        StatName = (int)STAT_NAMES.ACCURACY,
                        StatPosition = statDisplayPosition + figureOffset
                    });
                    statDisplayPosition += positionOffset;

                    DisplayStatFigures.Add((int)STAT_NAMES.RESCUES, 0);
                    Stats.Add(new StatDisplay()
                    {
                        DisplayString = "Rescues",
                        StringPosition = statDisplayPosition,
                        StatName = (int)STAT_NAMES.RESCUES,
                        StatPosition = statDisplayPosition + figureOffset
                    });
                    statDisplayPosition += positionOffset;

                    DisplayStatFigures.Add((int)STAT_NAMES.TIME, 0);
                    Stats.Add(new StatDisplay()
                    {
                        DisplayString = "Time",
                        StringPosition = statDisplayPosition,
                        StatName = (int)STAT_NAMES.TIME,
                        StatPosition = statDisplayPosition + figureOffset
                    });
                    statDisplayPosition += positionOffset;

                    DisplayStatFigures.Add((int)STAT_NAMES.AWARDS, 0);
                    Stats.Add(new StatDisplay()
                    {
                        DisplayString = "Awards",
                        StringPosition = statDisplayPosition,
                        StatName = (int)STAT_NAMES.AWARDS,
                        StatPosition = statDisplayPosition + figureOffset
                    });
                    break;

                case 1:
                    // This tab has a title but no rows, so Draw shows only the title and the
                    // continue prompt.
                    Title = "Game Stats";
                    break;
                default:
                    break;

            }
        }

        public virtual void Draw(Vector2 screenPosition, GamePlayer player)
        {
            DrawTitle(screenPosition, player);
            for (int i = 0; i < Stats.Count; i++)
            {
                DrawStat(screenPosition, player, Stats[i]);
            }
            // The prompt is virtual so the map-end tab can relabel it.
            DrawContinue(screenPosition);
        }
        protected virtual void DrawContinue(Vector2 screenPosition)
        {
            // The text is left-justified at x 369 and the button icon is placed at x 482, in line
            // with the right edge of the figure column.
            Vector2 stringPosition = screenPosition + new Vector2(369, 251);
            G.DrawString(G.Fonts.mir_custom_60_r, "Continue", stringPosition, Color.White, (int)G.Justification.Left);
            stringPosition = screenPosition + new Vector2(482, 261);
            Utilities.DrawButton(SpriteBatch, stringPosition, .35f, 0);
        }
        protected void DrawTitle(Vector2 screenPosition, GamePlayer player)
        {
            // Right-justified at x 486, so the title ends near the right edge of the figure
            // column.
            G.DrawString(G.Fonts.mir_custom_60_r, Title, screenPosition + new Vector2(486, 12), Color.White, (int)G.Justification.Right);
        }
        protected void DrawStat(Vector2 screenPosition, GamePlayer player, StatDisplay stat)
        {

            // Any exception in this row, such as a missing dictionary key or player entry, is
            // swallowed. The label has already been drawn by then, so the row may show a label
            // with no figure.
            try
            {
                G.DrawString(G.Fonts.mir_custom_50_r, stat.DisplayString, screenPosition + stat.StringPosition, Color.White);
                string figure = "";

                switch (stat.StatName)
                {
                    case (int)STAT_NAMES.CASH_EARNED:
                        // The cast truncates the animating float, so 1234.9 shows as "$1,234"
                        // (assuming NumberAddComma groups thousands with commas).
                        figure = "$" + Utilities.NumberAddComma((int)DisplayStatFigures[stat.StatName]);
                        break;
                    case (int)STAT_NAMES.KILLS:
                        figure = Utilities.NumberAddComma((int)DisplayStatFigures[stat.StatName]);
                        break;
                    case (int)STAT_NAMES.DAMAGE:
                        figure = Utilities.NumberAddComma((int)DisplayStatFigures[stat.StatName]);
                        break;
                    case (int)STAT_NAMES.ACCURACY:
                        // The stored ratio is scaled to a whole percent by truncation: 0.876
                        // becomes 87.6, then 87, shown as "87%".
                        float accuracy = DisplayStatFigures[stat.StatName];
                        accuracy *= 100;
                        accuracy = (int)accuracy;
                        int accuracy_INT = (int)accuracy;
                        figure = accuracy_INT.ToString() + "%";
                        break;
                    case (int)STAT_NAMES.RESCUES:
                        // Rescues are shown only when more than one player is active; with a
                        // single player the row reads "N/A".
                        if (G.SignInManager.ActivePlayersPlayingCount > 1)
                        {
                            figure = ((int)DisplayStatFigures[stat.StatName]).ToString();
                        }
                        else
                        {
                            figure = "N/A";
                        }
                        break;
                    case (int)STAT_NAMES.TIME:
                        // Whole seconds are split into m:ss with the seconds zero-padded: 125
                        // gives 125 % 60 = 5 and 125 / 60 = 2, shown as "2:05".
                        int seconds = (int)DisplayStatFigures[stat.StatName];
                        int timeRemainingSeconds = seconds % 60;
                        int timeRemainingMinutes = seconds / 60;
                        string seconds_string = timeRemainingSeconds.ToString();
                        if (timeRemainingSeconds < 10)
                        {
                            seconds_string = "0" + seconds_string;
                        }
                        figure = timeRemainingMinutes.ToString() + ":" + seconds_string;
                        break;
                    case (int)STAT_NAMES.AWARDS:
                        // Collects award keys that are earned in ActiveStats but were not already
                        // earned at the previous round's end, so only awards new this round are
                        // listed.
                        List<int> awards = new List<int>();
                        try
                        {
                            foreach (var award in StatsManager.Players[player.XboxName].ActiveStats.Awards)
                            {
                                if (award.Value)
                                {
                                    if (!(StatsManager.Players[player.XboxName].PreviousRoundEndStats.Awards.ContainsKey(award.Key) && StatsManager.Players[player.XboxName].PreviousRoundEndStats.Awards[award.Key]))
                                    {
                                        awards.Add(award.Key);
                                    }
                                }
                            }
                            // When the player has no Prop, or the summary screen is on top, awards
                            // earned in survival mode since the game started are added too. Keys
                            // already collected are skipped so nothing is drawn twice.
                            if (player.Prop == null || G.GameEngine.GetTopScreen() == (int)G.GAMESCREEN.SUMMARY)
                            {
                                if (StatsManager.Players[player.XboxName].GameStartStats != null)
                                {
                                    foreach (var award in StatsManager.Players[player.XboxName].Mode[(int)G.GAMEMODE.SURVIVAL].Awards)
                                    {
                                        if (award.Value)
                                        {
                                            if (!(StatsManager.Players[player.XboxName].GameStartStats.Awards.ContainsKey(award.Key) && StatsManager.Players[player.XboxName].GameStartStats.Awards[award.Key]))
                                            {
                                                if (!awards.Contains(award.Key))
                                                    awards.Add(award.Key);
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        catch { }
                        
                        if (awards.Count > 0)
                        {
                            // Icons run leftward from just left of the figure column, 32 pixels
                            // apart. With more than 10 awards the step halves to 16 pixels, and at
                            // most 20 icons are drawn.
                            Vector2 positionOffset = new Vector2(-32, 0);
                            if (awards.Count > 10)
                            {
                                positionOffset = new Vector2(-16, 0);
                            }
                            Vector2 initial = screenPosition + stat.StatPosition + new Vector2(-16, 8);
                            for (int i=0; i < awards.Count && i < 20; i++)
                            {
                                Utilities.DrawAward(SpriteBatch, initial, .5f, awards[i], true);
                                initial += positionOffset;
                            }
                            // Returning here skips the text figure, so a row with awards shows
                            // only icons.
                            return;
                        }
                        else
                        {
                            figure = "-";
                        }

                        break;
                }
                // Right-justified so figures of different widths line up at the column's right
                // edge.
                G.DrawString(G.Fonts.mir_custom_50_r, figure, screenPosition + stat.StatPosition, Color.White, (int)G.Justification.Right);
            }
            catch
            {
            }
        }

        /// <summary>
        /// These helpers resolve a sign-in slot or player to its StatsManager entry by XboxName.
        /// The int overloads let Update work from a player number alone.
        /// </summary>
        protected GamePlayer GetPlayer(int playerNumber)
        {
            return G.SignInManager.Players[playerNumber];
        }
        protected string GetPlayerXboxName(int playerNumber)
        {
            return G.SignInManager.Players[playerNumber].XboxName;
        }
        protected Stats GetActiveStats(GamePlayer player)
        {
            return StatsManager.Players[player.XboxName].ActiveStats;
        }
        protected Stats GetActiveStats(int playerNumber)
        {
            return StatsManager.Players[G.SignInManager.Players[playerNumber].XboxName].ActiveStats;
        }
        protected Stats GetPreviousRoundStats(GamePlayer player)
        {
            return StatsManager.Players[player.XboxName].PreviousRoundEndStats;
        }
        protected Stats GetPreviousRoundStats(int playerNumber)
        {
            return StatsManager.Players[G.SignInManager.Players[playerNumber].XboxName].PreviousRoundEndStats;
        }
        /// <summary>
        /// Per-round mode: targets are this round's gains, meaning active totals minus the totals
        /// at the previous round's end.
        /// </summary>
        public virtual void Update(int playerNumber)
        {
            UpdateDisplayedStatFigures(playerNumber, false, false);
        }

        /// <summary>
        /// For each stat it computes a target and a step size. It then either jumps straight to the
        /// target or advances the shown figure by one step. Steps are counted per call, not per
        /// elapsed time, so the count-up speed follows how often this is called. When isMapEnd is
        /// set, targets are whole-game active totals instead of round gains.
        /// </summary>
        public void UpdateDisplayedStatFigures(int playerNumber, bool isMapEnd, bool completeAnimationImediate)
        {
            List<int> StatNames = new List<int>();

            foreach (var stat in DisplayStatFigures.Keys)
                StatNames.Add(stat);

            float previousValue = 0;
            float currentValue = 0;
            float incrementSpeed = 0; 
            
            // Starts true and is cleared by any stat that is still below its target after this
            // call.
            AnimationIsComplete = true;

            float currentDisplayFigure = 0;
            float difference = 0;
            float shotsFired;
            float hits;
            float ratio;
            foreach (var key in StatNames)
            {
                currentDisplayFigure = DisplayStatFigures[key];
                switch (key)
                {
                    // The step is 0.5% of the kill gain, clamped to 0.06–10 per call. For example,
                    // a gain of 50 gives 0.25, so it takes 200 calls; a gain of 3 gives 0.015,
                    // raised to 0.06, so it takes 50 calls.
                    case (int)STAT_NAMES.KILLS:
                        previousValue = GetPreviousRoundStats(playerNumber).TotalKills();
                        currentValue = GetActiveStats(playerNumber).TotalKills();
                        difference = currentValue - previousValue;
                        if (isMapEnd) difference = currentValue;
                        incrementSpeed = difference * .005f;
                        if (incrementSpeed > 10) incrementSpeed = 10;
                        else if (incrementSpeed < .06f) incrementSpeed = .06f;
                        break;
                    // The step is 1% of the cash gain, clamped to 1–10000, so a gain of 5000 steps
                    // by 50 and finishes in 100 calls.
                    case (int)STAT_NAMES.CASH_EARNED:
                        previousValue = GetPreviousRoundStats(playerNumber).TotalEarnings;
                        currentValue = GetActiveStats(playerNumber).TotalEarnings;
                        difference = currentValue - previousValue;
                        if (isMapEnd) difference = currentValue;
                        incrementSpeed = difference * .010f;
                        if (incrementSpeed > 10000) incrementSpeed = 10000;
                        else if (incrementSpeed < 1) incrementSpeed = 1;
                        break;
                    // The step is 2% of the damage gain, clamped to 0.5–500, so mid-range gains
                    // finish in about 50 calls.
                    case (int)STAT_NAMES.DAMAGE:
                        previousValue = GetPreviousRoundStats(playerNumber).TotalDamage();
                        currentValue = GetActiveStats(playerNumber).TotalDamage();
                        difference = currentValue - previousValue;
                        if (isMapEnd) difference = currentValue;
                        incrementSpeed = difference * .020f;
                        if (incrementSpeed > 500) incrementSpeed = 500;
                        else if (incrementSpeed < .5f) incrementSpeed = .5f;
                        break;
                    case (int)STAT_NAMES.ACCURACY:
                        // Accuracy is hits over shots fired within the same span (this round, or
                        // the whole game at map end), rather than a difference of two stored
                        // ratios.
                        shotsFired = GetActiveStats(playerNumber).TotalShotsFired() - GetPreviousRoundStats(playerNumber).TotalShotsFired();
                        hits = GetActiveStats(playerNumber).TotalHits() - GetPreviousRoundStats(playerNumber).TotalHits();
                        if (isMapEnd)
                        {
                            shotsFired = GetActiveStats(playerNumber).TotalShotsFired();
                            hits = GetActiveStats(playerNumber).TotalHits();
                        }
                        ratio = 0;
                        // With no hits the ratio stays 0, which also avoids dividing when no shots
                        // were fired. The ratio is capped at 1, so it shows at most 100%.
                        if (hits > 0)
                        {
                            ratio = hits / shotsFired;
                        }
                        if (ratio > 1) ratio = 1;
                        difference = ratio;
                        // A fixed step of 0.01 takes up to 100 calls to reach 100%.
                        incrementSpeed = .01f;
                        break;
                    case (int)STAT_NAMES.RESCUES:
                        previousValue = GetPreviousRoundStats(playerNumber).FriendsSaved;
                        currentValue = GetActiveStats(playerNumber).FriendsSaved;
                        difference = currentValue - previousValue;
                        if (isMapEnd) difference = currentValue;
                        // A fixed step of 0.05 means each rescue takes 20 calls to count up.
                        incrementSpeed = .05f;
                        break;
                    case (int)STAT_NAMES.TIME:
                        previousValue = GetPreviousRoundStats(playerNumber).PlayTime;
                        currentValue = GetActiveStats(playerNumber).PlayTime;
                        difference = currentValue - previousValue;
                        if (isMapEnd) difference = currentValue;
                        // Time advances 15 seconds per call at map end and 10 otherwise. For
                        // example, a 300-second round takes 30 calls.
                        if (isMapEnd) 
                            incrementSpeed = 15;
                        else
                            incrementSpeed = 10;
                        break;
                }

                if (completeAnimationImediate)
                {
                    // Jumps straight to the target, skipping the count-up.
                    DisplayStatFigures[key] = difference;
                    AnimationIsComplete = true;
                }
                else
                {
                    // The step is added once per call, so the figure can pass the target on the
                    // last step.
                    if (currentDisplayFigure < difference)
                    {
                        currentDisplayFigure += incrementSpeed;
                        AnimationIsComplete = false;
                    }


                    // Corrects that overshoot, and also snaps down at once any figure that is
                    // already above a lower target.
                    if (currentDisplayFigure > difference)
                    {
                        currentDisplayFigure = difference;
                    }

                    DisplayStatFigures[key] = currentDisplayFigure;
                }
            }
        }
    }
}

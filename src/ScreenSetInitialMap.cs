namespace SnowSurvival
{
    /// <summary>
    /// Registered with the engine under SET_INITIAL_MAP but never pushed; it has no options to
    /// show.
    /// </summary>
    public class ScreenSetInitialMap : ScreenMenuBase
    {
        public ScreenSetInitialMap(G.GAMESCREEN Name, bool checkForNewPlayers)
            : base(Name, checkForNewPlayers)
        {
        }
    }
}

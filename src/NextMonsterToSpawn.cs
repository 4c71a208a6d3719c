namespace SnowSurvival
{
    // Represents the type of monster, amount of cash, and possible
    // item category name for the next monster to be spawned.
    public struct NextMonsterToSpawn
    {
        /// <summary>
        /// Monster type number for the next spawn, as a plain integer.
        /// </summary>
        public int Name;
        public int CashLoot;
        public int SpecialLootCat;
    }
}

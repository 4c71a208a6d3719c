namespace SnowSurvival
{
    /// <summary>
    /// BaseProp.ArrayIndex values: the map's prop collection a prop is kept in.
    /// </summary>
    public enum BasePropArrayIndexes
    {
        Index_Zero = 0,
        Index_Three = 3
    }
}

namespace SnowSurvival
{
    /// <summary>
    /// BaseProp.DrawOrder layers (0 to 21) of the props that set them outside PropSetup: the air
    /// strike's plane over the ground effects, fire on top.
    /// </summary>
    public enum DRAWORDER
    {
        DECAL_HIGH = 20,
        FIRE = 21
    }
}

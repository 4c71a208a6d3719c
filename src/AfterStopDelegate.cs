/*
 * Declares a parameterless callback delegate type that returns nothing.
 */
namespace SnowSurvival
{
    public delegate void AfterStopDelegate();
}

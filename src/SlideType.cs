namespace SnowSurvival
{
    // The type of the slide which dictates what action is taken during Drawing and Updating.
    enum SlideType
    {
        // Standard image based slide.
        image,
        // Just draws a black background screen; no image used
        blackScreen,
        // Just draws a white background screen; no image used
        whiteScreen
    }
}

namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Define the banner position within the screen.
    /// </summary>
    public enum AdPosition
    {
        /// <summary>
        /// Default position for a banner.
        /// </summary>
        Top,

        /// <summary>
        /// Position for a smart banner at the bottom of the screen.
        /// </summary>
        Bottom,

        /// <summary>
        /// Position for a smart banner at the top left of the screen.
        /// </summary>
        TopLeft,

        /// <summary>
        /// Position for a smart banner at the top right of the screen.
        /// </summary>
        TopRight,

        /// <summary>
        /// Position for a smart banner at the bottom left of the screen.
        /// </summary>
        BottomLeft,

        /// <summary>
        /// Position for a smart banner at the bottom right of the screen.
        /// </summary>
        BottomRight
    };
}

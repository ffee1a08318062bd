namespace GoogleMobileAds.Api
{
    /// <summary>
    /// The position of a banner on the screen.
    /// </summary>
    public enum AdPosition
    {
        /// <summary>
        /// Explicit values keep each position's number fixed if the members are reordered.
        /// </summary>
        Top = 0,
        Bottom = 1,
    }
}

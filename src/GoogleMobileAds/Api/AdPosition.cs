namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Represent desired ad banner positionings. Use this enum to position an ad banner using 
    /// the high level position methods provided by the API.
    /// </summary>
    public enum AdPosition
    {
        /// <summary>
        /// Places a publisher's ad banner in the top middle area of the screen.
        /// </summary>
        Top = 0,

        /// <summary>
        /// Places a publisher's ad banner in the bottom middle area of the screen.
        /// </summary>
        Bottom = 1
    }
}

namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Specifies gender. Used by AdRequest to return better targetted ad results.
    /// </summary>
    public enum Gender
    {
        /// <summary>
        /// Gender is unknown.
        /// </summary>
        Unknown = 0,

        /// <summary>
        /// Gender is male.
        /// </summary>
        Male = 1,

        /// <summary>
        /// Gender is female.
        /// </summary>
        Female = 2
    }
}

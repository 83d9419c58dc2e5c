namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Targeting for one ad load, made with AdRequest.Builder.
    /// </summary>
    public class AdRequest
    {
        public class Builder
        {
            public AdRequest Build()
            {
                return new AdRequest();
            }
        }
    }
}

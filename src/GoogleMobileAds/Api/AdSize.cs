namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Size of a banner ad, passed to CreateBannerView.
    /// </summary>
    public class AdSize
    {
    }
}

/// <summary>
/// Valid view sizes for the Tapjoy views, such as offer walls, video ads and full screen ads.
/// </summary>
public enum TapjoyViewType
{
	/// <summary>
	/// This is the Offer Wall.
	/// </summary>
	OFFERWALL,
	/// <summary>
	/// This is a full screen interstitial ad.
	/// </summary>
	FULL_SCREEN_AD,
	/// <summary>
	/// The is the video ad.
	/// </summary>
	VIDEO_AD
}

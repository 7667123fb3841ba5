// Stand-in for the ad SDK's types: the project names them but calls none of their members.
namespace GoogleMobileAds.Api
{
	public class AdSize {
	}

	public class AdRequest {
	}
}

// Stand-in for AdRequest of the Google Mobile Ads plug-in, an ad service that no registry serves.
// The ad client interfaces name it; nothing in the game calls a member of it.
namespace GoogleMobileAds.Api {
	public class AdRequest {
	}
}

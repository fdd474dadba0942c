// Stand-in for AdSize of the Google Mobile Ads plug-in, an ad service that no registry serves.
// The banner client interface names it; nothing in the game calls a member of it.
namespace GoogleMobileAds.Api {
	public class AdSize {
	}
}

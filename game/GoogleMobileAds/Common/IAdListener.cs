/*
 * Callbacks for the stages of an ad's life; only the load failure passes data, a message string.
 */
using GoogleMobileAds.Api;

namespace GoogleMobileAds.Common {
    internal interface IAdListener {    

        void FireAdLoaded();

        void FireAdFailedToLoad(string message);

        void FireAdOpened();

        void FireAdClosing();

        void FireAdClosed();
        
        void FireAdLeftApplication();
    }
}

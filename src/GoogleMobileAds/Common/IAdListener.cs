/*
 * Callbacks an ad client fires when an ad loads, fails to load with a message, opens, is closing
 * or closed, or sends the user out of the app.
 */
namespace GoogleMobileAds.Common
{
    internal interface IAdListener
    {
        void FireAdLoaded();

        void FireAdFailedToLoad(string message);

        void FireAdOpened();

        void FireAdClosing();

        void FireAdClosed();

        void FireAdLeftApplication();
    }
}

/*
 * Callback delegates for ad request and result events; request responses report only whether
 * offers are available, while errors, results and close reasons arrive as strings.
 */
namespace SponsorPay
{
    public delegate void BrandEngageRequestErrorReceivedHandler (string message);

    public delegate void BrandEngageRequestResponseReceivedHandler (bool offersAvailable);

    public delegate void BrandEngageResultHandler (string message);

    public delegate void InterstitialRequestErrorReceivedHandler (string message);

    public delegate void InterstitialRequestResponseReceivedHandler (bool offersAvailable);

    public delegate void InterstitialStatusCloseHandler (string closeReason);

    public delegate void InterstitialStatusErrorHandler (string message);

    public delegate void OfferWallResultHandler (string message);
}

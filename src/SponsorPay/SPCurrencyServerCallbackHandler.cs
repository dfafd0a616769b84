/*
 * Callback shapes for currency responses: a response object, a coin delta with a transaction ID,
 * or an error.
 */
namespace SponsorPay
{
    public delegate void SuccessfulCurrencyResponseReceivedHandler (SuccessfulCurrencyResponse response);

    public delegate void DeltaOfCoinsResponseReceivedHandler (double deltaOfCoins, string transactionId);

    public delegate void ErrorHandler (RequestError error);
}

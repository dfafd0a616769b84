// Stand-in for the missing part of the Fyber (SponsorPay) Unity plug-in: SponsorPayPlugin,
// SponsorPayPluginMonoBehaviour, SuccessfulCurrencyResponse and RequestError (the rest of the
// plug-in is in src/SponsorPay). There is no ad service here: every video request answers, on the
// next frame, that no offers are available, so the game takes its no-video path and grants nothing.
using UnityEngine;

namespace SponsorPay
{
	public class SponsorPayPlugin
	{
		public NativeExceptionHandler OnNativeExceptionReceived;
		public BrandEngageRequestResponseReceivedHandler OnBrandEngageRequestResponseReceived;
		public BrandEngageRequestErrorReceivedHandler OnBrandEngageRequestErrorReceived;
		public BrandEngageResultHandler OnBrandEngageResultReceived;
		public OfferWallResultHandler OnOfferWallResultReceived;

		public void EnableLogging(bool shouldEnableLogging)
		{
		}

		public void SetLogLevel(SPLogLevel logLevel)
		{
		}

		public void Start(string appId, string userId, string securityToken)
		{
		}

		public void RequestBrandEngageOffers(string currencyName, bool queryVCS)
		{
			NextFrame.Run(() =>
			{
				if (OnBrandEngageRequestResponseReceived != null)
				{
					OnBrandEngageRequestResponseReceived(false);
				}
			});
		}

		/// <summary>
		/// With no offer there is no video to play: the engagement ends at once, not finished.
		/// </summary>
		public void StartBrandEngage()
		{
			NextFrame.Run(() =>
			{
				if (OnBrandEngageResultReceived != null)
				{
					OnBrandEngageResultReceived("CLOSE_ABORTED");
				}
			});
		}
	}

	public class SponsorPayPluginMonoBehaviour : MonoBehaviour
	{
		static SponsorPayPlugin s_plugin;

		public static SponsorPayPlugin PluginInstance
		{
			get
			{
				if (s_plugin == null)
				{
					s_plugin = new SponsorPayPlugin();
				}
				return s_plugin;
			}
		}
	}

	public class SuccessfulCurrencyResponse
	{
	}

	public class RequestError
	{
	}
}

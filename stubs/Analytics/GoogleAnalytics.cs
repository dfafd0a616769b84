// Stand-in for the Google Analytics plug-in (GoogleAnalytics, GAEvent, GAUserTimer, GAPurchaseItem).
// There is no analytics service here: hits are accepted and go nowhere; nothing else happens.
public abstract class GAHit
{
}

public class GAEvent : GAHit
{
	public GAEvent(string category, string action, string label = null, int value = 0)
	{
	}
}

public class GAUserTimer : GAHit
{
	public GAUserTimer(string category, string variable)
	{
	}

	public void Start()
	{
	}

	public void Stop()
	{
	}
}

public class GAPurchaseItem : GAHit
{
	public GAPurchaseItem(string productId, string productName, decimal price)
	{
	}
}

public class GoogleAnalytics
{
	static readonly GoogleAnalytics s_instance = new GoogleAnalytics();

	public static GoogleAnalytics instance
	{
		get { return s_instance; }
	}

	public void Add(GAHit hit)
	{
	}

	public void Dispatch()
	{
	}
}

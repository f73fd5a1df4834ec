// Stand-in for UnibillASII, the app-store purchase service behind the hangar's Buy button (global
// namespace). Each Buy* asks the store for one product; a product the store reports paid is recorded
// as the game expects (the ship's PlayerPrefs key set to 1, and for the Hadian ships and the shuttle
// the static flag). There is no store here: Purchase declines every request, so nothing is ever
// bought and no key or flag is set. A test that needs a paid store subclasses UnibillASII and
// overrides Purchase.
using UnityEngine;

public class UnibillASII : MonoBehaviour
{
	public static bool HWarbird;
	public static bool HBomber;
	public static bool HInterceptor;
	public static bool Shuttle;

	public void BuyE22() { Buy("E22"); }
	public void BuyHadianWarbird() { if (Buy("HW")) HWarbird = true; }
	public void BuyHadianBomber() { if (Buy("HB")) HBomber = true; }
	public void BuyHadianInterceptor() { if (Buy("HI")) HInterceptor = true; }
	public void BuyShuttle() { if (Buy("EC4")) Shuttle = true; }

	bool Buy(string product)
	{
		if (!Purchase(product)) return false;
		PlayerPrefs.SetInt(product, 1);
		return true;
	}

	/// <summary>The store's answer to a purchase of product: true once paid. No store: always declined.</summary>
	protected virtual bool Purchase(string product)
	{
		Debug.Log("UnibillASII: purchase of " + product + " failed: no store");
		return false;
	}
}

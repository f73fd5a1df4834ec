// Stand-in for UnibillASII, the app-store purchase service behind the hangar's Buy button (global
// namespace). There is no store here: every purchase is declined, so nothing is ever bought and no
// PlayerPrefs key or flag is set. The Buy methods are virtual so that only a test can stand in a
// paid store, by code among the tests.
using UnityEngine;

public class UnibillASII : MonoBehaviour
{
	public static bool HWarbird;
	public static bool HBomber;
	public static bool HInterceptor;
	public static bool Shuttle;

	public virtual void BuyE22() { Declined("E22"); }
	public virtual void BuyHadianWarbird() { Declined("HW"); }
	public virtual void BuyHadianBomber() { Declined("HB"); }
	public virtual void BuyHadianInterceptor() { Declined("HI"); }
	public virtual void BuyShuttle() { Declined("EC4"); }

	static void Declined(string product)
	{
		Debug.Log("UnibillASII: purchase of " + product + " failed: no store");
	}
}

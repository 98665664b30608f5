/*
 * A lazily created singleton that starts diamond-pack purchases through the GoogleIAB plugin. Each
 * Buy method asks the plugin to consume and then to purchase the same product ID and returns at
 * once. The outcome arrives later through the GoogleIABManager events that
 * MyGoogleIABEventListener handles.
 */
using System.Runtime.InteropServices;
using UnityEngine;

public class IAPConnection {
	private const int IAP_CONNECTION_TIME_OUT = 60;
	private bool _purchasing;
	private static IAPConnection _instance;
	
	// Returns true if user is allowed to make purchases
	[DllImport ("__Internal")]
	private static extern bool CanPurchase();
	
	/// <summary>
	/// DllImport("__Internal") binds to native functions linked into the player build. The Buy
	/// methods below call GoogleIAB rather than these.
	/// </summary>
	[DllImport ("__Internal")]
	private static extern void BuyDiamondsPack1();
	
	[DllImport ("__Internal")]
	private static extern void BuyDiamondsPack2();
	
	[DllImport ("__Internal")]
	private static extern void BuyDiamondsPack3();
	
	[DllImport ("__Internal")]
	private static extern void BuyDiamondsPack4();
	
	[DllImport ("__Internal")]
	private static extern void BuyDiamondsPack5();
	
	[DllImport ("__Internal")]
	private static extern void BuyDiamondsPack6();
	
    [DllImport ("__Internal")]
    private static extern void BuyLimitPack();
	
	[DllImport ("__Internal")]
	private static extern void RestorePurchase();
	
	private IAPConnection() {
			
	}
	

	public static IAPConnection GetInstance() {
		if (_instance == null) {
			_instance = new IAPConnection();
		}
		return _instance;
	}
	
	public string GetFURL() {
		return string.Empty;
	}
	
	public string GetFSourceApp() {
		return string.Empty;
	}
	
	public void ReadProductInfo() {
	}
	
	/// <summary>
	/// Always reports true, so a caller that checks it never blocks a purchase here.
	/// </summary>
	public bool NetworkActive() {
		return true;
	}
	
	public void BuyDiamondPackage1() {
			// The product IDs here must match those queried and handled in
			// MyGoogleIABEventListener.
			GoogleIAB.consumeProduct("charmheroes_dpack1");
			GoogleIAB.purchaseProduct("charmheroes_dpack1");
	}
	
	public void BuyDiamondPackage2() {
			GoogleIAB.consumeProduct("charmheroes_dpack2");
			GoogleIAB.purchaseProduct("charmheroes_dpack2");
	}
	
	public void BuyDiamondPackage3() {
		GoogleIAB.consumeProduct("charmheroes_dpack3");
		GoogleIAB.purchaseProduct("charmheroes_dpack3");
	}
	
	public void BuyDiamondPackage4() {
		GoogleIAB.consumeProduct("charmheroes_dpack4");
		GoogleIAB.purchaseProduct("charmheroes_dpack4");
	}
	
	public void BuyDiamondPackage5() {
		GoogleIAB.consumeProduct("charmheroes_dpack5");
		GoogleIAB.purchaseProduct("charmheroes_dpack5");
	}
	
	public void BuyDiamondPackage6() {
		GoogleIAB.consumeProduct("charmheroes_dpack6");
		GoogleIAB.purchaseProduct("charmheroes_dpack6");
	}
	
	public void BuyLimitPackage() {
        GoogleIAB.consumeProduct("charmheroes_dpackl");
        GoogleIAB.purchaseProduct("charmheroes_dpackl");
	}
	
	public void RestorePurchaseEx() {
	}
	
	/// <summary>
	/// A plain flag with no logic attached; callers set and clear it themselves.
	/// </summary>
	public bool Purchasing
	{
		get{ return _purchasing; }
		set{ _purchasing = value; }
	}
}

/*
 * Connects Google Play billing events from GoogleIABManager to the game. Once billing is
 * supported, it queries the seven diamond-pack product IDs. When a purchase succeeds it credits
 * the pack through GameEngine.PurchaseCorns, and a failed purchase goes to the same method.
 * Handlers are attached in OnEnable and detached in OnDisable, so events are handled only while
 * the component is enabled. Inventory, verification and consume results are only logged.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;


public class MyGoogleIABEventListener : MonoBehaviour
{

	void OnEnable()
	{
	        // Listen to all events for illustration purposes
		GoogleIABManager.billingSupportedEvent += billingSupportedEvent;
		GoogleIABManager.billingNotSupportedEvent += billingNotSupportedEvent;
		GoogleIABManager.queryInventorySucceededEvent += queryInventorySucceededEvent;
		GoogleIABManager.queryInventoryFailedEvent += queryInventoryFailedEvent;
		GoogleIABManager.purchaseCompleteAwaitingVerificationEvent += purchaseCompleteAwaitingVerificationEvent;
		GoogleIABManager.purchaseSucceededEvent += purchaseSucceededEvent;
		GoogleIABManager.purchaseFailedEvent += purchaseFailedEvent;
		GoogleIABManager.consumePurchaseSucceededEvent += consumePurchaseSucceededEvent;
		GoogleIABManager.consumePurchaseFailedEvent += consumePurchaseFailedEvent;
	}


	/// <summary>
	/// Each -= must match a += in OnEnable; a handler left attached would still be called after
	/// this object is disabled or destroyed.
	/// </summary>
	void OnDisable()
	{
		// Remove all event handlers
		GoogleIABManager.billingSupportedEvent -= billingSupportedEvent;
		GoogleIABManager.billingNotSupportedEvent -= billingNotSupportedEvent;
		GoogleIABManager.queryInventorySucceededEvent -= queryInventorySucceededEvent;
		GoogleIABManager.queryInventoryFailedEvent -= queryInventoryFailedEvent;
		GoogleIABManager.purchaseCompleteAwaitingVerificationEvent -= purchaseCompleteAwaitingVerificationEvent;
		GoogleIABManager.purchaseSucceededEvent -= purchaseSucceededEvent;
		GoogleIABManager.purchaseFailedEvent -= purchaseFailedEvent;
		GoogleIABManager.consumePurchaseSucceededEvent -= consumePurchaseSucceededEvent;
		GoogleIABManager.consumePurchaseFailedEvent -= consumePurchaseFailedEvent;
	}

	void billingSupportedEvent()
	{
		Debug.Log( GetType().ToString() +  "billingSupportedEvent" );
		
		// The same product IDs appear in IAPConnection and in purchaseSucceededEvent, so adding a
		// pack means updating all three places.
		string[] skus = new string[] {"charmheroes_dpack1", "charmheroes_dpack2", "charmheroes_dpack3", "charmheroes_dpack4", "charmheroes_dpack5", "charmheroes_dpack6", "charmheroes_dpackl"};
		GoogleIAB.queryInventory( skus );
		
		
	}
	void billingNotSupportedEvent( string error )
	{
		Debug.Log( GetType().ToString() +  "billingNotSupportedEvent: " + error );
	}
	
	
	void queryInventorySucceededEvent( List<GooglePurchase> purchases, List<GoogleSkuInfo> skus )
	{
		Debug.Log( GetType().ToString() +  string.Format( "queryInventorySucceededEvent. total purchases: {0}, total skus: {1}", purchases.Count, skus.Count ) );
		Prime31.Utils.logObject( purchases );
		Prime31.Utils.logObject( skus );
		// Only productId, title and price are logged for each SKU; nothing is stored for later
		// use.
		for (int item=0; item<skus.Count; item++) {
			Debug.Log( GetType().ToString() +  " sku[" + item + "].productId=" + skus[item].productId );
			Debug.Log( GetType().ToString() +  " sku[" + item + "].title=" + skus[item].title );
			Debug.Log( GetType().ToString() +  " sku[" + item + "].price=" + skus[item].price );
		}
		
	}
	
	void queryInventoryFailedEvent( string error )
	{
		Debug.Log( GetType().ToString() +  "queryInventoryFailedEvent: " + error );
	}
	
	/// <summary>
	/// Only logged; the pack is credited in purchaseSucceededEvent.
	/// </summary>
	void purchaseCompleteAwaitingVerificationEvent( string purchaseData, string signature )
	{
		Debug.Log( GetType().ToString() +  "purchaseCompleteAwaitingVerificationEvent" );
	}
	
	void purchaseSucceededEvent( GooglePurchase purchase )
	{
		Debug.Log( GetType().ToString() +  "purchaseSucceededEvent: " + purchase );
		// Each product ID maps to the pack key PurchaseCorns expects: the ID ending in dpack3
		// becomes "dPack3", and the one ending in dpackl becomes "LPack". The pack is credited
		// before consumeProduct is called. An ID that matches no branch is neither credited nor
		// consumed.
		if (purchase.productId.Equals("charmheroes_dpack1")==true) {
			GameEngine.GetInstance().PurchaseCorns("dPack1");
			// Consuming the purchase lets Google Play sell the same managed product again. A
			// consume failure reaches only consumePurchaseFailedEvent, which logs it.
			GoogleIAB.consumeProduct("charmheroes_dpack1");
		} else if (purchase.productId.Equals("charmheroes_dpack2")==true) {
			GameEngine.GetInstance().PurchaseCorns("dPack2");
			GoogleIAB.consumeProduct("charmheroes_dpack2");
		} else if (purchase.productId.Equals("charmheroes_dpack3")==true) {
			GameEngine.GetInstance().PurchaseCorns("dPack3");
			GoogleIAB.consumeProduct("charmheroes_dpack3");
		} else if (purchase.productId.Equals("charmheroes_dpack4")==true) {
			GameEngine.GetInstance().PurchaseCorns("dPack4");
			GoogleIAB.consumeProduct("charmheroes_dpack4");
		} else if (purchase.productId.Equals("charmheroes_dpack5")==true) {
			GameEngine.GetInstance().PurchaseCorns("dPack5");
			GoogleIAB.consumeProduct("charmheroes_dpack5");
		} else if (purchase.productId.Equals("charmheroes_dpack6")==true) {
			GameEngine.GetInstance().PurchaseCorns("dPack6");
			GoogleIAB.consumeProduct("charmheroes_dpack6");
		} else if (purchase.productId.Equals("charmheroes_dpackl")==true) {
			GameEngine.GetInstance().PurchaseCorns("LPack");
			GoogleIAB.consumeProduct("charmheroes_dpackl");
		}
	}
	
	void purchaseFailedEvent( string error )
	{
		Debug.Log( GetType().ToString() +  "purchaseFailedEvent: " + error );
		// A failure goes to the same PurchaseCorns entry as a success, with the key "FAIL" in
		// place of a pack key.
		GameEngine.GetInstance().PurchaseCorns("FAIL");
	}
	
	void consumePurchaseSucceededEvent( GooglePurchase purchase )
	{
		Debug.Log( GetType().ToString() +  "consumePurchaseSucceededEvent: " + purchase );
	}
	
	void consumePurchaseFailedEvent( string error )
	{
		Debug.Log( GetType().ToString() +  "consumePurchaseFailedEvent: " + error );
	}

}

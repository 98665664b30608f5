/*
 * Checks diamond crediting through the billing events: each test gets a fresh GameObject with the
 * listener script, buys through IAPConnection and compares GameEngine's diamond total with its
 * value just before. That singleton keeps its total across tests, which is why no test expects a
 * fixed amount. Dispose takes the listener out of the scene and resets the store to unpaid with
 * nothing owned, so one test's payments don't carry into the next.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

public class BillingTests : IDisposable {
	private readonly GameObject _billing = new GameObject();
	private readonly GameEngine _engine = GameEngine.GetInstance();

	public BillingTests() {
		_billing.AddComponent<MyGoogleIABEventListener>();
	}

	public void Dispose() {
		GameObject.Destroy(_billing);
		GoogleIAB.setPayingForTests(false);
	}

	[Fact]
	public void StartingBillingQueriesTheInventoryOfTheSevenDiamondPacks() {
		List<string> asked = null;
		// The captured list keeps the sku order of the query, which the assertion compares
		// exactly.
		Action<List<GooglePurchase>, List<GoogleSkuInfo>> query = (purchases, skus) => asked = skus.Select(sku => sku.productId).ToList();
		GoogleIABManager.queryInventorySucceededEvent += query;
		_billing.AddComponent<GoogleIABInit>();
		// The query is expected only once this frame runs the init script's Start.
		Engine.PlayFrame();
		// The event fields are static, so leaving the handler subscribed would keep it firing in
		// later tests.
		GoogleIABManager.queryInventorySucceededEvent -= query;

		Assert.Equal(new[] {"charmheroes_dpack1", "charmheroes_dpack2", "charmheroes_dpack3", "charmheroes_dpack4",
			"charmheroes_dpack5", "charmheroes_dpack6", "charmheroes_dpackl"}, asked);
	}

	[Fact]
	public void UnpaidBuyCreditsNothing() {
		int before = _engine.Diamonds;
		IAPConnection.GetInstance().BuyDiamondPackage1();
		Assert.Equal(before, _engine.Diamonds);
	}

	[Fact]
	public void PaidBuyCreditsThePackAskedAndIsConsumedSoItCanBeBoughtAgain() {
		GoogleIAB.setPayingForTests(true);
		List<string> consumed = new List<string>();
		Action<GooglePurchase> consume = purchase => consumed.Add(purchase.productId);
		GoogleIABManager.consumePurchaseSucceededEvent += consume;
		int before = _engine.Diamonds;

		IAPConnection.GetInstance().BuyDiamondPackage3();
		// Pack 3 is worth 680 in GameEngine's table; the purchase is expected to be consumed at
		// once, so the second buy of the same sku is not refused as already owned.
		Assert.Equal(before + 680, _engine.Diamonds);
		Assert.Equal(new[] {"charmheroes_dpack3"}, consumed);
		IAPConnection.GetInstance().BuyDiamondPackage3();
		IAPConnection.GetInstance().BuyLimitPackage();
		GoogleIABManager.consumePurchaseSucceededEvent -= consume;

		// 680 twice plus 9980 for the limit pack, whose sku ends in dpackl.
		Assert.Equal(before + 680 * 2 + 9980, _engine.Diamonds);
		Assert.Equal(new[] {"charmheroes_dpack3", "charmheroes_dpack3", "charmheroes_dpackl"}, consumed);
	}

	[Fact]
	public void ListenerTakenOutOfTheSceneNoLongerCredits() {
		GoogleIAB.setPayingForTests(true);
		// Destroy sends OnDisable to the listener before the buy, and no diamonds are expected
		// after that.
		GameObject.Destroy(_billing);
		int before = _engine.Diamonds;
		IAPConnection.GetInstance().BuyDiamondPackage1();
		Assert.Equal(before, _engine.Diamonds);
	}
}

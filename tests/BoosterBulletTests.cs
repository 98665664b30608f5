/*
 * Runs one booster bullet through its whole life in the shared scene: hidden while its delay
 * counts down, then flying to the target, then removed with its booster counted and a gather star
 * placed under the bottom banner at the target.
 */
using System.Linq;
using UnityEngine;
using Xunit;

// The tests share the scene and the instances.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class BoosterBulletTests {
	[Fact]
	public void BulletStaysHiddenForItsDelayThenFliesToTheTargetAndLandsInTheBottomBanner() {
		GameObject topBanner = new GameObject();
		topBanner.AddComponent<GameTopBannerView>().gatherStarPrefab = new GameObject();
		GameObject bottomBanner = new GameObject();
		GameBottomBannerView bottom = bottomBanner.AddComponent<GameBottomBannerView>();
		GameObject target = new GameObject();
		target.transform.localPosition = new Vector3(50f, -80f, 0f);
		GameObject bullet = new GameObject();
		UISprite sprite = bullet.AddComponent<UISprite>();
		BoosterBulletScript script = bullet.AddComponent<BoosterBulletScript>();
		script.BoosterIndex = 3;
		// With this delay the bullet is expected hidden and unmoved through frame 14 and at the
		// target by frame 44.
		script.DelayFrame = 5;
		script.SetStartEndTarget(bullet, target);

		Engine.PlayFrame();
		Assert.Equal("PropItem3", sprite.spriteName);
		Vector3 start = bullet.transform.position;
		for (int frame = 2; frame <= 14; frame++) {
			Engine.PlayFrame();
		}
		Assert.Equal(0f, sprite.alpha);
		Assert.Equal(start, bullet.transform.position);

		for (int frame = 15; frame <= 44; frame++) {
			Engine.PlayFrame();
		}
		Assert.Equal(1f, sprite.alpha);
		// Three decimal places allow for float rounding along the flight.
		Assert.Equal(50f, bullet.transform.position.x, 3);
		Assert.Equal(-80f, bullet.transform.position.y, 3);
		Assert.Contains(bullet, Engine.Scene);

		Engine.PlayFrame();
		Assert.DoesNotContain(bullet, Engine.Scene);
		Assert.Equal(1, bottom.GetBoostNumber(3));
		// Single would fail on two stars; each test makes its own banner, so only this bullet's
		// star is its child.
		GameObject star = Engine.Scene.Single(obj => obj.transform.parent == bottomBanner.transform);
		Assert.Equal(50f, star.transform.position.x, 3);
		Assert.Equal(-80f, star.transform.position.y, 3);
	}
}

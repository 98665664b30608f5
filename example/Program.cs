// The start: it plays the engine's part, creating the GameObjects a scene would hold, setting their
// inspector fields, playing frames and printing what came of them.
using System;
using System.Linq;
using UnityEngine;

// Booster flight, squash and wobble.
GameObject topBanner = new GameObject();
topBanner.AddComponent<GameTopBannerView>().gatherStarPrefab = new GameObject();
GameObject bottomBanner = new GameObject();
bottomBanner.AddComponent<GameBottomBannerView>();
GameObject target = new GameObject();
target.transform.localPosition = new Vector3(100f, -200f, 0f);
GameObject bullet = new GameObject();
bullet.AddComponent<UISprite>();
BoosterBulletScript booster = bullet.AddComponent<BoosterBulletScript>();
booster.BoosterIndex = 2;
booster.DelayFrame = 1;
booster.SetStartEndTarget(bullet, target);
GameObject squash = new GameObject();
squash.AddComponent<ObjectScaleSniffScript>().ratio = 3;
GameObject wobble = new GameObject();
wobble.AddComponent<UISprite>();
wobble.AddComponent<SpriteRotateSniffScript>();

for (int frame = 1; frame <= 36; frame++) {
	Engine.PlayFrame();
	Quaternion rotation = wobble.transform.localRotation;
	Console.WriteLine("frame {0}: bullet {1}, scale {2}, rotation about z {3:F1}", frame, bullet.transform.position,
		squash.transform.localScale, 2 * Math.Atan2(rotation.z, rotation.w) * 180 / Math.PI);
}
Console.WriteLine("boosters of index 2: " + GameBottomBannerView.GetInstance().GetBoostNumber(2));
GameObject star = Engine.Scene.First(obj => obj.transform.parent == bottomBanner.transform);
Console.WriteLine("gather star at " + star.transform.position);

// Billing start, then a buy: the stand-in answers unpaid, so nothing is credited.
GameObject billing = new GameObject();
billing.AddComponent<MyGoogleIABEventListener>();
billing.AddComponent<GoogleIABInit>();
Engine.PlayFrame();
IAPConnection.GetInstance().BuyDiamondPackage1();
Console.WriteLine("diamonds after buying pack 1: " + GameEngine.GetInstance().Diamonds);

// Skill combos: each blank effect prefab stands at x = its skill's number.
string[] elements = {"Fire", "Water", "Wood", "Stone", "Metal", "Black", "White"};
GameObject skills = new GameObject();
SkillManager manager = skills.AddComponent<SkillManager>();
GameObject[] prefabs = elements.Select((element, i) => new GameObject()).ToArray();
for (int i = 0; i < prefabs.Length; i++) {
	prefabs[i].transform.localPosition = new Vector3(i + 1, 0f, 0f);
}
manager.skillEffectFirePrefab = prefabs[0];
manager.skillEffectWaterPrefab = prefabs[1];
manager.skillEffectWoodPrefab = prefabs[2];
manager.skillEffectStonePrefab = prefabs[3];
manager.skillEffectMetalPrefab = prefabs[4];
manager.skillEffectBlackPrefab = prefabs[5];
manager.skillEffectWhitePrefab = prefabs[6];
Engine.PlayFrame();
manager.InitSkill();
manager.AddType(5);
manager.AddType(2);
manager.AddType(2);
Console.WriteLine("repeat count: " + manager.GetRepeatCount());
foreach (GameObject effect in Engine.Scene.Where(obj => obj.transform.parent == skills.transform)) {
	Console.WriteLine("effect shown: " + elements[(int)effect.transform.localPosition.x - 1]);
}

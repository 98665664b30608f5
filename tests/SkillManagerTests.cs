/*
 * Exercises SkillManager's type history and the effects it shows. The constructor sets up the
 * seven element prefabs, plays a frame so the manager's Start runs, then calls InitSkill; tests
 * add types and read the effects that appeared as children of the manager's GameObject, naming
 * each by its x.
 */
using System.Linq;
using System.Threading;
using UnityEngine;
using Xunit;

public class SkillManagerTests {
	private readonly GameObject _skills = new GameObject();
	private readonly SkillManager _manager;

	// Each effect prefab stands at x = its skill's number, which its copies keep.
	public SkillManagerTests() {
		_manager = _skills.AddComponent<SkillManager>();
		GameObject[] prefabs = Enumerable.Range(1, 7).Select(skill => new GameObject()).ToArray();
		for (int skill = 1; skill <= 7; skill++) {
			prefabs[skill-1].transform.localPosition = new Vector3(skill, 0f, 0f);
		}
		_manager.skillEffectFirePrefab = prefabs[0];
		_manager.skillEffectWaterPrefab = prefabs[1];
		_manager.skillEffectWoodPrefab = prefabs[2];
		_manager.skillEffectStonePrefab = prefabs[3];
		_manager.skillEffectMetalPrefab = prefabs[4];
		_manager.skillEffectBlackPrefab = prefabs[5];
		_manager.skillEffectWhitePrefab = prefabs[6];
		Engine.PlayFrame();
		_manager.InitSkill();
	}

	private float[] EffectsShown() {
		return Engine.Scene.Where(obj => obj.transform.parent == _skills.transform).Select(obj => obj.transform.localPosition.x).ToArray();
	}

	[Fact]
	public void PairOfEqualTypesShowsThatElementsEffectAndDifferentTypesShowNone() {
		for (int type = 1; type <= 7; type++) {
			_manager.AddType(type);
			// Each earlier pair left one effect, so a lone add of type n shows n − 1 effects.
			Assert.Equal(type - 1, EffectsShown().Length);
			_manager.AddType(type);
			// The second equal type adds that element's effect, found last by its x.
			Assert.Equal(type, EffectsShown().Last());
		}
	}

	[Fact]
	public void RepeatCountCountsTheEqualTypesAtTheEndOfTheLastSeven() {
		// InitSkill is expected to leave a count of 1 before any add.
		Assert.Equal(1, _manager.GetRepeatCount());
		foreach (int type in new[] {5, 3, 3, 3}) {
			_manager.AddType(type);
		}
		Assert.Equal(3, _manager.GetRepeatCount());
		for (int add = 0; add < 6; add++) {
			_manager.AddType(3);
		}
		// Nine 3s end the history but only the last seven count, so the count stops at 7.
		Assert.Equal(7, _manager.GetRepeatCount());
	}

	[Fact]
	public void AddTypeExReportsAFitAndRefusesAnAddWithin100Milliseconds() {
		// The first add is expected to count without fitting; after 110 ms the second 4 fits, and
		// the third, within 100 ms, is refused, which leaves the count at 2.
		Assert.False(_manager.AddTypeEx(4));
		Thread.Sleep(110);
		Assert.True(_manager.AddTypeEx(4));
		Assert.False(_manager.AddTypeEx(4));
		Assert.Equal(2, _manager.GetRepeatCount());
	}
}

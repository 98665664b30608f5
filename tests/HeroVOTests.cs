/*
 * Pins down how HeroVO grows its stats with level: each case sets a base, a per-level factor and a
 * factor level, and the expected values fit base + factor × (level − factor level) once the level
 * passes the factor level, the base alone below it, with integer results truncated.
 */
using System.Linq;
using Xunit;

public class HeroVOTests {
	[Fact]
	public void LifeAndAttackGrowFromTheirFactorLevelAndLifeIsTakenOneAndAHalfTimes() {
		HeroVO hero = new HeroVO { LifeBase = 101, LifeFactor = 10, LifeFactorLevel = 5,
			AttackRangeMin = 5, AttackRangeMax = 6, AttackFactor = 3, AttackFactorLevel = 2 };

		// 101 × 1.5 = 151.5 gives 151 at level 3; at level 7 life is 101 + 10 × 2 = 121, and 121 ×
		// 1.5 = 181.5 gives 181.
		Assert.Equal(151, hero.GetLifeCount(3));
		Assert.Equal(181, hero.GetLifeCount(7));
		Assert.Equal(new[] {5, 6}, new[] {hero.GetAttackMin(1), hero.GetAttackMax(1)});
		// 5 + 3 × (4 − 2) = 11 and 6 + 3 × 2 = 12.
		Assert.Equal(new[] {11, 12}, new[] {hero.GetAttackMin(4), hero.GetAttackMax(4)});
		// Sixty rolls are expected to hit both 11 and 12, so the damage range includes its
		// maximum.
		int[] damages = Enumerable.Range(0, 60).Select(i => hero.GetAttackDamage(4)).Distinct().OrderBy(d => d).ToArray();
		Assert.Equal(new[] {11, 12}, damages);
		Assert.Equal(5, Enumerable.Range(0, 60).Select(i => hero.GetAttackDamage(1)).Min());
	}

	[Fact]
	public void CriticalAppliesItsAmountOnlyWithARateAndAnAmountOfAtLeastOne() {
		HeroVO hero = new HeroVO { CritRate = 0.2f, CritAmt = 2f, CritFactor = 0.4f, CritFactorLevel = 3 };

		Assert.Equal(0.2f, hero.GetCriticalRate(3));
		// 0.2 + 0.4 × (5 − 3) = 1.0, compared to four places for float error.
		Assert.Equal(1f, hero.GetCriticalRate(5), 4);
		Assert.Equal(2f, hero.GetCriticalAmt(5));
		hero.CritAmt = 0.5f;
		// An amount below one is expected to give 1, and so is a zero base rate below, even though
		// that rate grown to level 5 would be 0.8.
		Assert.Equal(1f, hero.GetCriticalAmt(5));
		hero.CritAmt = 2f;
		hero.CritRate = 0f;
		Assert.Equal(1f, hero.GetCriticalAmt(5));
	}

	[Fact]
	public void SputteringIsCappedAtOneAndDodgeFollowsItsRate() {
		HeroVO hero = new HeroVO { SputteringAmt = 0.2f, SputteringFactor = 0.1f, SputteringFactorLevel = 2,
			DodgeRate = 0f, DodgeFactor = 0.5f, DodgeFactorLevel = 1 };

		Assert.Equal(0.2f, hero.GetSputteringAmt(1));
		// 0.2 + 0.1 × 2 = 0.4; at level 12 it would be 1.2 and is capped at 1.
		Assert.Equal(0.4f, hero.GetSputteringAmt(4), 4);
		Assert.Equal(1f, hero.GetSputteringAmt(12));
		hero.SputteringAmt = 0f;
		// A zero base stays zero even past the factor level.
		Assert.Equal(0f, hero.GetSputteringAmt(4));
		hero.SputteringAmt = 1.5f;
		Assert.Equal(1f, hero.GetSputteringAmt(4));
		// Rate 0 at level 1 never dodges; 0 + 0.5 × 2 = 1.0 at level 3 always does, over 200 tries
		// each.
		Assert.DoesNotContain(true, Enumerable.Range(0, 200).Select(i => hero.Dodge(1)));
		Assert.DoesNotContain(false, Enumerable.Range(0, 200).Select(i => hero.Dodge(3)));
	}

	[Fact]
	public void VampireSuperimposedHealAttackPlusAndProtectionGrowFromTheirFactorLevel() {
		HeroVO hero = new HeroVO { VampireAmt = 0.1f, VampireFactor = 0.05f, VampireFactorLevel = 2,
			AttackSuperimposedAmt = 4, AttackSuperimposedFactor = 2, AttackSuperimposedFactorLevel = 3,
			HealAmt = 2.9f, HealFactor = 0.5f, HealFactorLevel = 1,
			AttackPlusAmt = 7, AttackPlusFactor = 1, AttackPlusFactorLevel = 4,
			ProtectionPercent = 0.1f, ProtectionFactor = 0.02f, ProtectionFactorLevel = 5 };

		Assert.Equal(new float[] {0.1f, 0.2f}, new[] {hero.GetVampireAmt(1), hero.GetVampireAmt(4)});
		Assert.Equal(new[] {4, 8}, new[] {hero.GetAttackSuperimposedAmt(2), hero.GetAttackSuperimposedAmt(5)});
		// 2.9 truncates to 2 at level 0; at level 2 it is 2.9 + 0.5 = 3.4, truncated to 3.
		Assert.Equal(new[] {2, 3}, new[] {hero.GetHealAmt(0), hero.GetHealAmt(2)});
		Assert.Equal(new[] {7, 9}, new[] {hero.GetAttackPlusAmt(3), hero.GetAttackPlusAmt(6)});
		Assert.Equal(0.1f, hero.GetProtectionAmt(4));
		// Level 4 is below factor level 5 and keeps 0.1; at level 8 it is 0.1 + 0.02 × 3 = 0.16.
		Assert.Equal(0.16f, hero.GetProtectionAmt(8), 4);
	}
}

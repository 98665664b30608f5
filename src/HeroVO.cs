/*
 * Holds one hero's base stats and per-level growth, and turns them into values that depend on
 * level. Most stats follow one pattern: a base amount, a Factor added per level, and a FactorLevel
 * from which growth begins. At level L the value is base + (L - FactorLevel) * Factor once L
 * reaches FactorLevel, and the base below that. The Get methods only read fields and never store
 * results. GetAttackDamage, GetCriticalAmt and Dodge also roll Unity's random generator on each
 * call. The *All flags are only stored and returned here.
 */
using UnityEngine;

public class HeroVO {
	private int heroID;
	private int heroType;
	private string name;
	private string image;
	private string detail;
	
	private int lifeBase;
	private int lifeFactor;  //increment life when lvl up
	private int lifeFactorLevel;	

	private int attackRangeMin;
	private int attackRangeMax;
	private int attackFactor;  //increment attack value when lvl up
	private int attackFactorLevel;	

	private float critRate;
	private float critAmt;  // critical attack base on  AttackRandom
	private float critFactor;  //increment critical value when lvl up
	private int critFactorLevel;
	private bool critAll;
	
	private float vampireAmt;  // steal damaged blood when hit enemy to add life
	private float vampireFactor;  //increment vampire value when lvl up
	private int vampireFactorLevel;
	private bool vampireAll;
	
	private float sputteringAmt;
	private float sputteringFactor;  //increment Sputtering value when lvl up
	private int sputteringFactorLevel;
	private bool sputteringAll;
	
	private float dodgeRate;
	private float dodgeAmt;  // dodge hit
	private float dodgeFactor;  //increment dodge value when lvl up
	private int dodgeFactorLevel;	
	private bool dodgeAll;
		
	private int attackSuperimposedAmt;  //after N attack add non-random attack
	private int attackSuperimposedFactor;  //increment attack superimposed value when lvl up
	private int attackSuperimposedFactorLevel;
	
	private float healAmt;  // add life every second
	private float healFactor;  //increment heal value when lvl up
	private int healFactorLevel;
	private bool healAll;
	
	private int attackPlusAmt;
	private int attackPlusFactor;  //increment attack  value when lvl up
	private int attackPlusFactorLevel;
	
	private float protectionPercent;  //reduce damage
    private float protectionFactor;  //increment protecttion value when lvl up
    private int protectionFactorLevel;
    private bool protectionAll;

	public int HeroID {
		get{ return heroID;}
		set{ heroID = value;}
	}
	public int HeroType {
		get{ return heroType;}
		set{ heroType = value;}
	}
	public string Name {
		get{ return name;}
		set{ name = value;}
	}
	public string Image {
		get{ return image;}
		set{ image = value;}
	}
	public string Detail {
		get{ return detail;}
		set{ detail = value;}
	}

	public int LifeBase {
		get{ return lifeBase;}
		set{ lifeBase = value;}
	}
	/// <summary>
	/// Growth is applied first, then the whole total is scaled by 1.5 and truncated. Example:
	/// lifeBase 100, lifeFactor 10, lifeFactorLevel 1, level 5 gives 100 + 4*10 = 140, then 210.
	/// Below lifeFactorLevel the result is lifeBase * 1.5.
	/// </summary>
	public int GetLifeCount(int level){
		int lifeNumber=0;
		if (level >= lifeFactorLevel) {
			lifeNumber =  lifeBase + (level - lifeFactorLevel) * lifeFactor;
		} else {
			lifeNumber =  lifeBase;
		}
        lifeNumber = (int)(lifeNumber*1.5f);
		return lifeNumber;
	}
	public string GetSpecialSkillDesc(int level){
		return "No";
	}
	
	public string GetHeroTip(int level){
		return "No";
	}

	
	public int LifeFactor {
		get{ return lifeFactor;}
		set{ lifeFactor = value;}
	}
	public int LifeFactorLevel {
		get{ return lifeFactorLevel;}
		set{ lifeFactorLevel = value;}
	}
	public int AttackRangeMin {
		get{ return attackRangeMin;}
		set{ attackRangeMin = value;}
	}
	/// <summary>
	/// GetAttackMin and GetAttackMax shift both ends of the range by the same growth, so the width
	/// of the range stays the same at every level.
	/// </summary>
	public int GetAttackMin(int level){
		if (level >= attackFactorLevel) {
			return attackRangeMin + (level - attackFactorLevel) * attackFactor;
		}
		return attackRangeMin;
	}
	public int GetAttackMax(int level){
		if (level >= attackFactorLevel) {
			return attackRangeMax + (level - attackFactorLevel) * attackFactor;
		}
		return attackRangeMax;
	}
	public int GetAttackDamage(int level){
		// The integer overload of Random.Range excludes its maximum, so adding 1 makes
		// attackRangeMax itself a possible roll. Level growth is then added to the rolled value,
		// which matches the range given by GetAttackMin and GetAttackMax.
		int count = UnityEngine.Random.Range(attackRangeMin, attackRangeMax+1);
		if (level >= attackFactorLevel) {
			return count + (level - attackFactorLevel) * attackFactor;
		}
		return count;
	}
	
	public int AttackRangeMax {
		get{ return attackRangeMax;}
		set{ attackRangeMax = value;}
	}
	
	public int AttackFactor {
		get{ return attackFactor;}
		set{ attackFactor = value;}
	}
	public int AttackFactorLevel {
		get{ return attackFactorLevel;}
		set{ attackFactorLevel = value;}
	}
	public float CritRate {
		get{ return critRate;}
		set{ critRate = value;}
	}
	/// <summary>
	/// Returns a damage multiplier: critAmt when the roll hits and 1 otherwise. It returns 1
	/// without rolling when critRate is 0 or less, or when critAmt is below 1. The roll is 0 to
	/// 999, and the comparison is &lt;=, so a rate of 0.25 succeeds on 251 of 1000 values. Only the
	/// hit chance grows with level; critAmt does not.
	/// </summary>
	public float GetCriticalAmt(int level){ // 0 < critRate <= 1
		if (critRate <= 0f) {
			return 1f;
		}
		if (critAmt < 1f)
			return 1f;
		int count = UnityEngine.Random.Range (0, 1000);
		if (count <= (GetCriticalRate (level) * 1000f)) {
						return critAmt;
				}
        else
				    return 1f;
	}
	/// <summary>
	/// Unlike most getters here, growth starts only above critFactorLevel, but at level ==
	/// critFactorLevel both forms give critRate. The result is not capped at 1.
	/// </summary>
	public float GetCriticalRate(int level){
		if (level <= critFactorLevel)
			return critRate;

		return critRate + (level - critFactorLevel) * critFactor;
}
	public float CritAmt {
		get{ return critAmt;}
		set{ critAmt = value;}
	}	
	public float CritFactor {
		get{ return critFactor;}
		set{ critFactor = value;}
	}
	public int CritFactorLevel {
		get{ return critFactorLevel;}
		set{ critFactorLevel = value;}
	}
	public bool CritAll {
		get{ return critAll;}
		set{ critAll = value;}
	}
	public float VampireAmt {
		get{ return vampireAmt;}
		set{ vampireAmt = value;}
	}
	/// <summary>
	/// Vampire growth is unbounded; nothing limits the returned fraction.
	/// </summary>
	public float GetVampireAmt(int level){
		if (level <= vampireFactorLevel)
			return vampireAmt;
		
		return vampireAmt +  (level - vampireFactorLevel) * vampireFactor;
	}
	
	public float VampireFactor {
		get{ return vampireFactor;}
		set{ vampireFactor = value;}
	}
	public int VampireFactorLevel {
		get{ return vampireFactorLevel;}
		set{ vampireFactorLevel = value;}
	}
	public bool VampireAll {
		get{ return vampireAll;}
		set{ vampireAll = value;}
	}
	public float SputteringAmt {
		get{ return sputteringAmt;}
		set{ sputteringAmt = value;}
	}
	/// <summary>
	/// The checks read the base amount, not the grown value. A base of 0 or less returns 0 at every
	/// level, and a base of 1 or more returns 1. Otherwise the grown value is capped at 1 but has
	/// no lower bound.
	/// </summary>
	public float GetSputteringAmt(int level){
		if (SputteringAmt <= 0f) {
			return 0f;
		}
		if (SputteringAmt >= 1f)
			return 1f;
		if (level >= sputteringFactorLevel) {
			return System.Math.Min(1f, sputteringAmt + (level - sputteringFactorLevel) * sputteringFactor);
		}
		
		return sputteringAmt;
	}
	
	public float SputteringFactor {
		get{ return sputteringFactor;}
		set{ sputteringFactor = value;}
	}
	public int SputteringFactorLevel {
		get{ return sputteringFactorLevel;}
		set{ sputteringFactorLevel = value;}
	}
	public bool SputteringAll {
		get{ return sputteringAll;}
		set{ sputteringAll = value;}
	}
	public float DodgeRate {
		get{ return dodgeRate;}
		set{ dodgeRate = value;}
	}
	public float DodgeAmt {
		get{ return dodgeAmt;}
		set{ dodgeAmt = value;}
	}
	/// <summary>
	/// Rolls 0 to 999 with a strict &lt;, so a dodge amount of 0.1 succeeds on exactly 100 of 1000
	/// values. An amount of 1 or more always dodges, and 0 or less never does.
	/// </summary>
	public bool Dodge(int level){
		float dodgeAmt = GetDodgeAmt(level);
		int count = UnityEngine.Random.Range(0, 1000);
		if (count < dodgeAmt*1000f) {
			return true;
		}
		
		return false;
	}
	/// <summary>
	/// Dodge grows from dodgeRate, not from dodgeAmt, with the same strict-above-level rule as the
	/// critical rate.
	/// </summary>
	public float GetDodgeAmt(int level){
		if (level <= dodgeFactorLevel) {
			return dodgeRate;
		} 
		return dodgeRate + (level - dodgeFactorLevel) * dodgeFactor;
	}
	public float DodgeFactor {
		get{ return dodgeFactor;}
		set{ dodgeFactor = value;}
	}
	public int DodgeFactorLevel {
		get{ return dodgeFactorLevel;}
		set{ dodgeFactorLevel = value;}
	}
	public bool DodgeAll {
		get{ return dodgeAll;}
		set{ dodgeAll = value;}
	}
	public int AttackSuperimposedAmt {
		get{ return attackSuperimposedAmt;}
		set{ attackSuperimposedAmt = value;}
	}
	public int GetAttackSuperimposedAmt(int level){
		if (level >= attackSuperimposedFactorLevel) {
			return attackSuperimposedAmt +  (level - attackSuperimposedFactorLevel) * attackSuperimposedFactor;
		}
		return attackSuperimposedAmt;
	}
	
	public int AttackSuperimposedFactor {
		get{ return attackSuperimposedFactor;}
		set{ attackSuperimposedFactor = value;}
	}
	public int AttackSuperimposedFactorLevel {
		get{ return attackSuperimposedFactorLevel;}
		set{ attackSuperimposedFactorLevel = value;}
	}
	public float HealAmt {
		get{ return healAmt;}
		set{ healAmt = value;}
	}
	/// <summary>
	/// The sum is computed as a float and then truncated toward zero. Example: HealAmt 2.5,
	/// healFactor 0.4, healFactorLevel 1, level 3 gives 3.3, which becomes 3.
	/// </summary>
	public int GetHealAmt(int level){
		if (level >= healFactorLevel) {
			return (int)(HealAmt + (level - healFactorLevel) * healFactor);
		}
		return (int)HealAmt;
	}
	
	public float HealFactor {
		get{ return healFactor;}
		set{ healFactor = value;}
	}
	public int HealFactorLevel {
		get{ return healFactorLevel;}
		set{ healFactorLevel = value;}
	}
	public bool HealAll {
		get{ return healAll;}
		set{ healAll = value;}
	}
	public int AttackPlusAmt {
		get{ return attackPlusAmt;}
		set{ attackPlusAmt = value;}
	}
	public int GetAttackPlusAmt(int level){
		if (level >= attackPlusFactorLevel) {
			return attackPlusAmt + (level - attackPlusFactorLevel) * attackPlusFactor;
		}
		return attackPlusAmt;
	}
	public int AttackPlusFactor {
		get{ return attackPlusFactor;}
		set{ attackPlusFactor = value;}
	}
	public int AttackPlusFactorLevel {
		get{ return attackPlusFactorLevel;}
		set{ attackPlusFactorLevel = value;}
	}
	public float ProtectionPercent {
		get{ return protectionPercent;}
		set{ protectionPercent = value;}
	}
	public float ProtectionFactor {
		get{ return protectionFactor;}
		set{ protectionFactor = value;}
	}
	public int ProtectionFactorLevel {
		get{ return protectionFactorLevel;}
		set{ protectionFactorLevel = value;}
	}
	/// <summary>
	/// Protection is returned without clamping, so large levels can push it past 1.
	/// </summary>
	public float GetProtectionAmt(int level){
		if (level >= protectionFactorLevel) {
			return protectionPercent + (level - protectionFactorLevel) * ProtectionFactor;
		}
		return protectionPercent;
	}
	

	public bool ProtectionAll {
		get{ return protectionAll;}
		set{ protectionAll = value;}
	}
}

/*
 * Counts boosters by index 1 to 5 and shares the most recently started instance through a static
 * getter.
 */
using UnityEngine;

public class GameBottomBannerView : MonoBehaviour {
	private const int BOOSTER_COUNT = 5;
	private int[] _boostNumbers = new int[BOOSTER_COUNT+1];  // by booster index 1 to 5
	private static GameBottomBannerView _instance;

	// Use this for initialization
	void Start () {
		_instance = this;
	}

	/// <summary>
	/// Null until some instance's Start has run in a played frame.
	/// </summary>
	public static GameBottomBannerView GetInstance() {
		return _instance;
	}

	public void AddBoostByNumberEx(int boosterIndex, int number) {
		_boostNumbers[boosterIndex] += number;
	}

	public int GetBoostNumber(int boosterIndex) {
		return _boostNumbers[boosterIndex];
	}
}

using System.Collections.Generic;

public class GameEngine {
	// Diamonds of each pack: they stand in for the game's price list.
	private static readonly Dictionary<string, int> PACK_DIAMONDS = new Dictionary<string, int> {
		{"dPack1", 60}, {"dPack2", 300}, {"dPack3", 680}, {"dPack4", 1280},
		{"dPack5", 3280}, {"dPack6", 6480}, {"LPack", 9980}
	};
	private int _diamonds;
	private static GameEngine _instance;

	private GameEngine() {
	}

	public static GameEngine GetInstance() {
		if (_instance == null) {
			_instance = new GameEngine();
		}
		return _instance;
	}

	// A pack the table lacks, such as "FAIL", credits nothing.
	public void PurchaseCorns(string pack) {
		int diamonds;
		if (PACK_DIAMONDS.TryGetValue(pack, out diamonds)) {
			_diamonds += diamonds;
		}
	}

	public int Diamonds {
		get{ return _diamonds; }
	}
}

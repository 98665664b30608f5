// A plain stand-in for NGUI's sprite widget, a renderer: it holds what the scripts set and draws nothing.
using UnityEngine;

public class UISprite : MonoBehaviour {
	public string spriteName;
	public int depth;
	public float alpha = 1f;

	// Nothing to size without an atlas.
	public void MakePixelPerfect() {
	}
}

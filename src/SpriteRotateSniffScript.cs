/*
 * Sways a UISprite back and forth around its z axis without pause. The angle ramps from
 * -rotateMax/2 to +rotateMax/2 over rotateFrameCount frames, then ramps back.
 */
using UnityEngine;

public class SpriteRotateSniffScript : MonoBehaviour {
		private Quaternion origRotation;
		private int frameIndex;
		public int rotateFrameCount = 30;
		public float rotateMax = 30f;
		public int ratio = 30;
		UISprite _sprite;
		private bool animFlag;
		
		// Use this for initialization
		void Start () {
				_sprite = this.GetComponent(typeof(UISprite)) as UISprite;
				origRotation = _sprite.transform.localRotation;
				frameIndex = 0;
		}
	
		// Update is called once per frame
		void Update () {
			float f;
			if (frameIndex < rotateFrameCount) {
				// Resetting to origRotation before each Rotate call makes the angle absolute
				// instead of adding up over frames. On the wrap frame, frameIndex goes to 0 and
				// then 1, so that frame keeps its last pose.
				_sprite.transform.localRotation = origRotation;
				f = (rotateMax*frameIndex)/rotateFrameCount - rotateMax/2;
				_sprite.transform.Rotate(new Vector3(0f, 0f, -1f), f);
			} else if (frameIndex <= rotateFrameCount*2) {
				_sprite.transform.localRotation = origRotation;
				f = (rotateMax*(rotateFrameCount*2-frameIndex))/rotateFrameCount - rotateMax/2;
				_sprite.transform.Rotate(new Vector3(0f, 0f, -1f), f);
			} else {
				frameIndex = 0;
			}
			frameIndex++;
		}
}

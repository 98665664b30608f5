/*
 * Gives an object an occasional squash and stretch. Each idle frame has a random chance to start a
 * cycle. The cycle widens x and narrows y by up to scaleMax over scaleFrameCount frames, eases
 * back over the same number of frames, and then restores the original scale.
 */
using UnityEngine;

public class ObjectScaleSniffScript : MonoBehaviour {
		private Vector3 origScale;
		private int frameIndex;
		private bool animFlag;
		public int scaleFrameCount = 30;
		public float scaleMax = 0.1f;
		public int ratio = 30;

		// Use this for initialization
		void Start () {
				origScale = this.transform.localScale;
				frameIndex = 0;
		}
	
		// Update is called once per frame
		void Update () {
				if (!animFlag) {
						// The integer overload of Random.Range excludes its maximum, so with ratio
						// 30 the roll is 1 to 29 and a cycle starts with a 1 in 29 chance per
						// frame. A ratio of 2 or less never rolls 2.
						int count = Random.Range(1, ratio);
					if (count == 2) {
						animFlag = true;
						frameIndex = 0;
					}
				} else {
					float f;
					if (frameIndex < scaleFrameCount) {
								f = (scaleMax*frameIndex)/scaleFrameCount;
								this.transform.localScale = new Vector3(origScale.x*(1f+f), origScale.y*(1f-f), this.transform.localScale.z);
						} else if (frameIndex < scaleFrameCount*2) {
						f = (scaleMax*(scaleFrameCount*2-frameIndex))/scaleFrameCount;
						this.transform.localScale = new Vector3(origScale.x*(1f+f), origScale.y*(1f-f), this.transform.localScale.z);
					} else {
						this.transform.localScale = origScale;
						animFlag = false;
					}
					frameIndex++;

				}
		}
}

/*
 * Animates a booster icon that waits, then shows and flies to a target object, then credits the
 * booster and spawns a star effect at the target. The spawner sets BoosterIndex and DelayFrame,
 * and it must call SetStartEndTarget before the flight starts, because Update reads endObj on
 * every flying frame. All timing is counted in Update calls, not in seconds.
 */
using UnityEngine;

    public class BoosterBulletScript : MonoBehaviour {
        private int boosterIndex=1;
        private int delayFrame;
        public const int FLY_FRAMES = 30;
        private GameObject startObj;
        private GameObject endObj;
        private int frameIndex;
        private UISprite _sprite;
        
        public int BoosterIndex {
                get {return boosterIndex;}
                set {boosterIndex = value;}
        }

        public int DelayFrame {
                get {return delayFrame;}
                set {delayFrame = value;}
        }
        // Use this for initialization
        void Start () {
            // The sprite name is picked from boosterIndex 1 to 5; any other index keeps the
            // sprite's current name. Alpha starts at 0, so the icon stays hidden through the
            // delay.
            _sprite = this.GetComponent(typeof(UISprite)) as UISprite;

            switch (boosterIndex) {
            case 1: _sprite.spriteName = "PropItem1"; break;
            case 2: _sprite.spriteName = "PropItem2"; break;
            case 3: _sprite.spriteName = "PropItem3"; break;
            case 4: _sprite.spriteName = "PropItem4"; break;
            case 5: _sprite.spriteName = "PropItem5"; break;
            }
            
            _sprite.MakePixelPerfect();
            _sprite.transform.localScale = new Vector3(60f, 60f, 1f);
            transform.localPosition = new Vector3(transform.localPosition.x,transform.localPosition.y, transform.localPosition.z-30);
            _sprite.depth = 200;
            _sprite.alpha = 0f;

        }
	
        // Update is called once per frame
        void Update () {
            // Example with DelayFrame 2: frameIndex is 1 on the first call. The icon is hidden for
            // frames 1 to 5, flies on frames 6 to 35, and finishes at frame 36.
            frameIndex++;
            if (frameIndex < delayFrame*3) { //delay show
            } else if (frameIndex >= FLY_FRAMES + delayFrame*3) {
                // Unity defers Destroy to the end of the frame, so the crediting and the star
                // spawn below still run.
                GameObject.Destroy(this.gameObject);
                GameBottomBannerView.GetInstance().AddBoostByNumberEx(boosterIndex, 1);     
                
                GameObject obj = (GameObject)Object.Instantiate(GameTopBannerView.GetInstance().gatherStarPrefab);
                obj.transform.parent = GameBottomBannerView.GetInstance().transform;
                obj.transform.localScale = new Vector3(1f, 1f, 1f);                
                obj.transform.position = new Vector3(endObj.transform.position.x, endObj.transform.position.y, endObj.transform.position.z-0.2f);
            } else {
                 _sprite.alpha = 1f;
                 // Each step moves the remaining distance divided by the remaining frames. The
                 // divisor reaches 1 on the last flying frame, so the icon lands exactly on endObj
                 // even if endObj moved.
                 Vector3 distanceOffset = ((endObj.transform.position-this.transform.position)/(FLY_FRAMES+delayFrame*3-frameIndex));
                 this.transform.position += distanceOffset;
            }
        }

        public void SetStartEndTarget(GameObject obj1, GameObject obj2) {
            startObj = obj1;
            endObj = obj2;
        }
	
    }

/*
 * Forwards 2D trigger enter and exit to static events carrying this square's transform and the
 * other collider's transform. During level 1 a hit on Square0 moves the guide object onto Square1,
 * and a hit on Square1 idles the guide and ends the level-1 steps.
 */
using UnityEngine;

namespace PushSquares
{
    public class SquareCollisionDetector : MonoBehaviour
    {
        public delegate void SquareCollide(Transform square, Transform collider);
        /// <summary>
        /// Static, so one subscriber hears collisions from every detector instance.
        /// </summary>
        public static event SquareCollide OnCollideEnter;
        public static event SquareCollide OnCollideExit;
        void OnTriggerEnter2D(Collider2D other)
        {
            // With no enter subscriber, the level-1 guide steps below are skipped too.
            if (other != null && OnCollideEnter != null)
            {
                if (transform == null)
                {
                    Debug.Log("transform is null");
                }
                OnCollideEnter(transform, other.transform);
                if (this.gameObject.name=="Square0" && MenuStateInGame.isLevel1)
                {
                    // The guide is snapped to Square1 before parenting, so it then follows
                    // Square1.
                    GameObject.Find("GuideObject").transform.position = GameObject.Find("Square1").transform.position;
                    GameObject.Find("GuideObject").transform.parent = GameObject.Find("Square1").transform;
                    MenuStateInGame.touchSquare = true;
                }
                else if (this.gameObject.name == "Square1" && MenuStateInGame.isLevel1)
                {
                    GameObject.Find("GuideObject").GetComponent<Animator>().Play("Idle");
                    // Clearing isLevel1 keeps both guide branches from running again.
                    MenuStateInGame.isLevel1 = false;
                    MenuStateInGame.touchSquare = false;
                }
            }
        }

        void OnTriggerExit2D(Collider2D other)
        {
            if (other != null && OnCollideExit != null)
            {
                OnCollideExit(transform, other.transform);
            }
        }
    }
}

/*
 * Publishes the GameObject of the most recently awakened ViewTree through a static field.
 */
using UnityEngine;

namespace com.game.module
{
    [AddComponentMenu("NGUI/UI/ViewTree")]
    public class ViewTree : MonoBehaviour
    {
        public static GameObject go;
        void Awake()
        {
            go = this.gameObject;
        }
    }

}

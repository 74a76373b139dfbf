/*
 * A MonoBehaviour whose Start, OnGUI and Update are empty. Only ReceiveMemory acts: while
 * showMemory is true, it replaces the shared memory text with "mem:" followed by the received
 * string.
 */
using UnityEngine;
namespace com.game.utils
{
    public class FPS : MonoBehaviour
    {
        private float time;
        private int frames;
        public float updateInterval = 0.5f;
        public int num;
        public static FPS instance;
        private float lastInterval;
        public float updateMemoryInterval = 5;
        private float lastUpdateMemory;
        /// <summary>
        /// Static, so all FPS instances share one text, which starts as the placeholder "query
        /// mem".
        /// </summary>
        public static string memory = "query mem";
        private float fpsnum;
        private bool showMemory;

        void Start()
        {


        }
        void OnGUI()
        {
        }

        public void ReceiveMemory(string str)
        {
            if (showMemory)
            {
                memory = "mem:" + str;
            }
        }

        private AndroidJavaClass jc;
        private AndroidJavaObject jo;
        void Update()
        {
        }
    }
}

using UnityEngine;

namespace com.game.module
{
    /// <summary>
    /// The UI's view root, set by ClientUpdate once the UI root is in place.
    /// </summary>
    public class Viewport
    {
        public static GameObject go;
    }
}

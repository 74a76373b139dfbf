/*
 * Adds a component to this GameObject by resolving its full type name in AppStart.MainAssembly at
 * runtime, so callers pass only a string.
 */
using System;
using com.game.start;
using UnityEngine;

namespace Assets.Plugins
{
    public class DynamicComponentHelper : MonoBehaviour
    {
        public Component AddComponent(string componentClassFullName)
        {
            Type type = AppStart.MainAssembly.GetType(componentClassFullName);
            return gameObject.AddComponent(type);
        }
    }
}

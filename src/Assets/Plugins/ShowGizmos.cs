using UnityEngine;

namespace Assets.Plugins
{
    /// <summary>
    /// The other component that ClientUpdate.ClientStart may run the update on.
    /// </summary>
    public class ShowGizmos : MonoBehaviour
    {
    }
}

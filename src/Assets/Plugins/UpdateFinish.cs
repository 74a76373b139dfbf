/*
 * Declares a parameterless void callback type for signalling that an update finished.
 */
using UnityEngine;

namespace Assets.Plugins
{
    public delegate void UpdateFinish();
}

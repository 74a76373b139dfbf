/*
 * Plain inspector data: a warning flag and an X animation speed.
 */
using UnityEngine;
using com.game.module.core;

namespace com.u3d.bases.controller
{
    public class AnimationParameter : MonoBehaviour
    {
        public bool IsWarning = false;
        public float AnimationXSpeed;
    }
}

using System;
using UnityEngine;

namespace com.game.module
{
    /// <summary>
    /// 按钮: raises onClick with its object when NGUI sends OnClick
    /// </summary>
    public class Button : MonoBehaviour
    {
        public event Action<GameObject> onClick;

        public void OnClick()
        {
            if (onClick != null)
            {
                onClick(gameObject);
            }
        }
    }
}

/*
 * On Start, adds the ButterflySkill type from AppStart.MainAssembly to this object, so
 * AppStart.LoadMain must already have set MainAssembly.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using com.game.start;

namespace Assets.Plugins
{
    public class ButterflySkillData:MonoBehaviour
    {
        public List<Transform> BomTransforms;
        public float CurrentBomIndex;
        void Start()
        {
            Type tp = AppStart.MainAssembly.GetType("com.game.SkillLogic.ButterflySkill");
            this.gameObject.AddComponent(tp);

        }
    }
}

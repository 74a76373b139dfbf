// Stand-in for the game's own code (assembly Assembly-CSharp), which AppStart loads from the code bundle
// at run time: the classes that AppStart and ButterflySkillData look up, each logging when it starts.
using UnityEngine;

namespace com.game
{
    public class Main : MonoBehaviour
    {
        void Start()
        {
            Debug.Log("com.game.Main started");
        }
    }
}

namespace com.game.SkillLogic
{
    public class ButterflySkill : MonoBehaviour
    {
        void Start()
        {
            Debug.Log("com.game.SkillLogic.ButterflySkill started");
        }
    }
}

// Stand-in for the Behavior Designer runtime (BehaviorDesigner.Runtime), which cannot be had here:
// a behaviour tree is a component that counts the ticks it is given; no tasks are run.
using UnityEngine;

namespace BehaviorDesigner.Runtime
{
    public class BehaviorTree : MonoBehaviour
    {
        public int tickCount;
    }

    public class BehaviorManager
    {
        public static BehaviorManager instance = new BehaviorManager();

        public void Tick(BehaviorTree behavior)
        {
            behavior.tickCount++;
            Debug.Log($"BehaviorTree on {behavior.gameObject.name}: tick {behavior.tickCount}");
        }
    }
}

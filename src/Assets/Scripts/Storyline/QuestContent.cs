using BehaviorDesigner.Runtime;
using UnityEngine;

public class QuestContent : MonoBehaviour
{
    private BehaviorTree bh;
    public void QuestContentUpdate()
    {
        BehaviorManager.instance.Tick(bh);
    }
}

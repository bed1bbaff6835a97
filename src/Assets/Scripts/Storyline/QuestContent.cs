/*
 * Ticks the BehaviorTree on the same GameObject once per QuestContentUpdate call; Awake looks the
 * tree up.
 */
using BehaviorDesigner.Runtime;
using UnityEngine;

public class QuestContent : MonoBehaviour
{
    private BehaviorTree bh;

    void Awake()
    {
        bh = GetComponent<BehaviorTree>();
    }

    public void QuestContentUpdate()
    {
        BehaviorManager.instance.Tick(bh);
    }
}

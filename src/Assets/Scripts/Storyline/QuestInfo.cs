/*
 * Asset holding a quest's name, description and done and stopped flags, creatable from the asset
 * menu; it has no logic.
 */
using System;
using UnityEngine;
using UnityEngine.UIElements;

[Serializable, CreateAssetMenu(menuName = "Undying/Quest/Quest")]
public class QuestInfo : ScriptableObject
{
    [Header("名字")]
    public string questName;
    [Header("描述")]
    public string description;
    [Header("是否完成")]
    public bool selfDone;
    [Header("是否被终止")]
    public bool selfStopped;
}

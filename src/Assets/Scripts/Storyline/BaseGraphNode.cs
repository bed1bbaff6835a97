/*
 * Empty serializable abstract base that adds nothing to BaseNode.
 */
using System;
using GraphProcessor;
using UnityEngine.Scripting.APIUpdating;

[Serializable]
public abstract class BaseGraphNode : BaseNode
{

}

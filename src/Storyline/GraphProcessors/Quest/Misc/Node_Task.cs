/*
 * Empty abstract base for task nodes such as MissionTipNode.
 */
namespace Undying.Storyline
{
    public abstract class TaskGraphNode : StorylineBaseNode
    {
    }
}

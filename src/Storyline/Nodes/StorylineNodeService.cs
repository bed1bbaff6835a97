/*
 * Static helper that returns a node's State, which is read through GetState.
 */
namespace Undying.Storyline
{
    public static class StorylineNodeService
    {
        public static QuestState GetStorylineNodeState(StorylineBaseNode storylineBaseNode)
        {
            return storylineBaseNode.State;
        }
    }
}

/*
 * Top-level storyline graph. StorylineGraphProcessor replaces its runningQuestGraphs set on each
 * tick, and Log reports through LogError only when debug is set.
 */
using System.Collections.Generic;
using GraphProcessor;
using UnityEngine;

namespace Undying.Storyline
{
    public class StorylineGraph : BaseGraph
    {
        [SerializeField]
        private bool debug;

        public HashSet<QuestGraphBase> runningQuestGraphs = new HashSet<QuestGraphBase>();

        private void Log(string str)
        {
            if (debug)
            {
                UnityEngine.Debug.LogError(str);
            }
        }
    }
}

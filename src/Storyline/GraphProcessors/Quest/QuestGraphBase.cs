/*
 * Node graph for one quest that adds only a questId string to BaseGraph.
 */
using GraphProcessor;
using UnityEngine;

namespace Undying.Storyline
{
    public class QuestGraphBase : BaseGraph
    {
        public string questId;
    }
}

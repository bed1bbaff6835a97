/*
 * Runs one tick of the whole storyline. It first runs every storyline node in compute order, then
 * collects the quest graph of each quest node that is Enable or Entered. It copies that list into
 * a fresh set on the graph and runs each listed quest graph through its own QuestGraphProcessor.
 */
using System.Collections.Generic;
using System.Linq;

namespace Undying.Storyline
{
    public class StorylineGraphProcessor : IGraphProcessor
    {
        // 记录storyline和运行时创建的所有任务；赋值在后，使用在前
        public StorylineGraph storylineGraph;
        public List<QuestGraphBase> runningQuestGraphs;
        public StorylineGraphProcessor(StorylineGraph graph)
        {
            storylineGraph = graph;
            runningQuestGraphs = new List<QuestGraphBase>();
        }

        public void Run()
        {
            // The list is rebuilt from scratch on each tick, so quests that have left Enable or
            // Entered drop out.
            runningQuestGraphs.Clear();
            foreach (StorylineBaseNode node in storylineGraph.GetNodesInComputeOrder())
            {
                node.Run();
            }

            foreach (QuestBaseNode quest in storylineGraph.nodes.OfType<QuestBaseNode>())
            {
                if (quest.questGraph != null && (quest.State == QuestState.Enable || quest.State == QuestState.Entered))
                {
                    runningQuestGraphs.Add(quest.questGraph);
                }
            }
            storylineGraph.runningQuestGraphs = new HashSet<QuestGraphBase>(runningQuestGraphs);

            foreach (QuestGraphBase questGraph in runningQuestGraphs)
            {
                new QuestGraphProcessor(questGraph).Run();
            }
        }
    }
}

using System.Collections.Generic;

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
            runningQuestGraphs.Clear();
        }
    }
}

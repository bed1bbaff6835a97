/*
 * Evaluates one quest graph once by calling Run on each node in compute order, so upstream edge
 * buffers are written before they are read.
 */
namespace Undying.Storyline
{
    public class QuestGraphProcessor : IGraphProcessor
    {
        public QuestGraphBase questGraph;

        public QuestGraphProcessor(QuestGraphBase graph)
        {
            questGraph = graph;
        }

        public void Run()
        {
            foreach (StorylineBaseNode node in questGraph.GetNodesInComputeOrder())
            {
                node.Run();
            }
        }
    }
}

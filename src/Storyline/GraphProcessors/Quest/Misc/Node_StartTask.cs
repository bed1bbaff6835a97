/*
 * Entry node of a quest graph: its State always reads Entered, and each run writes Entered to its
 * output edges for connected nodes to read.
 */
using GraphProcessor;

namespace Undying.Storyline
{
    [ShowInGraph(typeof(QuestGraphBase)), NodeMenuItem("QuestGraph/Start")]
    public class StartTaskNode : StorylineBaseNode
    {
        [Output]
        public int output;

        public override string name => "Start(Task)";

        protected override void Process()
        {
            this.OutputValue = (int)QuestState.Entered;
        }

        protected override QuestState GetState()
        {
            return QuestState.Entered;
        }
    }
}

/*
 * Storyline entry node: GetState is fixed to Entered and SetState is the base no-op, so State
 * always reads Entered and each run writes Entered to its output edges.
 */
using System;
using GraphProcessor;

namespace Undying.Storyline
{
    [ShowInGraph(typeof(StorylineGraph)), NodeMenuItem("Start")]
    public class StartNode : StorylineBaseNode
    {
        [NonSerialized, Output]
        public int output;

        public override string name => "Start(Quest)";

        protected override void Process()
        {
            this.State = QuestState.Entered;
            this.OutputValue = (int)State;
        }

        protected override QuestState GetState()
        {
            return QuestState.Entered;
        }
    }
}

/*
 * Storyline node standing for one quest and its own quest graph. On a run it becomes Enable once
 * Entered arrives, and Process leaves it unchanged after that; Stop sets Completed and Clear sets
 * Disabled. StorylineGraphProcessor runs the quest graph while the node is Enable or Entered.
 * QuestNode supplies the state storage that the abstract base lacks.
 */
using System;
using GraphProcessor;
using UnityEngine;

namespace Undying.Storyline
{
    [ShowInGraph(typeof(StorylineGraph))]
    public abstract class QuestBaseNode : StorylineBaseNode
    {
        public string description = "输入描述";

        [SerializeField]
        public QuestGraphBase questGraph;

        [SerializeField]
        public string questId;

        [NonSerialized, Input]
        public int input;

        [NonSerialized, Output]
        public int output;

        public override void Clear()
        {
            State = QuestState.Disabled;
        }

        /// <summary> 当前节点被强制完成 </summary>
        public override void Stop()
        {
            // EitherNode calls this on branches that are still Enable once another branch has
            // reached Entered.
            State = QuestState.Completed;
        }

        protected override void Process()
        {
            switch (State)
            {
                case QuestState.Disabled:
                    if (InputValue == (int)QuestState.Entered)
                    {
                        State = QuestState.Enable;
                    }
                    break;
                case QuestState.Enable:
                    break;
                case QuestState.Entered:
                    break;
                case QuestState.Completed:
                    break;
            }

            // A following QuestNode needs Entered, so it stays Disabled while this node is only
            // Enable.
            OutputValue = (int)State;
        }
    }

    [NodeMenuItem("Quest")]
    public class QuestNode : QuestBaseNode
    {
        private QuestState internalState;

        protected override QuestState GetState()
        {
            return this.internalState;
        }

        protected override void SetState(QuestState state)
        {
            this.internalState = state;
        }
    }
}

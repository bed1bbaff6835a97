/*
 * Terminal node that advances its own state on each run, but only inside a quest graph; in any
 * other graph the state is left as it is and only copied to OutputValue. It has no output port, so
 * Run writes that value to no edge.
 */
using System;
using GraphProcessor;
using UnityEngine;
using UnityEngine.Serialization;

namespace Undying.Storyline
{
    [ShowInGraph(typeof(StorylineGraph)), NodeMenuItem("End")]
    public class EndNode : StorylineBaseNode
    {
        [NonSerialized, Input]
        public int input;

        private QuestState internalState;

        public override string name => "End(Quest)";

        protected override QuestState GetState()
        {
            return this.internalState;
        }

        protected override void SetState(QuestState state)
        {
            this.internalState = state;
        }

        protected override void Process()
        {
            if (this.graph is QuestGraphBase)
            {
                // With Entered arriving on every run, the state cycles from Disabled to Enable to
                // Entered and back to Disabled. Entered and Completed reset to Disabled without
                // checking the input, so Entered lasts exactly one run.
                switch (this.State)
                {
                    case QuestState.Disabled:
                        if (this.InputValue == (int)QuestState.Entered)
                        {
                            this.State = QuestState.Enable;
                        }
                        break;
                    case QuestState.Enable:
                        if (this.InputValue == (int)QuestState.Entered)
                        {
                            this.State = QuestState.Entered;
                        }
                        break;
                    case QuestState.Entered:
                        this.State = QuestState.Disabled;
                        break;
                    case QuestState.Completed:
                        this.State = QuestState.Disabled;
                        break;
                    default:
                        throw new ArgumentOutOfRangeException();
                }
            }
            OutputValue = (int)State;
        }
    }
}

/*
 * Base for all storyline and quest nodes. Run reads InputValue from the first input edge and calls
 * the library's OnProcess, which runs Process. It then writes OutputValue into the
 * passThroughBuffer of every outgoing edge, where downstream nodes read it during their own Run,
 * so nodes must be run in compute order. State goes through GetState and SetState, which by
 * default read Disabled and ignore writes.
 */
using System.Collections.Generic;
using GraphProcessor;

namespace Undying.Storyline
{
    public abstract class StorylineBaseNode : BaseNode
    {
        public override string name => GetType().Name;

        public int InputValue { get; set; }

        public int OutputValue { get; set; }

        public QuestState State
        {
            get => GetState();
            set => SetState(value);
        }

        protected virtual QuestState GetState()
        {
            return QuestState.Disabled;
        }

        protected virtual void SetState(QuestState state)
        {
        }

        public virtual void Clear()
        {
        }

        /// <summary> 当前节点被强制完成 </summary>
        public virtual void Stop()
        {
        }

        /// <summary> 处理器每次运行时调用：读取输入，处理节点，再把输出写到所有输出连线上 </summary>
        public void Run()
        {
            InputValue = CustomGetInputValue();
            OnProcess();
            foreach (NodePort port in outputPorts)
            {
                foreach (SerializableEdge edge in port.GetEdges())
                {
                    edge.passThroughBuffer = OutputValue;
                }
            }
        }

        protected virtual int CustomGetInputValue()
        {
            if (inputPorts.Count == 0)
            {
                return InputValue;
            }

            List<SerializableEdge> edges = inputPorts[0].GetEdges();
            if (edges.Count == 0)
            {
                return InputValue;
            }

            // Only the first edge of the first port is read; join nodes override this method to
            // combine several edges.
            return (int)edges[0].passThroughBuffer;
        }

        protected override void Process()
        {
            OutputValue = (int)State;
        }
    }
}

/*
 * Joins alternative storyline paths: the output becomes Entered as soon as any incoming edge
 * carries Entered, and otherwise reads Disabled. When that happens, Process also calls Stop on
 * every upstream node still in Enable, which closes the branches not taken; quest nodes are marked
 * Completed by Stop. This node has no custom input handler, so inputs is never filled here.
 */
using System.Collections.Generic;
using GraphProcessor;

namespace Undying.Storyline
{
    [NodeMenuItem("Either")]
    [ShowInGraph(typeof(StorylineGraph))]
    [ShowInGraph(typeof(QuestGraphBase))]
    public class EitherNode : StorylineBaseNode
    {
        [Input]
        public IEnumerable<int> inputs;

        [Output(allowMultiple = true)]
        public int output;

        protected override void Process()
        {
            OutputValue = InputValue;

            if (OutputValue == (int)QuestState.Entered)
            {
                // Every input port is scanned here, although CustomGetInputValue reads only the
                // first one.
                for (int i = 0; i < inputPorts.Count; i++)
                {
                    List<SerializableEdge> edges = inputPorts[i].GetEdges();
                    for (int j = 0; j < edges.Count; j++)
                    {
                        StorylineBaseNode node = edges[j].outputNode as StorylineBaseNode;
                        if (node != null && node.State == QuestState.Enable)
                        {
                            node.Stop();
                        }
                    }
                }
            }
        }

        protected override int CustomGetInputValue()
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

            foreach (SerializableEdge edge in edges)
            {
                // The first Entered edge decides, so edges reading Disabled, Entered and Enable
                // give Entered.
                if ((int)edge.passThroughBuffer == (int)QuestState.Entered)
                {
                    return (int)QuestState.Entered;
                }
            }

            return (int)QuestState.Disabled;
        }

        // 端口修改方法触发的前提条件是：节点结构修改 - 节点连线改变或点击端口绘制区域的“加号”生成新端口
        // 端口增减时，节点绘制回调会被再次调用，原输入连线将断开
        [CustomPortBehavior(nameof(inputs))]
        private IEnumerable<PortData> GetPortsForInputs(List<SerializableEdge> edges)
        {
            yield return new PortData { displayName = "In 0", displayType = typeof(int), acceptMultipleEdges = true };
        }
    }
}

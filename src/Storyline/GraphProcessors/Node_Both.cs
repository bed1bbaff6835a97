/*
 * Joins several storyline paths, so the output reads Entered only when every incoming edge carries
 * Entered. The base Run calls CustomGetInputValue to collapse the edge buffers into InputValue.
 * Process copies that value to OutputValue, and Run then writes it to the single outgoing edge.
 * GetInputs separately copies the raw edge values into _cache and exposes them as inputs; _cache
 * is created in Enable, so Enable must run before GetInputs.
 */
using System.Collections.Generic;
using GraphProcessor;

namespace Undying.Storyline
{
    [NodeMenuItem("Both")]
    [ShowInGraph(typeof(StorylineGraph))]
    [ShowInGraph(typeof(QuestGraphBase))]
    public class BothNode : StorylineBaseNode
    {
        [Input]
        public IEnumerable<int> inputs;

        [Output(allowMultiple = false)]
        public int output;

        /// <summary> 缓存当前节点检查时的输入路径状态 </summary>
        List<int> _cache;

        protected override void Enable()
        {
            _cache = new List<int>();
        }

        protected override void Process()
        {
            OutputValue = InputValue;
        }

        protected override int CustomGetInputValue()
        {
            // With no port or no edges, the previous InputValue is kept, so an unconnected node
            // repeats its last value.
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
                // Three Entered edges plus one edge still Disabled or Enable are enough to return
                // Disabled for the whole join.
                if ((int)edge.passThroughBuffer != (int)QuestState.Entered)
                {
                    return (int)QuestState.Disabled;
                }
            }

            return (int)QuestState.Entered;
        }

        // 端口修改方法触发的前提条件是：节点结构修改 - 节点连线改变或点击端口绘制区域的“加号”生成新端口
        // 端口增减时，节点绘制回调会被再次调用，原输入连线将断开
        [CustomPortBehavior(nameof(inputs))]
        private IEnumerable<PortData> GetPortsForInputs(List<SerializableEdge> edges)
        {
            yield return new PortData { displayName = "In 0", displayType = typeof(int), acceptMultipleEdges = true };
        }

        // 虽然inputs是IEnumerable类型，但方法参数列表只能为List类型
        [CustomPortInput(nameof(inputs), typeof(int), allowCast = true)]
        public void GetInputs(List<SerializableEdge> edges)
        {
            _cache.Clear();
            foreach (SerializableEdge edge in edges)
            {
                _cache.Add((int)edge.passThroughBuffer);
            }

            inputs = _cache;
        }
    }
}

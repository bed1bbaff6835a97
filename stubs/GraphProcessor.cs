// Stand-in for the NodeGraphProcessor runtime (namespace GraphProcessor), which cannot be had here:
// only the members that the project calls. A graph holds nodes and the edges between their ports,
// builds each node's ports from its [Input]/[Output] fields and gives the nodes in compute order.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;

namespace GraphProcessor
{
    public class BaseGraph : ScriptableObject
    {
        public List<BaseNode> nodes = new List<BaseNode>();

        public List<SerializableEdge> edges = new List<SerializableEdge>();

        public void AddNode(BaseNode node)
        {
            nodes.Add(node);
            node.Initialize(this);
        }

        /// <summary> Joins an output port to an input port; a port that takes one edge drops the edge it had. </summary>
        public SerializableEdge Connect(NodePort inputPort, NodePort outputPort)
        {
            foreach (NodePort port in new[] { inputPort, outputPort }.Where(p => !p.acceptMultipleEdges))
            {
                foreach (SerializableEdge old in port.GetEdges().ToList())
                {
                    edges.Remove(old);
                    old.inputPort.GetEdges().Remove(old);
                    old.outputPort.GetEdges().Remove(old);
                }
            }
            SerializableEdge edge = new SerializableEdge { inputPort = inputPort, outputPort = outputPort, inputNode = inputPort.owner, outputNode = outputPort.owner };
            inputPort.GetEdges().Add(edge);
            outputPort.GetEdges().Add(edge);
            edges.Add(edge);
            return edge;
        }

        /// <summary> The nodes, each after every node that feeds it. </summary>
        public List<BaseNode> GetNodesInComputeOrder()
        {
            List<BaseNode> order = new List<BaseNode>();
            foreach (BaseNode node in nodes)
            {
                AddInComputeOrder(node, order);
            }
            return order;
        }

        private static void AddInComputeOrder(BaseNode node, List<BaseNode> order)
        {
            if (order.Contains(node))
            {
                return;
            }
            foreach (SerializableEdge edge in node.inputPorts.SelectMany(p => p.GetEdges()))
            {
                AddInComputeOrder(edge.outputNode, order);
            }
            order.Add(node);
        }
    }

    public abstract class BaseNode
    {
        public BaseGraph graph;

        public List<NodePort> inputPorts = new List<NodePort>();

        public List<NodePort> outputPorts = new List<NodePort>();

        public virtual string name => GetType().Name;

        internal void Initialize(BaseGraph owner)
        {
            graph = owner;
            foreach (FieldInfo field in GetType().GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
            {
                InputAttribute input = field.GetCustomAttribute<InputAttribute>();
                OutputAttribute output = field.GetCustomAttribute<OutputAttribute>();
                if (input == null && output == null)
                {
                    continue;
                }
                NodePort port = new NodePort { owner = this, displayName = field.Name, acceptMultipleEdges = output?.allowMultiple ?? false };
                MethodInfo behavior = FindMethod<CustomPortBehaviorAttribute>(a => a.fieldName == field.Name);
                if (behavior != null)
                {
                    // The library makes a port for every PortData the method yields and uses its
                    // displayType; this stub keeps only the first PortData and ignores
                    // displayType.
                    PortData data = ((IEnumerable<PortData>)behavior.Invoke(this, new object[] { port.GetEdges() })).First();
                    port.displayName = data.displayName;
                    port.acceptMultipleEdges = data.acceptMultipleEdges;
                }
                port.customInput = FindMethod<CustomPortInputAttribute>(a => a.fieldName == field.Name);
                (input != null ? inputPorts : outputPorts).Add(port);
            }
            Enable();
        }

        protected virtual void Enable()
        {
        }

        protected virtual void Process()
        {
        }

        /// <summary> Hands each input port's edges to its [CustomPortInput] method, then processes the node. </summary>
        public void OnProcess()
        {
            foreach (NodePort port in inputPorts)
            {
                port.customInput?.Invoke(this, new object[] { port.GetEdges() });
            }
            // After Process the library copies each output field into its edges'
            // passThroughBuffer; this stub never does, so that buffer stays null.
            Process();
        }

        private MethodInfo FindMethod<T>(Func<T, bool> match) where T : Attribute
        {
            return GetType().GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
                .FirstOrDefault(m => m.GetCustomAttribute<T>() is T attribute && match(attribute));
        }
    }

    public class NodePort
    {
        public BaseNode owner;

        public string displayName;

        public bool acceptMultipleEdges;

        /// <summary> The node's [CustomPortInput] method for this port, if it has one. </summary>
        internal MethodInfo customInput;

        private readonly List<SerializableEdge> edges = new List<SerializableEdge>();

        public List<SerializableEdge> GetEdges()
        {
            return edges;
        }
    }

    public class SerializableEdge
    {
        public BaseNode inputNode;

        public BaseNode outputNode;

        public NodePort inputPort;

        public NodePort outputPort;

        public object passThroughBuffer;
    }

    public class PortData
    {
        public string displayName;

        public Type displayType;

        public bool acceptMultipleEdges;
    }

    [Serializable]
    public class SerializableObject
    {
    }

    [Serializable]
    public class ExposedParameter
    {
        public string name;

        public object value;

        public Type GetValueType()
        {
            return value.GetType();
        }
    }

    [AttributeUsage(AttributeTargets.Field)]
    public class InputAttribute : Attribute
    {
    }

    [AttributeUsage(AttributeTargets.Field)]
    public class OutputAttribute : Attribute
    {
        public bool allowMultiple = true;
    }

    [AttributeUsage(AttributeTargets.Class)]
    public class NodeMenuItemAttribute : Attribute
    {
        public string menuTitle;

        public NodeMenuItemAttribute(string menuTitle)
        {
            this.menuTitle = menuTitle;
        }
    }

    [AttributeUsage(AttributeTargets.Method)]
    public class CustomPortBehaviorAttribute : Attribute
    {
        public string fieldName;

        public CustomPortBehaviorAttribute(string fieldName)
        {
            this.fieldName = fieldName;
        }
    }

    [AttributeUsage(AttributeTargets.Method)]
    public class CustomPortInputAttribute : Attribute
    {
        public string fieldName;

        public Type inputType;

        public bool allowCast;

        public CustomPortInputAttribute(string fieldName, Type inputType)
        {
            this.fieldName = fieldName;
            this.inputType = inputType;
        }
    }
}

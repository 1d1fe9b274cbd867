// Stand-in for Dynamo (DynamoCore, CoreNodeModels, ProtoCore), the host program that loads Orchid E's nodes.
// Dynamo can't run here: this holds only the members that Orchid E, its example and its tests call.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Xml;
using Dynamo.Graph;
using Dynamo.Graph.Connectors;
using Dynamo.Graph.Nodes;
using ProtoCore.AST.AssociativeAST;
using ProtoCore.Mirror;

// Namespaces that Orchid E names only in using lines. A namespace exists for another assembly only
// where it holds a type, so each holds an internal, empty one.
namespace Autodesk.DesignScript.Runtime { internal static class Namespace { } }

namespace Dynamo.Models { internal static class Namespace { } }

namespace Dynamo.Graph.Workspaces { internal static class Namespace { } }

namespace Dynamo.Graph
{
    public enum SaveContext { Copy, Undo }
}

namespace Dynamo.Graph.Nodes
{
    [AttributeUsage(AttributeTargets.Class)]
    public class NodeNameAttribute : Attribute
    {
        public NodeNameAttribute(string name) { Name = name; }
        public string Name { get; }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public class NodeCategoryAttribute : Attribute
    {
        public NodeCategoryAttribute(string category) { ElementCategory = category; }
        public string ElementCategory { get; }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public class NodeDescriptionAttribute : Attribute
    {
        /// <summary>
        /// The description is dropped in this stub, while Dynamo's attribute keeps it as
        /// ElementDescription.
        /// </summary>
        public NodeDescriptionAttribute(string description) { }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public class OutPortDescriptionsAttribute : Attribute
    {
        /// <summary>
        /// The port descriptions are dropped in this stub, while Dynamo's attribute keeps them for
        /// the node's output ports.
        /// </summary>
        public OutPortDescriptionsAttribute(params string[] descriptions) { }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public class IsDesignScriptCompatibleAttribute : Attribute { }

    [AttributeUsage(AttributeTargets.Class)]
    public class AlsoKnownAsAttribute : Attribute
    {
        /// <summary>
        /// The other names are dropped in this stub, while Dynamo's attribute keeps them in its
        /// Values.
        /// </summary>
        public AlsoKnownAsAttribute(params string[] values) { }
    }

    public enum PortType { Input, Output }

    public class PortData
    {
        /// <summary>
        /// The name and tooltip are ignored in this stub, while Dynamo's PortData keeps both for
        /// the port it describes.
        /// </summary>
        public PortData(string name, string toolTip) { }
    }

    public class PortModel
    {
        /// <summary>
        /// The port data is not used in this stub, so no port here has a name or tooltip, while a
        /// Dynamo port takes both from it.
        /// </summary>
        public PortModel(PortType portType, NodeModel owner, PortData data)
        {
            PortType = portType;
            Owner = owner;
        }

        public PortType PortType { get; }
        public NodeModel Owner { get; internal set; }
        public ObservableCollection<ConnectorModel> Connectors { get; } = new ObservableCollection<ConnectorModel>();
        public int Index => (PortType == PortType.Input ? Owner.InPorts : Owner.OutPorts).IndexOf(this);
    }

    public abstract class NodeModel : INotifyPropertyChanged
    {
        private MirrorData cachedValue;

        protected NodeModel()
        {
            Name = GetType().GetCustomAttribute<NodeNameAttribute>()?.Name ?? string.Empty;
        }

        public event PropertyChangedEventHandler PropertyChanged;

        public Guid GUID { get; } = Guid.NewGuid();
        public string Name { get; set; }
        public ObservableCollection<PortModel> InPorts { get; } = new ObservableCollection<PortModel>();
        public ObservableCollection<PortModel> OutPorts { get; } = new ObservableCollection<PortModel>();

        /// <summary>The value of the node's output after the graph ran; set by the engine.</summary>
        public MirrorData CachedValue
        {
            get => cachedValue;
            set
            {
                cachedValue = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(CachedValue)));
            }
        }

        public IdentifierNode GetAstIdentifierForOutputIndex(int outputIndex)
        {
            return new IdentifierNode($"var_{GUID:N}" + (OutPorts.Count > 1 ? $"_{outputIndex}" : string.Empty));
        }

        public virtual IEnumerable<AssociativeNode> BuildOutputAst(List<AssociativeNode> inputAstNodes)
        {
            return OutPorts.Select((port, index) => AstFactory.BuildAssignment(GetAstIdentifierForOutputIndex(index), AstFactory.BuildNullNode())).ToList();
        }

        /// <summary>Writes the node for copy/paste and undo.</summary>
        public XmlElement Serialize(XmlDocument xmlDocument, SaveContext context)
        {
            var element = xmlDocument.CreateElement(GetType().FullName);
            SerializeCore(element, context);
            return element;
        }

        /// <summary>Reads back what <see cref="Serialize"/> wrote.</summary>
        public void Deserialize(XmlElement nodeElement, SaveContext context)
        {
            DeserializeCore(nodeElement, context);
        }

        protected virtual void SerializeCore(XmlElement nodeElement, SaveContext context) { }

        protected virtual void DeserializeCore(XmlElement nodeElement, SaveContext context) { }
    }
}

namespace Dynamo.Graph.Connectors
{
    /// <summary>A wire from an output port to an input port.</summary>
    public class ConnectorModel
    {
        public ConnectorModel(PortModel start, PortModel end)
        {
            Start = start;
            End = end;
            start.Connectors.Add(this);
            end.Connectors.Add(this);
        }

        public PortModel Start { get; }
        public PortModel End { get; }

        public void Delete()
        {
            Start.Connectors.Remove(this);
            End.Connectors.Remove(this);
        }
    }
}

namespace Dynamo.Utilities
{
    public static class CollectionExtensions
    {
        public static ObservableCollection<T> ToObservableCollection<T>(this IEnumerable<T> items)
        {
            return new ObservableCollection<T>(items);
        }
    }
}

namespace Dynamo.Engine
{
    /// <summary>
    /// Runs nodes in the order given, as Dynamo's engine runs a graph: each node's output takes the value of the
    /// literal that its output AST assigns (a function call is not evaluated here: its value is null).
    /// </summary>
    public class EngineController
    {
        private readonly Dictionary<string, MirrorData> values = new Dictionary<string, MirrorData>();

        public RuntimeMirror GetMirror(string variableName)
        {
            return new RuntimeMirror(values[variableName]);
        }

        public void Run(params NodeModel[] nodes)
        {
            foreach (var node in nodes)
            {
                var assignment = node.BuildOutputAst(new List<AssociativeNode>()).OfType<BinaryExpressionNode>().First();
                var value = new MirrorData(assignment.RightNode is LiteralNode literal ? literal.Value : null);
                values[((IdentifierNode)assignment.LeftNode).Name] = value;
                node.CachedValue = value;
            }
        }
    }
}

namespace ProtoCore.Mirror
{
    public class RuntimeMirror
    {
        private readonly MirrorData data;

        public RuntimeMirror(MirrorData data) { this.data = data; }

        public MirrorData GetData() => data;
    }

    /// <summary>A value that the engine computed.</summary>
    public class MirrorData
    {
        public MirrorData(object data) { Data = data; }

        public object Data { get; }
        public bool IsCollection => Data is IEnumerable && !(Data is string);

        public IEnumerable<MirrorData> GetElements() => ((IEnumerable)Data).Cast<object>().Select(x => new MirrorData(x));

        public override string ToString() => Data?.ToString();
    }
}

namespace ProtoCore.AST.AssociativeAST
{
    /// <summary>A DesignScript AST node; ToString gives the DesignScript it stands for.</summary>
    public abstract class AssociativeNode { }

    public class IdentifierNode : AssociativeNode
    {
        public IdentifierNode(string name) { Name = name; }
        public string Name { get; }
        public override string ToString() => Name;
    }

    public abstract class LiteralNode : AssociativeNode
    {
        public abstract object Value { get; }
    }

    public class NullNode : LiteralNode
    {
        public override object Value => null;
        public override string ToString() => "null";
    }

    public class StringNode : LiteralNode
    {
        private readonly string value;
        public StringNode(string value) { this.value = value; }
        public override object Value => value;
        public override string ToString() => "\"" + value.Replace("\\", "\\\\").Replace("\"", "\\\"") + "\"";
    }

    public class IntNode : LiteralNode
    {
        private readonly long value;
        public IntNode(long value) { this.value = value; }
        public override object Value => value;
        public override string ToString() => value.ToString(CultureInfo.InvariantCulture);
    }

    public class DoubleNode : LiteralNode
    {
        private readonly double value;
        public DoubleNode(double value) { this.value = value; }
        public override object Value => value;
        public override string ToString() => value.ToString("0.0###############", CultureInfo.InvariantCulture);
    }

    public class FunctionCallNode : AssociativeNode
    {
        public FunctionCallNode(string className, string functionName, List<AssociativeNode> arguments)
        {
            ClassName = className;
            FunctionName = functionName;
            Arguments = arguments;
        }

        public string ClassName { get; }
        public string FunctionName { get; }
        public List<AssociativeNode> Arguments { get; }
        public override string ToString() => $"{ClassName}.{FunctionName}({string.Join(", ", Arguments)})";
    }

    public class BinaryExpressionNode : AssociativeNode
    {
        public BinaryExpressionNode(AssociativeNode leftNode, AssociativeNode rightNode)
        {
            LeftNode = leftNode;
            RightNode = rightNode;
        }

        public AssociativeNode LeftNode { get; }
        public AssociativeNode RightNode { get; }
        public override string ToString() => $"{LeftNode} = {RightNode};";
    }

    public static class AstFactory
    {
        public static BinaryExpressionNode BuildAssignment(AssociativeNode lhs, AssociativeNode rhs) => new BinaryExpressionNode(lhs, rhs);
        public static AssociativeNode BuildNullNode() => new NullNode();
        public static StringNode BuildStringNode(string value) => new StringNode(value);
        public static IntNode BuildIntNode(long value) => new IntNode(value);
        public static DoubleNode BuildDoubleNode(double value) => new DoubleNode(value);

        public static AssociativeNode BuildFunctionCall(string className, string functionName, List<AssociativeNode> arguments)
        {
            return new FunctionCallNode(className, functionName, arguments);
        }

        /// <summary>A call of the static method behind the delegate, named by its declaring type.</summary>
        public static AssociativeNode BuildFunctionCall(Delegate function, List<AssociativeNode> arguments)
        {
            return new FunctionCallNode(function.Method.DeclaringType.FullName, function.Method.Name, arguments);
        }
    }
}

namespace CoreNodeModels
{
    public class DynamoDropDownItem
    {
        public DynamoDropDownItem(string name, object item)
        {
            Name = name;
            Item = item;
        }

        public string Name { get; }
        public object Item { get; }
    }

    /// <summary>A node whose output is the item that the user picks from its list.</summary>
    public abstract class DSDropDownBase : NodeModel
    {
        public enum SelectionState { Done, Restore, None }

        protected DSDropDownBase(string outputName)
        {
            OutPorts.Add(new PortModel(PortType.Output, this, new PortData(outputName, string.Empty)));
            PopulateItems();
        }

        protected DSDropDownBase(string outputName, IEnumerable<PortModel> inPorts, IEnumerable<PortModel> outPorts)
        {
            foreach (var port in inPorts)
            {
                port.Owner = this;
                InPorts.Add(port);
            }
            foreach (var port in outPorts)
            {
                port.Owner = this;
                OutPorts.Add(port);
            }
            PopulateItems();
        }

        public ObservableCollection<DynamoDropDownItem> Items { get; set; } = new ObservableCollection<DynamoDropDownItem>();

        /// <summary>Index of the picked item; -1 while nothing is picked.</summary>
        public int SelectedIndex { get; set; } = -1;

        private string SelectedName => SelectedIndex >= 0 && SelectedIndex < Items.Count ? Items[SelectedIndex].Name : null;

        public void PopulateItems()
        {
            var previous = SelectedName;
            if (PopulateItemsCore(previous ?? string.Empty) == SelectionState.Restore && previous != null)
            {
                SelectedIndex = Items.IndexOf(Items.FirstOrDefault(x => x.Name == previous));
            }
        }

        protected abstract SelectionState PopulateItemsCore(string currentSelection);

        protected override void SerializeCore(XmlElement nodeElement, SaveContext context)
        {
            nodeElement.SetAttribute("index", $"{SelectedIndex}:{SelectedName}");
        }

        protected override void DeserializeCore(XmlElement nodeElement, SaveContext context)
        {
            var index = nodeElement.GetAttribute("index");
            if (index.Length > 0)
            {
                SelectedIndex = int.Parse(index.Split(':')[0], CultureInfo.InvariantCulture);
            }
        }
    }
}

/*
 * Drop-down base whose item values are doubles: it keeps IntegerDD's constructors and item
 * handling and changes only the emitted literal, unboxing each value with a (double) cast, so a
 * value boxed as any other type throws.
 */
using Dynamo.Graph.Nodes;
using Newtonsoft.Json;
using ProtoCore.AST.AssociativeAST;
using System.Collections.Generic;

namespace Orchid.E.Internals
{
    public abstract class DoubleDD : IntegerDD
    {
        public DoubleDD(string outputName, Dictionary<string, object> customEnum) : base(outputName, customEnum) { }

        [JsonConstructor]
        public DoubleDD(string outputName, Dictionary<string, object> customEnum, IEnumerable<PortModel> inPorts, IEnumerable<PortModel> outPorts)
            : base(outputName, customEnum, inPorts, outPorts) { }

        protected override AssociativeNode BuildValueNode(object value) => AstFactory.BuildDoubleNode((double)value);
    }
}

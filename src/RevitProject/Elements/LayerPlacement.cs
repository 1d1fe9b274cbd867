/*
 * Declares a Dynamo node for layer placement values. The enumeration base class gets the output
 * name and the type Orchid.RevitProject.Elements.LayerPlacement, and this class adds nothing else.
 */
using System.Collections.Generic;

using Autodesk.DesignScript.Runtime;

using Dynamo.Graph.Nodes;

using Newtonsoft.Json;

using Orchid.E.Internals;

using System;

namespace Orchid.E.RevitProject.Elements
{
    [NodeCategory("Orchid—Revit Project.Elements.SystemFamilyType.Query")]
    [NodeName("Compound Layer Placements")]
    [NodeDescription("Compound layer placement (Orchid) enumeration values.")]
    [OutPortDescriptions("Compound layer placement as enumeration type.")]
    [IsDesignScriptCompatible]
    public class LayerPlacement : EnumerationDD
    {
        private const string OutputName = "Enum";

        /// <summary>
        /// The type is fully qualified because this node class is also named LayerPlacement, so the
        /// bare name would refer to it instead.
        /// </summary>
        public LayerPlacement() : base(OutputName, typeof(Orchid.RevitProject.Elements.LayerPlacement)) { }
        /// <summary>
        /// Newtonsoft.Json uses this constructor when restoring saved ports. It must pass the same
        /// type as the parameterless constructor.
        /// </summary>
        [JsonConstructor]
        public LayerPlacement(IEnumerable<PortModel> inPorts, IEnumerable<PortModel> outPorts) : base(OutputName, typeof(Orchid.RevitProject.Elements.LayerPlacement), inPorts, outPorts) { }
    }
}

/*
 * Lists the member names of Revit's StructuralBehavior enum through EnumerationDD and outputs the
 * selected name as a string.
 */
using Autodesk.Revit.DB;
using Dynamo.Graph.Nodes;
using Newtonsoft.Json;
using Orchid.E.Internals;
using System.Collections.Generic;

namespace Orchid.E.RevitMaterial
{
    [NodeCategory("Orchid.RevitMaterial.PhysicalAsset")]
    [NodeName("Asset Behavior")]
    [NodeDescription("Dropdown for asset behavior")]
    [OutPortDescriptions("Asset behavior as Dynamo type")]
    public class AssetBehavior : EnumerationDD
    {
        private const string OutputName = "Behavior";

        /// <summary>
        /// Both constructors pass the same enum type, so a node loaded from a saved graph shows the
        /// same entries as a new one.
        /// </summary>
        public AssetBehavior() : base(OutputName, typeof(StructuralBehavior)) { }

        [JsonConstructor]
        public AssetBehavior(IEnumerable<PortModel> inPorts, IEnumerable<PortModel> outPorts)
            : base(OutputName, typeof(StructuralBehavior), inPorts, outPorts) { }
    }
}

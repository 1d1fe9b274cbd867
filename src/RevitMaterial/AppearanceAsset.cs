/*
 * Declares a Dynamo dropdown node for appearance assets. It supplies only the output port name and
 * the Revit class AppearanceAssetElement to RevitElementByClassDD, and adds no behaviour of its
 * own.
 */
using Orchid.E.Internals;
using Dynamo.Graph.Nodes;
using Autodesk.Revit.DB;
using Orchid.RevitProject.Common;
using Newtonsoft.Json;
using System.Collections.Generic;
using CoreNodeModels;
#pragma warning disable 1591

namespace Orchid.E.RevitMaterial
{
    [NodeName("Appearance Assets")]
    [NodeCategory("Orchid.RevitMaterial.AppearanceAsset")]
    [NodeDescription("Dropdown for appearance assets")]
    [OutPortDescriptions("Appearance asset as Dynamo type")]
    [IsDesignScriptCompatible]

    public class AppearanceAsset : RevitElementByClassDD
    {
        const string OutputName = "AppearanceAsset";

        public AppearanceAsset()
            : base(OutputName, typeof(AppearanceAssetElement))
        { }

        /// <summary>
        /// Json.NET uses this constructor when a saved graph is loaded, so the stored ports are
        /// passed through; it must give the base the same name and class as the parameterless
        /// constructor.
        /// </summary>
        [JsonConstructor]
        public AppearanceAsset(IEnumerable<PortModel> inPorts, IEnumerable<PortModel> outPorts)
            : base(OutputName, typeof(AppearanceAssetElement), inPorts, outPorts)
        { }
    }
}

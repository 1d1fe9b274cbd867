/*
 * Declares a Dynamo library node for roof types. The class-based base receives only the output
 * name and the Revit RoofType class, and this class has no logic of its own.
 */
using System.Collections.Generic;

using Autodesk.DesignScript.Runtime;

using Autodesk.Revit.DB;

using Dynamo.Graph.Nodes;

using Newtonsoft.Json;

using Orchid.E.Internals;


namespace Orchid.E.RevitProject.Elements
{
    [NodeCategory("Orchid—Revit Project.Elements.RoofType.Query")]
    [NodeName("Roof Types")]
    [NodeDescription("Roof types in current document.")]
    [OutPortDescriptions("Roof type as Dynamo type.")]
    [IsDesignScriptCompatible]
    public class RoofType : RevitElementByClassDD
    {
        private const string OutputName = "RoofType";

        /// <summary>
        /// The Revit type is fully qualified because the bare name RoofType means this node class
        /// here.
        /// </summary>
        public RoofType() : base(OutputName, typeof(Autodesk.Revit.DB.RoofType)) { }
        /// <summary>
        /// Newtonsoft.Json uses this constructor when a saved graph is loaded. Keep the name and
        /// type identical to the parameterless constructor.
        /// </summary>
        [JsonConstructor]
        public RoofType(IEnumerable<PortModel> inPorts, IEnumerable<PortModel> outPorts) : base(OutputName, typeof(Autodesk.Revit.DB.RoofType), inPorts, outPorts) { }
    }
}

/*
 * Declares a Dynamo library node for ceiling types. It adds no logic of its own and only gives its
 * base class an output name and the Revit CeilingType class.
 */
using System.Collections.Generic;

using Autodesk.DesignScript.Runtime;

using Autodesk.Revit.DB;

using Dynamo.Graph.Nodes;

using Newtonsoft.Json;

using Orchid.E.Internals;


namespace Orchid.E.RevitProject.Elements
{
    [NodeCategory("Orchid—Revit Project.Elements.CeilingType.Query")]
    [NodeName("Ceiling Types")]
    [NodeDescription("Ceiling types in current document.")]
    [OutPortDescriptions("Ceiling type as Dynamo type.")]
    [IsDesignScriptCompatible]
    public class CeilingType : RevitElementByClassDD
    {
        private const string OutputName = "CeilingType";

        /// <summary>
        /// The Revit type is fully qualified because, inside this class, the bare name CeilingType
        /// means the node class itself.
        /// </summary>
        public CeilingType() : base(OutputName, typeof(Autodesk.Revit.DB.CeilingType)) { }
        /// <summary>
        /// Newtonsoft.Json calls this constructor when a saved graph is loaded, passing in the
        /// stored ports. It must give the base the same name and type as the parameterless
        /// constructor.
        /// </summary>
        [JsonConstructor]
        public CeilingType(IEnumerable<PortModel> inPorts, IEnumerable<PortModel> outPorts) : base(OutputName, typeof(Autodesk.Revit.DB.CeilingType), inPorts, outPorts) { }
    }
}

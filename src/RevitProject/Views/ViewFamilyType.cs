/*
 * Declares a Dynamo library node for view family types. The class-based base receives only the
 * output name and the Revit ViewFamilyType class, and this class adds nothing else.
 */
using System.Collections.Generic;

using Autodesk.DesignScript.Runtime;

using Autodesk.Revit.DB;

using Dynamo.Graph.Nodes;

using Newtonsoft.Json;

using Orchid.E.Internals;


namespace Orchid.E.RevitProject.Views
{
    [NodeCategory("Orchid—Revit Project.Views.ViewFamilyType.Query")]
    [NodeName("View Family Types")]
    [NodeDescription("view family types in current document.")]
    [OutPortDescriptions("View family type as Dynamo type.")]
    [IsDesignScriptCompatible]
    public class ViewFamilyType : RevitElementByClassDD
    {
        private const string OutputName = "ViewFamilyType";

        /// <summary>
        /// The Revit type is fully qualified because the bare name ViewFamilyType refers to this
        /// node class here.
        /// </summary>
        public ViewFamilyType() : base(OutputName, typeof(Autodesk.Revit.DB.ViewFamilyType)) { }
        /// <summary>
        /// Newtonsoft.Json uses this constructor when a saved graph is loaded. Keep the name and
        /// type identical to the other constructor.
        /// </summary>
        [JsonConstructor]
        public ViewFamilyType(IEnumerable<PortModel> inPorts, IEnumerable<PortModel> outPorts) : base(OutputName, typeof(Autodesk.Revit.DB.ViewFamilyType), inPorts, outPorts) { }
    }
}

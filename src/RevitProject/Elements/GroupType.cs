/*
 * Declares a Dynamo library node for Revit group types. All behavior comes from the class-based
 * base, which receives only the output name and the Revit GroupType class.
 */
using System.Collections.Generic;

using Autodesk.DesignScript.Runtime;

using Autodesk.Revit.DB;

using Dynamo.Graph.Nodes;

using Newtonsoft.Json;

using Orchid.E.Internals;


namespace Orchid.E.RevitProject.Elements
{
    [NodeCategory("Orchid—Revit Project.Elements.GroupType.Query")]
    [NodeName("Group Types")]
    [NodeDescription("Group types (not forge type) in current document.")]
    [OutPortDescriptions("Group type as Dynamo type.")]
    [IsDesignScriptCompatible]
    public class GroupType : RevitElementByClassDD
    {
        private const string OutputName = "GroupType";

        /// <summary>
        /// The Revit type is fully qualified because, inside this class, the bare name GroupType
        /// refers to the node class itself.
        /// </summary>
        public GroupType() : base(OutputName, typeof(Autodesk.Revit.DB.GroupType)) { }
        /// <summary>
        /// Newtonsoft.Json uses this constructor when loading a saved graph, passing the stored
        /// ports. It needs the same name and type as the parameterless constructor.
        /// </summary>
        [JsonConstructor]
        public GroupType(IEnumerable<PortModel> inPorts, IEnumerable<PortModel> outPorts) : base(OutputName, typeof(Autodesk.Revit.DB.GroupType), inPorts, outPorts) { }
    }
}

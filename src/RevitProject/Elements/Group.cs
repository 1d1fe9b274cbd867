/*
 * Declares a Dynamo library node for Revit groups. All behavior comes from the class-based base,
 * which receives only the output name and the Revit Group class.
 */
using System.Collections.Generic;

using Autodesk.DesignScript.Runtime;

using Autodesk.Revit.DB;

using Dynamo.Graph.Nodes;

using Newtonsoft.Json;

using Orchid.E.Internals;


namespace Orchid.E.RevitProject.Elements
{
    [NodeCategory("Orchid—Revit Project.Elements.Group.Query")]
    [NodeName("Groups")]
    [NodeDescription("Groups in current document.")]
    [OutPortDescriptions("Group as Dynamo type.")]
    [IsDesignScriptCompatible]
    public class Group : RevitElementByClassDD
    {
        private const string OutputName = "Group";

        /// <summary>
        /// The Revit type is fully qualified because the bare name Group means this node class
        /// here.
        /// </summary>
        public Group() : base(OutputName, typeof(Autodesk.Revit.DB.Group)) { }
        /// <summary>
        /// Newtonsoft.Json uses this constructor to restore the node with its saved ports. Keep the
        /// name and type in step with the other constructor.
        /// </summary>
        [JsonConstructor]
        public Group(IEnumerable<PortModel> inPorts, IEnumerable<PortModel> outPorts) : base(OutputName, typeof(Autodesk.Revit.DB.Group), inPorts, outPorts) { }
    }
}

/*
 * Declares a Dynamo library node for the Revit ViewFamily enumeration. The enumeration base class
 * receives only the output name and the enum type.
 */
using System.Collections.Generic;

using Autodesk.DesignScript.Runtime;

using Autodesk.Revit.DB;

using Dynamo.Graph.Nodes;

using Newtonsoft.Json;

using Orchid.E.Internals;

using System;

namespace Orchid.E.RevitProject.Views
{
    [NodeCategory("Orchid—Revit Project.Views.ViewFamily.Query")]
    [NodeName("ViewFamily")]
    [NodeDescription("View family (Autodesk.Revit) enumeration values.")]
    [OutPortDescriptions("View family as enumeration type.")]
    [IsDesignScriptCompatible]
    public class ViewFamily : EnumerationDD
    {
        private const string OutputName = "Enum";

        /// <summary>
        /// The enum is fully qualified because, inside this class, the bare name ViewFamily means
        /// the node class.
        /// </summary>
        public ViewFamily() : base(OutputName, typeof(Autodesk.Revit.DB.ViewFamily)) { }
        /// <summary>
        /// Newtonsoft.Json uses this constructor to restore saved ports. It must keep the same name
        /// and type.
        /// </summary>
        [JsonConstructor]
        public ViewFamily(IEnumerable<PortModel> inPorts, IEnumerable<PortModel> outPorts) : base(OutputName, typeof(Autodesk.Revit.DB.ViewFamily), inPorts, outPorts) { }
    }
}

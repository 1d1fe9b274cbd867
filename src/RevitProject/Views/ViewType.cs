/*
 * Declares a Dynamo library node for the Revit ViewType enumeration. The enumeration base class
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
    [NodeCategory("Orchid—Revit Project.Views.ViewType.Query")]
    [NodeName("ViewType")]
    [NodeDescription("View type (Autodesk.Revit) enumeration values.")]
    [OutPortDescriptions("View type as enumeration type.")]
    [IsDesignScriptCompatible]
    public class ViewType : EnumerationDD
    {
        private const string OutputName = "Enum";

        /// <summary>
        /// The enum is fully qualified because the bare name ViewType means this node class, which
        /// ViewTemplate.cs also avoids.
        /// </summary>
        public ViewType() : base(OutputName, typeof(Autodesk.Revit.DB.ViewType)) { }
        /// <summary>
        /// Newtonsoft.Json uses this constructor to restore saved ports. Keep its type matching the
        /// parameterless constructor.
        /// </summary>
        [JsonConstructor]
        public ViewType(IEnumerable<PortModel> inPorts, IEnumerable<PortModel> outPorts) : base(OutputName, typeof(Autodesk.Revit.DB.ViewType), inPorts, outPorts) { }
    }
}

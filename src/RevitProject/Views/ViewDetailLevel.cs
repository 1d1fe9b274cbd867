/*
 * Dynamo dropdown node exposing Revit's ViewDetailLevel enumeration by passing the enum type and
 * port name "Enum" to EnumerationDD.
 */
using Dynamo.Graph.Nodes;
using Newtonsoft.Json;
using Orchid.E.Internals;
using System;
using System.Collections.Generic;

namespace Orchid.E.RevitProject.Views
{
    /// <summary>
    /// Generates Dynamo string to Revit ViewDetailLevel enumeration DesignScript node
    /// </summary>
    [NodeCategory("Orchid—Revit Project.Views.View.Query")]
    [NodeName("View Detail Level")]
    [NodeDescription("View detail level (Autodesk.Revit) enumeration values.")]
    [OutPortDescriptions("View detail level as enumeration type.")]
    [IsDesignScriptCompatible]
    public class ViewDetailLevel : EnumerationDD
    {
        private const string OutputName = "Enum";
        /// <summary>
        /// Full qualification is required: inside this class the bare name ViewDetailLevel refers
        /// to the class itself, not to the Revit enum.
        /// </summary>
        public ViewDetailLevel() : base(OutputName, typeof(Autodesk.Revit.DB.ViewDetailLevel)) { }

        /// <summary>
        /// Json.NET loading path; same enum type and port name as the default constructor.
        /// </summary>
        [JsonConstructor]
        public ViewDetailLevel(IEnumerable<PortModel> inPorts, IEnumerable<PortModel> outPorts) : base(OutputName, typeof(Autodesk.Revit.DB.ViewDetailLevel), inPorts, outPorts) { }
    }
}

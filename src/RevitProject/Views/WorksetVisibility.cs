/*
 * Dynamo dropdown node exposing Revit's WorksetVisibility enumeration by passing the enum type and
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
    /// Generates Dynamo string to Revit WorksetVisibility enumeration DesignScript node
    /// </summary>
    [NodeCategory("Orchid—Revit Project.Views.View.Query")]
    [NodeName("View Workset Visibility")]
    [NodeDescription("Workset visibility in view (Autodesk.Revit) enumeration values.")]
    [OutPortDescriptions("Workset visibility in view as enumeration type.")]
    [IsDesignScriptCompatible]
    public class WorksetVisibility : EnumerationDD
    {
        private const string OutputName = "Enum";
        /// <summary>
        /// The enum is fully qualified because within this class the bare name WorksetVisibility
        /// refers to the class, not to the Revit enum.
        /// </summary>
        public WorksetVisibility() : base(OutputName, typeof(Autodesk.Revit.DB.WorksetVisibility)) { }

        /// <summary>
        /// Json.NET loading path; keeps the same enum type and port name so saved graphs reopen
        /// with a matching node.
        /// </summary>
        [JsonConstructor]
        public WorksetVisibility(IEnumerable<PortModel> inPorts, IEnumerable<PortModel> outPorts) : base(OutputName, typeof(Autodesk.Revit.DB.WorksetVisibility), inPorts, outPorts) { }
    }
}

/*
 * Dynamo dropdown node mapping three readable labels to Revit ExportRange values, passing that
 * table and the output port name to StringToEnumerationDD.
 */
using Dynamo.Graph.Nodes;
using Newtonsoft.Json;
using Orchid.E.Internals;
using System;
using System.Collections.Generic;

namespace Orchid.E.Common.PDFexport
{
    /// <summary>
    /// Generates Dynamo string to Revit ExportRange enumeration DesignScript node
    /// </summary>
    [NodeCategory("Orchid—Core.Common.PDFexport.Query")]
    [NodeName("PDFexport Range")]
    [NodeDescription("PDFexport range (Autodesk.Revit) enumeration values.")]
    [OutPortDescriptions("PDFexport range as enumeration type.")]
    [IsDesignScriptCompatible]
    public class Range : StringToEnumerationDD
    {
        private const string OutputName = "Enum";
        /// <summary>
        /// Labels differ from the member names, for example "Selected views/sheets" yields
        /// ExportRange.SetOfViews; a fresh dictionary is built on each call.
        /// </summary>
        internal static Dictionary<string, object> CustomEnums()
        {
            return new Dictionary<string, object>()
            {
                { "Current window", Autodesk.Revit.DB.ExportRange.CurrentWindow },
                { "Visible portion of current window", Autodesk.Revit.DB.ExportRange.VisibleRegionOfCurrentWindow },
                { "Selected views/sheets", Autodesk.Revit.DB.ExportRange.SetOfViews },
            };
        }

        public Range() : base(OutputName, CustomEnums()) { }

        /// <summary>
        /// A loaded graph rebuilds the same three entries through CustomEnums, so saved and new
        /// nodes offer identical choices.
        /// </summary>
        [JsonConstructor]
        public Range(IEnumerable<PortModel> inPorts, IEnumerable<PortModel> outPorts) : base(OutputName, CustomEnums(), inPorts, outPorts) { }
    }
}

/*
 * Dynamo dropdown node that exposes Revit's PDFExportQualityType enumeration by handing that enum
 * type and the output port name to EnumerationDD.
 */
using Dynamo.Graph.Nodes;
using Newtonsoft.Json;
using Orchid.E.Internals;
using System;
using System.Collections.Generic;

namespace Orchid.E.Common.PDFexport
{
    /// <summary>
    /// Generates Dynamo string to Revit PDFExportQualityType enumeration DesignScript node
    /// </summary>
    [NodeCategory("Orchid—Core.Common.PDFexport.Query")]
    [NodeName("PDFexport Quality")]
    [NodeDescription("PDFexport quality (Autodesk.Revit) enumeration values.")]
    [OutPortDescriptions("PDFexport quality as enumeration type.")]
    [IsDesignScriptCompatible]
    public class ExportQuality : EnumerationDD
    {
        /// <summary>
        /// Output port name; both constructors pass it, so a node placed from the library and one
        /// loaded from a saved graph expose the same port.
        /// </summary>
        private const string OutputName = "Enum";
        public ExportQuality() : base(OutputName, typeof(Autodesk.Revit.DB.PDFExportQualityType)) { }

        /// <summary>
        /// Json.NET uses this constructor when a saved graph is loaded, supplying the stored ports
        /// alongside the same name and enum type.
        /// </summary>
        [JsonConstructor]
        public ExportQuality(IEnumerable<PortModel> inPorts, IEnumerable<PortModel> outPorts) : base(OutputName, typeof(Autodesk.Revit.DB.PDFExportQualityType), inPorts, outPorts) { }
    }
}

/*
 * Dynamo dropdown node offering Revit ExportPaperFormat values under readable labels. CustomEnums
 * builds the label-to-value table, and both constructors pass a freshly built copy of it with the
 * output port name to StringToEnumerationDD. A node created from the library and one loaded from a
 * saved graph therefore get the same choices.
 */
using Dynamo.Graph.Nodes;
using Newtonsoft.Json;
using Orchid.E.Internals;
using System;
using System.Collections.Generic;

namespace Orchid.E.Common.PDFexport
{
    /// <summary>
    /// Generates Dynamo string to Revit ExportPaperFormat enumeration DesignScript node
    /// </summary>
    [NodeCategory("Orchid—Core.Common.PDFexport.Query")]
    [NodeName("PDFexport Paper Sizes")]
    [NodeDescription("PDFexport paper size (Autodesk.Revit) enumeration values.")]
    [OutPortDescriptions("PDFexport paper size as enumeration type.")]
    [IsDesignScriptCompatible]
    public class PaperSize : StringToEnumerationDD
    {
        /// <summary>
        /// Port name shared by both constructors.
        /// </summary>
        private const string OutputName = "Enum";
        /// <summary>
        /// Keys are display labels and values are boxed ExportPaperFormat members; "&lt;Use Sheet
        /// Size&gt;" maps to ExportPaperFormat.Default rather than to a fixed size.
        /// </summary>
        internal static Dictionary<string, object> CustomEnums()
        {
            // A new dictionary is returned on every call, so no two nodes share one table. The
            // collection initializer calls Add for each entry, so a repeated label would throw
            // ArgumentException while the node is being constructed; labels must stay unique.
            return new Dictionary<string, object>()
            {
                { "<Use Sheet Size>", Autodesk.Revit.DB.ExportPaperFormat.Default },
                { "ISO A4 : 210x297 mm", Autodesk.Revit.DB.ExportPaperFormat.ISO_A4 },
                { "ISO A3 : 297x420 mm", Autodesk.Revit.DB.ExportPaperFormat.ISO_A3 },
                { "ISO A2 : 420x594 mm", Autodesk.Revit.DB.ExportPaperFormat.ISO_A2 },
                { "ISO A1 : 594x841 mm", Autodesk.Revit.DB.ExportPaperFormat.ISO_A1 },
                { "ISO A0 : 841x1189 mm", Autodesk.Revit.DB.ExportPaperFormat.ISO_A0 },
                { "ISO B4 : 250x353 mm", Autodesk.Revit.DB.ExportPaperFormat.ISO_B4 },
                { "ISO B3 : 353x500 mm", Autodesk.Revit.DB.ExportPaperFormat.ISO_B3 },
                { "ISO B2 : 500x707 mm", Autodesk.Revit.DB.ExportPaperFormat.ISO_B2 },
                { "ISO B1 : 707x1000 mm", Autodesk.Revit.DB.ExportPaperFormat.ISO_B1 },
                { "ANSI A : 8.5x11 in", Autodesk.Revit.DB.ExportPaperFormat.ANSI_A },
                { "ANSI B : 11x17 in", Autodesk.Revit.DB.ExportPaperFormat.ANSI_B },
                { "ANSI C : 17x22 in", Autodesk.Revit.DB.ExportPaperFormat.ANSI_C },
                { "ANSI D : 22x34 in", Autodesk.Revit.DB.ExportPaperFormat.ANSI_D },
                { "ANSI E : 34x44 in", Autodesk.Revit.DB.ExportPaperFormat.ANSI_E },
                { "ARCH A : 9x12 in", Autodesk.Revit.DB.ExportPaperFormat.ARCH_A },
                { "ARCH B : 12x18 in", Autodesk.Revit.DB.ExportPaperFormat.ARCH_B },
                { "ARCH C : 18x24 in", Autodesk.Revit.DB.ExportPaperFormat.ARCH_C },
                { "ARCH D : 24x36 in", Autodesk.Revit.DB.ExportPaperFormat.ARCH_D },
                { "ARCH E : 36x48 in", Autodesk.Revit.DB.ExportPaperFormat.ARCH_E },
                { "ARCH E1 : 30x42 in", Autodesk.Revit.DB.ExportPaperFormat.ARCH_E1 },
                { "ARCH E2 : 26x38 in", Autodesk.Revit.DB.ExportPaperFormat.ARCH_E2 },
                { "ARCH E3 : 27x39 in", Autodesk.Revit.DB.ExportPaperFormat.ARCH_E3 },
            };
        }

        /// <summary>
        /// Constructor for a node placed from the library.
        /// </summary>
        public PaperSize() : base(OutputName, CustomEnums()) { }

        /// <summary>
        /// Deserialization path; it rebuilds the table through CustomEnums exactly as the default
        /// constructor does.
        /// </summary>
        [JsonConstructor]
        public PaperSize(IEnumerable<PortModel> inPorts, IEnumerable<PortModel> outPorts) : base(OutputName, CustomEnums(), inPorts, outPorts) { }
    }
}

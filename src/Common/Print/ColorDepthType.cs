/*
 * Defines a Dynamo node that offers Revit print color depths. It passes StringToEnumerationDD a
 * table of readable labels, each paired with an Autodesk.Revit.DB.ColorDepthType value.
 */
using System.Collections.Generic;
using Dynamo.Graph.Nodes;
using Newtonsoft.Json;
using Orchid.E.Common;
using Orchid.E.Internals;

namespace Orchid.E.Common.Print
{
    [NodeCategory("Orchid—Core.Common.Print.Query")]
    [NodeName("Print Color Depth")]
    [NodeDescription("Print color depth (Autodesk.Revit) enumeration values.")]
    [OutPortDescriptions("Print color depth as enumeration type.")]
    [IsDesignScriptCompatible]
    public class ColorDepthType : StringToEnumerationDD
    {
        private const string OutputName = "Enum";

        /// <summary>
        /// Builds a new three-entry table on each call, so the two constructors never share one
        /// instance. The Revit type is written in full because this class has the same name and
        /// would shadow it.
        /// </summary>
        internal static Dictionary<string, object> CustomEnums()
        {
            return new Dictionary<string, object>
            {
                {"Black Lines", Autodesk.Revit.DB.ColorDepthType.BlackLine},
                {"Gray Scale", Autodesk.Revit.DB.ColorDepthType.GrayScale},
                {"Color", Autodesk.Revit.DB.ColorDepthType.Color}
            };
        }

        public ColorDepthType() : base(OutputName, CustomEnums()) { }

        [JsonConstructor]
        public ColorDepthType(IEnumerable<PortModel> inPorts, IEnumerable<PortModel> outPorts) :
            base(OutputName, CustomEnums(), inPorts, outPorts)
        {
        }
    }
}

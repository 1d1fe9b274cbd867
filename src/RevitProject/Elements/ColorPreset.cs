/*
 * Defines a Dynamo node that offers Revit light color presets. Both constructors give
 * StringToEnumerationDD a table of sixteen readable labels, each paired with an
 * Autodesk.Revit.DB.Lighting.ColorPreset value.
 */
using System.Collections.Generic;
using Autodesk.Revit.DB.Lighting;
using Dynamo.Graph.Nodes;
using Newtonsoft.Json;
using Orchid.E.Internals;

namespace Orchid.E.RevitProject.Elements
{
    [NodeCategory("Orchid—Revit Project.Elements.FamilyType.Query")]
    [NodeName("Light Color Presets")]
    [NodeDescription("Light color preset (Autodesk.Revit) enumeration values.")]
    [OutPortDescriptions("Light color preset as enumeration type.")]
    [IsDesignScriptCompatible]
    public class ColorPreset : StringToEnumerationDD
    {
        private const string OutputName = "Enum";

        /// <summary>
        /// Returns a new table on each call. Labels must stay unique, because the collection
        /// initializer calls Add, which throws ArgumentException on a repeated key.
        /// </summary>
        internal static Dictionary<string, object> CustomEnums()
        {
            // The values are written in full because this node class is itself named ColorPreset
            // and would shadow the Revit enum inside its own body.
            return new Dictionary<string, object>
            {
                {"D65 Reference White", Autodesk.Revit.DB.Lighting.ColorPreset.D65ReferenceWhite},
                {"D50 Reference White", Autodesk.Revit.DB.Lighting.ColorPreset.D50ReferenceWhite},
                {"Halogen", Autodesk.Revit.DB.Lighting.ColorPreset.Halogen},
                {"Incandescent", Autodesk.Revit.DB.Lighting.ColorPreset.Incandescent},
                {"Xenon", Autodesk.Revit.DB.Lighting.ColorPreset.Xenon},
                {"Quartz", Autodesk.Revit.DB.Lighting.ColorPreset.Quartz},
                {"Fluorescent (Warm White)", Autodesk.Revit.DB.Lighting.ColorPreset.FluorescentWarmWhite},
                {"Fluorescent (Cool White)", Autodesk.Revit.DB.Lighting.ColorPreset.FluorescentCoolWhite},
                {"Fluorescent (White)", Autodesk.Revit.DB.Lighting.ColorPreset.FluorescentWhite},
                {"Fluorescent (DayLight)", Autodesk.Revit.DB.Lighting.ColorPreset.FluorescentDayLight},
                {"Fluorescent (Light White)", Autodesk.Revit.DB.Lighting.ColorPreset.FluorescentLightWhite},
                {"Metal Halide", Autodesk.Revit.DB.Lighting.ColorPreset.MetalHalide},
                {"High Pressure Sodium", Autodesk.Revit.DB.Lighting.ColorPreset.HighPressureSodium},
                {"Low Pressure Sodium", Autodesk.Revit.DB.Lighting.ColorPreset.LowPressureSodium},
                {"High Pressure Mercury", Autodesk.Revit.DB.Lighting.ColorPreset.HighPressureMercury},
                {"Phosphor Mercury", Autodesk.Revit.DB.Lighting.ColorPreset.PhosphorMercury}
            };
        }

        public ColorPreset() : base(OutputName, CustomEnums()) { }

        /// <summary>
        /// Newtonsoft uses this constructor when a saved graph is opened. It rebuilds the same
        /// table, so a reopened node gets the same sixteen labels as a new one.
        /// </summary>
        [JsonConstructor]
        public ColorPreset(IEnumerable<PortModel> inPorts, IEnumerable<PortModel> outPorts) :
            base(OutputName, CustomEnums(), inPorts, outPorts)
        {
        }
    }
}

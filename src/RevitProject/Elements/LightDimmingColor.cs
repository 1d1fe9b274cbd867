/*
 * Defines a Dynamo node that chooses between Revit's two LightDimmingColor values, None and
 * Incandescent. Each is given a descriptive label and passed to StringToEnumerationDD.
 */
using System.Collections.Generic;
using Autodesk.Revit.DB.Lighting;
using Dynamo.Graph.Nodes;
using Newtonsoft.Json;
using Orchid.E.Internals;

namespace Orchid.E.RevitProject.Elements
{
    [NodeCategory("Orchid—Revit Project.Elements.FamilyType.Query")]
    [NodeName("Light Dimming Colors")]
    [NodeDescription("Light dimming color (Autodesk.Revit) enumeration values.")]
    [OutPortDescriptions("Light dimming color as enumeration type.")]
    [IsDesignScriptCompatible]
    public class LightDimmingColor : StringToEnumerationDD
    {
        private const string OutputName = "Enum";

        /// <summary>
        /// Each call builds a separate dictionary. "No dimming color" maps to
        /// LightDimmingColor.None, so picking it still yields an enum value and not null.
        /// </summary>
        internal static Dictionary<string, object> CustomEnums()
        {
            return new Dictionary<string, object>
            {
                {"No dimming color", Autodesk.Revit.DB.Lighting.LightDimmingColor.None},
                {"Incandescent lamp curve dimming color", Autodesk.Revit.DB.Lighting.LightDimmingColor.Incandescent}
            };
        }

        public LightDimmingColor() : base(OutputName, CustomEnums()) { }

        /// <summary>
        /// Restores a saved node with its stored ports and the same two choices.
        /// </summary>
        [JsonConstructor]
        public LightDimmingColor(IEnumerable<PortModel> inPorts, IEnumerable<PortModel> outPorts) :
            base(OutputName, CustomEnums(), inPorts, outPorts)
        {
        }
    }
}

/*
 * Defines a Dynamo node that offers Revit's four light distribution styles: spherical,
 * hemispherical, spot and photometric web. They are passed as labelled entries to
 * StringToEnumerationDD.
 */
using System.Collections.Generic;
using Autodesk.Revit.DB.Lighting;
using Dynamo.Graph.Nodes;
using Newtonsoft.Json;
using Orchid.E.Internals;

namespace Orchid.E.RevitProject.Elements
{
    [NodeCategory("Orchid—Revit Project.Elements.FamilyType.Query")]
    [NodeName("Light Distribution Styles")]
    [NodeDescription("Light distribution style (Autodesk.Revit) enumeration values.")]
    [OutPortDescriptions("Light distribution style as enumeration type.")]
    [IsDesignScriptCompatible]
    public class LightDistributionStyle : StringToEnumerationDD
    {
        private const string OutputName = "Enum";

        /// <summary>
        /// This is a label-to-value table; for example, "Photometric web (IES) light distribution"
        /// yields LightDistributionStyle.PhotometricWeb. The Revit names are written in full
        /// because this class has the same name as the enum.
        /// </summary>
        internal static Dictionary<string, object> CustomEnums()
        {
            return new Dictionary<string, object>
            {
                {"Spherical light distribution", Autodesk.Revit.DB.Lighting.LightDistributionStyle.Spherical},
                {"Hemispherical light distribution", Autodesk.Revit.DB.Lighting.LightDistributionStyle.Hemispherical},
                {"Spot light distribution", Autodesk.Revit.DB.Lighting.LightDistributionStyle.Spot},
                {"Photometric web (IES) light distribution", Autodesk.Revit.DB.Lighting.LightDistributionStyle.PhotometricWeb}
            };
        }

        public LightDistributionStyle() : base(OutputName, CustomEnums()) { }

        /// <summary>
        /// Newtonsoft calls this constructor on load; the ports come from the file, and the table
        /// is rebuilt.
        /// </summary>
        [JsonConstructor]
        public LightDistributionStyle(IEnumerable<PortModel> inPorts, IEnumerable<PortModel> outPorts) :
            base(OutputName, CustomEnums(), inPorts, outPorts)
        {
        }
    }
}

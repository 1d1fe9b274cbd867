/*
 * Defines a Dynamo node with four intensity choices: flux, luminous, illuminance and wattage. Each
 * label is mapped to a member of Orchid.RevitProject.Elements.InitialIntensity for
 * StringToEnumerationDD.
 */
using System.Collections.Generic;
using Dynamo.Graph.Nodes;
using Newtonsoft.Json;
using Orchid.E.Internals;
using Orchid.RevitProject.Elements;

namespace Orchid.E.RevitProject.Elements
{
    [NodeCategory("Orchid—Revit Project.Elements.FamilyType.Query")]
    [NodeName("Light Intensities")]
    [NodeDescription("Light intensity/initial intensity (Orchid) enumeration values.")]
    [OutPortDescriptions("Light intensity/initial intensity as enumeration type.")]
    [IsDesignScriptCompatible]
    public class InitialIntensity : StringToEnumerationDD
    {
        private const string OutputName = "Enum";

        /// <summary>
        /// The four labels are the only keys, and a duplicate label would make the collection
        /// initializer throw whenever either constructor runs. The enum is written in full because
        /// the class shares its name.
        /// </summary>
        internal static Dictionary<string, object> CustomEnums()
        {
            return new Dictionary<string, object>
            {
                {"Flux intensity", Orchid.RevitProject.Elements.InitialIntensity.InitialFluxIntensity},
                {"Luminous intensity", Orchid.RevitProject.Elements.InitialIntensity.InitialLuminousIntensity},
                {"Illuminance intensity", Orchid.RevitProject.Elements.InitialIntensity.InitialIlluminanceIntensity},
                {"Wattage intensity", Orchid.RevitProject.Elements.InitialIntensity.InitialWattageIntensity}
            };
        }

        public InitialIntensity() : base(OutputName, CustomEnums()) { }

        /// <summary>
        /// Newtonsoft calls this constructor for saved graphs, passing their stored ports.
        /// </summary>
        [JsonConstructor]
        public InitialIntensity(IEnumerable<PortModel> inPorts, IEnumerable<PortModel> outPorts) :
            base(OutputName, CustomEnums(), inPorts, outPorts)
        {
        }
    }
}

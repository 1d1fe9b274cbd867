/*
 * Defines a Dynamo node that chooses a basic or advanced light loss factor. Each choice is mapped
 * to an Orchid.RevitProject.Elements.LossFactor member and passed to StringToEnumerationDD.
 */
using System.Collections.Generic;
using Dynamo.Graph.Nodes;
using Newtonsoft.Json;
using Orchid.E.Internals;
using Orchid.RevitProject.Elements;

namespace Orchid.E.RevitProject.Elements
{
    [NodeCategory("Orchid—Revit Project.Elements.FamilyType.Query")]
    [NodeName("Light Loss Factors")]
    [NodeDescription("Light loss factor (Orchid) enumeration values.")]
    [OutPortDescriptions("Light loss factor as enumeration type.")]
    [IsDesignScriptCompatible]
    public class LossFactor : StringToEnumerationDD
    {
        private const string OutputName = "Enum";

        /// <summary>
        /// Builds two fixed entries anew on each call. The enum is written in full because this
        /// node class is also named LossFactor.
        /// </summary>
        internal static Dictionary<string, object> CustomEnums()
        {
            return new Dictionary<string, object>
            {
                {"Basic loss factor", Orchid.RevitProject.Elements.LossFactor.Basic},
                {"Advanced loss factor", Orchid.RevitProject.Elements.LossFactor.Advanced}
            };
        }

        public LossFactor() : base(OutputName, CustomEnums()) { }

        /// <summary>
        /// Used when Newtonsoft restores a saved node, reusing its stored ports.
        /// </summary>
        [JsonConstructor]
        public LossFactor(IEnumerable<PortModel> inPorts, IEnumerable<PortModel> outPorts) :
            base(OutputName, CustomEnums(), inPorts, outPorts)
        {
        }
    }
}

/*
 * Defines a Dynamo node with two choices, preset or custom color. Each choice is mapped to a value
 * of Orchid.RevitProject.Elements.InitialColor and handed to StringToEnumerationDD.
 */
using System.Collections.Generic;
using Dynamo.Graph.Nodes;
using Newtonsoft.Json;
using Orchid.E.Internals;
using Orchid.RevitProject.Elements;

namespace Orchid.E.RevitProject.Elements
{
    [NodeCategory("Orchid—Revit Project.Elements.FamilyType.Query")]
    [NodeName("Light Color Styles")]
    [NodeDescription("Light color style/initial color (Orchid) enumeration values.")]
    [OutPortDescriptions("Light color style/initial color as enumeration type.")]
    [IsDesignScriptCompatible]
    public class InitialColor : StringToEnumerationDD
    {
        private const string OutputName = "Enum";

        /// <summary>
        /// The enum is named in full because the node class shares the name InitialColor, so the
        /// short form would resolve to this class.
        /// </summary>
        internal static Dictionary<string, object> CustomEnums()
        {
            return new Dictionary<string, object>
            {
                {"Preset color", Orchid.RevitProject.Elements.InitialColor.Preset},
                {"Custom color", Orchid.RevitProject.Elements.InitialColor.Custom}
            };
        }

        public InitialColor() : base(OutputName, CustomEnums()) { }

        /// <summary>
        /// This is the load path from JSON, and it supplies the same two-entry table as the default
        /// constructor.
        /// </summary>
        [JsonConstructor]
        public InitialColor(IEnumerable<PortModel> inPorts, IEnumerable<PortModel> outPorts) :
            base(OutputName, CustomEnums(), inPorts, outPorts)
        {
        }
    }
}

/*
 * Declares a Dynamo node that offers compound-layer functions as choices. CustomEnums maps display
 * labels to Revit MaterialFunctionAssignment values. Both constructors pass that map, with the
 * output name, to a base class that works from string keys.
 */
using System.Collections.Generic;

using Autodesk.DesignScript.Runtime;

using Autodesk.Revit.DB;

using Dynamo.Graph.Nodes;

using Newtonsoft.Json;

using Orchid.E.Internals;

using System;

namespace Orchid.E.RevitProject.Elements
{
    [NodeCategory("Orchid—Revit Project.Elements.SystemFamilyType.Query")]
    [NodeName("Compound Layer Functions")]
    [NodeDescription("Compound layer function (Autodesk.Revit) enumeration values.")]
    [OutPortDescriptions("Compound layer function as enumeration type.")]
    [IsDesignScriptCompatible]
    public class LayerFunction : StringToEnumerationDD
    {
        private const string OutputName = "Enum";

        /// <summary>
        /// Builds a new dictionary on each call. The labels are keys, so each must be unique: a
        /// repeated key makes the collection initializer throw ArgumentException when the node is
        /// constructed. The bracketed numbers are only label text. So "Structure [1]" and
        /// "Structural Deck [1]" still map to different MaterialFunctionAssignment members.
        /// </summary>
        internal static Dictionary<string, object> CustomEnums()
        {
            var enums = new Dictionary<string, object>()
            {
                {"Structure [1]",   MaterialFunctionAssignment.Structure},
                {"Substrate [2]",   MaterialFunctionAssignment.Substrate},
                {"Thermal/Air Layer [3]",     MaterialFunctionAssignment.Insulation},
                {"Finish 1 [4]",    MaterialFunctionAssignment.Finish1},
                {"Finish 2 [5]",    MaterialFunctionAssignment.Finish2},
                {"Membrane Layer",  MaterialFunctionAssignment.Membrane},
                {"Structural Deck [1]",  MaterialFunctionAssignment.StructuralDeck},
            };

            return enums;
        }

        /// <summary>
        /// Each constructor calls CustomEnums, so every node instance gets its own dictionary.
        /// </summary>
        public LayerFunction() : base(OutputName, CustomEnums()) { }
        /// <summary>
        /// Newtonsoft.Json uses this constructor to restore the node with its saved ports. It
        /// rebuilds the same label map.
        /// </summary>
        [JsonConstructor]
        public LayerFunction(IEnumerable<PortModel> inPorts, IEnumerable<PortModel> outPorts) : base(OutputName, CustomEnums(), inPorts, outPorts) { }
    }
}

/*
 * Defines a Dynamo node whose output offers the values of Revit's LanguageType enumeration. The
 * class holds no logic of its own: both constructors pass the output port name and that enum type
 * to EnumerationDD.
 */
using Autodesk.Revit.ApplicationServices;
using Dynamo.Graph.Nodes;
using Newtonsoft.Json;
using Orchid.E.Internals;

namespace Orchid.E.AdeskApp
{
    [NodeCategory("Orchid—Core.Autodesk.Revit.Query")]
    [NodeName("Revit Languages")]
    [NodeDescription("Revit Language (Autodesk.Revit) enumeration values.")]
    [OutPortDescriptions("Revit Language as enumeration type.")]
    [IsDesignScriptCompatible]
    public class Language : EnumerationDD
    {
        private const string OutputName = "Enum";

        public Language() : base(OutputName, typeof(LanguageType)) { }

        /// <summary>
        /// Newtonsoft calls this constructor when it loads a saved graph, handing over the stored
        /// ports.
        /// </summary>
        [JsonConstructor]
        public Language(System.Collections.Generic.IEnumerable<PortModel> inPorts, System.Collections.Generic.IEnumerable<PortModel> outPorts) :
            base(OutputName, typeof(LanguageType), inPorts, outPorts)
        {
        }
    }
}

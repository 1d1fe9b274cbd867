/*
 * Dynamo dropdown node for RevisionNumberingSequence elements, handing that element class and the
 * port name "Sequence" to RevitElementByClassDD. AlsoKnownAs lets Dynamo resolve graphs saved
 * under the name Orchid.E.RevitProject.Common.RevisionNumbering to this class.
 */
using Dynamo.Graph.Nodes;
using Newtonsoft.Json;
using Orchid.E.Internals;
using System.Collections.Generic;

namespace Orchid.E.RevitProject.Common
{
    /// <summary>
    /// Generates Dynamo string to Revit RevisionNumberingSequence DesignScript node
    /// </summary>
    [NodeCategory("Orchid—Revit Project.Common.RevisionNumbering.Query")]
    [NodeName("Revision Sequences")]
    [NodeDescription("Revision numberings/sequences in current document.")]
    [OutPortDescriptions("Revision numbering/sequence as Dynamo type.")]
    [IsDesignScriptCompatible]
    [AlsoKnownAs("Orchid.E.RevitProject.Common.RevisionNumbering")]
    public class RevisionSequence : RevitElementByClassDD
    {
        /// <summary>
        /// Both constructors use this name, so changing it changes the output port of new and
        /// loaded nodes alike.
        /// </summary>
        private const string OutputName = "Sequence";
        public RevisionSequence() : base(OutputName, typeof(Autodesk.Revit.DB.RevisionNumberingSequence)) { }

        /// <summary>
        /// Json.NET loading path with the same element class and port name as the default
        /// constructor.
        /// </summary>
        [JsonConstructor]
        public RevisionSequence(IEnumerable<PortModel> inPorts, IEnumerable<PortModel> outPorts) : base(OutputName, typeof(Autodesk.Revit.DB.RevisionNumberingSequence), inPorts, outPorts) { }
    }
}

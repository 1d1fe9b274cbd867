using System.Collections.Generic;
using System.Linq;

using Autodesk.Revit;
using Autodesk.Revit.DB;

using Dynamo.Graph.Nodes;

using Newtonsoft.Json;

using Orchid.E.Internals;

namespace Orchid.E.RevitProject.Common
{
    /// <summary>
    /// Node definition.
    /// </summary>
    [NodeCategory("Orchid—Revit Project.Common.Phase.Query")]
    [NodeName("Phases")]
    [NodeDescription("Phases in current document.")]
    [OutPortDescriptions("Phase as Dynamo type.")]
    [IsDesignScriptCompatible]
    public class Phase : RevitElementByListDD
    {
        #region internal properties

        /// <summary>
        /// Out-port name.
        /// </summary>
        private const string OutputName = "Phase";

        #endregion

        #region methods

        /// <summary>
        /// Populate collection for drop-down list.
        /// </summary>
        /// <returns>Collection of Element elements.</returns>
        internal static IEnumerable<Element> Collection()
        {
            // As in the other list nodes, this runs from both constructors, so the phases are read
            // whenever the node is built or deserialized.
            Autodesk.Revit.DB.Document document = Orchid.RevitProject.Common.Document.InitProjectDocument(doc: null);

            // Phases is a non-generic PhaseArray, and Cast gives it the IEnumerable<Element> type
            // the base class expects. Each Phase derives from Element, so no item fails the cast.
            return document.Phases.Cast<Element>();
        }

        #endregion

        #region constructors

        /// <summary>
        /// Initialize a new instance of the class.
        /// </summary>
        public Phase() : base(
            outputName: OutputName,
            collection: Collection())
        { }

        /// <summary>
        /// Populate class via serialization.
        /// </summary>
        /// <param name="inPorts">In-ports.</param>
        /// <param name="outPorts">Out-ports.</param>
        [JsonConstructor]
        public Phase(IEnumerable<PortModel> inPorts,
                     IEnumerable<PortModel> outPorts) : base(
            outputName: OutputName,
            collection: Collection(),
            inPorts: inPorts,
            outPorts: outPorts)
        { }

        #endregion
    }
}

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
    [NodeCategory("Orchid—Revit Project.Common.Link.Query")]
    [NodeName("External Links")]
    [NodeDescription("External links in current document.")]
    [OutPortDescriptions("External link as Dynamo type.")]
    [IsDesignScriptCompatible]
    public class Links : RevitElementByListDD
    {
        #region internal properties

        /// <summary>
        /// Out-port name.
        /// </summary>
        private const string OutputName = "Link";

        #endregion

        #region methods

        /// <summary>
        /// Populate collection for drop-down list.
        /// </summary>
        /// <returns>Collection of Element elements.</returns>
        internal static IEnumerable<Element> Collection()
        {
            // Collection runs inside both constructors, so the document is read each time a node
            // is created or loaded from JSON, not when the graph is evaluated.
            Autodesk.Revit.DB.Document document = Orchid.RevitProject.Common.Document.InitProjectDocument(doc: null);

            // Select is deferred, so reference ids are turned into elements only when the base
            // class enumerates the result. A document with no external resources yields an empty
            // sequence.
            return ExternalResourceUtils.GetAllExternalResourceReferences(document)
                                        .Select(x => document.GetElement(x));
        }

        #endregion

        #region constructors

        /// <summary>
        /// Initialize a new instance of the class.
        /// </summary>
        public Links() : base(
            outputName: OutputName,
            collection: Collection())
        { }

        /// <summary>
        /// Populate class via serialization.
        /// </summary>
        /// <param name="inPorts">In-ports.</param>
        /// <param name="outPorts">Out-ports.</param>
        [JsonConstructor]
        public Links(IEnumerable<PortModel> inPorts,
                     IEnumerable<PortModel> outPorts) : base(
            outputName: OutputName,
            collection: Collection(),
            inPorts: inPorts,
            outPorts: outPorts)
        { }

        #endregion
    }
}

/*
 * Supplies a drop-down node listing the document's parameter elements other than shared and global
 * parameters. Collection() builds the list and both constructors call it, so a freshly placed node
 * and one rebuilt from a saved graph each query the current project document at construction time.
 * The base drop-down class receives the result as its item source.
 */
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
    [NodeCategory("Orchid—Revit Project.Common.Document.Query")]
    [NodeName("Project Parameters")]
    [NodeDescription("Project parameters in the document.")]
    [OutPortDescriptions("Project parameter as Dynamo type.")]
    [IsDesignScriptCompatible]
    public class ProjectParameter : RevitElementByListDD
    {
        #region internal properties

        /// <summary>
        /// Out-port name.
        /// </summary>
        private const string OutputName = "Parameter";

        #endregion

        #region methods

        /// <summary>
        /// Populate collection for drop-down list.
        /// </summary>
        /// <returns>Collection of Element elements.</returns>
        internal static IEnumerable<Element> Collection()
        {
            Autodesk.Revit.DB.Document document = Orchid.RevitProject.Common.Document.InitProjectDocument(doc: null);

            // The class filter limits the collector to ParameterElement matches before the
            // narrower type test below.
            var filter = new ElementClassFilter(typeof(ParameterElement));

            // The exclusion compares exact runtime types, so an element passes unless its type is
            // precisely SharedParameterElement or GlobalParameter. The Where is LINQ, so the
            // sequence is evaluated when the caller enumerates it.
            return new FilteredElementCollector(document).WherePasses(filter)
                                                         .Where(x =>
                                                                    x.GetType() != typeof(SharedParameterElement) &&
                                                                    x.GetType() != typeof(Autodesk.Revit.DB.GlobalParameter));
        }

        #endregion

        #region constructors

        /// <summary>
        /// Initialize a new instance of the class.
        /// </summary>
        public ProjectParameter() : base(
            outputName: OutputName,
            collection: Collection())
        { }

        /// <summary>
        /// Populate class via serialization.
        /// </summary>
        /// <param name="inPorts">In-ports.</param>
        /// <param name="outPorts">Out-ports.</param>
        [JsonConstructor]
        public ProjectParameter(IEnumerable<PortModel> inPorts,
                                IEnumerable<PortModel> outPorts) : base(
            outputName: OutputName,
            collection: Collection(),
            inPorts: inPorts,
            outPorts: outPorts)
        { }

        #endregion
    }
}

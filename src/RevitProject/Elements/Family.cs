/*
 * Declares a Dynamo node that lists Family elements from the document returned by
 * InitProjectDocument. Collection builds a Revit collector, and both constructors pass it, with
 * the output name, to the list-based base class.
 */
using System.Collections.Generic;

using Autodesk.DesignScript.Runtime;

using Autodesk.Revit.DB;

using Dynamo.Graph.Nodes;

using Newtonsoft.Json;

using Orchid.E.Internals;
using Orchid.RevitProject.Common;


namespace Orchid.E.RevitProject.Elements
{
    [NodeCategory("Orchid—Revit Project.Elements.Family.Query")]
    [NodeName("Families")]
    [NodeDescription("All families in current document.")]
    [OutPortDescriptions("Family as Dynamo type.")]
    [IsDesignScriptCompatible]
    public class Family : RevitElementByListDD
    {
        private const string OutputName = "Family";

        /// <summary>
        /// Narrows the collector to elements of Revit's Family class and drops element types. The
        /// collector is returned as it is, without being copied into a list.
        /// </summary>
        internal static IEnumerable<Element> Collection()
        {
            var document    = Orchid.RevitProject.Common.Document.InitProjectDocument();
            var cfilter     = new ElementClassFilter(typeof(Autodesk.Revit.DB.Family));
            var collector   = new FilteredElementCollector(document).WherePasses(cfilter).WhereElementIsNotElementType();

            return collector;
        }

        /// <summary>
        /// Every construction, including loading from a saved graph, runs Collection again and so
        /// queries the document again.
        /// </summary>
        public Family() : base(OutputName, Collection()) { }
        [JsonConstructor]
        public Family(IEnumerable<PortModel> inPorts, IEnumerable<PortModel> outPorts) : base(OutputName, Collection(), inPorts, outPorts) { }
    }
}

/*
 * Declares a Dynamo node that lists elements of the scope box category from the document returned
 * by InitProjectDocument. Collection builds the query, and both constructors hand it, with the
 * output name, to the list-based base class.
 */
using System.Collections.Generic;

using Autodesk.DesignScript.Runtime;

using Autodesk.Revit.DB;

using Dynamo.Graph.Nodes;

using Newtonsoft.Json;

using Orchid.E.Internals;
using Orchid.RevitProject.Common;


namespace Orchid.E.RevitProject.Views
{
    [NodeCategory("Orchid—Revit Project.Views.ScopeBox.Query")]
    [NodeName("Scope Boxes")]
    [NodeDescription("Scope boxes in current document.")]
    [OutPortDescriptions("Scope Box as Dynamo type.")]
    [IsDesignScriptCompatible]
    public class ScopeBox : RevitElementByListDD
    {
        private const string OutputName = "ScopeBox";

        internal static IEnumerable<Element> Collection()
        {
            var document    = Orchid.RevitProject.Common.Document.InitProjectDocument();
            // Filters by the built-in category OST_VolumeOfInterest rather than by class. Unlike
            // Family.Collection, no WhereElementIsNotElementType step follows, so element types in
            // that category would also pass.
            var cfilter     = new ElementCategoryFilter(BuiltInCategory.OST_VolumeOfInterest);
            var collector   = new FilteredElementCollector(document).WherePasses(cfilter);

            return collector;
        }

        /// <summary>
        /// Collection runs again on every construction, including when a saved graph is loaded, so
        /// the document is queried each time.
        /// </summary>
        public ScopeBox() : base(OutputName, Collection()) { }
        [JsonConstructor]
        public ScopeBox(IEnumerable<PortModel> inPorts, IEnumerable<PortModel> outPorts) : base(OutputName, Collection(), inPorts, outPorts) { }
    }
}

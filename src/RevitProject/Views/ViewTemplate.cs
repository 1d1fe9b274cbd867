/*
 * Declares a Dynamo node that lists view templates, other than 3D ones, from the document returned
 * by InitProjectDocument. Collection builds a LINQ query over a Revit collector, and both
 * constructors pass it, with the output name, to the list-based base class.
 */
using System.Collections.Generic;
using System.Linq;

using Autodesk.DesignScript.Runtime;

using Autodesk.Revit.DB;

using Dynamo.Graph.Nodes;

using Newtonsoft.Json;

using Orchid.E.Internals;
using Orchid.RevitProject.Common;


namespace Orchid.E.RevitProject.Views
{
    [NodeCategory("Orchid—Revit Project.Views.ViewTemplate.Query")]
    [NodeName("View Templates")]
    [NodeDescription("view templates in current document.")]
    [OutPortDescriptions("View template as Dynamo type.")]
    [IsDesignScriptCompatible]
    public class ViewTemplate : RevitElementByListDD
    {
        private const string OutputName = "ViewTemplate";

        internal static IEnumerable<Element> Collection()
        {
            var document    = Orchid.RevitProject.Common.Document.InitProjectDocument();
            // Only the class filter runs inside Revit's collector. The template and view-type
            // checks that follow are plain LINQ.
            var cfilter     = new ElementClassFilter(typeof(View));
            // The OfType and Where steps are deferred, so nothing is filtered until the result is
            // enumerated. Example: a floor plan template passes, a 3D view template is dropped,
            // and a floor plan that is not a template is dropped. The enum is fully qualified
            // because ViewType in this namespace is the node class from ViewType.cs.
            var collector   = new FilteredElementCollector(document).WherePasses(cfilter).OfType<View>().Where(x => x.IsTemplate).Where(x => x.ViewType != Autodesk.Revit.DB.ViewType.ThreeD);

            return collector;
        }

        /// <summary>
        /// Every construction, including loading from JSON, calls Collection and so builds a new
        /// query against the document.
        /// </summary>
        public ViewTemplate() : base(OutputName, Collection()) { }
        [JsonConstructor]
        public ViewTemplate(IEnumerable<PortModel> inPorts, IEnumerable<PortModel> outPorts) : base(OutputName, Collection(), inPorts, outPorts) { }
    }
}

/*
 * Provides a Dynamo drop-down of the project document's views. Its Collection method supplies the
 * element list to RevitElementByListDD whenever the node is created or loaded.
 */
using Autodesk.Revit.DB;
using Dynamo.Graph.Nodes;
using Newtonsoft.Json;
using Orchid.E.Internals;
using Orchid.RevitProject.Common;
using System.Collections.Generic;
using System.Linq;

namespace Orchid.E.RevitProject.Views
{
    [NodeCategory("Orchid—Revit Project.Views.View.Query")]
    [NodeName("Model Views")]
    [NodeDescription("Model views in current document.")]
    [OutPortDescriptions("Model View as Dynamo type.")]
    [IsDesignScriptCompatible]
    public class ModelView : RevitElementByListDD
    {
        const string OutputName = "View";
        /// <summary>
        /// The class filter and OfType keep View elements. Views with a null Origin are dropped, as
        /// are the system browser and project browser views. The Where chain is lazy and runs only
        /// when the base enumerates it.
        /// </summary>
        internal static IEnumerable<Element> Collection()
        {
            var document = Orchid.RevitProject.Common.Document.InitProjectDocument();
            var filter = new ElementClassFilter(typeof(Autodesk.Revit.DB.View));
            return new FilteredElementCollector(document).WherePasses(filter)
                .OfType<Autodesk.Revit.DB.View>()
                .Where(x => x.Origin != null)
                .Where(x => x.ViewType != Autodesk.Revit.DB.ViewType.SystemBrowser)
                .Where(x => x.ViewType != Autodesk.Revit.DB.ViewType.ProjectBrowser);
        }
        public ModelView() : base(OutputName, Collection()) { }

        [JsonConstructor]
        public ModelView
            (IEnumerable<PortModel> inPorts, IEnumerable<PortModel> outPorts) : base (OutputName, Collection(), inPorts, outPorts) { }
    }
}

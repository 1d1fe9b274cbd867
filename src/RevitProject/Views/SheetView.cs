/*
 * Declares a Dynamo library node for sheet views. The class-based base receives the output name
 * "View" and the Revit ViewSheet class.
 */
using System.Collections.Generic;

using Autodesk.DesignScript.Runtime;

using Autodesk.Revit.DB;

using Dynamo.Graph.Nodes;

using Newtonsoft.Json;

using Orchid.E.Internals;


namespace Orchid.E.RevitProject.Views
{
    [NodeCategory("Orchid—Revit Project.Views.Sheet.Query")]
    [NodeName("Sheet Views")]
    [NodeDescription("Sheet views in current document.")]
    [OutPortDescriptions("Sheet View as Dynamo type.")]
    [IsDesignScriptCompatible]
    public class SheetView : RevitElementByClassDD
    {
        private const string OutputName = "View";

        /// <summary>
        /// The output name "View" and the class ViewSheet are independent values. Changing one does
        /// not change the other.
        /// </summary>
        public SheetView() : base(OutputName, typeof(ViewSheet)) { }
        /// <summary>
        /// Newtonsoft.Json uses this constructor when loading saved ports. Keep it in step with the
        /// parameterless constructor.
        /// </summary>
        [JsonConstructor]
        public SheetView(IEnumerable<PortModel> inPorts, IEnumerable<PortModel> outPorts) : base(OutputName, typeof(ViewSheet), inPorts, outPorts) { }
    }
}

/*
 * Declares a Dynamo library node for Revit ViewSheetSet elements. The class-based base receives
 * the output name "ViewSheetSet" and the ViewSheetSet class.
 */
using System.Collections.Generic;

using Autodesk.DesignScript.Runtime;

using Autodesk.Revit.DB;

using Dynamo.Graph.Nodes;

using Newtonsoft.Json;

using Orchid.E.Internals;


namespace Orchid.E.RevitProject.Views
{
    [NodeCategory("Orchid—Revit Project.Views.SheetSet.Query")]
    [NodeName("Sheet Set")]
    [NodeDescription("Sheet set in current document.")]
    [OutPortDescriptions("Sheet set as Dynamo type.")]
    [IsDesignScriptCompatible]
    public class SheetSet : RevitElementByClassDD
    {
        private const string OutputName = "ViewSheetSet";

        /// <summary>
        /// ViewSheetSet needs no qualification because no node class in this namespace shares its
        /// name.
        /// </summary>
        public SheetSet() : base(OutputName, typeof(ViewSheetSet)) { }
        /// <summary>
        /// Newtonsoft.Json uses this constructor to restore the node with its saved ports. It
        /// passes the same name and type.
        /// </summary>
        [JsonConstructor]
        public SheetSet(IEnumerable<PortModel> inPorts, IEnumerable<PortModel> outPorts) : base(OutputName, typeof(ViewSheetSet), inPorts, outPorts) { }
    }
}

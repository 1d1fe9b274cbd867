// Stand-in for Dynamo for Revit (DSRevitNodesUI, RevitNodes, RevitServices), the host that hands Dynamo
// the Revit document. It can't run here: this holds only the members that Orchid E, its example and its tests call.
using System.Collections.Generic;
using CoreNodeModels;
using Dynamo.Graph.Nodes;
using RevitServices.Persistence;

namespace RevitServices.Persistence
{
    public class DocumentManager
    {
        public static DocumentManager Instance { get; } = new DocumentManager();

        /// <summary>The Revit document that is open; null while none is.</summary>
        public Autodesk.Revit.DB.Document CurrentDBDocument { get; set; }
    }
}

namespace Revit.Application
{
    /// <summary>Dynamo's wrapper of a Revit document.</summary>
    public class Document
    {
        private Document(Autodesk.Revit.DB.Document document) { InternalDocument = document; }

        public static Document Current => new Document(DocumentManager.Instance.CurrentDBDocument);

        public Autodesk.Revit.DB.Document InternalDocument { get; }
    }
}

namespace DSRevitNodesUI
{
    public abstract class RevitDropDownBase : DSDropDownBase
    {
        protected RevitDropDownBase(string outputName) : base(outputName) { }

        protected RevitDropDownBase(string outputName, IEnumerable<PortModel> inPorts, IEnumerable<PortModel> outPorts)
            : base(outputName, inPorts, outPorts) { }
    }
}

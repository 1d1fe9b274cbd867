using Autodesk.Revit.DB;

namespace Orchid.Common
{
    /// <summary>
    /// PDF export setting queries.
    /// </summary>
    public static class PDFexport
    {
        /// <summary>
        /// The current document's element of that id.
        /// </summary>
        public static Element ById(long id) => Orchid.RevitProject.Common.Document.InitProjectDocument().GetElement(new ElementId(id));
    }
}

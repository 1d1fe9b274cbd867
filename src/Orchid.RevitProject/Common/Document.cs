using System;
using Orchid.Notifications;
using RevitServices.Persistence;

namespace Orchid.RevitProject.Common
{
    /// <summary>
    /// Revit document as Orchid type.
    /// </summary>
    public class Document
    {
        internal Document(Autodesk.Revit.DB.Document document)
        {
            WrappedType = document;
        }

        /// <summary>
        /// The Revit document; null while none is open.
        /// </summary>
        public Autodesk.Revit.DB.Document WrappedType { get; }

        /// <summary>
        /// The document that is open in Revit.
        /// </summary>
        public static Document Current => new Document(DocumentManager.Instance.CurrentDBDocument);

        /// <summary>
        /// The given document, else the open one, which may be a project or a family document.
        /// </summary>
        public static Autodesk.Revit.DB.Document InitGenericDocument(Revit.Application.Document doc = null)
        {
            var document = doc?.InternalDocument ?? Current.WrappedType;
            if (document == null)
            {
                throw new Exception(DynamoExt.NoActiveDocumentFound);
            }
            return document;
        }

        /// <summary>
        /// The given document, else the open one, which must be a project document.
        /// </summary>
        public static Autodesk.Revit.DB.Document InitProjectDocument(Revit.Application.Document doc = null)
        {
            var document = InitGenericDocument(doc);
            if (document.IsFamilyDocument)
            {
                throw new Exception("The document is a family document, not a project document.");
            }
            return document;
        }
    }
}

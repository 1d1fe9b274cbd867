using System;
using System.Linq;
using Autodesk.Revit.DB;

namespace Orchid.RevitProject.Parameters
{
    /// <summary>
    /// Parameter definition queries.
    /// </summary>
    public static class Definition
    {
        /// <summary>
        /// The definition of the current document's parameter element of that id.
        /// </summary>
        public static Autodesk.Revit.DB.Definition ById(long id)
        {
            var document = Orchid.RevitProject.Common.Document.InitProjectDocument();
            return (document.GetElement(new ElementId(id)) as ParameterElement)?.GetDefinition();
        }

        /// <summary>
        /// The definition of that GUID in the shared parameter file.
        /// </summary>
        public static Autodesk.Revit.DB.Definition ByGuid(string guid)
        {
            var file = Orchid.RevitProject.Common.Document.InitGenericDocument().Application.OpenSharedParameterFile();
            return file?.Groups.SelectMany(x => x.Definitions).OfType<ExternalDefinition>().FirstOrDefault(x => x.GUID == Guid.Parse(guid));
        }
    }
}

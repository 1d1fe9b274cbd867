using System.Linq;
using Autodesk.Revit.DB;

namespace Orchid.RevitProject.Common
{
    /// <summary>
    /// Revit workset as Orchid type.
    /// </summary>
    public class Workset
    {
        internal Workset(Autodesk.Revit.DB.Workset workset)
        {
            WrappedType = workset;
        }

        /// <summary>
        /// The Revit workset.
        /// </summary>
        public Autodesk.Revit.DB.Workset WrappedType { get; }

        /// <summary>
        /// Workset name.
        /// </summary>
        public string Name => WrappedType.Name;

        /// <summary>
        /// The current document's workset of that id.
        /// </summary>
        public static Workset ById(int id)
        {
            return new FilteredWorksetCollector(Document.InitProjectDocument())
                .Where(x => x.Id.IntegerValue == id)
                .Select(x => new Workset(x))
                .FirstOrDefault();
        }
    }
}

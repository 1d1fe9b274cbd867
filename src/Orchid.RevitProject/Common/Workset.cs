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
    }
}

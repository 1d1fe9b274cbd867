using System.Collections.Generic;

using Autodesk.Revit;
using Autodesk.Revit.DB;

using Dynamo.Graph.Nodes;

using Newtonsoft.Json;

using Orchid.E.Internals;
using Orchid.RevitProject.Common;

namespace Orchid.E.RevitProject.Filters
{
    /// <summary>
    /// Node definition.
    /// </summary>
    [NodeCategory("Orchid—Revit Project.Filters.ParameterFilter.Query")]
    [NodeName("Parameter Filters")]
    [NodeDescription("Parameter filters in current document.")]
    [OutPortDescriptions("Parameter filter as Dynamo type.")]
    [IsDesignScriptCompatible]
    public class ParameterFilter : RevitElementByClassDD
    {
        #region internal properties

        /// <summary>
        /// Out-port name.
        /// </summary>
        private const string OutputName = "ParameterFilter";

        #endregion

        #region constructors

        /// <summary>
        /// Initialize a new instance of the class.
        /// </summary>
        public ParameterFilter() : base(
            outputName: OutputName,
            type: typeof(ParameterFilterElement))
        { }

        /// <summary>
        /// Populate class via serialization.
        /// </summary>
        /// <param name="inPorts">In-ports.</param>
        /// <param name="outPorts">Out-ports.</param>
        [JsonConstructor]
        public ParameterFilter(IEnumerable<PortModel> inPorts,
                             IEnumerable<PortModel> outPorts) : base(
            outputName: OutputName,
            type: typeof(ParameterFilterElement),
            inPorts: inPorts,
            outPorts: outPorts)
        { }

        #endregion
    }
}

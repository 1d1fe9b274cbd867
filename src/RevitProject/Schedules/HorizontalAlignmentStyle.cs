using System;
using System.Collections.Generic;

using Autodesk.Revit;

using Dynamo.Graph.Nodes;

using Newtonsoft.Json;

using Orchid.E.Internals;

namespace Orchid.E.RevitProject.Schedules
{
    /// <summary>
    /// Node definition.
    /// </summary>
    [NodeCategory("Orchid—Revit Project.Schedules.Schedule.Query")]
    [NodeName("Horizontal Alignment Styles")]
    [NodeDescription("Horizontal alignment style (Autodesk.Revit) enumeration values.")]
    [OutPortDescriptions("Horizontal alignment style as enumeration type.")]
    [IsDesignScriptCompatible]
    public class HorizontalAlignmentStyle : EnumerationDD
    {
        #region internal properties

        /// <summary>
        /// Out-port name.
        /// </summary>
        private const string OutputName = "Enum";

        #endregion

        #region constructors

        /// <summary>
        /// Initialize a new instance of the class.
        /// </summary>
        public HorizontalAlignmentStyle() : base(
            outputName: OutputName,
            type: typeof(Autodesk.Revit.DB.HorizontalAlignmentStyle))
        { }

        /// <summary>
        /// Populate class via serialization.
        /// </summary>
        /// <param name="inPorts">In-ports.</param>
        /// <param name="outPorts">Out-ports.</param>
        [JsonConstructor]
        public HorizontalAlignmentStyle(IEnumerable<PortModel> inPorts,
                                        IEnumerable<PortModel> outPorts) : base(
            outputName: OutputName,
            type: typeof(Autodesk.Revit.DB.HorizontalAlignmentStyle),
            inPorts: inPorts,
            outPorts: outPorts)
        { }

        #endregion
    }
}

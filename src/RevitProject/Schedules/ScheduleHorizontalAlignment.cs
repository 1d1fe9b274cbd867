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
    [NodeName("Schedule Horizontal Alignments")]
    [NodeDescription("Schedule horizontal alignment (Autodesk.Revit) enumeration values.")]
    [OutPortDescriptions("Schedule horizontal alignment as enumeration type.")]
    [IsDesignScriptCompatible]
    public class ScheduleHorizontalAlignment : EnumerationDD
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
        public ScheduleHorizontalAlignment() : base(
            outputName: OutputName,
            type: typeof(Autodesk.Revit.DB.ScheduleHorizontalAlignment))
        { }

        /// <summary>
        /// Populate class via serialization.
        /// </summary>
        /// <param name="inPorts">In-ports.</param>
        /// <param name="outPorts">Out-ports.</param>
        [JsonConstructor]
        public ScheduleHorizontalAlignment(IEnumerable<PortModel> inPorts,
                                           IEnumerable<PortModel> outPorts) : base(
            outputName: OutputName,
            type: typeof(Autodesk.Revit.DB.ScheduleHorizontalAlignment),
            inPorts: inPorts,
            outPorts: outPorts)
        { }

        #endregion
    }
}

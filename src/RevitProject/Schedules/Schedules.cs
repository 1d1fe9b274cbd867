/*
 * Defines two Dynamo schedule nodes. One takes ViewSchedule elements by class from the current
 * document, and the other offers the values of the ScheduleFooter enum. Each passes its base an
 * output name and a type, and both constructors pass the same type.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;
using Autodesk.Revit.DB;
using Dynamo.Graph.Nodes;
using Orchid.E.Internals;
using Orchid.RevitProject.Common;
using Orchid.RevitProject.Schedules;


namespace Orchid.E.RevitProject.Schedules
{
    [NodeCategory("Orchid—Revit Project.Schedules.Schedule.Query")]
    [NodeName("Schedules")]
    [NodeDescription("Schedules in current document.")]
    [OutPortDescriptions("Schedule as Dynamo type.")]
    [IsDesignScriptCompatible]
    public class Schedule : RevitElementByClassDD
    {
        private const string OutputName = "Schedule";
        /// <summary>
        /// Passes the ViewSchedule class. No local type shares that name, but it is qualified
        /// anyway.
        /// </summary>
        public Schedule() : base(OutputName, typeof(Autodesk.Revit.DB.ViewSchedule)) { }
        [JsonConstructor]
        public Schedule(IEnumerable<PortModel> inPorts, IEnumerable<PortModel> outPorts)
            : base(OutputName, typeof(Autodesk.Revit.DB.ViewSchedule), inPorts, outPorts) { }
    }

    [NodeCategory("Orchid—Revit Project.Schedules.Schedule.Query")]
    [NodeName("Schedule Footer Types")]
    [NodeDescription("Schedule footer type (Orchid) enumeration values.")]
    [OutPortDescriptions("Schedule footer type as enumeration type.")]
    [IsDesignScriptCompatible]
    public class ScheduleFooterType : EnumerationDD
    {
        private const string OutputName = "Enum";
        /// <summary>
        /// The footer enum comes from Orchid.RevitProject.Schedules rather than the Revit API. The
        /// node is named ScheduleFooterType while the enum it passes is ScheduleFooter.
        /// </summary>
        public ScheduleFooterType() : base(OutputName, typeof(Orchid.RevitProject.Schedules.ScheduleFooter)) { }
        [JsonConstructor]
        public ScheduleFooterType(IEnumerable<PortModel> inPorts, IEnumerable<PortModel> outPorts)
            : base(OutputName, typeof(Orchid.RevitProject.Schedules.ScheduleFooter), inPorts, outPorts) { }
    }
}

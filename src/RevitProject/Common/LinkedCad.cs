/*
 * Declares the Dynamo dropdown node for CAD links, a thin subclass of RevitElementByClassDD that
 * fixes the element class to CADLinkType and names the output Link. The two constructors differ
 * only in whether ports are created fresh or restored from JSON.
 */
using System.Collections.Generic;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Structure;
using Orchid.E.Internals;
using Orchid.RevitProject.Common;
using Dynamo.Graph;
using Dynamo.Graph.Nodes;
using Dynamo.Models;
using Newtonsoft.Json;
using ProtoCore.AST.AssociativeAST;
using Dynamo.Graph.Workspaces;
using Dynamo.Utilities;
using Orchid.Notifications;
using CoreNodeModels;
#pragma warning disable 1591

namespace Orchid.E.RevitProject.Common
{
    [NodeName("Linked CAD Files")]
    [NodeCategory("Orchid.RevitProject.Common.Link")]
    [NodeDescription("Dropdown for cad links in document")]
    [OutPortDescriptions("CAD link as Dynamo type")]
    [IsDesignScriptCompatible]

    public class LinkedCad : RevitElementByClassDD
    {
        const string OutputName = "Link";
        public LinkedCad()
        : base(OutputName, typeof(CADLinkType))
        { }

        /// <summary>
        /// Keep the class here in step with the parameterless constructor, or a reloaded graph
        /// would target a different element class than a newly placed node.
        /// </summary>
        [JsonConstructor]
        public LinkedCad(IEnumerable<PortModel> inPorts, IEnumerable<PortModel> outPorts)
            : base(OutputName, typeof(CADLinkType), inPorts, outPorts)
        { }
    }
}

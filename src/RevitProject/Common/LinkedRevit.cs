/*
 * Declares the Dynamo dropdown node for Revit links by passing the output name Link and the
 * RevitLinkType class to RevitElementByClassDD. It shares the Link output name with the CAD and
 * external-file link nodes.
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
    [NodeName("Linked Revit Files")]
    [NodeCategory("Orchid.RevitProject.Common.Link")]
    [NodeDescription("Dropdown for revit links in document")]
    [OutPortDescriptions("Revit link as Dynamo type")]
    [IsDesignScriptCompatible]

    public class LinkedRevit : RevitElementByClassDD
    {
        const string OutputName = "Link";

        public LinkedRevit()
        : base(OutputName, typeof(RevitLinkType))
        { }

        /// <summary>
        /// Json.NET picks this constructor when a saved graph is loaded, so the restored ports
        /// reach the base together with the same class.
        /// </summary>
        [JsonConstructor]
        public LinkedRevit(IEnumerable<PortModel> inPorts, IEnumerable<PortModel> outPorts)
            : base(OutputName, typeof(RevitLinkType), inPorts, outPorts)
        { }
    }
}

using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using CoreNodeModels;
using ProtoCore.AST.AssociativeAST;
using RevitServices.Persistence;
using Xunit;

// The open document is one for the whole process, as in Revit: the tests take turns.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Orchid.E.Tests
{
    /// <summary>Drives nodes as Dynamo does, on documents that the tests build.</summary>
    internal static class Nodes
    {
        /// <summary>A new project document, open as the current one.</summary>
        public static Document Open(bool isFamilyDocument = false)
        {
            // Each call replaces the current document, so no test sees another's elements.
            var document = new Document { IsFamilyDocument = isFamilyDocument };
            DocumentManager.Instance.CurrentDBDocument = document;
            return document;
        }

        /// <summary>
        /// With no document open, document nodes throw on construction.
        /// </summary>
        public static void Close() => DocumentManager.Instance.CurrentDBDocument = null;

        public static List<string> Names(DSDropDownBase node) => node.Items.Select(x => x.Name).ToList();

        /// <summary>Picks the item of that name and gives the DesignScript that the node's output is assigned.</summary>
        public static string Pick(DSDropDownBase node, string name)
        {
            // A name not in the list gives index -1, that is, nothing picked.
            node.SelectedIndex = Names(node).IndexOf(name);
            return Output(node);
        }

        /// <summary>Fills the node's list again, as Dynamo does when the list is opened, and gives its output.</summary>
        public static string Refresh(DSDropDownBase node)
        {
            node.PopulateItems();
            return Output(node);
        }

        public static string Output(DSDropDownBase node)
        {
            // A node must emit exactly one assignment, to its first output; Single and the cast
            // fail otherwise.
            var assignment = (BinaryExpressionNode)node.BuildOutputAst(new List<AssociativeNode>()).Single();
            Assert.Equal(node.GetAstIdentifierForOutputIndex(0).Name, assignment.LeftNode.ToString());
            return assignment.RightNode.ToString();
        }
    }
}

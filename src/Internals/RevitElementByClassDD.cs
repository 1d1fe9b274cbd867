/*
 * Base for dropdown nodes that list elements of the active Revit document and output the chosen
 * one as a Dynamo element. Entries come from ElementCollection when it is set, or else from a
 * collector filtered by the element class the subclass passes in, and are sorted by name.
 * BuildOutputAst turns the selection into a call that looks the element up by its integer id. It
 * yields null for placeholder, empty or payload-less entries.
 */
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Structure;
using CoreNodeModels;
using DSRevitNodesUI;
using Dynamo.Graph.Nodes;
using Dynamo.Utilities;
using Newtonsoft.Json;
using Orchid.RevitProject.Common;
using ProtoCore.AST.AssociativeAST;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Orchid.E.Internals
{
    public abstract class RevitElementByClassDD : RevitDropDownBase
    {
        public RevitElementByClassDD(string outputName, Type type) : base(outputName)
        {
            ElementKind = type;
            PopulateDropDownItems();
        }

        [JsonConstructor]
        public RevitElementByClassDD(string outputName, Type type, IEnumerable<PortModel> inPorts, IEnumerable<PortModel> outPorts) : base(outputName, inPorts, outPorts)
        {
            ElementKind = type;
            PopulateDropDownItems();
        }

        private Type ElementKind { get; set; }

        /// <summary>
        /// When not null, this takes precedence over the class filter. It is still unset while the
        /// base constructor populates the list, because derived constructor bodies run afterwards.
        /// </summary>
        protected IEnumerable<Element> ElementCollection { get; set; }

        protected override DSDropDownBase.SelectionState PopulateItemsCore(string currentSelection)
        {
            PopulateDropDownItems();
            return SelectionState.Restore;
        }

        public void PopulateDropDownItems()
        {
            if (ElementKind != null || ElementCollection != null)
            {
                Items.Clear();

                var doc = Orchid.RevitProject.Common.Document.Current.WrappedType;
                if (doc == null)
                {
                    // Without a document no collector can run, so population fails with an
                    // exception instead of leaving an empty list.
                    throw new Exception(Notifications.DynamoExt.NoActiveDocumentFound);
                }
                var elements = ElementCollection ?? new FilteredElementCollector(doc).WherePasses(new ElementClassFilter(ElementKind));
                if (!elements.Any())
                {
                    Items.Add(new DynamoDropDownItem(Notifications.DynamoExt.NoTypesFound, null));
                }
                else
                {
                    // Rebar hook types get a leading entry with a null payload, which
                    // BuildOutputAst maps to a null output. The concatenation below keeps that
                    // entry at index 0, ahead of the sorted elements.
                    if (ElementKind?.FullName == typeof(RebarHookType).FullName)
                    {
                        Items.Add(new DynamoDropDownItem(Notifications.DynamoExt.None, null));
                    }
                    Items = Items.Concat(elements.OrderBy(x => x.Name).Select(x => new DynamoDropDownItem(x.Name, x))).ToObservableCollection();
                }
            }
        }

        public override IEnumerable<AssociativeNode> BuildOutputAst(List<AssociativeNode> inputAstNodes)
        {
            if ((Items.Count == 0 || (Items[0].Name == Notifications.DynamoExt.NoTypesFound))|| SelectedIndex == -1 || Items[SelectedIndex].Item == null)
            {
                return new[]
                {
                    AstFactory.BuildAssignment(GetAstIdentifierForOutputIndex(0), AstFactory.BuildNullNode())
                };
            }

            var selectedId = ((Element)Items[SelectedIndex].Item).Id.IntegerValue;
            var function = AstFactory.BuildFunctionCall("Revit.Elements.ElementSelector", "ByElementId", new List<AssociativeNode>() { AstFactory.BuildIntNode(selectedId) });
            return new[]
            {
                AstFactory.BuildAssignment(GetAstIdentifierForOutputIndex(0), function)
            };
        }
    }
}

/*
 * Dynamo drop-down node that lists a fixed set of Revit built-in view parameters by their display
 * labels and outputs the chosen one as an integer. PopulateItemsCore fills Items from a whitelist
 * of names. BuildOutputAst reads the selected item's stored int back into a graph assignment. The
 * two methods depend on every item holding an int.
 */
using System.Collections.Generic;
using System.Linq;

using Autodesk.DesignScript.Runtime;

using Autodesk.Revit.DB;

using CoreNodeModels;

using Dynamo.Graph.Nodes;
using Dynamo.Utilities;

using Newtonsoft.Json;

using ProtoCore.AST.AssociativeAST;

using static ProtoCore.AST.AssociativeAST.AstFactory;

using System;

using static Autodesk.Revit.DB.BuiltInParameter;

namespace Orchid.E.RevitProject.Views
{
    [NodeCategory("Orchid—Revit Project.Views.ViewTemplate.Query")]
    [NodeName("View Template Parameters")]
    [NodeDescription("view template (BuiltIn) parameters in current document.")]
    [OutPortDescriptions("View template (BuiltIn) parameter id.")]
    [IsDesignScriptCompatible]
    public class ViewTemplateParameter : DSDropDownBase
    {
        /// <summary>
        /// Passed to the base as the name of the single output.
        /// </summary>
        private const string OutputName = "int";

        public ViewTemplateParameter() : base(OutputName) { }
        [JsonConstructor]
        public ViewTemplateParameter(IEnumerable<PortModel> inPorts, IEnumerable<PortModel> outPorts) : base(OutputName, inPorts, outPorts) { }

        /// <summary>
        /// Rebuilds the whole list on each call. The currentSelection argument is not read here.
        /// </summary>
        protected override SelectionState PopulateItemsCore(string currentSelection)
        {
            Items.Clear();

            // Names are matched to BuiltInParameter members by exact text. A name that is not a
            // member makes Enum.Parse throw ArgumentException, and the list fails to load. The
            // order here is the order shown in the drop-down.
            var whitelist       = new List<string>() { "VIEW_SCALE_PULLDOWN_METRIC", "VIEW_SCALE", "VIEW_MODEL_DISPLAY_MODE", "VIEW_DETAIL_LEVEL", "VIEW_PARTS_VISIBILITY", "VIS_GRAPHICS_MODEL", "VIS_GRAPHICS_ANNOTATION", "VIS_GRAPHICS_ANALYTICAL_MODEL", "VIS_GRAPHICS_IMPORT", "VIS_GRAPHICS_FILTERS", "GRAPHIC_DISPLAY_OPTIONS_MODEL", "GRAPHIC_DISPLAY_OPTIONS_SHADOWS", "GRAPHIC_DISPLAY_OPTIONS_SKETCHY_LINES", "GRAPHIC_DISPLAY_OPTIONS_LIGHTING", "GRAPHIC_DISPLAY_OPTIONS_PHOTO_EXPOSURE", "VIEW_UNDERLAY_ORIENTATION", "PLAN_VIEW_RANGE", "PLAN_VIEW_NORTH", "VIEW_PHASE_FILTER", "VIEW_DISCIPLINE", "VIEW_SHOW_HIDDEN_LINES", "COLOR_SCHEME_LOCATION", "VIEW_SCHEMA_SETTING_FOR_BUILDING", "VIEW_SCHEMA_SETTING_FOR_SYSTEM_TEMPLATE", "VIEW_BACK_CLIPPING" };
            // Each entry displays LabelUtils.GetLabelFor's text for the parameter and stores the
            // enum cast to int. For example, the VIEW_SCALE entry holds its BuiltInParameter
            // integer value, not the enum itself.
            var values          = whitelist.Select(x => (BuiltInParameter)Enum.Parse(typeof(BuiltInParameter), x)).Select(x => new DynamoDropDownItem(LabelUtils.GetLabelFor(x), (int)x)).ToObservableCollection();
            Items               = values;

            // Picks the first whitelist entry by default before handing the Restore state back to
            // the base class.
            SelectedIndex       = 0;

            return SelectionState.Restore;
        }

        /// <summary>
        /// Produces one assignment to output 0: either a null node or an int literal.
        /// </summary>
        public override IEnumerable<AssociativeNode> BuildOutputAst(List<AssociativeNode> inputAstNodes)
        {
            // BuildNullNode is reachable unqualified through the static import of AstFactory. Null
            // is the result unless a valid item is selected.
            var result = BuildNullNode();

            // Covers -1 (no selection) and any index past the end, such as when Items is empty. In
            // those cases the output is null instead of an exception being thrown.
            if (this.SelectedIndex < 0 || this.SelectedIndex >= Items.Count)
            {
                return new[] { AstFactory.BuildAssignment(GetAstIdentifierForOutputIndex(0), result) };
            }

            // The cast holds because PopulateItemsCore only stores int values as items.
            var value       = (int)Items[SelectedIndex].Item;
            result          = AstFactory.BuildIntNode(value);

            return new[] { AstFactory.BuildAssignment(GetAstIdentifierForOutputIndex(0), result) };
        }
    }
}

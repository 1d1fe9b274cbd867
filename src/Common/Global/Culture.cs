using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using CoreNodeModels;
using Dynamo.Graph.Nodes;
using Dynamo.Utilities;
using JetBrains.Annotations;
using Newtonsoft.Json;
using Orchid.Notifications;
using ProtoCore.AST.AssociativeAST;

namespace Orchid.E.Common.Global
{
	/// <summary>
	/// Culture enumeration class.
	/// </summary>
	[NodeName("Culture")]
	[NodeCategory("Orchid—Core.Common.Global.Culture.Query")]
	[NodeDescription("Available cultures (countries).")]
	[OutPortDescriptions("Culture (country) identifier as string.")]
	[IsDesignScriptCompatible]
	public class Culture : DSDropDownBase
	{
		private const string OutputName = "Culture";
		
		/// <summary>
		/// Constructor.
		/// </summary>
		public Culture() : base(OutputName) { }

		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="inPorts"><see cref="PortModel"/>s of input ports.</param>
		/// <param name="outPorts"><see cref="PortModel"/>s of output ports.</param>
		[UsedImplicitly][JsonConstructor]
		public Culture(IEnumerable<PortModel> inPorts, IEnumerable<PortModel> outPorts) : base(OutputName, inPorts, outPorts) { }
		
		/// <inheritdoc />
		protected override SelectionState PopulateItemsCore(string currentSelection)
		{
			// Called on every refresh, so the list is rebuilt from scratch each time.
			Items.Clear();

			// Take all cultures except the invariant culture (which has an empty name),
			// then select their name and culture info objects.
			var cultures = CultureInfo.GetCultures(CultureTypes.AllCultures).Where(x => x.Name != string.Empty);
			// Where is lazy: Any and the Select below each enumerate the culture array again.
			if (!cultures.Any())
			{
				Items.Add(new DynamoDropDownItem(Notifications.DynamoExt.NoTypesFound, null));
				SelectedIndex = 0;
				return SelectionState.Restore;
			}

			// Unlike Country, each item holds the CultureInfo itself rather than its name.
			Items = cultures.Select(x => new DynamoDropDownItem(x.Name, x)).ToObservableCollection();
			SelectedIndex = 0;
			return SelectionState.Restore;
		}

		/// <inheritdoc />
		public override IEnumerable<AssociativeNode> BuildOutputAst(List<AssociativeNode> inputAstNodes)
		{
			// The output is null for an empty list, for the placeholder, or when nothing is
			// selected.
			if (Items.Count == 0 || Items[0].Name == Notifications.DynamoExt.NoTypesFound || SelectedIndex == -1)
			{
				return new[] { AstFactory.BuildAssignment(GetAstIdentifierForOutputIndex(0), AstFactory.BuildNullNode()) };
			}

			// Only the name reaches the graph, never the CultureInfo object.
			var name = AstFactory.BuildStringNode(((CultureInfo)Items[SelectedIndex].Item).Name);
			return new[] { AstFactory.BuildAssignment(GetAstIdentifierForOutputIndex(0), name) };
		}
	}
}

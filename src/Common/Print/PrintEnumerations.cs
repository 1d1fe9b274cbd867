using System.Collections.Generic;
using Autodesk.Revit.DB;
using Dynamo.Graph.Nodes;
using JetBrains.Annotations;
using Newtonsoft.Json;
using Orchid.E.Internals;

namespace Orchid.E.Common.Print
{
	/// <summary>
	/// Print hidden line (Autodesk.Revit) enumeration class.
	/// </summary>
	[NodeName("Print Hidden Line")]
	[NodeCategory("Orchid—Core.Common.Print.Query")]
	[NodeDescription("Print hidden line (Autodesk.Revit) enumeration values. Hidden line remove lines using vector or rastervalues!")]
	[OutPortDescriptions("Print hidden line as enumeration type.")]
	[IsDesignScriptCompatible]
	public class HiddenLineViewsType : StringToEnumerationDD
	{
		/// <summary>
		/// Both constructors pass this same constant. The output port therefore keeps one name
		/// whether the node is created new or loaded through the JSON constructor.
		/// </summary>
		private const string OutputName = "Enum";

		/// <summary>
		/// Unlike the EnumerationDD nodes, which receive a whole enum type, this node receives only
		/// the members listed here. Keys must stay unique, because a repeated label makes the
		/// collection initializer throw ArgumentException when the node is built.
		/// </summary>
		internal static Dictionary<string, object> CustomEnums() => new Dictionary<string, object>
		{
			{ "Vector Processing", Autodesk.Revit.DB.HiddenLineViewsType.VectorProcessing },
			{ "Raster Processing", Autodesk.Revit.DB.HiddenLineViewsType.RasterProcessing },
		};
		
		/// <summary>
		/// Constructor.
		/// </summary>
		[UsedImplicitly]
		public HiddenLineViewsType() : base(OutputName, CustomEnums()) { }
		
		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="inPorts"><see cref="PortModel"/>s of input ports.</param>
		/// <param name="outPorts"><see cref="PortModel"/>s of output ports.</param>
		[UsedImplicitly][JsonConstructor]
		public HiddenLineViewsType(IEnumerable<PortModel> inPorts, IEnumerable<PortModel> outPorts) :
			base(OutputName, CustomEnums(), inPorts, outPorts) { }
	}
	
	/// <summary>
	/// Print margin type (Autodesk.Revit) enumeration class.
	/// </summary>
	[NodeName("Print Margin Type")]
	[NodeCategory("Orchid—Core.Common.Print.Query")]
	[NodeDescription("Print margin type (Autodesk.Revit) enumeration values.")]
	[OutPortDescriptions("Print margin type as enumeration type.")]
	[IsDesignScriptCompatible]
	public class MarginType : StringToEnumerationDD
	{
		/// <summary>
		/// Shared by both constructors so a new node and a loaded node expose the same port name.
		/// </summary>
		private const string OutputName = "Enum";

		/// <summary>
		/// Keys are display labels and values are the Revit members they stand for. Each label must
		/// be unique.
		/// </summary>
		internal static Dictionary<string, object> CustomEnums() => new Dictionary<string, object>
		{
			{ "No Margin", Autodesk.Revit.DB.MarginType.NoMargin },
			{ "Printer limit", Autodesk.Revit.DB.MarginType.PrinterLimit },
			{ "User defined", Autodesk.Revit.DB.MarginType.UserDefined },
		};
		
		/// <summary>
		/// Constructor.
		/// </summary>
		[UsedImplicitly]
		public MarginType() : base(OutputName, CustomEnums()) { }
		
		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="inPorts"><see cref="PortModel"/>s of input ports.</param>
		/// <param name="outPorts"><see cref="PortModel"/>s of output ports.</param>
		[UsedImplicitly][JsonConstructor]
		public MarginType(IEnumerable<PortModel> inPorts, IEnumerable<PortModel> outPorts) : 
			base(OutputName, CustomEnums(), inPorts, outPorts) { }
	}
	
	/// <summary>
	/// Print page orientation (Autodesk.Revit) enumeration class.
	/// </summary>
	[NodeName("Print Page Orientation")]
	[NodeCategory("Orchid—Core.Common.Print.Query")]
	[NodeDescription("Print page orientation (Autodesk.Revit) enumeration values.")]
	[OutPortDescriptions("Print page orientation as enumeration type.")]
	[IsDesignScriptCompatible]
	public class PageOrientation : EnumerationDD
	{
		/// <summary>
		/// The whole PageOrientationType is passed to EnumerationDD instead of a label map. The
		/// choices offered follow the Revit enum, so there is no list to keep up here.
		/// </summary>
		private const string OutputName = "Enum";
		
		/// <summary>
		/// Constructor.
		/// </summary>
		[UsedImplicitly]
		public PageOrientation() : base(OutputName, typeof(Autodesk.Revit.DB.PageOrientationType)) { }
		
		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="inPorts"><see cref="PortModel"/>s of input ports.</param>
		/// <param name="outPorts"><see cref="PortModel"/>s of output ports.</param>
		[UsedImplicitly][JsonConstructor]
		public PageOrientation(IEnumerable<PortModel> inPorts, IEnumerable<PortModel> outPorts) : 
			base(OutputName, typeof(Autodesk.Revit.DB.PageOrientationType), inPorts, outPorts) { }
	}
	
	/// <summary>
	/// Print range (Autodesk.Revit) enumeration class.
	/// </summary>
	[NodeName("Print Range")]
	[NodeCategory("Orchid—Core.Common.Print.Query")]
	[NodeDescription("Print range (Autodesk.Revit) enumeration values.")]
	[OutPortDescriptions("Print range as enumeration type.")]
	[IsDesignScriptCompatible]
	public class Range : StringToEnumerationDD
	{
		/// <summary>
		/// Shared by both constructors so a new node and a loaded node expose the same port name.
		/// </summary>
		private const string OutputName = "Enum";

		/// <summary>
		/// The labels describe the range in words rather than repeating member names. For example,
		/// "Selected views/sheets" maps to PrintRange.Select. Each call builds a fresh dictionary,
		/// so the two constructors get equal but separate maps.
		/// </summary>
		internal static Dictionary<string, object> CustomEnums() => new Dictionary<string, object>
		{
			{ "Current window", Autodesk.Revit.DB.PrintRange.Current },
			{ "Visible portion of current window", Autodesk.Revit.DB.PrintRange.Visible },
			{ "Selected views/sheets", Autodesk.Revit.DB.PrintRange.Select },
		};
		
		/// <summary>
		/// Constructor.
		/// </summary>
		[UsedImplicitly]
		public Range() : base(OutputName, CustomEnums()) { }
		
		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="inPorts"><see cref="PortModel"/>s of input ports.</param>
		/// <param name="outPorts"><see cref="PortModel"/>s of output ports.</param>
		[UsedImplicitly][JsonConstructor]
		public Range(IEnumerable<PortModel> inPorts, IEnumerable<PortModel> outPorts) : 
			base(OutputName, CustomEnums(), inPorts, outPorts) { }
	}
	
	/// <summary>
	/// Print raster quality (Autodesk.Revit) enumeration class.
	/// </summary>
	[NodeName("Print Raster Quality")]
	[NodeCategory("Orchid—Core.Common.Print.Query")]
	[NodeDescription("Print raster quality (Autodesk.Revit) enumeration values.")]
	[OutPortDescriptions("Print raster quality as enumeration type.")]
	[IsDesignScriptCompatible]
	public class RasterQuality : EnumerationDD
	{
		/// <summary>
		/// As with PageOrientation, the full RasterQualityType is passed, so there is no label map
		/// to edit.
		/// </summary>
		private const string OutputName = "Enum";
		
		/// <summary>
		/// Constructor.
		/// </summary>
		[UsedImplicitly]
		public RasterQuality() : base(OutputName, typeof(Autodesk.Revit.DB.RasterQualityType)) { }
		
		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="inPorts"><see cref="PortModel"/>s of input ports.</param>
		/// <param name="outPorts"><see cref="PortModel"/>s of output ports.</param>
		[UsedImplicitly][JsonConstructor]
		public RasterQuality(IEnumerable<PortModel> inPorts, IEnumerable<PortModel> outPorts) : 
			base(OutputName, typeof(Autodesk.Revit.DB.RasterQualityType), inPorts, outPorts) { }
	}
	
	/// <summary>
	/// Print zoom type (Autodesk.Revit) enumeration class.
	/// </summary>
	[NodeName("Print Zoom Type")]
	[NodeCategory("Orchid—Core.Common.Print.Query")]
	[NodeDescription("Print zoom type (Autodesk.Revit) enumeration values.")]
	[OutPortDescriptions("Print zoom type as enumeration type.")]
	[IsDesignScriptCompatible]
	public class ZoomType : StringToEnumerationDD
	{
		/// <summary>
		/// Shared by both constructors so a new node and a loaded node expose the same port name.
		/// </summary>
		private const string OutputName = "Enum";

		/// <summary>
		/// Only FitToPage and Zoom are exposed. Keys must be unique for the initializer to succeed.
		/// </summary>
		internal static Dictionary<string, object> CustomEnums() => new Dictionary<string, object>
		{
			{ "Fit To Page", Autodesk.Revit.DB.ZoomType.FitToPage },
			{ "Zoom", Autodesk.Revit.DB.ZoomType.Zoom },
		};
		
		/// <summary>
		/// Constructor.
		/// </summary>
		[UsedImplicitly]
		public ZoomType() : base(OutputName, CustomEnums()) { }
		
		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="inPorts"><see cref="PortModel"/>s of input ports.</param>
		/// <param name="outPorts"><see cref="PortModel"/>s of output ports.</param>
		[UsedImplicitly][JsonConstructor]
		public ZoomType(IEnumerable<PortModel> inPorts, IEnumerable<PortModel> outPorts) : 
			base(OutputName, CustomEnums(), inPorts, outPorts) { }
	}
	
	/// <summary>
	/// Print paper placement (Autodesk.Revit) enumeration class.
	/// </summary>
	[NodeName("Print Paper Placement")]
	[NodeCategory("Orchid—Core.Common.Print.Query")]
	[NodeDescription("Print paper placement (Autodesk.Revit) enumeration values.")]
	[OutPortDescriptions("Print paper placement as enumeration type.")]
	[IsDesignScriptCompatible]
	public class PaperPlacement : StringToEnumerationDD
	{
		/// <summary>
		/// Shared by both constructors so a new node and a loaded node expose the same port name.
		/// </summary>
		private const string OutputName = "Enum";

		/// <summary>
		/// Labels need not match member names: "Offset from corner" maps to
		/// PaperPlacementType.Margins. Only these two members are handed to the base node.
		/// </summary>
		internal static Dictionary<string, object> CustomEnums() => new Dictionary<string, object>
		{
			{ "Center", Autodesk.Revit.DB.PaperPlacementType.Center },
			{ "Offset from corner", Autodesk.Revit.DB.PaperPlacementType.Margins }, 
		};
		
		/// <summary>
		/// Constructor.
		/// </summary>
		[UsedImplicitly]
		public PaperPlacement() : base(OutputName, CustomEnums()) { }
		
		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="inPorts"><see cref="PortModel"/>s of input ports.</param>
		/// <param name="outPorts"><see cref="PortModel"/>s of output ports.</param>
		[UsedImplicitly][JsonConstructor]
		public PaperPlacement(IEnumerable<PortModel> inPorts, IEnumerable<PortModel> outPorts) : 
			base(OutputName, CustomEnums(), inPorts, outPorts) { }
	}
}

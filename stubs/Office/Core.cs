// Interop stand-in for the Office object model (shared Office types; Office itself is not here): the interfaces
// and enums that 005's code names and its embedded interop types lack, members the code calls only; members the
// code uses late-bound return dynamic. Guids are the Office type-library IIDs/CLSIDs for the well-known types; the
// f0b4b1a4-... ones are placeholders.
using System.Collections;
using System.Runtime.InteropServices;

namespace Microsoft.Office.Core
{
	[ComImport, TypeIdentifier, Guid("000C0300-0000-0000-C000-000000000046")]
	public interface _IMsoDispObj
	{
	}

	[ComImport, TypeIdentifier, Guid("000C031D-0000-0000-C000-000000000046")]
	public interface ShapeRange : _IMsoDispObj
	{
		MsoAutoShapeType AutoShapeType { get; }
		MsoShapeStyleIndex ShapeStyle { get; }
		dynamic Fill { get; }
		dynamic Line { get; }
		ShadowFormat Shadow { get; }
		dynamic ThreeD { get; }
		dynamic TextEffect { get; }
		TextFrame2 TextFrame2 { get; }
	}

	[ComImport, TypeIdentifier, Guid("000C031B-0000-0000-C000-000000000046")]
	public interface ShadowFormat : _IMsoDispObj
	{
		MsoTriState Visible { get; }
		MsoShadowType Type { get; }
		MsoShadowStyle Style { get; }
		float OffsetX { get; }
		float OffsetY { get; }
		float Blur { get; }
		float Transparency { get; }
	}

	[ComImport, TypeIdentifier, Guid("f0b4b1a4-1b9e-5b43-9c1e-3d0b7c2a6d01")]
	public interface ReflectionFormat : _IMsoDispObj
	{
		MsoReflectionType Type { get; }
		float Transparency { get; }
		float Size { get; }
		float Blur { get; }
		float Offset { get; }
	}

	[ComImport, TypeIdentifier, Guid("000C0398-0000-0000-C000-000000000046")]
	public interface TextFrame2 : _IMsoDispObj
	{
		MsoTriState HasText { get; }
		MsoTextOrientation Orientation { get; }
		TextRange2 TextRange { get; }
		dynamic ThreeD { get; }
	}

	[ComImport, TypeIdentifier, Guid("000C0397-0000-0000-C000-000000000046")]
	public interface TextRange2 : _IMsoDispObj
	{
		string Text { get; }
		dynamic Font { get; }
		ParagraphFormat2 ParagraphFormat { get; }
		TextRange2 Find(string FindWhat, int After = 0, MsoTriState MatchCase = MsoTriState.msoFalse, MsoTriState WholeWords = MsoTriState.msoFalse);
	}

	[ComImport, TypeIdentifier, Guid("f0b4b1a4-1b9e-5b43-9c1e-3d0b7c2a6d02")]
	public interface TextColumn2 : _IMsoDispObj
	{
		int Number { get; }
		float Spacing { get; }
	}

	[ComImport, TypeIdentifier, Guid("f0b4b1a4-1b9e-5b43-9c1e-3d0b7c2a6d03")]
	public interface ThemeColorScheme : _IMsoDispObj
	{
		dynamic Colors(MsoThemeColorSchemeIndex Index);
	}

	[ComImport, TypeIdentifier, Guid("f0b4b1a4-1b9e-5b43-9c1e-3d0b7c2a6d04")]
	public interface SmartArt : _IMsoDispObj
	{
		dynamic Layout { get; }
		dynamic QuickStyle { get; }
		dynamic Color { get; }
		dynamic Nodes { get; }
	}

	[ComImport, TypeIdentifier, Guid("f0b4b1a4-1b9e-5b43-9c1e-3d0b7c2a6d05")]
	public interface SmartArtNode : _IMsoDispObj
	{
		MsoSmartArtNodeType Type { get; }
		dynamic Nodes { get; }
		ShapeRange Shapes { get; }
		TextFrame2 TextFrame2 { get; }
	}

	[ComImport, TypeIdentifier, Guid("f0b4b1a4-1b9e-5b43-9c1e-3d0b7c2a6d06")]
	public interface EffectParameters : _IMsoDispObj, IEnumerable
	{
	}

	[ComImport, TypeIdentifier, Guid("f0b4b1a4-1b9e-5b43-9c1e-3d0b7c2a6d07")]
	public interface EffectParameter : _IMsoDispObj
	{
		string Name { get; }
		dynamic Value { get; }
	}

	[TypeIdentifier("2df8d04c-5bfa-101b-bde5-00aa0044de52", "Microsoft.Office.Core.MsoArrowheadStyle")]
	public enum MsoArrowheadStyle
	{
	}

	[TypeIdentifier("2df8d04c-5bfa-101b-bde5-00aa0044de52", "Microsoft.Office.Core.MsoAutoShapeType")]
	public enum MsoAutoShapeType
	{
		msoShapeNotPrimitive = 138,
	}

	[TypeIdentifier("2df8d04c-5bfa-101b-bde5-00aa0044de52", "Microsoft.Office.Core.MsoBevelType")]
	public enum MsoBevelType
	{
		msoBevelNone = 1,
	}

	[TypeIdentifier("2df8d04c-5bfa-101b-bde5-00aa0044de52", "Microsoft.Office.Core.MsoFillType")]
	public enum MsoFillType
	{
		msoFillMixed = -2,
		msoFillSolid = 1,
		msoFillPatterned = 2,
		msoFillGradient = 3,
		msoFillTextured = 4,
		msoFillPicture = 6,
	}

	[TypeIdentifier("2df8d04c-5bfa-101b-bde5-00aa0044de52", "Microsoft.Office.Core.MsoGradientColorType")]
	public enum MsoGradientColorType
	{
	}

	[TypeIdentifier("2df8d04c-5bfa-101b-bde5-00aa0044de52", "Microsoft.Office.Core.MsoLineDashStyle")]
	public enum MsoLineDashStyle
	{
		msoLineSolid = 1,
		msoLineSquareDot = 2,
		msoLineRoundDot = 3,
		msoLineDash = 4,
		msoLineDashDot = 5,
		msoLineDashDotDot = 6,
		msoLineLongDash = 7,
		msoLineLongDashDot = 8,
		msoLineLongDashDotDot = 9,
	}

	[TypeIdentifier("2df8d04c-5bfa-101b-bde5-00aa0044de52", "Microsoft.Office.Core.MsoLineStyle")]
	public enum MsoLineStyle
	{
	}

	[TypeIdentifier("2df8d04c-5bfa-101b-bde5-00aa0044de52", "Microsoft.Office.Core.MsoOrientation")]
	public enum MsoOrientation
	{
	}

	[TypeIdentifier("2df8d04c-5bfa-101b-bde5-00aa0044de52", "Microsoft.Office.Core.MsoParagraphAlignment")]
	public enum MsoParagraphAlignment
	{
	}

	[TypeIdentifier("2df8d04c-5bfa-101b-bde5-00aa0044de52", "Microsoft.Office.Core.MsoPathFormat")]
	public enum MsoPathFormat
	{
	}

	[TypeIdentifier("2df8d04c-5bfa-101b-bde5-00aa0044de52", "Microsoft.Office.Core.MsoPatternType")]
	public enum MsoPatternType
	{
	}

	[TypeIdentifier("2df8d04c-5bfa-101b-bde5-00aa0044de52", "Microsoft.Office.Core.MsoPictureColorType")]
	public enum MsoPictureColorType
	{
	}

	[TypeIdentifier("2df8d04c-5bfa-101b-bde5-00aa0044de52", "Microsoft.Office.Core.MsoPresetCamera")]
	public enum MsoPresetCamera
	{
	}

	[TypeIdentifier("2df8d04c-5bfa-101b-bde5-00aa0044de52", "Microsoft.Office.Core.MsoPresetGradientType")]
	public enum MsoPresetGradientType
	{
	}

	[TypeIdentifier("2df8d04c-5bfa-101b-bde5-00aa0044de52", "Microsoft.Office.Core.MsoPresetMaterial")]
	public enum MsoPresetMaterial
	{
	}

	[TypeIdentifier("2df8d04c-5bfa-101b-bde5-00aa0044de52", "Microsoft.Office.Core.MsoPresetTextEffectShape")]
	public enum MsoPresetTextEffectShape
	{
	}

	[TypeIdentifier("2df8d04c-5bfa-101b-bde5-00aa0044de52", "Microsoft.Office.Core.MsoReflectionType")]
	public enum MsoReflectionType
	{
	}

	[TypeIdentifier("2df8d04c-5bfa-101b-bde5-00aa0044de52", "Microsoft.Office.Core.MsoShapeType")]
	public enum MsoShapeType
	{
		msoShapeTypeMixed = -2,
		msoAutoShape = 1,
		msoGroup = 6,
		msoEmbeddedOLEObject = 7,
		msoLinkedOLEObject = 10,
		msoLinkedPicture = 11,
		msoOLEControlObject = 12,
		msoPicture = 13,
		msoPlaceholder = 14,
		msoTextEffect = 15,
		msoMedia = 16,
		msoSmartArt = 24,
	}

	[TypeIdentifier("2df8d04c-5bfa-101b-bde5-00aa0044de52", "Microsoft.Office.Core.MsoTextureAlignment")]
	public enum MsoTextureAlignment
	{
	}

	[TypeIdentifier("2df8d04c-5bfa-101b-bde5-00aa0044de52", "Microsoft.Office.Core.MsoThemeColorIndex")]
	public enum MsoThemeColorIndex
	{
		msoNotThemeColor = 0,
	}

	[TypeIdentifier("2df8d04c-5bfa-101b-bde5-00aa0044de52", "Microsoft.Office.Core.XlChartType")]
	public enum XlChartType
	{
	}
}

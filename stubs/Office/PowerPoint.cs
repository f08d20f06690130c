// Interop stand-in for the Office object model (PowerPoint; Office itself is not here): the interfaces and enums
// that 005's code names and its embedded interop types lack, members the code calls only; members the code uses
// late-bound return dynamic. Guids are the Office type-library IIDs/CLSIDs for the well-known types; the
// f0b4b1a4-... ones are placeholders.
using System.Collections;
using System.Runtime.InteropServices;
using Microsoft.Office.Core;

namespace Microsoft.Office.Interop.PowerPoint
{
	[ComImport, Guid("91493442-5A91-11CF-8700-00AA0060263B"), CoClass(typeof(ApplicationClass))]
	public interface Application : _Application
	{
	}

	[ComImport, Guid("91493441-5A91-11CF-8700-00AA0060263B")]
	public class ApplicationClass
	{
	}

	[ComImport, TypeIdentifier, Guid("91493450-5A91-11CF-8700-00AA0060263B")]
	public interface Collection : IEnumerable
	{
		int Count { get; }
	}

	[ComImport, TypeIdentifier, Guid("f0b4b1a4-1b9e-5b43-9c1e-3d0b7c2a6f01")]
	public interface Presentations : Collection
	{
		dynamic Open(string FileName, MsoTriState ReadOnly = MsoTriState.msoFalse, MsoTriState Untitled = MsoTriState.msoFalse, MsoTriState WithWindow = MsoTriState.msoTrue);
	}

	[ComImport, TypeIdentifier, Guid("f0b4b1a4-1b9e-5b43-9c1e-3d0b7c2a6f02")]
	public interface Slide
	{
		int SlideID { get; }
		int SlideIndex { get; }
		int sectionIndex { get; }
		PpSlideLayout Layout { get; }
		CustomLayout CustomLayout { get; }
		Design Design { get; }
		Master Master { get; }
		Shapes Shapes { get; }
		ShapeRange Background { get; }
		dynamic BackgroundStyle { get; }
		MsoTriState DisplayMasterShapes { get; }
		MsoTriState FollowMasterBackground { get; }
		HeadersFooters HeadersFooters { get; }
		Hyperlinks Hyperlinks { get; }
		Comments Comments { get; }
		dynamic NotesPage { get; }
		SlideShowTransition SlideShowTransition { get; }
		ThemeColorScheme ThemeColorScheme { get; }
		TimeLine TimeLine { get; }
	}

	[ComImport, TypeIdentifier, Guid("f0b4b1a4-1b9e-5b43-9c1e-3d0b7c2a6f03")]
	public interface Master
	{
		Shapes Shapes { get; }
		ShapeRange Background { get; }
		CustomLayouts CustomLayouts { get; }
		HeadersFooters HeadersFooters { get; }
		OfficeTheme Theme { get; }
	}

	[ComImport, TypeIdentifier, Guid("91493479-5A91-11CF-8700-00AA0060263B")]
	public interface Shape
	{
		string Name { get; }
		MsoShapeType Type { get; }
		MsoAutoShapeType AutoShapeType { get; }
		float Left { get; }
		float Top { get; }
		float Width { get; }
		float Height { get; }
		float Rotation { get; }
		int ZOrderPosition { get; }
		MsoTriState Visible { get; }
		MsoTriState LockAspectRatio { get; }
		MsoTriState HasTextFrame { get; }
		MsoTriState HasTable { get; }
		MsoTriState HasSmartArt { get; }
		MsoTriState HasChart { get; }
		PpMediaType MediaType { get; }
		MsoShapeStyleIndex ShapeStyle { get; }
		dynamic BlackWhiteMode { get; }
		ActionSettings ActionSettings { get; }
		dynamic AnimationSettings { get; }
		FillFormat Fill { get; }
		LineFormat Line { get; }
		ShadowFormat Shadow { get; }
		dynamic Glow { get; }
		dynamic SoftEdge { get; }
		ReflectionFormat Reflection { get; }
		ThreeDFormat ThreeD { get; }
		GroupShapes GroupItems { get; }
		ShapeNodes Nodes { get; }
		OLEFormat OLEFormat { get; }
		PictureFormat PictureFormat { get; }
		PlaceholderFormat PlaceholderFormat { get; }
		Table Table { get; }
		TextEffectFormat TextEffect { get; }
		TextFrame TextFrame { get; }
		TextFrame2 TextFrame2 { get; }
		Chart Chart { get; }
		SmartArt SmartArt { get; }
		LinkFormat LinkFormat { get; }
		MediaFormat MediaFormat { get; }
	}

	[ComImport, TypeIdentifier, Guid("f0b4b1a4-1b9e-5b43-9c1e-3d0b7c2a6f04")]
	public interface ActionSettings : Collection
	{
		ActionSetting this[PpMouseActivation Index] { get; }
	}

	[ComImport, TypeIdentifier, Guid("f0b4b1a4-1b9e-5b43-9c1e-3d0b7c2a6f05")]
	public interface ActionSetting
	{
		PpActionType Action { get; }
		Hyperlink Hyperlink { get; }
		SoundEffect SoundEffect { get; }
	}

	[ComImport, TypeIdentifier, Guid("f0b4b1a4-1b9e-5b43-9c1e-3d0b7c2a6f06")]
	public interface AnimationBehaviors : Collection
	{
		AnimationBehavior this[int Index] { get; }
	}

	[ComImport, TypeIdentifier, Guid("f0b4b1a4-1b9e-5b43-9c1e-3d0b7c2a6f07")]
	public interface AnimationBehavior
	{
		MsoAnimType Type { get; }
		dynamic PropertyEffect { get; }
		dynamic RotationEffect { get; }
		ScaleEffect ScaleEffect { get; }
		MotionEffect MotionEffect { get; }
	}

	[ComImport, TypeIdentifier, Guid("f0b4b1a4-1b9e-5b43-9c1e-3d0b7c2a6f08")]
	public interface AnimationPoint
	{
		float Time { get; }
		dynamic Value { get; }
	}

	[ComImport, TypeIdentifier, Guid("f0b4b1a4-1b9e-5b43-9c1e-3d0b7c2a6f09")]
	public interface Timing
	{
		float Duration { get; }
		float Speed { get; }
		float TriggerDelayTime { get; }
		int RepeatCount { get; }
		float RepeatDuration { get; }
		MsoAnimTriggerType TriggerType { get; }
		Shape TriggerShape { get; }
	}

	[ComImport, TypeIdentifier, Guid("f0b4b1a4-1b9e-5b43-9c1e-3d0b7c2a6f0a")]
	public interface BulletFormat
	{
		MsoTriState Visible { get; }
		PpBulletType Type { get; }
		dynamic Style { get; }
		int Character { get; }
		int Number { get; }
		float RelativeSize { get; }
		Font Font { get; }
	}

	[ComImport, TypeIdentifier, Guid("f0b4b1a4-1b9e-5b43-9c1e-3d0b7c2a6f0b")]
	public interface Cell
	{
		Shape Shape { get; }
		dynamic Borders { get; }
	}

	[ComImport, TypeIdentifier, Guid("f0b4b1a4-1b9e-5b43-9c1e-3d0b7c2a6f0c")]
	public interface Rows : Collection
	{
		dynamic this[int Index] { get; }
	}

	[ComImport, TypeIdentifier, Guid("f0b4b1a4-1b9e-5b43-9c1e-3d0b7c2a6f0d")]
	public interface Axis
	{
		bool HasTitle { get; }
		dynamic AxisTitle { get; }
		bool HasMajorGridlines { get; }
		bool HasMinorGridlines { get; }
		bool AxisBetweenCategories { get; }
		XlTickMark MajorTickMark { get; }
		XlTickMark MinorTickMark { get; }
		double MajorUnit { get; }
		double MaximumScale { get; }
		double MinimumScale { get; }
		int TickMarkSpacing { get; }
		TickLabels TickLabels { get; }
		double Height { get; }
		double Width { get; }
	}

	[ComImport, TypeIdentifier, Guid("f0b4b1a4-1b9e-5b43-9c1e-3d0b7c2a6f0e")]
	public interface PlotArea
	{
		double Top { get; }
		double Width { get; }
		double Height { get; }
	}

	[ComImport, TypeIdentifier, Guid("f0b4b1a4-1b9e-5b43-9c1e-3d0b7c2a6f0f")]
	public interface Point
	{
		ChartFormat Format { get; }
	}

	[ComImport, TypeIdentifier, Guid("f0b4b1a4-1b9e-5b43-9c1e-3d0b7c2a6f10")]
	public interface Walls
	{
	}

	[TypeIdentifier("91493440-5a91-11cf-8700-00aa0060263b", "Microsoft.Office.Interop.PowerPoint.PpActionType")]
	public enum PpActionType
	{
		ppActionNone = 0,
		ppActionHyperlink = 7,
	}

	[TypeIdentifier("91493440-5a91-11cf-8700-00aa0060263b", "Microsoft.Office.Interop.PowerPoint.PpAutoSize")]
	public enum PpAutoSize
	{
	}

	[TypeIdentifier("91493440-5a91-11cf-8700-00aa0060263b", "Microsoft.Office.Interop.PowerPoint.PpBulletType")]
	public enum PpBulletType
	{
		ppBulletNone = 0,
		ppBulletUnnumbered = 1,
		ppBulletNumbered = 2,
		ppBulletPicture = 3,
	}

	[TypeIdentifier("91493440-5a91-11cf-8700-00aa0060263b", "Microsoft.Office.Interop.PowerPoint.PpColorSchemeIndex")]
	public enum PpColorSchemeIndex
	{
	}

	[TypeIdentifier("91493440-5a91-11cf-8700-00aa0060263b", "Microsoft.Office.Interop.PowerPoint.PpDateTimeFormat")]
	public enum PpDateTimeFormat
	{
	}

	[TypeIdentifier("91493440-5a91-11cf-8700-00aa0060263b", "Microsoft.Office.Interop.PowerPoint.PpEntryEffect")]
	public enum PpEntryEffect
	{
		ppEffectNone = 0,
	}

	[TypeIdentifier("91493440-5a91-11cf-8700-00aa0060263b", "Microsoft.Office.Interop.PowerPoint.PpMediaType")]
	public enum PpMediaType
	{
		ppMediaTypeSound = 2,
		ppMediaTypeMovie = 3,
	}

	[TypeIdentifier("91493440-5a91-11cf-8700-00aa0060263b", "Microsoft.Office.Interop.PowerPoint.PpMouseActivation")]
	public enum PpMouseActivation
	{
		ppMouseClick = 1,
		ppMouseOver = 2,
	}

	[TypeIdentifier("91493440-5a91-11cf-8700-00aa0060263b", "Microsoft.Office.Interop.PowerPoint.PpParagraphAlignment")]
	public enum PpParagraphAlignment
	{
	}

	[TypeIdentifier("91493440-5a91-11cf-8700-00aa0060263b", "Microsoft.Office.Interop.PowerPoint.PpPlaceholderType")]
	public enum PpPlaceholderType
	{
		ppPlaceholderMixed = -2,
		ppPlaceholderObject = 7,
		ppPlaceholderVerticalObject = 17,
		ppPlaceholderPicture = 18,
	}

	[TypeIdentifier("91493440-5a91-11cf-8700-00aa0060263b", "Microsoft.Office.Interop.PowerPoint.PpSlideLayout")]
	public enum PpSlideLayout
	{
		ppLayoutTitle = 1,
		ppLayoutCustom = 32,
	}

	[TypeIdentifier("91493440-5a91-11cf-8700-00aa0060263b", "Microsoft.Office.Interop.PowerPoint.PpSlideShowAdvanceMode")]
	public enum PpSlideShowAdvanceMode
	{
		ppSlideShowManualAdvance = 1,
		ppSlideShowUseSlideTimings = 2,
	}

	[TypeIdentifier("91493440-5a91-11cf-8700-00aa0060263b", "Microsoft.Office.Interop.PowerPoint.PpSlideShowRangeType")]
	public enum PpSlideShowRangeType
	{
	}

	[TypeIdentifier("91493440-5a91-11cf-8700-00aa0060263b", "Microsoft.Office.Interop.PowerPoint.PpSlideShowType")]
	public enum PpSlideShowType
	{
	}

	[TypeIdentifier("91493440-5a91-11cf-8700-00aa0060263b", "Microsoft.Office.Interop.PowerPoint.PpSlideSizeType")]
	public enum PpSlideSizeType
	{
	}

	[TypeIdentifier("91493440-5a91-11cf-8700-00aa0060263b", "Microsoft.Office.Interop.PowerPoint.PpSoundEffectType")]
	public enum PpSoundEffectType
	{
		ppSoundNone = 0,
	}

	[TypeIdentifier("91493440-5a91-11cf-8700-00aa0060263b", "Microsoft.Office.Interop.PowerPoint.PpTextLevelEffect")]
	public enum PpTextLevelEffect
	{
		ppAnimateLevelNone = 0,
	}

	[TypeIdentifier("91493440-5a91-11cf-8700-00aa0060263b", "Microsoft.Office.Interop.PowerPoint.XlAxisType")]
	public enum XlAxisType
	{
		xlCategory = 1,
		xlValue = 2,
	}
}

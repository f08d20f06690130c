namespace Microsoft.Office.Core
{


    using System;
    using System.Runtime.InteropServices;


    /// <summary>
    /// Represents the type of picture effect, such as bevel or blur.
    /// </summary>
    [TypeIdentifier("2df8d04c-5bfa-101b-bde5-00aa0044de52", "Microsoft.Office.Core.MsoPictureEffectType")]
    public enum MsoPictureEffectType
    {
        /// <summary>
        /// (Undefined in the library.)
        /// </summary>
        msoEffectNone = 0,

        /// <summary>
        /// The picture has a background removal effect.
        /// </summary>
        msoEffectBackgroundRemoval = 1,

        /// <summary>
        /// The picture has a blur effect.
        /// </summary>
        msoEffectBlur = 2,

        /// <summary>
        /// The picture has a brightness and contrast effect.
        /// </summary>
        msoEffectBrightnessContrast = 3,

        /// <summary>
        /// The picture has a cement texture effect.
        /// </summary>
        msoEffectCement = 4,

        /// <summary>
        /// The picture has a crisscross etching effect.
        /// </summary>
        msoEffectCrisscrossEtching = 5,

        /// <summary>
        /// The picture has a chalk sketch effect.
        /// </summary>
        msoEffectChalkSketch = 6,

        /// <summary>
        /// The picture has color temperature settings for strong blue or orange tones.
        /// </summary>
        msoEffectColorTemperature = 7,

        /// <summary>
        /// The picture has a cutout effect.
        /// </summary>
        msoEffectCutout = 8,

        /// <summary>
        /// The picture has a film grain effect.
        /// </summary>
        msoEffectFilmGrain = 9,

        /// <summary>
        /// The picture has a glass texture effect.
        /// </summary>
        msoEffectGlass = 10,

        /// <summary>
        /// The picture has a diffused glow effect.
        /// </summary>
        msoEffectGlowDiffused = 11,

        /// <summary>
        /// The picture has a glow edges effect.
        /// </summary>
        msoEffectGlowEdges = 12,

        /// <summary>
        /// The picture has a light screen effect.
        /// </summary>
        msoEffectLightScreen = 13,

        /// <summary>
        /// The picture has a line drawing effect.
        /// </summary>
        msoEffectLineDrawing = 14,

        /// <summary>
        /// The picture has a marker effect.
        /// </summary>
        msoEffectMarker = 15,

        /// <summary>
        /// The picture has a mosaic bubbles effect.
        /// </summary>
        msoEffectMosiaicBubbles = 16,

        /// <summary>
        /// The picture has a paint brush effect.
        /// </summary>
        msoEffectPaintBrush = 17,

        /// <summary>
        /// The picture has a paint strokes effect.
        /// </summary>
        msoEffectPaintStrokes = 18,

        /// <summary>
        /// The picture has a pastels smooth effect.
        /// </summary>
        msoEffectPastelsSmooth = 19,

        /// <summary>
        /// The picture has a pencil grayscale effect.
        /// </summary>
        msoEffectPencilGrayscale = 20,

        /// <summary>
        /// The picture has a pencil sketch effect.
        /// </summary>
        msoEffectPencilSketch = 21,

        /// <summary>
        /// The picture has a photocopy effect.
        /// </summary>
        msoEffectPhotocopy = 22,

        /// <summary>
        /// The picture has a plastic wrap effect.
        /// </summary>
        msoEffectPlasticWrap = 23,

        /// <summary>
        /// The picture has a picture color saturation effect.
        /// </summary>
        msoEffectSaturation = 24,

        /// <summary>
        /// The picture has a picture sharpen/soften effect.
        /// </summary>
        msoEffectSharpenSoften = 25,

        /// <summary>
        /// The picture has a picture texturizer effect.
        /// </summary>
        msoEffectTexturizer = 26,

        /// <summary>
        /// The picture has a watercolor sponge effect.
        /// </summary>
        msoEffectWatercolorSponge = 27,
    }


    /// <summary>
    /// Represents the preset text effect settings available for a
    /// <see cref="FillFormat">text fill</see>, to be applied to text
    /// WordArt or a text frame.
    /// </summary>
    [TypeIdentifier("2df8d04c-5bfa-101b-bde5-00aa0044de52", "Microsoft.Office.Core.MsoPresetTextEffect")]
    public enum MsoPresetTextEffect
    {
        /// <summary>
        /// Value returned when there are different text effects.
        /// </summary>
        msoTextEffectMixed = -2,

        /// <summary>
        /// Preset text effect 1.
        /// </summary>
        msoTextEffect1 = 0,

        /// <summary>
        /// Preset text effect 2.
        /// </summary>
        msoTextEffect2 = 1,

        /// <summary>
        /// Preset text effect 3.
        /// </summary>
        msoTextEffect3 = 2,

        /// <summary>
        /// Preset text effect 4.
        /// </summary>
        msoTextEffect4 = 3,

        /// <summary>
        /// Preset text effect 5.
        /// </summary>
        msoTextEffect5 = 4,

        /// <summary>
        /// Preset text effect 6.
        /// </summary>
        msoTextEffect6 = 5,

        /// <summary>
        /// Preset text effect 7.
        /// </summary>
        msoTextEffect7 = 6,

        /// <summary>
        /// Preset text effect 8.
        /// </summary>
        msoTextEffect8 = 7,

        /// <summary>
        /// Preset text effect 9.
        /// </summary>
        msoTextEffect9 = 8,

        /// <summary>
        /// Preset text effect 10.
        /// </summary>
        msoTextEffect10 = 9,

        /// <summary>
        /// Preset text effect 11.
        /// </summary>
        msoTextEffect11 = 10,

        /// <summary>
        /// Preset text effect 12.
        /// </summary>
        msoTextEffect12 = 11,

        /// <summary>
        /// Preset text effect 13.
        /// </summary>
        msoTextEffect13 = 12,

        /// <summary>
        /// Preset text effect 14.
        /// </summary>
        msoTextEffect14 = 13,

        /// <summary>
        /// Preset text effect 15.
        /// </summary>
        msoTextEffect15 = 14,

        /// <summary>
        /// Preset text effect 16.
        /// </summary>
        msoTextEffect16 = 15,

        /// <summary>
        /// Preset text effect 17.
        /// </summary>
        msoTextEffect17 = 16,

        /// <summary>
        /// Preset text effect 18.
        /// </summary>
        msoTextEffect18 = 17,

        /// <summary>
        /// Preset text effect 19.
        /// </summary>
        msoTextEffect19 = 18,

        /// <summary>
        /// Preset text effect 20.
        /// </summary>
        msoTextEffect20 = 19,

        /// <summary>
        /// Preset text effect 21.
        /// </summary>
        msoTextEffect21 = 20,

        /// <summary>
        /// Preset text effect 22.
        /// </summary>
        msoTextEffect22 = 21,

        /// <summary>
        /// Preset text effect 23.
        /// </summary>
        msoTextEffect23 = 22,

        /// <summary>
        /// Preset text effect 24.
        /// </summary>
        msoTextEffect24 = 23,

        /// <summary>
        /// Preset text effect 25.
        /// </summary>
        msoTextEffect25 = 24,

        /// <summary>
        /// Preset text effect 26.
        /// </summary>
        msoTextEffect26 = 25,

        /// <summary>
        /// Preset text effect 27.
        /// </summary>
        msoTextEffect27 = 26,

        /// <summary>
        /// Preset text effect 28.
        /// </summary>
        msoTextEffect28 = 27,

        /// <summary>
        /// Preset text effect 29.
        /// </summary>
        msoTextEffect29 = 28,

        /// <summary>
        /// Preset text effect 30.
        /// </summary>
        msoTextEffect30 = 29,
    }


    /// <summary>
    /// Provides options from which to select a preset texture.
    /// </summary>
    [TypeIdentifier("2df8d04c-5bfa-101b-bde5-00aa0044de52", "Microsoft.Office.Core.MsoPresetTexture")]
    public enum MsoPresetTexture
    {
        /// <summary>
        /// Value returned when there are different preset textures.
        /// </summary>
        msoPresetTextureMixed = -2,

        /// <summary>
        /// Papyrus text presets.
        /// </summary>
        msoTexturePapyrus = 1,

        /// <summary>
        /// Canvas text preset.
        /// </summary>
        msoTextureCanvas = 2,

        /// <summary>
        /// Denim text preset.
        /// </summary>
        msoTextureDenim = 3,

        /// <summary>
        /// Woven mat text preset.
        /// </summary>
        msoTextureWovenMat = 4,

        /// <summary>
        /// Water droplets text preset.
        /// </summary>
        msoTextureWaterDroplets = 5,

        /// <summary>
        /// Paper bag text preset.
        /// </summary>
        msoTexturePaperBag = 6,

        /// <summary>
        /// Fish fossil text preset.
        /// </summary>
        msoTextureFishFossil = 7,

        /// <summary>
        /// Sand text preset.
        /// </summary>
        msoTextureSand = 8,

        /// <summary>
        /// Green marble text preset.
        /// </summary>
        msoTextureGreenMarble = 9,

        /// <summary>
        /// White marble text preset.
        /// </summary>
        msoTextureWhiteMarble = 10,

        /// <summary>
        /// Brown marble text preset.
        /// </summary>
        msoTextureBrownMarble = 11,

        /// <summary>
        /// Granite text preset.
        /// </summary>
        msoTextureGranite = 12,

        /// <summary>
        /// Newsprint text preset.
        /// </summary>
        msoTextureNewsprint = 13,

        /// <summary>
        /// Recycled paper text preset.
        /// </summary>
        msoTextureRecycledPaper = 14,

        /// <summary>
        /// Parchment text preset.
        /// </summary>
        msoTextureParchment = 15,

        /// <summary>
        /// Stationery text preset.
        /// </summary>
        msoTextureStationery = 16,

        /// <summary>
        /// Blue tissue paper text preset.
        /// </summary>
        msoTextureBlueTissuePaper = 17,

        /// <summary>
        /// Pink tissue paper text preset.
        /// </summary>
        msoTexturePinkTissuePaper = 18,

        /// <summary>
        /// Purple mesh text preset.
        /// </summary>
        msoTexturePurpleMesh = 19,

        /// <summary>
        /// Bouquet text preset.
        /// </summary>
        msoTextureBouquet = 20,

        /// <summary>
        /// Cork text preset.
        /// </summary>
        msoTextureCork = 21,

        /// <summary>
        /// Walnut text preset.
        /// </summary>
        msoTextureWalnut = 22,

        /// <summary>
        /// Oak text preset.
        /// </summary>
        msoTextureOak = 23,

        /// <summary>
        /// Medium wood text preset.
        /// </summary>
        msoTextureMediumWood = 24,
    }


    /// <summary>
    /// Represents the preset three-dimensional formats.
    /// </summary>
    [TypeIdentifier("2df8d04c-5bfa-101b-bde5-00aa0044de52", "Microsoft.Office.Core.MsoPresetThreeDFormat")]
    public enum MsoPresetThreeDFormat
    {
        /// <summary>
        /// Value returned when there are different 3D formats.
        /// </summary>
        msoPresetThreeDFormatMixed = -2,

        /// <summary>
        /// Preset 3D format 1.
        /// </summary>
        msoThreeD1 = 1,

        /// <summary>
        /// Preset 3D format 2.
        /// </summary>
        msoThreeD2,

        /// <summary>
        /// Preset 3D format 3.
        /// </summary>
        msoThreeD3,

        /// <summary>
        /// Preset 3D format 4.
        /// </summary>
        msoThreeD4,

        /// <summary>
        /// Preset 3D format 5.
        /// </summary>
        msoThreeD5,

        /// <summary>
        /// Preset 3D format 6.
        /// </summary>
        msoThreeD6,

        /// <summary>
        /// Preset 3D format 7.
        /// </summary>
        msoThreeD7,

        /// <summary>
        /// Preset 3D format 8.
        /// </summary>
        msoThreeD8,

        /// <summary>
        /// Preset 3D format 9.
        /// </summary>
        msoThreeD9,

        /// <summary>
        /// Preset 3D format 10.
        /// </summary>
        msoThreeD10,

        /// <summary>
        /// Preset 3D format 11.
        /// </summary>
        msoThreeD11,

        /// <summary>
        /// Preset 3D format 12.
        /// </summary>
        msoThreeD12,

        /// <summary>
        /// Preset 3D format 13.
        /// </summary>
        msoThreeD13,

        /// <summary>
        /// Preset 3D format 14.
        /// </summary>
        msoThreeD14,

        /// <summary>
        /// Preset 3D format 15.
        /// </summary>
        msoThreeD15,

        /// <summary>
        /// Preset 3D format 16.
        /// </summary>
        msoThreeD16,

        /// <summary>
        /// Preset 3D format 17.
        /// </summary>
        msoThreeD17,

        /// <summary>
        /// Preset 3D format 18.
        /// </summary>
        msoThreeD18,

        /// <summary>
        /// Preset 3D format 19.
        /// </summary>
        msoThreeD19,

        /// <summary>
        /// Preset 3D format 20.
        /// </summary>
        msoThreeD20,
    }


    /// <summary>
    /// Represents the available segment types.
    /// </summary>
    [TypeIdentifier("2df8d04c-5bfa-101b-bde5-00aa0044de52", "Microsoft.Office.Core.MsoSegmentType")]
    public enum MsoSegmentType
    {
        /// <summary>
        /// Line segment.
        /// </summary>
        msoSegmentLine,

        /// <summary>
        /// Curved segment.
        /// </summary>
        msoSegmentCurve,
    }


    /// <summary>
    /// Represents the shadow style.
    /// </summary>
    [TypeIdentifier("2df8d04c-5bfa-101b-bde5-00aa0044de52", "Microsoft.Office.Core.MsoShadowStyle")]
    public enum MsoShadowStyle
    {
        /// <summary>
        /// Value returned when there are different shadow styles.
        /// </summary>
        msoShadowStyleMixed = -2,

        /// <summary>
        /// Shape has an inner shadow style.
        /// </summary>
        msoShadowStyleInnerShadow = 1,

        /// <summary>
        /// Shape has an outer shadow style.
        /// </summary>
        msoShadowStyleOuterShadow
    }


    /// <summary>
    /// Represents the shadow type. Determines the location of the shadow relative to the shape.
    /// </summary>
    [TypeIdentifier("2df8d04c-5bfa-101b-bde5-00aa0044de52", "Microsoft.Office.Core.MsoShadowType")]
    public enum MsoShadowType
    {
        /// <summary>
        /// Value returned when there are different types of shadows.
        /// </summary>
        msoShadowMixed = -2,

        /// <summary>
        /// Shadow style 1.
        /// </summary>
        msoShadow1 = 1,

        /// <summary>
        /// Shadow style 2.
        /// </summary>
        msoShadow2,

        /// <summary>
        /// Shadow style 3.
        /// </summary>
        msoShadow3,

        /// <summary>
        /// Shadow style 4.
        /// </summary>
        msoShadow4,

        /// <summary>
        /// Shadow style 5.
        /// </summary>
        msoShadow5,

        /// <summary>
        /// Shadow style 6.
        /// </summary>
        msoShadow6,

        /// <summary>
        /// Shadow style 7.
        /// </summary>
        msoShadow7,

        /// <summary>
        /// Shadow style 8.
        /// </summary>
        msoShadow8,

        /// <summary>
        /// Shadow style 9.
        /// </summary>
        msoShadow9,

        /// <summary>
        /// Shadow style 10.
        /// </summary>
        msoShadow10,

        /// <summary>
        /// Shadow style 11.
        /// </summary>
        msoShadow11,

        /// <summary>
        /// Shadow style 12.
        /// </summary>
        msoShadow12,

        /// <summary>
        /// Shadow style 13.
        /// </summary>
        msoShadow13,

        /// <summary>
        /// Shadow style 14.
        /// </summary>
        msoShadow14,

        /// <summary>
        /// Shadow style 15.
        /// </summary>
        msoShadow15,

        /// <summary>
        /// Shadow style 16.
        /// </summary>
        msoShadow16,

        /// <summary>
        /// Shadow style 17.
        /// </summary>
        msoShadow17,

        /// <summary>
        /// Shadow style 18.
        /// </summary>
        msoShadow18,

        /// <summary>
        /// Shadow style 19.
        /// </summary>
        msoShadow19,

        /// <summary>
        /// Shadow style 20.
        /// </summary>
        msoShadow20,

        /// <summary>
        /// Shadow style 21.
        /// </summary>
        msoShadow21,

        /// <summary>
        /// Shadow style 22.
        /// </summary>
        msoShadow22,

        /// <summary>
        /// Shadow style 23.
        /// </summary>
        msoShadow23,

        /// <summary>
        /// Shadow style 24.
        /// </summary>
        msoShadow24,

        /// <summary>
        /// Shadow style 25.
        /// </summary>
        msoShadow25,

        /// <summary>
        /// Shadow style 26.
        /// </summary>
        msoShadow26,

        /// <summary>
        /// Shadow style 27.
        /// </summary>
        msoShadow27,

        /// <summary>
        /// Shadow style 28.
        /// </summary>
        msoShadow28,

        /// <summary>
        /// Shadow style 29.
        /// </summary>
        msoShadow29,

        /// <summary>
        /// Shadow style 30.
        /// </summary>
        msoShadow30,

        /// <summary>
        /// Shadow style 31.
        /// </summary>
        msoShadow31,

        /// <summary>
        /// Shadow style 32.
        /// </summary>
        msoShadow32,

        /// <summary>
        /// Shadow style 33.
        /// </summary>
        msoShadow33,

        /// <summary>
        /// Shadow style 34.
        /// </summary>
        msoShadow34,

        /// <summary>
        /// Shadow style 35.
        /// </summary>
        msoShadow35,

        /// <summary>
        /// Shadow style 36.
        /// </summary>
        msoShadow36,

        /// <summary>
        /// Shadow style 37.
        /// </summary>
        msoShadow37,

        /// <summary>
        /// Shadow style 38.
        /// </summary>
        msoShadow38,

        /// <summary>
        /// Shadow style 39.
        /// </summary>
        msoShadow39,

        /// <summary>
        /// Shadow style 40.
        /// </summary>
        msoShadow40,

        /// <summary>
        /// Shadow style 41.
        /// </summary>
        msoShadow41,

        /// <summary>
        /// Shadow style 42.
        /// </summary>
        msoShadow42,

        /// <summary>
        /// Shadow style 43.
        /// </summary>
        msoShadow43,
    }


    /// <summary>
    /// Represents the preset style to apply to a shape.
    /// </summary>
    [TypeIdentifier("2df8d04c-5bfa-101b-bde5-00aa0044de52", "Microsoft.Office.Core.MsoShapeStyleIndex")]
    public enum MsoShapeStyleIndex
    {
        /// <summary>
        /// Value returned when there are different shape style presets.
        /// </summary>
        msoShapeStyleMixed = -2,

        /// <summary>
        /// The shape is not a preset.
        /// </summary>
        msoShapeStyleNotAPreset = 0,

        /// <summary>
        /// Shape style preset 1.
        /// </summary>
        msoShapeStylePreset1,

        /// <summary>
        /// Shape style preset 2.
        /// </summary>
        msoShapeStylePreset2,

        /// <summary>
        /// Shape style preset 3.
        /// </summary>
        msoShapeStylePreset3,

        /// <summary>
        /// Shape style preset 4.
        /// </summary>
        msoShapeStylePreset4,

        /// <summary>
        /// Shape style preset 5.
        /// </summary>
        msoShapeStylePreset5,

        /// <summary>
        /// Shape style preset 6.
        /// </summary>
        msoShapeStylePreset6,

        /// <summary>
        /// Shape style preset 7.
        /// </summary>
        msoShapeStylePreset7,

        /// <summary>
        /// Shape style preset 8.
        /// </summary>
        msoShapeStylePreset8,

        /// <summary>
        /// Shape style preset 9.
        /// </summary>
        msoShapeStylePreset9,

        /// <summary>
        /// Shape style preset 10.
        /// </summary>
        msoShapeStylePreset10,

        /// <summary>
        /// Shape style preset 11.
        /// </summary>
        msoShapeStylePreset11,

        /// <summary>
        /// Shape style preset 12.
        /// </summary>
        msoShapeStylePreset12,

        /// <summary>
        /// Shape style preset 13.
        /// </summary>
        msoShapeStylePreset13,

        /// <summary>
        /// Shape style preset 14.
        /// </summary>
        msoShapeStylePreset14,

        /// <summary>
        /// Shape style preset 15.
        /// </summary>
        msoShapeStylePreset15,

        /// <summary>
        /// Shape style preset 16.
        /// </summary>
        msoShapeStylePreset16,

        /// <summary>
        /// Shape style preset 17.
        /// </summary>
        msoShapeStylePreset17,

        /// <summary>
        /// Shape style preset 18.
        /// </summary>
        msoShapeStylePreset18,

        /// <summary>
        /// Shape style preset 19.
        /// </summary>
        msoShapeStylePreset19,

        /// <summary>
        /// Shape style preset 20.
        /// </summary>
        msoShapeStylePreset20,

        /// <summary>
        /// Shape style preset 21.
        /// </summary>
        msoShapeStylePreset21,

        /// <summary>
        /// Shape style preset 22.
        /// </summary>
        msoShapeStylePreset22,

        /// <summary>
        /// Shape style preset 23.
        /// </summary>
        msoShapeStylePreset23,

        /// <summary>
        /// Shape style preset 24.
        /// </summary>
        msoShapeStylePreset24,

        /// <summary>
        /// Shape style preset 25.
        /// </summary>
        msoShapeStylePreset25,

        /// <summary>
        /// Shape style preset 26.
        /// </summary>
        msoShapeStylePreset26,

        /// <summary>
        /// Shape style preset 27.
        /// </summary>
        msoShapeStylePreset27,

        /// <summary>
        /// Shape style preset 28.
        /// </summary>
        msoShapeStylePreset28,

        /// <summary>
        /// Shape style preset 29.
        /// </summary>
        msoShapeStylePreset29,

        /// <summary>
        /// Shape style preset 30.
        /// </summary>
        msoShapeStylePreset30,

        /// <summary>
        /// Shape style preset 31.
        /// </summary>
        msoShapeStylePreset31,

        /// <summary>
        /// Shape style preset 32.
        /// </summary>
        msoShapeStylePreset32,

        /// <summary>
        /// Shape style preset 33.
        /// </summary>
        msoShapeStylePreset33,

        /// <summary>
        /// Shape style preset 34.
        /// </summary>
        msoShapeStylePreset34,

        /// <summary>
        /// Shape style preset 35.
        /// </summary>
        msoShapeStylePreset35,

        /// <summary>
        /// Shape style preset 36.
        /// </summary>
        msoShapeStylePreset36,

        /// <summary>
        /// Shape style preset 37.
        /// </summary>
        msoShapeStylePreset37,

        /// <summary>
        /// Shape style preset 38.
        /// </summary>
        msoShapeStylePreset38,

        /// <summary>
        /// Shape style preset 39.
        /// </summary>
        msoShapeStylePreset39,

        /// <summary>
        /// Shape style preset 40.
        /// </summary>
        msoShapeStylePreset40,

        /// <summary>
        /// Shape style preset 41.
        /// </summary>
        msoShapeStylePreset41,

        /// <summary>
        /// Shape style preset 42.
        /// </summary>
        msoShapeStylePreset42,

        /// <summary>
        /// Outline style 1.
        /// </summary>
        msoLineStylePreset1 = 10001,

        /// <summary>
        /// Outline style 2.
        /// </summary>
        msoLineStylePreset2,

        /// <summary>
        /// Outline style 3.
        /// </summary>
        msoLineStylePreset3,

        /// <summary>
        /// Outline style 4.
        /// </summary>
        msoLineStylePreset4,

        /// <summary>
        /// Outline style 5.
        /// </summary>
        msoLineStylePreset5,

        /// <summary>
        /// Outline style 6.
        /// </summary>
        msoLineStylePreset6,

        /// <summary>
        /// Outline style 7.
        /// </summary>
        msoLineStylePreset7,

        /// <summary>
        /// Outline style 8.
        /// </summary>
        msoLineStylePreset8,

        /// <summary>
        /// Outline style 9.
        /// </summary>
        msoLineStylePreset9,

        /// <summary>
        /// Outline style 10.
        /// </summary>
        msoLineStylePreset10,

        /// <summary>
        /// Outline style 11.
        /// </summary>
        msoLineStylePreset11,

        /// <summary>
        /// Outline style 12.
        /// </summary>
        msoLineStylePreset12,

        /// <summary>
        /// Outline style 13.
        /// </summary>
        msoLineStylePreset13,

        /// <summary>
        /// Outline style 14.
        /// </summary>
        msoLineStylePreset14,

        /// <summary>
        /// Outline style 15.
        /// </summary>
        msoLineStylePreset15,

        /// <summary>
        /// Outline style 16.
        /// </summary>
        msoLineStylePreset16,

        /// <summary>
        /// Outline style 17.
        /// </summary>
        msoLineStylePreset17,

        /// <summary>
        /// Outline style 18.
        /// </summary>
        msoLineStylePreset18,

        /// <summary>
        /// Outline style 19.
        /// </summary>
        msoLineStylePreset19,

        /// <summary>
        /// Outline style 20.
        /// </summary>
        msoLineStylePreset20,

        /// <summary>
        /// Outline style 21.
        /// </summary>
        msoLineStylePreset21,
    }


    /// <summary>
    /// Specifies the type of node to add in the position specified by <see cref="SmartArtNodes.Add(int, MsoSmartArtNodeType, MsoSmartArtNodeLayoutType, MsoSmartArtNodeBackwardCompatibleLayout)"/>.
    /// </summary>
    /// <remarks>
    /// <para>Some SmartArt layouts might use one type of node or might not support any types of nodes. Because of these
    /// and other considerations, code intended to run on different systems should always determine the support for node
    /// types using <see cref="SmartArtLayout.IsNodeTypeSupported"/> for the layout in use.</para>
    /// </remarks>
    [TypeIdentifier("2df8d04c-5bfa-101b-bde5-00aa0044de52", "Microsoft.Office.Core.MsoSmartArtNodeType")]
    public enum MsoSmartArtNodeType
    {
        /// <summary>
        /// Specifies a default node.
        /// </summary>
        msoSmartArtNodeTypeDefault = 1,

        /// <summary>
        /// Specifies an assistant node.
        /// </summary>
        msoSmartArtNodeTypeAssistant,
    }


    /// <summary>
    /// Specifies the alignment settings for text WordArt.
    /// </summary>
    [TypeIdentifier("2df8d04c-5bfa-101b-bde5-00aa0044de52", "Microsoft.Office.Core.MsoTextEffectAlignment")]
    public enum MsoTextEffectAlignment
    {
        /// <summary>
        /// Value returned when there are different alignment values.
        /// </summary>
        msoTextEffectAlignmentMixed = -2,

        /// <summary>
        /// The WordArt text fits within the defined shape, with the left and right edges
        /// of each text line aligned with the left and right edges of the shape.
        /// </summary>
        msoTextEffectAlignmentLeft = 1,

        /// <summary>
        /// The WordArt text fits within the defined shape, with each text line centered within
        /// the shape.
        /// </summary>
        msoTextEffectAlignmentCentered,

        /// <summary>
        /// The WordArt text fits within the defined shape, with the left and right edges of
        /// each text line aligned with the right edge of the shape.
        /// </summary>
        msoTextEffectAlignmentRight,

        /// <summary>
        /// The WordArt text fits within the defined shape, with extra space added within
        /// each line of text so that it reaches the left and right edges of the shape.
        /// This setting is similar to leading justification, where the text aligns with both
        /// the left and right margins and adjustments are made to the character spacing.
        /// </summary>
        msoTextEffectAlignmentLetterJustify,

        /// <summary>
        /// The WordArt text fits within the defined shape, with extra space each word within
        /// each line of text so that it reaches the left and right edges of the shape.
        /// This setting is similar to word justification, where the text aligns with both
        /// the left and right margins and adjustments are made to the word distance.
        /// </summary>
        msoTextEffectAlignmentWordJustify,

        /// <summary>
        /// This setting stretches the text so that the left and right edges of each line
        /// are aligned with the left and right edges of the shape.
        /// </summary>
        msoTextEffectAlignmentStretchJustify,
    }


    /// <summary>
    /// Specifies options for text orientation.
    /// </summary>
    [TypeIdentifier("2df8d04c-5bfa-101b-bde5-00aa0044de52", "Microsoft.Office.Core.MsoTextOrientation")]
    public enum MsoTextOrientation
    {
        /// <summary>
        /// Value returned when there are different text orientations.
        /// </summary>
        msoTextOrientationMixed = -2,

        /// <summary>
        /// Horizontal text.
        /// </summary>
        msoTextOrientationHorizontal = 1,

        /// <summary>
        /// Upward text.
        /// </summary>
        msoTextOrientationUpward,

        /// <summary>
        /// Downward text.
        /// </summary>
        msoTextOrientationDownward,

        /// <summary>
        /// Vertical text for Far East language use.
        /// </summary>
        msoTextOrientationVerticalFarEast,

        /// <summary>
        /// Vertical text.
        /// </summary>
        msoTextOrientationVertical,

        /// <summary>
        /// Horizontal rotated text for Far East language use.
        /// </summary>
        /// <remarks>
        /// This value is only valid for WordArt.
        /// </remarks>
        msoTextOrientationHorizontalRotatedFarEast,
    }


    /// <summary>
    /// Represents the texture type.
    /// </summary>
    [TypeIdentifier("2df8d04c-5bfa-101b-bde5-00aa0044de52", "Microsoft.Office.Core.MsoTextureType")]
    public enum MsoTextureType
    {
        /// <summary>
        /// Value returned when there are both preset and user-defined textures.
        /// </summary>
        msoTextureTypeMixed = -2,

        /// <summary>
        /// Preset texture.
        /// </summary>
        msoTexturePreset = 1,

        /// <summary>
        /// User-defined texture.
        /// </summary>
        msoTextureUserDefined,
    }


    /// <summary>
    /// Specifies options for theme color scheme index.
    /// </summary>
    [TypeIdentifier("2df8d04c-5bfa-101b-bde5-00aa0044de52", "Microsoft.Office.Core.MsoThemeColorSchemeIndex")]
    public enum MsoThemeColorSchemeIndex
    {
        /// <summary>
        /// Represents the current dark1 color.
        /// </summary>
        /// <remarks>
        /// This color usually exhibits the lowered luminance of the first two colors.
        /// The value must not be msoColorSchemeNotDefined.
        /// </remarks>
        msoThemeDark1 = 1,

        /// <summary>
        /// Represents the current light1 color.
        /// </summary>
        /// <remarks>
        /// This color usually exhibits the higher luminance of the first two colors.
        /// The value must not be msoColorSchemeNotDefined.
        /// </remarks>
        msoThemeLight1,

        /// <summary>
        /// Represents the current dark2 color.
        /// </summary>
        /// <remarks>
        /// This color usually exhibits the lower luminance of the second two colors.
        /// The value must not be msoColorSchemeNotDefined.
        /// </remarks>
        msoThemeDark2,

        /// <summary>
        /// Represents the current light2 color.
        /// </summary>
        /// <remarks>
        /// This color usually exhibits the higher luminance of the second two colors.
        /// The value must not be msoColorSchemeNotDefined.
        /// </remarks>
        msoThemeLight2,

        /// <summary>
        /// Represents the current accent1 color.
        /// </summary>
        msoThemeAccent1,

        /// <summary>
        /// Represents the current accent2 color.
        /// </summary>
        msoThemeAccent2,

        /// <summary>
        /// Represents the current accent3 color.
        /// </summary>
        msoThemeAccent3,

        /// <summary>
        /// Represents the current accent4 color.
        /// </summary>
        msoThemeAccent4,

        /// <summary>
        /// Represents the current accent5 color.
        /// </summary>
        msoThemeAccent5,

        /// <summary>
        /// Represents the current accent6 color.
        /// </summary>
        msoThemeAccent6,

        /// <summary>
        /// Represents the current hyperlink color.
        /// </summary>
        msoThemeHyperlink,

        /// <summary>
        /// Represents the current followed hyperlink color.
        /// </summary>
        msoThemeFollowedHyperlink
    }


    /// <summary>
    /// Represents a tristate Boolean value: true, false, or use default.
    /// </summary>
    [TypeIdentifier("2df8d04c-5bfa-101b-bde5-00aa0044de52", "Microsoft.Office.Core.MsoTriState")]
    public enum MsoTriState
    {
        /// <summary>
        /// True.
        /// </summary>
        msoTrue = -1,

        /// <summary>
        /// False.
        /// </summary>
        msoFalse = 0,

        /// <summary>
        /// True, with the value 1.
        /// </summary>
        msoCTrue = 1,

        /// <summary>
        /// Toggle.
        /// </summary>
        msoTriStateToggle = -3,

        /// <summary>
        /// Value returned when there are different settings.
        /// </summary>
        msoTriStateMixed = -2,
    }


    /// <summary>
    /// Specifies options for vertical position of text in a WordArt object.
    /// </summary>
    [TypeIdentifier("2df8d04c-5bfa-101b-bde5-00aa0044de52", "Microsoft.Office.Core.MsoVerticalAnchor")]
    public enum MsoVerticalAnchor
    {
        /// <summary>
        /// Value returned when there are different vertical anchors.
        /// </summary>
        msoVerticalAnchorMixed = -2,

        /// <summary>
        /// Text anchored to the top of the text area described by the rectangle.
        /// </summary>
        msoAnchorTop = 1,

        /// <summary>
        /// Text anchored independent of type specification.
        /// Baselines are aligned with the top of the text area described by the rectangle.
        /// </summary>
        msoAnchorTopBaseline,

        /// <summary>
        /// Text anchored to the middle of the text area described by the rectangle.
        /// </summary>
        msoAnchorMiddle,

        /// <summary>
        /// Text anchored to the bottom of the text area described by the rectangle.
        /// </summary>
        msoAnchorBottom,

        /// <summary>
        /// Text anchored independent of type specification.
        /// Baselines are aligned with the bottom of the text area described by the rectangle.
        /// </summary>
        msoAnchorBottomBaseLine,
    }


    /// <summary>
    /// Specifies the Transform Text shape effect for WordArt.
    /// </summary>
    [TypeIdentifier("2df8d04c-5bfa-101b-bde5-00aa0044de52", "Microsoft.Office.Core.MsoWarpFormat")]
    public enum MsoWarpFormat
    {
        /// <summary>
        /// Value returned when there are different warp formats.
        /// </summary>
        msoWarpFormatMixed = -2,

        /// <summary>
        /// Horizontal exponential warp format.
        /// </summary>
        msoWarpFormat1 = 0,

        /// <summary>
        /// Horizontal exponential warp format.
        /// </summary>
        msoWarpFormat2 = 1,

        /// <summary>
        /// Horizontal exponential warp format.
        /// </summary>
        msoWarpFormat3 = 2,

        /// <summary>
        /// Horizontal exponential warp format.
        /// </summary>
        msoWarpFormat4 = 3,

        /// <summary>
        /// Horizontal exponential warp format.
        /// </summary>
        msoWarpFormat5 = 4,

        /// <summary>
        /// Horizontal exponential warp format.
        /// </summary>
        msoWarpFormat6 = 5,

        /// <summary>
        /// Horizontal rectangular warp format.
        /// </summary>
        msoWarpFormat7 = 6,

        /// <summary>
        /// Horizontal rectangular warp format.
        /// </summary>
        msoWarpFormat8 = 7,

        /// <summary>
        /// Horizontal rectangular warp format.
        /// </summary>
        msoWarpFormat9 = 8,

        /// <summary>
        /// Horizontal rectangular warp format.
        /// </summary>
        msoWarpFormat10 = 9,

        /// <summary>
        /// Horizontal rectangular warp format.
        /// </summary>
        msoWarpFormat11 = 10,

        /// <summary>
        /// Horizontal rectangular warp format.
        /// </summary>
        msoWarpFormat12 = 11,

        /// <summary>
        /// Horizontal triangular warp format.
        /// </summary>
        msoWarpFormat13 = 12,

        /// <summary>
        /// Horizontal triangular warp format.
        /// </summary>
        msoWarpFormat14 = 13,

        /// <summary>
        /// Horizontal triangular warp format.
        /// </summary>
        msoWarpFormat15 = 14,

        /// <summary>
        /// Horizontal triangular warp format.
        /// </summary>
        msoWarpFormat16 = 15,

        /// <summary>
        /// Horizontal triangular warp format.
        /// </summary>
        msoWarpFormat17 = 16,

        /// <summary>
        /// Horizontal triangular warp format.
        /// </summary>
        msoWarpFormat18 = 17,

        /// <summary>
        /// Stop warp format.
        /// </summary>
        msoWarpFormat19 = 18,

        /// <summary>
        /// Stop warp format.
        /// </summary>
        msoWarpFormat20 = 19,

        /// <summary>
        /// Stop warp format.
        /// </summary>
        msoWarpFormat21 = 20,

        /// <summary>
        /// Stop warp format.
        /// </summary>
        msoWarpFormat22 = 21,

        /// <summary>
        /// Stop warp format.
        /// </summary>
        msoWarpFormat23 = 22,

        /// <summary>
        /// Stop warp format.
        /// </summary>
        msoWarpFormat24 = 23,

        /// <summary>
        /// Slant-down warp format.
        /// </summary>
        msoWarpFormat25 = 24,

        /// <summary>
        /// Slant-down warp format.
        /// </summary>
        msoWarpFormat26 = 25,

        /// <summary>
        /// Slant-down warp format.
        /// </summary>
        msoWarpFormat27 = 26,

        /// <summary>
        /// Slant-down warp format.
        /// </summary>
        msoWarpFormat28 = 27,

        /// <summary>
        /// Stop warp format.
        /// </summary>
        msoWarpFormat29 = 28,

        /// <summary>
        /// Stop warp format.
        /// </summary>
        msoWarpFormat30 = 29,

        /// <summary>
        /// Inflated warp format.
        /// </summary>
        msoWarpFormat31 = 30,

        /// <summary>
        /// Inflated warp format.
        /// </summary>
        msoWarpFormat32 = 31,

        /// <summary>
        /// Inflated warp format.
        /// </summary>
        msoWarpFormat33 = 32,

        /// <summary>
        /// Inflated warp format.
        /// </summary>
        msoWarpFormat34 = 33,

        /// <summary>
        /// Inflated warp format.
        /// </summary>
        msoWarpFormat35 = 34,

        /// <summary>
        /// Inflated warp format.
        /// </summary>
        msoWarpFormat36 = 35,
    }

}

/*
 * Declares serializable enums that hold selectable settings and no behavior. A few pin explicit
 * integer values, so casting them to int gives those exact numbers rather than 0-based positions.
 */
using System;

[System.Serializable]
public enum AAMode
{
	FXAA2,
	FXAA3Console,
	FXAA1PresetA,
	FXAA1PresetB,
	NFAA,
	SSAA,
	DLAA,
}

[System.Serializable]
public enum BloomScreenBlendMode
{
	Screen,
	Add,
}

[System.Serializable]
public enum BokehDestination
{
	/// <summary>
	/// The values are separate bits, so BackgroundAndForeground (3) equals Background | Foreground
	/// (1 | 2).
	/// </summary>
	Background = 1,
	Foreground = 2,
	BackgroundAndForeground = 3,
}

[System.Serializable]
public enum ColorCorrectionMode
{
	Simple,
	Advanced,
}

[System.Serializable]
public enum ConstraintAxis
{
	X,
	Y,
	Z,
}

[System.Serializable]
public enum Dof34QualitySetting
{
	/// <summary>
	/// Starting at 1 makes the implicit BackgroundAndForeground value 2.
	/// </summary>
	OnlyBackground = 1,
	BackgroundAndForeground,
}

[System.Serializable]
public enum DofBlurriness
{
	/// <summary>
	/// The explicit values skip 3, so a cast to int gives 1, 2 or 4.
	/// </summary>
	Low = 1,
	High = 2,
	VeryHigh = 4,
}

[System.Serializable]
public enum DofResolution
{
	/// <summary>
	/// Numbering starts at 2, so a cast to int gives 2, 3 or 4.
	/// </summary>
	High = 2,
	Medium = 3,
	Low = 4,
}

[System.Serializable]
public enum EdgeDetectMode
{
	TriangleDepthNormals = 0,
	RobertsCrossDepthNormals = 1,
	SobelDepth = 2,
	SobelDepthThin = 3,
}

[System.Serializable]
public enum GUIComponent
{
	Health,
	Bullet,
	Clip,
	Init,
}

[System.Serializable]
public enum HDRBloomMode
{
	Auto,
	On,
	Off,
}

[System.Serializable]
public enum LensflareStyle34
{
	Ghosting = 0,
	Anamorphic = 1,
	Combined = 2,
}

[System.Serializable]
public enum MovementTransferOnJump
{
	None,
	InitTransfer,
	PermaTransfer,
	PermaLocked,
}

[System.Serializable]
public enum RotateC
{
	Classic,
	Accelerometer,
	gyroscope,
}

[System.Serializable]
public enum ShaftsScreenBlendMode
{
	Screen,
	Add,
}

[System.Serializable]
public enum SunShaftsResolution
{
	Low,
	Normal,
	High,
}

[System.Serializable]
public enum TweakMode34
{
	Basic,
	Complex,
}

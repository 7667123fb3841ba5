using System.ComponentModel;

/// <summary>
/// Valid ad sizes for the Tapjoy Display Ad view.
/// </summary>
public enum TapjoyDisplayAdSize
{
	/// <summary>
	/// 320x50 ad size for standard phones
	/// </summary>
	[Description ("320x50")]
	SIZE_320X50 = 0,
	/// <summary>
	/// 640x100 ad size for tablets
	/// </summary>
	[Description ("640x100")]
	SIZE_640X100 = 1,
	/// <summary>
	/// 768x90 ad size for tablets
	/// </summary>
	[Description ("768x90")]
	SIZE_768X90 = 2
};

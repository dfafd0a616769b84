/// <summary>
/// Builds asset bundle names by appending fixed suffixes to an asset id. Each name method is a pure
/// string concatenation with no lookup or validation. Pin, ball and lane icons share the _icon
/// suffix, and pin and lane full icons share _fullicon, so only the asset id tells those bundles
/// apart. Ball, hurdle, lane and character main bundles use the id unchanged. The category ids and
/// stage names are plain constants for callers to pass in.
/// </summary>
public class AssetBundleDefine
{
	public const string stage_asset = "stage";
	public const string stage_bar_name = "bar";
	public const string stage_smallbar_name = "smallbar";
	public const string stage_emblem_name = "emblem";
	public const string stage_audio_name = "audio";
	
	/// <summary>
	///  캐릭터 Asset
	/// </summary>
	public const string Char_assetid = "Character";
	
	/// <summary>
	///  핀 Asset
	/// </summary>
	public const string pin_assetid = "Pin";
	
	/// <summary>
	/// 볼링 공 Asset
	/// </summary>
	public const string ball_assetid = "Ball";
	
	/// <summary>
	/// 레인 Asset
	/// </summary>
	public const string lane_assetid = "Lane";
	
	/// <summary>
	/// 허들 Asset
	/// </summary>
	public const string hurdle_assetid = "Hurdle";
	
	#region PinInfo
	
	/// <summary>
	/// Suffixes are appended directly to an asset id with no separator, so an id of Pin01 with
	/// _info gives Pin01_info.
	/// </summary>
	public const string _info = "_info";
	public const string _icon = "_icon";
	public const string _fullicon = "_fullicon";
	public const string _iconeffect = "_iconeffect";
	#endregion
	/// <summary>
	/// 핀 정보 데이터 Asset id
	/// </summary>
	/// <returns>The asset info asset bundle name.</returns>
	/// <param name="assetId">Asset identifier.</param>
	public static string PinAssetInfoAssetBundleName(string assetId)
	{
		return assetId + AssetBundleDefine._info;
	}
	
	public static string PinAssetBundleName(string assetId, int pinNumber)
	{
		// Joins the id and the pin number with an underscore, so id Pin01 and pin 3 give Pin01_3.
		// A null id concatenates as empty and gives _3.
		return assetId + "_" + pinNumber.ToString();
	}
	
	public static string PinIconAssetBundleName(string assetId)
	{
		return assetId + AssetBundleDefine._icon;
	}

	public static string PinFullIconAssetBundleName(string assetId)
	{
		return assetId + AssetBundleDefine._fullicon;
	}
	
	public static string BallAssetBundleName(string assetId)
	{
		// The ball bundle name is the asset id itself, with no suffix.
		return assetId;
	}
	
	public static string BallIconAssetBundleName(string assetId)
	{
		return assetId + AssetBundleDefine._icon;
	}
	
	public static string BallIconEffectAssetBundleName(string assetId)
	{
		return assetId + AssetBundleDefine._iconeffect;
	}
	
	public static string HurdleAssetBundleName(string assetId)
	{
		return assetId;
	}
	
	public static string LaneAssetBundleName(string assetId)
	{
		return assetId;
	}

	public static string LaneIconAssetBundleName(string assetId)
	{
		return assetId + AssetBundleDefine._icon;
	}

	public static string LaneFullIconAssetBundleName(string assetId)
	{
		return assetId + AssetBundleDefine._fullicon;
	}
	
	public static string CharacterAssetBundleName(string assetId)
	{
		return assetId;
	}
	
	public static string CharacterModelTexAssetBundleName(string assetId)
	{
		// The character texture, card icon and voice suffixes are inline literals, not the region
		// constants. For id C1 this yields C1_modeltex.
		return assetId + "_modeltex";
	}

	/// <summary>
	/// 캐릭터 카드 아이콘 텍스처 ASSET
	/// </summary>
	public static string CharacterCardIconAssetBundleName(string assetId)
	{
		return assetId + "_cardicon";
	}
	
	public static string CharacterAudioIntroVoiceAssetBundleName(string assetId)
	{
		return assetId + "_audiointrovoice";
	}
	
	public static string CharacterAudioStrikeVoiceAssetBundleName(string assetId)
	{
		return assetId + "_audiostrikevoice";
	}
}

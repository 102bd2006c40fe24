// Plain stand-in for the DorbeVan ad service: prints where the banner would be shown, or that it
// is hidden. No network and no ads.
using UnityEngine;

public static class DorbeVan
{
	public enum TeldetixAdPostion { BottomCenter, BannerTop }

	public static void ShowAddBanner (TeldetixAdPostion position) => Engine.Print ("DorbeVan", "banner shown at " + position);

	public static void HideAddBanner () => Engine.Print ("DorbeVan", "banner hidden");
}

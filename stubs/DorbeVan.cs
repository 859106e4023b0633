// Stand-in for the game's ad helper (an outside ad service that is not rebuilt here): it shows no
// ads and logs what it was asked to show, "banner POSITION" or "ad".
using UnityEngine;

public class DorbeVan
{
    public enum TeldetixAdPostion
    {
        AdPosition_TopCenter, AdPosition_BottomCenter, TopCenter, BottomCenter, Center, Bottom, Right, BottomRight
    }

    public static void ShowAddBanner(TeldetixAdPostion position) => Engine.Write("banner " + position);

    public static void ShowUnityAd() => Engine.Write("ad");
}

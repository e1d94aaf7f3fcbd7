// Stand-in for Unity Ads: ads are not rebuilt; this type only lets reload.cs's using resolve.
namespace UnityEngine.Advertisements
{
    public static class Advertisement { }
}

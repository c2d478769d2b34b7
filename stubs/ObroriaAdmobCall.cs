// Stand-in for the ad plug-in: keeps whether the banner shows, and prints each change.
using System;

public static class ObroriaAdmobCall
{
    public static bool bannerShown { get; private set; }

    public static void ShowBanner()
    {
        bannerShown = true;
        Console.WriteLine("Ads: banner shown");
    }

    public static void HideBanner()
    {
        bannerShown = false;
        Console.WriteLine("Ads: banner hidden");
    }
}

// Level Login: the menu. Its buttons set the style and load that style's level.
using UnityEngine;

public static partial class Levels
{
    static void LoginLevel()
    {
        Scene.Camera(0, 0, 5);
        GameObject login = Scene.Make("Login");
        Scene.Add<Login>(login);
        Scene.Add<GameServiceInit>(login);
        Scene.Add<GoogleAnalytics>(Scene.Make("GoogleAnalytics"));
        for (int n = 0; n < 6; n++)
            Scene.Button("PlayStyle" + (n + 1), login, null, -5 + n % 3 * 5, 1.5f - n / 3 * 3);
    }
}

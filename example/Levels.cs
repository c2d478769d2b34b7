// Registers a builder for each level name the scripts load.
using EngineHost;

public static partial class Levels
{
    public static void Register()
    {
        Host.Register("Login", LoginLevel);
        Host.Register("gameplay", GameplayLevel);
        Host.Register("gameplayStyle02", GameplayStyle02Level);
        Host.Register("gameplayStyle3", Style3Level);
        Host.Register("gameplayStyle4", Style4Level);
        Host.Register("gameplayStyle5", Style5Level);
        Host.Register("gameplayStyle6", Style6Level);
    }
}

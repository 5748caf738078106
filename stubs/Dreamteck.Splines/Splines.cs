// Stand-in for the Dreamteck.Splines namespace: GameLauncher names it and uses nothing from it.
namespace Dreamteck.Splines
{
    internal static class Placeholder { }
}

// Stands in for Android.OS.Bundle (Mono.Android): an activity's saved state (the stand-in device never saves any).
namespace Android.OS
{
    /// <summary>An activity's saved state, handed to OnCreate; null on a fresh start.</summary>
    public class Bundle
    {
    }
}

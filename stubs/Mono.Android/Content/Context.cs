// Stands in for Android.Content.Context (Mono.Android): what an activity is, for the libraries that take one.
namespace Android.Content
{
    /// <summary>An app's context on the device; the stand-in device's activities derive from it.</summary>
    public class Context
    {
    }
}

// Stands in for Android.Runtime.ResourceIdManager (Mono.Android): the generated resource ids are final here.
namespace Android.Runtime
{
    /// <summary>Updates resource ids at start; the stand-in device keeps the ids as generated.</summary>
    public static class ResourceIdManager
    {
        /// <summary>Called by each Resource class's static constructor; nothing to update.</summary>
        public static void UpdateIdValues()
        {
        }
    }
}

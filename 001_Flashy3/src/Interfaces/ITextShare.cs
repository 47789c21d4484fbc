namespace Flashy3.Interfaces
{
    /// <summary>
    /// Shares text through the platform's share sheet; each platform head registers its own
    /// implementation with DependencyService.
    /// </summary>
    public interface ITextShare
    {
        void ShareText(string text);
    }
}

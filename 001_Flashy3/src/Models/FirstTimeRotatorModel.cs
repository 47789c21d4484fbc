namespace Flashy3.Models
{
    /// <summary>
    /// An image of the main page's rotator list; the list is never filled, so it has no members.
    /// </summary>
    public class FirstTimeRotatorModel
    {
    }
}

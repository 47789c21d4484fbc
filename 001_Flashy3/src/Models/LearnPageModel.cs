namespace Flashy3.Models
{
    /// <summary>
    /// One entry of the Explore menu: its name, its icon and the Shell route it opens.
    /// </summary>
    public class LearnPageModel
    {
        public string LearnPageName { get; set; }
        public string LearnPageImage { get; set; }
        public string LearnPageLink { get; set; }
    }
}

namespace Flashy3.Models
{
    /// <summary>
    /// One entry of the reading list: what it covers, its title, its author and where to read it.
    /// </summary>
    public class ReadingListModel
    {
        public string Topic { get; set; }
        public string Name { get; set; }
        public string Author { get; set; }
        public string Link { get; set; }
    }
}

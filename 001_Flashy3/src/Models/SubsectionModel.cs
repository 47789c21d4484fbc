namespace Flashy3.Models
{
    /// <summary>
    /// One anatomical note: its place in the list, two subtitled HTML sections and the blob name
    /// of its diagram. Favourites are saved as whole copies of these in favourites.json.
    /// </summary>
    public class SubsectionModel
    {
        public string Id { get; set; }
        public int Number { get; set; }
        public string Title { get; set; }
        public string Subtitle1 { get; set; }
        public string Description1 { get; set; }
        public string Subtitle2 { get; set; }
        public string Description2 { get; set; }
        public string ImageString { get; set; }
    }
}

namespace Flashy3.Models
{
    /// <summary>
    /// One downloadable quiz: its number, its name and the blob name of its PDF.
    /// </summary>
    public class QuizPDFModel
    {
        public string QuizNumber { get; set; }
        public string QuizName { get; set; }
        public string QuizAssetString { get; set; }
    }
}

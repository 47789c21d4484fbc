namespace Flashy3.Models
{
    /// <summary>
    /// One eQuiz: the Id its page is reached by, its number and name, the SAS URI of its
    /// questions' JSON and its image.
    /// </summary>
    public class QuizListClass
    {
        public string QuizId { get; set; }
        public string QuizNumber { get; set; }
        public string QuizName { get; set; }
        public string QuizFile { get; set; }
        public string QuizImage { get; set; }
    }
}

namespace Flashy3.Models
{
    /// <summary>
    /// One eQuiz question as its quiz's JSON holds it: the question, four options, which option the
    /// user has checked (bound TwoWay to the radio buttons), the correct option's text and the
    /// reasoning shown after scoring.
    /// </summary>
    public class QuizQuestionClass
    {
        public string QTEXT { get; set; }
        public string QA { get; set; }
        public string QB { get; set; }
        public string QC { get; set; }
        public string QD { get; set; }
        public bool QAIsActive { get; set; }
        public bool QBIsActive { get; set; }
        public bool QCIsActive { get; set; }
        public bool QDIsActive { get; set; }
        public string ANS { get; set; }
        public string REA { get; set; }
    }
}

namespace Flashy3.Models
{
    /// <summary>
    /// One spotter question as its set's JSON holds it: the image's blob name, five options, which
    /// option the user has checked (bound TwoWay to the radio buttons) and the correct option's text.
    /// </summary>
    public class SpotterQuestionModel
    {
        public string IMG { get; set; }
        public string QA { get; set; }
        public string QB { get; set; }
        public string QC { get; set; }
        public string QD { get; set; }
        public string QE { get; set; }
        public bool QAIsActive { get; set; }
        public bool QBIsActive { get; set; }
        public bool QCIsActive { get; set; }
        public bool QDIsActive { get; set; }
        public bool QEIsActive { get; set; }
        public string ANS { get; set; }
    }
}

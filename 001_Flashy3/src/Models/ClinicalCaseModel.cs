using Flashy3.ViewModels;
using Xamarin.Forms;

namespace Flashy3.Models
{
    /// <summary>
    /// One question of a clinical case as the case's JSON holds it: the answers, the correct one's
    /// text, a reasoning per answer, which answer is checked (bound TwoWay), and the colour the
    /// reasoning is shown in once the answer is submitted.
    /// </summary>
    public class ClinicalCaseModel : ObservableObject
    {
        public string OpeningStatement { get; set; }
        public string Question { get; set; }
        public string Answer1 { get; set; }
        public string Answer2 { get; set; }
        public string Answer3 { get; set; }
        public string Answer4 { get; set; }
        public string CorrectAnswer { get; set; }
        public string Ans1Reasoning { get; set; }
        public string Ans2Reasoning { get; set; }
        public string Ans3Reasoning { get; set; }
        public string Ans4Reasoning { get; set; }
        public bool IsCheckedA { get; set; }
        public bool IsCheckedB { get; set; }
        public bool IsCheckedC { get; set; }
        public bool IsCheckedD { get; set; }

        Color _myColor;

        /// <summary>
        /// Green or red after a submit; raises the change so the reasoning labels recolour at once.
        /// </summary>
        public Color myColor
        {
            get { return _myColor; }
            set { SetProperty(ref _myColor, value); }
        }
    }
}

/*
 * Builds the app's Shell from its compiled XAML, then maps route names to page types so Shell
 * navigation by route string can create pages that are not declared in the XAML.
 */
using Flashy3.Views;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Flashy3
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class AppShell : Shell
    {
        public AppShell()
        {
            // Runs first so the XAML-defined Shell content exists before any routes are added.
            InitializeComponent();

            // Navigation calls must pass exactly these route strings; the page type is created
            // only when its route is navigated to.
            Routing.RegisterRoute("notespage", typeof(NotesPage));
            Routing.RegisterRoute("notesdetailpage", typeof(NotesDetailPage));
            Routing.RegisterRoute("notesimagedetailpage", typeof(NotesImageDetailPage));

            Routing.RegisterRoute("videotutorials", typeof(VideoTutorials));
            Routing.RegisterRoute("videotutorialsdetail", typeof(VideoTutorialsDetail));

            Routing.RegisterRoute("quizzespage", typeof(QuizzesPage));

            Routing.RegisterRoute("annotationlist", typeof(AnnotationList));

            Routing.RegisterRoute("chooseanimagepage", typeof(ChooseAnImagePage));

            Routing.RegisterRoute("popupimageeditor", typeof(PopUpImageEditor));

            Routing.RegisterRoute("premiumvideotutorialslist", typeof(PremiumVideoTutorialsList));

            Routing.RegisterRoute("premiumquizzeslist", typeof(PremiumQuizzesList));

            Routing.RegisterRoute("quizzespremiumpage", typeof(QuizzesPremiumPage));

            Routing.RegisterRoute("spotterlandingpage", typeof(SpotterLandingPage));

            Routing.RegisterRoute("spotterquestionspage", typeof(SpotterQuestionsPage));

            Routing.RegisterRoute("spotteranswerspage", typeof(SpotterAnswersPage));

            // The route name differs from the type name here, so callers navigate with
            // "referencespage" to reach ReadingList.
            Routing.RegisterRoute("referencespage", typeof(ReadingList));

            Routing.RegisterRoute("clinicalcaselandingpage", typeof(ClinicalCaseLandingPage));

            Routing.RegisterRoute("clinicalcasesscenario", typeof(ClinicalCasesScenario));
        }
    }
}

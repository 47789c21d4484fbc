namespace Flashy3.Views {
    
    
    [global::Xamarin.Forms.Xaml.XamlCompilationAttribute(global::Xamarin.Forms.Xaml.XamlCompilationOptions.Compile)]
    public partial class QuizzesPage : global::Xamarin.Forms.ContentPage {
        
        /// <summary>
        /// Binding context, quiz list source and selection sync are all declared in
        /// QuizzesPage.xaml.
        /// </summary>
        public QuizzesPage() {
            // Must run first; it builds the XAML tree and creates the view model.
            this.InitializeComponent();
        }
    }
}

/*
 * Holds the fixed list of downloadable quiz PDFs in one static collection. It is built when the
 * class is first used and shared by every reader.
 */
using System.Collections.ObjectModel;
using Flashy3.Models;

namespace Flashy3.MyData
{
    /// <summary>
    /// The eight downloadable quizzes; each QuizAssetString names the quiz's PDF blob in the cloud
    /// container.
    /// </summary>
    public class QuizzesPDFObsCollectionClass
    {
        /// <summary>
        /// Because the list is static and shared, adding, removing or reordering items changes it
        /// for every page bound to it. Each QuizAssetString is a bare blob name, not a URI.
        /// CloudClass.GetBlobSasUri turns it into a read link that lasts one hour.
        /// </summary>
        public static ObservableCollection<QuizPDFModel> quizModel = new ObservableCollection<QuizPDFModel>
        {
            new QuizPDFModel { QuizNumber = "Quiz 1", QuizName = "The Thoracic Wall", QuizAssetString = "PDFQuiz1.pdf" },
            new QuizPDFModel { QuizNumber = "Quiz 2", QuizName = "Intercostal Spaces", QuizAssetString = "PDFQuiz2.pdf" },
            new QuizPDFModel { QuizNumber = "Quiz 3", QuizName = "The Pleura and Lungs", QuizAssetString = "PDFQuiz3.pdf" },
            new QuizPDFModel { QuizNumber = "Quiz 4", QuizName = "The Mediastinum", QuizAssetString = "PDFQuiz4.pdf" },
            new QuizPDFModel { QuizNumber = "Quiz 5", QuizName = "The Heart", QuizAssetString = "PDFQuiz5.pdf" },
            new QuizPDFModel { QuizNumber = "Quiz 6", QuizName = "Great Vessels of the Thorax", QuizAssetString = "PDFQuiz6.pdf" },
            new QuizPDFModel { QuizNumber = "Quiz 7", QuizName = "Nerves of the Thorax", QuizAssetString = "PDFQuiz7.pdf" },
            new QuizPDFModel { QuizNumber = "Quiz 8", QuizName = "The Diaphragm", QuizAssetString = "PDFQuiz8.pdf" }
        };
    }
}

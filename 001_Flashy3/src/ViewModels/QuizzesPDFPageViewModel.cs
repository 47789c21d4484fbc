/*
 * Loads one PDF quiz for a viewer. The "name" Shell query carries a QuizNumber. Param marks the
 * page busy, finds the quiz in the static QuizzesPDFObsCollectionClass.quizModel, sets PageTitle
 * and keeps the asset name in PdfDocumentStream. Then, on the main thread, it opens a stream from
 * the URL that CloudClass.GetBlobSasUri gives for that asset and puts it into
 * PdfDocumentStreamProper.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Acr.UserDialogs;
using Flashy3.Helpers;
using Flashy3.Interfaces;
using Flashy3.Models;
using Flashy3.MyData;
using Flashy3.Views;
using Xamarin.Essentials;
using Xamarin.Forms;

namespace Flashy3.ViewModels
{
	[QueryProperty(nameof(Param), "name")]
	public class QuizzesPDFPageViewModel : BaseViewModel
    {
		public Stream rtn;

		public QuizPDFModel myPDFQuiz { get; set; }

		public string Param
		{
			set
			{
				IsBusy = true;

				// No match leaves myPDFQuiz null, and the next line throws with IsBusy already
				// true.
				myPDFQuiz = QuizzesPDFObsCollectionClass.quizModel.FirstOrDefault(m => m.QuizNumber == Uri.UnescapeDataString(value));

				// For example, QuizNumber "4" and QuizName "Heart" give "4. Heart".
				PageTitle = myPDFQuiz.QuizNumber + ". " + myPDFQuiz.QuizName;

				PdfDocumentStream = myPDFQuiz.QuizAssetString;

				CloudClass cloudClassObj = new CloudClass();
				// The download is awaited, so navigation is not held up; IsBusy stays true until it
				// ends, and a failed download is reported instead of crashing the page.
				Device.BeginInvokeOnMainThread(async () =>
				{
					try
					{
						PdfDocumentStreamProper = await DownloadPdfStream(cloudClassObj.GetBlobSasUri(PdfDocumentStream));
					}
					catch (Exception ex)
					{
						UserDialogs.Instance.Alert(ex.Message, "Error: Download Failed", "Ok");
					}

					IsBusy = false;
				});
			}
		}
		
		/// <summary>
		/// Returns the stream WebClient opens on the response, so the PDF is read from the network
		/// as the viewer consumes it rather than copied first.
		/// </summary>
		private async Task<Stream> DownloadPdfStream(String URL)
		{
			System.Net.WebClient wc = new System.Net.WebClient();
			return await wc.OpenReadTaskAsync(new Uri(URL));
		}

		private string _PageTitle;
		public string PageTitle
		{
			get => _PageTitle;
			set
			{
				_PageTitle = value;
				OnPropertyChanged(nameof(PageTitle));

			}
		}

		public CloudClass cloudClass { get; set; }


		//pdfStream
		private string m_pdfDocumentStream;
		public string PdfDocumentStream
		{
			get { return m_pdfDocumentStream; }
			set
			{
				m_pdfDocumentStream = value;
				OnPropertyChanged(nameof(PdfDocumentStream));
			}
		}

		private Stream m_pdfDocumentStreamProper;
		public Stream PdfDocumentStreamProper
		{
			get { return m_pdfDocumentStreamProper; }
			set
			{
				m_pdfDocumentStreamProper = value;
				OnPropertyChanged(nameof(PdfDocumentStreamProper));
			}
		}

	}
}

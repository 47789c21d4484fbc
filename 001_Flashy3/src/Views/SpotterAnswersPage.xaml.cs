/*
 * Plays one of two answer videos, picked by a Shell navigation query value. The "name" and
 * "fromlandingpage" query keys run identical setter logic: unescape the value, start the activity
 * indicator, then point the media element at a signed blob URI for the matching video. The
 * indicator stops when the media opens, and playback stops when the page disappears.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Flashy3.Views
{
	[QueryProperty(nameof(Param), "name")]
	[QueryProperty(nameof(Param2), "fromlandingpage")]
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class SpotterAnswersPage : ContentPage
	{
		public string Param
		{
			set
			{
				string unescapeddatastring = Uri.UnescapeDataString(value);

				Helpers.CloudClass cloudClass = new Helpers.CloudClass();

				// This is set before the value is matched, and only myMPE_MediaOpened clears it,
				// so a value other than spotter1 or spotter2 leaves the source unchanged with the
				// indicator running.
				MyAI.IsRunning = true;

				if (unescapeddatastring == "spotter1")
				{
					myMPE.Source = cloudClass.GetBlobSasUri("AnswerVideo.mp4");

					return;
				}
				else if (unescapeddatastring == "spotter2")
				{
					myMPE.Source = cloudClass.GetBlobSasUri("AnswerVideo2.mp4");

					return;
				}
			}

		}

		/// <summary>
		/// This is the same logic as Param, reached through the fromlandingpage key.
		/// </summary>
		public string Param2
		{
			set
			{
				string unescapeddatastring = Uri.UnescapeDataString(value);

				Helpers.CloudClass cloudClass = new Helpers.CloudClass();

				MyAI.IsRunning = true;

				if (unescapeddatastring == "spotter1")
				{
					myMPE.Source = cloudClass.GetBlobSasUri("AnswerVideo.mp4");

					return;
				}
				else if (unescapeddatastring == "spotter2")
				{
					myMPE.Source = cloudClass.GetBlobSasUri("AnswerVideo2.mp4");

					return;
				}
			}

		}
		public SpotterAnswersPage()
		{
			InitializeComponent();
		}

		private void ContentPage_Disappearing(object sender, EventArgs e)
		{
			// Stops playback so the video does not keep playing after navigation leaves the page.
			myMPE.Stop();
		}

		private void myMPE_MediaOpened(object sender, EventArgs e)
		{
			MyAI.IsRunning = false;
		}
	}
}

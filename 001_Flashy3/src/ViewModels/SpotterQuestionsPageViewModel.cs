using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Azure.Storage.Blobs;
using Flashy3.Helpers;
using Flashy3.Models;
using Flashy3.Views;
using Newtonsoft.Json;
using Rg.Plugins.Popup.Services;
using Xamarin.Forms;

namespace Flashy3.ViewModels
{
    /// <summary>
    /// The timed spotter test. Shell sets Param from the "name" query value, which picks the set
    /// whose questions are loaded and starts the three-minute countdown.
    /// </summary>
    [QueryProperty(nameof(Param), "name")]
    public class SpotterQuestionsPageViewModel : BaseViewModel
    {
        string setName;
        bool timerRunning;

        public Command SubmitCommand { get; private set; }
        public Command TappedImageCommand { get; private set; }

        ObservableCollection<SpotterQuestionModel> _obsCollection = new ObservableCollection<SpotterQuestionModel>();
        public ObservableCollection<SpotterQuestionModel> obsCollection
        {
            get { return _obsCollection; }
            set
            {
                _obsCollection = value;
                OnPropertyChanged(nameof(obsCollection));
            }
        }

        int _ItemPosition;
        /// <summary>
        /// The question on show (the rotator's SelectedIndex).
        /// </summary>
        public int ItemPosition
        {
            get { return _ItemPosition; }
            set
            {
                _ItemPosition = value;
                OnPropertyChanged(nameof(ItemPosition));
            }
        }

        TimeSpan _timerLabel = TimeSpan.FromMinutes(3);
        /// <summary>
        /// The time left; the countdown lowers it once a second.
        /// </summary>
        public TimeSpan timerLabel
        {
            get { return _timerLabel; }
            set
            {
                _timerLabel = value;
                OnPropertyChanged(nameof(timerLabel));
            }
        }

        public SpotterQuestionsPageViewModel()
        {
            SubmitCommand = new Command(SubmitEvent);
            TappedImageCommand = new Command(TappedImageEvent);
        }

        /// <summary>
        /// The value arrives URL-encoded; "spotter1" and "spotter2" each name a set's JSON blob.
        /// </summary>
        public string Param
        {
            set
            {
                setName = Uri.UnescapeDataString(value);

                if (setName == "spotter1")
                {
                    LoadQuestions("Spotter1Json.json");
                }
                else if (setName == "spotter2")
                {
                    LoadQuestions("Spotter2Json.json");
                }

                StartTimer();
            }
        }

        /// <summary>
        /// Async void: the countdown runs while the set's questions download from the blob store.
        /// </summary>
        async void LoadQuestions(string blobName)
        {
            var blob = new BlobClient(new Uri(new CloudClass().GetBlobSasUri(blobName)));
            string json = (await blob.DownloadContentAsync()).Value.Content.ToString();
            obsCollection = new ObservableCollection<SpotterQuestionModel>(JsonConvert.DeserializeObject<List<SpotterQuestionModel>>(json));
        }

        /// <summary>
        /// Counts down once a second until stopped; reaching zero submits the test by itself.
        /// </summary>
        void StartTimer()
        {
            timerRunning = true;
            Device.StartTimer(TimeSpan.FromSeconds(1), () =>
            {
                if (!timerRunning)
                    return false;

                timerLabel -= TimeSpan.FromSeconds(1);

                if (timerLabel <= TimeSpan.Zero)
                {
                    SubmitEvent();
                    return false;
                }
                return true;
            });
        }

        /// <summary>
        /// Stops the countdown; the page calls this when it leaves the screen.
        /// </summary>
        public void StopTimer()
        {
            timerRunning = false;
        }

        /// <summary>
        /// Stops the countdown, shows how many checked options are the answer, then opens the set's
        /// answer walkthrough.
        /// </summary>
        async void SubmitEvent()
        {
            StopTimer();

            int score = obsCollection.Count(q => Checked(q) == q.ANS);

            await Application.Current.MainPage.DisplayAlert("Result", "You scored " + score + " out of 10", "Ok");

            await Shell.Current.GoToAsync("spotteranswerspage?name=" + setName);
        }

        /// <summary>
        /// The text of the option the user checked, or null when none is.
        /// </summary>
        static string Checked(SpotterQuestionModel q)
        {
            if (q.QAIsActive) return q.QA;
            if (q.QBIsActive) return q.QB;
            if (q.QCIsActive) return q.QC;
            if (q.QDIsActive) return q.QD;
            if (q.QEIsActive) return q.QE;
            return null;
        }

        /// <summary>
        /// Shows the current question's image in the zoom popup.
        /// </summary>
        async void TappedImageEvent()
        {
            await PopupNavigation.Instance.PushAsync(new SpotterImageZoomed(obsCollection[ItemPosition].IMG), true);
        }
    }
}

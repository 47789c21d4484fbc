/*
 * Runs a ten-question clinical case quiz. Shell delivers the "name" query value through Param,
 * which picks one of three cases, sets its title and starts downloading that case's JSON from blob
 * storage into SubsectionList. ItemPosition indexes the question on screen. The forward and back
 * commands move it between 0 and 9, and at the last question the forward command opens a finished
 * popup. SubmitEvent compares the checked option with the question's CorrectAnswer, shows one of
 * four feedback cells and colours the question. IsButtonEnabled becomes true only after a case
 * loads successfully.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Http;
using Azure.Storage.Blobs;
using Xamarin.Forms;
using Newtonsoft.Json;
using System.Threading.Tasks;
using Rg.Plugins.Popup.Services;
using Flashy3.Views;
using Flashy3.Helpers;
using Flashy3.Models;
using Xamarin.Essentials;
using Acr.UserDialogs;

namespace Flashy3.ViewModels
{
    [QueryProperty("Param", "name")]
    public class ClinicalCasesScenarioViewModel : BaseViewModel
    {

        List<ClinicalCaseModel> _subsectionList;
        bool isbuttonenabled;
        /// <summary>
        /// Each flag shows the feedback cell for option A to D; at most one is true at any time.
        /// </summary>
        bool showviewcell1;
        bool showviewcell2;
        bool showviewcell3;
        bool showviewcell4;
        public Command ClickedCommand { get; set; }
        public Command ClickedCommandBack { get; set; }
        public Command SubmitCommand { get; set; }

        public string ParamForEnd { get; set; }  //Need to use this to run the end question regardless
        public string MyTitle
        {
            get
            {
                return _MyTitle;
            }
            set
            {
                if (_MyTitle != value)
                {
                    _MyTitle = value;
                    OnPropertyChanged("MyTitle");
                }
            }
        }

        public List<ClinicalCaseModel> SubsectionList
        {
            get { return _subsectionList; }
            set
            {
                _subsectionList = value;
                OnPropertyChanged("SubsectionList");
            }
        }

        //Stuff for buttons

        public bool IsButtonEnabled
        {
            get { return isbuttonenabled; }
            set
            {
                // Each of these setters notifies only on a real change.
                if (isbuttonenabled != value)
                {
                    isbuttonenabled = value;
                    OnPropertyChanged("IsButtonEnabled");
                }
            }
        }
        public bool ShowViewCell1
        {
            get { return showviewcell1; }
            set
            {
                if (showviewcell1 != value)
                {
                    showviewcell1 = value;
                    OnPropertyChanged("ShowViewCell1");
                }
            }
        }
        public bool ShowViewCell2
        {
            get { return showviewcell2; }
            set
            {
                if (showviewcell2 != value)
                {
                    showviewcell2 = value;
                    OnPropertyChanged("ShowViewCell2");
                }
            }
        }
        public bool ShowViewCell3
        {
            get { return showviewcell3; }
            set
            {
                if (showviewcell3 != value)
                {
                    showviewcell3 = value;
                    OnPropertyChanged("ShowViewCell3");
                }
            }
        }
        public bool ShowViewCell4
        {
            get { return showviewcell4; }
            set
            {
                if (showviewcell4 != value)
                {
                    showviewcell4 = value;
                    OnPropertyChanged("ShowViewCell4");
                }
            }
        }
        int _ItemPosition;
        public int ItemPosition
        {
            get
            {
                return _ItemPosition;
            }
            set
            {
                // No equality or range check here; ClickedEvent and ClickedBackEvent are what keep
                // the value between 0 and 9.
                _ItemPosition = value;
                OnPropertyChanged("ItemPosition");
            }
        }
        public ClinicalCasesScenarioViewModel()
        {
            IsButtonEnabled = false;
            ClickedCommand = new Command(ClickedEvent);
            ClickedCommandBack = new Command(ClickedBackEvent);
            SubmitCommand = new Command(SubmitEvent);


        }
        /// <summary>
        /// Async void: the title is set at once while the questions arrive later, so SubsectionList
        /// is null until the download finishes. A failed download or parse is reported in an alert
        /// and leaves the buttons disabled.
        /// </summary>
        public async void LoadClinicalCaseOne()
        {
            try
            {
                string json = await ReadFully("clinicalcase1.json");
                SubsectionList = JsonConvert.DeserializeObject<List<ClinicalCaseModel>>(json);
                IsButtonEnabled = true;
            }
            catch (Exception ex)
            {
                // A failed download leaves SubsectionList as it was, so the buttons stay disabled
                // after a first-load failure.
                UserDialogs.Instance.Alert(ex.Message, "Error", "Ok");
            }
        }
        /// <summary>
        /// Same flow as LoadClinicalCaseOne, reading the second case's blob.
        /// </summary>
        public async void LoadClinicalCaseTwo()
        {
            try
            {
                string json = await ReadFully("clinicalcase2.json");
                SubsectionList = JsonConvert.DeserializeObject<List<ClinicalCaseModel>>(json);
                IsButtonEnabled = true;
            }
            catch (Exception ex)
            {
                UserDialogs.Instance.Alert(ex.Message, "Error", "Ok");
            }
        }
        /// <summary>
        /// Same flow again, for the third case's blob.
        /// </summary>
        public async void LoadClinicalCaseThree()
        {
            try
            {
                string json = await ReadFully("clinicalcase3.json");
                SubsectionList = JsonConvert.DeserializeObject<List<ClinicalCaseModel>>(json);
                IsButtonEnabled = true;
            }
            catch (Exception ex)
            {
                UserDialogs.Instance.Alert(ex.Message, "Error", "Ok");
            }
        }
        //Stuff for Azure

        public async Task<string> ReadFully(string blobName)
        {
            // Create the blob client from the blob URI
            CloudClass cloudClass = new CloudClass();

            // new Uri throws UriFormatException if GetBlobSasUri returns anything but an absolute
            // URI; the caller's catch turns that into an alert.
            var blobClient = new BlobClient(new Uri(cloudClass.GetBlobSasUri(blobName)));

            // Reads the whole blob into one string. Disposing the reader and the stream releases
            // the download.
            using (var stream = await blobClient.OpenReadAsync())
            {
                using (StreamReader reader = new StreamReader(stream))
                {
                    return reader.ReadToEnd();
                }
            }

        }

        /// <summary>
        /// Backing field for MyTitle.
        /// </summary>
        string _MyTitle;
        /// <summary>
        /// Write-only, filled by Shell from the "name" query value. The value is unescaped before
        /// it is compared. Any string other than the three case names loads nothing and leaves the
        /// title, ParamForEnd and the buttons unchanged.
        /// </summary>
        public string Param
        {
            set
            {
                
                    // The three checks are separate ifs, but the names differ, so at most one
                    // matches. The load starts before the title is set, and the title appears at
                    // once while the download continues.
                    if (Uri.UnescapeDataString(value) == "clinicalcaseone")
                    {
                        LoadClinicalCaseOne();
                        // Stores the raw value, not the unescaped one, for the finished popup.
                        ParamForEnd = value;
                        MyTitle = "Case No. 1: Chest Pain";
                    }
                    if (Uri.UnescapeDataString(value) == "clinicalcasetwo")
                    {
                        LoadClinicalCaseTwo();
                        ParamForEnd = value;
                        MyTitle = "Case No. 2: Tremor Presentation";
                    }
                    if (Uri.UnescapeDataString(value) == "clinicalcasethree")
                    {
                        LoadClinicalCaseThree();
                        ParamForEnd = value;
                        MyTitle = "Case No. 3: Facial Droop";
                    }
               

            }
        }
        //Events Below

        public void SubmitEvent()
        {
            // Needs SubsectionList to be loaded and ItemPosition to be a valid index.
            var question = SubsectionList[ItemPosition]; //Get the specific item you working with
            // Four groups follow, one for each answer slot, 1 to 4. A group runs only if that
            // slot's text equals CorrectAnswer, and within it the first checked option from A to D
            // wins. Green appears only when the checked letter matches the slot. Example:
            // CorrectAnswer equals Answer3 and B is checked, so the third group shows cell 2 in
            // red; with C checked it shows cell 3 in green. With nothing checked, the flags and
            // colour stay unchanged. If several slots equal CorrectAnswer, the last group to match
            // wins.
            if(question.IsCheckedA == true && question.Answer1 == question.CorrectAnswer) //logic to check for if a is checked for the first question
            {
                ShowViewCell1 = true;
                ShowViewCell2 = false;
                ShowViewCell3 = false;
                ShowViewCell4 = false;
                question.myColor = Color.Green;
            }
            else if (question.IsCheckedB == true && question.Answer1 == question.CorrectAnswer) //For B
            {
                ShowViewCell1 = false;
                ShowViewCell2 = true;
                ShowViewCell3 = false;
                ShowViewCell4 = false;
                question.myColor = Color.Red;
            }
            else if (question.IsCheckedC == true && question.Answer1 == question.CorrectAnswer) //For C
            {
                ShowViewCell1 = false;
                ShowViewCell2 = false;
                ShowViewCell3 = true;
                ShowViewCell4 = false;
                question.myColor = Color.Red;
            }
            else if (question.IsCheckedD == true && question.Answer1 == question.CorrectAnswer) //For D
            {
                ShowViewCell1 = false;
                ShowViewCell2 = false;
                ShowViewCell3 = false;
                ShowViewCell4 = true;
                question.myColor = Color.Red;
            }
            // Slot 2 group: only option B gives green.
            if(question.IsCheckedA == true && question.Answer2 == question.CorrectAnswer) //Checking for A being true for Answer 2
            {
                ShowViewCell1 = true;
                ShowViewCell2 = false;
                ShowViewCell3 = false;
                ShowViewCell4 = false;
                question.myColor = Color.Red;
            }
            else if (question.IsCheckedB == true && question.Answer2 == question.CorrectAnswer) //For B
            {
                ShowViewCell1 = false;
                ShowViewCell2 = true;
                ShowViewCell3 = false;
                ShowViewCell4 = false;
                question.myColor = Color.Green;
            }
            else if (question.IsCheckedC == true && question.Answer2 == question.CorrectAnswer) //For C
            {
                ShowViewCell1 = false;
                ShowViewCell2 = false;
                ShowViewCell3 = true;
                ShowViewCell4 = false;
                question.myColor = Color.Red;
            }
            else if (question.IsCheckedD == true && question.Answer2 == question.CorrectAnswer) //For D
            {
                ShowViewCell1 = false;
                ShowViewCell2 = false;
                ShowViewCell3 = false;
                ShowViewCell4 = true;
                question.myColor = Color.Red;
            }
            // Slot 3 group: only option C gives green.
            if (question.IsCheckedA == true && question.Answer3 == question.CorrectAnswer) //Checking for A being true for Answer 3
            {
                ShowViewCell1 = true;
                ShowViewCell2 = false;
                ShowViewCell3 = false;
                ShowViewCell4 = false;
                question.myColor = Color.Red;
            }
            else if (question.IsCheckedB == true && question.Answer3 == question.CorrectAnswer) //For B
            {
                ShowViewCell1 = false;
                ShowViewCell2 = true;
                ShowViewCell3 = false;
                ShowViewCell4 = false;
                question.myColor = Color.Red;
            }
            else if (question.IsCheckedC == true && question.Answer3 == question.CorrectAnswer) //For C
            {
                ShowViewCell1 = false;
                ShowViewCell2 = false;
                ShowViewCell3 = true;
                ShowViewCell4 = false;
                question.myColor = Color.Green;
            }
            else if (question.IsCheckedD == true && question.Answer3 == question.CorrectAnswer) //For D
            {
                ShowViewCell1 = false;
                ShowViewCell2 = false;
                ShowViewCell3 = false;
                ShowViewCell4 = true;
                question.myColor = Color.Red;
            }
            // Slot 4 group: only option D gives green.
            if (question.IsCheckedA == true && question.Answer4 == question.CorrectAnswer) //Checking for A being true for Answer 4
            {
                ShowViewCell1 = true;
                ShowViewCell2 = false;
                ShowViewCell3 = false;
                ShowViewCell4 = false;
                question.myColor = Color.Red;
            }
            else if (question.IsCheckedB == true && question.Answer4 == question.CorrectAnswer) //For B
            {
                ShowViewCell1 = false;
                ShowViewCell2 = true;
                ShowViewCell3 = false;
                ShowViewCell4 = false;
                question.myColor = Color.Red;
            }
            else if (question.IsCheckedC == true && question.Answer4 == question.CorrectAnswer) //For C
            {
                ShowViewCell1 = false;
                ShowViewCell2 = false;
                ShowViewCell3 = true;
                ShowViewCell4 = false;
                question.myColor = Color.Red;
            }
            else if (question.IsCheckedD == true && question.Answer4 == question.CorrectAnswer) //For D
            {
                ShowViewCell1 = false;
                ShowViewCell2 = false;
                ShowViewCell3 = false;
                ShowViewCell4 = true;
                question.myColor = Color.Green;
            }
        }
        /// <summary>
        /// Hides all feedback before moving on. At position 9 it opens the popup instead of
        /// advancing, so the index never passes 9. For example, from 8 one click goes to 9, and the
        /// next click opens the popup while the position stays at 9.
        /// </summary>
        public async void ClickedEvent()
        {
            ShowViewCell1 = false;
            ShowViewCell2 = false;
            ShowViewCell3 = false;
            ShowViewCell4 = false;
            if (ItemPosition == 9)
            {
                // Passes the case name kept from Param, and the popup is pushed with animation.
                await PopupNavigation.Instance.PushAsync(new FinishedClinicalCasePopUp(ParamForEnd), true);

            }
            else
            {
                ItemPosition += 1;
            }
        }

        /// <summary>
        /// Hides the feedback and steps back, stopping at 0.
        /// </summary>
        public void ClickedBackEvent()
        {
            ShowViewCell1 = false;
            ShowViewCell2 = false;
            ShowViewCell3 = false;
            ShowViewCell4 = false;
            if (ItemPosition != 0)
            {
                ItemPosition -= 1;

            }
        }
    }

}

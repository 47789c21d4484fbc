using System;
using System.Linq;
using Flashy3.Helpers;
using Flashy3.Models;
using Flashy3.MyData;
using Xamarin.Forms;

namespace Flashy3.ViewModels
{
	/// <summary>
	/// Shell fills Param from the "name2" query value, a VideoName, and the video's URI is made
	/// from it when the page opens.
	/// </summary>
	[QueryProperty(nameof(Param), "name2")]
	public class VideoTutorialsDetailViewModel : BaseViewModel
	{

		public string Param
		{
			set
			{
				string name = Uri.UnescapeDataString(value);
				// The video may come from either list, so both are searched.
				VideosModel myVideo = VideoTutorialsObsCollectionClass.videoTutorialsList
					.Concat(VideoTutorialsObsCollectionClass.videoTutorialsPremiumList)
					.FirstOrDefault(m => m.VideoName == name);

				VideoName = myVideo.VideoName;
				CloudClass cloudObj = new CloudClass();
				VideoUrl = cloudObj.GetBlobSasUri(myVideo.VideoFile);
			}
		}

		private string _VideoName;
		public string VideoName
		{
			get => _VideoName;
			set
			{
				_VideoName = value;
				OnPropertyChanged(nameof(VideoName));
			}
		}

		private string _VideoUrl;
		public string VideoUrl
		{
			get => _VideoUrl;
			set
			{
				_VideoUrl = value;
				OnPropertyChanged(nameof(VideoUrl));
			}
		}

	}
}

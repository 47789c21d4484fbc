/*
 * Holds the state of an image editor page opened through Shell with two query values. "name" is a
 * blob name, unescaped and passed through CloudClass.GetBlobSasUri into imageSource. "name2" is a
 * title, unescaped and stored in flashTitle. The other properties notify binding when set.
 * flashTitle, flashId, IsAIRunning and imageSource skip the event when the value is unchanged.
 */
using Flashy3.Helpers;
using Plugin.Toast;
using Syncfusion.SfImageEditor.XForms;
using System;
using System.IO;
using System.Windows.Input;
using Xamarin.Essentials;
using Xamarin.Forms;

namespace Flashy3.ViewModels
{
	[QueryProperty(nameof(Param), "name")]
	[QueryProperty(nameof(Param2), "name2")]
	public class PopUpImageEditorViewModel : BaseViewModel
	{
		private byte[] myOverallBytes;

		public string Param
		{
			set
			{
				string stringValue = Uri.UnescapeDataString(value);
				CloudClass cloudObj = new CloudClass();
				// The string converts implicitly to an ImageSource, which treats an absolute URL
				// as a URI image and any other text as a file name.
				imageSource = cloudObj.GetBlobSasUri(stringValue);
			}
		}

		public string Param2
		{
			set
			{
				string stringValue = Uri.UnescapeDataString(value);
				flashTitle = stringValue;
			}
		}

		public ICommand SaveCommand { get; private set; }
		public ICommand ShareCommand { get; private set; }

		private int _ItemPosition;
		public int ItemPosition
		{
			get => _ItemPosition;
			set
			{
				_ItemPosition = value;
				OnPropertyChanged(nameof(ItemPosition));
			}
		}

		private byte[] _flashImage;

		public byte[] flashImage
		{
			get => _flashImage;
			set
			{
				_flashImage = value;
				OnPropertyChanged(nameof(flashImage));
			}
		}

		private string _flashTitle;

		public string flashTitle
		{
			get => _flashTitle;
			set
			{
				// Equal titles return early, so receiving the same name2 value twice raises
				// PropertyChanged only once.
				if (_flashTitle == value)
					return;
				_flashTitle = value;
				OnPropertyChanged(nameof(flashTitle));
			}
		}

		private string _flashId;
		public string flashId
		{
			get => _flashId;
			set
			{
				if (_flashId == value)
					return;
				_flashId = value;
				OnPropertyChanged(nameof(flashId));
			}
		}


		private bool _IsAIRunning;
		public bool IsAIRunning
		{
			get => _IsAIRunning;
			set
			{
				if (_IsAIRunning == value)
					return;

				_IsAIRunning = value;
				OnPropertyChanged(nameof(IsAIRunning));
			}
		}

		private ImageSource _imageSource;

		public ImageSource imageSource
		{
			get => _imageSource;
			set
			{
				// This == compares references, so a new source built from the same URL still
				// counts as a change.
				if (_imageSource == value)
					return;
				_imageSource = value;
				OnPropertyChanged(nameof(imageSource));
			}
		}

		public PopUpImageEditorViewModel()
		{
			SaveCommand = new Command<Stream>(SaveEvent);
		}

		private async void SaveEvent(Stream param)
        {
			
		}

	}
}

namespace Flashy3.ViewModels
{
	/// <summary>
	/// The free video list behaves exactly as the premium one: selecting a video opens it when an
	/// internet connection is present.
	/// </summary>
	class VideoTutorialsViewModel : PremiumVideoTutorialsListViewModel
	{
	}
}

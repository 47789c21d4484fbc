/*
 * Setting Selected to a subsection navigates to the notes detail page with its Id as the "name"
 * query. It then resets Selected to null and notifies, so the bound list reads no selection back.
 */
using Flashy3.Models;
using Flashy3.Views;

using Xamarin.Forms;


namespace Flashy3.ViewModels
{
    public class NotesPageViewModel : BaseViewModel
    {

		public Command TappedCommand { get; private set; }

		SubsectionModel selected;


		public NotesPageViewModel()
        {

		}


		public SubsectionModel Selected {
			get => selected;
			set
            {
				if (value == null)
					return;

				selected = value;

				Shell.Current.GoToAsync("notesdetailpage?name=" + selected.Id, true);
				selected = null;
				OnPropertyChanged(nameof(Selected));

			}

		}
    }
}

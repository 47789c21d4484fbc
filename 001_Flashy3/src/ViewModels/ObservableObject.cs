/*
 * Base for bindable objects; CallerMemberName supplies the calling property's name when none is
 * passed.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

using System.ComponentModel;



namespace Flashy3.ViewModels
{
	public class ObservableObject : INotifyPropertyChanged
	{

		protected void OnPropertyChanged([CallerMemberName] string propertyName = "")
		{

			// Copying the handler first means a subscriber that leaves between the null test and
			// the call cannot cause a null invoke.
			PropertyChangedEventHandler handler = PropertyChanged;
			if (handler != null)
			{
				handler(this, new PropertyChangedEventArgs(propertyName));
			}

		}

		public event PropertyChangedEventHandler PropertyChanged;

		protected bool SetProperty<T>(
				ref T backingStore, T value,
				[CallerMemberName]string propertyName = "",
				Action onChanged = null)
		{
			// Equal values return false with no callback and no event; otherwise onChanged runs
			// before PropertyChanged is raised.
			if (EqualityComparer<T>.Default.Equals(backingStore, value))
				return false;

			backingStore = value;
			onChanged?.Invoke();
			OnPropertyChanged(propertyName);
			return true;

		}

	}
}

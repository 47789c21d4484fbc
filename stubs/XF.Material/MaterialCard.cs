// Stands in for XF.Material's MaterialCard: a Frame drawn as a Material card.
using Xamarin.Forms;

namespace XF.Material.Forms.UI
{
    /// <summary>A Frame with a shadow elevation and a flag for whether it reacts to taps; it holds both.</summary>
    public class MaterialCard : Frame
    {
        public static readonly BindableProperty ElevationProperty = BindableProperty.Create(nameof(Elevation), typeof(int), typeof(MaterialCard), 1);

        public static readonly BindableProperty IsClickableProperty = BindableProperty.Create(nameof(IsClickable), typeof(bool), typeof(MaterialCard), false);

        /// <summary>How high the card's shadow lifts it.</summary>
        public int Elevation
        {
            get => (int)GetValue(ElevationProperty);
            set => SetValue(ElevationProperty, value);
        }

        /// <summary>Whether the card reacts to taps.</summary>
        public bool IsClickable
        {
            get => (bool)GetValue(IsClickableProperty);
            set => SetValue(IsClickableProperty, value);
        }
    }
}

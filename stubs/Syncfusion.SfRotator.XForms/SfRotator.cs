// Stands in for Syncfusion's SfRotator: shows one item of a list at a time, with dots for the others.
using System.Collections;
using Xamarin.Forms;

namespace Syncfusion.SfRotator.XForms
{
    /// <summary>Where the rotator draws its dots.</summary>
    public enum DotsPlacement
    {
        OutSide
    }

    /// <summary>Shows the item at SelectedIndex of ItemsSource through ItemTemplate (the device draws it).</summary>
    public class SfRotator : View
    {
        public static readonly BindableProperty ItemsSourceProperty = BindableProperty.Create(nameof(ItemsSource), typeof(IEnumerable), typeof(SfRotator));

        public static readonly BindableProperty SelectedIndexProperty = BindableProperty.Create(nameof(SelectedIndex), typeof(int), typeof(SfRotator), 0, BindingMode.TwoWay);

        public static readonly BindableProperty ItemTemplateProperty = BindableProperty.Create(nameof(ItemTemplate), typeof(DataTemplate), typeof(SfRotator));

        public static readonly BindableProperty DotPlacementProperty = BindableProperty.Create(nameof(DotPlacement), typeof(DotsPlacement), typeof(SfRotator), DotsPlacement.OutSide);

        /// <summary>The items rotated through.</summary>
        public IEnumerable ItemsSource
        {
            get => (IEnumerable)GetValue(ItemsSourceProperty);
            set => SetValue(ItemsSourceProperty, value);
        }

        /// <summary>The index of the item shown.</summary>
        public int SelectedIndex
        {
            get => (int)GetValue(SelectedIndexProperty);
            set => SetValue(SelectedIndexProperty, value);
        }

        /// <summary>The view each item is shown through.</summary>
        public DataTemplate ItemTemplate
        {
            get => (DataTemplate)GetValue(ItemTemplateProperty);
            set => SetValue(ItemTemplateProperty, value);
        }

        /// <summary>Where the dots are drawn.</summary>
        public DotsPlacement DotPlacement
        {
            get => (DotsPlacement)GetValue(DotPlacementProperty);
            set => SetValue(DotPlacementProperty, value);
        }
    }
}

// Stands in for Rg.Plugins.Popup's ScaleAnimation: how a popup scales and moves in and out.
using Rg.Plugins.Popup.Enums;
using Xamarin.Forms;

namespace Rg.Plugins.Popup.Animations
{
    /// <summary>The popup's show and hide animation: durations, easings and sides. The stand-in only holds them.</summary>
    public class ScaleAnimation : BindableObject
    {
        public static readonly BindableProperty DurationInProperty = BindableProperty.Create(nameof(DurationIn), typeof(uint), typeof(ScaleAnimation), 200u);

        public static readonly BindableProperty DurationOutProperty = BindableProperty.Create(nameof(DurationOut), typeof(uint), typeof(ScaleAnimation), 200u);

        public static readonly BindableProperty EasingInProperty = BindableProperty.Create(nameof(EasingIn), typeof(Easing), typeof(ScaleAnimation), Easing.Linear);

        public static readonly BindableProperty EasingOutProperty = BindableProperty.Create(nameof(EasingOut), typeof(Easing), typeof(ScaleAnimation), Easing.Linear);

        public static readonly BindableProperty HasBackgroundAnimationProperty = BindableProperty.Create(nameof(HasBackgroundAnimation), typeof(bool), typeof(ScaleAnimation), true);

        public static readonly BindableProperty PositionInProperty = BindableProperty.Create(nameof(PositionIn), typeof(MoveAnimationOptions), typeof(ScaleAnimation), MoveAnimationOptions.Left);

        public static readonly BindableProperty PositionOutProperty = BindableProperty.Create(nameof(PositionOut), typeof(MoveAnimationOptions), typeof(ScaleAnimation), MoveAnimationOptions.Left);

        /// <summary>Milliseconds the popup takes to appear.</summary>
        public uint DurationIn
        {
            get => (uint)GetValue(DurationInProperty);
            set => SetValue(DurationInProperty, value);
        }

        /// <summary>Milliseconds the popup takes to disappear.</summary>
        public uint DurationOut
        {
            get => (uint)GetValue(DurationOutProperty);
            set => SetValue(DurationOutProperty, value);
        }

        /// <summary>The easing of the appearing.</summary>
        public Easing EasingIn
        {
            get => (Easing)GetValue(EasingInProperty);
            set => SetValue(EasingInProperty, value);
        }

        /// <summary>The easing of the disappearing.</summary>
        public Easing EasingOut
        {
            get => (Easing)GetValue(EasingOutProperty);
            set => SetValue(EasingOutProperty, value);
        }

        /// <summary>Whether the dimmed background fades with the popup.</summary>
        public bool HasBackgroundAnimation
        {
            get => (bool)GetValue(HasBackgroundAnimationProperty);
            set => SetValue(HasBackgroundAnimationProperty, value);
        }

        /// <summary>The side the popup comes in from.</summary>
        public MoveAnimationOptions PositionIn
        {
            get => (MoveAnimationOptions)GetValue(PositionInProperty);
            set => SetValue(PositionInProperty, value);
        }

        /// <summary>The side the popup leaves to.</summary>
        public MoveAnimationOptions PositionOut
        {
            get => (MoveAnimationOptions)GetValue(PositionOutProperty);
            set => SetValue(PositionOutProperty, value);
        }
    }
}

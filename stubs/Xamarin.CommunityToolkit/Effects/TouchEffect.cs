// Stands in for Xamarin.CommunityToolkit's TouchEffect: the touch animation settings styles attach to views.
using Xamarin.Forms;

namespace Xamarin.CommunityToolkit.Effects
{
    /// <summary>
    /// Attached properties that say how a view scales and how long it animates when pressed,
    /// hovered or released. The stand-in draws nothing, so the view only holds them.
    /// </summary>
    public static class TouchEffect
    {
        public static readonly BindableProperty NormalScaleProperty = BindableProperty.CreateAttached("NormalScale", typeof(double), typeof(TouchEffect), 1d);

        public static readonly BindableProperty PressedScaleProperty = BindableProperty.CreateAttached("PressedScale", typeof(double), typeof(TouchEffect), 1d);

        public static readonly BindableProperty HoveredScaleProperty = BindableProperty.CreateAttached("HoveredScale", typeof(double), typeof(TouchEffect), 1d);

        public static readonly BindableProperty NormalAnimationDurationProperty = BindableProperty.CreateAttached("NormalAnimationDuration", typeof(int), typeof(TouchEffect), 0);

        public static readonly BindableProperty PressedAnimationDurationProperty = BindableProperty.CreateAttached("PressedAnimationDuration", typeof(int), typeof(TouchEffect), 0);

        public static readonly BindableProperty HoveredAnimationDurationProperty = BindableProperty.CreateAttached("HoveredAnimationDuration", typeof(int), typeof(TouchEffect), 0);

        public static readonly BindableProperty NativeAnimationProperty = BindableProperty.CreateAttached("NativeAnimation", typeof(bool), typeof(TouchEffect), false);
    }
}

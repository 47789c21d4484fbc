using System;
using Xamarin.Forms;

namespace Flashy3.Helpers
{
    /// <summary>
    /// Holds one view and lets a pinch enlarge it about the point between the fingers. The content
    /// never gets smaller than the container and never slides away from its edges.
    /// </summary>
    public class PinchToZoomContainer : ContentView
    {
        double scale = 1;
        double scaleAtStart = 1;
        double offsetX;
        double offsetY;

        public PinchToZoomContainer()
        {
            var pinch = new PinchGestureRecognizer();
            pinch.PinchUpdated += OnPinchUpdated;
            GestureRecognizers.Add(pinch);
        }

        /// <summary>
        /// Started remembers the scale; Running scales and moves the content so the point under the
        /// fingers stays where it is; Completed keeps the reached offset for the next pinch.
        /// </summary>
        void OnPinchUpdated(object sender, PinchGestureUpdatedEventArgs e)
        {
            if (e.Status == GestureStatus.Started)
            {
                scaleAtStart = Content.Scale;
                // Scale from the top-left corner, so the translation alone places the pinch point.
                Content.AnchorX = 0;
                Content.AnchorY = 0;
            }
            else if (e.Status == GestureStatus.Running)
            {
                scale = Math.Max(1, scale + (e.Scale - 1) * scaleAtStart);

                Content.TranslationX = Shift(e.ScaleOrigin.X * Width - Content.X, offsetX, Content.Width);
                Content.TranslationY = Shift(e.ScaleOrigin.Y * Height - Content.Y, offsetY, Content.Height);
                Content.Scale = scale;
            }
            else if (e.Status == GestureStatus.Completed)
            {
                offsetX = Content.TranslationX;
                offsetY = Content.TranslationY;
            }
        }

        /// <summary>
        /// The translation along one axis that keeps the content point under the pinch still:
        /// that point sits at (pinch - offset) / scaleAtStart in the unscaled content, and moves by
        /// that much times the change in scale. Kept within the content's overhang.
        /// </summary>
        double Shift(double pinch, double offset, double size)
        {
            double point = (pinch - offset) / scaleAtStart;
            double target = offset - point * (scale - scaleAtStart);
            return Math.Min(0, Math.Max(-size * (scale - 1), target));
        }
    }
}

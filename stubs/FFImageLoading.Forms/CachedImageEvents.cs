// Stands in for FFImageLoading.Forms' CachedImageEvents: the arguments of CachedImage's events.
using System;

namespace FFImageLoading.Forms
{
    /// <summary>Holds the event argument types of CachedImage.</summary>
    public static class CachedImageEvents
    {
        /// <summary>Why an image failed to load.</summary>
        public class ErrorEventArgs : EventArgs
        {
            public ErrorEventArgs(Exception exception)
            {
                Exception = exception;
            }

            /// <summary>The failure.</summary>
            public Exception Exception { get; }
        }
    }
}

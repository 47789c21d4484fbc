// Stands in for Xamarin.Plugin.Toast's NotificationManager: builds and shows system notifications.
using System.Threading.Tasks;
using Android.StandIn;

namespace Plugin.Toast
{
    /// <summary>Hands out builders of notifications.</summary>
    public class NotificationManager
    {
        /// <summary>The device's notification manager.</summary>
        public static NotificationManager Instance { get; } = new NotificationManager();

        /// <summary>Starts a new notification.</summary>
        public NotificationBuilder GetBuilder() => new NotificationBuilder();
    }

    /// <summary>Collects a notification's title and text.</summary>
    public class NotificationBuilder
    {
        string title;
        string description;

        /// <summary>Sets the notification's text.</summary>
        public NotificationBuilder AddDescription(string text)
        {
            description = text;
            return this;
        }

        /// <summary>Sets the notification's title.</summary>
        public NotificationBuilder AddTitle(string text)
        {
            title = text;
            return this;
        }

        /// <summary>Makes the notification.</summary>
        public Notification Build() => new Notification(title, description);
    }

    /// <summary>A notification ready to show.</summary>
    public class Notification
    {
        readonly string title;
        readonly string description;

        internal Notification(string title, string description)
        {
            this.title = title;
            this.description = description;
        }

        /// <summary>Shows the notification on the device.</summary>
        public Task ShowAsync()
        {
            Screen.Show($"[notification] {title}: {description}");
            return Task.CompletedTask;
        }
    }
}

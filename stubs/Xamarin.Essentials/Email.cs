// Stands in for Xamarin.Essentials.Email and EmailMessage: the device shows the email composed.
using System.Collections.Generic;
using System.Threading.Tasks;
using Android.StandIn;

namespace Xamarin.Essentials
{
    /// <summary>An email to compose.</summary>
    public class EmailMessage
    {
        /// <summary>The subject line.</summary>
        public string Subject { get; set; }

        /// <summary>The body text.</summary>
        public string Body { get; set; }

        /// <summary>The recipients.</summary>
        public List<string> To { get; set; }
    }

    /// <summary>Opens the device's mail app.</summary>
    public static class Email
    {
        /// <summary>Opens the mail app with the message; the device shows its recipients and subject.</summary>
        public static Task ComposeAsync(EmailMessage message)
        {
            Screen.Show("[email] " + string.Join(", ", message.To ?? new List<string>()) + ": " + message.Subject);
            return Task.CompletedTask;
        }
    }
}

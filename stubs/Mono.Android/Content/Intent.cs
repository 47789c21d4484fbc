// Stands in for Android.Content.Intent (Mono.Android): a request to start an activity, here a share.
using System.Collections.Generic;

namespace Android.Content
{
    /// <summary>An action with its type and extras; CreateChooser wraps one in a chooser with a title.</summary>
    public class Intent
    {
        /// <summary>The action that shares data with another app.</summary>
        public const string ActionSend = "android.intent.action.SEND";

        /// <summary>The extra that holds the text shared.</summary>
        public const string ExtraText = "android.intent.extra.TEXT";

        readonly Dictionary<string, object> extras = new Dictionary<string, object>();

        /// <summary>Makes an intent for an action.</summary>
        public Intent(string action)
        {
            Action = action;
        }

        /// <summary>The intent's action.</summary>
        public string Action { get; }

        /// <summary>The MIME type of the data.</summary>
        public string Type { get; private set; }

        /// <summary>For a chooser, the intent the user picks an app for.</summary>
        public Intent Chooser { get; private set; }

        /// <summary>For a chooser, its title.</summary>
        public string Title { get; private set; }

        /// <summary>Sets the MIME type of the data.</summary>
        public Intent SetType(string type)
        {
            Type = type;
            return this;
        }

        /// <summary>Adds an extra of text.</summary>
        public Intent PutExtra(string name, Java.Lang.ICharSequence value)
        {
            extras[name] = value?.ToString();
            return this;
        }

        /// <summary>Reads an extra back.</summary>
        public object GetExtra(string name)
        {
            return extras.TryGetValue(name, out var value) ? value : null;
        }

        /// <summary>Wraps an intent in a chooser that asks which app handles it.</summary>
        public static Intent CreateChooser(Intent target, string title)
        {
            return new Intent("android.intent.action.CHOOSER") { Chooser = target, Title = title };
        }
    }
}

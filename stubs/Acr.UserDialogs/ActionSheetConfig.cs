// Stands in for Acr.UserDialogs' ActionSheetConfig and ActionSheetOption: what an action sheet offers.
using System;
using System.Collections.Generic;

namespace Acr.UserDialogs
{
    /// <summary>An action sheet: its title, message, options and the cancel option.</summary>
    public class ActionSheetConfig
    {
        public string Title { get; set; }

        public string Message { get; set; }

        public IList<ActionSheetOption> Options { get; set; }

        public ActionSheetOption Cancel { get; set; }
    }

    /// <summary>One choice of an action sheet and what it runs (the stand-in draws no icon).</summary>
    public class ActionSheetOption
    {
        public ActionSheetOption(string text, Action action, string icon)
        {
            Text = text;
            Action = action;
        }

        public string Text { get; }

        public Action Action { get; }
    }
}

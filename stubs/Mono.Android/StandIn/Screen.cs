// Stand-in device: the phone's screen and its input, for a machine with no Android device.
// Everything the app shows is one line on standard output; dialogs wait for the input loop.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace Android.StandIn
{
    /// <summary>
    /// The stand-in device's screen: each thing shown is a tagged line on standard output, kept
    /// in Lines so a test can read it. Open dialogs wait here until Answer gives them a button.
    /// </summary>
    public static class Screen
    {
        static readonly List<string> lines = new List<string>();
        static readonly List<Dialog> dialogs = new List<Dialog>();

        /// <summary>Every line shown since the device started or was last cleared.</summary>
        public static IReadOnlyList<string> Lines
        {
            get { lock (lines) return lines.ToList(); }
        }

        /// <summary>Whether a dialog is waiting for its answer.</summary>
        public static bool DialogOpen
        {
            get { lock (dialogs) return dialogs.Count > 0; }
        }

        /// <summary>Shows one line (several, if it holds line breaks).</summary>
        public static void Show(string text)
        {
            lock (lines)
            {
                lines.AddRange(text.Split('\n'));
                Console.WriteLine(text);
            }
        }

        /// <summary>Shows a dialog's line and waits until the input answers it with one of its buttons (null for Back).</summary>
        public static Task<string> Ask(string text, params string[] buttons)
        {
            var dialog = new Dialog { Buttons = buttons.Where(b => b != null).ToArray() };
            lock (dialogs) dialogs.Add(dialog);
            Show(text);
            return dialog.Result.Task;
        }

        /// <summary>
        /// Answers the dialog on top with an input line: its button of that text, or Back (null)
        /// for an empty line or the end of input. Returns false when no dialog is open.
        /// </summary>
        public static bool Answer(string input)
        {
            Dialog dialog;
            lock (dialogs)
            {
                if (dialogs.Count == 0)
                    return false;
                dialog = dialogs[dialogs.Count - 1];
                var button = string.IsNullOrEmpty(input) ? null : dialog.Buttons.FirstOrDefault(b => b == input);
                if (button == null && !string.IsNullOrEmpty(input))
                    return true;
                dialogs.Remove(dialog);
                input = button;
            }
            dialog.Result.TrySetResult(input);
            return true;
        }

        /// <summary>Forgets the lines shown and closes any dialog, as when the device starts.</summary>
        public static void Clear()
        {
            lock (lines) lines.Clear();
            while (Answer(null)) { }
        }

        class Dialog
        {
            public string[] Buttons;
            public readonly TaskCompletionSource<string> Result = new TaskCompletionSource<string>(TaskCreationOptions.RunContinuationsAsynchronously);
        }
    }
}

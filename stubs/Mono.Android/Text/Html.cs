// Stands in for Android.Text.Html, FromHtmlOptions, ISpanned and Java.Lang.ICharSequence (Mono.Android):
// turns HTML into the plain text a share sheet sends.
using System.Net;
using System.Text.RegularExpressions;

namespace Java.Lang
{
    /// <summary>A sequence of characters; ToString gives its text.</summary>
    public interface ICharSequence
    {
    }
}

namespace Android.Text
{
    /// <summary>Text with (here, dropped) markup.</summary>
    public interface ISpanned : Java.Lang.ICharSequence
    {
    }

    /// <summary>How FromHtml separates blocks.</summary>
    public enum FromHtmlOptions
    {
        /// <summary>Blocks apart by a blank line, as before API 24.</summary>
        ModeLegacy = 0
    }

    /// <summary>Reads HTML into text.</summary>
    public static class Html
    {
        /// <summary>Turns HTML into text: br to a line break, blocks (paragraphs, list items) apart by a blank line, tags dropped, entities decoded.</summary>
        public static ISpanned FromHtml(string source, FromHtmlOptions flags)
        {
            var text = Regex.Replace(source ?? "", @"\s+", " ");
            text = Regex.Replace(text, @"<br\s*/?>", "\n", RegexOptions.IgnoreCase);
            text = Regex.Replace(text, @"</?(p|div|ul|ol|li|h[1-6]|blockquote)(\s[^>]*)?>", "\n\n", RegexOptions.IgnoreCase);
            text = WebUtility.HtmlDecode(Regex.Replace(text, "<[^>]*>", ""));
            return new Spanned(Regex.Replace(text, @"\n{3,}", "\n\n").Trim('\n'));
        }

        /// <summary>FromHtml as before API 24, the legacy mode.</summary>
        public static ISpanned FromHtml(string source)
        {
            return FromHtml(source, FromHtmlOptions.ModeLegacy);
        }

        class Spanned : ISpanned
        {
            readonly string text;
            public Spanned(string text) { this.text = text; }
            public override string ToString() => text;
        }
    }
}

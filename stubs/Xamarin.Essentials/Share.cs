// Stands in for Xamarin.Essentials.Share, ShareRequestBase, ShareFileRequest, FileBase and ShareFile:
// the device shows the share sheet's title and the file shared.
using System.Threading.Tasks;
using Android.StandIn;

namespace Xamarin.Essentials
{
    /// <summary>A file on the device.</summary>
    public abstract class FileBase
    {
        internal FileBase(string fullPath) => FullPath = fullPath;

        /// <summary>The file's full path.</summary>
        public string FullPath { get; }
    }

    /// <summary>A file to share.</summary>
    public class ShareFile : FileBase
    {
        /// <summary>The file at the full path.</summary>
        public ShareFile(string fullPath) : base(fullPath)
        {
        }
    }

    /// <summary>What every share request has: the share sheet's title.</summary>
    public abstract class ShareRequestBase
    {
        /// <summary>The share sheet's title.</summary>
        public string Title { get; set; }
    }

    /// <summary>A request to share one file.</summary>
    public class ShareFileRequest : ShareRequestBase
    {
        /// <summary>The file to share.</summary>
        public ShareFile File { get; set; }
    }

    /// <summary>Opens the device's share sheet.</summary>
    public static class Share
    {
        /// <summary>Shares the request's file; the device shows the sheet's title and the file.</summary>
        public static Task RequestAsync(ShareFileRequest request)
        {
            Screen.Show("[share] " + request.Title + ": " + request.File.FullPath);
            return Task.CompletedTask;
        }
    }
}

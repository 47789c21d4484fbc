namespace Flashy3.Models
{
    /// <summary>
    /// One video tutorial: its name, the blob name of its thumbnail and the blob name of the video.
    /// </summary>
    public class VideosModel
    {
        public string VideoName { get; set; }
        public string VideoThumbnail { get; set; }
        public string VideoFile { get; set; }
    }
}

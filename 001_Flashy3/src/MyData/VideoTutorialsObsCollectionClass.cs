using System.Collections.ObjectModel;
using Flashy3.Models;

namespace Flashy3.MyData
{
    /// <summary>
    /// The free and the premium video tutorials; thumbnails and videos are blob names in the cloud
    /// container, and the video page looks a video up by its VideoName in either list.
    /// </summary>
    public class VideoTutorialsObsCollectionClass
    {
        public static ObservableCollection<VideosModel> videoTutorialsList = new ObservableCollection<VideosModel>
        {
            new VideosModel { VideoName = "Surface Anatomy of the Thorax", VideoThumbnail = "videosurfaceanatomy.jpg", VideoFile = "videosurfaceanatomy.mp4" },
            new VideosModel { VideoName = "The Intercostal Spaces", VideoThumbnail = "videointercostals.jpg", VideoFile = "videointercostals.mp4" },
            new VideosModel { VideoName = "The Pleura", VideoThumbnail = "videopleura.jpg", VideoFile = "videopleura.mp4" }
        };

        public static ObservableCollection<VideosModel> videoTutorialsPremiumList = new ObservableCollection<VideosModel>
        {
            new VideosModel { VideoName = "The Heart in Situ", VideoThumbnail = "videoheart.jpg", VideoFile = "videoheart.mp4" },
            new VideosModel { VideoName = "The Mediastinum", VideoThumbnail = "videomediastinum.jpg", VideoFile = "videomediastinum.mp4" },
            new VideosModel { VideoName = "The Diaphragm", VideoThumbnail = "videodiaphragm.jpg", VideoFile = "videodiaphragm.mp4" }
        };
    }
}

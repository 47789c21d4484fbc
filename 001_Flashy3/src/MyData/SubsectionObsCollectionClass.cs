/*
 * Holds the anatomical notes in one static collection, built when the class is first used and
 * shared by all readers. A change to any note, or to the list itself, shows wherever it is bound.
 * Descriptions are HTML fragments kept as string literals. ImageString values are blob names in
 * the cloud container rather than URIs.
 */
using System.Collections.ObjectModel;
using Flashy3.Models;

namespace Flashy3.MyData
{
    /// <summary>
    /// The anatomical notes, kept in memory: the notes list shows them and the note pages look
    /// them up by Id. Each ImageString names a diagram blob in the cloud container.
    /// </summary>
    public class SubsectionObsCollectionClass
    {
        /// <summary>
        /// The entries sit in Number order only because they are written that way; nothing checks
        /// Number for gaps or duplicates. The last entry sets its second subtitle and description
        /// to empty strings rather than null. A null check therefore does not treat that section as
        /// missing.
        /// </summary>
        public static ObservableCollection<SubsectionModel> subsectionList = new ObservableCollection<SubsectionModel>
        {
            new SubsectionModel
            {
                // The note pages look a note up by Id, so each Id must stay unique across the
                // list. Here every Id is "thorax" followed by a two-digit number that matches the
                // entry's Number.
                Id = "thorax01",
                Number = 1,
                Title = "The Thoracic Wall",
                Subtitle1 = "Ribs",
                Description1 = "<p>There are 12 pairs of ribs. Ribs 1 to 7 are <b>true ribs</b>: their costal cartilages join the sternum. Ribs 8 to 10 are <b>false ribs</b>, joining the cartilage above, and ribs 11 and 12 are <b>floating ribs</b>.</p>",
                Subtitle2 = "Sternum",
                Description2 = "<p>The sternum has three parts: the manubrium, the body and the xiphoid process. The sternal angle, where the manubrium meets the body, lies level with the second costal cartilage and the T4/T5 intervertebral disc.</p>",
                ImageString = "thorax01.jpg"
            },
            new SubsectionModel
            {
                Id = "thorax02",
                Number = 2,
                Title = "Intercostal Spaces",
                Subtitle1 = "Intercostal muscles",
                Description1 = "<p>Each intercostal space holds three layers of muscle: the <b>external</b>, <b>internal</b> and <b>innermost</b> intercostals. They are supplied by the intercostal nerves, the anterior rami of T1 to T11.</p>",
                Subtitle2 = "Neurovascular bundle",
                Description2 = "<p>The intercostal vein, artery and nerve (VAN, from above down) run in the costal groove on the lower border of each rib, between the internal and innermost intercostals. A chest drain is therefore passed just above the upper border of a rib.</p>",
                ImageString = "thorax02.jpg"
            },
            new SubsectionModel
            {
                Id = "thorax03",
                Number = 3,
                Title = "The Pleura",
                Subtitle1 = "Parietal and visceral pleura",
                Description1 = "<p>The <b>parietal pleura</b> lines the thoracic wall, the diaphragm and the mediastinum; the <b>visceral pleura</b> covers the lung. Between them the pleural cavity holds a thin film of serous fluid.</p>",
                Subtitle2 = "Nerve supply",
                Description2 = "<p>The parietal pleura is sensitive to pain (intercostal and phrenic nerves), so pleurisy hurts; the visceral pleura has only an autonomic supply and feels no pain.</p>",
                ImageString = "thorax03.jpg"
            },
            new SubsectionModel
            {
                Id = "thorax04",
                Number = 4,
                Title = "The Diaphragm",
                Subtitle1 = "Openings and nerve supply",
                Description1 = "<p>The inferior vena cava passes through the diaphragm at T8, the oesophagus at T10 and the aorta, behind it, at T12. The diaphragm is supplied by the phrenic nerves (C3, C4, C5).</p>",
                Subtitle2 = "",
                Description2 = "",
                ImageString = "thorax04.jpg"
            }
        };
    }
}

/*
 * Keeps the reading list in one static, shared collection, built when the class is first used.
 */
using System.Collections.ObjectModel;
using Flashy3.Models;

namespace Flashy3.MyData
{
    /// <summary>
    /// The references and reading list shown on the References page; selecting one opens its Link.
    /// </summary>
    public class ReadingListObsCollection
    {
        /// <summary>
        /// Unlike the blob names in the other lists, Link already holds a full web address, so no
        /// SAS signing is involved. Topic repeats across entries, so it cannot serve as a unique
        /// key.
        /// </summary>
        public static ObservableCollection<ReadingListModel> readingList = new ObservableCollection<ReadingListModel>
        {
            new ReadingListModel { Topic = "Thorax", Name = "The Thorax", Author = "TeachMeAnatomy", Link = "https://teachmeanatomy.info/thorax/" },
            new ReadingListModel { Topic = "General anatomy", Name = "Anatomy of the Human Body (20th edition, 1918)", Author = "Henry Gray", Link = "https://www.bartleby.com/lit-hub/anatomy-of-the-human-body/" },
            new ReadingListModel { Topic = "General anatomy", Name = "Anatomy, Descriptive and Surgical (1858)", Author = "Henry Gray", Link = "https://archive.org/details/anatomydescripti1858gray" },
            new ReadingListModel { Topic = "Anatomy and physiology", Name = "Anatomy and Physiology", Author = "J. Gordon Betts et al. (OpenStax)", Link = "https://openstax.org/details/books/anatomy-and-physiology" }
        };
    }
}

using System;
using SQLite;

namespace Flashy3.Models
{
    /// <summary>
    /// One annotation of the Inking zone: its name, the annotated image and when it was saved.
    /// </summary>
    public class UserFlashyStructure
    {
        [PrimaryKey, AutoIncrement]
        public int FlashId { get; set; }
        public string FlashTitle { get; set; }
        public byte[] FlashImageBytes { get; set; }
        public DateTime FlashDateTime { get; set; }
    }
}

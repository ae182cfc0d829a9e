using System;
using System.Drawing;

namespace MFTExplorer
{
    /// <summary>
    /// One row of the file grid: one name of one record. The grid makes a column of each property,
    /// in the order they are declared here.
    /// </summary>
    public class FileInfoAbstract
    {
        public Image ImageIcon { get; set; }
        public string Name { get; set; }
        public string ParentPath { get; set; }
        public string FileRecordKey { get; set; }
        public uint EntryNumber { get; set; }
        public bool IsDeleted { get; set; }
        public bool IsDir { get; set; }
        public bool Copied { get; set; }
        public bool Timestomped { get; set; }
        public DateTime? SI_CreatedOn { get; set; }
        public DateTime? SI_ModifiedOn { get; set; }
        public DateTime? SI_RecordChanged { get; set; }
        public DateTime? SI_LastAccessed { get; set; }
        public DateTime? FN_CreatedOn { get; set; }
        public DateTime? FN_ModifiedOn { get; set; }
        public DateTime? FN_RecordChanged { get; set; }
        public DateTime? FN_LastAccessed { get; set; }
    }
}

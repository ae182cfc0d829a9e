// Stand-in for the MFT library: loads an NTFS master file table and finds folders' contents and paths.
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using MFT.Attributes;

namespace MFT
{
    public static class MftFile
    {
        public static Mft Load(string file) => new Mft(File.ReadAllBytes(file));
    }

    /// <summary>A record named in a folder: Key is the decimal "entry-sequence".</summary>
    public class DirectoryItem
    {
        public string FileName { get; set; }
        public bool IsDirectory { get; set; }
        public string Key { get; set; }
    }

    public class Mft
    {
        private const string RootKey = "00000005-00000005";
        private readonly Dictionary<string, List<DirectoryItem>> _contents = new Dictionary<string, List<DirectoryItem>>();

        internal Mft(byte[] bytes)
        {
            // A slot without the FILE signature is passed over.
            for (var offset = 0; offset + FileRecord.Size <= bytes.Length; offset += FileRecord.Size)
            {
                if (Encoding.ASCII.GetString(bytes, offset, 4) == "FILE")
                {
                    var record = new FileRecord(bytes, offset);
                    (record.IsDeleted() ? FreeFileRecords : FileRecords)[record.GetKey()] = record;
                }
            }

            foreach (var record in FileRecords.Values.Concat(FreeFileRecords.Values))
            {
                var names = record.Attributes.OfType<FileName>().Where(n => n.FileInfo.NameType != NameTypes.Dos && n.FileInfo.ParentKey != record.GetKey());
                foreach (var name in names.GroupBy(n => n.FileInfo.ParentKey).Select(g => g.First()))
                {
                    if (!_contents.TryGetValue(name.FileInfo.ParentKey, out var items))
                    {
                        _contents[name.FileInfo.ParentKey] = items = new List<DirectoryItem>();
                    }

                    items.Add(new DirectoryItem { FileName = name.FileInfo.FileName, IsDirectory = record.IsDirectory(), Key = $"{record.EntryNumber}-{record.KeySequence}" });
                }
            }
        }

        /// <summary>The records in use, by key.</summary>
        public Dictionary<string, FileRecord> FileRecords { get; } = new Dictionary<string, FileRecord>();

        /// <summary>The records whose in-use flag is clear, by key.</summary>
        public Dictionary<string, FileRecord> FreeFileRecords { get; } = new Dictionary<string, FileRecord>();

        public List<DirectoryItem> GetDirectoryContents(string key) =>
            _contents.TryGetValue(key, out var items) ? items.OrderBy(i => i.FileName, System.StringComparer.OrdinalIgnoreCase).ToList() : new List<DirectoryItem>();

        /// <summary>The folder's path from the root, such as ".\Docs\Sub"; null when a folder on the way is not in the table.</summary>
        public string GetFullParentPath(string key)
        {
            if (key == RootKey)
            {
                return ".";
            }

            var record = FileRecords.TryGetValue(key, out var live) ? live : FreeFileRecords.TryGetValue(key, out var free) ? free : null;
            var name = record?.Attributes.OfType<FileName>().Where(n => n.FileInfo.NameType != NameTypes.Dos).Select(n => n.FileInfo).FirstOrDefault();
            var parentPath = name == null ? null : GetFullParentPath(name.ParentKey);
            return parentPath == null ? null : $@"{parentPath}\{name.FileName}";
        }
    }
}

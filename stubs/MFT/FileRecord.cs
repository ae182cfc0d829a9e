// Stand-in for the MFT library: one 1024-byte FILE record, its header and its attributes.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using MFT.Attributes;
using Attribute = MFT.Attributes.Attribute;

namespace MFT
{
    public class FileRecord
    {
        internal const int Size = 1024;
        private const int SectorSize = 512;
        private readonly ushort _flags;

        internal FileRecord(byte[] mft, int offset)
        {
            var data = new byte[Size];
            Array.Copy(mft, offset, data, 0, Size);

            // The update sequence array holds the real last two bytes of each sector.
            var updateSequenceOffset = BitConverter.ToUInt16(data, 0x04);
            var updateSequenceCount = BitConverter.ToUInt16(data, 0x06);
            for (var i = 1; i < updateSequenceCount && i * SectorSize <= Size; i++)
            {
                data[i * SectorSize - 2] = data[updateSequenceOffset + 2 * i];
                data[i * SectorSize - 1] = data[updateSequenceOffset + 2 * i + 1];
            }

            EntryNumber = (uint)(offset / Size);
            SequenceNumber = BitConverter.ToUInt16(data, 0x10);
            HardLinkCount = BitConverter.ToUInt16(data, 0x12);
            _flags = BitConverter.ToUInt16(data, 0x16);
            BaseRecordEntryNumber = BitConverter.ToUInt64(data, 0x20) & 0xFFFFFFFFFFFF;

            for (int at = BitConverter.ToUInt16(data, 0x14); at + 8 <= Size;)
            {
                var length = BitConverter.ToInt32(data, at + 4);
                if (BitConverter.ToUInt32(data, at) == 0xFFFFFFFF || length <= 0 || at + length > Size)
                {
                    break;
                }

                Attributes.Add(Attribute.Read(data, at));
                at += length;
            }
        }

        /// <summary>The record's slot in the file: its offset / 1024.</summary>
        public uint EntryNumber { get; }
        internal ushort SequenceNumber { get; }
        internal ushort HardLinkCount { get; }
        internal ulong BaseRecordEntryNumber { get; }
        public List<Attribute> Attributes { get; } = new List<Attribute>();

        /// <summary>Freeing a record raises its sequence number, so a free record is known by the one before.</summary>
        internal int KeySequence => IsDeleted() ? SequenceNumber - 1 : SequenceNumber;

        public string GetKey() => $"{EntryNumber:X8}-{KeySequence:X8}";

        public bool IsDeleted() => (_flags & 0x1) == 0;

        public bool IsDirectory() => (_flags & 0x2) != 0;

        public List<Attribute> GetAlternateDataStreams() => Attributes.Where(a => a.AttributeType == AttributeType.Data && a.Name != "").ToList();

        public override string ToString()
        {
            var text = new StringBuilder();
            text.AppendLine($"Entry: {EntryNumber} Sequence: {SequenceNumber} Key: {GetKey()}");
            text.AppendLine($"In use: {!IsDeleted()} Directory: {IsDirectory()} Hard links: {HardLinkCount} Base record: {BaseRecordEntryNumber}");
            foreach (var attribute in Attributes)
            {
                text.AppendLine().Append(attribute);
            }

            return text.ToString();
        }
    }
}

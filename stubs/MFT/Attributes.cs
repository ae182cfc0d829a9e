// Stand-in for the MFT library: the attributes of a FILE record.
using System;
using System.Text;

namespace MFT.Attributes
{
    public enum AttributeType : uint
    {
        StandardInformation = 0x10,
        AttributeList = 0x20,
        FileName = 0x30,
        ObjectId = 0x40,
        SecurityDescriptor = 0x50,
        VolumeName = 0x60,
        VolumeInformation = 0x70,
        Data = 0x80,
        IndexRoot = 0x90,
        IndexAllocation = 0xA0,
        Bitmap = 0xB0,
        ReparsePoint = 0xC0,
        EaInformation = 0xD0,
        Ea = 0xE0,
        LoggedUtilityStream = 0x100
    }

    public enum NameTypes
    {
        Posix = 0,
        Windows = 1,
        Dos = 2,
        DosWindows = 3
    }

    public class Attribute
    {
        internal Attribute(byte[] data, int offset)
        {
            AttributeType = (AttributeType)BitConverter.ToUInt32(data, offset);
            IsResident = data[offset + 8] == 0;
            Name = Encoding.Unicode.GetString(data, offset + BitConverter.ToUInt16(data, offset + 10), data[offset + 9] * 2);
            AttributeId = BitConverter.ToUInt16(data, offset + 14);
            ContentSize = IsResident ? BitConverter.ToUInt32(data, offset + 16) : BitConverter.ToUInt64(data, offset + 48);
            ContentOffset = offset + BitConverter.ToUInt16(data, offset + 20);
        }

        public AttributeType AttributeType { get; }
        internal string Name { get; }
        internal bool IsResident { get; }
        internal int AttributeId { get; }
        internal ulong ContentSize { get; }
        internal int ContentOffset { get; }

        /// <summary>
        /// Only the standard information and file name attributes get their own classes here; the
        /// MFT library also parses other types, which this stub leaves as a plain Attribute.
        /// </summary>
        internal static Attribute Read(byte[] data, int offset)
        {
            switch ((AttributeType)BitConverter.ToUInt32(data, offset))
            {
                case AttributeType.StandardInformation: return new StandardInfo(data, offset);
                case AttributeType.FileName: return new FileName(data, offset);
                default: return new Attribute(data, offset);
            }
        }

        /// <summary>A FILETIME as UTC; none when it is zero or past what DateTime holds.</summary>
        internal static DateTimeOffset? ReadTime(byte[] data, int offset)
        {
            var fileTime = BitConverter.ToInt64(data, offset);
            return fileTime <= 0 || fileTime > DateTime.MaxValue.ToFileTimeUtc() ? (DateTimeOffset?)null : new DateTimeOffset(DateTime.FromFileTimeUtc(fileTime));
        }

        internal static string Times(DateTimeOffset? created, DateTimeOffset? modified, DateTimeOffset? recordModified, DateTimeOffset? accessed) =>
            $"  Created on: {created:yyyy-MM-dd HH:mm:ss.fffffff}\r\n  Content modified on: {modified:yyyy-MM-dd HH:mm:ss.fffffff}\r\n" +
            $"  Record modified on: {recordModified:yyyy-MM-dd HH:mm:ss.fffffff}\r\n  Last accessed on: {accessed:yyyy-MM-dd HH:mm:ss.fffffff}\r\n";

        public override string ToString() =>
            $"**** {AttributeType.ToString().ToUpperInvariant()} (0x{(uint)AttributeType:X}) ****\r\n  Attribute id: {AttributeId} Name: '{Name}' Resident: {IsResident} Content size: {ContentSize}\r\n";
    }

    public class StandardInfo : Attribute
    {
        internal StandardInfo(byte[] data, int offset) : base(data, offset)
        {
            CreatedOn = ReadTime(data, ContentOffset);
            ContentModifiedOn = ReadTime(data, ContentOffset + 8);
            RecordModifiedOn = ReadTime(data, ContentOffset + 16);
            LastAccessedOn = ReadTime(data, ContentOffset + 24);
        }

        public DateTimeOffset? CreatedOn { get; }
        public DateTimeOffset? ContentModifiedOn { get; }
        public DateTimeOffset? RecordModifiedOn { get; }
        public DateTimeOffset? LastAccessedOn { get; }

        public override string ToString() => base.ToString() + Times(CreatedOn, ContentModifiedOn, RecordModifiedOn, LastAccessedOn);
    }

    public class FileName : Attribute
    {
        internal FileName(byte[] data, int offset) : base(data, offset)
        {
            FileInfo = new FileInfo(data, ContentOffset);
        }

        public FileInfo FileInfo { get; }

        public override string ToString() => base.ToString() + FileInfo;
    }

    /// <summary>The content of a $FILE_NAME attribute.</summary>
    public class FileInfo
    {
        internal FileInfo(byte[] data, int offset)
        {
            var parent = BitConverter.ToUInt64(data, offset);
            ParentEntryNumber = parent & 0xFFFFFFFFFFFF;
            ParentSequenceNumber = (ushort)(parent >> 48);
            CreatedOn = Attribute.ReadTime(data, offset + 8);
            ContentModifiedOn = Attribute.ReadTime(data, offset + 16);
            RecordModifiedOn = Attribute.ReadTime(data, offset + 24);
            LastAccessedOn = Attribute.ReadTime(data, offset + 32);
            NameType = (NameTypes)data[offset + 65];
            FileName = Encoding.Unicode.GetString(data, offset + 66, data[offset + 64] * 2);
        }

        public string FileName { get; }
        public NameTypes NameType { get; }
        public ulong ParentEntryNumber { get; }
        public ushort ParentSequenceNumber { get; }
        public DateTimeOffset? CreatedOn { get; }
        public DateTimeOffset? ContentModifiedOn { get; }
        public DateTimeOffset? RecordModifiedOn { get; }
        public DateTimeOffset? LastAccessedOn { get; }
        internal string ParentKey => $"{ParentEntryNumber:X8}-{ParentSequenceNumber:X8}";

        public override string ToString() =>
            $"  File name: {FileName} Name type: {NameType} Parent: {ParentEntryNumber}-{ParentSequenceNumber}\r\n" +
            Attribute.Times(CreatedOn, ContentModifiedOn, RecordModifiedOn, LastAccessedOn);
    }
}

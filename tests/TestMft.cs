/*
 * Builds a 32 KB $MFT image in memory and writes it to a temp file whose path Write returns.
 * Record lays out each FILE header, packs the attributes built by Attribute, StandardInfo and
 * FileName after it, and ends the list. It applies the update sequence fixups last, since they
 * overwrite bytes the attributes may have filled, then copies the record to entry × 1024. Put
 * writes values through BitConverter.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;

namespace Tests
{
    /// <summary>Writes a small $MFT: 1024-byte FILE records with their update sequence fixups.</summary>
    internal static class TestMft
    {
        /// <summary>
        /// This name is 154 characters, or 308 bytes in UTF-16. In record 23 it starts at byte 218
        /// and so runs past byte 510, across the first sector end.
        /// </summary>
        public static readonly string LongName = new string('n', 150) + ".txt";
        private static readonly DateTime Y2010 = new DateTime(2010, 1, 1, 0, 0, 0, DateTimeKind.Utc);
        private static readonly DateTime Y2015 = new DateTime(2015, 1, 1, 0, 0, 0, DateTimeKind.Utc);
        private static readonly DateTime Y2019 = new DateTime(2019, 1, 1, 0, 0, 0, DateTimeKind.Utc);
        private static readonly DateTime Y2020 = new DateTime(2020, 1, 1, 0, 0, 0, DateTimeKind.Utc);

        /// <summary>
        /// . (5) holds Docs (16), the deleted Gone (21) and a file whose long name crosses a sector end (23).
        /// Docs holds readme.txt (17: a DOS name too, an ADS, timestomped), copied.bin (18) and Sub (19),
        /// Sub holds deep.txt (20), and Gone the deleted lost.txt (22).
        /// </summary>
        public static string Write()
        {
            // Room for 32 records, and the unused slots stay zero.
            var mft = new byte[32 * 1024];
            Record(mft, 5, 5, 3, StandardInfo(Y2020, Y2020), FileName(5, 5, ".", 3, Y2020));
            Record(mft, 16, 2, 3, StandardInfo(Y2020, Y2020), FileName(5, 5, "Docs", 1, Y2020));
            // Record 17 carries a DOS name (type 2) and a Win32 name (type 1), an unnamed and a
            // named data attribute, and standard information times older than its file name times.
            Record(mft, 17, 3, 1, StandardInfo(Y2010, Y2010), FileName(16, 2, "README.TXT", 2, Y2010), FileName(16, 2, "readme.txt", 1, Y2015), Attribute(0x80, "", new byte[3]), Attribute(0x80, "secret", new byte[3]));
            Record(mft, 18, 1, 1, StandardInfo(Y2020, Y2019), FileName(16, 2, "copied.bin", 1, Y2020));
            Record(mft, 19, 1, 3, StandardInfo(Y2020, Y2020), FileName(16, 2, "Sub", 1, Y2020));
            Record(mft, 20, 1, 1, StandardInfo(Y2020, Y2020), FileName(19, 1, "deep.txt", 1, Y2020));
            Record(mft, 21, 4, 2, StandardInfo(Y2020, Y2020), FileName(5, 5, "Gone", 1, Y2020));
            Record(mft, 22, 2, 0, StandardInfo(Y2020, Y2020), FileName(21, 3, "lost.txt", 1, Y2020));
            Record(mft, 23, 1, 1, StandardInfo(Y2020, Y2020), FileName(5, 5, LongName, 1, Y2020));
            var path = Path.GetTempFileName();
            File.WriteAllBytes(path, mft);
            return path;
        }

        private static void Record(byte[] mft, int entry, ushort sequence, ushort flags, params byte[][] attributes)
        {
            var record = new byte[1024];
            Encoding.ASCII.GetBytes("FILE").CopyTo(record, 0);
            // The update sequence array starts at 0x30 and has three entries: the number itself,
            // then one saved value per 512-byte sector.
            Put(record, 0x04, (ushort)0x30);
            Put(record, 0x06, (ushort)3);
            Put(record, 0x10, sequence);
            Put(record, 0x12, (ushort)1);
            // Attributes start at 0x38; the three-entry array ends at 0x36, and the start is
            // rounded up to 8.
            Put(record, 0x14, (ushort)0x38);
            Put(record, 0x16, flags);
            var at = 0x38;
            foreach (var attribute in attributes)
            {
                attribute.CopyTo(record, at);
                at += attribute.Length;
            }

            // An attribute type of 0xFFFFFFFF ends the list, and the used size counts 8 bytes from
            // that marker.
            Put(record, at, 0xFFFFFFFF);
            Put(record, 0x18, (uint)at + 8);
            Put(record, 0x1C, 1024u);

            // The last two bytes of each sector move to the update sequence array; the number takes their place.
            for (var sector = 1; sector <= 2; sector++)
            {
                // For sector 1, bytes 510 and 511 move to 0x32; for sector 2, bytes 1022 and 1023
                // move to 0x34.
                Array.Copy(record, sector * 512 - 2, record, 0x30 + 2 * sector, 2);
                Put(record, sector * 512 - 2, (ushort)0xABCD);
            }

            // The number at 0x30 matches the value left at each sector end, which a reader checks
            // before putting the saved bytes back.
            Put(record, 0x30, (ushort)0xABCD);
            record.CopyTo(mft, entry * 1024);
        }

        /// <summary>
        /// The content is the four timestamps followed by 16 zero bytes, 48 bytes in all.
        /// </summary>
        private static byte[] StandardInfo(DateTime created, DateTime modified) =>
            Attribute(0x10, "", Times(created, modified).Concat(new byte[16]).ToArray());

        /// <summary>
        /// The parent reference packs the entry number into the low 48 bits and the parent sequence
        /// number into the top 16, so (16, 2) points at Docs. Then come four times, 24 zero bytes,
        /// the name length in characters, the name type and the UTF-16 name.
        /// </summary>
        private static byte[] FileName(long parentEntry, ushort parentSequence, string name, byte nameType, DateTime created) =>
            Attribute(0x30, "", BitConverter.GetBytes(parentEntry | (long)parentSequence << 48)
                .Concat(Times(created, created)).Concat(new byte[24])
                .Concat(new[] { (byte)name.Length, nameType }).Concat(Encoding.Unicode.GetBytes(name)).ToArray());

        /// <summary>
        /// The creation time comes first, then the modification time three times, each as a UTC
        /// FILETIME.
        /// </summary>
        private static byte[] Times(DateTime created, DateTime modified) =>
            new[] { created, modified, modified, modified }.SelectMany(t => BitConverter.GetBytes(t.ToFileTimeUtc())).ToArray();

        private static byte[] Attribute(uint type, string name, byte[] content)
        {
            // The content starts after the 24-byte header and the UTF-16 name, rounded up to 8.
            // For example, a six-character name gives 24 + 12 = 36, which rounds to 40.
            var contentOffset = (24 + name.Length * 2 + 7) & ~7;
            // The total length is rounded up to 8 so the next attribute stays aligned. Byte 8 is
            // left at 0, which marks the attribute resident.
            var attribute = new byte[(contentOffset + content.Length + 7) & ~7];
            Put(attribute, 0, type);
            Put(attribute, 4, (uint)attribute.Length);
            attribute[9] = (byte)name.Length;
            Put(attribute, 10, (ushort)24);
            Put(attribute, 16, (uint)content.Length);
            Put(attribute, 20, (ushort)contentOffset);
            Encoding.Unicode.GetBytes(name).CopyTo(attribute, 24);
            content.CopyTo(attribute, contentOffset);
            return attribute;
        }

        private static void Put(byte[] bytes, int offset, ushort value) => BitConverter.GetBytes(value).CopyTo(bytes, offset);

        private static void Put(byte[] bytes, int offset, uint value) => BitConverter.GetBytes(value).CopyTo(bytes, offset);
    }
}

/*
 * Keeps a table of UTF-8 text in one byte array and returns each entry through a numbered,
 * parameterless getter, caching the string after its first use. The static constructor fills
 * EncodedData and then rewrites every byte in place with a position-dependent XOR, so by the time
 * any getter can run, the array holds plain UTF-8. Each getter checks its own slot in
 * CachedStrings and calls Decode only while that slot is null, passing the slot number, the
 * entry's byte offset and its byte length. The entries are packed back to back: every getter's
 * offset equals the previous getter's offset plus its length, starting at 0 and ending at 2842.
 */
using System.Runtime.InteropServices;
using System.Text;

namespace Resources
{
    /// <summary>
    /// LayoutKind.Auto and CharSet.Auto only affect how instances would be laid out or marshalled
    /// for interop. The class holds nothing but static members, so neither setting has any bearing
    /// on how strings are stored or produced.
    /// </summary>
    [StructLayout(LayoutKind.Auto, CharSet=CharSet.Auto)]
    internal class StringPool
    {
        // Fields
        internal static byte[] EncodedData;
        /// <summary>
        /// One slot per getter: 0xd7 is 215, matching GetString0 through GetString214, and getter N
        /// always uses slot N. A null slot means the entry has not been decoded yet. This
        /// initializer runs before the static constructor body, so the cache exists before any
        /// decoding is possible. The array is writable within the assembly, so a non-null value
        /// stored here by other code is returned unchanged.
        /// </summary>
        internal static string[] CachedStrings = new string[0xd7];

        // Methods
        private static string Decode(int index, int offset, int length)
        {
            // Reads the bytes as they are now. The unmasking loop has already run, because
            // touching any static member of this class triggers the static constructor first.
            string value = Encoding.UTF8.GetString(EncodedData, offset, length);
            // Storing before returning is what lets later calls skip decoding. No lock guards the
            // slot: two threads asking for the same uncached entry can both decode it, each
            // building a string from the same bytes, and either write may be the one left in the
            // slot.
            CachedStrings[index] = value;
            // On a racing first call, callers may receive different string instances with equal
            // contents, so comparisons by value agree while comparisons by reference may not.
            return value;
        }

        /// <summary>
        /// Slot 0 covers bytes 0 to 11 (offset 0, length 12). The ?? operator calls Decode only
        /// while the slot is null, so the first call pays for the UTF-8 conversion and every later
        /// call is just an array read.
        /// </summary>
        public static string GetString0()
        {
            return (CachedStrings[0] ?? Decode(0, 0, 12));
        }

        /// <summary>
        /// Starts at byte 12, exactly where entry 0 ends (0 + 12). No gaps separate entries, so the
        /// offset here is derived from the one before it.
        /// </summary>
        public static string GetString1()
        {
            return (CachedStrings[1] ?? Decode(1, 12, 15));
        }

        /// <summary>
        /// 0x1b is 27, which is 12 + 15, the end of entry 1. These getters mix hex and decimal
        /// literals for slots, offsets and lengths; only the numeric value matters.
        /// </summary>
        public static string GetString2()
        {
            return (CachedStrings[2] ?? Decode(2, 0x1b, 6));
        }

        /// <summary>
        /// 0x21 is 33, which is 27 + 6. Each getter hard-codes three numbers that must agree: its
        /// slot, equal to the number in its name, and the offset and length of its byte range.
        /// </summary>
        public static string GetString3()
        {
            return (CachedStrings[3] ?? Decode(3, 0x21, 12));
        }

        /// <summary>
        /// Eight bytes from 0x2d (45) to 0x35 (53), where the two-byte entry 5 begins.
        /// </summary>
        public static string GetString4()
        {
            return (CachedStrings[4] ?? Decode(4, 0x2d, 8));
        }

        /// <summary>
        /// A two-byte entry at 53. Two single-byte characters give a two-character string, while
        /// one two-byte UTF-8 character would give a string of length 1; the getter returns
        /// whatever the bytes form.
        /// </summary>
        public static string GetString5()
        {
            return (CachedStrings[5] ?? Decode(5, 0x35, 2));
        }

        public static string GetString6()
        {
            return (CachedStrings[6] ?? Decode(6, 0x37, 6));
        }

        public static string GetString7()
        {
            return (CachedStrings[7] ?? Decode(7, 0x3d, 10));
        }

        public static string GetString8()
        {
            return (CachedStrings[8] ?? Decode(8, 0x47, 9));
        }

        /// <summary>
        /// Offset written in decimal: 80 is 0x50, the end of entry 8 (0x47 + 9 = 0x50). The next
        /// offset, 0x5f, is 80 + 15.
        /// </summary>
        public static string GetString9()
        {
            return (CachedStrings[9] ?? Decode(9, 80, 15));
        }

        public static string GetString10()
        {
            return (CachedStrings[10] ?? Decode(10, 0x5f, 12));
        }

        /// <summary>
        /// Fifteen bytes from 0x6b (107) to 0x7a (122). The same value, 0x7a, reappears later as
        /// slot 122, but slot numbers and byte offsets are separate spaces and never interact.
        /// </summary>
        public static string GetString11()
        {
            return (CachedStrings[11] ?? Decode(11, 0x6b, 15));
        }

        public static string GetString12()
        {
            return (CachedStrings[12] ?? Decode(12, 0x7a, 15));
        }

        public static string GetString13()
        {
            return (CachedStrings[13] ?? Decode(13, 0x89, 6));
        }

        /// <summary>
        /// Fourteen bytes from 0x8f (143) to 0x9d (157). All 215 lengths lie between 1 and 39, so
        /// no entry is empty and a null slot can only mean "not yet decoded".
        /// </summary>
        public static string GetString14()
        {
            return (CachedStrings[14] ?? Decode(14, 0x8f, 14));
        }

        public static string GetString15()
        {
            return (CachedStrings[15] ?? Decode(15, 0x9d, 6));
        }

        /// <summary>
        /// Slot 0x10 (16) with length 0x10 as well. The two equal numbers are unrelated: the first
        /// picks the cache slot and the second the byte count.
        /// </summary>
        public static string GetString16()
        {
            return (CachedStrings[0x10] ?? Decode(0x10, 0xa3, 0x10));
        }

        public static string GetString17()
        {
            return (CachedStrings[0x11] ?? Decode(0x11, 0xb3, 6));
        }

        public static string GetString18()
        {
            return (CachedStrings[0x12] ?? Decode(0x12, 0xb9, 15));
        }

        /// <summary>
        /// Offset 200 is 0xc8, which is 0xb9 + 15, the end of entry 18.
        /// </summary>
        public static string GetString19()
        {
            return (CachedStrings[0x13] ?? Decode(0x13, 200, 11));
        }

        /// <summary>
        /// Three bytes from 0xd3 (211) to 0xd6 (214). The text is built from the already unmasked
        /// array, and only while this slot is still null.
        /// </summary>
        public static string GetString20()
        {
            return (CachedStrings[20] ?? Decode(20, 0xd3, 3));
        }

        public static string GetString21()
        {
            return (CachedStrings[0x15] ?? Decode(0x15, 0xd6, 12));
        }

        public static string GetString22()
        {
            // Twelve bytes from 0xe2 (226) to 0xee (238), immediately after entry 21's twelve
            // bytes.
            return (CachedStrings[0x16] ?? Decode(0x16, 0xe2, 12));
        }

        public static string GetString23()
        {
            return (CachedStrings[0x17] ?? Decode(0x17, 0xee, 13));
        }

        public static string GetString24()
        {
            return (CachedStrings[0x18] ?? Decode(0x18, 0xfb, 6));
        }

        public static string GetString25()
        {
            // 0x101 (257) is the first offset past byte 255, so the position part of the mask has
            // wrapped here: byte 257 was XORed with 1 and then 170 during unmasking. Decode sees
            // only the finished bytes and needs no knowledge of that.
            return (CachedStrings[0x19] ?? Decode(0x19, 0x101, 7));
        }

        public static string GetString26()
        {
            return (CachedStrings[0x1a] ?? Decode(0x1a, 0x108, 9));
        }

        public static string GetString27()
        {
            return (CachedStrings[0x1b] ?? Decode(0x1b, 0x111, 0x12));
        }

        public static string GetString28()
        {
            // Twenty bytes from 0x123 (291) to 0x137 (311).
            return (CachedStrings[0x1c] ?? Decode(0x1c, 0x123, 20));
        }

        public static string GetString29()
        {
            return (CachedStrings[0x1d] ?? Decode(0x1d, 0x137, 8));
        }

        public static string GetString30()
        {
            // 0x1b (27) bytes from 0x13f (319) to 0x15a (346), where the next entry, of the same
            // length, begins.
            return (CachedStrings[30] ?? Decode(30, 0x13f, 0x1b));
        }

        public static string GetString31()
        {
            return (CachedStrings[0x1f] ?? Decode(0x1f, 0x15a, 0x1b));
        }

        public static string GetString32()
        {
            // 0x12 (18) bytes from 0x175 (373) to 0x187 (391).
            return (CachedStrings[0x20] ?? Decode(0x20, 0x175, 0x12));
        }

        public static string GetString33()
        {
            return (CachedStrings[0x21] ?? Decode(0x21, 0x187, 0x13));
        }

        public static string GetString34()
        {
            // 410 decimal is 0x19a, which is 0x187 + 0x13, so this entry follows entry 33
            // directly.
            return (CachedStrings[0x22] ?? Decode(0x22, 410, 0x13));
        }

        public static string GetString35()
        {
            return (CachedStrings[0x23] ?? Decode(0x23, 0x1ad, 0x12));
        }

        public static string GetString36()
        {
            // Ten bytes from 0x1bf (447) to 0x1c9 (457).
            return (CachedStrings[0x24] ?? Decode(0x24, 0x1bf, 10));
        }

        public static string GetString37()
        {
            return (CachedStrings[0x25] ?? Decode(0x25, 0x1c9, 6));
        }

        public static string GetString38()
        {
            return (CachedStrings[0x26] ?? Decode(0x26, 0x1cf, 10));
        }

        public static string GetString39()
        {
            return (CachedStrings[0x27] ?? Decode(0x27, 0x1d9, 6));
        }

        public static string GetString40()
        {
            // Nine bytes from 0x1df (479) to 0x1e8 (488), where entry 41's twelve bytes begin.
            return (CachedStrings[40] ?? Decode(40, 0x1df, 9));
        }

        public static string GetString41()
        {
            return (CachedStrings[0x29] ?? Decode(0x29, 0x1e8, 12));
        }

        public static string GetString42()
        {
            // Offset 500 is 0x1e8 + 12. The 30 bytes run to 530, where entry 43 begins.
            return (CachedStrings[0x2a] ?? Decode(0x2a, 500, 30));
        }

        public static string GetString43()
        {
            return (CachedStrings[0x2b] ?? Decode(0x2b, 530, 0x16));
        }

        public static string GetString44()
        {
            // 0x1f (31) bytes from 0x228 (552) to 0x247 (583).
            return (CachedStrings[0x2c] ?? Decode(0x2c, 0x228, 0x1f));
        }

        public static string GetString45()
        {
            return (CachedStrings[0x2d] ?? Decode(0x2d, 0x247, 0x19));
        }

        public static string GetString46()
        {
            return (CachedStrings[0x2e] ?? Decode(0x2e, 0x260, 0x16));
        }

        public static string GetString47()
        {
            // 630 is 0x276, which is 0x260 + 0x16, the end of entry 46.
            return (CachedStrings[0x2f] ?? Decode(0x2f, 630, 6));
        }

        public static string GetString48()
        {
            // Twelve bytes from 0x27c (636) to 0x288 (648).
            return (CachedStrings[0x30] ?? Decode(0x30, 0x27c, 12));
        }

        public static string GetString49()
        {
            return (CachedStrings[0x31] ?? Decode(0x31, 0x288, 10));
        }

        public static string GetString50()
        {
            // A one-byte entry at 0x292 (658). One byte forms a valid UTF-8 string only if it is
            // below 0x80; otherwise GetString produces the replacement character.
            return (CachedStrings[50] ?? Decode(50, 0x292, 1));
        }

        public static string GetString51()
        {
            return (CachedStrings[0x33] ?? Decode(0x33, 0x293, 6));
        }

        public static string GetString52()
        {
            // Three bytes from 0x299 (665) to 0x29c (668).
            return (CachedStrings[0x34] ?? Decode(0x34, 0x299, 3));
        }

        public static string GetString53()
        {
            return (CachedStrings[0x35] ?? Decode(0x35, 0x29c, 6));
        }

        public static string GetString54()
        {
            return (CachedStrings[0x36] ?? Decode(0x36, 0x2a2, 10));
        }

        public static string GetString55()
        {
            return (CachedStrings[0x37] ?? Decode(0x37, 0x2ac, 6));
        }

        public static string GetString56()
        {
            // 690 is 0x2b2. The decimal offsets 714 and 720 in the next two getters keep the same
            // packing: 690 + 12 = 702 = 0x2be, and 702 + 12 = 714.
            return (CachedStrings[0x38] ?? Decode(0x38, 690, 12));
        }

        public static string GetString57()
        {
            return (CachedStrings[0x39] ?? Decode(0x39, 0x2be, 12));
        }

        public static string GetString58()
        {
            return (CachedStrings[0x3a] ?? Decode(0x3a, 714, 6));
        }

        public static string GetString59()
        {
            return (CachedStrings[0x3b] ?? Decode(0x3b, 720, 6));
        }

        public static string GetString60()
        {
            // Twelve bytes from 0x2d6 (726) to 0x2e2 (738). The entry after the next one starts at
            // 750, which is 0x2e2 + 12.
            return (CachedStrings[60] ?? Decode(60, 0x2d6, 12));
        }

        public static string GetString61()
        {
            return (CachedStrings[0x3d] ?? Decode(0x3d, 0x2e2, 12));
        }

        public static string GetString62()
        {
            return (CachedStrings[0x3e] ?? Decode(0x3e, 750, 0x12));
        }

        public static string GetString63()
        {
            return (CachedStrings[0x3f] ?? Decode(0x3f, 0x300, 11));
        }

        public static string GetString64()
        {
            // 0x18 (24) bytes from 0x30b (779) to 0x323 (803).
            return (CachedStrings[0x40] ?? Decode(0x40, 0x30b, 0x18));
        }

        public static string GetString65()
        {
            return (CachedStrings[0x41] ?? Decode(0x41, 0x323, 5));
        }

        public static string GetString66()
        {
            // Fifteen bytes from 0x328 (808) to 0x337 (823).
            return (CachedStrings[0x42] ?? Decode(0x42, 0x328, 15));
        }

        public static string GetString67()
        {
            return (CachedStrings[0x43] ?? Decode(0x43, 0x337, 0x18));
        }

        public static string GetString68()
        {
            // 0x25 (37) bytes from 0x34f (847) to 0x374 (884), one of the longer entries.
            return (CachedStrings[0x44] ?? Decode(0x44, 0x34f, 0x25));
        }

        public static string GetString69()
        {
            return (CachedStrings[0x45] ?? Decode(0x45, 0x374, 15));
        }

        public static string GetString70()
        {
            // 0x1b (27) bytes from 0x383 (899) to 0x39e (926).
            return (CachedStrings[70] ?? Decode(70, 0x383, 0x1b));
        }

        public static string GetString71()
        {
            return (CachedStrings[0x47] ?? Decode(0x47, 0x39e, 9));
        }

        public static string GetString72()
        {
            return (CachedStrings[0x48] ?? Decode(0x48, 0x3a7, 12));
        }

        public static string GetString73()
        {
            return (CachedStrings[0x49] ?? Decode(0x49, 0x3b3, 7));
        }

        public static string GetString74()
        {
            return (CachedStrings[0x4a] ?? Decode(0x4a, 0x3ba, 6));
        }

        public static string GetString75()
        {
            // 960 is 0x3c0, which is 0x3ba + 6. Its 14 bytes end at 974, which is 0x3ce.
            return (CachedStrings[0x4b] ?? Decode(0x4b, 960, 14));
        }

        public static string GetString76()
        {
            return (CachedStrings[0x4c] ?? Decode(0x4c, 0x3ce, 7));
        }

        public static string GetString77()
        {
            return (CachedStrings[0x4d] ?? Decode(0x4d, 0x3d5, 12));
        }

        public static string GetString78()
        {
            return (CachedStrings[0x4e] ?? Decode(0x4e, 0x3e1, 7));
        }

        public static string GetString79()
        {
            return (CachedStrings[0x4f] ?? Decode(0x4f, 0x3e8, 13));
        }

        public static string GetString80()
        {
            return (CachedStrings[80] ?? Decode(80, 0x3f5, 7));
        }

        public static string GetString81()
        {
            // Twelve bytes from 0x3fc (1020) to 0x408 (1032). The range crosses byte 1024, where
            // the position part of the mask restarts at 0; this makes no difference to Decode.
            return (CachedStrings[0x51] ?? Decode(0x51, 0x3fc, 12));
        }

        public static string GetString82()
        {
            return (CachedStrings[0x52] ?? Decode(0x52, 0x408, 9));
        }

        public static string GetString83()
        {
            return (CachedStrings[0x53] ?? Decode(0x53, 0x411, 6));
        }

        public static string GetString84()
        {
            return (CachedStrings[0x54] ?? Decode(0x54, 0x417, 9));
        }

        public static string GetString85()
        {
            return (CachedStrings[0x55] ?? Decode(0x55, 0x420, 9));
        }

        public static string GetString86()
        {
            return (CachedStrings[0x56] ?? Decode(0x56, 0x429, 6));
        }

        public static string GetString87()
        {
            // 0x16 (22) bytes from 0x42f (1071) to 0x445 (1093).
            return (CachedStrings[0x57] ?? Decode(0x57, 0x42f, 0x16));
        }

        public static string GetString88()
        {
            return (CachedStrings[0x58] ?? Decode(0x58, 0x445, 0x15));
        }

        public static string GetString89()
        {
            return (CachedStrings[0x59] ?? Decode(0x59, 0x45a, 7));
        }

        public static string GetString90()
        {
            return (CachedStrings[90] ?? Decode(90, 0x461, 7));
        }

        public static string GetString91()
        {
            // Fourteen bytes from 0x468 (1128) to 0x476 (1142).
            return (CachedStrings[0x5b] ?? Decode(0x5b, 0x468, 14));
        }

        public static string GetString92()
        {
            return (CachedStrings[0x5c] ?? Decode(0x5c, 0x476, 7));
        }

        public static string GetString93()
        {
            return (CachedStrings[0x5d] ?? Decode(0x5d, 0x47d, 15));
        }

        public static string GetString94()
        {
            return (CachedStrings[0x5e] ?? Decode(0x5e, 0x48c, 14));
        }

        public static string GetString95()
        {
            // Two bytes at 0x49a (1178). Slots 5, 95, 143 and 150 also read two-byte entries, each
            // at its own offset.
            return (CachedStrings[0x5f] ?? Decode(0x5f, 0x49a, 2));
        }

        public static string GetString96()
        {
            return (CachedStrings[0x60] ?? Decode(0x60, 0x49c, 7));
        }

        public static string GetString97()
        {
            return (CachedStrings[0x61] ?? Decode(0x61, 0x4a3, 12));
        }

        public static string GetString98()
        {
            return (CachedStrings[0x62] ?? Decode(0x62, 0x4af, 13));
        }

        public static string GetString99()
        {
            // 0x17 (23) bytes from 0x4bc (1212) to 0x4d3 (1235).
            return (CachedStrings[0x63] ?? Decode(0x63, 0x4bc, 0x17));
        }

        public static string GetString100()
        {
            return (CachedStrings[100] ?? Decode(100, 0x4d3, 7));
        }

        public static string GetString101()
        {
            return (CachedStrings[0x65] ?? Decode(0x65, 0x4da, 12));
        }

        public static string GetString102()
        {
            return (CachedStrings[0x66] ?? Decode(0x66, 0x4e6, 9));
        }

        public static string GetString103()
        {
            return (CachedStrings[0x67] ?? Decode(0x67, 0x4ef, 6));
        }

        public static string GetString104()
        {
            // Thirteen bytes from 0x4f5 (1269) to 0x502 (1282), where the four-byte entry 105
            // begins.
            return (CachedStrings[0x68] ?? Decode(0x68, 0x4f5, 13));
        }

        public static string GetString105()
        {
            return (CachedStrings[0x69] ?? Decode(0x69, 0x502, 4));
        }

        public static string GetString106()
        {
            return (CachedStrings[0x6a] ?? Decode(0x6a, 0x506, 6));
        }

        public static string GetString107()
        {
            return (CachedStrings[0x6b] ?? Decode(0x6b, 0x50c, 6));
        }

        public static string GetString108()
        {
            // Six bytes from 0x512 (1298) to 0x518 (1304).
            return (CachedStrings[0x6c] ?? Decode(0x6c, 0x512, 6));
        }

        public static string GetString109()
        {
            return (CachedStrings[0x6d] ?? Decode(0x6d, 0x518, 12));
        }

        public static string GetString110()
        {
            return (CachedStrings[110] ?? Decode(110, 0x524, 12));
        }

        public static string GetString111()
        {
            return (CachedStrings[0x6f] ?? Decode(0x6f, 0x530, 5));
        }

        public static string GetString112()
        {
            return (CachedStrings[0x70] ?? Decode(0x70, 0x535, 6));
        }

        public static string GetString113()
        {
            return (CachedStrings[0x71] ?? Decode(0x71, 0x53b, 6));
        }

        public static string GetString114()
        {
            return (CachedStrings[0x72] ?? Decode(0x72, 0x541, 15));
        }

        public static string GetString115()
        {
            // Twenty bytes from 0x550 (1360) to 0x564 (1380).
            return (CachedStrings[0x73] ?? Decode(0x73, 0x550, 20));
        }

        public static string GetString116()
        {
            return (CachedStrings[0x74] ?? Decode(0x74, 0x564, 8));
        }

        public static string GetString117()
        {
            return (CachedStrings[0x75] ?? Decode(0x75, 0x56c, 15));
        }

        public static string GetString118()
        {
            return (CachedStrings[0x76] ?? Decode(0x76, 0x57b, 12));
        }

        public static string GetString119()
        {
            return (CachedStrings[0x77] ?? Decode(0x77, 0x587, 12));
        }

        public static string GetString120()
        {
            // 0x16 (22) bytes from 0x593 (1427) to 0x5a9 (1449).
            return (CachedStrings[120] ?? Decode(120, 0x593, 0x16));
        }

        public static string GetString121()
        {
            return (CachedStrings[0x79] ?? Decode(0x79, 0x5a9, 0x18));
        }

        public static string GetString122()
        {
            return (CachedStrings[0x7a] ?? Decode(0x7a, 0x5c1, 12));
        }

        public static string GetString123()
        {
            return (CachedStrings[0x7b] ?? Decode(0x7b, 0x5cd, 6));
        }

        public static string GetString124()
        {
            // 0x11 (17) bytes from 0x5d3 (1491) to 0x5e4 (1508).
            return (CachedStrings[0x7c] ?? Decode(0x7c, 0x5d3, 0x11));
        }

        public static string GetString125()
        {
            return (CachedStrings[0x7d] ?? Decode(0x7d, 0x5e4, 12));
        }

        public static string GetString126()
        {
            // 0x24 (36) bytes from 0x5f0 (1520) to 0x614 (1556).
            return (CachedStrings[0x7e] ?? Decode(0x7e, 0x5f0, 0x24));
        }

        public static string GetString127()
        {
            return (CachedStrings[0x7f] ?? Decode(0x7f, 0x614, 12));
        }

        public static string GetString128()
        {
            // Four bytes from 0x620 (1568) to 0x624 (1572).
            return (CachedStrings[0x80] ?? Decode(0x80, 0x620, 4));
        }

        public static string GetString129()
        {
            return (CachedStrings[0x81] ?? Decode(0x81, 0x624, 8));
        }

        public static string GetString130()
        {
            // 0x17 (23) bytes from 0x62c (1580) to 0x643 (1603).
            return (CachedStrings[130] ?? Decode(130, 0x62c, 0x17));
        }

        public static string GetString131()
        {
            return (CachedStrings[0x83] ?? Decode(0x83, 0x643, 7));
        }

        public static string GetString132()
        {
            return (CachedStrings[0x84] ?? Decode(0x84, 0x64a, 15));
        }

        public static string GetString133()
        {
            // The second one-byte entry, at 0x659 (1625). Like slot 50, it gives a one-character
            // string if the byte is below 0x80.
            return (CachedStrings[0x85] ?? Decode(0x85, 0x659, 1));
        }

        public static string GetString134()
        {
            return (CachedStrings[0x86] ?? Decode(0x86, 0x65a, 7));
        }

        public static string GetString135()
        {
            return (CachedStrings[0x87] ?? Decode(0x87, 0x661, 12));
        }

        public static string GetString136()
        {
            // Seven bytes from 0x66d (1645) to 0x674 (1652).
            return (CachedStrings[0x88] ?? Decode(0x88, 0x66d, 7));
        }

        public static string GetString137()
        {
            return (CachedStrings[0x89] ?? Decode(0x89, 0x674, 15));
        }

        public static string GetString138()
        {
            return (CachedStrings[0x8a] ?? Decode(0x8a, 0x683, 7));
        }

        public static string GetString139()
        {
            return (CachedStrings[0x8b] ?? Decode(0x8b, 0x68a, 12));
        }

        public static string GetString140()
        {
            return (CachedStrings[140] ?? Decode(140, 0x696, 7));
        }

        public static string GetString141()
        {
            return (CachedStrings[0x8d] ?? Decode(0x8d, 0x69d, 9));
        }

        public static string GetString142()
        {
            return (CachedStrings[0x8e] ?? Decode(0x8e, 0x6a6, 12));
        }

        public static string GetString143()
        {
            return (CachedStrings[0x8f] ?? Decode(0x8f, 0x6b2, 2));
        }

        public static string GetString144()
        {
            // Seven bytes from 0x6b4 (1716) to 0x6bb (1723).
            return (CachedStrings[0x90] ?? Decode(0x90, 0x6b4, 7));
        }

        public static string GetString145()
        {
            return (CachedStrings[0x91] ?? Decode(0x91, 0x6bb, 9));
        }

        public static string GetString146()
        {
            return (CachedStrings[0x92] ?? Decode(0x92, 0x6c4, 7));
        }

        public static string GetString147()
        {
            return (CachedStrings[0x93] ?? Decode(0x93, 0x6cb, 7));
        }

        public static string GetString148()
        {
            // 0x1b (27) bytes from 0x6d2 (1746) to 0x6ed (1773).
            return (CachedStrings[0x94] ?? Decode(0x94, 0x6d2, 0x1b));
        }

        public static string GetString149()
        {
            return (CachedStrings[0x95] ?? Decode(0x95, 0x6ed, 14));
        }

        public static string GetString150()
        {
            return (CachedStrings[150] ?? Decode(150, 0x6fb, 2));
        }

        public static string GetString151()
        {
            return (CachedStrings[0x97] ?? Decode(0x97, 0x6fd, 7));
        }

        public static string GetString152()
        {
            // Nine bytes from 0x704 (1796) to 0x70d (1805).
            return (CachedStrings[0x98] ?? Decode(0x98, 0x704, 9));
        }

        public static string GetString153()
        {
            return (CachedStrings[0x99] ?? Decode(0x99, 0x70d, 7));
        }

        public static string GetString154()
        {
            return (CachedStrings[0x9a] ?? Decode(0x9a, 0x714, 11));
        }

        public static string GetString155()
        {
            return (CachedStrings[0x9b] ?? Decode(0x9b, 0x71f, 7));
        }

        public static string GetString156()
        {
            return (CachedStrings[0x9c] ?? Decode(0x9c, 0x726, 9));
        }

        public static string GetString157()
        {
            return (CachedStrings[0x9d] ?? Decode(0x9d, 0x72f, 7));
        }

        public static string GetString158()
        {
            return (CachedStrings[0x9e] ?? Decode(0x9e, 0x736, 7));
        }

        public static string GetString159()
        {
            return (CachedStrings[0x9f] ?? Decode(0x9f, 0x73d, 13));
        }

        public static string GetString160()
        {
            // Eight bytes from 0x74a (1866) to 0x752 (1874).
            return (CachedStrings[160] ?? Decode(160, 0x74a, 8));
        }

        public static string GetString161()
        {
            return (CachedStrings[0xa1] ?? Decode(0xa1, 0x752, 9));
        }

        public static string GetString162()
        {
            return (CachedStrings[0xa2] ?? Decode(0xa2, 0x75b, 15));
        }

        public static string GetString163()
        {
            return (CachedStrings[0xa3] ?? Decode(0xa3, 0x76a, 15));
        }

        public static string GetString164()
        {
            // 0x12 (18) bytes from 0x779 (1913) to 0x78b (1931), followed by two five-byte
            // entries.
            return (CachedStrings[0xa4] ?? Decode(0xa4, 0x779, 0x12));
        }

        public static string GetString165()
        {
            return (CachedStrings[0xa5] ?? Decode(0xa5, 0x78b, 5));
        }

        public static string GetString166()
        {
            return (CachedStrings[0xa6] ?? Decode(0xa6, 0x790, 5));
        }

        public static string GetString167()
        {
            return (CachedStrings[0xa7] ?? Decode(0xa7, 0x795, 14));
        }

        public static string GetString168()
        {
            // Nine bytes from 0x7a3 (1955) to 0x7ac (1964).
            return (CachedStrings[0xa8] ?? Decode(0xa8, 0x7a3, 9));
        }

        public static string GetString169()
        {
            return (CachedStrings[0xa9] ?? Decode(0xa9, 0x7ac, 0x17));
        }

        public static string GetString170()
        {
            return (CachedStrings[170] ?? Decode(170, 0x7c3, 7));
        }

        public static string GetString171()
        {
            return (CachedStrings[0xab] ?? Decode(0xab, 0x7ca, 0x10));
        }

        public static string GetString172()
        {
            // Eleven bytes from 0x7da (2010) to 0x7e5 (2021).
            return (CachedStrings[0xac] ?? Decode(0xac, 0x7da, 11));
        }

        public static string GetString173()
        {
            return (CachedStrings[0xad] ?? Decode(0xad, 0x7e5, 15));
        }

        public static string GetString174()
        {
            return (CachedStrings[0xae] ?? Decode(0xae, 0x7f4, 15));
        }

        public static string GetString175()
        {
            return (CachedStrings[0xaf] ?? Decode(0xaf, 0x803, 13));
        }

        public static string GetString176()
        {
            // 0x10 (16) bytes from 0x810 (2064) to 0x820 (2080).
            return (CachedStrings[0xb0] ?? Decode(0xb0, 0x810, 0x10));
        }

        public static string GetString177()
        {
            return (CachedStrings[0xb1] ?? Decode(0xb1, 0x820, 0x16));
        }

        public static string GetString178()
        {
            // 0x22 (34) bytes from 0x836 (2102) to 0x858 (2136).
            return (CachedStrings[0xb2] ?? Decode(0xb2, 0x836, 0x22));
        }

        public static string GetString179()
        {
            return (CachedStrings[0xb3] ?? Decode(0xb3, 0x858, 14));
        }

        public static string GetString180()
        {
            // 0x22 (34) bytes again, from 0x866 (2150) to 0x888 (2184).
            return (CachedStrings[180] ?? Decode(180, 0x866, 0x22));
        }

        public static string GetString181()
        {
            return (CachedStrings[0xb5] ?? Decode(0xb5, 0x888, 20));
        }

        public static string GetString182()
        {
            return (CachedStrings[0xb6] ?? Decode(0xb6, 0x89c, 0x1c));
        }

        public static string GetString183()
        {
            return (CachedStrings[0xb7] ?? Decode(0xb7, 0x8b8, 6));
        }

        public static string GetString184()
        {
            // Six bytes from 0x8be (2238) to 0x8c4 (2244).
            return (CachedStrings[0xb8] ?? Decode(0xb8, 0x8be, 6));
        }

        public static string GetString185()
        {
            return (CachedStrings[0xb9] ?? Decode(0xb9, 0x8c4, 0x12));
        }

        public static string GetString186()
        {
            return (CachedStrings[0xba] ?? Decode(0xba, 0x8d6, 0x16));
        }

        public static string GetString187()
        {
            return (CachedStrings[0xbb] ?? Decode(0xbb, 0x8ec, 0x1c));
        }

        public static string GetString188()
        {
            // Fifteen bytes from 0x908 (2312) to 0x917 (2327), where another fifteen-byte entry
            // begins.
            return (CachedStrings[0xbc] ?? Decode(0xbc, 0x908, 15));
        }

        public static string GetString189()
        {
            return (CachedStrings[0xbd] ?? Decode(0xbd, 0x917, 15));
        }

        public static string GetString190()
        {
            return (CachedStrings[190] ?? Decode(190, 0x926, 0x15));
        }

        public static string GetString191()
        {
            return (CachedStrings[0xbf] ?? Decode(0xbf, 0x93b, 30));
        }

        public static string GetString192()
        {
            // 0x22 (34) bytes from 0x959 (2393) to 0x97b (2427).
            return (CachedStrings[0xc0] ?? Decode(0xc0, 0x959, 0x22));
        }

        public static string GetString193()
        {
            return (CachedStrings[0xc1] ?? Decode(0xc1, 0x97b, 0x13));
        }

        public static string GetString194()
        {
            return (CachedStrings[0xc2] ?? Decode(0xc2, 0x98e, 0x11));
        }

        public static string GetString195()
        {
            return (CachedStrings[0xc3] ?? Decode(0xc3, 0x99f, 20));
        }

        public static string GetString196()
        {
            return (CachedStrings[0xc4] ?? Decode(0xc4, 0x9b3, 0x16));
        }

        public static string GetString197()
        {
            // The longest entry in the table: 0x27 (39) bytes from 0x9c9 (2505) to 0x9f0 (2544).
            return (CachedStrings[0xc5] ?? Decode(0xc5, 0x9c9, 0x27));
        }

        public static string GetString198()
        {
            return (CachedStrings[0xc6] ?? Decode(0xc6, 0x9f0, 0x13));
        }

        public static string GetString199()
        {
            return (CachedStrings[0xc7] ?? Decode(0xc7, 0xa03, 13));
        }

        public static string GetString200()
        {
            // 0x1c (28) bytes from 0xa10 (2576) to 0xa2c (2604).
            return (CachedStrings[200] ?? Decode(200, 0xa10, 0x1c));
        }

        public static string GetString201()
        {
            // Four bytes from 0xa2c (2604) to 0xa30 (2608), followed by another four-byte entry.
            return (CachedStrings[0xc9] ?? Decode(0xc9, 0xa2c, 4));
        }

        public static string GetString202()
        {
            return (CachedStrings[0xca] ?? Decode(0xca, 0xa30, 4));
        }

        public static string GetString203()
        {
            return (CachedStrings[0xcb] ?? Decode(0xcb, 0xa34, 11));
        }

        public static string GetString204()
        {
            // 0x18 (24) bytes from 0xa3f (2623) to 0xa57 (2647).
            return (CachedStrings[0xcc] ?? Decode(0xcc, 0xa3f, 0x18));
        }

        public static string GetString205()
        {
            return (CachedStrings[0xcd] ?? Decode(0xcd, 0xa57, 0x12));
        }

        public static string GetString206()
        {
            return (CachedStrings[0xce] ?? Decode(0xce, 0xa69, 0x10));
        }

        public static string GetString207()
        {
            return (CachedStrings[0xcf] ?? Decode(0xcf, 0xa79, 0x17));
        }

        public static string GetString208()
        {
            // 0x1b (27) bytes from 0xa90 (2704) to 0xaab (2731).
            return (CachedStrings[0xd0] ?? Decode(0xd0, 0xa90, 0x1b));
        }

        public static string GetString209()
        {
            return (CachedStrings[0xd1] ?? Decode(0xd1, 0xaab, 0x20));
        }

        public static string GetString210()
        {
            return (CachedStrings[0xd2] ?? Decode(0xd2, 0xacb, 0x1b));
        }

        public static string GetString211()
        {
            // 0x15 (21) bytes from 0xae6 (2790) to 0xafb (2811).
            return (CachedStrings[0xd3] ?? Decode(0xd3, 0xae6, 0x15));
        }

        public static string GetString212()
        {
            return (CachedStrings[0xd4] ?? Decode(0xd4, 0xafb, 9));
        }

        public static string GetString213()
        {
            return (CachedStrings[0xd5] ?? Decode(0xd5, 0xb04, 13));
        }

        /// <summary>
        /// Last entry: nine bytes from 0xb11 (2833), so the range used by the getters ends at 2842
        /// (0xb1a). No getter reads past that point.
        /// </summary>
        public static string GetString214()
        {
            return (CachedStrings[0xd6] ?? Decode(0xd6, 0xb11, 9));
        }

        /// <summary>
        /// Runs once, after the CachedStrings initializer and before the first access to any static
        /// member, so every getter sees unmasked bytes. If it throws, every later use of the class
        /// raises TypeInitializationException. Inside, the order matters: the array is first filled
        /// with its stored values, and only the loop below turns them into the UTF-8 that Decode
        /// expects.
        /// </summary>
        static StringPool()
        {
            // These values are masked and are not the final UTF-8 bytes. Changing an entry means
            // writing new bytes already masked for their positions, then updating the offset and
            // length in that getter and the offsets of every getter after it, because the entries
            // are packed.
            EncodedData = new byte[] {
                79, 33, 8, 65, 19, 18, 73, 54, 28, 69, 1, 39, 194, 208, 208, 67, 44, 60, 92, 2,
                8, 195, 150, 147, 214, 196, 196, 221, 215, 213, 209, 217, 187, 110, 53, 26, 107, 6, 1, 104,
                25, 61, 102, 32, 0, 243, 225, 253, 238, 217, 247, 225, 175, 208, 215, 120, 24, 51, 120, 44,
                43, 179, 224, 253, 131, 152, 198, 160, 141, 128, 130, 171, 141, 145, 141, 167, 148, 134, 137, 128,
                18, 124, 82, 28, 80, 101, 24, 68, 123, 22, 107, 79, 16, 86, 114, 28, 74, 66, 46, 66,
                103, 41, 90, 74, 38, 120, 118, 39, 90, 109, 45, 69, 83, 61, 83, 112, 56, 73, 91, 57,
                105, 101, 54, 71, 81, 51, 111, 99, 206, 147, 165, 204, 131, 183, 201, 177, 138, 196, 129, 143,
                195, 137, 190, 87, 91, 95, 81, 86, 124, 74, 72, 73, 93, 93, 111, 68, 70, 211, 140, 191,
                236, 179, 176, 123, 111, 107, 101, 98, 64, 118, 116, 117, 105, 105, 91, 97, 117, 108, 118, 253,
                166, 148, 250, 165, 170, 71, 121, 124, 115, 100, 52, 91, 15, 28, 72, 59, 1, 2, 13, 3,
                0, 22, 20, 21, 9, 9, 59, 3, 19, 23, 29, 87, 80, 81, 8, 24, 10, 7, 50, 30,
                14, 40, 18, 28, 38, 46, 174, 220, 254, 169, 193, 227, 164, 213, 199, 165, 253, 241, 38, 48,
                46, 47, 55, 55, 1, 60, 61, 51, 49, 63, 53, 180, 217, 193, 178, 227, 34, 237, 199, 219,
                195, 231, 233, 238, 234, 230, 227, 68, 2, 35, 67, 53, 60, 92, 44, 38, 88, 55, 44, 90,
                38, 0, 88, 30, 1, 81, 34, 50, 110, 48, 62, 110, 26, 60, 100, 34, 53, 101, 22, 6,
                98, 60, 50, 249, 176, 181, 251, 237, 255, 239, 236, 254, 230, 189, 243, 229, 247, 231, 228, 114,
                126, 116, 14, 97, 126, 8, 120, 94, 10, 76, 87, 7, 112, 96, 0, 94, 76, 30, 92, 72,
                22, 75, 89, 18, 78, 114, 23, 101, 105, 17, 124, 101, 45, 95, 123, 33, 97, 120, 42, 91,
                69, 39, 123, 119, 32, 79, 84, 32, 80, 68, 55, 101, 95, 58, 86, 125, 58, 110, 109, 55,
                105, 87, 50, 97, 145, 206, 175, 132, 198, 128, 173, 203, 157, 163, 198, 149, 157, 194, 163, 136,
                210, 148, 185, 69, 20, 17, 95, 73, 65, 93, 58, 217, 139, 152, 208, 142, 188, 237, 183, 137,
                232, 187, 183, 235, 138, 147, 229, 139, 153, 239, 185, 170, 254, 160, 174, 255, 161, 159, 250, 169,
                169, 246, 180, 160, 254, 163, 177, 119, 31, 31, 28, 6, 0, 48, 30, 8, 5, 132, 244, 210,
                142, 200, 211, 7, 15, 15, 12, 22, 16, 32, 29, 30, 6, 149, 207, 241, 144, 195, 207, 51,
                37, 57, 37, 5, 33, 40, 37, 35, 164, 252, 192, 167, 242, 252, 172, 248, 245, 191, 227, 239,
                183, 223, 213, 187, 217, 250, 182, 249, 252, 177, 194, 248, 67, 54, 10, 79, 59, 31, 74, 32,
                12, 69, 54, 38, 66, 28, 18, 64, 30, 2, 178, 81, 17, 8, 89, 28, 25, 86, 54, 40,
                83, 43, 4, 80, 55, 41, 109, 25, 3, 104, 43, 61, 136, 107, 47, 54, 110, 57, 23, 96,
                31, 62, 126, 52, 61, 120, 61, 51, 117, 9, 20, 120, 17, 16, 114, 53, 93, 2, 127, 93,
                6, 88, 113, 231, 4, 127, 74, 4, 108, 71, 12, 88, 71, 29, 80, 83, 24, 105, 81, 20,
                111, 81, 22, 100, 70, 17, 121, 91, 192, 45, 93, 121, 40, 66, 98, 43, 84, 68, 36, 122,
                112, 35, 124, 72, 63, 118, 64, 60, 66, 119, 176, 188, 176, 182, 188, 227, 48, 101, 107, 51,
                152, 152, 205, 161, 188, 202, 164, 171, 86, 70, 88, 85, 100, 72, 92, 122, 94, 66, 13, 85,
                95, 93, 89, 81, 6, 212, 129, 130, 90, 86, 86, 80, 102, 56, 124, 108, 118, 123, 78, 98,
                122, 92, 100, 121, 106, 102, 102, 96, 118, 46, 240, 174, 182, 249, 174, 174, 247, 155, 130, 244,
                158, 145, 118, 96, 30, 31, 7, 7, 49, 13, 25, 4, 14, 7, 135, 245, 249, 129, 236, 245,
                22, 26, 26, 28, 18, 73, 153, 225, 194, 150, 205, 211, 147, 231, 249, 146, 237, 251, 60, 44,
                54, 59, 14, 34, 58, 28, 46, 32, 43, 34, 162, 211, 234, 190, 227, 227, 184, 237, 239, 180,
                211, 192, 181, 205, 230, 178, 233, 247, 236, 196, 218, 196, 253, 218, 222, 203, 195, 192, 197, 70,
                50, 56, 66, 45, 42, 93, 10, 10, 87, 62, 47, 91, 39, 3, 85, 28, 33, 82, 40, 5,
                111, 54, 42, 196, 225, 235, 233, 225, 100, 31, 42, 104, 6, 14, 98, 14, 51, 126, 32, 26,
                123, 46, 28, 120, 34, 41, 117, 62, 46, 114, 27, 23, 12, 126, 88, 1, 64, 81, 11, 80,
                76, 10, 116, 120, 14, 72, 75, 3, 85, 111, 28, 71, 117, 26, 76, 71, 23, 73, 100, 20,
                106, 95, 197, 207, 251, 251, 248, 249, 43, 71, 124, 252, 248, 242, 240, 241, 246, 247, 32, 124,
                81, 50, 79, 109, 56, 112, 72, 57, 108, 88, 53, 97, 108, 50, 104, 87, 207, 147, 144, 204,
                158, 149, 201, 130, 154, 198, 175, 163, 192, 178, 148, 205, 148, 133, 223, 132, 144, 219, 132, 176,
                215, 163, 184, 214, 166, 177, 83, 71, 101, 126, 120, 75, 97, 119, 63, 228, 163, 182, 233, 156,
                164, 239, 170, 187, 253, 166, 182, 117, 127, 125, 121, 113, 35, 36, 246, 190, 189, 240, 165, 166,
                30, 14, 16, 29, 44, 0, 20, 50, 10, 6, 9, 6, 14, 19, 8, 4, 24, 30, 20, 72,
                70, 152, 198, 197, 151, 207, 208, 152, 221, 239, 145, 207, 236, 39, 41, 43, 43, 35, 126, 122,
                54, 38, 56, 53, 4, 40, 60, 26, 45, 50, 60, 45, 54, 51, 61, 63, 55, 63, 98, 104,
                177, 237, 236, 176, 22, 11, 77, 7, 19, 74, 22, 11, 197, 209, 207, 212, 214, 229, 203, 221,
                136, 93, 46, 62, 91, 18, 43, 85, 21, 53, 85, 62, 21, 82, 16, 35, 98, 44, 14, 108,
                1, 44, 105, 11, 7, 106, 26, 17, 110, 16, 11, 230, 245, 246, 250, 246, 220, 240, 228, 194,
                230, 250, 228, 253, 243, 219, 251, 246, 139, 159, 129, 134, 128, 9, 76, 106, 11, 65, 120, 4,
                105, 109, 13, 68, 79, 28, 88, 120, 26, 66, 113, 26, 79, 93, 156, 144, 148, 146, 152, 196,
                250, 167, 169, 171, 171, 163, 253, 252, 182, 166, 184, 181, 132, 168, 188, 154, 168, 186, 172, 176,
                177, 151, 176, 188, 176, 182, 188, 224, 228, 49, 123, 65, 206, 149, 163, 204, 158, 149, 201, 128,
                181, 202, 139, 185, 82, 66, 92, 81, 120, 84, 64, 102, 74, 86, 72, 81, 87, 123, 1, 1,
                90, 86, 86, 80, 102, 58, 59, 239, 174, 136, 229, 175, 154, 229, 150, 134, 227, 170, 147, 113,
                127, 99, 108, 91, 113, 103, 67, 105, 123, 103, 124, 116, 78, 79, 241, 162, 207, 140, 192, 226,
                134, 193, 210, 133, 204, 194, 133, 216, 213, 142, 249, 199, 159, 224, 198, 21, 31, 29, 25, 17,
                67, 71, 150, 209, 241, 158, 214, 237, 175, 230, 223, 160, 229, 215, 43, 63, 45, 54, 48, 3,
                41, 63, 117, 163, 250, 236, 189, 229, 209, 43, 57, 37, 38, 17, 63, 41, 9, 37, 53, 33,
                195, 196, 154, 153, 158, 159, 192, 204, 192, 198, 204, 152, 202, 198, 198, 192, 214, 131, 212, 216,
                220, 218, 208, 138, 84, 28, 36, 85, 8, 60, 81, 5, 48, 171, 185, 179, 104, 32, 3, 100,
                35, 54, 105, 20, 57, 98, 62, 35, 171, 161, 173, 169, 174, 174, 166, 172, 162, 163, 160, 160,
                172, 165, 164, 165, 218, 136, 135, 132, 140, 128, 174, 130, 154, 188, 140, 128, 159, 136, 145, 145,
                148, 142, 149, 156, 140, 150, 159, 168, 130, 183, 159, 134, 152, 168, 184, 144, 164, 172, 188, 161,
                43, 119, 79, 237, 226, 38, 113, 65, 164, 178, 176, 177, 181, 181, 135, 158, 187, 171, 142, 188,
                188, 180, 181, 55, 70, 75, 51, 97, 136, 206, 173, 129, 201, 149, 147, 197, 151, 148, 197, 134,
                173, 193, 133, 140, 223, 180, 143, 87, 75, 82, 89, 79, 91, 80, 101, 65, 114, 88, 67, 91,
                85, 78, 102, 109, 92, 110, 98, 106, 103, 109, 117, 108, 99, 117, 109, 102, 79, 107, 92, 118,
                105, 113, 67, 78, 102, 114, 98, 101, 68, 118, 122, 114, 15, 140, 211, 225, 136, 194, 206, 139,
                195, 202, 133, 238, 209, 130, 227, 223, 159, 224, 198, 63, 17, 13, 17, 60, 30, 26, 23, 31,
                27, 18, 26, 1, 28, 34, 45, 62, 171, 246, 255, 164, 223, 225, 165, 198, 252, 162, 223, 251,
                191, 199, 240, 191, 246, 254, 186, 192, 237, 181, 198, 214, 178, 236, 226, 177, 18, 6, 78, 53,
                4, 74, 35, 60, 69, 45, 16, 68, 30, 36, 65, 20, 58, 84, 4, 56, 91, 17, 48, 91,
                39, 7, 85, 54, 12, 82, 47, 11, 187, 187, 184, 185, 104, 47, 11, 173, 162, 106, 34, 25,
                222, 223, 97, 50, 63, 124, 48, 18, 118, 49, 34, 117, 60, 50, 119, 43, 35, 113, 2, 56,
                15, 112, 86, 133, 143, 141, 137, 129, 208, 209, 148, 132, 158, 147, 166, 138, 130, 164, 128, 182,
                152, 153, 143, 152, 134, 195, 156, 144, 148, 146, 152, 199, 249, 45, 120, 125, 43, 118, 127, 40,
                67, 76, 39, 102, 125, 171, 165, 167, 191, 183, 234, 237, 170, 186, 164, 169, 144, 188, 168, 142,
                175, 152, 178, 179, 89, 78, 92, 69, 79, 77, 73, 65, 16, 22, 197, 191, 164, 192, 191, 145,
                223, 186, 183, 222, 153, 132, 80, 92, 80, 86, 92, 3, 7, 210, 187, 134, 226, 181, 177, 225,
                185, 146, 120, 104, 122, 119, 66, 110, 126, 88, 104, 96, 124, 111, 42, 44, 114, 126, 126, 120,
                126, 33, 32, 244, 161, 177, 252, 171, 211, 131, 223, 244, 2, 14, 14, 8, 14, 82, 85, 13,
                7, 5, 1, 9, 75, 66, 159, 194, 230, 154, 231, 195, 151, 255, 202, 148, 254, 199, 157, 212,
                255, 163, 246, 240, 166, 248, 209, 170, 228, 248, 175, 253, 220, 51, 33, 61, 46, 25, 55, 33,
                1, 61, 51, 41, 38, 60, 61, 102, 103, 59, 53, 55, 207, 199, 153, 159, 74, 23, 39, 69,
                28, 26, 72, 22, 59, 203, 197, 199, 223, 215, 138, 143, 202, 218, 196, 201, 240, 220, 200, 238,
                194, 216, 196, 217, 235, 233, 237, 229, 188, 183, 104, 53, 8, 107, 62, 56, 110, 48, 25, 233,
                251, 249, 253, 245, 173, 175, 240, 252, 240, 246, 252, 162, 167, 227, 241, 237, 158, 169, 135, 145,
                177, 157, 133, 138, 138, 151, 130, 148, 146, 147, 139, 139, 165, 202, 16, 86, 107, 26, 123, 71,
                23, 104, 78, 183, 153, 133, 153, 165, 184, 164, 174, 160, 162, 170, 154, 164, 167, 180, 39, 123,
                115, 33, 82, 104, 51, 70, 122, 60, 89, 101, 57, 70, 108, 53, 76, 123, 63, 87, 93, 51,
                161, 130, 206, 134, 186, 203, 146, 166, 199, 147, 154, 16, 28, 22, 20, 21, 11, 1, 10, 9,
                14, 92, 83, 80, 80, 92, 114, 94, 78, 104, 70, 84, 126, 98, 103, 239, 161, 155, 232, 179,
                137, 230, 176, 187, 94, 95, 225, 178, 191, 252, 176, 146, 246, 177, 162, 245, 188, 178, 246, 185,
                188, 241, 130, 184, 143, 240, 214, 11, 27, 27, 24, 2, 12, 82, 20, 4, 30, 19, 38, 10,
                2, 36, 17, 23, 10, 26, 14, 11, 19, 31, 149, 234, 200, 87, 157, 226, 254, 107, 160, 254,
                211, 9, 35, 63, 47, 16, 37, 34, 50, 46, 43, 43, 12, 50, 61, 46, 184, 247, 246, 187,
                196, 254, 185, 204, 244, 178, 211, 239, 79, 48, 22, 221, 203, 194, 220, 193, 195, 215, 197, 210,
                136, 195, 197, 209, 176, 83, 5, 22, 90, 4, 10, 88, 5, 1, 86, 14, 54, 81, 0, 14,
                128, 109, 32, 35, 104, 25, 33, 100, 31, 33, 102, 20, 54, 97, 9, 43, 126, 35, 21, 113,
                40, 44, 150, 122, 27, 42, 117, 47, 23, 112, 46, 42, 14, 83, 102, 15, 70, 69, 10, 123,
                79, 10, 125, 67, 1, 124, 92, 1, 64, 95, 29, 69, 124, 26, 68, 69, 139, 138, 137, 136,
                187, 186, 144, 145, 130, 131, 165, 164, 189, 188, 198, 40, 94, 107, 37, 90, 120, 33, 101, 67,
                60, 115, 121, 63, 67, 96, 56, 101, 127, 53, 76, 123, 51, 88, 69, 50, 164, 155, 192, 142,
                168, 202, 163, 142, 97, 119, 103, 126, 100, 70, 74, 65, 105, 94, 76, 106, 74, 70, 80, 88,
                109, 72, 0, 76, 60, 209, 184, 178, 239, 165, 146, 238, 180, 186, 234, 155, 175, 234, 157, 163,
                227, 156, 186, 227, 149, 137, 253, 156, 187, 248, 158, 164, 251, 148, 156, 246, 190, 156, 253, 190,
                242, 140, 192, 226, 45, 59, 43, 50, 50, 53, 46, 62, 29, 87, 25, 30, 75, 6, 39, 2,
                76, 2, 118, 155, 238, 217, 153, 241, 255, 145, 255, 220, 172, 227, 226, 175, 216, 226, 165, 208,
                224, 166, 219, 255, 76, 161, 200, 194, 191, 245, 194, 191, 246, 245, 186, 203, 255, 186, 205, 243,
                179, 204, 234, 179, 37, 57, 77, 44, 11, 72, 46, 20, 68, 11, 10, 68, 54, 54, 66, 10,
                46, 95, 6, 50, 91, 15, 6, 90, 8, 6, 85, 33, 39, 81, 27, 33, 110, 53, 3, 108,
                62, 53, 105, 34, 62, 102, 5, 36, 96, 39, 51, 96, 38, 20, 125, 22, 20, 121, 60, 26,
                117, 62, 46, 208, 227, 227, 251, 241, 143, 152, 131, 181, 173, 220, 168, 205, 208, 211, 209, 217,
                186, 132, 140, 150, 166, 175, 157, 148, 142, 147, 157, 137, 151, 249, 21, 70, 68, 31, 73, 72,
                47, 78, 109, 47, 110, 120, 41, 113, 77, 38, 79, 75, 32, 103, 67, 34, 119, 101, 62, 113,
                127, 57, 65, 98, 61, 111, 74, 219, 48, 64, 116, 51, 153, 190, 192, 148, 147, 202, 169, 136,
                196, 139, 129, 199, 187, 152, 123, 100, 127, 120, 123, 124, 102, 111, 115, 111, 102, 123, 117, 114,
                100, 118, 103, 64, 122, 105, 109, 110, 103, 97, 83, 106, 103, 108, 116, 115, 103, 105, 119, 43,
                127, 99, 125, 125, 113, 104, 114, 127, 119, 116, 121, 127, 73, 112, 113, 122, 30, 25, 9, 7,
                29, 65, 9, 21, 7, 105, 132, 223, 251, 129, 200, 196, 147, 251, 241, 156, 241, 233, 155, 244,
                203, 150, 206, 240, 145, 205, 203, 93, 175, 252, 250, 160, 206, 198, 169, 194, 212, 56, 112, 60,
                160, 218, 229, 108, 80, 178, 196, 217, 183, 223, 213, 184, 221, 197, 181, 245, 204, 177, 250, 224,
                77, 17, 23, 163, 71, 40, 33, 72, 6, 46, 73, 33, 47, 66, 43, 51, 176, 92, 49, 0,
                91, 1, 61, 90, 8, 12, 84, 9, 59, 95, 55, 8, 111, 59, 25, 109, 52, 1, 104, 53,
                38, 101, 29, 32, 168, 227, 229, 241, 180, 227, 225, 227, 229, 175, 225, 177, 233, 162, 237, 189,
                237, 165, 233, 115, 124, 91, 13, 82, 84, 9, 94, 94, 11, 98, 115, 4, 122, 87, 1, 88,
                88, 29, 88, 78, 27, 67, 115, 184, 188, 169, 208, 217, 31, 119, 99, 16, 69, 124, 45, 65,
                72, 38, 86, 89, 235, 201, 38, 93, 108, 34, 78, 101, 50, 102, 101, 60, 69, 97, 58, 124,
                84, 217, 56, 126, 97, 62, 84, 92, 204, 160, 129, 205, 150, 175, 202, 176, 131, 203, 151, 142,
                193, 157, 155, 31, 48, 210, 164, 185, 214, 153, 189, 212, 178, 186, 212, 137, 155, 211, 140, 181,
                236, 150, 169, 225, 185, 160, 235, 183, 189, 57, 10, 11, 238, 168, 179, 236, 154, 146, 254, 146,
                183, 250, 179, 164, 247, 169, 132, 246, 140, 147, 243, 175, 223, 141, 254, 196, 135, 242, 206, 136,
                249, 221, 90, 107, 143, 251, 228, 141, 220, 250, 145, 249, 247, 155, 196, 208, 149, 201, 197, 151,
                224, 218, 157, 232, 232, 174, 211, 247, 116, 69, 170, 209, 232, 165, 201, 255, 163, 207, 244, 163,
                214, 220, 189, 247, 196, 186, 228, 222, 183, 226, 208, 42, 102, 42, 116, 100, 144, 208, 153, 212,
                142, 143, 140, 141, 217, 147, 221, 129, 151, 157, 223, 148, 199, 93, 52, 62, 91, 51, 43, 84,
                32, 59
            };
            // Visits every position exactly once, starting at 0. The mask depends on the index, so
            // inserting or removing a byte would shift the mask for every byte after it.
            for (int i = 0; i < EncodedData.Length; i++)
            {
                // XORs each byte with the low eight bits of its own index and with the constant
                // 170 (0xAA). The (byte) cast makes the position part repeat every 256 bytes: at i
                // = 300 it is 44, so that byte is XORed with 44 ^ 170 = 134. XOR is its own
                // inverse, so new text is prepared by applying this same transform to its UTF-8
                // bytes at their intended positions.
                EncodedData[i] = (byte)((EncodedData[i] ^ ((byte)i)) ^ 170);
            }
        }
    }
}

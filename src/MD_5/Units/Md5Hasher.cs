/*
 * Computes the MD5 digest of a string as 32 lowercase hex characters. MD5 gets padded
 * little-endian words from str2blks_MD5 and runs each 16-word block through four rounds of sixteen
 * steps. StepF, StepG, StepH and StepI all funnel into Md5Common, which relies on AddUnsigned and
 * RotateLeft for wrapping 32-bit arithmetic. ToHexString formats the four final state words. No
 * state is kept between calls.
 */
namespace MD_5.Units
{
    using Borland.Delphi;
    using Borland.Delphi.Units;
    using System.Runtime.CompilerServices;

    public sealed class Md5Hasher
    {
        /// <summary>
        /// Runs the Delphi System unit's class constructor first, so that unit is initialized
        /// before this one; the CLR runs each class constructor at most once.
        /// </summary>
        static Md5Hasher()
        {
            RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Delphi.Units.System).TypeHandle);
            EnsureMd5Initialized();
        }

        /// <summary>
        /// Writes num's four bytes from least to most significant, each as two hex digits with the
        /// high nibble first, so the result is always 8 characters: 0x12345678 gives "78563412".
        /// </summary>
        internal static string ToHexString(int num)
        {
            int byteIndex;
            string hex;
            string hexChars = "0123456789abcdef";
            hex = "";
            byteIndex = 0;
            do
            {
                hex = string.Concat(hex, hexChars[(num >> ((byteIndex * 0x8) + 4)) & 15].ToString(), hexChars[(num >> (byteIndex * 0x8)) & 15].ToString());
                byteIndex++;
            }
            while (byteIndex != 4);
            return hex;
        }

        /// <summary>
        /// Packs the characters four to a word, with the first character in the lowest byte, then
        /// appends the 0x80 marker and the bit length, filling a multiple of 16 words.
        /// </summary>
        internal static int[] str2blks_MD5(string str)
        {
            // A null string counts as empty, so only the marker and a zero length get written.
            int length = str?.Length ?? 0;
            // Leaves room for the text, the marker byte and the 8-byte length. Lengths 0 through
            // 55 need one 64-byte block, since ((55+8)>>6)+1 is 1, while length 56 needs two.
            int blockCount = ((length + 8) >> 6) + 1;
            int[] blocks = new int[blockCount << 4];
            int index;
            for (index = 0; index < length; index++)
            {
                // index >> 2 picks the word and (index % 4) << 3 picks the bit offset 0, 8, 16 or
                // 24; the new array starts zeroed, so OR is enough.
                blocks[index >> 2] |= str[index] << ((index % 4) << 3);
            }
            // After the loop, index equals length, so the marker goes right after the last
            // character; for four characters it lands in the low byte of word 1.
            blocks[index >> 2] |= 128 << ((index % 4) << 3);
            // The second-to-last word of the last block holds the length in bits, and the last
            // word stays zero.
            blocks[(blockCount << 4) - 2] = length << 3;
            return blocks;
        }

        /// <summary>
        /// Adds the two 16-bit halves separately, carrying the low half's overflow into the high
        /// half; this equals 32-bit wraparound. For example, 0xFFFF plus 1 gives low 0x10000 and
        /// high 1, so the result is 0x10000.
        /// </summary>
        internal static int AddUnsigned(int x, int y)
        {
            int low = unchecked((x & 0xffff) + (y & 0xffff));
            int high = unchecked((int) ((uint) x >> 0x10) + (int) ((uint) y >> 0x10) + (int) ((uint) low >> 0x10));
            return unchecked((high << 0x10) | (low & 0xffff));
        }

        /// <summary>
        /// Rotates left, with the unsigned shift bringing the top cnt bits back to the bottom; the
        /// callers here pass amounts from 4 to 23.
        /// </summary>
        internal static int RotateLeft(int num, int cnt)
        {
            return unchecked((num << cnt) | (int) ((uint) num >> (0x20 - cnt)));
        }

        /// <summary>
        /// Every MD5 step ends here and returns b + rotl(a + q + x + t, s), where q is the round
        /// function's value, x is a message word and t is the step constant.
        /// </summary>
        internal static int Md5Common(int q, int a, int b, int x, int s, int t)
        {
            return AddUnsigned(RotateLeft(AddUnsigned(AddUnsigned(a, q), AddUnsigned(x, t)), s), b);
        }

        /// <summary>
        /// Round 1 mixing: each bit comes from c where b is set and from d otherwise.
        /// </summary>
        internal static int StepF(int a, int b, int c, int d, int x, int s, int t)
        {
            return Md5Common((b & c) | (~b & d), a, b, x, s, t);
        }

        /// <summary>
        /// Round 2 mixing: each bit comes from b where d is set and from c otherwise.
        /// </summary>
        internal static int StepG(int a, int b, int c, int d, int x, int s, int t)
        {
            return Md5Common((b & d) | (c & ~d), a, b, x, s, t);
        }

        internal static int StepH(int a, int b, int c, int d, int x, int s, int t)
        {
            return Md5Common((b ^ c) ^ d, a, b, x, s, t);
        }

        internal static int StepI(int a, int b, int c, int d, int x, int s, int t)
        {
            return Md5Common(c ^ (b | ~d), a, b, x, s, t);
        }

        /// <summary>
        /// Hashes str block by block; null and empty input give the same digest because
        /// str2blks_MD5 treats both as length 0.
        /// </summary>
        public static string MD5(string str)
        {
            int stateA;
            int stateB;
            int stateC;
            int stateD;
            int[] blocks = str2blks_MD5(str);
            // The chaining words start at the initial values fixed by MD5 and carry over from each
            // block to the next.
            stateA = 1732584193;
            stateB = -271733879;
            stateC = -1732584194;
            stateD = 271733878;
            int offset = 0;
            while (offset < ((blocks != null) ? blocks.Length : 0))
            {
                // Saves the state from before this block; it is added back after the 64 steps to
                // chain the blocks together.
                int savedA = stateA;
                int savedB = stateB;
                int savedC = stateC;
                int savedD = stateD;
                // Each step rewrites one state word from the other three, rotating through A, D, C
                // and B. Later steps read what earlier ones just wrote, so the order, word
                // indices, shifts and constants of all 64 lines must stay exactly as they are.
                stateA = StepF(stateA, stateB, stateC, stateD, blocks[offset + 0], 7, -680876936);
                stateD = StepF(stateD, stateA, stateB, stateC, blocks[offset + 1], 12, -389564586);
                stateC = StepF(stateC, stateD, stateA, stateB, blocks[offset + 2], 17, 606105819);
                stateB = StepF(stateB, stateC, stateD, stateA, blocks[offset + 3], 22, -1044525330);
                stateA = StepF(stateA, stateB, stateC, stateD, blocks[offset + 4], 7, -176418897);
                stateD = StepF(stateD, stateA, stateB, stateC, blocks[offset + 5], 12, 1200080426);
                stateC = StepF(stateC, stateD, stateA, stateB, blocks[offset + 6], 17, -1473231341);
                stateB = StepF(stateB, stateC, stateD, stateA, blocks[offset + 7], 22, -45705983);
                stateA = StepF(stateA, stateB, stateC, stateD, blocks[offset + 8], 7, 1770035416);
                stateD = StepF(stateD, stateA, stateB, stateC, blocks[offset + 9], 12, -1958414417);
                stateC = StepF(stateC, stateD, stateA, stateB, blocks[offset + 10], 17, -42063);
                stateB = StepF(stateB, stateC, stateD, stateA, blocks[offset + 11], 22, -1990404162);
                stateA = StepF(stateA, stateB, stateC, stateD, blocks[offset + 12], 7, 1804603682);
                stateD = StepF(stateD, stateA, stateB, stateC, blocks[offset + 13], 12, -40341101);
                stateC = StepF(stateC, stateD, stateA, stateB, blocks[offset + 14], 17, -1502002290);
                stateB = StepF(stateB, stateC, stateD, stateA, blocks[offset + 15], 22, 1236535329);
                // Rounds 2 to 4 read the block's 16 words, each round in its own fixed order.
                stateA = StepG(stateA, stateB, stateC, stateD, blocks[offset + 1], 5, -165796510);
                stateD = StepG(stateD, stateA, stateB, stateC, blocks[offset + 6], 9, -1069501632);
                stateC = StepG(stateC, stateD, stateA, stateB, blocks[offset + 11], 14, 643717713);
                stateB = StepG(stateB, stateC, stateD, stateA, blocks[offset + 0], 20, -373897302);
                stateA = StepG(stateA, stateB, stateC, stateD, blocks[offset + 5], 5, -701558691);
                stateD = StepG(stateD, stateA, stateB, stateC, blocks[offset + 10], 9, 38016083);
                stateC = StepG(stateC, stateD, stateA, stateB, blocks[offset + 15], 14, -660478335);
                stateB = StepG(stateB, stateC, stateD, stateA, blocks[offset + 4], 20, -405537848);
                stateA = StepG(stateA, stateB, stateC, stateD, blocks[offset + 9], 5, 568446438);
                stateD = StepG(stateD, stateA, stateB, stateC, blocks[offset + 14], 9, -1019803690);
                stateC = StepG(stateC, stateD, stateA, stateB, blocks[offset + 3], 14, -187363961);
                stateB = StepG(stateB, stateC, stateD, stateA, blocks[offset + 8], 20, 1163531501);
                stateA = StepG(stateA, stateB, stateC, stateD, blocks[offset + 13], 5, -1444681467);
                stateD = StepG(stateD, stateA, stateB, stateC, blocks[offset + 2], 9, -51403784);
                stateC = StepG(stateC, stateD, stateA, stateB, blocks[offset + 7], 14, 1735328473);
                stateB = StepG(stateB, stateC, stateD, stateA, blocks[offset + 12], 20, -1926607734);
                stateA = StepH(stateA, stateB, stateC, stateD, blocks[offset + 5], 4, -378558);
                stateD = StepH(stateD, stateA, stateB, stateC, blocks[offset + 8], 11, -2022574463);
                stateC = StepH(stateC, stateD, stateA, stateB, blocks[offset + 11], 16, 1839030562);
                stateB = StepH(stateB, stateC, stateD, stateA, blocks[offset + 14], 23, -35309556);
                stateA = StepH(stateA, stateB, stateC, stateD, blocks[offset + 1], 4, -1530992060);
                stateD = StepH(stateD, stateA, stateB, stateC, blocks[offset + 4], 11, 1272893353);
                stateC = StepH(stateC, stateD, stateA, stateB, blocks[offset + 7], 16, -155497632);
                stateB = StepH(stateB, stateC, stateD, stateA, blocks[offset + 10], 23, -1094730640);
                stateA = StepH(stateA, stateB, stateC, stateD, blocks[offset + 13], 4, 681279174);
                stateD = StepH(stateD, stateA, stateB, stateC, blocks[offset + 0], 11, -358537222);
                stateC = StepH(stateC, stateD, stateA, stateB, blocks[offset + 3], 16, -722521979);
                stateB = StepH(stateB, stateC, stateD, stateA, blocks[offset + 6], 23, 76029189);
                stateA = StepH(stateA, stateB, stateC, stateD, blocks[offset + 9], 4, -640364487);
                stateD = StepH(stateD, stateA, stateB, stateC, blocks[offset + 12], 11, -421815835);
                stateC = StepH(stateC, stateD, stateA, stateB, blocks[offset + 15], 16, 530742520);
                stateB = StepH(stateB, stateC, stateD, stateA, blocks[offset + 2], 23, -995338651);
                stateA = StepI(stateA, stateB, stateC, stateD, blocks[offset + 0], 6, -198630844);
                stateD = StepI(stateD, stateA, stateB, stateC, blocks[offset + 7], 10, 1126891415);
                stateC = StepI(stateC, stateD, stateA, stateB, blocks[offset + 14], 15, -1416354905);
                stateB = StepI(stateB, stateC, stateD, stateA, blocks[offset + 5], 21, -57434055);
                stateA = StepI(stateA, stateB, stateC, stateD, blocks[offset + 12], 6, 1700485571);
                stateD = StepI(stateD, stateA, stateB, stateC, blocks[offset + 3], 10, -1894986606);
                stateC = StepI(stateC, stateD, stateA, stateB, blocks[offset + 10], 15, -1051523);
                stateB = StepI(stateB, stateC, stateD, stateA, blocks[offset + 1], 21, -2054922799);
                stateA = StepI(stateA, stateB, stateC, stateD, blocks[offset + 8], 6, 1873313359);
                stateD = StepI(stateD, stateA, stateB, stateC, blocks[offset + 15], 10, -30611744);
                stateC = StepI(stateC, stateD, stateA, stateB, blocks[offset + 6], 15, -1560198380);
                stateB = StepI(stateB, stateC, stateD, stateA, blocks[offset + 13], 21, 1309151649);
                stateA = StepI(stateA, stateB, stateC, stateD, blocks[offset + 4], 6, -145523070);
                stateD = StepI(stateD, stateA, stateB, stateC, blocks[offset + 11], 10, -1120210379);
                stateC = StepI(stateC, stateD, stateA, stateB, blocks[offset + 2], 15, 718787259);
                stateB = StepI(stateB, stateC, stateD, stateA, blocks[offset + 9], 21, -343485551);
                stateA = AddUnsigned(stateA, savedA);
                stateB = AddUnsigned(stateB, savedB);
                stateC = AddUnsigned(stateC, savedC);
                stateD = AddUnsigned(stateD, savedD);
                offset += 0x10;
            }
            return ToHexString(stateA) + ToHexString(stateB) + ToHexString(stateC) + ToHexString(stateD);
        }

        /// <summary>
        /// Has no body; calling it only makes sure the class constructor has run, which the CLR
        /// does before the first static member access.
        /// </summary>
        public static void EnsureMd5Initialized()
        {
        }

        private sealed class Md5State
        {
            private int[] Dizi;
        }
    }
}

/*
 * Packs a list of bit arrays into bytes, cuts those bytes into blocks and returns them
 * interleaved. GenerateToInterleavedBytes stores the QRCodeInfo in a static field. It then packs
 * all the bits into bytes, with the first bit of each group of eight as the high bit, and hands
 * the bytes to CreateRSBlocks. That method picks a block layout from a table keyed by SymbolType
 * and ErrReviseLevel and fills RSBlock objects from the front of the bytes, group A before group
 * B. It then writes every block's DataCodeWords in rounds, followed by every block's RSCodeWords
 * in rounds. CreateRSBlocks reads the static field rather than a parameter, so it only sees the
 * right info when reached through GenerateToInterleavedBytes.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace LibQRCode.ErrorRevising
{
    /// <summary>
    /// Has no instance state and only static members; GenerateToInterleavedBytes is its one public
    /// entry point, and the two private helpers run in a fixed order behind it.
    /// </summary>
    class InterleavedDataGenerator
    {
        /// <summary>
        /// Set at the start of each GenerateToInterleavedBytes call and read by CreateRSBlocks for
        /// the symbol type, the level and the codeword counts. Being static, it is one value for
        /// all callers and holds the info passed by the most recent call.
        /// </summary>
        protected static QRCodeInfo qrCodeInfo;


        /// <summary>
        /// Returns an array of qrCodeInfo.TotalCodeWordsNum bytes. The input bits must add up to a
        /// whole number of bytes, and they must supply at least as many bytes as the chosen
        /// layout's blocks take in data, or the helpers throw.
        /// </summary>
        public static byte[] GenerateToInterleavedBytes(List<BitArray> _bitArrayList, QRCodeInfo _info)
        {
            // This must happen before CreateRSBlocks runs, since that method takes its layout and
            // its sizes only from this field.
            qrCodeInfo = _info;
            // The byte list built here is a new object, so CreateRSBlocks can remove from its
            // front without touching the caller's bit arrays.
            return CreateRSBlocks(BitArrayList2ByteList(_bitArrayList));
        }


        /// <summary>
        /// Treats all the bit arrays as one stream and packs it eight bits per byte, first bit
        /// highest. The arrays need not be byte-aligned one by one: a byte can take its first bits
        /// from the end of one array and the rest from the start of the next.
        /// </summary>
        private static List<byte> BitArrayList2ByteList(List<BitArray> bitArrayList)
        {
            // The total bit count decides the byte count, so it is summed first. An empty list
            // gives a total of zero, no exception and an empty result.
            int length = 0;
            foreach (BitArray item in bitArrayList)
            {
                length += item.Length;
            }
            // Throws when the total is not a multiple of 8, so a partial last byte is never
            // padded; this check runs before any byte is built.
            if ((length % 8) != 0)
            {
                throw new Exception("8の倍数ではありません。");
            }

            byte[] result;

            // Example: arrays of 4, 12 and 8 bits give 24 bits and 3 bytes, and the middle array's
            // bits fill the end of byte 0 and all of byte 1.
            result = new byte[length / 8];
            // j is the index of the current bit array and k is the bit position inside it;
            // together they walk the stream across array boundaries.
            int j = 0;
            int k = 0;
            int x, y;
            // One output byte per pass of x, with y counting its eight bits, so exactly length
            // bits are read in all.
            for (x = 0; x < result.Length; x++)
            {
                for (y = 0; y < 8; y++)
                {
                    // Adds the next bit into the lowest position, and the shift below then moves
                    // it up. Example: bits 1,0,1,1,0,0,0,1 give 1→2, 2→4, 5→10, 11→22, 22→44,
                    // 44→88, 88→176 and finally 177, so the first bit read ends up as bit 7.
                    result[x] += (byte)(bitArrayList[j][k++] ? 1 : 0);
                    // Skipping the shift after the eighth bit keeps the value within 8 bits; an
                    // eighth shift would push the first bit out of the byte and leave bit 0 always
                    // clear.
                    if (y < 7)
                    {
                        result[x] <<= 1;
                    }
                    // When the current array is used up, moves to the start of the next one. After
                    // the very last bit j points past the end of the list, but no bit is read
                    // there, because the byte count equals total bits over 8 and the outer loop
                    // ends.
                    if (k >= bitArrayList[j].Length)
                    {
                        ++j;
                        k = 0;
                    }
                }
            }

            // Returned as a List so that CreateRSBlocks can take each block's bytes off the front.
            return new List<byte>(result);
        }


        /// <summary>
        /// Builds the interleaved codeword array. Each table entry is {block count, total codewords
        /// per block, data codewords per block, a value passed to RSBlock as its third argument}.
        /// Up to two groups, A and B, describe a layout. The blocks are filled from the data in
        /// order, A first, and then their codewords are emitted in rounds across all blocks.
        /// </summary>
        private static byte[] CreateRSBlocks(List<byte> dataByteList)
        {
            // Sized from qrCodeInfo, not from the table. Positions the loops below never reach
            // stay zero, and if the blocks yield more codewords than this length, a write throws
            // IndexOutOfRangeException.
            byte[] result = new byte[qrCodeInfo.TotalCodeWordsNum];
            // Either group may stay null. Some layouts set only A, and one (Type22 at level H)
            // sets only B, which is why every later use of a group is guarded by a null check.
            int[] RSBlockA = null;
            int[] RSBlockB = null;

            // The outer switch picks by SymbolType and the inner one by ErrReviseLevel. A level
            // other than L, M, Q or H, or a symbol type outside Type01 to Type40, throws an
            // Exception before any block is built.
            switch (qrCodeInfo.SymbolType)
            {
                // All four levels use one block of 26 codewords and differ only in how many are
                // data: 19, 16, 13 or 9, which leaves 7, 10, 13 or 17 other codewords in the
                // block.
                case SymbolType.Type01:
                    switch (qrCodeInfo.ErrReviseLevel)
                    {
                        case ErrReviseLevelType.L:
                            RSBlockA = new int[] { 1, 26, 19, 2 };
                            break;
                        case ErrReviseLevelType.M:
                            RSBlockA = new int[] { 1, 26, 16, 4 };
                            break;
                        case ErrReviseLevelType.Q:
                            RSBlockA = new int[] { 1, 26, 13, 6 };
                            break;
                        case ErrReviseLevelType.H:
                            RSBlockA = new int[] { 1, 26, 9, 8 };
                            break;
                        default:
                            // Each symbol type repeats this inner default, so an unknown level
                            // fails the same way whatever the symbol type.
                            throw new Exception("エラー訂正レベル範囲外");
                    }
                    break;
                // A single block of 44 codewords at every level; the data share falls from 34 at L
                // to 16 at H.
                case SymbolType.Type02:
                    switch (qrCodeInfo.ErrReviseLevel)
                    {
                        case ErrReviseLevelType.L:
                            RSBlockA = new int[] { 1, 44, 34, 4 };
                            break;
                        case ErrReviseLevelType.M:
                            RSBlockA = new int[] { 1, 44, 28, 8 };
                            break;
                        case ErrReviseLevelType.Q:
                            RSBlockA = new int[] { 1, 44, 22, 11 };
                            break;
                        case ErrReviseLevelType.H:
                            RSBlockA = new int[] { 1, 44, 16, 14 };
                            break;
                        default:
                            throw new Exception("エラー訂正レベル範囲外");
                    }
                    break;
                // L and M keep one block of 70, while Q and H split into two blocks of 35. For
                // example, Q gives 2 × 17 = 34 data bytes and 2 × 18 = 36 other codewords.
                case SymbolType.Type03:
                    switch (qrCodeInfo.ErrReviseLevel)
                    {
                        case ErrReviseLevelType.L:
                            RSBlockA = new int[] { 1, 70, 55, 7 };
                            break;
                        case ErrReviseLevelType.M:
                            RSBlockA = new int[] { 1, 70, 44, 13 };
                            break;
                        case ErrReviseLevelType.Q:
                            RSBlockA = new int[] { 2, 35, 17, 9 };
                            break;
                        case ErrReviseLevelType.H:
                            RSBlockA = new int[] { 2, 35, 13, 11 };
                            break;
                        default:
                            throw new Exception("エラー訂正レベル範囲外");
                    }
                    break;
                // Every level totals 100 codewords: 1 × 100, 2 × 50, 2 × 50 and 4 × 25. At H the
                // four blocks carry 9 data bytes each, 36 in all.
                case SymbolType.Type04:
                    switch (qrCodeInfo.ErrReviseLevel)
                    {
                        case ErrReviseLevelType.L:
                            RSBlockA = new int[] { 1, 100, 80, 10 };
                            break;
                        case ErrReviseLevelType.M:
                            RSBlockA = new int[] { 2, 50, 32, 9 };
                            break;
                        case ErrReviseLevelType.Q:
                            RSBlockA = new int[] { 2, 50, 24, 13 };
                            break;
                        case ErrReviseLevelType.H:
                            RSBlockA = new int[] { 4, 25, 9, 8 };
                            break;
                        default:
                            throw new Exception("エラー訂正レベル範囲外");
                    }
                    break;
                // First type here with two groups. At Q, 2 blocks of 33 (15 data) and 2 of 34 (16
                // data) give 2 × 15 + 2 × 16 = 62 data bytes and 2 × 33 + 2 × 34 = 134 codewords,
                // the same total as L's single block.
                case SymbolType.Type05:
                    switch (qrCodeInfo.ErrReviseLevel)
                    {
                        case ErrReviseLevelType.L:
                            RSBlockA = new int[] { 1, 134, 108, 13 };
                            break;
                        case ErrReviseLevelType.M:
                            RSBlockA = new int[] { 2, 67, 43, 12 };
                            break;
                        case ErrReviseLevelType.Q:
                            // Group A is listed first and has the shorter blocks, so A blocks are
                            // filled from the data first and are also the first to run out during
                            // interleaving.
                            RSBlockA = new int[] { 2, 33, 15, 9 };
                            RSBlockB = new int[] { 2, 34, 16, 9 };
                            break;
                        case ErrReviseLevelType.H:
                            RSBlockA = new int[] { 2, 33, 11, 11 };
                            RSBlockB = new int[] { 2, 34, 12, 11 };
                            break;
                        default:
                            throw new Exception("エラー訂正レベル範囲外");
                    }
                    break;
                // All levels give 172 codewords. M, Q and H use four equal blocks of 43 with 27,
                // 19 or 15 data bytes each, and L uses two blocks of 86.
                case SymbolType.Type06:
                    switch (qrCodeInfo.ErrReviseLevel)
                    {
                        case ErrReviseLevelType.L:
                            RSBlockA = new int[] { 2, 86, 68, 9 };
                            break;
                        case ErrReviseLevelType.M:
                            RSBlockA = new int[] { 4, 43, 27, 8 };
                            break;
                        case ErrReviseLevelType.Q:
                            RSBlockA = new int[] { 4, 43, 19, 12 };
                            break;
                        case ErrReviseLevelType.H:
                            RSBlockA = new int[] { 4, 43, 15, 14 };
                            break;
                        default:
                            throw new Exception("エラー訂正レベル範囲外");
                    }
                    break;
                // Every level totals 196 codewords. At H, 4 blocks of 39 plus 1 of 40 give 4 × 13
                // + 14 = 66 data bytes.
                case SymbolType.Type07:
                    switch (qrCodeInfo.ErrReviseLevel)
                    {
                        case ErrReviseLevelType.L:
                            RSBlockA = new int[] { 2, 98, 78, 10 };
                            break;
                        case ErrReviseLevelType.M:
                            RSBlockA = new int[] { 4, 49, 31, 9 };
                            break;
                        case ErrReviseLevelType.Q:
                            RSBlockA = new int[] { 2, 32, 14, 9 };
                            RSBlockB = new int[] { 4, 33, 15, 9 };
                            break;
                        case ErrReviseLevelType.H:
                            RSBlockA = new int[] { 4, 39, 13, 13 };
                            RSBlockB = new int[] { 1, 40, 14, 13 };
                            break;
                        default:
                            throw new Exception("エラー訂正レベル範囲外");
                    }
                    break;
                // Each level sums to 242 codewords. At M that is 2 × 60 + 2 × 61, holding 2 × 38 +
                // 2 × 39 = 154 data bytes.
                case SymbolType.Type08:
                    switch (qrCodeInfo.ErrReviseLevel)
                    {
                        case ErrReviseLevelType.L:
                            RSBlockA = new int[] { 2, 121, 97, 12 };
                            break;
                        case ErrReviseLevelType.M:
                            RSBlockA = new int[] { 2, 60, 38, 11 };
                            RSBlockB = new int[] { 2, 61, 39, 11 };
                            break;
                        case ErrReviseLevelType.Q:
                            RSBlockA = new int[] { 4, 40, 18, 11 };
                            RSBlockB = new int[] { 2, 41, 19, 11 };
                            break;
                        case ErrReviseLevelType.H:
                            RSBlockA = new int[] { 4, 40, 14, 13 };
                            RSBlockB = new int[] { 2, 41, 15, 13 };
                            break;
                        default:
                            throw new Exception("エラー訂正レベル範囲外");
                    }
                    break;
                // Each level sums to 292 codewords. At M, 3 blocks of 58 and 2 of 59 hold 3 × 36 +
                // 2 × 37 = 182 data bytes.
                case SymbolType.Type09:
                    switch (qrCodeInfo.ErrReviseLevel)
                    {
                        case ErrReviseLevelType.L:
                            RSBlockA = new int[] { 2, 146, 116, 15 };
                            break;
                        case ErrReviseLevelType.M:
                            RSBlockA = new int[] { 3, 58, 36, 11 };
                            RSBlockB = new int[] { 2, 59, 37, 11 };
                            break;
                        case ErrReviseLevelType.Q:
                            RSBlockA = new int[] { 4, 36, 16, 10 };
                            RSBlockB = new int[] { 4, 37, 17, 10 };
                            break;
                        case ErrReviseLevelType.H:
                            RSBlockA = new int[] { 4, 36, 12, 12 };
                            RSBlockB = new int[] { 4, 37, 13, 12 };
                            break;
                        default:
                            throw new Exception("エラー訂正レベル範囲外");
                    }
                    break;
                // Each level sums to 346 codewords, and from this type on most levels use both
                // groups; Q, for example, is 6 × 43 + 2 × 44.
                case SymbolType.Type10:
                    switch (qrCodeInfo.ErrReviseLevel)
                    {
                        case ErrReviseLevelType.L:
                            RSBlockA = new int[] { 2, 86, 68, 9 };
                            RSBlockB = new int[] { 2, 87, 69, 9 };
                            break;
                        case ErrReviseLevelType.M:
                            RSBlockA = new int[] { 4, 69, 43, 13 };
                            RSBlockB = new int[] { 1, 70, 44, 13 };
                            break;
                        case ErrReviseLevelType.Q:
                            RSBlockA = new int[] { 6, 43, 19, 12 };
                            RSBlockB = new int[] { 2, 44, 20, 12 };
                            break;
                        case ErrReviseLevelType.H:
                            RSBlockA = new int[] { 6, 43, 15, 14 };
                            RSBlockB = new int[] { 2, 44, 16, 14 };
                            break;
                        default:
                            throw new Exception("エラー訂正レベル範囲外");
                    }
                    break;
                // Each level sums to 404 codewords. L is the only level here with a single group:
                // 4 blocks of 101, each with 81 data bytes.
                case SymbolType.Type11:
                    switch (qrCodeInfo.ErrReviseLevel)
                    {
                        case ErrReviseLevelType.L:
                            RSBlockA = new int[] { 4, 101, 81, 10 };
                            break;
                        case ErrReviseLevelType.M:
                            RSBlockA = new int[] { 1, 80, 50, 15 };
                            RSBlockB = new int[] { 4, 81, 51, 15 };
                            break;
                        case ErrReviseLevelType.Q:
                            RSBlockA = new int[] { 4, 50, 22, 14 };
                            RSBlockB = new int[] { 4, 51, 23, 14 };
                            break;
                        case ErrReviseLevelType.H:
                            RSBlockA = new int[] { 3, 36, 12, 12 };
                            RSBlockB = new int[] { 8, 37, 13, 12 };
                            break;
                        default:
                            throw new Exception("エラー訂正レベル範囲外");
                    }
                    break;
                // Both groups are used at every level, each summing to 466. H is 7 × 42 + 4 × 43,
                // with 7 × 14 + 4 × 15 = 158 data bytes.
                case SymbolType.Type12:
                    switch (qrCodeInfo.ErrReviseLevel)
                    {
                        case ErrReviseLevelType.L:
                            RSBlockA = new int[] { 2, 116, 92, 12 };
                            RSBlockB = new int[] { 2, 117, 93, 12 };
                            break;
                        case ErrReviseLevelType.M:
                            RSBlockA = new int[] { 6, 58, 36, 11 };
                            RSBlockB = new int[] { 2, 59, 37, 11 };
                            break;
                        case ErrReviseLevelType.Q:
                            RSBlockA = new int[] { 4, 46, 20, 13 };
                            RSBlockB = new int[] { 6, 47, 21, 13 };
                            break;
                        case ErrReviseLevelType.H:
                            RSBlockA = new int[] { 7, 42, 14, 14 };
                            RSBlockB = new int[] { 4, 43, 15, 14 };
                            break;
                        default:
                            throw new Exception("エラー訂正レベル範囲外");
                    }
                    break;
                // Each level sums to 532 codewords. At H, 12 blocks of 33 and 4 of 34 make 16
                // blocks in all.
                case SymbolType.Type13:
                    switch (qrCodeInfo.ErrReviseLevel)
                    {
                        case ErrReviseLevelType.L:
                            RSBlockA = new int[] { 4, 133, 107, 13 };
                            break;
                        case ErrReviseLevelType.M:
                            RSBlockA = new int[] { 8, 59, 37, 11 };
                            RSBlockB = new int[] { 1, 60, 38, 11 };
                            break;
                        case ErrReviseLevelType.Q:
                            RSBlockA = new int[] { 8, 44, 20, 12 };
                            RSBlockB = new int[] { 4, 45, 21, 12 };
                            break;
                        case ErrReviseLevelType.H:
                            RSBlockA = new int[] { 12, 33, 11, 11 };
                            RSBlockB = new int[] { 4, 34, 12, 11 };
                            break;
                        default:
                            throw new Exception("エラー訂正レベル範囲外");
                    }
                    break;
                // Each level sums to 581. Q and H share block sizes 36 and 37 and counts 11 and 5;
                // they differ only in data per block, 16/17 versus 12/13.
                case SymbolType.Type14:
                    switch (qrCodeInfo.ErrReviseLevel)
                    {
                        case ErrReviseLevelType.L:
                            RSBlockA = new int[] { 3, 145, 115, 15 };
                            RSBlockB = new int[] { 1, 146, 116, 15 };
                            break;
                        case ErrReviseLevelType.M:
                            RSBlockA = new int[] { 4, 64, 40, 12 };
                            RSBlockB = new int[] { 5, 65, 41, 12 };
                            break;
                        case ErrReviseLevelType.Q:
                            RSBlockA = new int[] { 11, 36, 16, 10 };
                            RSBlockB = new int[] { 5, 37, 17, 10 };
                            break;
                        case ErrReviseLevelType.H:
                            RSBlockA = new int[] { 11, 36, 12, 12 };
                            RSBlockB = new int[] { 5, 37, 13, 12 };
                            break;
                        default:
                            throw new Exception("エラー訂正レベル範囲外");
                    }
                    break;
                // Each level sums to 655. M is 5 × 65 + 5 × 66, holding 5 × 41 + 5 × 42 = 415 data
                // bytes.
                case SymbolType.Type15:
                    switch (qrCodeInfo.ErrReviseLevel)
                    {
                        case ErrReviseLevelType.L:
                            RSBlockA = new int[] { 5, 109, 87, 11 };
                            RSBlockB = new int[] { 1, 110, 88, 11 };
                            break;
                        case ErrReviseLevelType.M:
                            RSBlockA = new int[] { 5, 65, 41, 12 };
                            RSBlockB = new int[] { 5, 66, 42, 12 };
                            break;
                        case ErrReviseLevelType.Q:
                            RSBlockA = new int[] { 5, 54, 24, 15 };
                            RSBlockB = new int[] { 7, 55, 25, 15 };
                            break;
                        case ErrReviseLevelType.H:
                            RSBlockA = new int[] { 11, 36, 12, 12 };
                            RSBlockB = new int[] { 7, 37, 13, 12 };
                            break;
                        default:
                            throw new Exception("エラー訂正レベル範囲外");
                    }
                    break;
                // Each level sums to 733. At H, 3 × 45 + 13 × 46 gives 3 × 15 + 13 × 16 = 253 data
                // bytes.
                case SymbolType.Type16:
                    switch (qrCodeInfo.ErrReviseLevel)
                    {
                        case ErrReviseLevelType.L:
                            RSBlockA = new int[] { 5, 122, 98, 12 };
                            RSBlockB = new int[] { 1, 123, 99, 12 };
                            break;
                        case ErrReviseLevelType.M:
                            RSBlockA = new int[] { 7, 73, 45, 14 };
                            RSBlockB = new int[] { 3, 74, 46, 14 };
                            break;
                        case ErrReviseLevelType.Q:
                            RSBlockA = new int[] { 15, 43, 19, 12 };
                            RSBlockB = new int[] { 2, 44, 20, 12 };
                            break;
                        case ErrReviseLevelType.H:
                            RSBlockA = new int[] { 3, 45, 15, 15 };
                            RSBlockB = new int[] { 13, 46, 16, 15 };
                            break;
                        default:
                            throw new Exception("エラー訂正レベル範囲外");
                    }
                    break;
                // Each level sums to 815. At L, group A has one block of 135 and group B five of
                // 136, so the data is 107 + 5 × 108 = 647 bytes.
                case SymbolType.Type17:
                    switch (qrCodeInfo.ErrReviseLevel)
                    {
                        case ErrReviseLevelType.L:
                            RSBlockA = new int[] { 1, 135, 107, 14 };
                            RSBlockB = new int[] { 5, 136, 108, 14 };
                            break;
                        case ErrReviseLevelType.M:
                            RSBlockA = new int[] { 10, 74, 46, 14 };
                            RSBlockB = new int[] { 1, 75, 47, 14 };
                            break;
                        case ErrReviseLevelType.Q:
                            RSBlockA = new int[] { 1, 50, 22, 14 };
                            RSBlockB = new int[] { 15, 51, 23, 14 };
                            break;
                        case ErrReviseLevelType.H:
                            RSBlockA = new int[] { 2, 42, 14, 14 };
                            RSBlockB = new int[] { 17, 43, 15, 14 };
                            break;
                        default:
                            throw new Exception("エラー訂正レベル範囲外");
                    }
                    break;
                // Each level sums to 901. Q is 17 × 50 + 1 × 51, with 17 × 22 + 23 = 397 data
                // bytes.
                case SymbolType.Type18:
                    switch (qrCodeInfo.ErrReviseLevel)
                    {
                        case ErrReviseLevelType.L:
                            RSBlockA = new int[] { 5, 150, 120, 15 };
                            RSBlockB = new int[] { 1, 151, 121, 15 };
                            break;
                        case ErrReviseLevelType.M:
                            RSBlockA = new int[] { 9, 69, 43, 13 };
                            RSBlockB = new int[] { 4, 70, 44, 13 };
                            break;
                        case ErrReviseLevelType.Q:
                            RSBlockA = new int[] { 17, 50, 22, 14 };
                            RSBlockB = new int[] { 1, 51, 23, 14 };
                            break;
                        case ErrReviseLevelType.H:
                            RSBlockA = new int[] { 2, 42, 14, 14 };
                            RSBlockB = new int[] { 19, 43, 15, 14 };
                            break;
                        default:
                            throw new Exception("エラー訂正レベル範囲外");
                    }
                    break;
                // Each level sums to 991. H uses 9 + 16 = 25 blocks of 39 and 40 codewords.
                case SymbolType.Type19:
                    switch (qrCodeInfo.ErrReviseLevel)
                    {
                        case ErrReviseLevelType.L:
                            RSBlockA = new int[] { 3, 141, 113, 14 };
                            RSBlockB = new int[] { 4, 142, 114, 14 };
                            break;
                        case ErrReviseLevelType.M:
                            RSBlockA = new int[] { 3, 70, 44, 13 };
                            RSBlockB = new int[] { 11, 71, 45, 13 };
                            break;
                        case ErrReviseLevelType.Q:
                            RSBlockA = new int[] { 17, 47, 21, 13 };
                            RSBlockB = new int[] { 4, 48, 22, 13 };
                            break;
                        case ErrReviseLevelType.H:
                            RSBlockA = new int[] { 9, 39, 13, 13 };
                            RSBlockB = new int[] { 16, 40, 14, 13 };
                            break;
                        default:
                            throw new Exception("エラー訂正レベル範囲外");
                    }
                    break;
                // Each level sums to 1085. At M, 3 × 67 + 13 × 68 gives 3 × 41 + 13 × 42 = 669
                // data bytes.
                case SymbolType.Type20:
                    switch (qrCodeInfo.ErrReviseLevel)
                    {
                        case ErrReviseLevelType.L:
                            RSBlockA = new int[] { 3, 135, 107, 14 };
                            RSBlockB = new int[] { 5, 136, 108, 14 };
                            break;
                        case ErrReviseLevelType.M:
                            RSBlockA = new int[] { 3, 67, 41, 13 };
                            RSBlockB = new int[] { 13, 68, 42, 13 };
                            break;
                        case ErrReviseLevelType.Q:
                            RSBlockA = new int[] { 15, 54, 24, 15 };
                            RSBlockB = new int[] { 5, 55, 25, 15 };
                            break;
                        case ErrReviseLevelType.H:
                            RSBlockA = new int[] { 15, 43, 15, 14 };
                            RSBlockB = new int[] { 10, 44, 16, 14 };
                            break;
                        default:
                            throw new Exception("エラー訂正レベル範囲外");
                    }
                    break;
                // Each level sums to 1156 codewords.
                case SymbolType.Type21:
                    switch (qrCodeInfo.ErrReviseLevel)
                    {
                        case ErrReviseLevelType.L:
                            RSBlockA = new int[] { 4, 144, 116, 14 };
                            RSBlockB = new int[] { 4, 145, 117, 14 };
                            break;
                        // M uses only group A, 17 equal blocks of 68. RSBlockB stays null here, so
                        // its count is not added and its fill loop is skipped.
                        case ErrReviseLevelType.M:
                            RSBlockA = new int[] { 17, 68, 42, 13 };
                            break;
                        case ErrReviseLevelType.Q:
                            RSBlockA = new int[] { 17, 50, 22, 14 };
                            RSBlockB = new int[] { 6, 51, 23, 14 };
                            break;
                        case ErrReviseLevelType.H:
                            RSBlockA = new int[] { 19, 46, 16, 15 };
                            RSBlockB = new int[] { 6, 47, 17, 15 };
                            break;
                        default:
                            throw new Exception("エラー訂正レベル範囲外");
                    }
                    break;
                // Each level sums to 1258. M again uses one group, 17 blocks of 74.
                case SymbolType.Type22:
                    switch (qrCodeInfo.ErrReviseLevel)
                    {
                        case ErrReviseLevelType.L:
                            RSBlockA = new int[] { 2, 139, 111, 14 };
                            RSBlockB = new int[] { 7, 140, 112, 14 };
                            break;
                        case ErrReviseLevelType.M:
                            RSBlockA = new int[] { 17, 74, 46, 14 };
                            break;
                        case ErrReviseLevelType.Q:
                            RSBlockA = new int[] { 7, 54, 24, 15 };
                            RSBlockB = new int[] { 16, 55, 25, 15 };
                            break;
                        // Only RSBlockB is set here: 34 blocks of 37, with 13 data bytes each, 442
                        // in all. RSBlockA stays null, so the guards below are needed for A as
                        // well as for B.
                        case ErrReviseLevelType.H:
                            RSBlockB = new int[] { 34, 37, 13, 12 };
                            break;
                        default:
                            throw new Exception("エラー訂正レベル範囲外");
                    }
                    break;
                // Each level sums to 1364. At H, 16 × 45 + 14 × 46 gives 16 × 15 + 14 × 16 = 464
                // data bytes.
                case SymbolType.Type23:
                    switch (qrCodeInfo.ErrReviseLevel)
                    {
                        case ErrReviseLevelType.L:
                            RSBlockA = new int[] { 4, 151, 121, 15 };
                            RSBlockB = new int[] { 5, 152, 122, 15 };
                            break;
                        case ErrReviseLevelType.M:
                            RSBlockA = new int[] { 4, 75, 47, 14 };
                            RSBlockB = new int[] { 14, 76, 48, 14 };
                            break;
                        case ErrReviseLevelType.Q:
                            RSBlockA = new int[] { 11, 54, 24, 15 };
                            RSBlockB = new int[] { 14, 55, 25, 15 };
                            break;
                        case ErrReviseLevelType.H:
                            RSBlockA = new int[] { 16, 45, 15, 15 };
                            RSBlockB = new int[] { 14, 46, 16, 15 };
                            break;
                        default:
                            throw new Exception("エラー訂正レベル範囲外");
                    }
                    break;
                // Each level sums to 1474. H is 30 × 46 + 2 × 47, 32 blocks in all.
                case SymbolType.Type24:
                    switch (qrCodeInfo.ErrReviseLevel)
                    {
                        case ErrReviseLevelType.L:
                            RSBlockA = new int[] { 6, 147, 117, 15 };
                            RSBlockB = new int[] { 4, 148, 118, 15 };
                            break;
                        case ErrReviseLevelType.M:
                            RSBlockA = new int[] { 6, 73, 45, 14 };
                            RSBlockB = new int[] { 14, 74, 46, 14 };
                            break;
                        case ErrReviseLevelType.Q:
                            RSBlockA = new int[] { 11, 54, 24, 15 };
                            RSBlockB = new int[] { 16, 55, 25, 15 };
                            break;
                        case ErrReviseLevelType.H:
                            RSBlockA = new int[] { 30, 46, 16, 15 };
                            RSBlockB = new int[] { 2, 47, 17, 15 };
                            break;
                        default:
                            throw new Exception("エラー訂正レベル範囲外");
                    }
                    break;
                // Each level sums to 1588. Q is 7 × 54 + 22 × 55, with 7 × 24 + 22 × 25 = 718 data
                // bytes.
                case SymbolType.Type25:
                    switch (qrCodeInfo.ErrReviseLevel)
                    {
                        case ErrReviseLevelType.L:
                            RSBlockA = new int[] { 8, 132, 106, 13 };
                            RSBlockB = new int[] { 4, 133, 107, 13 };
                            break;
                        case ErrReviseLevelType.M:
                            RSBlockA = new int[] { 8, 75, 47, 14 };
                            RSBlockB = new int[] { 13, 76, 48, 14 };
                            break;
                        case ErrReviseLevelType.Q:
                            RSBlockA = new int[] { 7, 54, 24, 15 };
                            RSBlockB = new int[] { 22, 55, 25, 15 };
                            break;
                        case ErrReviseLevelType.H:
                            RSBlockA = new int[] { 22, 45, 15, 15 };
                            RSBlockB = new int[] { 13, 46, 16, 15 };
                            break;
                        default:
                            throw new Exception("エラー訂正レベル範囲外");
                    }
                    break;
                // Each level sums to 1706. H has 33 + 4 = 37 blocks of 46 and 47.
                case SymbolType.Type26:
                    switch (qrCodeInfo.ErrReviseLevel)
                    {
                        case ErrReviseLevelType.L:
                            RSBlockA = new int[] { 10, 142, 114, 14 };
                            RSBlockB = new int[] { 2, 143, 115, 14 };
                            break;
                        case ErrReviseLevelType.M:
                            RSBlockA = new int[] { 19, 74, 46, 14 };
                            RSBlockB = new int[] { 4, 75, 47, 14 };
                            break;
                        case ErrReviseLevelType.Q:
                            RSBlockA = new int[] { 28, 50, 22, 14 };
                            RSBlockB = new int[] { 6, 51, 23, 14 };
                            break;
                        case ErrReviseLevelType.H:
                            RSBlockA = new int[] { 33, 46, 16, 15 };
                            RSBlockB = new int[] { 4, 47, 17, 15 };
                            break;
                        default:
                            throw new Exception("エラー訂正レベル範囲外");
                    }
                    break;
                // Each level sums to 1828. Q is 8 × 53 + 26 × 54, with 8 × 23 + 26 × 24 = 808 data
                // bytes.
                case SymbolType.Type27:
                    switch (qrCodeInfo.ErrReviseLevel)
                    {
                        case ErrReviseLevelType.L:
                            RSBlockA = new int[] { 8, 152, 122, 15 };
                            RSBlockB = new int[] { 4, 153, 123, 15 };
                            break;
                        case ErrReviseLevelType.M:
                            RSBlockA = new int[] { 22, 73, 45, 14 };
                            RSBlockB = new int[] { 3, 74, 46, 14 };
                            break;
                        case ErrReviseLevelType.Q:
                            RSBlockA = new int[] { 8, 53, 23, 15 };
                            RSBlockB = new int[] { 26, 54, 24, 15 };
                            break;
                        case ErrReviseLevelType.H:
                            RSBlockA = new int[] { 12, 45, 15, 15 };
                            RSBlockB = new int[] { 28, 46, 16, 15 };
                            break;
                        default:
                            throw new Exception("エラー訂正レベル範囲外");
                    }
                    break;
                // Each level sums to 1921. Q has 4 + 31 = 35 blocks of 54 and 55.
                case SymbolType.Type28:
                    switch (qrCodeInfo.ErrReviseLevel)
                    {
                        case ErrReviseLevelType.L:
                            RSBlockA = new int[] { 3, 147, 117, 15 };
                            RSBlockB = new int[] { 10, 148, 118, 15 };
                            break;
                        case ErrReviseLevelType.M:
                            RSBlockA = new int[] { 3, 73, 45, 14 };
                            RSBlockB = new int[] { 23, 74, 46, 14 };
                            break;
                        case ErrReviseLevelType.Q:
                            RSBlockA = new int[] { 4, 54, 24, 15 };
                            RSBlockB = new int[] { 31, 55, 25, 15 };
                            break;
                        case ErrReviseLevelType.H:
                            RSBlockA = new int[] { 11, 45, 15, 15 };
                            RSBlockB = new int[] { 31, 46, 16, 15 };
                            break;
                        default:
                            throw new Exception("エラー訂正レベル範囲外");
                    }
                    break;
                // Each level sums to 2051. At Q, group A is a single block of 53 and group B is 37
                // blocks of 54.
                case SymbolType.Type29:
                    switch (qrCodeInfo.ErrReviseLevel)
                    {
                        case ErrReviseLevelType.L:
                            RSBlockA = new int[] { 7, 146, 116, 15 };
                            RSBlockB = new int[] { 7, 147, 117, 15 };
                            break;
                        case ErrReviseLevelType.M:
                            RSBlockA = new int[] { 21, 73, 45, 14 };
                            RSBlockB = new int[] { 7, 74, 46, 14 };
                            break;
                        case ErrReviseLevelType.Q:
                            RSBlockA = new int[] { 1, 53, 23, 15 };
                            RSBlockB = new int[] { 37, 54, 24, 15 };
                            break;
                        case ErrReviseLevelType.H:
                            RSBlockA = new int[] { 19, 45, 15, 15 };
                            RSBlockB = new int[] { 26, 46, 16, 15 };
                            break;
                        default:
                            throw new Exception("エラー訂正レベル範囲外");
                    }
                    break;
                // Each level sums to 2185. L is 5 × 145 + 10 × 146, with 5 × 115 + 10 × 116 = 1735
                // data bytes.
                case SymbolType.Type30:
                    switch (qrCodeInfo.ErrReviseLevel)
                    {
                        case ErrReviseLevelType.L:
                            RSBlockA = new int[] { 5, 145, 115, 15 };
                            RSBlockB = new int[] { 10, 146, 116, 15 };
                            break;
                        case ErrReviseLevelType.M:
                            RSBlockA = new int[] { 19, 75, 47, 14 };
                            RSBlockB = new int[] { 10, 76, 48, 14 };
                            break;
                        case ErrReviseLevelType.Q:
                            RSBlockA = new int[] { 15, 54, 24, 15 };
                            RSBlockB = new int[] { 25, 55, 25, 15 };
                            break;
                        case ErrReviseLevelType.H:
                            RSBlockA = new int[] { 23, 45, 15, 15 };
                            RSBlockB = new int[] { 25, 46, 16, 15 };
                            break;
                        default:
                            throw new Exception("エラー訂正レベル範囲外");
                    }
                    break;
                // Each level sums to 2323. Q is 42 × 54 + 1 × 55, so in the data rounds only one
                // block reaches the 25th data byte.
                case SymbolType.Type31:
                    switch (qrCodeInfo.ErrReviseLevel)
                    {
                        case ErrReviseLevelType.L:
                            RSBlockA = new int[] { 13, 145, 115, 15 };
                            RSBlockB = new int[] { 3, 146, 116, 15 };
                            break;
                        case ErrReviseLevelType.M:
                            RSBlockA = new int[] { 2, 74, 46, 14 };
                            RSBlockB = new int[] { 29, 75, 47, 14 };
                            break;
                        case ErrReviseLevelType.Q:
                            RSBlockA = new int[] { 42, 54, 24, 15 };
                            RSBlockB = new int[] { 1, 55, 25, 15 };
                            break;
                        case ErrReviseLevelType.H:
                            RSBlockA = new int[] { 23, 45, 15, 15 };
                            RSBlockB = new int[] { 28, 46, 16, 15 };
                            break;
                        default:
                            throw new Exception("エラー訂正レベル範囲外");
                    }
                    break;
                // Each level sums to 2465. L uses only group A, 17 blocks of 145.
                case SymbolType.Type32:
                    switch (qrCodeInfo.ErrReviseLevel)
                    {
                        case ErrReviseLevelType.L:
                            RSBlockA = new int[] { 17, 145, 115, 15 };
                            break;
                        case ErrReviseLevelType.M:
                            RSBlockA = new int[] { 10, 74, 46, 14 };
                            RSBlockB = new int[] { 23, 75, 47, 14 };
                            break;
                        case ErrReviseLevelType.Q:
                            RSBlockA = new int[] { 10, 54, 24, 15 };
                            RSBlockB = new int[] { 35, 55, 25, 15 };
                            break;
                        case ErrReviseLevelType.H:
                            RSBlockA = new int[] { 19, 45, 15, 15 };
                            RSBlockB = new int[] { 35, 46, 16, 15 };
                            break;
                        default:
                            throw new Exception("エラー訂正レベル範囲外");
                    }
                    break;
                // Each level sums to 2611. H is 11 × 45 + 46 × 46, 57 blocks in all.
                case SymbolType.Type33:
                    switch (qrCodeInfo.ErrReviseLevel)
                    {
                        case ErrReviseLevelType.L:
                            RSBlockA = new int[] { 17, 145, 115, 15 };
                            RSBlockB = new int[] { 1, 146, 116, 15 };
                            break;
                        case ErrReviseLevelType.M:
                            RSBlockA = new int[] { 14, 74, 46, 14 };
                            RSBlockB = new int[] { 21, 75, 47, 14 };
                            break;
                        case ErrReviseLevelType.Q:
                            RSBlockA = new int[] { 29, 54, 24, 15 };
                            RSBlockB = new int[] { 19, 55, 25, 15 };
                            break;
                        case ErrReviseLevelType.H:
                            RSBlockA = new int[] { 11, 45, 15, 15 };
                            RSBlockB = new int[] { 46, 46, 16, 15 };
                            break;
                        default:
                            throw new Exception("エラー訂正レベル範囲外");
                    }
                    break;
                // Each level sums to 2761. H is 59 × 46 + 1 × 47, with 59 × 16 + 17 = 961 data
                // bytes.
                case SymbolType.Type34:
                    switch (qrCodeInfo.ErrReviseLevel)
                    {
                        case ErrReviseLevelType.L:
                            RSBlockA = new int[] { 13, 145, 115, 15 };
                            RSBlockB = new int[] { 6, 146, 116, 15 };
                            break;
                        case ErrReviseLevelType.M:
                            RSBlockA = new int[] { 14, 74, 46, 14 };
                            RSBlockB = new int[] { 23, 75, 47, 14 };
                            break;
                        case ErrReviseLevelType.Q:
                            RSBlockA = new int[] { 44, 54, 24, 15 };
                            RSBlockB = new int[] { 7, 55, 25, 15 };
                            break;
                        case ErrReviseLevelType.H:
                            RSBlockA = new int[] { 59, 46, 16, 15 };
                            RSBlockB = new int[] { 1, 47, 17, 15 };
                            break;
                        default:
                            throw new Exception("エラー訂正レベル範囲外");
                    }
                    break;
                // Each level sums to 2876. M is 12 × 75 + 26 × 76.
                case SymbolType.Type35:
                    switch (qrCodeInfo.ErrReviseLevel)
                    {
                        case ErrReviseLevelType.L:
                            RSBlockA = new int[] { 12, 151, 121, 15 };
                            RSBlockB = new int[] { 7, 152, 122, 15 };
                            break;
                        case ErrReviseLevelType.M:
                            RSBlockA = new int[] { 12, 75, 47, 14 };
                            RSBlockB = new int[] { 26, 76, 48, 14 };
                            break;
                        case ErrReviseLevelType.Q:
                            RSBlockA = new int[] { 39, 54, 24, 15 };
                            RSBlockB = new int[] { 14, 55, 25, 15 };
                            break;
                        case ErrReviseLevelType.H:
                            RSBlockA = new int[] { 22, 45, 15, 15 };
                            RSBlockB = new int[] { 41, 46, 16, 15 };
                            break;
                        default:
                            throw new Exception("エラー訂正レベル範囲外");
                    }
                    break;
                // Each level sums to 3034. At H, group A has just 2 blocks and group B has 64.
                case SymbolType.Type36:
                    switch (qrCodeInfo.ErrReviseLevel)
                    {
                        case ErrReviseLevelType.L:
                            RSBlockA = new int[] { 6, 151, 121, 15 };
                            RSBlockB = new int[] { 14, 152, 122, 15 };
                            break;
                        case ErrReviseLevelType.M:
                            RSBlockA = new int[] { 6, 75, 47, 14 };
                            RSBlockB = new int[] { 34, 76, 48, 14 };
                            break;
                        case ErrReviseLevelType.Q:
                            RSBlockA = new int[] { 46, 54, 24, 15 };
                            RSBlockB = new int[] { 10, 55, 25, 15 };
                            break;
                        case ErrReviseLevelType.H:
                            RSBlockA = new int[] { 2, 45, 15, 15 };
                            RSBlockB = new int[] { 64, 46, 16, 15 };
                            break;
                        default:
                            throw new Exception("エラー訂正レベル範囲外");
                    }
                    break;
                // Each level sums to 3196. H is 24 × 45 + 46 × 46, 70 blocks in all.
                case SymbolType.Type37:
                    switch (qrCodeInfo.ErrReviseLevel)
                    {
                        case ErrReviseLevelType.L:
                            RSBlockA = new int[] { 17, 152, 122, 15 };
                            RSBlockB = new int[] { 4, 153, 123, 15 };
                            break;
                        case ErrReviseLevelType.M:
                            RSBlockA = new int[] { 29, 74, 46, 14 };
                            RSBlockB = new int[] { 14, 75, 47, 14 };
                            break;
                        case ErrReviseLevelType.Q:
                            RSBlockA = new int[] { 49, 54, 24, 15 };
                            RSBlockB = new int[] { 10, 55, 25, 15 };
                            break;
                        case ErrReviseLevelType.H:
                            RSBlockA = new int[] { 24, 45, 15, 15 };
                            RSBlockB = new int[] { 46, 46, 16, 15 };
                            break;
                        default:
                            throw new Exception("エラー訂正レベル範囲外");
                    }
                    break;
                // Each level sums to 3362. Q is 48 × 54 + 14 × 55, with 48 × 24 + 14 × 25 = 1502
                // data bytes.
                case SymbolType.Type38:
                    switch (qrCodeInfo.ErrReviseLevel)
                    {
                        case ErrReviseLevelType.L:
                            RSBlockA = new int[] { 4, 152, 122, 15 };
                            RSBlockB = new int[] { 18, 153, 123, 15 };
                            break;
                        case ErrReviseLevelType.M:
                            RSBlockA = new int[] { 13, 74, 46, 14 };
                            RSBlockB = new int[] { 32, 75, 47, 14 };
                            break;
                        case ErrReviseLevelType.Q:
                            RSBlockA = new int[] { 48, 54, 24, 15 };
                            RSBlockB = new int[] { 14, 55, 25, 15 };
                            break;
                        case ErrReviseLevelType.H:
                            RSBlockA = new int[] { 42, 45, 15, 15 };
                            RSBlockB = new int[] { 32, 46, 16, 15 };
                            break;
                        default:
                            throw new Exception("エラー訂正レベル範囲外");
                    }
                    break;
                // Each level sums to 3532. H uses 10 + 67 = 77 blocks.
                case SymbolType.Type39:
                    switch (qrCodeInfo.ErrReviseLevel)
                    {
                        case ErrReviseLevelType.L:
                            RSBlockA = new int[] { 20, 147, 117, 15 };
                            RSBlockB = new int[] { 4, 148, 118, 15 };
                            break;
                        case ErrReviseLevelType.M:
                            RSBlockA = new int[] { 40, 75, 47, 14 };
                            RSBlockB = new int[] { 7, 76, 48, 14 };
                            break;
                        case ErrReviseLevelType.Q:
                            RSBlockA = new int[] { 43, 54, 24, 15 };
                            RSBlockB = new int[] { 22, 55, 25, 15 };
                            break;
                        case ErrReviseLevelType.H:
                            RSBlockA = new int[] { 10, 45, 15, 15 };
                            RSBlockB = new int[] { 67, 46, 16, 15 };
                            break;
                        default:
                            throw new Exception("エラー訂正レベル範囲外");
                    }
                    break;
                // The largest layout in the table, at 3706 codewords per level. H is 20 × 45 + 61
                // × 46: 81 blocks holding 20 × 15 + 61 × 16 = 1276 data bytes.
                case SymbolType.Type40:
                    switch (qrCodeInfo.ErrReviseLevel)
                    {
                        case ErrReviseLevelType.L:
                            RSBlockA = new int[] { 19, 148, 118, 15 };
                            RSBlockB = new int[] { 6, 149, 119, 15 };
                            break;
                        case ErrReviseLevelType.M:
                            RSBlockA = new int[] { 18, 75, 47, 14 };
                            RSBlockB = new int[] { 31, 76, 48, 14 };
                            break;
                        case ErrReviseLevelType.Q:
                            RSBlockA = new int[] { 34, 54, 24, 15 };
                            RSBlockB = new int[] { 34, 55, 25, 15 };
                            break;
                        case ErrReviseLevelType.H:
                            RSBlockA = new int[] { 20, 45, 15, 15 };
                            RSBlockB = new int[] { 61, 46, 16, 15 };
                            break;
                        default:
                            throw new Exception("エラー訂正レベル範囲外");
                    }
                    break;
                // Reached for any SymbolType value not listed above and throws before anything is
                // built.
                default:
                    throw new Exception("シンボルタイプ範囲外");
            }

            // Sums the block counts of whichever groups are set. In every pair in the table, group
            // B's blocks are one codeword longer than A's in both total and data and share A's
            // fourth value, so total minus data is the same for every block of a layout.
            int RSBlockLength = 0;
            if (RSBlockA != null)
            {
                RSBlockLength += RSBlockA[0];
            }
            if (RSBlockB != null)
            {
                RSBlockLength += RSBlockB[0];
            }
            // One slot per block. Every case above sets at least one group, so the array is never
            // empty once the switch has passed.
            RSBlock[] RSBlocks = new RSBlock[RSBlockLength];
            // No is the next free slot in RSBlocks. Both fill loops share it, so B's blocks follow
            // A's, and that order is the order used when interleaving.
            int No = 0;
            if (RSBlockA != null)
            {
                // Each A block takes the next RSBlockA[2] bytes from the front of the list. For
                // Type05 Q, blocks 0 and 1 get bytes 0–14 and 15–29.
                for (int i = 0; i < RSBlockA[0]; i++)
                {
                    // RSBlock receives the block's total length, its data bytes as a new array and
                    // the table's fourth value. GetRange throws ArgumentException if fewer than
                    // RSBlockA[2] bytes remain.
                    RSBlocks[No] = new RSBlock(RSBlockA[1], dataByteList.GetRange(0, RSBlockA[2]).ToArray(), RSBlockA[3]);
                    // Removing the bytes just taken keeps the next block's data at index 0, which
                    // is why GetRange always starts at 0.
                    dataByteList.RemoveRange(0, RSBlockA[2]);
                    No++;
                }
            }
            // B blocks continue where A stopped. For Type05 Q they take bytes 30–45 and 46–61,
            // which uses all 62 bytes. Any bytes left after the last block are never read.
            if (RSBlockB != null)
            {
                for (int i = 0; i < RSBlockB[0]; i++)
                {
                    RSBlocks[No] = new RSBlock(RSBlockB[1], dataByteList.GetRange(0, RSBlockB[2]).ToArray(), RSBlockB[3]);
                    dataByteList.RemoveRange(0, RSBlockB[2]);
                    No++;
                }
            }
            // No is reused as the write position in result, starting again at 0.
            No = 0;
            // Round i writes byte i of every block that has one, in block order. For Type05 Q the
            // output starts b0[0], b1[0], b2[0], b3[0], b0[1] and so on, and round 15 adds only
            // b2[15] and b3[15]. Rounds stop at DataCodeWordsNum, so a data byte at a higher index
            // is not written and extra rounds write nothing.
            for (int i = 0; i < qrCodeInfo.DataCodeWordsNum; i++)
            {
                foreach (RSBlock block in RSBlocks)
                {
                    // Skips blocks already exhausted in this round. This is how the shorter A
                    // blocks drop out before B's final data byte.
                    if (i < block.DataCodeWords.Length)
                    {
                        result[No++] = block.DataCodeWords[i];
                    }
                }
            }
            // The same round-robin over each block's RSCodeWords, continuing straight after the
            // data. For Type05 Q the data fills result[0] to result[61], so these start at
            // result[62]. Rounds stop at ErrReviseCodeWordsNum.
            for (int i = 0; i < qrCodeInfo.ErrReviseCodeWordsNum; i++)
            {
                foreach (RSBlock block in RSBlocks)
                {
                    // The same length check as in the data rounds, so a block with fewer
                    // RSCodeWords drops out of later rounds instead of throwing.
                    if (i < block.RSCodeWords.Length)
                    {
                        result[No++] = block.RSCodeWords[i];
                    }
                }
            }

            // Holds all data rounds followed by all RSCodeWords rounds. Any tail past the last
            // codeword written keeps its initial zero.
            return result;
        }
    }
}

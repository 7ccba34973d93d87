using System;
using System.Collections;
using System.Collections.Generic;

namespace LibQRCode.Encoding
{
    /// <summary>
    /// 入力文字列を８ビットバイトモードのビット列に符号化します
    /// </summary>
    class Encoder
    {
        /// <summary>
        /// Encodes the text's Shift_JIS bytes as mode 0100, character count, data, terminator and
        /// pad codewords, exactly info.DataCodeWordsNum bytes long. info is replaced by the
        /// smallest size, from its own size on, that holds the data at its level.
        /// </summary>
        public static List<BitArray> EncodeToBitArrayList(string text, ref QRCodeInfo info)
        {
            byte[] bytes = System.Text.Encoding.GetEncoding("shift-jis").GetBytes(text);

            // 文字数指示子は Type09 までが８ビット、Type10 からは１６ビット
            QRCodeInfo fitted = null;
            int countBits = 0;
            int used = 0;
            for (SymbolType t = info.SymbolType; fitted == null && t <= SymbolType.Type40; t++)
            {
                countBits = t <= SymbolType.Type09 ? 8 : 16;
                used = 4 + countBits + 8 * bytes.Length;
                QRCodeInfo candidate = new QRCodeInfo(t, info.ErrReviseLevel);
                if (used <= 8 * candidate.DataCodeWordsNum)
                    fitted = candidate;
            }
            if (fitted == null)
                throw new Exception("データが大きすぎてシンボルに収まりません");
            info = fitted;

            List<BitArray> list = new List<BitArray>();
            list.Add(ToBits(4, 4));
            list.Add(ToBits(bytes.Length, countBits));
            foreach (byte b in bytes)
                list.Add(ToBits(b, 8));

            // 終端パターン（最大４ビットの０）と、８ビット境界までの０
            int capacityBits = 8 * info.DataCodeWordsNum;
            int zeros = Math.Min(4, capacityBits - used);
            zeros += (8 - (used + zeros) % 8) % 8;
            if (zeros > 0)
                list.Add(new BitArray(zeros));
            used += zeros;

            // 埋め草コード語 11101100 と 00010001 を交互に
            for (bool first = true; used < capacityBits; used += 8, first = !first)
                list.Add(ToBits(first ? 0xEC : 0x11, 8));

            return list;
        }

        /// <summary>
        /// value の下位 length ビットを、最上位ビットを先頭にして並べます
        /// </summary>
        private static BitArray ToBits(int value, int length)
        {
            BitArray ba = new BitArray(length);
            for (int i = 0; i < length; i++)
                ba[i] = ((value >> (length - 1 - i)) & 1) == 1;
            return ba;
        }
    }
}

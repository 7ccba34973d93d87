/*
 * Checks the byte-mode bit stream from Encoder against hand-worked codewords, and checks how it
 * picks the symbol size. Pack joins the returned bit arrays into bytes, so each result compares as
 * a codeword array. In the size test, info is passed by ref again and again, so each call starts
 * from the size the previous call left.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Xunit;
using Encoder = LibQRCode.Encoding.Encoder;

namespace LibQRCode.Tests
{
    public class EncoderTests
    {
        static byte[] Pack(List<BitArray> bits)
        {
            bool[] all = bits.SelectMany(ba => ba.Cast<bool>()).ToArray();
            // The encoder pads to whole codewords, so a stray bit count fails here before any byte
            // comparison.
            Assert.Equal(0, all.Length % 8);
            // Bit k of each group of eight weighs 128 >> k, so the first bit is the high bit, as
            // ToBits writes it.
            return Enumerable.Range(0, all.Length / 8)
                .Select(i => (byte)Enumerable.Range(0, 8).Sum(k => all[8 * i + k] ? 128 >> k : 0))
                .ToArray();
        }

        [Fact]
        public void ByteModeLaysOutShiftJisBytesTerminatorAndPadCodewords()
        {
            QRCodeInfo info = new QRCodeInfo(SymbolType.Type01, ErrReviseLevelType.H);
            // 'A' is 0x41 and 'あ' is 0x82 0xA0 in Shift_JIS, so the count is 3. That uses 4+8+24 =
            // 36 of 72 bits, and 4 terminator zeros reach 40, a byte boundary. This leaves 4 pad
            // codewords.
            byte[] bytes = Pack(Encoder.EncodeToBitArrayList("Aあ", ref info));
            // 0100, count 3, 0x41 0x82 0xA0, 0000, then 11101100 / 00010001 up to 9 codewords.
            Assert.Equal(new byte[] { 0x40, 0x34, 0x18, 0x2A, 0x00, 0xEC, 0x11, 0xEC, 0x11 }, bytes);
        }

        [Fact]
        public void TheSmallestSizeFromTheGivenOneIsChosenAndTheInfoRebuilt()
        {
            // Type01 L holds 17 bytes: 19 data codewords less the mode and count indicators.
            QRCodeInfo info = new QRCodeInfo(SymbolType.Auto, ErrReviseLevelType.L);
            // 17 bytes need 4+8+136 = 148 bits, which fits in 152 (19 codewords).
            Encoder.EncodeToBitArrayList(new string('x', 17), ref info);
            Assert.Equal(SymbolType.Type01, info.SymbolType);

            // 18 bytes need 156 bits, which is over 152, so the search moves on to Type02.
            Encoder.EncodeToBitArrayList(new string('x', 18), ref info);
            Assert.Equal(SymbolType.Type02, info.SymbolType);
            Assert.Equal(10, info.ErrReviseCodeWordsNum);

            // A size set through the Symbol setter is a lower bound, and the stale
            // error-correction count is rebuilt for it.
            info.SymbolType = SymbolType.Type05;
            List<BitArray> bits = Encoder.EncodeToBitArrayList("x", ref info);
            Assert.Equal(SymbolType.Type05, info.SymbolType);
            Assert.Equal(26, info.ErrReviseCodeWordsNum);
            // "x" needs only 20 bits, yet the list is padded to all 108 data codewords of the size
            // it was given.
            Assert.Equal(108, Pack(bits).Length);
        }

        [Fact]
        public void TextTooLongForType40Throws()
        {
            // Type40 H holds 1276 data codewords, 1273 bytes of text.
            QRCodeInfo info = new QRCodeInfo(SymbolType.Auto, ErrReviseLevelType.H);
            // 4+16+8·1273 = 10204 bits fits in 10208. This call leaves info at Type40.
            Encoder.EncodeToBitArrayList(new string('x', 1273), ref info);
            Assert.Equal(SymbolType.Type40, info.SymbolType);
            // 1274 bytes need 10212 bits. The search starts at Type40 and has no larger size to
            // try.
            Exception e = Assert.Throws<Exception>(() => Encoder.EncodeToBitArrayList(new string('x', 1274), ref info));
            Assert.NotEmpty(e.Message);
        }
    }
}

/*
 * Checks one Reed-Solomon block, 26 codewords in total with 16 data, so n = 10 check codewords,
 * against known values. Assert.Same shows the block keeps the caller's data array itself rather
 * than a copy.
 */
using LibQRCode.ErrorRevising;
using Xunit;

namespace LibQRCode.Tests
{
    public class RSBlockTests
    {
        [Fact]
        public void CheckCodewordsAreTheRemainderOverGF256()
        {
            byte[] data = { 32, 91, 11, 120, 209, 114, 220, 77, 67, 64, 236, 17, 236, 17, 236, 17 };
            RSBlock block = new RSBlock(26, data, 2);
            Assert.Equal(new byte[] { 196, 35, 39, 119, 235, 215, 231, 226, 93, 23 }, block.RSCodeWords);
            Assert.Same(data, block.DataCodeWords);
        }
    }
}

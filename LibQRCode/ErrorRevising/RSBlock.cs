namespace LibQRCode.ErrorRevising
{
    /// <summary>
    /// ＲＳブロック：一つのブロックのデータコード語と、そのリード・ソロモン誤り訂正コード語
    /// </summary>
    class RSBlock
    {
        /// <summary>
        /// GF(256) の指数表と対数表（原始多項式 x^8+x^4+x^3+x^2+1 = 0x11D、α = 2）
        /// </summary>
        static readonly byte[] exp = new byte[256];
        static readonly byte[] log = new byte[256];

        static RSBlock()
        {
            int x = 1;
            for (int i = 0; i < 255; i++)
            {
                exp[i] = (byte)x;
                log[x] = (byte)i;
                x <<= 1;
                if (x > 255)
                    x ^= 0x11D;
            }
        }

        byte[] dataCodeWords;
        byte[] rsCodeWords;

        /// <summary>
        /// The check codewords are the remainder of data(x)·x^n divided by
        /// g(x) = (x - α^0)(x - α^1)…(x - α^(n-1)), highest term first, with
        /// n = totalCodeWords - dataCodeWords.Length. capacity, the number of codewords the block
        /// can correct, follows from n and is not needed here.
        /// </summary>
        public RSBlock(int totalCodeWords, byte[] dataCodeWords, int capacity)
        {
            this.dataCodeWords = dataCodeWords;
            int n = totalCodeWords - dataCodeWords.Length;

            // 生成多項式（最高次の係数 1 を先頭に n+1 個）
            byte[] g = new byte[n + 1];
            g[0] = 1;
            for (int i = 0; i < n; i++)
            {
                for (int j = i + 1; j > 0; j--)
                    g[j] ^= Multiply(g[j - 1], exp[i]);
            }

            // 多項式の割り算の余り
            rsCodeWords = new byte[n];
            foreach (byte d in dataCodeWords)
            {
                byte factor = (byte)(d ^ rsCodeWords[0]);
                for (int k = 0; k < n - 1; k++)
                    rsCodeWords[k] = (byte)(rsCodeWords[k + 1] ^ Multiply(g[k + 1], factor));
                rsCodeWords[n - 1] = Multiply(g[n], factor);
            }
        }

        private static byte Multiply(byte a, byte b)
        {
            if (a == 0 || b == 0)
                return 0;
            return exp[(log[a] + log[b]) % 255];
        }

        public byte[] DataCodeWords
        {
            get { return dataCodeWords; }
        }

        public byte[] RSCodeWords
        {
            get { return rsCodeWords; }
        }
    }
}

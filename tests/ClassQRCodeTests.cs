/*
 * Tests ClassQRCode only through its public methods. The Encode text must decode back to the
 * message with ZXing's own decoder, the blocks must join back into the Encode result, and an
 * unknown level must leave no result and no blocks.
 */
using System;
using CRUFL_PelriNex;
using Xunit;
using ZXing.Common;
using ZXing.QrCode.Internal;

namespace CRUFL_PelriNex.Tests
{
    public class ClassQRCodeTests
    {
        [Fact]
        public void EncodeRowsReadBackAsTheMessage()
        {
            // RemoveEmptyEntries drops the empty piece after the final "\r\n", leaving one string
            // per module row.
            String[] rows = new ClassQRCode().Encode("Hello", "M", 0).Split("\r\n", StringSplitOptions.RemoveEmptyEntries);
            // A square BitMatrix fits because a QR Code symbol has as many rows as columns.
            BitMatrix bits = new BitMatrix(rows.Length);
            for (int y = 0; y < rows.Length; y++)
            {
                for (int x = 0; x < rows[y].Length; x++)
                {
                    bits[x, y] = rows[y][x] == '1';
                }
            }
            // 21 rows is version 1, the smallest symbol, which "Hello" at level M fits.
            Assert.Equal(21, rows.Length);
            DecoderResult read = new Decoder().decode(bits, null);
            Assert.Equal("Hello", read.Text);
            // This check catches rows that were read transposed, since the decoder can still read
            // a mirrored symbol.
            Assert.False(read.Other is QRCodeDecoderMetaData meta && meta.IsMirrored);
        }

        [Fact]
        public void BlocksJoinBackToTheEncodeResult()
        {
            ClassQRCode qrCode = new ClassQRCode();
            String result = qrCode.Encode(new String('A', 900), "L", 3);
            // 85 rows of 85 modules and "\r\n" are 7,395 characters: exactly 29 blocks.
            Assert.Equal(29, qrCode.NumBlocks());
            String joined = "";
            for (int i = 1; i <= qrCode.NumBlocks(); i++)
            {
                joined += qrCode.GetBlocks(i);
            }
            Assert.Equal(result, joined);
            Assert.Equal("", qrCode.GetBlocks(0));
        }

        [Fact]
        public void UnknownLevelGivesEmptyResultAndNoBlocks()
        {
            ClassQRCode qrCode = new ClassQRCode();
            qrCode.Encode("Hello", "M", 0);
            Assert.Equal("", qrCode.Encode("Hello", "X", 0));
            // The failed second Encode must also clear the blocks left by the first one, so the
            // count is 0 and not the earlier number.
            Assert.Equal(0, qrCode.NumBlocks());
        }
    }
}

/*
 * Builds a QR Code symbol with ZXing.Net at a chosen error correction level and mask pattern, and
 * writes its modules row by row as '1' and '0' text. The constructor only stores the inputs. All
 * the work happens in Encode, so an unknown level or a failed encode shows up only when Encode is
 * called.
 */
using System;
using System.Collections.Generic;
using ZXing;
using ZXing.QrCode.Internal;

namespace Net.PelriNex.BarcodeFontsStandard2D
{
    /// <summary>
    /// The QR Code that ZXing.Net builds, as font text: '1' dark, '0' light, rows ended by "\r\n".
    /// </summary>
    public class QR
    {
        private String m_data;
        private String m_ecl;
        private int m_mask;

        public QR(String data, String ecl, int mask)
        {
            this.m_data = data;
            this.m_ecl = ecl;
            this.m_mask = mask;
        }

        public String Encode()
        {
            ErrorCorrectionLevel level;
            switch (this.m_ecl)
            {
                case "L": level = ErrorCorrectionLevel.L; break;
                case "M": level = ErrorCorrectionLevel.M; break;
                case "Q": level = ErrorCorrectionLevel.Q; break;
                case "H": level = ErrorCorrectionLevel.H; break;
                // Only the exact uppercase letters L, M, Q and H are accepted, so "m" or "Low"
                // throw here.
                default: throw new BarcodeException("Unknown error correction level: " + this.m_ecl, 1);
            }

            Dictionary<EncodeHintType, object> hints = new Dictionary<EncodeHintType, object>();
            // The mask is passed to ZXing as a hint, so ZXing uses that pattern instead of
            // choosing one itself.
            hints[EncodeHintType.QR_MASK_PATTERN] = this.m_mask;
            ByteMatrix matrix = Encoder.encode(this.m_data, level, hints).Matrix;

            String res = "";
            for (int y = 0; y < matrix.Height; y++)
            {
                for (int x = 0; x < matrix.Width; x++)
                {
                    // The indexer takes the column first. A module counts as dark only when its
                    // value is exactly 1, and any other value is written as '0'.
                    res += matrix[x, y] == 1 ? "1" : "0";
                }
                // Each row ends in "\r\n", so a 21-module symbol gives 21 × 23 = 483 characters.
                res += "\r\n";
            }
            return res;
        }
    }
}

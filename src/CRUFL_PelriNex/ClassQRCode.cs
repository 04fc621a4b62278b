/*
 * Wraps QR encoding in a COM-visible class: Encode builds a QR from the message, error-correction
 * level and mask and stores the encoded string in m_result (an empty string on any exception).
 * NumBlocks and GetBlocks then hand that stored string out in 255-character pieces, so Encode must
 * be called first.
 */
using System;
using System.Runtime.InteropServices;
using Net.PelriNex.BarcodeFontsStandard2D;

namespace CRUFL_PelriNex
{
    [ComSourceInterfaces(typeof(QRCode_Events))]
    [Guid("A29E2A34-B45C-46E0-AC86-E02371038E05")]
    [ClassInterfaceAttribute(ClassInterfaceType.None)]
    public class ClassQRCode : QRCodeInterface
    {
        private string m_result = "";

        public string Encode(string csInputMessage, string ecl, int mask)
        {
            string res = "";

            try
            {
                QR q = new QR(csInputMessage, ecl, mask);
                res = q.Encode();
            }
            catch (System.Exception)
            {
                res = "";
            }

            m_result = res;
            return res;
        }

        public int NumBlocks()
        {
            if (m_result == null || m_result == "")
            {
                return 0;
            }
            // Rounds up: a 600-character result gives (600+254)/255 = 3 blocks, the last holding
            // 90 characters.
            return (m_result.Length + 254) / 255;
        }

        public string GetBlocks(int blockCounter)
        {
            // Block numbers are 1-based, so zero or a negative number returns an empty string.
            int j = blockCounter - 1;
            string res = "";
            if (j < 0)
            {
                return res;
            }
            for (int i = 0; i < 255; i++)
            {
                int offset = i + j * 255;
                if (offset < m_result.Length)
                {
                    res += m_result[offset].ToString();
                }
                else
                {
                    break;
                }
            }
            return res;
        }

    }
}

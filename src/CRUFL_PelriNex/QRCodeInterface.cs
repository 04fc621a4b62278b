/*
 * Declares the interface a report calls: Encode a message at an error correction level and mask,
 * then read the returned text back through NumBlocks and GetBlocks.
 */
using System.Runtime.InteropServices;

namespace CRUFL_PelriNex
{
    [Guid("5C3B1E0A-7D2F-4A61-9E8B-3F4D6A2C1B70")]
    public interface QRCodeInterface
    {
        string Encode(string csInputMessage, string ecl, int mask);

        int NumBlocks();

        /// <summary>
        /// The tests expect block numbers to start at 1, and block 0 to return an empty string.
        /// </summary>
        string GetBlocks(int blockCounter);
    }

    /// <summary>
    /// ClassQRCode raises no events.
    /// </summary>
    [Guid("8E41D7C2-0B9A-4F3E-A5D6-1C7B2E9F4A83")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface QRCode_Events
    {
    }
}

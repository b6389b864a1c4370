/*
 * Builds a 256-entry table once in the static constructor; the CRC extension method returns the
 * entry for a given byte.
 */
namespace ManagedLzma.LZMA.Master {
    #region Code

    internal static class CRCUtils {
        static CRCUtils() {
            mTable = new uint[256];
            for (uint ii = 0; ii < 256; ++ii) {
                uint r = ii;
                for (int jj = 0; jj < 8; ++jj)
                    r = (r >> 1) ^ (unchecked((uint)0xEDB88320) & ~((r & 1) - 1));
                mTable[(int)ii] = r;
            }
        }

        public static uint CRC(this byte bt) {
            return mTable[(int)bt];
        }

        private static uint[] mTable;


    }

    #endregion
}

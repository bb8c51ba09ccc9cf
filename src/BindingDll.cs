using System.Runtime.InteropServices;

namespace EmvTran
{
    /// <summary>
    /// The native record encryption library of a 32-bit process: KeepT encrypts, OpenT decrypts.
    /// </summary>
    public static class BindingDll
    {
        [DllImport("TranFinalDll.dll")]
        public static extern int KeepT(byte[] data, int dataLen, byte[] result, ref int resultLen, byte[] key, int keyLen, byte[] reserved);

        [DllImport("TranFinalDll.dll")]
        public static extern int OpenT(byte[] data, int dataLen, byte[] result, ref int resultLen, byte[] key, int keyLen, byte[] reserved);
    }

    /// <summary>
    /// The native record encryption library of a 64-bit process.
    /// </summary>
    public static class BindingDll64
    {
        [DllImport("TranFinalDll64.dll")]
        public static extern int KeepT(byte[] data, int dataLen, byte[] result, ref int resultLen, byte[] key, int keyLen, byte[] reserved);

        [DllImport("TranFinalDll64.dll")]
        public static extern int OpenT(byte[] data, int dataLen, byte[] result, ref int resultLen, byte[] key, int keyLen, byte[] reserved);
    }
}

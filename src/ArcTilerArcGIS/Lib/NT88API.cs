/*
 * Declares entry points into the native NT88.dll through P/Invoke, all with the stdcall convention
 * and ANSI string marshaling; the class holds no state, and callers use these signatures directly.
 */
using System.Text;
using System.Runtime.InteropServices;

namespace ArcTilerArcGIS.Lib
{
    public class NT88API
    {
        [DllImport("NT88.dll", CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Ansi)]
        internal static extern int NTFindFirst(string lpKeyValue);

        /// <summary>
        /// Native code writes into the StringBuilder's buffer, so the caller must give it enough
        /// capacity before the call.
        /// </summary>
        [DllImport("NT88.dll", CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Ansi)]
        internal static extern int NTGetHardwareID(StringBuilder lpBuffer);

        [DllImport("NT88.dll", CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Ansi)]
        internal static extern int NTLogin(string lpPassword);

        /// <summary>
        /// Byte arrays are passed to native code as pointers to their data, and the native side
        /// writes into lpBuff in place.
        /// </summary>
        [DllImport("NT88.dll", CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Ansi)]
        internal static extern int NTRead(int AddrBlock, int AddrInblock, byte[] lpBuff);
        [DllImport("NT88.dll", CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Ansi)]
        internal static extern int NTWrite(int AddrBlock, int AddrInblock, byte[] lpBuff);
        /// <summary>
        /// The native side sees only pointers, so lens carries the data length alongside the
        /// arrays.
        /// </summary>
        [DllImport("NT88.dll", CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Ansi)]
        internal static extern int NT3DESCBCDecrypt(byte[] key, byte[] szIn, int lens);
        [DllImport("NT88.dll", CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Ansi)]
        internal static extern int NT3DESCBCEncrypt(byte[] key, byte[] szIn, int lens);
        [DllImport("NT88.dll", CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Ansi)]
        internal static extern int NTCheckLicense(int lpBuffer);
        /// <summary>
        /// Only NTLogout is public; the others are internal to this assembly.
        /// </summary>
        [DllImport("NT88.dll", CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Ansi)]
        public static extern int NTLogout();
    }
}

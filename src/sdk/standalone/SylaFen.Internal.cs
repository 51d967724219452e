/*
 * Declares the entry points into the native "patisdk" library, each using the Cdecl calling
 * convention, and the delegate type the native side calls back with log messages. Each setter
 * hands one string, flag or function pointer to native code.
 */
using System;
using System.Runtime.InteropServices;

namespace Seltaria.Internal
{
    static class SeltariaSDKNativeLibraryDesktop
    {
        [DllImport("patisdk", CallingConvention = CallingConvention.Cdecl)]
        public static extern void _patiunity_setEncryptedClientData(string data);
        
        [DllImport("patisdk", CallingConvention = CallingConvention.Cdecl)]
        public static extern void _patiunity_setMarketName(string data);

        [DllImport("patisdk", CallingConvention = CallingConvention.Cdecl)]
        public static extern void _patiunity_setPackageName(string data);

        [DllImport("patisdk", CallingConvention = CallingConvention.Cdecl)]
        public static extern void _patiunity_setLogDelegate(System.IntPtr fp);

        [DllImport("patisdk", CallingConvention = CallingConvention.Cdecl)]
        public static extern void _patiunity_setUsingPrivacyInfo([MarshalAs(UnmanagedType.I1)] bool use);

        /// <summary>
        /// Function pointers made from this delegate use Cdecl, so native code can call them
        /// directly.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        internal delegate void RawLogDelegate (int logType, System.IntPtr log);
    }
}

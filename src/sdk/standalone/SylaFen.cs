/*
 * Forwards configuration values to the native library and turns a managed log callback into a
 * native function pointer. SetLogDelegate keeps the wrapping delegate in static fields, replacing
 * any earlier one on each call.
 */
using Seltaria.Internal;
using System.Runtime.InteropServices;

namespace Seltaria
{
    public static class SylaFen
    {
        /// <summary>
        /// Keeps the current wrapper delegate reachable while native code holds its function
        /// pointer.
        /// </summary>
        static GCHandle _rawLogDelegateHandle;
        
        public static void SetEncryptedClientData(string data)
        {
            SeltariaSDKNativeLibraryDesktop._patiunity_setEncryptedClientData(data);
        }

        public static void SetMarketName(string data)
        {
            SeltariaSDKNativeLibraryDesktop._patiunity_setMarketName(data);
        }

        public static void SetPackageName(string data)
        {
            SeltariaSDKNativeLibraryDesktop._patiunity_setPackageName(data);
        }

        public static void SetUsingPrivacyInfo(bool use)
        {
            SeltariaSDKNativeLibraryDesktop._patiunity_setUsingPrivacyInfo(use);
        }

        public enum LogType : int
        {
            Debug = 0,
            Info = 1,
        }

        public delegate void LogDelegate(LogType type, string log);

        static SeltariaSDKNativeLibraryDesktop.RawLogDelegate _rawLogDelegate = null;
        
        public static void SetLogDelegate(LogDelegate d)
        {
            // Frees the previous handle first, so a replaced wrapper can be collected.
            if (_rawLogDelegate != null) {
                _rawLogDelegateHandle.Free();
                _rawLogDelegate = null;
            }
            
            if (d != null) {
                _rawLogDelegate = new(
                    (int logType, System.IntPtr logPtr) =>
                    {
                        // No range check: values other than 0 or 1 become unnamed LogType values.
                        LogType type = (LogType)logType;
                        // Copies a null-terminated ANSI string from native memory; a zero pointer
                        // gives null.
                        string log = Marshal.PtrToStringAnsi(logPtr);
                        d(type, log);
                    }
                );
                
                // Without this handle the wrapper could be collected while the pointer passed
                // below is still in use.
                _rawLogDelegateHandle = GCHandle.Alloc(_rawLogDelegate);
                SeltariaSDKNativeLibraryDesktop._patiunity_setLogDelegate(Marshal.GetFunctionPointerForDelegate(_rawLogDelegate));
            } else {
                // A zero pointer clears the native callback.
                SeltariaSDKNativeLibraryDesktop._patiunity_setLogDelegate(System.IntPtr.Zero);
            }
        }
    }
}

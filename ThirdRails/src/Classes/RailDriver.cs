using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace ThirdRails.Classes
{
    /// <summary>
    /// Reads Train Simulator Classic through its native RailDriver64 library, which the caller
    /// makes loadable first (SetDllDirectory on the simulator's plugins folder). Controller ids
    /// 400 latitude, 401 longitude, 404 gradient, 406-408 scenario hours, minutes and seconds;
    /// lower ids index the loco's controller list. Nothing calls the library before Init (values
    /// read zero) and Init is not inlined, so it is looked up only after the folder is set.
    /// </summary>
    public static class RailDriver
    {
        private const string RailDriverDll = "RailDriver64.dll";

        private static bool _connected;

        public enum RDid
        {
            Speedometer = 0,
            AWSReset = 1
        }

        public enum RDmod
        {
            Current = 0,
            Minimum = 1,
            Maximum = 2
        }

        [DllImport(RailDriverDll)]
        private static extern void SetRailDriverConnected(int connected);

        [DllImport(RailDriverDll, EntryPoint = "GetControllerValue")]
        private static extern float NativeGetControllerValue(int id, int mode);

        [DllImport(RailDriverDll, EntryPoint = "GetRailSimValue")]
        private static extern float NativeGetRailSimValue(int id, int mode);

        [DllImport(RailDriverDll, EntryPoint = "SetRailSimValue")]
        private static extern void NativeSetRailSimValue(int id, float value);

        [DllImport(RailDriverDll)]
        private static extern IntPtr GetLocoName();

        [DllImport(RailDriverDll)]
        private static extern IntPtr GetControllerList();

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Init()
        {
            SetRailDriverConnected(1);
            _connected = true;
        }

        public static void Close()
        {
            Call(() => { SetRailDriverConnected(0); return true; }, false);
            _connected = false;
        }

        public static string GetLoco()
        {
            return Marshal.PtrToStringAnsi(Call(() => GetLocoName(), IntPtr.Zero)) ?? string.Empty;
        }

        public static float GetControllerValue(int id, int mode = 0)
        {
            return Call(() => NativeGetControllerValue(id, mode), 0f);
        }

        public static float GetRailSimValue(RDid id, RDmod mode)
        {
            return Call(() => NativeGetRailSimValue((int)id, (int)mode), 0f);
        }

        public static void SetRailSimValue(RDid id, int value)
        {
            Call(() => { NativeSetRailSimValue((int)id, value); return true; }, false);
        }

        /// <summary>
        /// The loco's controller names; the index of a name is its controller id.
        /// </summary>
        public static List<string> GetControllerKeyList()
        {
            var list = Marshal.PtrToStringAnsi(Call(() => GetControllerList(), IntPtr.Zero)) ?? string.Empty;
            return list.Split(new[] { '|' }, StringSplitOptions.RemoveEmptyEntries).ToList();
        }

        /// <summary>
        /// The AFB (automatic speed control) target speed, or null when the loco has no AFB
        /// controller.
        /// </summary>
        public static int? GetAFBValue(List<string> keys)
        {
            var index = IndexOf(keys, "AFB");
            return index < 0 ? (int?)null : Convert.ToInt32(GetControllerValue(index));
        }

        /// <summary>
        /// True while the AWS warning sounds on a moving train; warning tells whether the loco
        /// counts a warning (AWSWarnCount) besides.
        /// </summary>
        public static bool GetAWSAlarmActive(List<string> keys, int speed, out bool warning)
        {
            var warnIndex = IndexOf(keys, "AWSWarnCount");
            warning = warnIndex >= 0 && GetControllerValue(warnIndex) > 0;
            var index = IndexOf(keys, "AWS");
            return index >= 0 && speed > 0 && GetControllerValue(index) > 0;
        }

        /// <summary>
        /// Calls the library once Init has run. The call sits in a lambda, compiled only when it
        /// runs: Mono looks the library up when it compiles a caller and keeps a failure.
        /// </summary>
        private static T Call<T>(Func<T> native, T notConnected)
        {
            return _connected ? native() : notConnected;
        }

        private static int IndexOf(List<string> keys, string name)
        {
            return keys == null ? -1 : keys.FindIndex(k => string.Equals(k, name, StringComparison.OrdinalIgnoreCase));
        }
    }
}

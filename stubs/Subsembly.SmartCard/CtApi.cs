// Stand-in for Subsembly.SmartCard.CtApi: the CT-API (card terminal API) wrapper. It loads the
// terminal's CT-API DLL and calls its CT_init, CT_data and CT_close entry points; it is a device
// interface, so without the vendor's DLL on a Windows machine every call fails with ERR_HTSI.
using System;
using System.Runtime.InteropServices;

namespace Subsembly.SmartCard.CtApi
{
    /// <summary>Destination and source addresses of CT-API (DAD/SAD).</summary>
    public enum CtApiAddress : byte
    {
        Card = 0,
        KT = 0,
        CT = 1,
        Terminal = 1,
        Host = 2,
        SecondaryCard = 2,
    }

    public enum CtApiReturnCode : sbyte
    {
        OK = 0,
        ERR_INVALID = -1,
        ERR_CT = -8,
        ERR_TRANS = -10,
        ERR_MEMORY = -11,
        ERR_HOST = -127,
        ERR_HTSI = -128,
    }

    /// <summary>Functional units of a CT-BCS terminal.</summary>
    public enum CtApiFunctionalUnit : byte
    {
        CardTerminal = 0,
        CardSlot = 1,
        SecondaryCardSlot = 2,
    }

    public class CtApiException : Exception
    {
        public CtApiException(CtApiReturnCode returnCode)
            : base("CT-API call failed: " + returnCode)
        {
            ReturnCode = returnCode;
        }

        public CtApiException(CtApiReturnCode returnCode, string message)
            : base(message)
        {
            ReturnCode = returnCode;
        }

        public CtApiReturnCode ReturnCode { get; private set; }
    }

    public class CtApiWrapper : IDisposable
    {
        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        private delegate sbyte CtInitFunction(ushort ctn, ushort pn);

        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        private delegate sbyte CtDataFunction(ushort ctn, ref byte dad, ref byte sad, ushort lenc, byte[] command, ref ushort lenr, byte[] response);

        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        private delegate sbyte CtCloseFunction(ushort ctn);

        [DllImport("kernel32", SetLastError = true, CharSet = CharSet.Unicode)]
        private static extern IntPtr LoadLibrary(string path);

        [DllImport("kernel32", SetLastError = true, CharSet = CharSet.Ansi)]
        private static extern IntPtr GetProcAddress(IntPtr module, string name);

        [DllImport("kernel32", SetLastError = true)]
        private static extern bool FreeLibrary(IntPtr module);

        private const int MaxResponseLength = 65536 + 2;

        private readonly string _DllPath, _InitName, _DataName, _CloseName;
        private IntPtr _Module;
        private CtInitFunction _CtInit;
        private CtDataFunction _CtData;
        private CtCloseFunction _CtClose;
        private ushort _Ctn;

        public CtApiWrapper(string dllPath)
            : this(dllPath, "CT_init", "CT_data", "CT_close")
        {
        }

        public CtApiWrapper(string dllPath, string initName, string dataName, string closeName)
        {
            if (string.IsNullOrEmpty(dllPath))
                throw new ArgumentNullException("dllPath");
            _DllPath = dllPath;
            _InitName = initName;
            _DataName = dataName;
            _CloseName = closeName;
        }

        public bool IsInitialized { get; private set; }

        public void CtInit(int ctn, int pn)
        {
            Load();
            _Ctn = (ushort)ctn;
            Check(_CtInit(_Ctn, (ushort)pn));
            IsInitialized = true;
        }

        public void CtData(ref CtApiAddress dad, ref CtApiAddress sad, int lenc, byte[] command, ref int lenr, byte[] response)
        {
            if (!IsInitialized)
                throw new CtApiException(CtApiReturnCode.ERR_INVALID, "CT-API not initialized.");
            byte d = (byte)dad, s = (byte)sad;
            ushort length = (ushort)Math.Min(lenr, Math.Min(response.Length, ushort.MaxValue));
            Check(_CtData(_Ctn, ref d, ref s, (ushort)lenc, command, ref length, response));
            dad = (CtApiAddress)d;
            sad = (CtApiAddress)s;
            lenr = length;
        }

        /// <summary>Sends the command from the host to the address and returns the full response.</summary>
        public void SendCommand(CtApiAddress dad, int lenc, byte[] command, out byte[] response)
        {
            CtApiAddress sad = CtApiAddress.Host;
            byte[] buffer = new byte[MaxResponseLength];
            int lenr = buffer.Length;
            CtData(ref dad, ref sad, lenc, command, ref lenr, buffer);
            response = new byte[lenr];
            Array.Copy(buffer, response, lenr);
        }

        /// <summary>Sends a CT-BCS command to the terminal and returns the status word.</summary>
        public int SendBcsCommand(byte[] command, out byte[] response)
        {
            SendCommand(CtApiAddress.CT, command.Length, command, out response);
            return StatusWord(response);
        }

        /// <summary>CT-BCS REQUEST ICC (20 12); the answer to reset comes back in atr.</summary>
        public int BcsRequestIcc(CtApiFunctionalUnit unit, byte p2, byte[] data, out byte[] atr)
        {
            byte[] response;
            int sw = SendBcsCommand(new CardCommandAPDU(0x20, 0x12, (byte)unit, p2, data, 0).GenerateBytes(), out response);
            atr = new byte[Math.Max(0, response.Length - 2)];
            Array.Copy(response, atr, atr.Length);
            return sw;
        }

        /// <summary>CT-BCS EJECT ICC (20 15).</summary>
        public int BcsEjectIcc(CtApiFunctionalUnit unit, byte p2, byte[] data)
        {
            return SendBcsCommand(new CardCommandAPDU(0x20, 0x15, (byte)unit, p2, data).GenerateBytes(), out _);
        }

        public void CtClose()
        {
            if (!IsInitialized)
                return;
            IsInitialized = false;
            Check(_CtClose(_Ctn));
        }

        public void Dispose()
        {
            try
            {
                CtClose();
            }
            finally
            {
                if (_Module != IntPtr.Zero)
                {
                    FreeLibrary(_Module);
                    _Module = IntPtr.Zero;
                }
            }
        }

        private void Load()
        {
            if (_Module != IntPtr.Zero)
                return;
            try
            {
                _Module = LoadLibrary(_DllPath);
            }
            catch (DllNotFoundException)
            {
                // No Windows loader on this system.
                throw new CtApiException(CtApiReturnCode.ERR_HTSI, "CT-API DLL cannot be loaded here: " + _DllPath);
            }
            if (_Module == IntPtr.Zero)
                throw new CtApiException(CtApiReturnCode.ERR_HTSI, "CT-API DLL cannot be loaded: " + _DllPath);
            _CtInit = Function<CtInitFunction>(_InitName);
            _CtData = Function<CtDataFunction>(_DataName);
            _CtClose = Function<CtCloseFunction>(_CloseName);
        }

        private T Function<T>(string name) where T : class
        {
            IntPtr address = GetProcAddress(_Module, name);
            if (address == IntPtr.Zero)
                throw new CtApiException(CtApiReturnCode.ERR_HTSI, "CT-API entry point missing: " + name);
            return (T)(object)Marshal.GetDelegateForFunctionPointer(address, typeof(T));
        }

        private static void Check(sbyte returnCode)
        {
            if (returnCode != 0)
                throw new CtApiException((CtApiReturnCode)returnCode);
        }

        private static int StatusWord(byte[] response)
        {
            if (response == null || response.Length < 2)
                return 0;
            return (response[response.Length - 2] << 8) | response[response.Length - 1];
        }
    }
}

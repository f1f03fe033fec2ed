/*
 * Handles a trial dialog and reads a network hardware address. Sirial_Munbers passes a serial
 * number, group, trial limits, message, product string and password to InsLocker.TrialMaker, shows
 * its dialog and maps the result to 0 for Test, 1 for RealVersion or 2 otherwise. GetMacAddress
 * calls the native GetAdaptersAddresses through P/Invoke into an unmanaged buffer, copies the
 * first record into the IP_Adapter_Addresses class declared here and formats its hardware address
 * bytes as colon-separated hex. The two methods share no state.
 */
using System;
using System.Net.NetworkInformation;
using System.Runtime.InteropServices;

namespace GaussianFWHMFit
{
    class clsSirialNumbers {
        [DllImport("Iphlpapi.dll", EntryPoint = "GetAdaptersAddresses")]
        public static extern uint GetAdaptersAddresses(uint Family, uint flags, IntPtr Reserved, IntPtr PAdaptersAddresses, ref uint pOutBufLen);

        /// <summary>When retrived, CharSet MUST be set to CharSet.Auto</summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)]
        public class IP_Adapter_Addresses {
            /// <summary>
            /// Fields follow the native adapter record's leading layout in order;
            /// Marshal.PtrToStructure fills them sequentially from the buffer, so reordering or
            /// retyping any field shifts every later one.
            /// </summary>
            public UInt32 Length;
            public UInt32 IfIndex;
            public IntPtr Next;

            public IntPtr AdapterName;
            public IntPtr FirstUnicastAddress;
            public IntPtr FirstAnycastAddress;
            public IntPtr FirstMulticastAddress;
            public IntPtr FirstDnsServerAddress;
            public IntPtr DnsSuffix;
            public IntPtr Description;
            public IntPtr FriendlyName;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
            public byte[] PhysicalAddress;
            public UInt32 PhysicalAddressLength;
            public UInt32 flags;
            public UInt32 Mtu;
            public UInt32 IfType;
            public UInt32 OperStatus;
            public UInt32 Ipv6IfIndex;
            public UInt32 ZoneIndices;
            public IntPtr FirstPrefix;
        }
        public int Sirial_Munbers(string aTyrSirialNumber, string aTyrSirialGrup
                                    , int aTryDayCount, int aTryExecCount
                                    , string aMsg, string aPrductStr, ref string aPasswd) {
            

            // : を消す
            aTyrSirialNumber = aTyrSirialNumber.Replace(":", "");

            // Program Name
            System.IO.FileInfo fi = new System.IO.FileInfo(
                System.Reflection.Assembly.GetEntryAssembly().Location);

            // The serial number has had its colons removed, so a colon-separated value such as
            // 0A:1B:2C:3D:4E:5F reaches TrialMaker as 0A1B2C3D4E5F.
            InsLocker.TrialMaker tm = new InsLocker.TrialMaker(aTyrSirialNumber, aPasswd, aPrductStr, aMsg, aTryDayCount, aTryExecCount, aTyrSirialGrup);
            byte[] key = new byte[24]; // TripleDES key placeholder
            tm.TripleDESKey = key;


            InsLocker.TrialMaker.RunTypes guiRunType = tm.ShowDialog();

            int Ret = 0;
            if (guiRunType == InsLocker.TrialMaker.RunTypes.Test) {
                // テスト起動のとき
                Ret = 0;
            } else if (guiRunType == InsLocker.TrialMaker.RunTypes.RealVersion) {
                // 本番起動成功
                Ret = 1;
                // Only this branch writes aPasswd, so on Test or any other result the caller keeps
                // the value it passed in.
                aPasswd = tm.Password;
            } else {
                Ret = 2;
            }

            return (Ret);
        }

        public string GetMacAddress() {
            string mac = string.Empty;

            string rst = "";

            try {


                IntPtr buffer = IntPtr.Zero;
                uint uOutBufLen = 100;

                buffer = Marshal.AllocHGlobal(100);
                // The first call offers a 100-byte buffer; a return of 111 leads to freeing it and
                // calling again with a buffer of the size the first call wrote into uOutBufLen.
                uint ret = GetAdaptersAddresses(0, 0, (System.IntPtr)0, buffer, ref uOutBufLen);
                if (ret == 111) {
                    Marshal.FreeHGlobal(buffer);
                    buffer = Marshal.AllocHGlobal((int)uOutBufLen);
                    ret = GetAdaptersAddresses(0, 0, (System.IntPtr)0, buffer, ref uOutBufLen);
                }

                // Create an empty struct for the P/Invoke to fill with the data
                IP_Adapter_Addresses adap = new IP_Adapter_Addresses();
                IntPtr adapPtr = buffer;
                if (adapPtr != IntPtr.Zero) {
                    // Move the header into the struct, so we can see idex, etc.
                    Marshal.PtrToStructure(adapPtr, adap);

                    // retrieve the adapter name and friendly name
                    string AdapterName = Marshal.PtrToStringAnsi(adap.AdapterName);
                    string FriendlyName = Marshal.PtrToStringAuto(adap.FriendlyName);

                    // Retrive the MAC address
                    for (int i = 0; i < 6; i++) {
                        // Formats the first six of the eight PhysicalAddress bytes as two-digit
                        // uppercase hex with colons between: bytes 10, 27, 44, 61, 78, 95 give
                        // 0A:1B:2C:3D:4E:5F.
                        mac += string.Format("{0:X2}", adap.PhysicalAddress[i]);
                        if (i < 5) {
                            mac += ":";
                        }
                    }
                    adapPtr = adap.Next;
                }
                rst = mac;

            } catch (Exception ex) {
                string strMsg = ex.Message;
                // Any exception yields an empty string rather than a partial address.
                rst = "";

            }
            return (rst);

        }
    }

}

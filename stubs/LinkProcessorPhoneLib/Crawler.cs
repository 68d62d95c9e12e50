// Stand-in for the maker's COM licence/connection component; COM activation does not exist under Mono and there is no key.
using System;
using System.Net.NetworkInformation;
using System.Runtime.InteropServices;

namespace LinkProcessorPhoneLib
{
    [Guid("A33386EE-323E-4F29-BE79-B6240386CD4B")]
    public class Crawler
    {
        /// <summary>Whether the program counts as registered. Default false; nothing in the app or this
        /// stand-in ever sets it - only a test's own call does.</summary>
        public static bool Registered;

        private int gridProperty;
        private int connection = 2;

        public int GridPrinting { get { return 1; } }

        public int Initialize(int windowHandle, string machineFingerprint) { return Registered ? GridPrinting : 0; }

        public int CheckGridVals() { return Registered ? 1 : 0; }

        /// <summary>Always refuses: there is no key, nothing is ever registered.</summary>
        public int Activate() { return 0; }

        public int IsInternetAvailable() { return NetworkInterface.GetIsNetworkAvailable() ? 1 : 0; }

        public string GetImportInfo { get { return "http://localhost/registration/check?id="; } }

        public int nxyz232 { get { return 60000; } }

        public string GetWorkerProc() { return "PC-" + Environment.MachineName; }

        public int GridPropertyA { get { return gridProperty; } }

        public int GridProptery { set { gridProperty = value; } }

        public int GetConnVal { get { return 1; } }

        public int GetnConnVal { get { return 2; } }

        public void setConnection(int value) { connection = value; }

        public int GetConnection() { return connection; }
    }
}

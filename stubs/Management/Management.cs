// Stand-in for WMI (System.Management): a Windows service; Mono throws NotImplementedException on GetInstances.
using System.Collections;

namespace System.Management
{
    public class ManagementClass
    {
        public ManagementClass(string className) { }

        /// <summary>WMI has no instances here: always empty.</summary>
        public ManagementObjectCollection GetInstances() { return new ManagementObjectCollection(); }
    }

    public class ManagementObjectCollection : IEnumerable
    {
        public IEnumerator GetEnumerator() { return new object[0].GetEnumerator(); }
    }

    public class ManagementBaseObject
    {
        public object this[string propertyName] { get { return null; } }
    }

    public class ManagementObject : ManagementBaseObject { }
}

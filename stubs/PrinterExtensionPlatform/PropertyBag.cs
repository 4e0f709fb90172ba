// Stand-in for the Windows printer extension platform: a printer property bag held in memory.
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using PrinterExtensionLib;

namespace PrinterExtensionPlatform
{
    /// <summary>
    /// A missing name throws KeyNotFoundException, a value of another type InvalidCastException.
    /// </summary>
    public class PropertyBag : IPrinterPropertyBag
    {
        private readonly Dictionary<string, object> m_Values = new Dictionary<string, object>();

        public int GetBool(string bstrName) { return (bool)m_Values[bstrName] ? 1 : 0; }

        public void SetBool(string bstrName, int bValue) { m_Values[bstrName] = bValue != 0; }

        public int GetInt32(string bstrName) { return (int)m_Values[bstrName]; }

        public void SetInt32(string bstrName, int nValue) { m_Values[bstrName] = nValue; }

        public string GetString(string bstrName) { return (string)m_Values[bstrName]; }

        public void SetString(string bstrName, string bstrValue) { m_Values[bstrName] = bstrValue; }

        /// <summary>
        /// Writes the address of a new CoTaskMem copy of the bytes into the cell at ppValue; the
        /// caller frees it. Zero bytes still get an address.
        /// </summary>
        public void GetBytes(string bstrName, out uint pcbValue, IntPtr ppValue)
        {
            byte[] value = (byte[])m_Values[bstrName];
            IntPtr buffer = Marshal.AllocCoTaskMem(Math.Max(value.Length, 1));
            Marshal.Copy(value, 0, buffer, value.Length);
            Marshal.WriteIntPtr(ppValue, buffer);
            pcbValue = (uint)value.Length;
        }

        public void SetBytes(string bstrName, uint cbValue, ref byte pValue)
        {
            m_Values[bstrName] = MemoryMarshal.CreateReadOnlySpan(ref pValue, (int)cbValue).ToArray();
        }

        public System.Runtime.InteropServices.ComTypes.IStream GetReadStream(string bstrName)
        {
            return new ComStream((byte[])m_Values[bstrName], null);
        }
    }
}

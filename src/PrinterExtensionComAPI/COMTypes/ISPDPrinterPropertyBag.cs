/*
 * Named property store with typed getters and setters for bool, int, string and byte arrays, plus
 * a read stream for a named entry; every value is keyed by a string name.
 */
using System.IO;

namespace PrinterExtensionComAPI.COMTypes
{
    public interface ISPDPrinterPropertyBag
    {
        bool GetBool( string bstrName );

        void SetBool( string bstrName, bool bValue );

        int GetInt( string bstrName );

        void SetInt( string bstrName, int nValue );

        string GetString( string bstrName );

        void SetString( string bstrName, string bstrValue );

        byte[] GetBytes( string bstrName );

        void SetBytes( string bstrName, byte[] pValue );

        Stream GetReadStream( string bstrName );
    }
}

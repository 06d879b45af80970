/*
 * Declares a GUID-tagged DOM character-data interface that extends IDOMNode with reading,
 * appending, inserting, deleting and replacing text by offset and count.
 */
namespace Borland.Vcl
{
    using System.Runtime.InteropServices;
    using Borland.Delphi;

    [TUnitName("Borland.Vcl.XmlDom")]
    [Guid("2BF4C0E4-096E-11D4-83DA-00C04F60B2DD")]
    public interface IDOMCharacterData : IDOMNode
    {
        string substringData(int offset, int count);

        void appendData([In] string data);

        void insertData(int offset, [In] string data);

        void deleteData(int offset, int count);

        void replaceData(int offset, int count, [In] string data);
    }
}

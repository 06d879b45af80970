namespace gumruk
{
    /// <summary>
    /// Request envelope and port of the control service that gumruk.Units.Kontrol lists. Nothing
    /// calls a member of theirs: the program sends its control requests through gumruk6.
    /// </summary>
    public class TGelen
    {
    }

    public class Gumruk_Biztalk_EImzaTescil_Kontrol_KontrolTalepPort : System.Web.Services.Protocols.SoapHttpClientProtocol
    {
    }
}

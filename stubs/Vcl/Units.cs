// Stand-in for the VCL and Indy unit classes (Borland.Vcl.Units.*, Id*.Units.*): each runs the
// units it uses when it initialises, as the compiler's unit classes do. Members of a unit live in
// the stand-in file of that unit (SysUtils and DateUtils below).
using System;
using System.Globalization;
using System.IO;
using System.Runtime.CompilerServices;

namespace Borland.Vcl.Units
{
    public sealed partial class ADODB
    {
        static ADODB() { RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle); }
    }

    public sealed partial class Buttons
    {
        static Buttons() { RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle); }
    }

    public sealed partial class Classes
    {
        static Classes() { RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle); }
    }

    public sealed partial class ComCtrls
    {
        static ComCtrls() { RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle); }
    }

    public sealed partial class Controls
    {
        static Controls() { RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle); }
    }

    public sealed partial class DBCtrls
    {
        static DBCtrls() { RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle); }
    }

    public sealed partial class DBGrids
    {
        static DBGrids() { RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle); }
    }

    public sealed partial class DBTables
    {
        static DBTables() { RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle); }
    }

    public sealed partial class DateUtils
    {
        static DateUtils() { RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle); }
    }

    public sealed partial class Db
    {
        static Db() { RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle); }
    }

    public sealed partial class Dialogs
    {
        static Dialogs() { RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle); }
    }

    public sealed partial class ExtCtrls
    {
        static ExtCtrls() { RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle); }
    }

    public sealed partial class Forms
    {
        static Forms() { RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle); }
    }

    public sealed partial class Graphics
    {
        static Graphics() { RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle); }
    }

    public sealed partial class Grids
    {
        static Grids() { RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle); }
    }

    public sealed partial class ImgList
    {
        static ImgList() { RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle); }
    }

    public sealed partial class Mask
    {
        static Mask() { RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle); }
    }

    public sealed partial class Menus
    {
        static Menus() { RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle); }
    }

    public sealed partial class Messages
    {
        static Messages() { RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle); }
    }

    public sealed partial class StdCtrls
    {
        static StdCtrls() { RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle); }
    }

    public sealed partial class SysUtils
    {
        static SysUtils() { RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle); }
    }

    public sealed partial class Variants
    {
        static Variants() { RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle); }
    }

    public sealed partial class Types
    {
        static Types() { RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle); }
    }

    public sealed partial class XmlDoc
    {
        static XmlDoc() { RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle); }
    }

    public sealed partial class XmlIntf
    {
        static XmlIntf() { RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle); }
    }

    public sealed partial class SysUtils
    {
        public static string DecimalSeparator { get { return CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator; } }
        public static string IntToStr(int AValue) { return AValue.ToString(CultureInfo.InvariantCulture); }
        public static int StrToInt(string AText) { return int.Parse(AText.Trim(), NumberStyles.Integer, CultureInfo.InvariantCulture); }
        public static double StrToFloat(string AText) { return double.Parse(AText.Trim(), NumberStyles.Float, CultureInfo.CurrentCulture); }
        /// <summary>Upper case for the ASCII letters only, as VCL's UpperCase.</summary>
        public static string UpperCase(string AText)
        {
            char[] chars = (AText ?? "").ToCharArray();
            for (int i = 0; i < chars.Length; i++) chars[i] = Borland.Delphi.Units.System.UpCase(chars[i]);
            return new string(chars);
        }
        public static DateTime Date() { return DateTime.Today; }
        public static string DateToStr(DateTime AValue) { return AValue.ToString(CultureInfo.CurrentCulture.DateTimeFormat.ShortDatePattern); }
        public static bool FileExists(string AFileName) { return File.Exists(AFileName); }
        public static string ExtractFileExt(string AFileName) { return Path.GetExtension(AFileName ?? ""); }
    }

    public sealed partial class DateUtils
    {
        // The Julian date of the TDateTime epoch, 30 December 1899.
        private const double JulianEpoch = 2415018.5;
        public static double DateTimeToJulianDate(DateTime AValue) { return AValue.ToOADate() + JulianEpoch; }
        public static DateTime JulianDateToDateTime(double AValue) { return DateTime.FromOADate(AValue - JulianEpoch); }
    }
}

namespace IdBaseComponent.Units
{
    public sealed class IdBaseComponent
    {
        static IdBaseComponent() { RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle); }
    }
}

namespace IdComponent.Units
{
    public sealed class IdComponent
    {
        static IdComponent() { RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle); }
    }
}

namespace IdUDPBase.Units
{
    public sealed class IdUDPBase
    {
        static IdUDPBase() { RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle); }
    }
}

namespace IdUDPServer.Units
{
    public sealed class IdUDPServer
    {
        static IdUDPServer() { RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle); }
    }
}

namespace IdUDPClient.Units
{
    public sealed class IdUDPClient
    {
        static IdUDPClient() { RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle); }
    }
}

namespace IdSocketHandle.Units
{
    public sealed class IdSocketHandle
    {
        static IdSocketHandle() { RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle); }
    }
}

namespace IdCustomTCPServer.Units
{
    public sealed class IdCustomTCPServer
    {
        static IdCustomTCPServer() { RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle); }
    }
}

namespace IdTCPServer.Units
{
    public sealed class IdTCPServer
    {
        static IdTCPServer() { RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle); }
    }
}

namespace IdTCPConnection.Units
{
    public sealed class IdTCPConnection
    {
        static IdTCPConnection() { RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle); }
    }
}

namespace IdSimpleServer.Units
{
    public sealed class IdSimpleServer
    {
        static IdSimpleServer() { RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle); }
    }
}

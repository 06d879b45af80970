// Stand-in for the VCL and Indy unit classes (Borland.Vcl.Units.*, Id*.Units.*) that the program's
// units initialise. None has anything to initialise, so each is an empty class. Members of a unit
// live in the stand-in file of that unit (SysUtils and DateUtils below).
using System;
using System.Globalization;
using System.IO;

namespace Borland.Vcl.Units
{
    public sealed partial class ADODB { }

    public sealed partial class Buttons { }

    public sealed partial class Classes { }

    public sealed partial class ComCtrls { }

    public sealed partial class Controls { }

    public sealed partial class DBCtrls { }

    public sealed partial class DBGrids { }

    public sealed partial class DBTables { }

    public sealed partial class DateUtils { }

    public sealed partial class Db { }

    public sealed partial class Dialogs { }

    public sealed partial class ExtCtrls { }

    public sealed partial class Forms { }

    public sealed partial class Graphics { }

    public sealed partial class Grids { }

    public sealed partial class ImgList { }

    public sealed partial class Mask { }

    public sealed partial class Menus { }

    public sealed partial class Messages { }

    public sealed partial class StdCtrls { }

    public sealed partial class SysUtils { }

    public sealed partial class Variants { }

    public sealed partial class Types { }

    public sealed partial class XmlDoc { }

    public sealed partial class XmlIntf { }

    public sealed partial class SysUtils
    {
        /// <summary>
        /// Read-only here and a string from the current culture, whereas Delphi's DecimalSeparator
        /// is a Char variable the program can assign.
        /// </summary>
        public static string DecimalSeparator { get { return CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator; } }
        public static string IntToStr(int AValue) { return AValue.ToString(CultureInfo.InvariantCulture); }
        /// <summary>
        /// A '$' hex prefix, which Delphi's StrToInt reads, throws FormatException here, and bad
        /// text raises .NET exceptions rather than EConvertError.
        /// </summary>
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
    public sealed class IdBaseComponent { }
}

namespace IdComponent.Units
{
    public sealed class IdComponent { }
}

namespace IdUDPBase.Units
{
    public sealed class IdUDPBase { }
}

namespace IdUDPServer.Units
{
    public sealed class IdUDPServer { }
}

namespace IdUDPClient.Units
{
    public sealed class IdUDPClient { }
}

namespace IdSocketHandle.Units
{
    public sealed class IdSocketHandle { }
}

namespace IdCustomTCPServer.Units
{
    public sealed class IdCustomTCPServer { }
}

namespace IdTCPServer.Units
{
    public sealed class IdTCPServer { }
}

namespace IdTCPConnection.Units
{
    public sealed class IdTCPConnection { }
}

namespace IdSimpleServer.Units
{
    public sealed class IdSimpleServer { }
}

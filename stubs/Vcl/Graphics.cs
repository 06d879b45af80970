// Stand-in for VCL's Graphics unit (Borland.Vcl): the TColor values the program and the views
// use, and their Windows Forms colours.
using System.Drawing;

namespace Borland.Vcl
{
    /// <summary>A VCL colour: $00BBGGRR, or a system colour ($FF000000 and the system index).</summary>
    public enum TColor : int
    {
        clBlack = 0x000000, clMaroon = 0x000080, clGreen = 0x008000, clOlive = 0x008080,
        clNavy = 0x800000, clPurple = 0x800080, clTeal = 0x808000, clGray = 0x808080,
        clSilver = 0xC0C0C0, clRed = 0x0000FF, clLime = 0x00FF00, clYellow = 0x00FFFF,
        clBlue = 0xFF0000, clFuchsia = 0xFF00FF, clAqua = 0xFFFF00, clWhite = 0xFFFFFF,
        clWindow = unchecked((int)0xFF000005), clWindowText = unchecked((int)0xFF000008),
        clBtnFace = unchecked((int)0xFF00000F), clInfoBk = unchecked((int)0xFF000018)
    }
}

namespace Borland.Vcl.Units
{
    using Borland.Vcl;

    public sealed partial class Graphics
    {
        public const TColor clBtnFace = TColor.clBtnFace;

        /// <summary>The Windows Forms colour of a VCL colour.</summary>
        internal static Color ToColor(TColor AColor)
        {
            switch (AColor)
            {
                case TColor.clWindow: return SystemColors.Window;
                case TColor.clWindowText: return SystemColors.WindowText;
                case TColor.clBtnFace: return SystemColors.Control;
                case TColor.clInfoBk: return SystemColors.Info;
            }
            int bgr = (int)AColor & 0xFFFFFF;
            return Color.FromArgb(bgr & 0xFF, (bgr >> 8) & 0xFF, (bgr >> 16) & 0xFF);
        }
    }
}

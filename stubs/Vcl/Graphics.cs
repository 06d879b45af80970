// Stand-in for VCL's Graphics unit (Borland.Vcl): the TColor values the program and the views
// use, and their Windows Forms colours.
using System.Drawing;

namespace Borland.Vcl
{
    /// <summary>A VCL colour: $00BBGGRR, or a system colour ($FF000000 and the system index).</summary>
    public enum TColor : int
    {
        clBlack = 0x000000, clGreen = 0x008000, clRed = 0x0000FF, clYellow = 0x00FFFF,
        clWindowText = unchecked((int)0xFF000008), clBtnFace = unchecked((int)0xFF00000F)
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
                case TColor.clWindowText: return SystemColors.WindowText;
                case TColor.clBtnFace: return SystemColors.Control;
            }
            int bgr = (int)AColor & 0xFFFFFF;
            return Color.FromArgb(bgr & 0xFF, (bgr >> 8) & 0xFF, (bgr >> 16) & 0xFF);
        }
    }
}

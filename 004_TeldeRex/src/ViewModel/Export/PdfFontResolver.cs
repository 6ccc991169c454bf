using System.IO;
using PdfSharp.Fonts;

namespace TeldeRex.ViewModel.Export
{
    /// <summary>
    /// Gives PDFsharp the fonts of the PDF export. PDFsharp finds no fonts by itself here, so every
    /// family is drawn with DejaVu Sans from Debian's fonts-dejavu-core package; italic is
    /// simulated.
    /// </summary>
    public class PdfFontResolver : IFontResolver
    {
        private const string FontDirectory = "/usr/share/fonts/truetype/dejavu/";

        public FontResolverInfo ResolveTypeface(string familyName, bool isBold, bool isItalic)
        {
            return new FontResolverInfo(isBold ? "DejaVuSans-Bold" : "DejaVuSans", false, isItalic);
        }

        public byte[] GetFont(string faceName)
        {
            return File.ReadAllBytes(FontDirectory + faceName + ".ttf");
        }
    }
}

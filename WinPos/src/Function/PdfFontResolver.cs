using System.IO;
using PdfSharp.Fonts;

namespace WinPos.Function
{
    /// <summary>
    /// Gives PDFsharp the TrueType files of the faces the PDF pieces name, from Debian's font
    /// packages: Noto Sans Thai (fonts-noto-core), Arimo (fonts-croscore), and Laksaman
    /// (fonts-tlwg-laksaman-ttf, a Sarabun clone) for TH SarabunPSK and any other face.
    /// </summary>
    public class PdfFontResolver : IFontResolver
    {
        public FontResolverInfo ResolveTypeface(string familyName, bool bold, bool italic)
        {
            string file = familyName == "Noto Sans Thai" ? "noto/NotoSansThai-" + (bold ? "Bold" : "Regular")
                : familyName == "Arimo" ? "croscore/Arimo-" + (bold ? "Bold" : "Regular")
                : "tlwg/Laksaman" + (bold ? "-Bold" : "");
            return new FontResolverInfo("/usr/share/fonts/truetype/" + file + ".ttf");
        }

        public byte[] GetFont(string faceName)
        {
            return File.ReadAllBytes(faceName);
        }
    }
}

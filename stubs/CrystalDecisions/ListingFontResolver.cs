// Part of the Crystal Reports stand-in: PDFsharp core finds no fonts by itself, so the listing's
// PDF is written in TLWG Laksaman (Latin and Thai; Debian's fonts-tlwg-laksaman, which
// .ci/cups.sh installs). This resolver serves only that family. It is installed, as PDFsharp's
// fallback resolver, only when no resolver is set at all; PDFsharp refuses any change of resolver
// once a font has been used, so the program must set its own FontResolver at start-up.
using System;
using System.IO;
using System.Linq;
using PdfSharp.Fonts;

namespace CrystalDecisions.CrystalReports.Engine
{
    internal class ListingFontResolver : IFontResolver
    {
        public const string Family = "Laksaman";
        private static readonly string[] _folders = { "/usr/share/fonts", "/usr/local/share/fonts" };
        private static readonly object _lock = new object();

        /// <summary>
        /// The family to write the listing in: Laksaman, unless the program's own resolver is set
        /// and does not know it, when the program's receipt face is used.
        /// </summary>
        public static string FamilyInUse()
        {
            lock (_lock)
            {
                if (GlobalFontSettings.FontResolver == null && GlobalFontSettings.FallbackFontResolver == null)
                    GlobalFontSettings.FallbackFontResolver = new ListingFontResolver();
            }
            IFontResolver program = GlobalFontSettings.FontResolver;
            return program == null || program.ResolveTypeface(Family, false, false) != null ? Family : "TH SarabunPSK";
        }

        public FontResolverInfo ResolveTypeface(string familyName, bool bold, bool italic)
        {
            if (!string.Equals(familyName, Family, StringComparison.OrdinalIgnoreCase))
                return null;
            return new FontResolverInfo(Family + (bold ? "-Bold" : string.Empty) + (italic ? (bold ? "Italic" : "-Italic") : string.Empty));
        }

        public byte[] GetFont(string faceName)
        {
            string file = _folders.Where(Directory.Exists)
                .SelectMany(f => Directory.EnumerateFiles(f, faceName + ".ttf", SearchOption.AllDirectories))
                .FirstOrDefault();
            if (file == null)
                throw new FileNotFoundException($"Font file {faceName}.ttf not found; install fonts-tlwg-laksaman (see .ci/cups.sh).");
            return File.ReadAllBytes(file);
        }
    }
}

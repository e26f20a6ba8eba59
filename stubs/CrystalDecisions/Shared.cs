// Stand-in for the CrystalDecisions.Shared enums the project uses, written from its calls.
namespace CrystalDecisions.Shared
{
    public enum PaperSize
    {
        /// <summary>The printer's own paper.</summary>
        DefaultPaperSize,
        PaperA4
    }

    public enum ExportFormatType
    {
        PortableDocFormat
    }
}

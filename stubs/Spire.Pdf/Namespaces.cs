// Namespaces of Spire.PDF that the project's files import without using anything from them
// (frmLicensePlate.Events/.Pricing, frmLicensePlatePVS.Fields). A namespace exists only through a type, so each
// holds one empty internal class, which no caller can see.
namespace Spire.Pdf.Barcode { internal static class NamespaceMarker { } }
namespace Spire.Pdf.Conversion { internal static class NamespaceMarker { } }
namespace Spire.Pdf.General { internal static class NamespaceMarker { } }
namespace Spire.Pdf.Graphics { internal static class NamespaceMarker { } }
namespace Spire.Pdf.Graphics.Filters { internal static class NamespaceMarker { } }
namespace Spire.Pdf.Widget { internal static class NamespaceMarker { } }

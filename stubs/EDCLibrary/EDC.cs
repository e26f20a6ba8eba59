// Stand-in for EDCLibrary, the card terminal's library, written from the project's calls. The
// project uses only the terminal model enum (Models/Master.cs, Function/EDCRabbit.cs lists its
// names in a combo box, and config.ini keeps the chosen name); the library's real model names are
// not known here, so the one value is generic. Nothing in the project talks to the terminal.
namespace EDCLibrary.EDC
{
    public enum Models
    {
        Generic
    }
}

// Namespaces the project's files import without using anything from them (frmD2H.Management/.Fields,
// frmLicensePlate, frmLicensePlatePVS.Fields). A namespace exists only through a type, so each holds one
// empty internal class, which no caller can see.
namespace EDCLibrary.Common { internal static class NamespaceMarker { } }
namespace EDCLibrary.Models { internal static class NamespaceMarker { } }
namespace EDCLibrary.MySqlDB { internal static class NamespaceMarker { } }
namespace EDCLibrary.Services { internal static class NamespaceMarker { } }
namespace EDCLibrary.Services.Drivers { internal static class NamespaceMarker { } }

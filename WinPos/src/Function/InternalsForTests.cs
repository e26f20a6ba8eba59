[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("WinPos.Tests")]

// Stand-in for the WinFormAnimation package, which is not served here.
// Typing.PdfExportAndEvents.cs names the namespace in a using directive and calls none of its
// types, so the namespace is all it holds.
namespace WinFormAnimation
{
}

/*
 * Declares an opaque value type, fixed at 8 bytes by StructLayout, that NativeCppClass marks as a
 * native C++ class.
 */
namespace CrtImplementationDetails {
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 8)]
    [Microsoft.VisualC.DebugInfoInPDB]
    [Microsoft.VisualC.MiscellaneousBits(64)]
    [System.Runtime.CompilerServices.NativeCppClass]
    internal struct LanguageSupport {
        private long data;
    }
}

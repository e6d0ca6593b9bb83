/*
 * Holds the native error as an opaque 24-byte block; FC2Exception copies and destroys it only
 * through these native calls.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Microsoft.VisualC;

namespace FlyCapture2
{
	[StructLayout(LayoutKind.Sequential, Size = 24)]
	[MiscellaneousBits(64)]
	[NativeCppClass]
	[DebugInfoInPDB]
	internal struct Error
	{
		private long data;

		[SpecialName]
		public static unsafe void CopyFrom(FlyCapture2.Error* error, FlyCapture2.Error* source)
		{
			Methods.CopyError(error, source);
		}

		[SpecialName]
		public static unsafe void Destruct(FlyCapture2.Error* error)
		{
			Methods.DestroyError(error);
		}
	}
}

/*
 * Declares the P/Invoke entry points into the native BIMimport.dll and the constants passed to
 * them. openModel returns a 64-bit model handle that most other calls take as their first
 * argument, and closeModel releases it. Text-returning calls take the first byte of a caller-owned
 * buffer plus its capacity, and geometry calls fill caller-owned float and int arrays through ref
 * parameters. No calling convention or character set is given, so the runtime defaults apply:
 * strings are marshalled as ANSI and bool as a 4-byte Win32 BOOL.
 */
using System.Runtime.InteropServices;

namespace BIMimport
{
	public static class BIMimportDLL
	{
		/// <summary>
		/// File type codes for openModel's type argument; Model.Open passes the literal 101, which
		/// equals FILE_TYPE_IFC.
		/// </summary>
		internal const long FILE_TYPE_IFC	= 101;
		internal const long FILE_TYPE_GBXML = 102;

		/// <summary>
		/// Each flag has exactly one bit set, at the position its number names (flagbit4 = 0x10 = 1
		/// &lt;&lt; 4), so several can be combined with bitwise OR into one long; bits 16 to 30
		/// have no constant.
		/// </summary>
		public const long flagbit0  = 0x0000000000000001;
		public const long flagbit1  = 0x0000000000000002;
		public const long flagbit2  = 0x0000000000000004;
		public const long flagbit3  = 0x0000000000000008;
		public const long flagbit4  = 0x0000000000000010;
		public const long flagbit5  = 0x0000000000000020;
		public const long flagbit6  = 0x0000000000000040;
		public const long flagbit7  = 0x0000000000000080;
		public const long flagbit8  = 0x0000000000000100;
		public const long flagbit9  = 0x0000000000000200;
		public const long flagbit10 = 0x0000000000000400;
		public const long flagbit11 = 0x0000000000000800;
		public const long flagbit12 = 0x0000000000001000;
		public const long flagbit13 = 0x0000000000002000;
		public const long flagbit14 = 0x0000000000004000;
		public const long flagbit15 = 0x0000000000008000;
		public const long flagbit31 = 0x0000000080000000;

		[DllImport("BIMimport.dll")]
		internal static extern long debugSettings(int spaceOffset, int spaceCount, int spaceMaximumNOFaces);

		/// <summary>
		/// C# long is 64 bits, so every long parameter and return value must line up with a 64-bit
		/// integer on the native side.
		/// </summary>
		[DllImport("BIMimport.dll")]
		internal static extern long openModel(string fileName, string schemaNameIFC3, string schemaNameIFC4, long type, double epsilon, bool mergeColumns);

		[DllImport("BIMimport.dll")]
		internal static extern long closeModel(long input);

		[DllImport("BIMimport.dll")]
		public static extern void setBuffersFormat(long model, long setting, long mask);

		[DllImport("BIMimport.dll")]
		public static extern void getBuffersSizes(long model, ref long vertexBufferSize, ref long indexBufferSize, ref long maxSingleVertices, ref long maxSingleIndices, bool incSubfaces);

		/// <summary>
		/// Only the address of each array's first element reaches native code and no length is
		/// passed, so the caller's arrays must be large enough for everything written into them.
		/// </summary>
		[DllImport("BIMimport.dll")]
		public static extern void getBuffers(long model, ref float vertexBuffer, ref int indexBuffer);

		[DllImport("BIMimport.dll")]
		public static extern void getObjectBuffers(long model, long objectID, ref float vertexBuffer, ref int indexBuffer, ref long triangleCount);

		[DllImport("BIMimport.dll")]
		public static extern void getObjectBoundingBox(long model, long objectID, ref float vertexBuffer, ref int indexBuffer, ref long triangleCount);

		[DllImport("BIMimport.dll")]
		public static extern void getObjectSize(long model, long objectID, ref long vertexCount, ref long indexCount, ref long triangleCount);

		[DllImport("BIMimport.dll")]
		public static extern void cleanupMemory(long model);

		[DllImport("BIMimport.dll")]
		public static extern void getBuffersObjectOffsets(long model, long objectID, ref long vertexOffset, ref long indexOffset, ref long triangleCount);

		/// <summary>
		/// The array holding the XML element is pinned for the call, and maxSizeXML tells the
		/// native side how many bytes it may write starting at that element.
		/// </summary>
		[DllImport("BIMimport.dll")]
		internal static extern long retrieveStructure(long model, ref byte XML, long maxSizeXML);

		[DllImport("BIMimport.dll")]
		internal static extern long retrieveProperties(long model, ref byte XML, long maxSizeXML);

		[DllImport("BIMimport.dll")]
		public static extern long iterateOverSpaces(long model, long spaceID);

		[DllImport("BIMimport.dll")]
		public static extern long iterateOverSolids(long model, long solidID);

		[DllImport("BIMimport.dll")]
		public static extern long iterateOverWindows(long model, long windowID);

		[DllImport("BIMimport.dll")]
		public static extern long iterateOverDoors(long model, long doorID);

		[DllImport("BIMimport.dll")]
		internal static extern long retrieveTopology(long model, ref byte XML, long maxSizeXML);

		[DllImport("BIMimport.dll")]
		internal static extern long processBooleanOperation(long model, string XML);

		[DllImport("BIMimport.dll")]
		internal static extern long retrieveBooleanTopology(long model, ref byte XML, long maxSizeXML);

		[DllImport("BIMimport.dll")]
		internal static extern long retrieveMetaInfo(long model, ref byte XML, long maxSizeXML);

		[DllImport("BIMimport.dll")]
		internal static extern long retrieveFatalErrors(long model, ref byte XML, long maxSizeXML);

		[DllImport("BIMimport.dll")]
		internal static extern long retrieveWarnings(long model, ref byte XML, long maxSizeXML);
	}
}

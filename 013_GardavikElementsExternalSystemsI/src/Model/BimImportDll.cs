/*
 * Exposes the functions of the native BIMimport library to managed code. Each public static method
 * forwards its arguments unchanged to the P/Invoke declaration of the same name in the nested
 * NativeMethods class, and returns its result unchanged. The Int64 returned by OpenModel is the
 * model handle that every later call except DebugSettings takes as its first argument. Model keeps
 * that handle and passes it to CloseModel when disposed. Geometry and XML travel through storage
 * the caller owns, passed by reference, and counts and sizes come back through ref Int64
 * parameters.
 */
using System;
using System.Runtime.InteropServices;
using System.Security;

namespace Gardavik.Elements.ExternalSystems.IFC.Import.Model
{
	/// <summary>
	/// Holds no state of its own. The handle from OpenModel is the only link between calls, so the
	/// caller must keep it and pass the same value to later calls.
	/// </summary>
	public static class BimImportDll
	{
		#region Constants

		// These need to be the same as in the dll.
		internal const Int64 FILE_TYPE_IFC = 101;
		/// <summary>
		/// Model.Open picks this value for .xml files and FILE_TYPE_IFC for any other extension;
		/// either one reaches openModel as its type argument.
		/// </summary>
		internal const Int64 FILE_TYPE_GBXML = 102;

		// These dont.
		public const Int64 flagbit0 = 1;
		/// <summary>
		/// Each flag is one bit, with flagbitN equal to 1 shifted left by N (for example flagbit5 =
		/// 1 &lt;&lt; 5 = 32). Any set of them can be joined with bitwise OR into one Int64 without
		/// overlap, covering bits 0 to 15.
		/// </summary>
		public const Int64 flagbit1 = 2;
		public const Int64 flagbit2 = 4;
		public const Int64 flagbit3 = 8;
		public const Int64 flagbit4 = 16;
		public const Int64 flagbit5 = 32;
		public const Int64 flagbit6 = 64;
		public const Int64 flagbit7 = 128;
		public const Int64 flagbit8 = 256;
		public const Int64 flagbit9 = 512;
		public const Int64 flagbit10 = 1024;
		public const Int64 flagbit11 = 2048;
		public const Int64 flagbit12 = 4096;
		public const Int64 flagbit13 = 8192;
		public const Int64 flagbit14 = 16384;
		public const Int64 flagbit15 = 32768;

		#endregion Constants.

		#region Native methods.

		/// <summary>
		/// Native methods of bimimport.dll calssed with PInvoke.
		/// </summary>
		static class NativeMethods
		{
			/// <summary>
			/// With no EntryPoint given, each declaration binds to the export whose name matches
			/// the method name exactly, so these lowercase names cannot be renamed. The DLL is
			/// loaded on the first call, so a missing DLL or export only shows up then.
			/// </summary>
			[DllImport("BIMimport.dll")]
			internal static extern void debugSettings(Int32 spaceOffset, Int32 spaceCount, Int32 spaceMaximumNoFaces);

			/// <summary>
			/// Strings are marshalled as ANSI with best-fit mapping off and ThrowOnUnmappableChar
			/// on. A path holding a character with no ANSI equivalent makes the call throw rather
			/// than send a substitute. The bool goes over as a four-byte Win32 BOOL by default.
			/// </summary>
			[DllImport("BIMimport.dll", CharSet = CharSet.Ansi, BestFitMapping = false, ThrowOnUnmappableChar = true)]
			internal static extern Int64 openModel(string fileName, string schemaNameIFC3, string schemaNameIFC4, Int64 type, double epsilon, bool mergeColumns);

			[DllImport("BIMimport.dll")]
			internal static extern Int64 closeModel(Int64 input);

			[DllImport("BIMimport.dll")]
			internal static extern void setBuffersFormat(Int64 model, Int64 setting, Int64 mask);

			[DllImport("BIMimport.dll")]
			internal static extern void setBuffersFilter(Int64 model, Int64 setting, Int64 mask);

			/// <summary>
			/// incSubfaces is marshalled as a four-byte BOOL, like mergeColumns.
			/// </summary>
			[DllImport("BIMimport.dll")]
			internal static extern void getBuffersSizes(Int64 model, ref Int64 vertexBufferSize, ref Int64 indexBufferSize, ref Int64 maxSingleVertices, ref Int64 maxSingleIndices, bool incSubfaces);

			/// <summary>
			/// ref Single and ref Int32 each marshal as a bare pointer with no length, so the
			/// native side gets only the address of the first element. Whatever storage the caller
			/// passes must already be large enough for everything written there.
			/// </summary>
			[DllImport("BIMimport.dll")]
			internal static extern void getBuffers(Int64 model, ref Single vertexBuffer, ref Int32 indexBuffer);

			[DllImport("BIMimport.dll")]
			internal static extern void getObjectBuffers(Int64 model, Int64 objectID, ref Single vertexBuffer, ref Int32 indexBuffer, ref Int64 triangleCount);

			[DllImport("BIMimport.dll")]
			internal static extern void getObjectBoundingBox(Int64 model, Int64 objectID, ref Single vertexBuffer, ref Int32 indexBuffer, ref Int64 triangleCount);

			[DllImport("BIMimport.dll")]
			internal static extern void getObjectSize(Int64 model, Int64 objectID, ref Int64 vertexCount, ref Int64 indexCount, ref Int64 triangleCount);

			[DllImport("BIMimport.dll")]
			internal static extern void cleanupMemory(Int64 model);

			[DllImport("BIMimport.dll")]
			internal static extern void getBuffersObjectOffsets(Int64 model, Int64 objectID, ref Int64 vertexOffset, ref Int64 indexOffset, ref Int64 triangleCount);

			/// <summary>
			/// xml points at the first byte of storage the caller owns, and maxSizeXml is the only
			/// length the native side receives. The Int64 result is passed back unread.
			/// </summary>
			[DllImport("BIMimport.dll")]
			internal static extern Int64 retrieveStructure(Int64 model, ref Byte xml, Int64 maxSizeXml);

			[DllImport("BIMimport.dll")]
			internal static extern Int64 retrieveProperties(Int64 model, ref Byte xml, Int64 maxSizeXml);

			/// <summary>
			/// These four iterate functions take the handle and one id and return an Int64; the
			/// wrapper gives neither value any meaning.
			/// </summary>
			[DllImport("BIMimport.dll")]
			internal static extern Int64 iterateOverSpaces(Int64 model, Int64 spaceID);

			[DllImport("BIMimport.dll")]
			internal static extern Int64 iterateOverSolids(Int64 model, Int64 solidID);

			[DllImport("BIMimport.dll")]
			internal static extern Int64 iterateOverWindows(Int64 model, Int64 windowID);

			[DllImport("BIMimport.dll")]
			internal static extern Int64 iterateOverDoors(Int64 model, Int64 doorID);

			[DllImport("BIMimport.dll")]
			internal static extern Int64 retrieveTopology(Int64 model, ref Byte xml, Int64 maxSizeXml);

			/// <summary>
			/// Unlike the retrieve functions, the XML goes in as an ANSI string, under the same
			/// marshalling rules as openModel.
			/// </summary>
			[DllImport("BIMimport.dll", CharSet = CharSet.Ansi, BestFitMapping = false, ThrowOnUnmappableChar = true)]
			internal static extern Int64 processBooleanOperation(Int64 model, string xml);

			[DllImport("BIMimport.dll")]
			internal static extern Int64 retrieveBooleanTopology(Int64 model, ref Byte xml, Int64 maxSizeXml);

			[DllImport("BIMimport.dll")]
			internal static extern Int64 retrieveMetaInfo(Int64 model, ref Byte xml, Int64 maxSizeXml);

			[DllImport("BIMimport.dll")]
			internal static extern Int64 retrieveFatalErrors(Int64 model, ref Byte xml, Int64 maxSizeXml);
	
			[DllImport("BIMimport.dll")]
			internal static extern Int64 retrieveWarnings(Int64 model, ref Byte xml, Int64 maxSizeXml);
		}

		#endregion Native methods.

		#region Public methods and properties.

		/// <summary>
		/// The only wrapper that takes no model handle.
		/// </summary>
		public static void DebugSettings(Int32 spaceOffset, Int32 spaceCount, Int32 spaceMaximumNoFaces)
		{
			NativeMethods.debugSettings(spaceOffset, spaceCount, spaceMaximumNoFaces);
		}

		/// <summary>
		/// Returns the native handle unchanged; Model.Open treats zero as failure.
		/// </summary>
		public static Int64 OpenModel(string filename, string schemaFileIFC3, string schemaFileIFC4, Int64 fileTypeIFC, double epsilon, bool mergeColumns)
		{
			return NativeMethods.openModel(filename, schemaFileIFC3, schemaFileIFC4, fileTypeIFC, epsilon, mergeColumns);
		}

		/// <summary>
		/// Model.Close calls this only for a nonzero handle and ignores the result.
		/// </summary>
		public static Int64 CloseModel(Int64 modelId)
		{
			return NativeMethods.closeModel(modelId);
		}

		public static void SetBuffersFormat(Int64 modelId, Int64 setting, Int64 mask)
		{
			NativeMethods.setBuffersFormat(modelId, setting, mask);
		}

		public static void SetBuffersFilter(Int64 modelId, Int64 setting, Int64 mask)
		{
			NativeMethods.setBuffersFilter(modelId, setting, mask);
		}

		public static void GetBuffersSizes(Int64 modelId, ref Int64 vertexBufferSize, ref Int64 indexBufferSize, ref Int64 maxVertices, ref Int64 maxIndices, bool doSubfaceImport)
		{
			NativeMethods.getBuffersSizes(modelId, ref vertexBufferSize, ref indexBufferSize, ref maxVertices, ref maxIndices, doSubfaceImport);
		}

		/// <summary>
		/// Both refs must point into storage the caller has already sized, since no length is
		/// passed.
		/// </summary>
		public static void GetBuffers(Int64 modelId, ref Single vertexBuffer, ref Int32 indexBuffer)
		{
			NativeMethods.getBuffers(modelId, ref vertexBuffer, ref indexBuffer);
		}

		/// <summary>
		/// The value named spaceID here is sent as the native objectID argument.
		/// </summary>
		public static void GetObjectBuffers(Int64 modelId, Int64 spaceID, ref Single vertexBuffer, ref Int32 indexBuffer, ref Int64 triangleCount)
		{
			NativeMethods.getObjectBuffers(modelId, spaceID, ref vertexBuffer, ref indexBuffer, ref triangleCount);
		}

		public static void GetObjectBoundingBox(Int64 modelId, Int64 objectId, ref Single vertexBuffer, ref Int32 indexBuffer, ref Int64 triangleCount)
		{
			NativeMethods.getObjectBoundingBox(modelId, objectId, ref vertexBuffer, ref indexBuffer, ref triangleCount);
		}

		public static void GetObjectSize(Int64 modelId, Int64 objectId, ref Int64 vertexCount, ref Int64 indexCount, ref Int64 triangleCount)
		{
			NativeMethods.getObjectSize(modelId, objectId, ref vertexCount, ref indexCount, ref triangleCount);
		}

		public static void CleanupMemory(Int64 modelId)
		{
			NativeMethods.cleanupMemory(modelId);
		}

		public static void GetBuffersObjectOffsets(Int64 modelId, Int64 objectID, ref Int64 vertexOffset, ref Int64 indexOffset, ref Int64 triangleCount)
		{
			NativeMethods.getBuffersObjectOffsets(modelId, objectID, ref vertexOffset, ref indexOffset, ref triangleCount);
		}

		public static Int64 RetrieveStructure(Int64 modelId, ref Byte xml, Int64 maxSizeXml)
		{
			return NativeMethods.retrieveStructure(modelId, ref xml, maxSizeXml);
		}

		public static Int64 RetrieveProperties(Int64 modelId, ref Byte xml, Int64 maxSizeXml)
		{
			return NativeMethods.retrieveProperties(modelId, ref xml, maxSizeXml);
		}

		public static Int64 IterateOverSpaces(Int64 modelId, Int64 spaceId)
		{
			return NativeMethods.iterateOverSpaces(modelId, spaceId);
		}

		public static Int64 IterateOverSolids(Int64 modelId, Int64 solidId)
		{
			return NativeMethods.iterateOverSolids(modelId, solidId);
		}

		public static Int64 IterateOverWindows(Int64 modelId, Int64 windowId)
		{
			return NativeMethods.iterateOverWindows(modelId, windowId);
		}

		public static Int64 IterateOverDoors(Int64 modelId, Int64 doorId)
		{
			return NativeMethods.iterateOverDoors(modelId, doorId);
		}

		public static Int64 RetrieveTopology(Int64 modelId, ref Byte xml, Int64 maxSizeXml)
		{
			return NativeMethods.retrieveTopology(modelId, ref xml, maxSizeXml);
		}

		/// <summary>
		/// The string is converted to a temporary ANSI copy for the call, and by default it is
		/// marshalled in only, so the caller never sees native changes to it.
		/// </summary>
		public static Int64 ProcessBooleanOperation(Int64 modelId, String xml)
		{
			return NativeMethods.processBooleanOperation(modelId, xml);
		}

		public static Int64 RetrieveBooleanTopology(Int64 modelId, ref Byte xml, Int64 maxSizeXml)
		{
			return NativeMethods.retrieveBooleanTopology(modelId, ref xml, maxSizeXml);
		}

		public static Int64 RetrieveMetaInfo(Int64 modelId, ref Byte xml, Int64 maxSizeXml)
		{
			return NativeMethods.retrieveMetaInfo(modelId, ref xml, maxSizeXml);
		}

		/// <summary>
		/// Uses the same contract as RetrieveStructure, with bytes at xml, capacity in maxSizeXml
		/// and the result returned unchanged; RetrieveWarnings below does the same.
		/// </summary>
		public static Int64 RetrieveFatalErrors(Int64 modelId, ref Byte xml, Int64 maxSizeXml)
		{
			return NativeMethods.retrieveFatalErrors(modelId, ref xml, maxSizeXml);
		}

		public static Int64 RetrieveWarnings(Int64 modelId, ref Byte xml, Int64 maxSizeXml)
		{
			return NativeMethods.retrieveWarnings(modelId, ref xml, maxSizeXml);
		}

		#endregion Public methods and properties.
	}
}

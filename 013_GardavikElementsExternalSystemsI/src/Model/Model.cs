/*
 * Owns the handle of one model opened through the native import library and closes it on Dispose.
 * Open builds the two schema paths from the configured common data folder and chooses the file
 * type from the extension. It then stores the returned handle, where zero means the open failed
 * and also that there is nothing to close.
 */
using System;
using System.IO;

using Gardavik.Elements.Common;
using Gardavik.Elements.Config;

namespace Gardavik.Elements.ExternalSystems.IFC.Import.Model
{
	public sealed class Model : IDisposable
	{
		#region Constants.

		const string IFC2X3SchemaFile = @"IFC2X3_TC1.exp";
		const string IFC4SchemaFile = @"IFC4.exp";
		const string GbXmlExtension = @".xml";

		#endregion Constants.

		#region Public methods and properties.

		public Int64 ModelId { get; private set; }

		public void Dispose()
		{
			Close();
		}

		public bool Open(String filename, double epsilon, bool mergeColumns)
		{
			var appSettings = ServiceLocator.Container.Resolve<ApplicationSettings>();
			var commonDataFolder = appSettings.CommonDataFolder;
			var ifc3Schemafile = Path.Combine(commonDataFolder, IFC2X3SchemaFile);
			var ifc4Schemafile = Path.Combine(commonDataFolder, IFC4SchemaFile);
			Int64 fileTypeIFC = BimImportDll.FILE_TYPE_IFC;
			string extension = Path.GetExtension(filename);
			// The comparison ignores case: "site.XML" yields ".XML", lowered to ".xml", so it uses
			// type 102, while "site.ifc" or a name with no extension stays at 101.
			if (extension != null && extension.ToLower() == GbXmlExtension)
			{
				fileTypeIFC = BimImportDll.FILE_TYPE_GBXML;
			}
			ModelId = BimImportDll.OpenModel(filename, ifc3Schemafile, ifc4Schemafile, fileTypeIFC, epsilon, mergeColumns);
			return ModelId != 0L;
		}

		private void Close()
		{
			// Resetting to zero afterwards means a second Dispose makes no native call.
			if (ModelId != 0L)
			{
				BimImportDll.CloseModel(ModelId);
			}
			ModelId = 0L;
		}

		#endregion Public methods and properties.
	}
}

/*
 * Holds the state the IFC import wizard works on and turns the import agent's loaded model into
 * viewer geometry. The agent and the viewer panel are each created lazily on first read and kept,
 * so repeated reads return the same instances. LoadBIMGeometry clears the presenter, sets the unit
 * factor and buffer format on the native import library, and asks for total buffer sizes. It then
 * reuses one vertex and one index buffer while walking spaces, solids and, when subface import is
 * on, windows and doors, handing each object to the presenter. Dispose releases the agent, then
 * the presenter, then the panel.
 */
using System;
using System.IO;
using Gardavik.Elements.ExternalSystems.IFC.Import;
using Gardavik.NuoGui.DomainModel.GeometryModel;
using Gardavik.NuoGui.Wizards.Library;
using Model = Gardavik.Elements.ExternalSystems.IFC.Import.Model;

namespace Gardavik.NuoGui.Wizards.IFCImport
{
    /// <summary>
    /// Summary description for IFCImportData.
    /// </summary>
    public sealed class IFCImportData : WizardDataObject, System.IDisposable
    {
        /// <summary>
        /// Created on first read of ImportAgent; Dispose only releases it if it was ever created.
        /// </summary>
        private Agent _importAgent;

        public Agent ImportAgent
        {
            // Defaults are subface import and stitching on, column merging off and a tolerance of
            // 1.0e-3. The ?? assignment makes later reads return this same agent, so settings
            // changed on it persist.
            get { return _importAgent ?? (_importAgent = new Agent { DoSubfaceImport = true, EnableStitching = true, DoMergeColumns = false, Epsilon = 1.0e-3 }); }
        }

        private IFCViewerPanel _ifcPanel;

        public IFCViewerPanel IFCPanel
        {
            // Setting Presenter in the initializer makes the panel create the presenter's render
            // window on its handle at the size it has at that moment.
            get { return _ifcPanel ?? (_ifcPanel = new IFCViewerPanel { Presenter = new IFCViewer.Presenter(), Dock = System.Windows.Forms.DockStyle.Fill }); }
        }

        public Geometry Geometry { get; set; }

        public string FileName { get; set; }

        public bool IsIfcImport()
        {
            // Case-insensitive extension check. A null FileName gives a null extension, which is
            // replaced by an empty string, so the result is false rather than an exception.
            return (Path.GetExtension(FileName) ?? string.Empty).ToLowerInvariant() == ".ifc";
        }

        /// <summary>
        /// Reading Messages goes through ImportAgent, so it creates the agent if none exists yet.
        /// </summary>
        public System.Collections.Generic.List<BIMMessage> Messages => ImportAgent.Messages;

        public System.Collections.Generic.List<long> IdSelection { get; set; }

        public override void SetDefaultValues()
        {
            // Only clears NoPropertyChanged; the agent and panel defaults come from their lazy
            // initializers instead.
            NoPropertyChanged = false;
        }

        /// <summary>
        /// Windows and doors with more vertices than this are sent to the viewer as a bounding box
        /// instead of full buffers.
        /// </summary>
        private const int MaxObjectVertices = 10000;
        /// <summary>
        /// Reads ImportAgent.Model.ModelId, so the agent needs a model before this is called.
        /// </summary>
        public void LoadBIMGeometry()
        {
            IFCPanel.Presenter?.ClearModel();

            // The factor is read from the Agent type itself, not from the import agent instance.
            var unitConvFactor = Agent.UnitConversionFactor;

            IFCPanel.Presenter?.SetUnitConversionFactor(unitConvFactor);

            // Builds a mask of format bits to control and, within it, the bits to switch on. The
            // mask ends as 4+8+32+256+4096 = 4396 and setting as 32+256 = 288, so bits 32 and 256
            // are forced on and bits 4, 8 and 4096 forced off.
            long setting = 0;
            long mask = 0;
            mask += 4;
            mask += 8;
            mask += 32; setting += 32;
            mask += 256; setting += 256;
            mask += 4096;

            long modelId = ImportAgent.Model.ModelId;
            Model.BimImportDll.SetBuffersFormat(
                    modelId, setting, mask);
            // Filter bit 64 is set or cleared by DoSubfaceImport; the size query below and the
            // window and door loops use the same flag.
            Model.BimImportDll.SetBuffersFilter(
                    modelId,
                    ImportAgent.DoSubfaceImport ? 64L : 0L,
                    64L);
            // Ask for memory storage size needed to hold all space geometry
            long vertixSize = 0;
            long indexSize = 0;
            long vertixCount = 0;
            long triangleCount = 0;
            // Fills the four totals used to size the shared buffers, passing the same subface flag
            // as the filter above.
            Model.BimImportDll.GetBuffersSizes(
                    modelId,
                    ref vertixSize, ref indexSize,
                    ref vertixCount, ref triangleCount,
                    ImportAgent.DoSubfaceImport);
            // With no vertex or index data nothing is loaded and CleanupMemory is not called.
            if (vertixSize > 0 && indexSize > 0)
            {
                // Allocate
                var vertexDataBuffer = new float[6 * vertixCount];
                // Like the vertex buffer above (six floats per vertex, so 100 vertices need 600
                // floats), this is sized once from the totals and reused for every object below.
                var indexBuffer = new Int32[triangleCount];
                // Iterate spaces
                long spaceId = Model.BimImportDll.IterateOverSpaces(modelId, 0);
                // A walk starts by passing 0 and continues by passing the previous id; a returned
                // 0 ends it.
                while (spaceId != 0)
                {
                    long actualVertixCount = 0;
                    // Passing the first elements by ref lets the native side write into the
                    // managed arrays; the vertex count it wrote comes back in actualVertixCount.
                    Model.BimImportDll.GetObjectBuffers(
                            modelId,
                            spaceId,
                            ref vertexDataBuffer[ 0 ],
                            ref indexBuffer[ 0 ],
                            ref actualVertixCount);
                    // Because the buffers are reused, entries past the given count can still hold
                    // data from an earlier, larger object.
                    IFCPanel.Presenter?.AddSpace(spaceId, vertexDataBuffer, indexBuffer, (int)actualVertixCount);
                    spaceId = Model.BimImportDll.IterateOverSpaces(modelId, spaceId);
                }
                // Iterate solids
                long solidId = Model.BimImportDll.IterateOverSolids(modelId, 0);
                while (solidId != 0)
                {
                    long actualVertixCount = 0;
                    Model.BimImportDll.GetObjectBuffers(
                            modelId,
                            solidId,
                            ref vertexDataBuffer[ 0 ],
                            ref indexBuffer[ 0 ],
                            ref actualVertixCount);
                    IFCPanel.Presenter?.AddSolid(solidId, vertexDataBuffer, indexBuffer, (int)actualVertixCount);
                    solidId = Model.BimImportDll.IterateOverSolids(modelId, solidId);
                }

                // Windows and doors are only loaded when subface import is on, matching the filter
                // and size query above.
                if (ImportAgent.DoSubfaceImport)
                {
                    // Iterate windows
                    long windowId = Model.BimImportDll.IterateOverWindows(modelId, 0);
                    while (windowId != 0)
                    {
                        long triangleCnt = 0;
                        long actualVertixCount = 0;
                        long internalVertexCnt = 0;
                        // The size is queried first to choose between full geometry and a bounding
                        // box.
                        Model.BimImportDll.GetObjectSize(
                            modelId,
                            windowId,
                            ref actualVertixCount,
                            ref internalVertexCnt,
                            ref triangleCnt);
                        // For example, a window of 12000 vertices exceeds 10000 and takes the
                        // bounding-box branch, while one of 800 gets full buffers.
                        if (actualVertixCount > MaxObjectVertices)
                        {
                            // Large window vertex data is too heavy, supply only bounding corners
                            Model.BimImportDll.GetObjectBoundingBox(
                                modelId,
                                windowId,
                                ref vertexDataBuffer[ 0 ],
                                ref indexBuffer[ 0 ],
                                ref triangleCnt);
                        }
                        else
                        {
                            Model.BimImportDll.GetObjectBuffers(
                                modelId,
                                windowId,
                                ref vertexDataBuffer[ 0 ],
                                ref indexBuffer[ 0 ],
                                ref triangleCnt);
                        }
                        // Both branches leave their count in triangleCnt, which is the count
                        // handed to the presenter.
                        IFCPanel.Presenter?.AddWindow(windowId, vertexDataBuffer, indexBuffer, (int)triangleCnt);
                        windowId = Model.BimImportDll.IterateOverWindows(modelId, windowId);
                    }

                    // Iterate doors
                    long doorId = Model.BimImportDll.IterateOverDoors(modelId, 0);
                    while (doorId != 0)
                    {
                        long triangleCnt = 0;
                        long actualVertixCount = 0;
                        long internalVertexCnt = 0;
                        // Same size check and bounding-box fallback as for windows.
                        Model.BimImportDll.GetObjectSize(
                            modelId,
                            doorId,
                            ref actualVertixCount,
                            ref internalVertexCnt,
                            ref triangleCnt);
                        if (actualVertixCount > MaxObjectVertices)
                        {
                            // Large door vertex data is too heavy, supply only bounding corners
                            Model.BimImportDll.GetObjectBoundingBox(
                                modelId,
                                doorId,
                                ref vertexDataBuffer[ 0 ],
                                ref indexBuffer[ 0 ],
                                ref triangleCnt);
                        }
                        else
                        {
                            Model.BimImportDll.GetObjectBuffers(
                                modelId,
                                doorId,
                                ref vertexDataBuffer[ 0 ],
                                ref indexBuffer[ 0 ],
                                ref triangleCnt);
                        }
                        IFCPanel.Presenter?.AddDoor(doorId, vertexDataBuffer, indexBuffer, (int)triangleCnt);
                        doorId = Model.BimImportDll.IterateOverDoors(modelId, doorId);
                    }
                }

                // Releases the native buffers for this model; this is reached only when the size
                // query found data.
                Model.BimImportDll.CleanupMemory(modelId);
            }
        }

        #region Implementation of IDisposable

        /// <summary>
        /// Disposes only what was created. The presenter is disposed before it is cleared and
        /// before the panel itself.
        /// </summary>
        public void Dispose()
        {
            _importAgent?.Dispose();

            if (_ifcPanel != null)
            {
                _ifcPanel.Presenter?.Dispose();
                // Clearing through the setter leaves the panel without a reference to the disposed
                // presenter, so its paint, resize and mouse handlers no longer reach it.
                _ifcPanel.Presenter = null;
                _ifcPanel.Dispose();
            }
        }

        #endregion

    }
}

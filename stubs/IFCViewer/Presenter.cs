// Stand-in for IFCViewer.Presenter, the native renderer of the IFC import preview: it keeps the objects and selection it is given and draws nothing.
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using OgreCAD;

namespace IFCViewer
{
    /// <summary>
    /// Keeps what it is handed instead of rendering: each Add call stores, under the id, the kind
    /// and the count passed, overwriting an earlier entry for that id, while the vertex and index
    /// arrays are dropped; ClearModel and Dispose empty that store.
    /// </summary>
    public class Presenter : IDisposable
    {
        public enum ObjectKind { Space, Solid, Window, Door }

        /// <summary>The objects handed to the view, by id, with their kind and the vertex count passed for them.</summary>
        public Dictionary<long, KeyValuePair<ObjectKind, int>> Objects { get; } = new Dictionary<long, KeyValuePair<ObjectKind, int>>();

        public List<long> Selection { get; private set; } = new List<long>();

        public double UnitConversionFactor { get; private set; } = 1;

        public IntPtr RenderWindow { get; private set; }

        public OgreCADPresenter SyncedPresenter { get; private set; }

        public void CreateRenderWindow(IntPtr handle, int width, int height) => RenderWindow = handle;

        public void DestroyRenderWindow() => RenderWindow = IntPtr.Zero;

        public void MoveOrResize(int width, int height)
        {
        }

        public void RenderOneFrame()
        {
        }

        public void MouseDownEvent(IntPtr handle, MouseEventArgs e, Keys modifierKeys)
        {
        }

        public void MouseUpEvent(IntPtr handle, MouseEventArgs e, Keys modifierKeys)
        {
        }

        public void MouseMoveEvent(IntPtr handle, MouseEventArgs e, Keys modifierKeys)
        {
        }

        public void MouseWheelEvent(IntPtr handle, MouseEventArgs e, Keys modifierKeys)
        {
        }

        /// <summary>No drag is ever started by the stand-in view.</summary>
        public bool SetMouseDragging() => false;

        public void ClearModel()
        {
            Objects.Clear();
            Selection = new List<long>();
        }

        public void SetUnitConversionFactor(double factor) => UnitConversionFactor = factor;

        public void AddSpace(long id, float[] vertices, int[] indices, int count) => Objects[id] = new KeyValuePair<ObjectKind, int>(ObjectKind.Space, count);

        public void AddSolid(long id, float[] vertices, int[] indices, int count) => Objects[id] = new KeyValuePair<ObjectKind, int>(ObjectKind.Solid, count);

        public void AddWindow(long id, float[] vertices, int[] indices, int count) => Objects[id] = new KeyValuePair<ObjectKind, int>(ObjectKind.Window, count);

        public void AddDoor(long id, float[] vertices, int[] indices, int count) => Objects[id] = new KeyValuePair<ObjectKind, int>(ObjectKind.Door, count);

        public void SetIdSelection(List<long> ids) => Selection = new List<long>(ids);

        public void SyncCameras(IntPtr otherWindow, OgreCADPresenter otherPresenter) => SyncedPresenter = otherPresenter;

        public void Dispose()
        {
            DestroyRenderWindow();
            Objects.Clear();
        }
    }
}

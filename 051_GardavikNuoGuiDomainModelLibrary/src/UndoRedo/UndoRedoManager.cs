/*
 * One instance, built when the type initializes, holds a single area named Default, set only in
 * the private constructor. Its Start, StartInvisible and Commit forward to that area, so calls
 * through the manager and through UndoRedoArea.CurrentArea reach the same object and share its
 * open command.
 */
using System;

namespace Gardavik.NuoGui.DomainModel.Library.UndoRedo
{
    /// <summary>
    /// Holds the program's undo/redo area for code that gets no area handed in.
    /// </summary>
    public sealed class UndoRedoManager
    {
        private static readonly UndoRedoManager _instance = new UndoRedoManager();

        private UndoRedoManager()
        {
            CurrentArea = new UndoRedoArea("Default");
        }

        public static UndoRedoManager Instance
        {
            get { return _instance; }
        }

        public UndoRedoArea CurrentArea { get; private set; }

        public IDisposable Start(string caption)
        {
            return CurrentArea.Start(caption);
        }

        public IDisposable Start(string caption, object owner)
        {
            return CurrentArea.Start(caption, owner);
        }

        public IDisposable StartInvisible(string caption)
        {
            return CurrentArea.StartInvisible(caption);
        }

        public void Commit()
        {
            CurrentArea.Commit();
        }
    }
}

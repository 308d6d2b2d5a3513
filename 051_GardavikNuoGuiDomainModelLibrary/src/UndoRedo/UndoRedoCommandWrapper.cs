using System;

namespace Gardavik.NuoGui.DomainModel.Library.UndoRedo
{
    /// <summary>
    /// Holds one command of an area open between StartCommand and EndCommand: ending it with
    /// success commits it, otherwise (or when disposed while open) it is rolled back.
    /// </summary>
    public sealed class UndoRedoCommandWrapper : IDisposable
    {
        private readonly UndoRedoArea _area;
        private IDisposable _command;

        public UndoRedoCommandWrapper(UndoRedoArea area)
        {
            _area = area ?? throw new ArgumentNullException(nameof(area));
        }

        public void StartCommand(bool isVisible, string caption)
        {
            _command?.Dispose();
            _command = isVisible ? _area.Start(caption) : _area.StartInvisible(caption);
        }

        public void EndCommand(bool commit)
        {
            if (_command == null)
            {
                return;
            }
            if (commit && _area.IsCommandStarted)
            {
                _area.Commit();
            }
            _command.Dispose();
            _command = null;
        }

        public void Dispose()
        {
            EndCommand(false);
        }
    }
}

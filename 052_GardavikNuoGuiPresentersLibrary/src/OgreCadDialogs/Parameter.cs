/*
 * Wraps one dialog value with the value it started from, so edits can be detected, and can lock it
 * against later writes.
 */
using System.Collections.Generic;

namespace Gardavik.NuoGui.Presenters.Library.OgreCadDialogs
{
    public class Parameter<TData>
    {
        private TData _data;

        public Parameter(TData value, bool locked = false)
        {
            // Locked is still false at this point, so the initial value is always stored, even for
            // a parameter created locked.
            OriginalData = Data = value;
            // For non-nullable value types this is always false; it is true only for a null
            // reference or a nullable without a value.
            Empty = Data == null;
            Locked = locked;
        }

        public TData Data
        {
            get => _data;
            set
            {
                if (!Locked)
                    _data = value;
            }
        }
        public TData OriginalData { get; }
        public bool Empty { get; }
        public bool Changed => !Equals(Data, OriginalData);
        public bool Locked { get; }

        private static bool Equals(TData a, TData b) => EqualityComparer<TData>.Default.Equals(a, b);
    }
}

/*
 * Collects objects in a list and, when disposed, disposes each entry that implements IDisposable;
 * other entries are skipped.
 */
using System;
using System.Collections.Generic;

namespace msclr.interop
{
    internal class marshal_context : IDisposable
    {
        /// <summary>
        /// The field is internal, so other code in the assembly can add entries; this class never
        /// removes any.
        /// </summary>
        internal readonly LinkedList<object> _clean_up_list;

        public marshal_context()
        {
            _clean_up_list = new LinkedList<object>();
        }

        private void CleanUpList()
        {
            foreach (object o in _clean_up_list)
            {
                IDisposable d = o as IDisposable;
                if (d != null)
                {
                    d.Dispose();
                }
            }
        }

        /// <summary>
        /// Only the disposing path walks the list, in insertion order, so the first object added is
        /// disposed first.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                CleanUpList();
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}

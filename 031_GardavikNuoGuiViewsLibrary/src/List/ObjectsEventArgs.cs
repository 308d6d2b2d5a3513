/*
 * Event data exposing a list of objects as read-only.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace Gardavik.NuoGui.Views.Library.List
{
    public class ObjectsEventArgs : EventArgs
    {
        public ObjectsEventArgs(IList<Object> objects)
        {
            // The wrapper does not copy, so later changes to the passed list stay visible; a null
            // list throws ArgumentNullException.
            Objects = new ReadOnlyCollection<Object>(objects);
        }

        public ReadOnlyCollection<Object> Objects
        {
            get; 
            private set;
        }
    }  
}

using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace Gardavik.NuoGui.Presenters.Library
{
   /// <summary>
   /// Minimal container for an EventArgs.
   /// </summary>
   public class ObjectsEventArgs : EventArgs
   {
      /// <summary>
      /// Initializes a new instance of the <see cref="ObjectsEventArgs"/> class.
      /// </summary>
      /// <param name="objects">The objects.</param>
      public ObjectsEventArgs(IList<object> objects)
      {
         // The wrapper is a read-only view over the caller's list, so later changes to that list
         // remain visible through Objects.
         Objects = new ReadOnlyCollection<object>(objects);
      }

      /// <summary>
      /// Gets the objects.
      /// </summary>
      /// <value>
      /// The objects.
      /// </value>
      public ReadOnlyCollection<object> Objects { get; private set; }
   }
}

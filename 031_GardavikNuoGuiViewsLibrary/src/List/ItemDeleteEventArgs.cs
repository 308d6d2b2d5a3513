/*
 * Two event-argument types: one holds a list of objects plus three handler-settable flags, the
 * other an object and a suggested name fixed at construction.
 */
using System.Collections.Generic;

namespace Gardavik.NuoGui.Views.Library.List
{
  public class ItemDeleteEventArgs : System.EventArgs
  {
    public ItemDeleteEventArgs(List<object> objects)
    {
      // Keeps the caller's list reference rather than a copy, so later changes to that list show
      // through Objects.
      Objects = objects;
    }

    public List<object> Objects { get; private set; }

    public bool CancelCustomDelete { get; set; }
    public bool DeleteCanceled { get; set; }
    public bool SuppressMessage { get; set; }

  }

  public class ItemCopyEventArgs : System.EventArgs
  {
    public ItemCopyEventArgs(object originalObject, string suggestedNewName)
    {
      OriginalObject = originalObject;
      SuggestedName = suggestedNewName;
    }

    public object OriginalObject { get; }
    public string SuggestedName { get; }
  }
}

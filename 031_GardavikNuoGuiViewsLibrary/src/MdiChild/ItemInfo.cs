using System;
using Gardavik.NuoGui.DomainModel.Library.DomainObject;

namespace Gardavik.NuoGui.Views.Library.MdiChild
{
    /// <summary>
    /// A navigation entry: the view it opens, the type of object that view lists, and the object to
    /// select in it.
    /// </summary>
    public class ItemInfo
    {
        public ItemInfo(Type userControlType, Type objectType, DomainObject objectCurrent)
        {
            UserControlType = userControlType;
            ObjectType = objectType;
            ObjectCurrent = objectCurrent;
        }

        public Type UserControlType { get; }

        public Type ObjectType { get; }

        public DomainObject ObjectCurrent { get; set; }
    }
}

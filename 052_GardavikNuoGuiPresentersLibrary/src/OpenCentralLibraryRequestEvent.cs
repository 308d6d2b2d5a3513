using System;
using Gardavik.Elements.Common;

namespace Gardavik.NuoGui.Presenters.Library
{
   /// <summary>
   ///   A composite event for opening the central library.
   /// </summary>
   public class OpenCentralLibraryRequestEvent : CompositeEvent<Type>
   {
   }
}

using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Resources;

namespace Gardavik.NuoGui.Presenters.Library
{
   /// <summary>
   ///   A strongly-typed resource class, for looking up localized strings, etc.
   /// </summary>
   [GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
   [DebuggerNonUserCode]
   internal class MRUFilesResources
   {
      private static ResourceManager resourceMan;

      private static CultureInfo resourceCulture;

      [SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
      internal MRUFilesResources()
      {
      }

      /// <summary>
      ///   Returns the cached ResourceManager instance used by this class.
      /// </summary>
      [EditorBrowsable(EditorBrowsableState.Advanced)]
      internal static ResourceManager ResourceManager
      {
         get
         {
            if (resourceMan == null)
            {
               resourceMan = new ResourceManager("Gardavik.NuoGui.Presenters.Library.MRUFilesResources", typeof(MRUFilesResources).Assembly);
            }
            return resourceMan;
         }
      }

      /// <summary>
      ///   Overrides the current thread's CurrentUICulture property for all
      ///   resource lookups using this strongly typed resource class.
      /// </summary>
      [EditorBrowsable(EditorBrowsableState.Advanced)]
      internal static CultureInfo Culture
      {
         get { return resourceCulture; }
         set { resourceCulture = value; }
      }

      /// <summary>
      ///   Looks up a localized string for the file-not-found caption.
      /// </summary>
      internal static string FileNotFound
      {
         get { return ResourceManager.GetString("FileNotFound", resourceCulture); }
      }

      /// <summary>
      ///   Looks up a localized string asking whether a missing file should be removed from the MRU list.
      /// </summary>
      internal static string ThisFileDoesNotExistAnymoreShouldItBeRemovedFromTheMRU
      {
         get { return ResourceManager.GetString("ThisFileDoesNotExistAnymoreShouldItBeRemovedFromTheMRU", resourceCulture); }
      }
   }
}

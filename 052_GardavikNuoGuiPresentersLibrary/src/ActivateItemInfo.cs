namespace Gardavik.NuoGui.Presenters.Library
{
   /// <summary>
   ///   Information for composite activation in sidebar, containing the key of the item that is (to be) active.
   /// </summary>
   public class ActivateItemInfo
   {
      /// <summary>
      ///   Initializes a new instance of the <see cref="ActivateItemInfo"/> class.
      /// </summary>
      /// <param name="key">The key.</param>
      public ActivateItemInfo(string key)
         : this(key, false)
      {
      }

      /// <summary>
      ///   Initializes a new instance of the <see cref="ActivateItemInfo"/> class.
      /// </summary>
      /// <param name="key">The key.</param>
      /// <param name="deactivate">if set to <c>true</c> deactivate item.</param>
      public ActivateItemInfo(string key, bool deactivate)
      {
         // A deactivate flag of false means the item identified by key is to be activated.
         Key = key;
         Deactivate = deactivate;
      }

      /// <summary>
      ///   Gets the key.
      /// </summary>
      public string Key
      {
         get;
      }

      /// <summary>
      ///   Gets a value indicating whether item should be deactivated.
      /// </summary>
      public bool Deactivate
      {
         get;
      }
   }
}

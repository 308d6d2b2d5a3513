using System;
using System.Collections.Generic;
using System.Drawing;
using Gardavik.Elements.Common;
using Gardavik.Elements.Presenters;

namespace Gardavik.NuoGui.Presenters.Library
{
   /// <summary>
   /// Presenter for a grid view, that has not already been implemented 
   /// </summary>
   public class GridListPresenterBase<T> : Presenter<IGridListViewBase<T>> where T : class
   {
      #region Fields
      /// <summary> Tells whether Dispose method has been called.</summary>
      private bool _disposed;

      /// <summary> Tells whether InitView method has been called. </summary>
      private bool _isViewInitialized;
      #endregion

      /// <summary>
      /// Initializes a new instance of the <see cref="GridListPresenterBase&lt;T&gt;"/> class.
      /// </summary>
      /// <param name="view">The view.</param>
      public GridListPresenterBase(IGridListViewBase<T> view)
         : base(view)
      {
      }

      /// <summary>
      ///   Call this method to initialize the view, that is perform additional settings of the view.
      ///   If this method is not called then the view is initialized with default settings (from config file).
      ///   This method can only be called once (InvalidOperationException is thrown if view has already been initialized).
      /// </summary>
      public override void InitView()
      {
         // Calling InitView on a disposed presenter fails before any state changes.
         ValidateNonDisposedState();

         // A second call throws so toolbar and button setup is not applied twice.
         if (_isViewInitialized)
         {
            throw new InvalidOperationException("This object is already initialized.");
         }

         // Only the flag is set here; derived presenters add their own view setup.
         _isViewInitialized = true;
      }

      /// <summary>
      /// Performs application-defined tasks associated with freeing, releasing, or resetting unmanaged resources.
      /// </summary>
      /// <param name="disposing"></param>
      protected override void Dispose(bool disposing)
      {
         // Guarding with the flag keeps repeated Dispose calls from changing state twice; the base
         // class is still called every time.
         if (!_disposed)
         {
            _disposed = true;
         }
         base.Dispose(disposing);
      }

      #region ToolbarManager
      /// <summary>
      /// Gets or sets a value indicating whether this instance is toolbars manager visible.
      /// </summary>
      /// <value>
      ///   <c>true</c> if this instance is toolbars manager visible; otherwise, <c>false</c>.
      /// </value>
      public bool ToolbarsManagerVisible
      {
         // These properties hold no state of their own; every read and write goes straight to the
         // view.
         get => View.ToolbarsManagerVisible;
         set => View.ToolbarsManagerVisible = value;
      }

      /// <summary>
      /// Gets or sets a value indicating whether [context menu visible].
      /// </summary>
      /// <value>
      ///   <c>true</c> if [context menu visible]; otherwise, <c>false</c>.
      /// </value>
      public bool ContextMenuVisible
      {
         get => View.ContextMenuVisible;
         set => View.ContextMenuVisible = value;
      }

      /// <summary>
      /// Gets or sets the button visibility.
      /// </summary>
      public StandardButton StandardButtonVisible
      {
         get => View.StandardButtonVisible;
         set => View.StandardButtonVisible = value;
      }

      /// <summary>
      /// Gets or sets the button enabled.
      /// </summary>
      public StandardButton StandardButtonEnabled
      {
         get => View.StandardButtonEnabled;
         set => View.StandardButtonEnabled = value;
      }

      /// <summary>
      /// Gets or sets the button handling externally.
      /// </summary>
      public StandardButton StandardButtonHandlingExternally
      {
         get => View.StandardButtonHandlingExternally;
         set => View.StandardButtonHandlingExternally = value;
      }

      /// <summary>
      /// Gets or sets the search column key.
      /// </summary>
      /// <value>
      /// The search column key.
      /// </value>
      public string SearchColumnKey
      {
         get => View.SearchColumnKey;
         set => View.SearchColumnKey = value;
      }

      /// <summary>
      /// Creates the toolbar.
      /// </summary>
      /// <param name="key">The key.</param>
      public void CreateToolbar(string key)
      {
         // The toolbar key created here is the one later passed as toolbarKey when adding buttons.
         View.CreateToolbar(key);
      }

      /// <summary>
      /// Creates the button to toolbar.
      /// </summary>
      /// <param name="toolbarKey">The toolbar key your created button should be added to.</param>
      /// <param name="buttonKey">The button key.</param>
      /// <param name="caption">The caption.</param>
      /// <param name="image">The image.</param>
      /// <param name="action">The action.</param>
      public void CreateButtonToToolbar(string toolbarKey, string buttonKey, string caption, Image image, Action action)
      {
         // Buttons are identified by key so later show, hide, enable and disable calls can address
         // them in groups.
         View.CreateButtonToToolbar(toolbarKey, buttonKey, caption, image,action);
      }

      /// <summary>
      /// Creates the standard button to toolbar.
      /// </summary>
      /// <param name="key">The key.</param>
      /// <param name="caption">The caption.</param>
      /// <param name="image">The image.</param>
      /// <param name="action">The action.</param>
      /// <param name="position">The index of the button. Use -1 to add to the end of the buttons</param>
      /// <param name="stateButton">If true than button has a press down state.</param>
      public void CreateButtonToStandardToolbar(string key, string caption, Image image, Action action, int position = -1, bool stateButton = false)
      {
         // A position of -1 appends the button after the existing standard buttons.
         View.CreateButtonToStandardToolbar(key, caption, image, action, position, stateButton);
      }
      
      /// <summary>
      /// Creates the button to context menu.
      /// </summary>
      /// <param name="key">The button key.</param>
      /// <param name="caption">The caption.</param>
      /// <param name="image">The image.</param>
      /// <param name="action">The action.</param>
      public void CreateButtonToContextMenu(string key, string caption, Image image, Action action)
      {
         View.CreateButtonToContextMenu(key, caption, image, action);
      }
      
      /// <summary>
      /// Adds the button to context menu.
      /// </summary>
      /// <param name="key">The key.</param>
      public void AddButtonToContextMenu(string key)
      {
         // Adds an already created button, by key, to the context menu.
         View.AddButtonToContextMenu(key);
      }
      
      /// <summary>
      /// Shows the button.
      /// </summary>
      /// <param name="keys">The key.</param>
      public void ShowButtonRange(IEnumerable<string> keys)
      {
         // The range methods take keys of buttons created earlier; handling of unknown keys is up
         // to the view.
         View.ShowButtonRange(keys);
      }
      
      /// <summary>
      /// Hides the button.
      /// </summary>
      /// <param name="keys">The key.</param>
      public void HideButtonRange(IEnumerable<string> keys)
      {
         View.HideButtonRange(keys);
      }
      
      /// <summary>
      /// Enables the button.
      /// </summary>
      /// <param name="keys">The key.</param>
      public void EnableButtonRange(IEnumerable<string> keys)
      {
         View.EnableButtonRange(keys);
      }
      
      /// <summary>
      /// Disables the button.
      /// </summary>
      /// <param name="keys">The key.</param>
      public void DisableButtonRange(IEnumerable<string> keys)
      {
         View.DisableButtonRange(keys);
      }
      #endregion
   }
}

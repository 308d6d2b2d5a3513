/*
 * Hosts a single editor control for an aspect value, rebuilt for each aspect definition.
 * CreateControl uses the definition's own data view when it supplies one. Otherwise it takes a
 * factory control for the definition's data type, gives it a copier built from the definition's
 * serializer, and wraps it in an adapter. The result replaces the hosted control through
 * AspectControl, which removes and disposes the old control before adding the new one.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Globalization;
using Gardavik.Elements.Common;
using Gardavik.Elements.Presenters.Plugin;
using Gardavik.Elements.Views.Plugin.Properties;
using Gardavik.NuoGui.DomainModel.Components.PluginFramework;
using Gardavik.Plugin.Framework;
using Gardavik.WinForms.Control;

namespace Gardavik.Elements.Views.Plugin
{
	/// <summary>
	/// Control to set aspect value.
	/// </summary>
	public partial class ModuleAspectUserControl : Mvp.UserControlBase, IModuleAspectView
	{
		#region Fields

		private Control _aspectControl;
		/// <summary>
		/// Makes sure components are disposed only once, even if Dispose runs again.
		/// </summary>
		private bool _disposed;

		#endregion

		#region Construction

		public ModuleAspectUserControl()
		{
			InitializeComponent();
			if (!OperationInfoBase.IsInDesignMode)
			{
				base.Presenter = new ModuleAspectPresenter(this);
			}
		}

		#endregion

        #region Public Methods

		public void SetAspectValues(AspectDefinitionBase aspectDefinition, ModuleAspect aspect)
		{
		    // In design mode there is no presenter, so the call does nothing.
		    Presenter?.SetAspectValues(aspectDefinition, aspect);
		}

		#endregion

		#region Properties
		
		public AspectDefinitionBase AspectDefinition => Presenter?.AspectDefinition;

		public ModuleAspect Aspect => Presenter?.Aspect;

		public Control AspectControl {
			get {
				return _aspectControl;
			}
			set {
				// Assigning the same instance again is ignored, so it is not disposed.
				if (_aspectControl != value) {
					try {
						UnregisterAspectControl();
						_aspectControl = value;	
					} 
					finally {
						// The finally block re-adds whichever control the field holds, even if
						// removing or disposing the old one throws.
						RegisterAspectControl();
					}

				    if (_aspectControl != null) {
						_aspectControl.AutoSize = true;
					}
				}
			}
		}
		
	    
		#endregion

		#region Methods

		private void RegisterAspectControl()
		{
			if (_aspectControl != null)
				Controls.Add(_aspectControl);
		}
		
		private void UnregisterAspectControl()
		{
			if (_aspectControl != null)
			{
				Controls.Remove(_aspectControl);
				// Replaced controls are disposed here, so a caller must not reuse a control once
				// AspectControl has been given another value.
				_aspectControl.Dispose();
			}
		}

		#endregion

		#region Design

		protected override void Dispose(bool disposing)
		{
			if(!_disposed)
			{
				if(disposing && components != null)
				{
					components.Dispose();
				}
			
				_disposed = true;
			}
		
			base.Dispose(disposing);
		}

		#endregion

        #region Implementation of IModuleAspectView

	    protected new ModuleAspectPresenter Presenter { get { return (ModuleAspectPresenter)base.Presenter; } }

	    public IDataView CreateControl(AspectDefinitionBase aspectDefinition)
		{
			Control control;
			// create user control to enter aspect value
			IDataView dataView;
			if (aspectDefinition != null)
			{
				dataView = aspectDefinition.CreateControl();
				control = dataView as Control;
				// A definition with no control of its own falls back to the factory control for
				// its data type, adapted to IDataView.
				if (dataView == null)
				{
				    DataItemControlBase dataItemControlBase = ControlFactory.Create(aspectDefinition.DataType);
				    dataItemControlBase.Copier = new PluginDataCopier(aspectDefinition.DataSerializer);
					
					dataView = new DataItemToDataViewAdapter(dataItemControlBase);
					control = dataItemControlBase;
				}
				else if (control == null)
				{
				    // A data view that is not a Control cannot be hosted, so it is rejected with a
				    // formatted message.
				    throw new InvalidOperationException(string.Format(CultureInfo.InvariantCulture,
				        Resources.InstanceNotOfTypeFormat, dataView.GetType(), typeof (Control)));
				}
			}
			else
			{
				// A null definition clears the hosted control, disposing the old one, and returns
				// null.
				control = null; 
				dataView = null;
			}
			AspectControl = control;
			
			return dataView;
		}

		/// <summary>
		/// The factory is resolved again on every access.
		/// </summary>
		public static ControlFactory ControlFactory => ServiceLocator.Container.Resolve<ControlFactory>();

	    
		#endregion
	}
}

/*
 * Hosts the module control for one piece of cluster content. The owning cluster control resolves
 * the content to a framework item. A module control is created for that item's activation type and
 * docked to fill this control. The item's payload is recorded in the caller's activation
 * dictionary, keyed by the new control. This control never applies the payload itself; it only
 * records it for whoever owns the dictionary.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Gardavik.Elements.PluginHost;
using Gardavik.NuoGui.DomainModel.ProjectModel.PluginFrameworkModel;

namespace Gardavik.Elements.Views.Plugin
{
  public class ClusterContentControl : UserControl
  {
    private readonly ClusterControlBase _clusterControl;

    private IContainer components;

    public ClusterContentControl(ClusterControlBase clusterControl)
    {
      _clusterControl = clusterControl;
      InitializeComponent();
    }

    /// <summary>
    /// Throws for null content. If the owning cluster control cannot resolve the content, nothing
    /// is added and this control stays empty.
    /// </summary>
    public void Init(ClusterContent clusterContent, IDictionary<IModuleChildControl, PluginHost.ActivationPayload> activations)
    {
      if (clusterContent == null)
      {
        throw new System.ArgumentNullException("clusterContent");
      }
      IFrameworkItem frameworkItem;
      if (_clusterControl.TryGetFrameworkItem(clusterContent, out frameworkItem))
      {
        var control = CreateControl(frameworkItem, activations);
        Controls.Add(control);
      }
    }

    /// <summary>
    /// The cast to Control throws if the factory returns a module control that is not a WinForms
    /// control.
    /// </summary>
    private static Control CreateControl(IFrameworkItem item, IDictionary<IModuleChildControl, PluginHost.ActivationPayload> activations)
    {
      var factory = new ModuleChildControlFactory();
      var moduleChildControl = factory.CreateModuleChildControl(item.ActivationType);
      // The indexer overwrites any existing entry for the same control instead of throwing.
      activations[moduleChildControl] = new PluginHost.ActivationPayload(item);
      Control control = (Control)moduleChildControl;
      control.Dock = DockStyle.Fill;
      return control;
    }

    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
      components = new Container();
      AutoScaleMode = AutoScaleMode.Font;
    }
  }
}

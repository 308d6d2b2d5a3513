/*
 * A WinForms control that lets the user pick a variant to compare and one to compare it with,
 * using two combo boxes bound to Variant lists and a button to swap them. A presenter fills each
 * combo through SetCompareVariants and SetCompareToVariants, then reads or sets the choices
 * through the two selection properties. The control turns combo selection changes into events
 * carrying the chosen Variant, and the button click into CompareSwitched. The constructor sets the
 * display and value members, so every list bound later shows Name and keeps ID as the value.
 */
using System;
using System.Collections.Generic;

using System.Windows.Forms;
using Gardavik.Elements.Presenters.Plugin;
using Gardavik.NuoGui.DomainModel.ProjectManagementModel;

namespace Gardavik.Elements.Views.Plugin
{
  public partial class VariantCompareControl : UserControl, IVariantCompareView
  {
    public VariantCompareControl()
    {
      InitializeComponent();
      // Value holds each Variant's ID, which the selection setters cast to long and compare with
      // value.ID.
      compareVariantUltraComboEditor.DisplayMember = "Name";
      compareVariantUltraComboEditor.ValueMember = "ID";
      compareToVariantUltraComboEditor.DisplayMember = "Name";
      compareToVariantUltraComboEditor.ValueMember = "ID";
    }

    #region Interface implementation

    public event EventHandler<VariantEventArgs> CompareVariantSelectionChanged;
    public event EventHandler<VariantEventArgs> CompareToVariantSelectionChanged;
    public event EventHandler<EventArgs> CompareSwitched;

    public Variant SelectedCompareVariant
    {
      get
      {
        return (compareVariantUltraComboEditor.SelectedItem != null) ? (Variant)compareVariantUltraComboEditor.SelectedItem.ListObject : null;
      }
      set
      {
        // Assigns only when the ID differs, so re-setting the current variant leaves Value
        // untouched; for example, Value 5 and value.ID 5 do nothing. A null value keeps the
        // current selection.
        if (value != null && (compareVariantUltraComboEditor.Value == null || (long)compareVariantUltraComboEditor.Value != value.ID))
        {
          compareVariantUltraComboEditor.Value = value.ID;
        }
      }
    }

    public Variant SelectedCompareToVariant
    {
      get
      {
        return (compareToVariantUltraComboEditor.SelectedItem != null) ? (Variant)compareToVariantUltraComboEditor.SelectedItem.ListObject : null;
      }
      set
      {
        if (value != null && (compareToVariantUltraComboEditor.Value == null || (long) compareToVariantUltraComboEditor.Value != value.ID))
        {
          compareToVariantUltraComboEditor.Value = value.ID;
        }
      }
    }

    public void SetCompareVariants(IEnumerable<Variant> variants)
    {
      // Replacing DataSource rebinds the combo to the new sequence.
      compareVariantUltraComboEditor.DataSource = variants;
    }

    public void SetCompareToVariants(IEnumerable<Variant> variants)
    {
      compareToVariantUltraComboEditor.DataSource = variants;
    }

    #endregion

    #region Event handlers
    private void SwitchButtonClick(object sender, EventArgs e)
    {
      // Skips raising the event when there are no subscribers.
      if (CompareSwitched != null)
      {
        CompareSwitched(this, EventArgs.Empty);
      }
    }

    private void CompareVariantUltraComboEditorSelectionChanged(object sender, EventArgs e)
    {
      // When the selection is cleared, no event is raised.
      if (compareVariantUltraComboEditor.SelectedItem == null)
      {
        return;
      }
      var variant = (Variant)compareVariantUltraComboEditor.SelectedItem.ListObject;
      OnCompareVariantComboSelectionChanged(variant);
    }

    private void CompareToVariantUltraComboEditorSelectionChanged(object sender, EventArgs e)
    {
      if (compareToVariantUltraComboEditor.SelectedItem == null)
      {
        return;
      }
      var variant = (Variant)compareToVariantUltraComboEditor.SelectedItem.ListObject;
      OnCompareToVariantComboSelectionChanged(variant);
    }

    private void OnCompareVariantComboSelectionChanged(Variant variant)
    {
      if (CompareVariantSelectionChanged != null)
      {
        CompareVariantSelectionChanged(this, new VariantEventArgs(variant));
      }
    }

    private void OnCompareToVariantComboSelectionChanged(Variant variant)
    {
      if (CompareToVariantSelectionChanged != null)
      {
        CompareToVariantSelectionChanged(this, new VariantEventArgs(variant));
      }
    }


    #endregion
  }
}

/*
 * Base wizard data holder that raises a parameterless PropertyChanged event and lets subclasses
 * override SetDefaultValues.
 */
using System;

namespace Gardavik.NuoGui.Wizards.Library
{
  public class WizardDataObject
  {
    public event EventHandler PropertyChanged;

    protected virtual void OnPropertyChanged()
    {
      // The local copy keeps a concurrent unsubscribe from nulling the handler between the check
      // and the call.
      EventHandler handler = PropertyChanged;
      if (handler != null)
      {
        handler(this, EventArgs.Empty);
      }
    }

    protected bool NoPropertyChanged = false;

    public virtual void SetDefaultValues()
    {
      NoPropertyChanged = true;
      NoPropertyChanged = false;
    }
  }
}

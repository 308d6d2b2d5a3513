// Stand-in support for the Infragistics editors' bindings: an editor bound through a binding source shows the changes of the source's current item.
using System;
using System.ComponentModel;
using System.Globalization;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinEditors
{
    /// <summary>
    /// An editor bound through a binding source reads a change of the source's current item (an undo or redo of an edit)
    /// into its value, as Windows Forms' currency manager does; Mono's reads none, and the editor went on showing the undone
    /// edit. The editor being edited takes only a value that it does not show (an undo), not its own edit back. Called from the
    /// editor's constructor: its bindings are followed as they are added.
    /// </summary>
    internal static class BoundValueFollowing
    {
        private static readonly ConditionalWeakTable<object, object> Followed = new ConditionalWeakTable<object, object>();

        internal static void Follow(Control control)
        {
            if (!Followed.TryGetValue(control, out _))
            {
                Followed.Add(control, control);
                control.DataBindings.CollectionChanged += (sender, e) => Follow(control);
            }
            foreach (Binding binding in control.DataBindings)
            {
                if (!(binding.DataSource is BindingSource source) || Followed.TryGetValue(binding, out _))
                {
                    continue;
                }
                Followed.Add(binding, binding);
                source.ListChanged += (sender, e) =>
                {
                    if (e.ListChangedType == ListChangedType.ItemChanged && e.NewIndex == source.Position && binding.IsBinding
                        && !control.IsDisposed && binding.Control == control && !(control.ContainsFocus && Shows(binding)))
                    {
                        binding.ReadValue();
                    }
                };
            }
        }

        /// <summary>Whether the editor shows its item's value: so it does after each key the user types into it.</summary>
        private static bool Shows(Binding binding)
        {
            object item = binding.BindingManagerBase.Current;
            object value = TypeDescriptor.GetProperties(item).Find(binding.BindingMemberInfo.BindingField, true)?.GetValue(item);
            object shown = TypeDescriptor.GetProperties(binding.Control).Find(binding.PropertyName, true)?.GetValue(binding.Control);
            return Convert.ToString(value, CultureInfo.InvariantCulture) == Convert.ToString(shown, CultureInfo.InvariantCulture);
        }
    }
}

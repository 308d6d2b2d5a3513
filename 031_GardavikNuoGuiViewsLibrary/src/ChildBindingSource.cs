using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace Gardavik.NuoGui.Views.Library
{
    /// <summary>
    /// A binding source on a member of the current item of another binding source, as Windows Forms chains
    /// them: it follows that item, and while there is none a list member shows its elements' properties.
    /// Mono's BindingSource(dataSource, dataMember) reads the member once and then lists the member's own
    /// type, and Mono binds no path of members through a binding source (one of two parts it doesn't follow).
    /// </summary>
    public class ChildBindingSource : BindingSource
    {
        private static readonly ConditionalWeakTable<BindingSource, Dictionary<string, BindingSource>> PathSources =
            new ConditionalWeakTable<BindingSource, Dictionary<string, BindingSource>>();

        private bool _following;

        private bool _reading;

        public ChildBindingSource(BindingSource parent, string dataMember)
            : base(parent, dataMember)
        {
            // The current item also changes in place, without a new position, when the item at the position is removed.
            EventHandler follow = (sender, e) =>
            {
                // While the parent resets its list, it tells of its position twice, first before it has one.
                if (parent.Position < 0 && parent.Count > 0)
                {
                    return;
                }
                PropertyDescriptor member = ((ITypedList)parent).GetItemProperties(null).Find(DataMember, true);
                object value = parent.Count > 0 ? member?.GetValue(parent.Current) : null;
                if (member == null || (value == null ? Count > 0 : !ReferenceEquals(value, List) && !(Count == 1 && ReferenceEquals(value, this[0]))))
                {
                    _following = true;
                    try
                    {
                        ((ISupportInitialize)this).EndInit();
                    }
                    finally
                    {
                        _following = false;
                    }
                }
            };
            parent.PositionChanged += follow;
            parent.CurrentChanged += follow;
            // A change of the current item's member (a template picked for an aspect changes its ActualData) is followed
            // too, as Windows Forms' source follows its parent's CurrentItemChanged; Mono's parent raises only ItemChanged then.
            parent.ListChanged += (sender, e) =>
            {
                if (e.ListChangedType == ListChangedType.ItemChanged && e.NewIndex == parent.Position)
                {
                    follow(sender, e);
                }
            };
        }

        /// <summary>
        /// What a binding of a path of members ("Data.Requirements.Schedule") through a binding source binds
        /// to: the source of the path's last object, one for each path, with the last member left in
        /// dataMember. Any other data source stays as it is.
        /// </summary>
        public static object Of(object dataSource, ref string dataMember)
        {
            int dot = dataMember?.LastIndexOf('.') ?? -1;
            if (dot < 0 || !(dataSource is BindingSource source))
            {
                return dataSource;
            }
            string path = dataMember.Substring(0, dot);
            dataMember = dataMember.Substring(dot + 1);
            Dictionary<string, BindingSource> sources = PathSources.GetOrCreateValue(source);
            if (!sources.TryGetValue(path, out BindingSource child))
            {
                string member = path;
                sources[path] = child = new ChildBindingSource((BindingSource)Of(source, ref member), member);
            }
            return child;
        }

        /// <summary>The item's type stays as it was when the source follows its parent: no news of it, which would
        /// come before the news of the new item. A change of the current item is read into its fields, as Windows Forms'
        /// currency manager does and Mono's doesn't (but for the field that is being edited).</summary>
        protected override void OnListChanged(ListChangedEventArgs e)
        {
            if (!_following || e.ListChangedType != ListChangedType.PropertyDescriptorChanged)
            {
                base.OnListChanged(e);
            }
            if (e.ListChangedType == ListChangedType.ItemChanged && e.NewIndex == Position && !_reading && RaiseListChangedEvents)
            {
                _reading = true;
                try
                {
                    foreach (Binding binding in CurrencyManager.Bindings.Cast<Binding>().Where(b => b.Control?.ContainsFocus != true).ToList())
                    {
                        binding.ReadValue();
                    }
                }
                finally
                {
                    _reading = false;
                }
            }
        }

        /// <summary>A disposed source tells of no more changes, as Windows Forms' lets go of its list (Mono's went on reading
        /// its item's changes into a closed screen's fields, whose drop-downs, with the items they had, wrote theirs back).</summary>
        protected override void Dispose(bool disposing)
        {
            RaiseListChangedEvents = false;
            base.Dispose(disposing);
        }

        public override PropertyDescriptorCollection GetItemProperties(PropertyDescriptor[] listAccessors)
        {
            Type type = Count == 0 && (listAccessors == null || listAccessors.Length == 0)
                ? ((ITypedList)DataSource).GetItemProperties(null).Find(DataMember, true)?.PropertyType
                : null;
            Type element = type == null || type == typeof(string)
                ? null
                : new[] { type }.Concat(type.GetInterfaces()).FirstOrDefault(x => x.IsGenericType && x.GetGenericTypeDefinition() == typeof(IEnumerable<>))?.GetGenericArguments()[0];
            // A domain collection (an ITypedList) lists its items' browsable properties by name, and a grid reads its
            // columns by their place in the list they were made from.
            return element == null ? base.GetItemProperties(listAccessors)
                : typeof(ITypedList).IsAssignableFrom(type) ? TypeDescriptor.GetProperties(element, new Attribute[] { BrowsableAttribute.Yes }).Sort()
                : TypeDescriptor.GetProperties(element);
        }
    }
}

/*
 * WPF Label that raises a ContentChanged event whenever its Content dependency property changes,
 * by adding a change callback to the type's property metadata.
 */
using System.Windows;
using System.Windows.Controls;

namespace Gardavik.Elements.Views
{
    public class NotifyPropertyChangedLabel : Label
    {
        public event DependencyPropertyChangedEventHandler ContentChanged;

        /// <summary>
        /// Overriding the metadata for this type attaches the callback only to instances of this
        /// class and its subclasses; plain Label instances are not affected.
        /// </summary>
        static NotifyPropertyChangedLabel()
        {
            FrameworkPropertyMetadata contentProperty = new FrameworkPropertyMetadata(OnContentChanged);
            ContentProperty.OverrideMetadata(typeof(NotifyPropertyChangedLabel), contentProperty);
        }

        /// <summary>
        /// The callback is static, so the instance is recovered by casting the dependency object.
        /// With no subscribers, nothing is raised.
        /// </summary>
        private static void OnContentChanged(DependencyObject dependencyObject, DependencyPropertyChangedEventArgs e)
        {
            var notifyPropertyChangedLabel = dependencyObject as NotifyPropertyChangedLabel;
            if (notifyPropertyChangedLabel != null && notifyPropertyChangedLabel.ContentChanged != null)
            {
                var eventArgs = new DependencyPropertyChangedEventArgs(
                    ContentControl.ContentProperty,
                    e.OldValue,
                    e.NewValue);
                notifyPropertyChangedLabel.ContentChanged(notifyPropertyChangedLabel, eventArgs);
            }
        }
    }
}

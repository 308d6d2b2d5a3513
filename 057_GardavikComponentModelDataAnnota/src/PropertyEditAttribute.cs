/*
 * Unsealed base attribute for editing a property, extended by NumericPropertyEditAttribute. It
 * holds an edit flag, edit-switch settings, and the names of methods that give an input mask and
 * whether the property is editable.
 */
using System;
using System.Diagnostics.CodeAnalysis;

namespace Gardavik.ComponentModel.DataAnnotations
{
    [SuppressMessage( "Microsoft.Performance",
                      "CA1813:AvoidUnsealedAttributes",
                      Justification = "Other attributes are derived from this attribute" )]
    [AttributeUsage( AttributeTargets.Property )]
    public class PropertyEditAttribute : Attribute
    {
        public bool AllowEdit { get; set; }

        public bool IsEditSwitch { get; set; }

        public string AssociatedEditSwitch { get; set; }


        public string DataInputMaskMethodName { get; set; }

        public string IsEditableMethodName { get; set; }
    }
}

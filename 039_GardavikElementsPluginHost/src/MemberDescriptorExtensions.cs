/*
 * Reads display and editing metadata for a member from its attribute collection, and gives each
 * value a fixed fallback when the attribute is absent. Every accessor refuses a null descriptor
 * and uses only the first attribute of the requested type. Captions come from DisplayAttribute,
 * then DisplayNameAttribute, then the member name. Unit and reference come from the host's own
 * attributes, while format, alignment and edit flags come from DisplayFormatAttribute,
 * MemberDisplayFormatAttribute and PropertyEditAttribute.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using Gardavik.ComponentModel.DataAnnotations;
using Vab = Gardavik.ComponentModel.DataAnnotations;

namespace Gardavik.Elements.PluginHost {
    public static class MemberDescriptorExtensions {
        /// <summary>
        /// A member without a VisibleAttribute counts as visible; when one is present, only its
        /// VisibleInOutput flag decides.
        /// </summary>
        public static bool GetIsVisible(this MemberDescriptor memberDescriptor) {
            if (memberDescriptor == null) {
                throw new ArgumentNullException("memberDescriptor");
            }

            var visibilityAttribute = memberDescriptor.Attributes.OfType<VisibleAttribute>().FirstOrDefault();
            if (visibilityAttribute == null) {
                return true;
            }

            return visibilityAttribute.VisibleInOutput;
        }

        /// <summary>
        /// Falls back to the member name when no caption attribute yields non-null text; for
        /// example, a property Width with no display attributes gets the caption Width.
        /// </summary>
        public static string GetCaption(this MemberDescriptor memberDescriptor) {
            if (memberDescriptor == null) {
                throw new ArgumentNullException("memberDescriptor");
            }

            string caption;
            if (!TryGetLocalizedCaption(memberDescriptor.Attributes, out caption)) {
                caption = memberDescriptor.Name;
            }
            return caption;
        }

        /// <summary>
        /// DisplayAttribute is read after DisplayNameAttribute and overwrites it, so it wins when
        /// both exist. If DisplayAttribute has no name, GetName returns null, that null replaces
        /// the display name, and the caller then falls back to the member name.
        /// </summary>
        private static bool TryGetLocalizedCaption(AttributeCollection attributes, out string caption) {
            caption = null;

            var displayName = attributes.OfType<DisplayNameAttribute>().FirstOrDefault();
            if (displayName != null) {
                caption = displayName.DisplayName;
            }

            var display = attributes.OfType<System.ComponentModel.DataAnnotations.DisplayAttribute>().FirstOrDefault();
            if (display != null) {
                caption = display.GetName();
            }

            return caption != null;
        }

        /// <summary>
        /// Uses the same fallback to the member name as GetCaption, but goes through the short-name
        /// lookup.
        /// </summary>
        public static string GetShortCaption(this MemberDescriptor memberDescriptor) {
            if (memberDescriptor == null) {
                throw new ArgumentNullException("memberDescriptor");
            }

            string shortCaption;
            if (!TryGetLocalizedShortCaption(memberDescriptor.Attributes, out shortCaption)) {
                shortCaption = memberDescriptor.Name;
            }

            return shortCaption;
        }

        /// <summary>
        /// DisplayAttribute.GetShortName returns the name when no short name is set, so a
        /// DisplayAttribute carrying only a name yields that name; as with captions, it overrides
        /// DisplayNameAttribute.
        /// </summary>
        private static bool TryGetLocalizedShortCaption(AttributeCollection attributes, out string shortCaption) {
            shortCaption = null;

            var displayName = attributes.OfType<DisplayNameAttribute>().FirstOrDefault();
            if (displayName != null) {
                shortCaption = displayName.DisplayName;
            }

            var display = attributes.OfType<System.ComponentModel.DataAnnotations.DisplayAttribute>().FirstOrDefault();
            if (display != null) {
                shortCaption = display.GetShortName();
            }

            return shortCaption != null;
        }

        /// <summary>
        /// Returns the empty string, not null, when no UnitOfMeasurementAttribute is present;
        /// otherwise the attribute produces the text.
        /// </summary>
        public static string GetUnitOfMeasurement(this MemberDescriptor memberDescriptor) {
            if (memberDescriptor == null) {
                throw new ArgumentNullException("memberDescriptor");
            }

            var unitOfMeasurementAttribute = memberDescriptor.Attributes.OfType<UnitOfMeasurementAttribute>().FirstOrDefault();
            if (unitOfMeasurementAttribute == null) {
                return string.Empty;
            }

            return unitOfMeasurementAttribute.GetUnitOfMeasurement();
        }

        /// <summary>
        /// As with the unit, a missing ReferenceAttribute gives the empty string.
        /// </summary>
        public static string GetReference(this MemberDescriptor memberDescriptor) {
            if (memberDescriptor == null) {
                throw new ArgumentNullException("memberDescriptor");
            }
            
            var refAttr = memberDescriptor.Attributes.OfType<ReferenceAttribute>().FirstOrDefault();
            return refAttr != null ? refAttr.GetReference() : string.Empty;
        }

        #region MemberDisplayFormat

        /// <summary>
        /// Only DisplayFormatAttribute is consulted here; without it, both the format string and
        /// the null display text are empty strings.
        /// </summary>
        public static string GetDataFormatString(this MemberDescriptor memberDescriptor) {
            if (memberDescriptor == null) {
                throw new ArgumentNullException("memberDescriptor");
            }

            var displayFormat = memberDescriptor.Attributes.OfType<DisplayFormatAttribute>().FirstOrDefault();
            if (displayFormat == null) {
                return string.Empty;
            }

            return displayFormat.DataFormatString;
        }

        public static string GetNullDisplayText(this MemberDescriptor memberDescriptor) {
            if (memberDescriptor == null) {
                throw new ArgumentNullException("memberDescriptor");
            }

            var displayFormat = memberDescriptor.Attributes.OfType<DisplayFormatAttribute>().FirstOrDefault();
            if (displayFormat == null) {
                return string.Empty;
            }

            return displayFormat.NullDisplayText;
        }

        /// <summary>
        /// Alignment comes from the host's MemberDisplayFormatAttribute, not from
        /// DisplayFormatAttribute, and defaults to the enum's zero value when that attribute is
        /// missing.
        /// </summary>
        public static HorizontalAlign GetHorizontalAlign(this MemberDescriptor memberDescriptor) {
            if (memberDescriptor == null) {
                throw new ArgumentNullException("memberDescriptor");
            }

            var memberDisplayFormat = memberDescriptor.Attributes.OfType<MemberDisplayFormatAttribute>().FirstOrDefault();
            if (memberDisplayFormat == null) {
                return default(HorizontalAlign);
            }

            return memberDisplayFormat.HorizontalAlign;
        }

        #endregion

        /// <summary>
        /// Members are read-only unless a PropertyEditAttribute sets AllowEdit.
        /// </summary>
        public static bool GetAllowEdit(this MemberDescriptor memberDescriptor) {
            if (memberDescriptor == null) {
                throw new ArgumentNullException("memberDescriptor");
            }

            var propertyEdit = memberDescriptor.Attributes.OfType<PropertyEditAttribute>().FirstOrDefault();
            if (propertyEdit == null) {
                return false;
            }

            return propertyEdit.AllowEdit;
        }

        /// <summary>
        /// Returns false without a PropertyEditAttribute;
        /// PropertyDescriptorExtensions.GetIsBooleanEditSwitch builds on this result.
        /// </summary>
        public static bool GetIsEditSwitch(this MemberDescriptor memberDescriptor) {
            if (memberDescriptor == null) {
                throw new ArgumentNullException("memberDescriptor");
            }

            var propertyEdit = memberDescriptor.Attributes.OfType<PropertyEditAttribute>().FirstOrDefault();
            if (propertyEdit == null) {
                return false;
            }

            return propertyEdit.IsEditSwitch;
        }
    }
}

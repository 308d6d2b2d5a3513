/*
 * Lets a DateTimePicker stand for a nullable date, using its check box as the has-value flag.
 * SetNullableValue sets Checked and Value, then calls ChangeNullableFormat to swap the display
 * format. When unchecked, the picker shows a blank custom format, and its real format is kept in
 * the Tag so it can be restored when checked again. A static flag makes SetNullableValue do
 * nothing while a format swap is running.
 */
using System;
using System.Windows.Forms;

namespace Gardavik.WinForms.Control {
    public static class DateTimePickerExtensions {
        /// <summary>
        /// Static, so it is shared by every picker; it is true only during ChangeNullableFormat, so
        /// a SetNullableValue call made meanwhile returns without changes.
        /// </summary>
        private static bool _formatChangeInProgress;

        public static DateTime? GetNullableValue(this DateTimePicker dateTimePicker) {
            if (dateTimePicker == null) {
                throw new ArgumentNullException(nameof(dateTimePicker));
            }

            if (!dateTimePicker.Checked) {
                return null;
            }

            return dateTimePicker.Value;
        }


        public static void SetNullableValue(this DateTimePicker dateTimePicker, DateTime? value) {
            if (dateTimePicker == null) {
                throw new ArgumentNullException(nameof(dateTimePicker));
            }

            if (_formatChangeInProgress) {
                return;
            }

            dateTimePicker.Checked = value.HasValue;
            if (value.HasValue) {
                //If this occurs, we might as well ignore the value as it was bullshit anyway
                if (value.Value < dateTimePicker.MinDate || value.Value > dateTimePicker.MaxDate) {
                    dateTimePicker.Checked = false;
                }
                else {
                    dateTimePicker.Value = value.Value;
                }

            }

            ChangeNullableFormat(dateTimePicker);
        }

        public static void ChangeNullableFormat(this DateTimePicker dateTimePicker) {
            if (dateTimePicker == null) {
                throw new ArgumentNullException(nameof(dateTimePicker));
            }

            _formatChangeInProgress = true;
            if (dateTimePicker.Checked) {
                var format = dateTimePicker.Tag as FormatStorage;
                if (format != null) {
                    dateTimePicker.Format = format.Format;
                    dateTimePicker.CustomFormat = format.CustomFormat;
                }
            }
            else {
                // The original format is saved only once, so a second uncheck does not overwrite
                // it with the blank format.
                if (!(dateTimePicker.Tag is FormatStorage)) {
                    dateTimePicker.Tag = new FormatStorage(dateTimePicker.Format, dateTimePicker.CustomFormat);
                }

                dateTimePicker.Format = DateTimePickerFormat.Custom;
                // A single space makes the field display as empty.
                dateTimePicker.CustomFormat = " ";
            }

            _formatChangeInProgress = false;
        }

        /// <summary>
        /// Held in the picker's Tag, replacing whatever the Tag held before.
        /// </summary>
        private class FormatStorage {
            public FormatStorage(DateTimePickerFormat format, string customFormat) {
                Format = format;
                CustomFormat = customFormat;
            }

            public DateTimePickerFormat Format { get; }

            public string CustomFormat { get; }
        }
    }
}

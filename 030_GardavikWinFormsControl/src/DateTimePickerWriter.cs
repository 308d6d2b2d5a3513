/*
 * Generates CodeDom members and statements that place a DateTimePicker, bound to a DateTime or
 * nullable DateTime property, into a generated labeled control. Write runs the base writer, then
 * DeclareControls creates the picker field, the binding field and three private handler methods.
 * Later steps fill InitializeComponent, those handler bodies and the InitializeAfterDataItemSet
 * block, so the declarations must come first or those steps would dereference null members. The
 * writer's fields hold the members for the property currently being written, and InitializeWrite
 * clears them. A property that Info reports as not writable also gets a statement disabling the
 * picker.
 */
using System;
using System.CodeDom;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using Gardavik.CodeDom;
using Gardavik.CodeDom.Generic;

namespace Gardavik.WinForms.Control
{
    public class DateTimePickerWriter : LabeledControlWriterBase
    {
        protected CodeMemberField<DateTimePicker> DateTimePickerField { get; private set; }
        protected CodeMemberField<Binding> BindingField { get; private set; }

        private const string FormatEventHandlerFormat = "binding{0}OnFormat";
        private const string ParseEventHandlerFormat = "binding{0}OnParse";
        private const string ValueChangedEventHandlerFormat = "dateTimePicker{0}OnValueChanged";
        private const string EventArgsName = "e";

        /// <summary>
        /// Generated handler methods, assigned by DeclareEventHandler through out parameters and
        /// null until DeclareControls runs; the AddStatementsTo steps append their bodies.
        /// </summary>
        private CodeMemberMethod _formatEventHandler;
        private CodeMemberMethod _parseEventHandler;
        private CodeMemberMethod _valueChangedEventHandler;

        public override void Write()
        {
            base.Write();

            DeclareControls();

            AddInitializationForDateTimePicker();
            AddStatementsToFormatEventHandler();
            AddStatementsToParseEventHandler();
            AddStatementsToValueChangedEventHandler();
            AddStatementsToInitializeAfterDataItemSet();

            // This runs after every other picker statement, so in a read-only property's generated
            // InitializeComponent, Enabled = false follows the rest of the picker setup.
            if (!Info.CanWrite)
            {
                AddInitializationToMakeDateTimePickerReadOnly();
            }
        }

        protected override void InitializeWrite()
        {
            base.InitializeWrite();

            // Cleared so that a writer used for another property does not carry over the members
            // of the previous one; they stay null until DeclareControls recreates them.
            DateTimePickerField = null;
            BindingField = null;

            _formatEventHandler = null;
            _parseEventHandler = null;
            _valueChangedEventHandler = null;
        }

        public override bool CanWrite(PropertyInfoWrapper infoReader)
        {
            if (infoReader == null)
            {
                throw new ArgumentNullException(nameof(infoReader));
            }

            // A DateTime or DateTime? property is accepted, while int? or string is rejected; a
            // null wrapper throws instead of returning false.
            return infoReader.PropertyType == typeof(DateTime) || IsNullableDateTime(infoReader.PropertyType);
        }

        private void DeclareControls()
        {
            DateTimePickerField = new CodeMemberField<DateTimePicker>("dateTimePicker" + Info.Name);
            Members.Add(DateTimePickerField);

            BindingField = new CodeMemberField<Binding>("binding" + Info.Name);
            Members.Add(BindingField);

            // The names come from Info.Name, so a property named Start yields
            // bindingStartOnFormat, bindingStartOnParse and dateTimePickerStartOnValueChanged.
            DeclareEventHandler<ConvertEventArgs>(FormatEventHandlerFormat, out _formatEventHandler);
            DeclareEventHandler<ConvertEventArgs>(ParseEventHandlerFormat, out _parseEventHandler);
            DeclareEventHandler<EventArgs>(ValueChangedEventHandlerFormat, out _valueChangedEventHandler);
        }

        protected virtual void AddInitializationForDateTimePicker()
        {
            Control.InitializeComponent.AddComment(DateTimePickerField.Name);
            Control.InitializeComponent.Add(DateTimePickerField.ToReference().AssignWith(() => new DateTimePicker()));
            AddTableLayoutPanelControlsAddControl(DateTimePickerField.ToReference(), 1);
            AddPropertyControlAnchorSet(DateTimePickerField.ToReference(), AnchorStyles.Left);

            // OnPropertyChanged makes the binding write to the data source on each change of Value
            // rather than only when the picker validates.
            var bindingExpression = CreatePropertyBindingExpression("Value".ToCode(), DataSourceUpdateMode.OnPropertyChanged);
            Control.InitializeComponent.Add(BindingField.ToReference().AssignWith(bindingExpression));

            // The Format and Parse handlers are attached before the binding is added to
            // DataBindings, so they are in place before the binding becomes active on the picker.
            Control.InitializeComponent.Add(BindingField.ToReference().AttachWithEvent("Format", new CodeDelegateCreateExpression<ConvertEventHandler>(_formatEventHandler.ToReference())));
            Control.InitializeComponent.Add(BindingField.ToReference().AttachWithEvent("Parse", new CodeDelegateCreateExpression<ConvertEventHandler>(_parseEventHandler.ToReference())));
            Control.InitializeComponent.Add(DateTimePickerField.ToReference().ToProperty(x => x.DataBindings).ToInvokeWithParameters(x => x.Add(null), BindingField.ToReference()));

            Control.InitializeComponent.Add(DateTimePickerField.ToReference().ToProperty(x => x.Name).AssignWith(DateTimePickerField.Name.ToCode()));
            Control.InitializeComponent.Add(DateTimePickerField.ToReference().AttachWithEvent("ValueChanged", new CodeDelegateCreateExpression<EventHandler>(_valueChangedEventHandler.ToReference())));
            Control.InitializeComponent.Add(DateTimePickerField.ToReference().ToProperty(x => x.Format).AssignWith(new CodeFieldReferenceExpression<DateTimePickerFormat>(new CodeTypeReferenceExpression(typeof(DateTimePickerFormat)), "Short")));
            Control.InitializeComponent.Add(DateTimePickerField.ToReference().ToProperty(x => x.Size).AssignWith(() => new Size(200, 20)));
            Control.InitializeComponent.Add(DateTimePickerField.ToReference().ToProperty(x => x.Margin).AssignWith(() => new Padding(23, 0, 0, 0)));
            Control.InitializeComponent.Add(DateTimePickerField.ToReference().ToProperty(x => x.TabIndex).AssignWith(Control.RequestNewTabIndex()));

            // With no visibility method named, no statement is generated and the picker stays
            // visible; otherwise the generated CurrentItemChanged handler sets Visible from that
            // method on the data item each time it runs.
            if (!string.IsNullOrEmpty(VisibleMethodName))
            {
                Control.CurrentItemChangedEventHandler.Add(DateTimePickerField.ToReference().ToProperty(x => x.Visible).AssignWith(Members.DataItemField.ToInvoke<bool>(VisibleMethodName)));
            }
            AddInitializationForHelp(DateTimePickerField.ToReference());
        }

        protected virtual void AddInitializationToMakeDateTimePickerReadOnly()
        {
            Control.InitializeComponent.Add(DateTimePickerField.ToReference().ToProperty(x => x.Enabled).AssignWith(() => false));
        }

        private static bool IsNullableDateTime(Type propertyType)
        {
            // Nullable<> has a single type argument, so Any only checks that it is DateTime; int?
            // returns false here, and plain DateTime is not generic, so it falls through to false
            // and is matched separately in CanWrite.
            if (propertyType.IsGenericType && propertyType.GetGenericTypeDefinition() == typeof(Nullable<>))
            {
                return propertyType
                    .GetGenericArguments()
                    .Any(x => x == typeof(DateTime));
            }

            return false;
        }

        private void DeclareEventHandler<TArgs>(string eventHandlerFormat, out CodeMemberMethod eventHandler)
            where TArgs : EventArgs
        {
            // The format inserts Info.Name at {0}, giving one uniquely named handler per property.
            var name = string.Format(CultureInfo.CurrentCulture, eventHandlerFormat, Info.Name);
            eventHandler = new CodeMemberMethod
            {
                Name = name,
                Attributes = MemberAttributes.Private
            };

            Members.Add(eventHandler);

            var sender = new CodeParameterDeclarationExpression(typeof(object), "sender");
            eventHandler.Parameters.Add(sender);

            // The name must equal EventArgsName, because the generated handler bodies reach this
            // parameter through a variable reference built from that same name.
            var e = new CodeParameterDeclarationExpression(typeof(TArgs), EventArgsName);
            eventHandler.Parameters.Add(e);
        }

        private void AddStatementsToFormatEventHandler()
        {
            // The generated handler casts e.Value to DateTime?, so an unset date (null) empties the
            // picker, and hands the binding the picker's value, which it then sets unchanged.
            var property = new CodeVariableReferenceExpression(EventArgsName).ToProperty("Value");
            var invoke = DateTimePickerField.ToReference().ToInvokeWithParameters(x => DateTimePickerExtensions.SetNullableValue(x, null), property.ToCast(typeof(DateTime?)));
            _formatEventHandler.Statements.Add(invoke);
            _formatEventHandler.Statements.Add(new CodeAssignStatement(property, DateTimePickerField.ToReference().ToProperty(x => x.Value)));
        }

        private void AddStatementsToParseEventHandler()
        {
            // The Parse handler sets e.Value to the picker's GetNullableValue result, so the value
            // the binding writes back comes from that call rather than from the picker's Value
            // property.
            var property = new CodeVariableReferenceExpression(EventArgsName).ToProperty("Value");
            var invoke = DateTimePickerField.ToReference().ToInvokeWithParameters(x => x.GetNullableValue());
            _parseEventHandler.Statements.Add(new CodeAssignStatement(property, invoke));
        }

        private void AddStatementsToValueChangedEventHandler()
        {
            // The ValueChanged handler calls ChangeNullableFormat on the picker every time the
            // picker's value changes.
            var invoke = DateTimePickerField.ToReference().ToInvokeWithParameters(x => DateTimePickerExtensions.ChangeNullableFormat(x));
            _valueChangedEventHandler.Statements.Add(invoke);
        }

        private void AddStatementsToInitializeAfterDataItemSet()
        {
            Control.InitializeAfterDataItemSet.AddComment("Initialization for " + Info.Name);

            // Reads the data item's member named like the property and passes it to
            // SetNullableValue, so the picker is set directly once a data item is assigned, apart
            // from the binding.
            var field = new CodeFieldReferenceExpression(Members.DataItemField, Info.Name);
            var invoke = DateTimePickerField.ToReference().ToInvokeWithParameters(x => x.SetNullableValue(null), field);
            Control.InitializeAfterDataItemSet.Add(invoke);

            // The empty line separates this property's block from the next writer's block in the
            // generated method.
            Control.InitializeAfterDataItemSet.AddEmptyLine();
        }
    }
}

using System;
using System.CodeDom;
using System.Diagnostics.CodeAnalysis;
using System.Linq.Expressions;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Gardavik.CodeDom;
using Gardavik.ComponentModel.DataAnnotations;
using Generic = Gardavik.CodeDom.Generic;

namespace Gardavik.WinForms.Control
{
	/// <summary>
	/// Writer for WinForms controls that are based on the <see cref="ValueListAttribute"/> annotation.
	/// </summary>
	public class ValueListControlWriter : ComboBoxWriterBase
	{
		/// <summary>
		/// Returns a boolean value indicating whether this writer is responsible for the writing the control of a specific property.
		/// </summary>
		/// <param name="infoReader">The property to be written.</param>
		/// <returns><see langword="true"/> if this writer is responsible for writing the control of the <paramref name="infoReader"/> passed to this method, otherwise <see langword="false"/>.</returns>
		public override bool CanWrite(PropertyInfoWrapper infoReader)
		{
			// A null property is a caller error, so it throws rather than answering false.
			if (infoReader == null)
				throw new ArgumentNullException(nameof(infoReader));

			ValueListAttribute valueListAttribute = infoReader.GetCustomAttribute<ValueListAttribute>();
			if (valueListAttribute == null)
				return false;

			// An attribute whose member names do not resolve on the declaring or property type
			// makes this writer decline the property instead of failing, so the collection writer
			// moves on to any later writer or reports that none supports it.
			try
			{
				valueListAttribute.ValidateMemberNames(infoReader.DeclaringType, infoReader.PropertyType);
			}
			catch (InvalidOperationException)
			{
				return false;
			}

			return true;
		}

		#region ComboBoxWriterBase overrides

		/// <summary>
		/// Implementation of <see cref="ComboBoxWriterBase.SelectedPropertyNameForComboBox"/>.
		/// </summary>
		protected override string SelectedPropertyNameForComboBox => nameof(ComboBox.SelectedItem);

		/// <summary>
		/// Implementation of <see cref="ComboBoxWriterBase.AddInitializationForComboBox"/>.
		/// </summary>
		protected override void AddInitializationForComboBox()
		{
			base.AddInitializationForComboBox();

			// DisplayMember is set only when the attribute names one; otherwise the combo box
			// keeps its default display of each item.
			if (!string.IsNullOrEmpty(DisplayMemberName))
				Control.InitializeComponent.Add(ComboBoxField.ToReference()
					.ToProperty((ComboBox x) => x.DisplayMember)
					.AssignWith(DisplayMemberName.ToCode()));

			// These statements run after the data item is set, because the values list and the
			// original value are both read from the data item.
			AddStatementsToInitializeAfterDataItemSet();
		}

		/// <summary>
		/// Adds the statements that initialize the combo box after the data item has been set.
		/// </summary>
		[SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling", Justification = "The method is still maintainable despite its large number of dependencies on other types.")]
		private void AddStatementsToInitializeAfterDataItemSet()
		{
			// Everything below is emitted as generated code, so the labels and variables it
			// declares must be unique within that method; every name is prefixed with the
			// camel-cased property name.
			Control.InitializeAfterDataItemSet.AddComment("Initialization for " + Info.Name);

			// Without both a values method and a key member there is nothing to match against, and
			// only the comment and the empty line are emitted.
			if (!string.IsNullOrEmpty(ValuesMethodName) && !string.IsNullOrEmpty(KeyMemberName))
			{
				// With a property named "Country" these become countryArray, countryFromArray,
				// countryIterator and countryBreak.
				string valuesListVariableForArray = Info.Name.ToCamelCase() + "Array";
				string itemVariable = Info.Name.ToCamelCase() + "FromArray";
				string valuesListVariableIteratorForValuesFromMethodInvokation = Info.Name.ToCamelCase() + "Iterator";
				string breakOutLabelName = Info.Name.ToCamelCase() + "Break";

				// Method call to get values
				Control.InitializeAfterDataItemSet.Add(new CodeVariableDeclarationStatement(Info.PropertyType.MakeArrayType(), valuesListVariableForArray, Members.DataItemField.ToInvoke<System.Collections.IEnumerable>(ValuesMethodName).ToInvoke("ToArray")));
				Generic.CodeVariableReferenceExpression<System.Collections.IEnumerable> valuesListVariableForArrayRef = new Generic.CodeVariableReferenceExpression<System.Collections.IEnumerable>(valuesListVariableForArray);
				// The binding source is given the materialized array, and the same array is
				// searched below, so the selected item is one of the bound instances.
				Control.InitializeAfterDataItemSet.Add(ComboBoxFieldBindingSource.ToReference().ToProperty(x => x.DataSource).AssignWith(valuesListVariableForArrayRef));

				// Declaration of original value
				Generic.CodePropertyReferenceExpression<object> originalValue = new Generic.CodePropertyReferenceExpression<object>(Members.DataItemField, Info.Name);
				// The current property value is copied into a local before it is overwritten, so
				// its key can still be read after the match replaces the property.
				Control.InitializeAfterDataItemSet.Add(new CodeVariableDeclarationStatement(Info.PropertyType, Info.Name.ToCamelCase(), originalValue));
				Generic.CodeVariableReferenceExpression<object> originalValueRef = new Generic.CodeVariableReferenceExpression<object>(Info.Name.ToCamelCase());

				// Check for the original value non-null
				CodeConditionStatement conditionalStatement = new CodeConditionStatement(originalValueRef.ToIsNotNull());
				Control.InitializeAfterDataItemSet.Add(conditionalStatement);

				// Declare the value store to be used in the for loop to get the item from the values list that corresponds to the original value
				conditionalStatement.TrueStatements.Add(new CodeVariableDeclarationStatement(Info.PropertyType, itemVariable, new CodePrimitiveExpression()));
				Generic.CodeVariableReferenceExpression<object> valuesListItemRef = new Generic.CodeVariableReferenceExpression<object>(itemVariable);

				// Declare the iterator of the values list's enumerator
				CodeVariableDeclarationStatement itemVariableDeclarationStatement = new CodeVariableDeclarationStatement(typeof(System.Collections.IEnumerator), valuesListVariableIteratorForValuesFromMethodInvokation, valuesListVariableForArrayRef.ToInvoke(x => x.GetEnumerator()));
				Generic.CodeVariableReferenceExpression<System.Collections.IEnumerator> valuesListIterator = new Generic.CodeVariableReferenceExpression<System.Collections.IEnumerator>(valuesListVariableIteratorForValuesFromMethodInvokation);

				// Declare and assign an expression to iterate the values list till the MoveNext() returns false
				Generic.CodeMethodInvokeExpression<bool> moveNextExpression = valuesListIterator.ToInvoke(x => x.MoveNext());
				// The loop has no increment; MoveNext in the test both advances the enumerator and
				// ends the loop.
				CodeIterationStatement valuesListIterationStatement = new CodeIterationStatement(itemVariableDeclarationStatement, moveNextExpression, new CodeSnippetStatement(string.Empty), new CodeStatement[] { });
				conditionalStatement.TrueStatements.Add(valuesListIterationStatement);

				// Declare the current item of the values list
				valuesListIterationStatement.Statements.Add(new CodeVariableDeclarationStatement(Info.PropertyType, "current", new CodeCastExpression(Info.PropertyType, valuesListIterator.ToProperty(x => x.Current))));
				Generic.CodeVariableReferenceExpression<object> currentValuesListItemRef = new Generic.CodeVariableReferenceExpression<object>("current");

				// Check whether the KeyMemberName property of the item in the values list has the same value as the OriginalValue
				CodeConditionStatement equalsConditionalStatement = new CodeConditionStatement(new CodeBinaryOperatorExpression(currentValuesListItemRef.ToProperty(KeyMemberName), CodeBinaryOperatorType.ValueEquality, originalValueRef.ToProperty(KeyMemberName)));
				valuesListIterationStatement.Statements.Add(equalsConditionalStatement);

				// Retrieve the item from the values list that corresponds to the original value for the sake of setting the combo box's initial value as well the data source object this method.
				equalsConditionalStatement.TrueStatements.Add(valuesListItemRef.AssignWith(currentValuesListItemRef));
				// The generated code jumps to the label on the first match, so with duplicate keys
				// the first item in the list wins.
				equalsConditionalStatement.TrueStatements.Add(new CodeGotoStatement(breakOutLabelName));

				// The label also follows the loop, so control reaches the assignment both after a
				// match and after the list runs out.
				conditionalStatement.TrueStatements.Add(new CodeLabeledStatement(breakOutLabelName));
				// The property is replaced with the list instance, so the combo box can find it in
				// its data source and show it as selected.
				conditionalStatement.TrueStatements.Add(originalValue.AssignWith(valuesListItemRef));

				// When the original value is null, nothing is searched and the combo box selection
				// is cleared.
				var assignStatement = ComboBoxField.ToReference().ToProperty((ComboBox x) => x.SelectedItem).AssignWith(new Generic.CodePrimitiveExpression<object>(null));
				conditionalStatement.FalseStatements.Add(assignStatement);
				conditionalStatement.FalseStatements.Add(assignStatement);
			}

			Control.InitializeAfterDataItemSet.AddEmptyLine();
		}

		#endregion

		/// <summary>
		/// Returns the name of the method on the data item to be called to retrieve the value list of the current control. The method must have zero parameters and return an <see cref="System.Collections.IList"/>.
		/// </summary>
		protected string ValuesMethodName
		{
			// The attribute is read on every access, so the value always follows the current Info.
			get
			{
				ValueListAttribute valueListAttribute = Info.GetCustomAttribute<ValueListAttribute>();
				if (valueListAttribute == null || string.IsNullOrEmpty(valueListAttribute.ValuesMethodName))
					return null;

				// if the name has parenthes, they strip them off (because the writer adds them in later, and must remain empty)
				return Regex.Replace(valueListAttribute.ValuesMethodName.Trim(), @"(\(.*\))", string.Empty);
			}
		}

		/// <summary>
		/// Returns the name of the property of the item in the <see cref="System.Collections.IList"/> returned from the method called according to the <see cref="ValuesMethodName"/> from the data item, with which the property of the data item shall be compared to identify the original value.
		/// </summary>
		protected string KeyMemberName
		{
			get
			{
				ValueListAttribute valueListAttribute = Info.GetCustomAttribute<ValueListAttribute>();
				return valueListAttribute?.KeyMemberName;
			}
		}

		/// <summary>
		/// Returns the name of the property of the item in the <see cref="System.Collections.IList"/> returned from the method called according to the <see cref="ValuesMethodName"/> from the data item, to be displayed in the combo box.
		/// </summary>
		protected string DisplayMemberName
		{
			get
			{
				ValueListAttribute valueListAttribute = Info.GetCustomAttribute<ValueListAttribute>();
				return valueListAttribute?.DisplayMemberName;
			}
		}
	}
}

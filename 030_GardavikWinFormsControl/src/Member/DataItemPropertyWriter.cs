/*
 * Generates a public override property DataItem of type object. Its getter returns the data item
 * field, and its setter does anything only when the incoming value differs by reference. In that
 * case the setter stores the value, cast to DataType, in the field and then branches on the
 * field's new value. If the field is null, the binding source's DataSource becomes
 * typeof(DataType). Otherwise the setter calls InitializeAfterDataItemSet and makes the field,
 * cast to object, the DataSource. AddEmptyMember must run first, because AddStatements writes into
 * the property it creates.
 */
using System.CodeDom;
using System.Windows.Forms;
using Gardavik.CodeDom;
using Gardavik.CodeDom.Generic;
using System.ComponentModel.DataAnnotations;
using static Gardavik.CodeDom.AssignableExpressionExtension;
using static Gardavik.CodeDom.CodeExpressionTExtension;
using static Gardavik.CodeDom.TypeExtension;
using static Gardavik.CodeDom.CodeExpressionExtension;

namespace Gardavik.WinForms.Control.Member
{
    public class DataItemPropertyWriter : MemberWriterBase
    {
        /// <summary>
        /// Created by AddEmptyMember; AddStatements fills its getter and setter.
        /// </summary>
        private CodeMemberProperty<object> _dataItemProp;

        public override void AddEmptyMember()
        {
            _dataItemProp = new CodeMemberProperty<object>
            {
                Name = "DataItem",
                Attributes = MemberAttributes.Public | MemberAttributes.Override
            };
            Members.Add(_dataItemProp);
        }

        public override void AddStatements()
        {
            AddGetStatements();
            AddSetStatements();
        }

        private void AddGetStatements()
        {
            _dataItemProp.GetStatements.Add(new CodeMethodReturnStatement(Members.DataItemField));
        }

        private void AddSetStatements()
        {
            var propSetValueExp = new CodePropertySetValueReferenceExpression();

            var condition = new CodeConditionStatement();
            _dataItemProp.SetStatements.Add(condition);
            // The reference comparison means that assigning the same object again skips the whole
            // block, including the initialization call.
            condition.Condition = new CodeBinaryOperatorExpression(Members.DataItemField, CodeBinaryOperatorType.IdentityInequality, propSetValueExp);

            // The cast and assignment come before the null test, so that test looks at the field
            // as just assigned.
            var assignField = new CodeAssignStatement(Members.DataItemField, propSetValueExp.ToCast(DataType));
            condition.TrueStatements.Add(assignField);

            var ifDataItemFieldIsNull = new CodeConditionStatement();
            condition.TrueStatements.Add(ifDataItemFieldIsNull);
            ifDataItemFieldIsNull.Condition = new CodeBinaryOperatorExpression(Members.DataItemField, CodeBinaryOperatorType.IdentityEquality, new CodePrimitiveExpression(null));

            AppendForValueIsNull(ifDataItemFieldIsNull.TrueStatements);
            AppendForValueIsNotNull(ifDataItemFieldIsNull.FalseStatements);
        }

        /// <summary>
        /// When there is no item, the binding source receives the data type itself instead of an
        /// instance.
        /// </summary>
        private void AppendForValueIsNull(CodeStatementCollection statements)
        {
            // ... = typeof(...);
            statements.Add(Members.BindingSource.ToProperty(x => x.DataSource).AssignWith(DataType.ToCodeTypeOf()));
        }

        private void AppendForValueIsNotNull(CodeStatementCollection statements)
        {
            statements.AddCommentFormat("Call the {0} method to initialize fields once after the data item is set.", "InitializeAfterDataItemSet");
            // The call is emitted before the DataSource assignment, so the generated
            // initialization runs before the binding source sees the new item.
            statements.Add(new CodeMethodInvokeExpression<bool>(ThisReference, "InitializeAfterDataItemSet"));
            statements.AddEmptyLine();
            statements.Add(Members.BindingSource.ToProperty(x => x.DataSource).AssignWith(Members.DataItemField.ToCast<object>()));
        }
    }
}

/*
 * Generates the protected override Dispose(bool disposing). When disposing is true, the body
 * disposes the components container if it is not null. In every case it then calls
 * base.Dispose(disposing). AddEmptyMember creates the method and stores both its statement
 * collection and a reference to the disposing parameter, and AddStatements depends on both, so the
 * calls must come in that order.
 */
using System.CodeDom;
using System.ComponentModel;
using Gardavik.CodeDom;
using static Gardavik.CodeDom.CodeExpressionTExtension;
using static Gardavik.CodeDom.CodeExpressionExtension;
using static Gardavik.CodeDom.CodeParameterDeclarationExpressionExtension;
using static Gardavik.CodeDom.CodeStatementCollectionExtension;

namespace Gardavik.WinForms.Control.Member
{
    public class DisposeWriter : MemberWriterBase
    {
        private CodeStatementCollection _statements;
        private CodeVariableReferenceExpression _disposingRef;

        public override void AddEmptyMember()
        {
            var method = new CodeMemberMethod
            {
                Attributes = MemberAttributes.Family | MemberAttributes.Override,
                Name = "Dispose"
            };

            var disposingParam = new CodeParameterDeclarationExpression(typeof(bool), "disposing");
            method.Parameters.Add(disposingParam);
            Members.Add(method);
            _statements = method.Statements;
            // The same reference serves as the if condition and as the argument passed to
            // base.Dispose.
            _disposingRef = disposingParam.ToReference();
        }

        public override void AddStatements()
        {
            var ifDisposing = new CodeConditionStatement(_disposingRef);
            _statements.Add(ifDisposing);
            ifDisposing.TrueStatements.AddComment("Dispose all managed fields");
            AppendForDisposing(ifDisposing.TrueStatements);

            // Added after the if block rather than inside it, so the generated code calls the base
            // Dispose whether disposing is true or false.
            var baseDispose = new CodeBaseReferenceExpression().ToInvoke("Dispose", _disposingRef);
            _statements.Add(baseDispose);
        }

        private void AppendForDisposing(CodeStatementCollection statements)
        {
            // The generated null check skips Dispose when the components field was never assigned.
            var ifContainerNotNull = new CodeConditionStatement(Members.Components.ToIsNotNull());
            statements.Add(ifContainerNotNull);

            // Components.Dispose()
            ifContainerNotNull.TrueStatements.Add(Members.Components.ToInvoke<IContainer>(x => x.Dispose()));
        }
    }
}

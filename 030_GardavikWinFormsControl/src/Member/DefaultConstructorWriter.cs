/*
 * Generates a public parameterless constructor whose only statement calls InitializeComponent;
 * AddEmptyMember must run before AddStatements, which writes into the constructor's statements.
 */
using System.CodeDom;
using Gardavik.CodeDom;
using static Gardavik.CodeDom.CodeMethodReferenceExpressionExtension;

namespace Gardavik.WinForms.Control.Member
{
    public class DefaultConstructorWriter : MemberWriterBase
    {
        private CodeStatementCollection _statements;

        public override void AddEmptyMember()
        {
            var ctor = new CodeConstructor
            {
                Attributes = MemberAttributes.Public
            };
            Members.Add(ctor);
            _statements = ctor.Statements;
        }

        public override void AddStatements()
        {
            _statements.Add(Members.InitializeComponent.InvokeWith());
        }
    }
}

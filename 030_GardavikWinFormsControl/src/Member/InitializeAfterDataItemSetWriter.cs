/*
 * Generates a private parameterless method, InitializeAfterDataItemSet, whose body consists of the
 * statements held in the shared placeholders object under that name. The DataItem setter built by
 * DataItemPropertyWriter calls it once a non-null item has been set.
 */
using System.CodeDom;
using static Gardavik.CodeDom.CodeExpressionExtension;

namespace Gardavik.WinForms.Control.Member
{
    public class InitializeAfterDataItemSetWriter : MemberWriterBase
    {
        private readonly PropertyWriterPlaceholders _propertyWriterPlaceholders;
        private CodeStatementCollection _statements;

        public InitializeAfterDataItemSetWriter(PropertyWriterPlaceholders propertyWriterPlaceholders)
        {
            _propertyWriterPlaceholders = propertyWriterPlaceholders;
        }

        public override void AddEmptyMember()
        {
            var method = new CodeMemberMethod
            {
                Name = "InitializeAfterDataItemSet",
                Attributes = MemberAttributes.Private
            };
            Members.Add(method);
            _statements = method.Statements;
        }

        public override void AddStatements()
        {
            // AddRange copies the statements present at this moment; anything added to the
            // placeholders afterwards does not appear in the method.
            _statements.AddRange(_propertyWriterPlaceholders.InitializeAfterDataItemSet);
        }
    }
}

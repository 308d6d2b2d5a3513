/*
 * Uses CodeDOM to generate a private handler method that takes an object sender and an EventArgs
 * e. AddEmptyMember creates the empty method, adds it to Members and keeps its statement
 * collection, so it must run before AddStatements, which fills that collection. The generated body
 * suspends layout on the table layout panel's parent and on the panel itself. It then validates
 * the data item field and adds the statements collected in the placeholders object under
 * CurrentItemChangedEventHandler. Finally it resumes layout on both.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.CodeDom;
using Gardavik.CodeDom;
using static Gardavik.CodeDom.CodeExpressionTExtension;
using static Gardavik.CodeDom.AssignableExpressionExtension;
using static Gardavik.CodeDom.CodeStatementCollectionExtension;
using static Gardavik.CodeDom.CodeExpressionExtension;

namespace Gardavik.WinForms.Control.Member
{
    public class CurrentItemChangedEventHandlerWriter : MemberWriterBase
    {
        /// <summary>
        /// Supplies the extra statements for the body; they are read when AddStatements runs, so
        /// any statement added to it later is not included.
        /// </summary>
        private readonly PropertyWriterPlaceholders _propertyWriterPlaceholders;
        /// <summary>
        /// Body of the generated method; it stays null until AddEmptyMember runs.
        /// </summary>
        private CodeStatementCollection _statements;

        public CurrentItemChangedEventHandlerWriter(PropertyWriterPlaceholders propertyWriterPlaceholders)
        {
            _propertyWriterPlaceholders = propertyWriterPlaceholders;
        }

        public override void AddEmptyMember()
        {
            var method = new CodeMemberMethod
            {
                Name = "CurrentItemChangedEventHandler",
                Attributes = MemberAttributes.Private
            };
            // The (object sender, EventArgs e) pair matches the standard EventHandler signature.
            var senderParam = new CodeParameterDeclarationExpression(typeof(object), "sender");
            method.Parameters.Add(senderParam);
            var eParam = new CodeParameterDeclarationExpression(typeof(EventArgs), "e");
            method.Parameters.Add(eParam);
            Members.Add(method);
            _statements = method.Statements;
        }

        public override void AddStatements()
        {
            // The order places every validation and placeholder statement between one suspend pair
            // and one resume pair in the generated body.
            AddBeginStatements();
            AddValidationStatements();
            _statements.AddRange(_propertyWriterPlaceholders.CurrentItemChangedEventHandler);
            AddEndStatements();
        }

        private void AddBeginStatements()
        {
            // The parent is suspended before the panel, and AddEndStatements resumes them in the
            // same order, parent first.
            _statements.Add(Members.TableLayoutPanel.ToProperty(x => x.Parent).ToInvoke<System.Windows.Forms.Control>(x => x.SuspendLayout()));
            _statements.Add(Members.TableLayoutPanel.ToInvoke<DoubleBufferedTableLayoutPanel>(x => x.SuspendLayout()));
            _statements.AddEmptyLine();
        }

        private void AddValidationStatements()
        {
            // The argument written into the generated call is Members.DataItemField, passed
            // separately; the lambda only selects ValidateDataType on DataItemControlBase.
            _statements.Add(Members.This.ToInvokeWithParameters<DataItemControlBase>(x => x.ValidateDataType(null), Members.DataItemField));
            _statements.AddEmptyLine();
        }

        private void AddEndStatements()
        {
            _statements.AddEmptyLine();
            _statements.Add(Members.TableLayoutPanel.ToProperty(x => x.Parent).ToInvoke<System.Windows.Forms.Control>(x => x.ResumeLayout()));
            _statements.Add(Members.TableLayoutPanel.ToInvoke<DoubleBufferedTableLayoutPanel>(x => x.ResumeLayout()));
        }
    }
}

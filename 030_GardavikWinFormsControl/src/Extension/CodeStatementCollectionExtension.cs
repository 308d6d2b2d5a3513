/*
 * Appends comment lines and blank lines to a generated method's statement list. The format variant
 * renders its text with the invariant culture and then hands it to the plain comment helper.
 */
using System;
using System.CodeDom;
using System.ComponentModel;
using System.Globalization;

namespace Gardavik.WinForms.Control.Extension {
	public static class CodeStatementCollectionExtension {
		public static void AddComment(this CodeStatementCollection statements, string text) {
			if (statements == null)
				throw new ArgumentNullException("statements");

			if (text == null)
				throw new ArgumentNullException("text");

			statements.Add(new CodeCommentStatement(text));
		}

		public static void AddCommentFormat(this CodeStatementCollection statements, [Localizable(true)] string format, params object[] args) {
			// The statements argument is checked by AddComment, after formatting.
			if (format == null)
				throw new ArgumentNullException("format");
			string text = string.Format(CultureInfo.InvariantCulture, format, args);
			AddComment(statements, text);
		}

		public static void AddEmptyLine(this CodeStatementCollection statements) {
			if (statements == null)
				throw new ArgumentNullException("statements");

			// An empty snippet statement has no text, so it produces a blank line in the generated
			// code.
			statements.Add(new CodeSnippetStatement());
		}
	}
}

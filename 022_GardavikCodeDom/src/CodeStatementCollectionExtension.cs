namespace Gardavik.CodeDom
{
    using System;
    using System.CodeDom;
    using System.ComponentModel;
    using System.Globalization;

    /// <summary>
    /// Extension to the <see cref="CodeStatementCollection"/> class.
    /// </summary>
    public static class CodeStatementCollectionExtension
    {
        /// <summary>
        /// Adds an comment for the specified <paramref name="text"/> to the specified 
        /// <see cref="CodeStatementCollection"/>.
        /// </summary>
        /// <param name="statements">
        /// The <see cref="CodeStatementCollection"/> to add a comment for the
        /// specified <paramref name="text"/>.
        /// </param>
        /// <param name="text">
        /// The text to wrap in the comment.
        /// </param>
        public static void AddComment(
            this CodeStatementCollection statements,
            [Localizable(false)]string text)
        {
            if (statements == null)
            {
                throw new ArgumentNullException("statements");
            }

            if (text == null)
            {
                throw new ArgumentNullException("text");
            }

            statements.Add(new CodeCommentStatement(text));
        }

        /// <summary>
        /// Adds an comment for the specified <paramref name="format"/> to the specified 
        /// <see cref="CodeStatementCollection"/>.
        /// </summary>
        /// <param name="statements">
        /// The <see cref="CodeStatementCollection"/> to add a comment for the
        /// specified <paramref name="format"/>.
        /// </param>
        /// <param name="format">
        /// The format to wrap in the comment.
        /// </param>
        /// <param name="args">
        /// args to use in <paramref name="format"/>.
        /// </param>
        public static void AddCommentFormat(
            this CodeStatementCollection statements,
            [Localizable(true)] string format,
            params object[] args)
        {
            if (format == null)
            {
                throw new ArgumentNullException("format");
            }

            // Invariant culture keeps generated comments stable across machines; statements is
            // checked later, in AddComment.
            var message = string.Format(CultureInfo.InvariantCulture, format, args);

            AddComment(statements, message);
        }
        
        /// <summary>
        /// Add an empty line to the specified <paramref name="statements"/>.
        /// </summary>
        /// <param name="statements">
        /// The <see cref="CodeStatementCollection"/> to add an empty line in.
        /// </param>
        public static void AddEmptyLine(this CodeStatementCollection statements)
        {
            if (statements == null)
            {
                throw new ArgumentNullException("statements");
            }

            // An empty snippet renders as a blank line, which visually separates the statements
            // around it.
            statements.Add(new CodeSnippetStatement());
        }
    }
}

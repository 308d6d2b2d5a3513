namespace Gardavik.CodeDom
{
    using System;
    using System.CodeDom;
    using System.ComponentModel;
    using System.Globalization;
    using System.Security.Permissions;

    /// <summary>
    /// Extension to the <see cref="CodeCommentStatementCollection"/> class.
    /// </summary>
    public static class CodeCommentStatementCollectionExtension
    {
        /// <summary>
        /// Adds an comment for the specified <paramref name="text"/> to the specified 
        /// <see cref="CodeCommentStatementCollection"/>.
        /// </summary>
        /// <param name="statements">
        /// The <see cref="CodeCommentStatementCollection"/> to add a comment for the
        /// specified <paramref name="text"/>.
        /// </param>
        /// <param name="text">
        /// The text to wrap in the comment.
        /// </param>
        public static void AddComment(
            this CodeCommentStatementCollection statements,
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

            // The text becomes a single comment statement; a text with line breaks is left for the
            // provider to render.
            statements.Add(new CodeCommentStatement(text));
        }

        /// <summary>
        /// Adds an comment for the specified <paramref name="format"/> to the specified 
        /// <see cref="CodeCommentStatementCollection"/>.
        /// </summary>
        /// <param name="statements">
        /// The <see cref="CodeCommentStatementCollection"/> to add a comment for the
        /// specified <paramref name="format"/>.
        /// </param>
        /// <param name="format">
        /// The format to wrap in the comment.
        /// </param>
        /// <param name="args">
        /// args to use in <paramref name="format"/>.
        /// </param>
        public static void AddCommentFormat(
            this CodeCommentStatementCollection statements,
            [Localizable(true)] string format,
            params object[] args)
        {
            // A null statements collection is not checked here but is rejected by AddComment,
            // after the format has already been applied.
            if (format == null)
            {
                throw new ArgumentNullException("format");
            }

            // Invariant culture keeps numbers and dates in generated comments identical across
            // machines; a placeholder with no matching argument throws FormatException.
            var message = string.Format(CultureInfo.InvariantCulture, format, args);

            AddComment(statements, message);
        }
    }
}

namespace Gardavik.CodeDom
{
    using System;
    using System.CodeDom;
    using System.CodeDom.Compiler;
    using System.Globalization;
    using System.IO;
    using System.Linq;
    using System.Security;
    using System.Text;

    using Microsoft.CSharp;

    /// <summary>
    /// Creates code from CodeDom-objects.
    /// </summary>
    [SecurityCritical]
    public class CodeFactory
    {
        /// <summary>
        /// The default <see cref="CodeGeneratorOptions"/> to be used to generate code.
        /// </summary>
        private readonly CodeGeneratorOptions _defaultGeneratorOptions;

        /// <summary>
        /// Initializes a new instance of the <see cref="CodeFactory"/> class.
        /// </summary>
        public CodeFactory()
        {
            // Every instance built this way shares the same settings: four-space indent, C bracing
            // with braces on their own lines, else on a new line, and no blank lines between
            // members.
            _defaultGeneratorOptions = CreateDefaultGeneratorOptions();
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="CodeFactory"/> class.
        /// </summary>
        /// <param name="defaultGeneratorOptions">
        /// The default <see cref="CodeGeneratorOptions"/> to be used to generate code.
        /// </param>
        public CodeFactory(CodeGeneratorOptions defaultGeneratorOptions)
        {
            if (defaultGeneratorOptions == null)
            {
                // A null options object would only fail later, inside the provider, so it is
                // rejected here at construction.
                throw new ArgumentNullException("defaultGeneratorOptions");
            }

            // The options are stored by reference, so changes the caller makes to them afterwards
            // affect every later Create call.
            _defaultGeneratorOptions = defaultGeneratorOptions;
        }


        /// <summary>
        /// Generates code from the specified <see cref="CodeCompileUnit"/>.
        /// </summary>
        /// <param name="compileUnit">
        /// The <see cref="CodeCompileUnit"/> to generate code from.
        /// </param>
        /// <returns>
        /// A <see cref="string"/> containing the generated code, or an empty string if the
        /// execution of the method failed.
        /// </returns>
        public string Create(CodeCompileUnit compileUnit)
        {
            if (compileUnit == null)
            {
                throw new ArgumentNullException("compileUnit");
            }

            // The writer writes straight into this builder, so the text is read from the builder
            // and not from the writer.
            var codeBuilder = new StringBuilder();

            // Invariant culture keeps any culture-sensitive formatting the provider does the same
            // on every machine.
            using (var stringWriter = new StringWriter(codeBuilder, CultureInfo.InvariantCulture))
            {
                using (var provider = new CSharpCodeProvider())
                {
                    provider.GenerateCodeFromCompileUnit(
                        compileUnit, 
                        stringWriter, 
                        _defaultGeneratorOptions);
                }

                stringWriter.Flush();
            }

            // Unlike the member and statement overloads, this result is always trimmed of header
            // lines and trailing spaces, and it always ends in a line break.
            return CleanCompileUnitCode(codeBuilder.ToString());
        }

        /// <summary>
        /// Generates code from the specified <see cref="CodeTypeMember"/>.
        /// </summary>
        /// <param name="typeMember">
        /// The <see cref="CodeTypeMember"/> to generate code from.
        /// </param>
        /// <param name="truncateNewLine">
        /// If true then new lines will be truncated from the final output.
        ///  
        /// </param>
        /// <returns>
        /// The generated code.
        /// </returns>
        public string Create(CodeTypeMember typeMember, bool truncateNewLine)
        {
            if (typeMember == null)
            {
                throw new ArgumentNullException("typeMember");
            }

            var codeBuilder = new StringBuilder();

            using (var stringWriter = new StringWriter(codeBuilder, CultureInfo.InvariantCulture))
            {
                using (var provider = new CSharpCodeProvider())
                {
                    // A member is written without its enclosing type, so the output is a bare
                    // member fragment at the indentation the options give.
                    provider.GenerateCodeFromMember(
                        typeMember, 
                        stringWriter, 
                        _defaultGeneratorOptions);
                }

                stringWriter.Flush();
            }

            // The provider ends each member with a line break; truncating drops every trailing
            // '\r' and '\n', not just one.
            if (truncateNewLine)
            {
                RemoveLastNewLineCharacter(codeBuilder);
            }

            return codeBuilder.ToString();
        }

        /// <summary>
        /// Generates code from the specified <see cref="CodeExpression"/>.
        /// </summary>
        /// <param name="expression">
        /// The <see cref="CodeExpression"/> to generate code from.
        /// </param>
        /// <returns>
        /// The generated code.
        /// </returns>
        public string Create(CodeExpression expression)
        {
            if (expression == null)
            {
                throw new ArgumentNullException("expression");
            }

            var codeBuilder = new StringBuilder();

            using (var stringWriter = new StringWriter(codeBuilder, CultureInfo.InvariantCulture))
            {
                using (var provider = new CSharpCodeProvider())
                {
                    // An expression is written with no trailing line break, so this overload
                    // offers no truncate option.
                    provider.GenerateCodeFromExpression(
                        expression, 
                        stringWriter, 
                        _defaultGeneratorOptions);
                }

                stringWriter.Flush();
            }

            return codeBuilder.ToString();
        }

        /// <summary>
        /// Generates code from the specified <see cref="CodeStatement"/>.
        /// </summary>
        /// <param name="statement">
        /// The <see cref="CodeStatement"/> to generate code from.
        /// </param>
        /// <param name="truncateNewLine">
        /// If true then new lines will be truncated from the final output.
        /// </param>
        /// <returns>
        /// The generated code.
        /// </returns>
        public string Create(CodeStatement statement, bool truncateNewLine)
        {
            if (statement == null)
            {
                throw new ArgumentNullException("statement");
            }

            var codeBuilder = new StringBuilder();

            using (var stringWriter = new StringWriter(codeBuilder, CultureInfo.InvariantCulture))
            {
                using (var provider = new CSharpCodeProvider())
                {
                    provider.GenerateCodeFromStatement(
                        statement, 
                        stringWriter, 
                        _defaultGeneratorOptions);
                }

                stringWriter.Flush();
            }

            if (truncateNewLine)
            {
                RemoveLastNewLineCharacter(codeBuilder);
            }

            return codeBuilder.ToString();
        }

        /// <summary>
        /// Generates code from the specified <see cref="CodeStatementCollection"/>.
        /// </summary>
        /// <param name="statements">
        /// The <see cref="CodeStatement"/> to generate code from.
        /// </param>
        /// <param name="truncateNewLine">
        /// If true then new lines will be truncated from the final output.
        /// </param>
        /// <returns>
        /// The generated code.
        /// </returns>
        public string Create(CodeStatementCollection statements, bool truncateNewLine)
        {
            if (statements == null)
            {
                throw new ArgumentNullException("statements");
            }

            var codeBuilder = new StringBuilder();

            using (var stringWriter = new StringWriter(codeBuilder, CultureInfo.InvariantCulture))
            {
                using (var provider = new CSharpCodeProvider())
                {
                    // Statements are written one after another with the same writer, so each keeps
                    // the line break the provider puts after it; only the final break can be
                    // truncated.
                    foreach (var statement in statements.Cast<CodeStatement>())
                    {
                        provider.GenerateCodeFromStatement(
                            statement,
                            stringWriter,
                            _defaultGeneratorOptions);
                    }
                }

                stringWriter.Flush();
            }

            if (truncateNewLine)
            {
                RemoveLastNewLineCharacter(codeBuilder);
            }

            return codeBuilder.ToString();
        }

        /// <summary>
        /// Generates code from the specified <see cref="CodeCommentStatementCollection"/>.
        /// </summary>
        /// <param name="statements">
        /// The <see cref="CodeCommentStatement"/> to generate code from.
        /// </param>
        /// <param name="truncateNewLine">
        /// If true then new lines will be truncated from the final output.
        /// </param>
        /// <returns>
        /// The generated code.
        /// </returns>
        public string Create(CodeCommentStatementCollection statements, bool truncateNewLine)
        {
            if (statements == null)
            {
                throw new ArgumentNullException("statements");
            }

            var codeBuilder = new StringBuilder();

            using (var stringWriter = new StringWriter(codeBuilder, CultureInfo.InvariantCulture))
            {
                using (var provider = new CSharpCodeProvider())
                {
                    // Comment statements derive from CodeStatement, so the general statement
                    // writer renders them as line comments.
                    foreach (var statement in statements.Cast<CodeStatement>())
                    {
                        provider.GenerateCodeFromStatement(
                            statement,
                            stringWriter,
                            _defaultGeneratorOptions);
                    }
                }

                stringWriter.Flush();
            }

            if (truncateNewLine)
            {
                RemoveLastNewLineCharacter(codeBuilder);
            }

            return codeBuilder.ToString();
        }

        /// <summary>
        /// Generates code from the specified <see cref="CodeTypeDeclaration"/>.
        /// </summary>
        /// <param name="typeDeclaration">
        /// The <see cref="CodeTypeDeclaration"/> to generate code from.
        /// </param>
        /// <returns>
        /// The generated code.
        /// </returns>
        public string Create(CodeTypeDeclaration typeDeclaration)
        {
            if (typeDeclaration == null)
            {
                throw new ArgumentNullException("typeDeclaration");
            }

            // A type cannot be written alone as a compile unit, so it is wrapped in an unnamed
            // namespace; with an empty name the provider writes no namespace block around the
            // type.
            var namespaceDeclaration = new CodeNamespace();
            namespaceDeclaration.Types.Add(typeDeclaration);

            var compileUnit = new CodeCompileUnit();
            compileUnit.Namespaces.Add(namespaceDeclaration);

            // The compile-unit path strips the generated header, so the result starts near the
            // type's own code.
            return Create(compileUnit);
        }

        /// <summary>
        /// Generates code from the specified <see cref="CodeTypeMemberCollection"/>.
        /// </summary>
        /// <param name="typeMembers">
        /// The <see cref="CodeTypeMemberCollection"/> to generate code from.
        /// </param>
        /// <returns>
        /// The generated code.
        /// </returns>
        public string Create(CodeTypeMemberCollection typeMembers)
        {
            if (typeMembers == null)
            {
                throw new ArgumentNullException("typeMembers");
            }

            var codeBuilder = new StringBuilder();

            using (var stringWriter = new StringWriter(codeBuilder, CultureInfo.InvariantCulture))
            {
                using (var provider = new CSharpCodeProvider())
                {
                    // Unlike the single-member overload, there is no truncate option here, and the
                    // trailing line break of the last member stays.
                    foreach (var statement in typeMembers.Cast<CodeTypeMember>())
                    {
                        provider.GenerateCodeFromMember(
                            statement,
                            stringWriter,
                            _defaultGeneratorOptions);
                    }
                }

                stringWriter.Flush();
            }

            return codeBuilder.ToString();
        }

        /// <summary>
        /// Removes the last new line character in a <see cref="StringBuilder"/>.
        /// </summary>
        /// <param name="stringBuilder">
        /// The <see cref="StringBuilder"/> to remove the last new line character from.
        /// </param>
        private void RemoveLastNewLineCharacter(StringBuilder stringBuilder)
        {
            // The index is -1 for an empty builder; the check below uses it to stop the recursion.
            var lastCharacterIndex = stringBuilder.Length - 1;

            // This copies the whole builder on every call, so removing k trailing breaks costs k
            // full copies.
            var lastNewLineCharacterIndex = stringBuilder
                .ToString()
                .LastIndexOfAny(new[] { '\r', '\n' });

            // Only a line-break character in the very last position is removed. For example
            // "a;\r\n" loses '\n' and then '\r' and becomes "a;", while "a\r\nb" is left
            // unchanged.
            if (lastCharacterIndex >= 0 && lastCharacterIndex == lastNewLineCharacterIndex)
            {
                stringBuilder.Remove(lastCharacterIndex, 1);
                // The method recurses until the last character is no longer a line break, so any
                // run of trailing breaks is removed.
                RemoveLastNewLineCharacter(stringBuilder);
            }
        }

        /// <summary>
        /// Clean the specified <paramref name="compileUnitCode"/> by removing the generated
        /// header lines.
        /// </summary>
        /// <param name="compileUnitCode">
        /// The compile unit code to clean.
        /// </param>
        /// <returns>
        /// The cleaned <paramref name="compileUnitCode"/>.
        /// </returns>
        private static string CleanCompileUnitCode(string compileUnitCode)
        {
            // skip the first 10 lines of the generated code
            var skippedLines = 0;

            // The first 10 lines are taken to be the provider's generated header, a fixed count;
            // if the provider's header had a different length, code would be lost or header lines
            // kept.
            var cleanCode = new StringBuilder();

            using (var reader = new StringReader(compileUnitCode))
            {
                while (true)
                {
                    var line = reader.ReadLine();
                    if (line == null)
                    {
                        break;
                    }

                    // Lines 0 to 9 are dropped. For example, 12 input lines give 2 output lines.
                    if (skippedLines >= 10)
                    {
                        // Trailing spaces are trimmed from each kept line, and every line, the
                        // last included, is ended with Environment.NewLine.
                        cleanCode.AppendLine(line.TrimEnd());
                    }

                    skippedLines++;
                }
            }

            return cleanCode.ToString();
        }

        /// <summary>
        /// Creates a new instance of <see cref="CodeGeneratorOptions"/> with default
        /// settings for this class.
        /// </summary>
        private static CodeGeneratorOptions CreateDefaultGeneratorOptions()
        {
            // BracingStyle "C" puts opening braces on their own lines; any other value puts them
            // at the end of the line.
            return new CodeGeneratorOptions
                       {
                           IndentString = "    ",
                           BracingStyle = "C",
                           ElseOnClosing = false,
                           BlankLinesBetweenMembers = false
                       };
        }
    }
}

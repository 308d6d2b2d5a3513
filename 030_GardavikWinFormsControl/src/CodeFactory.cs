using System;
using System.CodeDom;
using System.CodeDom.Compiler;
using System.Globalization;
using System.IO;
using System.Linq;

using Microsoft.CSharp;

namespace Gardavik.WinForms.Control
{
	/// <summary>
	/// Renders CodeDOM models to C# text with one shared set of options, so every overload produces
	/// the same indentation and bracing.
	/// </summary>
	internal static class CodeFactory
	{
		// static fields
		private readonly static CodeGeneratorOptions DefaultGeneratorOptions = CreateDefaultGeneratorOptions();

		#region Code Factories
		/// <summary>
		/// Creates a new string representing C# source-code from the given 
		/// <paramref name="compileUnit">compile unit</paramref>.
		/// </summary>
		public static string Create(CodeCompileUnit compileUnit)
		{
			// A null unit is rejected here rather than inside the provider, so the caller gets the
			// parameter name.
			if ( compileUnit == null )
			{
				throw new ArgumentNullException("compileUnit");
			}

			var builder = new System.Text.StringBuilder();
			// Invariant culture keeps any culture-sensitive formatting by the writer independent
			// of the machine the generator runs on.
			using ( var writer = new StringWriter(builder, CultureInfo.InvariantCulture) )
			{
				using ( var provider = new CSharpCodeProvider() )
				{
					// Only the compile-unit path emits the generated-code header, so only this
					// overload's output is passed through the line-trimming step below.
					provider.GenerateCodeFromCompileUnit(compileUnit, writer, DefaultGeneratorOptions);
				}
				// Flushing inside the using block guarantees everything is in the builder before
				// it is read after disposal.
				writer.Flush();
			}

			// Assumes the provider's header is exactly ten lines; any other header length would
			// either keep header text or drop real code.
			return CleanCompileUnitCode(builder.ToString());
		}

		/// <summary>
		/// Creates a new string representing C# source-code from the given <paramref name="typeMember">type member</paramref>.
		/// </summary>
		public static string Create(CodeTypeMember typeMember)
		{
			if ( typeMember == null )
			{
				throw new ArgumentNullException("typeMember");
			}

			var builder = new System.Text.StringBuilder();
			using ( var writer = new StringWriter(builder, CultureInfo.InvariantCulture) )
			{
				using ( var provider = new CSharpCodeProvider() )
				{
					provider.GenerateCodeFromMember(typeMember, writer, DefaultGeneratorOptions);
				}
				writer.Flush();
			}

			// Member, expression and statement output carries no header, so it is returned
			// untrimmed.
			return builder.ToString();
		}

		/// <summary>
		/// Creates a new string representing C# source-code from the given <paramref name="expression"/>.
		/// </summary>
		public static string Create(CodeExpression expression)
		{
			if ( expression == null )
			{
				throw new ArgumentNullException("expression");
			}

			var builder = new System.Text.StringBuilder();
			using ( var writer = new StringWriter(builder, CultureInfo.InvariantCulture) )
			{
				using ( var provider = new CSharpCodeProvider() )
				{
					provider.GenerateCodeFromExpression(expression, writer, DefaultGeneratorOptions);
				}
				writer.Flush();
			}

			return builder.ToString();
		}

		/// <summary>
		/// Creates a new string representing C# source-code from the given <paramref name="statement"/>.
		/// </summary>
		public static string Create(CodeStatement statement)
		{
			if ( statement == null )
			{
				throw new ArgumentNullException("statement");
			}

			var builder = new System.Text.StringBuilder();
			using ( var writer = new StringWriter(builder, CultureInfo.InvariantCulture) )
			{
				using ( var provider = new CSharpCodeProvider() )
				{
					provider.GenerateCodeFromStatement(statement, writer, DefaultGeneratorOptions);
				}
				writer.Flush();
			}

			return builder.ToString();
		}

		/// <summary>
		/// Creates a new string representing C# source-code from the given <paramref name="statements">collection of statements</paramref>.
		/// </summary>
		public static string Create(CodeStatementCollection statements)
		{
			if ( statements == null )
			{
				throw new ArgumentNullException("statements");
			}

			var builder = new System.Text.StringBuilder();
			using ( var writer = new StringWriter(builder, CultureInfo.InvariantCulture) )
			{
				using ( var provider = new CSharpCodeProvider() )
				{
					// Statements are written one after another to the same writer, so an empty
					// collection yields an empty string.
					foreach ( var statement in statements.Cast<CodeStatement>() )
					{
						provider.GenerateCodeFromStatement(statement, writer, DefaultGeneratorOptions);
					}
				}
				writer.Flush();
			}

			return builder.ToString();
		}

		/// <summary>
		/// Creates a new string representing C# source-code from the given <paramref name="typeDeclaration">type declaration</paramref>.
		/// </summary>
		public static string Create(CodeTypeDeclaration typeDeclaration)
		{
			if ( typeDeclaration == null )
			{
				throw new ArgumentNullException("typeDeclaration");
			}

			// The namespace has no name, so the type is rendered without an enclosing namespace
			// block once the header is trimmed.
			var ns = new CodeNamespace();

			ns.Types.Add(typeDeclaration);

			var compileUnit = new CodeCompileUnit
			{
				Namespaces = { ns },
			};

			return Create(compileUnit);
		}

		/// <summary>
		/// Creates a new string representing C# source-code from the given <paramref name="typeMembers">type member collection</paramref>.
		/// </summary>
		public static string Create(CodeTypeMemberCollection typeMembers)
		{
			if ( typeMembers == null )
			{
				throw new ArgumentNullException("typeMembers");
			}

			var builder = new System.Text.StringBuilder();
			using ( var writer = new StringWriter(builder, CultureInfo.InvariantCulture) )
			{
				using ( var provider = new CSharpCodeProvider() )
				{
					foreach ( var typeMember in typeMembers.Cast<CodeTypeMember>() )
					{
						provider.GenerateCodeFromMember(typeMember, writer, DefaultGeneratorOptions);
					}
				}
				writer.Flush();
			}

			return builder.ToString();
		}
		#endregion

		#region Helpers
		/// <summary>
		/// Removes the auto generated comments and auto generated assemblh metadata that the CodeDom generates automatically when creating a <see cref="CodeCompileUnit"/>.
		/// </summary>
		private static string CleanCompileUnitCode(string compileUnitCode)
		{
			// Counts lines from zero; lines 0 to 9 are discarded, so input of ten lines or fewer
			// returns an empty string.
			var lineNumber = 0;
			var sbTrimmedCode = new System.Text.StringBuilder();
			using ( var reader = new StringReader(compileUnitCode) )
			{
				var line = reader.ReadLine();
				while ( line != null )
				{
					// do not want first 10 lines (considered auto generated code)
					if ( lineNumber >= 10 )
					{
						// An empty character array trims trailing white space, removing
						// indentation left on blank lines.
						sbTrimmedCode.AppendLine(line.TrimEnd(new char[] {}));
					}
					lineNumber++;
					line = reader.ReadLine();
				}
			}
			return sbTrimmedCode.ToString();
		}

		/// <summary>
		/// Creates the default <see cref="CodeGeneratorOptions"/> with <see cref="CodeGeneratorOptions.BracingStyle"/> to "C", <see cref="CodeGeneratorOptions.BlankLinesBetweenMembers"/> 
		/// to false and <see cref="CodeGeneratorOptions.IndentString"/> to 4 spaces.
		/// </summary>
		private static CodeGeneratorOptions CreateDefaultGeneratorOptions()
		{
			// Created once in a static initializer and shared by all calls.
			return new CodeGeneratorOptions
			{
				IndentString = "    ",
				BracingStyle = "C" /* C# Style */,
				ElseOnClosing = false,
				BlankLinesBetweenMembers = false,
			};
		}
		#endregion
	}
}

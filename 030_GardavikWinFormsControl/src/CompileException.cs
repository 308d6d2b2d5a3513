using System;
using System.CodeDom.Compiler;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Linq;
using System.Runtime.Serialization;
using System.Security;
using System.Security.Permissions;

namespace Gardavik.WinForms.Control
{
  /// <summary>
  /// Exception throw when a <see cref="CompilerError"/> occurs.
  /// </summary>
  [Serializable]
  public class CompileException : Exception
  {
    private const string CompileErrorFormat = "{0}({1}): error {2}: {3}";
    private readonly CompilerResults _results;

    /// <summary>
    /// Initializes a new instance of the <see cref="CompileException"/> class.
    /// </summary>
    public CompileException()
    {
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="CompileException"/> class with a specified error message.
    /// </summary>
    /// <param name="message">The message that describes the error.</param>
    [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors", Justification = "Reviewed.")]
    public CompileException(string message)
      : base(message)
    {
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="CompileException"/> class with a specified <see cref="CompilerResults"/>.
    /// </summary>
    /// <param name="results">The <see cref="CompilerResults"/> that cause the exception.</param>
    public CompileException(CompilerResults results)
    {
      _results = results;
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="CompileException"/> class with a specified error message and a reference to the inner exception that is the cause of this
    /// exception.
    /// </summary>
    /// <param name="message">The message that describes the error.</param>
    /// <param name="innerException">The exception that is the cause of the current exception. If the innerException parameter is not a null reference (Nothing in Visual Basic),
    /// the current exception is raised in a catch block that handles the inner exception.</param>
    public CompileException(string message, Exception innerException)
      : base(message, innerException)
    {
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="CompileException"/> class with serialized data.
    /// </summary>
    /// <param name="info">The object that holds the serialized object data.</param>
    /// <param name="context">The contextual information about the source or destination.</param>
    [SecurityPermission(SecurityAction.Demand, SerializationFormatter = true)]
    protected CompileException(SerializationInfo info, StreamingContext context)
      : base(info, context)
    {
      // The results are stored under the field name, matching GetObjectData, so they survive
      // serialization round trips.
      _results = (CompilerResults)info.GetValue("_results", typeof(CompilerResults));
    }

    #region Overrides

    /// <summary>
    /// When overridden in a derived class, sets the <see cref="SerializationInfo"/> with information about the exception.
    /// </summary>
    /// <param name="info">The <see cref="SerializationInfo"/> that holds the serialized object data about the exception being thrown.</param>
    /// <param name="context">The <see cref="StreamingContext"/> that contains contextual information about the source or destination.</param>
    [SecurityCritical]
    public override void GetObjectData(SerializationInfo info, StreamingContext context)
    {
      base.GetObjectData(info, context);
      info.AddValue("_results", _results);
    }

    #endregion Overrides

    /// <summary>
    /// Gets the first <see cref="CompilerError"/> that have a filename, if any, else the first error.
    /// </summary>
    internal CompilerError FirstCompileError
    {
      get
      {
        // With no results, for example after the message-only constructors, the base message is
        // used.
        if (_results == null || !_results.Errors.HasErrors)
        {
          return null;
        }

        CompilerError firstError = null;
        // Warnings are skipped; an error that names a file is preferred because it points into the
        // generated source.
        foreach (var error in _results.Errors.Cast<CompilerError>().Where(error => !error.IsWarning))
        {
          if (error.FileName != null)
          {
            return error;
          }

          if (firstError == null)
          {
            firstError = error;
          }
        }

        return firstError;
      }
    }

    /// <summary>
    /// Gets a message that describes the exception.
    /// </summary>
    public override string Message
    {
      get
      {
        var error = FirstCompileError;
        if (error == null)
        {
          return base.Message;
        }

        // Gives text like "file.cs(12): error CS0103: message".
        return string.Format(CultureInfo.CurrentCulture, CompileErrorFormat, error.FileName, error.Line, error.ErrorNumber, error.ErrorText);
      }
    }

    /// <summary>
    /// Gets the <see cref="CompilerResults"/> that cause the exception.
    /// </summary>
    public CompilerResults Results
    {
      get { return _results; }
    }
  }
}

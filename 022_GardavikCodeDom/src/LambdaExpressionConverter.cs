/*
 * Turns the bodies of LINQ lambda expressions into CodeDOM expression trees. The public entry
 * points read the body as a method call or a member access, or pass it whole to the typed
 * converter. A call becomes a method reference, with its generic type arguments, plus arguments
 * converted recursively. The recursive converters handle constants, object creation, member
 * access, calls and conversions, and throw on any other node. TargetExpression, when set, replaces
 * the declaring type as the receiver of every member and method reference, nested ones included.
 * The WithParameters variants take caller-built arguments and fill each ArgIs.Original slot from
 * the lambda's argument at the same index.
 */
using System;
using System.CodeDom;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using Gardavik.CodeDom.Generic;

namespace Gardavik.CodeDom
{
  /// <summary>
  /// TargetExpression is the only state, so one instance can serve several conversions that share
  /// the same receiver.
  /// </summary>
  public class LambdaExpressionConverter
  {
    /// <summary>
    /// Gets or sets the target expression for member access. If not specified 
    /// the expression that is parsed will be the DeclaringType on static access.
    /// </summary>
    /// <value>
    /// The target expression.
    /// </value>
    public CodeExpression TargetExpression { get; set; }

    /// <summary>
    /// Converts to object.
    /// </summary>
    /// <param name="actionExpression">The action expression.</param>
    /// <returns></returns>
    public CodeMethodInvokeExpression ConvertToInvoke(LambdaExpression actionExpression)
    {
      if (actionExpression == null) throw new ArgumentNullException("actionExpression");

      // Only a lambda whose body is itself a call is accepted; a call wrapped in a Convert node
      // makes ReadMethodCallExpression throw ArgumentException.
      var methodCall = ReadMethodCallExpression(actionExpression);
      var method = ConvertToMethodReferenceExpression(methodCall.Method);
      // Each argument is converted recursively, so an argument that reads a lambda parameter, a
      // Parameter node, throws ArgumentOutOfRangeException.
      var parameters = ConvertToCodeParameters(methodCall.Arguments);

      return new CodeMethodInvokeExpression(method, parameters);
    }

    /// <summary>
    /// Converts to object.
    /// </summary>
    /// <typeparam name="TResult">The return type of the method being invoked.</typeparam>
    /// <param name="functionExpression">The function expression.</param>
    /// <returns></returns>
    public CodeMethodInvokeExpression<TResult> ConvertToInvoke<TResult>(LambdaExpression functionExpression)
    {
      if (functionExpression == null) throw new ArgumentNullException("functionExpression");

      var methodCall = ReadMethodCallExpression(functionExpression);
      // TResult only types the result and is never compared with methodCall.Method.ReturnType.
      var method = ConvertToMethodReferenceExpression<TResult>(methodCall.Method);
      var parameters = ConvertToCodeParameters(methodCall.Arguments);

      return new CodeMethodInvokeExpression<TResult>(method, parameters);
    }

    /// <summary>
    /// Converts the action expression to a CodeMethodInvokeExpression including the given parameters.
    /// </summary>
    /// <param name="actionExpression">The action expression.</param>
    /// <param name="parameters">The parameters.</param>
    /// <returns></returns>
    /// <example>
    /// <code>
    /// var conversion = new LambdaExpressionConverter
    /// {
    ///   TargetExpression = new CodeTypeReferenceExpression(typeof (Console))
    /// };
    /// 
    /// CodeExpression method = conversion.ConvertToInvokeWithParameters(
    ///   () => Console.WriteLine("Hello {0}", ArgIs.Original), "world!");
    /// </code>
    /// </example>
    public CodeMethodInvokeExpression ConvertToInvokeWithParameters(LambdaExpression actionExpression, params CodeExpression[] parameters)
    {
      if (actionExpression == null) throw new ArgumentNullException("actionExpression");
      if (parameters == null) throw new ArgumentNullException("parameters");

      var methodCall = ReadMethodCallExpression(actionExpression);
      CodeMethodReferenceExpression method = ConvertToMethodReferenceExpression(methodCall.Method);
      // The caller's array is changed in place. Example: lambda () => Math.Max(1, 2) with
      // parameters [ArgIs.Original, x] becomes [primitive 1, x], giving Max(1, x).
      MergeArgumentsWithToCodeParameters(methodCall.Arguments, parameters);

      // The generated call has exactly parameters.Length arguments; lambda arguments beyond that
      // length are ignored.
      return method.InvokeWith(parameters);
    }

    /// <summary>
    /// Converts the Func expression to a CodeMethodInvokeExpression including the given parameters.
    /// </summary>
    /// <typeparam name="TResult">The type of the result.</typeparam>
    /// <param name="functionExpression">The function expression.</param>
    /// <param name="parameters">The parameters.</param>
    /// <returns></returns>
    /// <example>
    /// <code>
    /// ICodeExpression expression = conversion.ConvertToInvokeWithParameters&lt;string&gt;(() =&gt; Console.ReadLine());
    /// </code>
    /// </example>
    public CodeMethodInvokeExpression<TResult> ConvertToInvokeWithParameters<TResult>(LambdaExpression functionExpression, params CodeExpression[] parameters)
    {
      if (functionExpression == null) throw new ArgumentNullException("functionExpression");
      if (parameters == null) throw new ArgumentNullException("parameters");

      var methodCall = ReadMethodCallExpression(functionExpression);
      CodeMethodReferenceExpression<TResult> method = ConvertToMethodReferenceExpression<TResult>(methodCall.Method);
      // Same in-place merge as the untyped overload, so the caller's parameters array holds the
      // converted arguments afterwards.
      MergeArgumentsWithToCodeParameters(methodCall.Arguments, parameters);

      return method
        .InvokeWith(parameters);
    }

    /// <summary>
    /// Converts to object.
    /// </summary>
    /// <typeparam name="T">The type of the object to convert to.</typeparam>
    /// <param name="propertyExpression">The property expression.</param>
    /// <returns></returns>
    public CodePropertyReferenceExpression<T> ConvertToProperty<T>(LambdaExpression propertyExpression)
    {
      if (propertyExpression == null) throw new ArgumentNullException("propertyExpression");

      var memberExpression = ReadMemberExpression(propertyExpression);
      // ReadMemberExpression unwraps one unary node, so a boxed read such as () =>
      // (object)list.Count still reaches this check as a property.
      if (!(memberExpression.Member is PropertyInfo))
      {
        throw new ArgumentException("The expression does not refer to a property member.", "propertyExpression");
      }
      // Only the member name is kept; the instance the lambda read it from is replaced by
      // TargetExpression or the declaring type.
      return new CodePropertyReferenceExpression<T>(TargetExpression ?? memberExpression.Member.DeclaringType.ToCode(), memberExpression.Member.Name);
    }

    /// <summary>
    /// Converts to object.
    /// </summary>
    /// <typeparam name="T">The type of the object to convert to.</typeparam>
    /// <param name="fieldExpression">The field expression.</param>
    /// <returns></returns>
    public CodeFieldReferenceExpression<T> ConvertToField<T>(LambdaExpression fieldExpression)
    {
      if (fieldExpression == null) throw new ArgumentNullException("fieldExpression");

      var memberExpression = ReadMemberExpression(fieldExpression);
      if (!(memberExpression.Member is FieldInfo))
      {
        throw new ArgumentException("The expression does not refer to a field member.", "fieldExpression");
      }
      // Same receiver rule as ConvertToProperty; a property access is rejected by the check above.
      return new CodeFieldReferenceExpression<T>(TargetExpression ?? memberExpression.Member.DeclaringType.ToCode(), memberExpression.Member.Name);
    }

    public ICodeExpression<TResult> ConvertToExpression<TResult>(LambdaExpression expression)
    {
      if (expression == null) throw new ArgumentNullException("expression");

      // Unlike the other entry points, any supported body is accepted here, e.g. () => 5 with
      // TResult int becomes a primitive 5.
      return ConvertToCodeExpression<TResult>(expression.Body);
    }

    /// <summary>
    /// Arguments go through the untyped converter, so nested nodes carry no generic result type.
    /// </summary>
    protected CodeExpression[] ConvertToCodeParameters(IEnumerable<Expression> arguments)
    {
      return arguments
        .Select(ConvertToCodeExpression)
        .ToArray();
    }

    protected void MergeArgumentsWithToCodeParameters(IEnumerable<Expression> arguments, CodeExpression[] codeParameters)
    {
      if (codeParameters == null) throw new ArgumentNullException("codeParameters");

      // ElementAt(i) throws ArgumentOutOfRangeException when an Original slot lies past the
      // lambda's argument count, e.g. slot 2 with a two-argument call.
      var argumentArray = arguments.ToArray();
      for (int i = 0; i < codeParameters.Length; i++)
      {
        // Reference comparison against the one shared instance; outside this assembly no other
        // OriginalMethodCallArgument can be made, because its constructor is internal.
        if (codeParameters[i] == ArgIs.Original)
        {
          codeParameters[i] = ConvertToCodeExpression(argumentArray.ElementAt(i));
        }
      }
    }

    private CodeExpression ConvertToCodeExpression(Expression expression)
    {
      CodeExpression result;
      switch (expression.NodeType)
      {
        case ExpressionType.Constant:
          // The constant's value, null included, goes straight into the primitive expression.
          result = new CodePrimitiveExpression(((ConstantExpression)expression).Value);
          break;
        case ExpressionType.New:
          var newExpression = (NewExpression)expression;
          var parameters = ConvertToCodeParameters(newExpression.Arguments);
          // Only the type and arguments are kept, not the chosen constructor; an object
          // initializer has node type MemberInit and ends in the default branch.
          result = new CodeObjectCreateExpression(newExpression.Type, parameters);
          break;
        case ExpressionType.MemberAccess:
          var memberExpression = (MemberExpression)expression;
          // The same receiver rule applies to member reads nested inside arguments, not only at
          // the top of the lambda.
          var memberTarget = TargetExpression ?? memberExpression.Member.DeclaringType.ToCode();
          if (memberExpression.Member is PropertyInfo)
          {
            result = new CodePropertyReferenceExpression(memberTarget, memberExpression.Member.Name);
          }
          else if (memberExpression.Member is FieldInfo)
          {
            result = new CodeFieldReferenceExpression(memberTarget, memberExpression.Member.Name);
          }
          else
          {
            throw new ArgumentException("Unable to determine the member type");
          }
          break;
        case ExpressionType.Call:
          var methodCallExpression = (MethodCallExpression)expression;
          var methodReferenceExpression = ConvertToMethodReferenceExpression(methodCallExpression.Method);
          var methodParameters = ConvertToCodeParameters(methodCallExpression.Arguments);
          result = new CodeMethodInvokeExpression(methodReferenceExpression, methodParameters);
          break;
        case ExpressionType.Convert:
          var unaryExpression = (UnaryExpression)expression;
          // The conversion is dropped, so (long)count emits just count with no cast in the
          // generated code.
          result = ConvertToCodeExpression(unaryExpression.Operand);
          break;
        default:
          // Any other node, such as Add, Parameter, Lambda or MemberInit, ends here.
          throw new ArgumentOutOfRangeException("expression", expression, "Convertion of the argument to a CodeExpression  is not supported.");
      }
      return result;
    }

    private ICodeExpression<TResult> ConvertToCodeExpression<TResult>(Expression lambdaBody)
    {
      ICodeExpression<TResult> result;
      switch (lambdaBody.NodeType)
      {
        case ExpressionType.Constant:
          // Unboxing to TResult throws InvalidCastException when the constant's type differs, e.g.
          // a boxed int read with TResult long.
          result = new CodePrimitiveExpression<TResult>((TResult)((ConstantExpression)lambdaBody).Value);
          break;
        case ExpressionType.New:
          var newExpression = (NewExpression)lambdaBody;
          // The created type is TResult, not newExpression.Type; the two differ whenever TResult
          // is a base type of the constructed one.
          result = new CodeObjectCreateExpression<TResult>(ConvertToCodeParameters(newExpression.Arguments));
          break;
        case ExpressionType.MemberAccess:
          var memberExpression = (MemberExpression)lambdaBody;
          var target = TargetExpression ?? memberExpression.Member.DeclaringType.ToCode();
          if (memberExpression.Member is PropertyInfo)
          {
            result = new CodePropertyReferenceExpression<TResult>(target, memberExpression.Member.Name);
          }
          else if (memberExpression.Member is FieldInfo)
          {
            result = new CodeFieldReferenceExpression<TResult>(target, memberExpression.Member.Name);
          }
          else
          {
            throw new ArgumentException("Unable to determine the member type");
          }
          break;
        case ExpressionType.Call:
          var methodCallExpression = (MethodCallExpression)lambdaBody;
          // Only the outer call is typed; its arguments go through the untyped converter.
          var method = ConvertToMethodReferenceExpression<TResult>(methodCallExpression.Method);
          var parameters = ConvertToCodeParameters(methodCallExpression.Arguments);
          result = new CodeMethodInvokeExpression<TResult>(method, parameters);
          break;
        // Like the untyped overload, this one unwraps Convert, and UnaryPlus as well.
        case ExpressionType.Convert:
        case ExpressionType.UnaryPlus:
          var unaryExpression = (UnaryExpression)lambdaBody;
          // Example: with TResult long, the body (long)count yields a reference to count itself,
          // and no cast is emitted.
          result = ConvertToCodeExpression<TResult>(unaryExpression.Operand);
          break;
        default:
          throw new ArgumentOutOfRangeException("lambdaBody", lambdaBody.NodeType, "The expression type is not supported");
      }

      return result;
    }

    private static MethodCallExpression ReadMethodCallExpression(LambdaExpression lambdaExpression)
    {
      // Only the top node is tested; unlike ReadMemberExpression, a unary wrapper is not unwrapped
      // here.
      var methodCall = lambdaExpression.Body as MethodCallExpression;
      if (methodCall == null)
      {
        throw new ArgumentException("Expression does not refer to method call", "lambdaExpression");
      }
      return methodCall;
    }

    private static MemberExpression ReadMemberExpression(LambdaExpression lambdaExpression)
    {
      var memberExpression = lambdaExpression.Body as MemberExpression;
      if (memberExpression == null)
      {
        // One unary wrapper is unwrapped, such as the Convert added when a value-typed property is
        // returned as object; a second level of nesting still throws.
        var unaryExpression = lambdaExpression.Body as UnaryExpression;
        if (unaryExpression != null)
        {
          memberExpression = unaryExpression.Operand as MemberExpression;
        }
      }
      if (memberExpression == null)
      {
        throw new ArgumentException("Expression does not refer to a property or field", "lambdaExpression");
      }
      return memberExpression;
    }

    private CodeMethodReferenceExpression ConvertToMethodReferenceExpression(MethodInfo methodInfo)
    {
      // The call's instance expression is never used, so an instance method is emitted as
      // Type.Method unless TargetExpression supplies the receiver.
      var method = TargetExpression ?? methodInfo.DeclaringType.ToCode();
      // A closed generic method yields explicit type arguments, e.g. Enumerable.Empty<int>() keeps
      // int; a non-generic method yields an empty array.
      var typeParameters = GetMethodTypeParameters(methodInfo);
      return new CodeMethodReferenceExpression(method, methodInfo.Name, typeParameters);
    }

    private CodeMethodReferenceExpression<TResult> ConvertToMethodReferenceExpression<TResult>(MethodInfo methodInfo)
    {
      var method = TargetExpression ?? methodInfo.DeclaringType.ToCode();
      var typeParameters = GetMethodTypeParameters(methodInfo);
      return new CodeMethodReferenceExpression<TResult>(method, methodInfo.Name, typeParameters);
    }

    private static CodeTypeReference[] GetMethodTypeParameters(MethodInfo methodInfo)
    {
      // Each generic argument is turned into a CodeTypeReference in declaration order, matching
      // the order the method expects its type arguments.
      return methodInfo.GetGenericArguments()
        .Select(x => x.ToCodeRef())
        .ToArray();
    }
  }
}

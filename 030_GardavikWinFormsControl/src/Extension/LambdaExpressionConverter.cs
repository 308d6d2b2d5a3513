using System;
using System.CodeDom;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using Gardavik.WinForms.Control.Generic;

namespace Gardavik.WinForms.Control.Extension {
    /// <summary>
    /// Converts a LambdaExpression to a CodeDom expression.
    /// </summary>
    public class LambdaExpressionConverter {
        /// <summary>
        /// Gets or sets the target on which the property, field, and method references are made.
        /// </summary>
        public CodeExpression TargetExpression {
            get; set;
        }

        /// <summary>
        /// Converts a method call expression into a CodeMethodInvokeExpression
        /// </summary>
        /// <param name="actionExpression">
        /// The method call expression to convert
        /// </param>
        /// <returns>
        /// The CodeMethodInvokeExpression created
        /// </returns>
        public CodeMethodInvokeExpression ConvertToInvoke(LambdaExpression actionExpression) {
            if (actionExpression == null) {
                throw new ArgumentNullException("actionExpression");
            }

            // Only a lambda whose body is itself a call is accepted; a call nested inside another
            // expression, such as a conversion, is rejected here.
            var methodCall = ReadMethodCallExpression(actionExpression);
            // With no TargetExpression set, the call is made on the declaring type, which fits
            // static methods; when one is set, every call in the tree, nested ones included, is
            // made on that same target.
            var methodReferenceExpression = this.ConvertToMethodReferenceExpression(methodCall.Method);
            // Arguments are converted recursively, so each one must be a constant, a construction,
            // a member access, a call or a conversion, or the whole call fails.
            var codeParameters = ConvertToCodeParameters(methodCall.Arguments);
            return new CodeMethodInvokeExpression(methodReferenceExpression, codeParameters);
        }

        /// <summary>
        /// Converts a function call expression into a CodeMethodInvokeExpression
        /// </summary>
        /// <typeparam name="TResult">Return type of method call</typeparam>
        /// <param name="functionExpression">
        /// The method call expression to convert
        /// </param>
        /// <returns>
        /// The CodeMethodInvokeExpression created
        /// </returns>
        public CodeMethodInvokeExpression<TResult> ConvertToInvoke<TResult>(LambdaExpression functionExpression) {
            if (functionExpression == null) {
                throw new ArgumentNullException("functionExpression");
            }

            var methodCall = ReadMethodCallExpression(functionExpression);
            var methodReferenceExpression = this.ConvertToMethodReferenceExpression<TResult>(methodCall.Method);
            var codeParameters = ConvertToCodeParameters(methodCall.Arguments);
            return new CodeMethodInvokeExpression<TResult>(methodReferenceExpression, codeParameters);
        }

        /// <summary>
        /// Converts a method call expression into a CodeMethodInvokeExpression. The
        /// parameters for the method call are specified as part of the conversion.
        /// </summary>
        /// <param name="actionExpression">
        /// The method call expression to convert
        /// </param>
        /// <param name="parameters">
        /// The parameters for the CodeMethodInvokeEpression
        /// </param>
        /// <returns>
        /// The CodeMethodInvokeExpression created
        /// </returns>
        public CodeMethodInvokeExpression ConvertToInvokeWithParameters(LambdaExpression actionExpression, params CodeExpression[] parameters) {
            if (actionExpression == null) {
                throw new ArgumentNullException("actionExpression");
            }

            if (parameters == null) {
                throw new ArgumentNullException("parameters");
            }

            var methodCall = ReadMethodCallExpression(actionExpression);
            var methodReferenceExpression = this.ConvertToMethodReferenceExpression(methodCall.Method);
            // The lambda's own arguments are ignored here; only the method name and its generic
            // type arguments are taken from it, and the supplied parameters replace them.
            return methodReferenceExpression.InvokeWith(parameters);
        }

        /// <summary>
        /// Converts a method call expression into a CodeMethodInvokeExpression. The
        /// parameters for the method call are specified as part of the conversion.
        /// </summary>
        /// <typeparam name="TResult">Return type of method call</typeparam>
        /// <param name="functionExpression">
        /// The method call expression to convert
        /// </param>
        /// <param name="parameters">
        /// The parameters for the CodeMethodInvokeEpression
        /// </param>
        /// <returns>
        /// The CodeMethodInvokeExpression created
        /// </returns>
        public CodeMethodInvokeExpression<TResult> ConvertToInvokeWithParameters<TResult>(LambdaExpression functionExpression, params CodeExpression[] parameters) {
            if (functionExpression == null) {
                throw new ArgumentNullException("functionExpression");
            }

            if (parameters == null) {
                throw new ArgumentNullException("parameters");
            }

            var methodCall = ReadMethodCallExpression(functionExpression);
            var methodReferenceExpression = this.ConvertToMethodReferenceExpression<TResult>(methodCall.Method);
            // As in the non-generic overload, the arguments written in the lambda are discarded in
            // favour of the supplied parameters.
            return methodReferenceExpression.InvokeWith(parameters);
        }

        /// <summary>
        /// Converts a property expression into a CodePropertyReferenceExpression
        /// </summary>
        /// <typeparam name="T">Property type</typeparam>
        /// <param name="propertyExpression">
        /// The property expression to convert
        /// </param>
        /// <returns>
        /// The CodePropertyReferenceExpression created
        /// </returns>
        public CodePropertyReferenceExpression<T> ConvertToProperty<T>(LambdaExpression propertyExpression) {
            if (propertyExpression == null) {
                throw new ArgumentNullException("propertyExpression");
            }

            var member = ReadMemberExpression(propertyExpression);
            // Only a property passes this check; a field of the same name is rejected rather than
            // converted.
            if (member.Member as PropertyInfo == null) {
                throw new ArgumentException("The expression does not refer to a property member.", "propertyExpression");
            }

            // The receiver written in the lambda is never used; the reference always points at
            // TargetExpression or, failing that, the declaring type.
            CodeExpression target = this.TargetExpression ?? member.Member.DeclaringType.ToCode();
            return new CodePropertyReferenceExpression<T>(target, member.Member.Name);
        }

        /// <summary>
        /// Converts a property expression into a CodeFieldReferenceExpression
        /// </summary>
        /// <typeparam name="T">Field type</typeparam>
        /// <param name="fieldExpression">
        /// The field expression to convert
        /// </param>
        /// <returns>
        /// The CodeFieldReferenceExpression created
        /// </returns>
        public CodeFieldReferenceExpression<T> ConvertToField<T>(LambdaExpression fieldExpression) {
            if (fieldExpression == null) {
                throw new ArgumentNullException("fieldExpression");
            }

            var member = ReadMemberExpression(fieldExpression);
            if (member.Member as FieldInfo == null) {
                throw new ArgumentException("The expression does not refer to a field member.", "fieldExpression");
            }

            CodeExpression target = this.TargetExpression ?? member.Member.DeclaringType.ToCode();
            return new CodeFieldReferenceExpression<T>(target, member.Member.Name);
        }

        /// <summary>
        /// Converts an expression with <see cref="LambdaExpression"/> element to ICodeExpression.
        /// </summary>
        /// <param name="expression">Expression object to convert.</param>
        /// <returns>ICodeExpression.</returns>
        public ICodeExpression<TResult> ConvertToExpression<TResult>(LambdaExpression expression) {
            if (expression == null) {
                throw new ArgumentNullException("expression");
            }

            // Only the body is converted, and it takes the typed path, which unwraps UnaryPlus
            // and Convert nodes, so a boxing or cast conversion in the body is dropped.
            return this.ConvertToCodeExpression<TResult>(expression.Body);
        }

        /// <summary>
        /// Converts the expression arguments to code dom expressions
        /// </summary>
        /// <param name="arguments">
        /// The arguments to convert
        /// </param>
        /// <returns>
        /// The code dom representation of the arguments
        /// </returns>
        protected CodeExpression[] ConvertToCodeParameters(IEnumerable<Expression> arguments) {
            // Each argument goes through the untyped conversion, so nested values lose their
            // result type.
            return arguments.Select(ConvertToCodeExpression).ToArray();
        }

        private CodeExpression ConvertToCodeExpression(Expression expression) {
            switch (expression.NodeType) {
                case ExpressionType.Constant: {
                        var constant = (ConstantExpression)expression;
                        // The constant is emitted as a literal, so a captured local, which appears
                        // as a field on a compiler-built closure and not as a constant, goes
                        // through member access instead and is written as a member reference.
                        return new CodePrimitiveExpression(constant.Value);
                    }

                case ExpressionType.New: {
                        var newExpression = (NewExpression)expression;
                        var parameters = ConvertToCodeParameters(newExpression.Arguments);
                        // The type comes from the expression, as one created with no constructor,
                        // as for a default value type, has a null Constructor.
                        return new CodeObjectCreateExpression(newExpression.Type, parameters);
                    }

                case ExpressionType.MemberAccess: {
                        var memberExpression = (MemberExpression)expression;
                        // Instance members lose their own receiver and are placed on the shared
                        // target, so for example x.Name and y.Name both become Target.Name.
                        CodeExpression target = this.TargetExpression ?? memberExpression.Member.DeclaringType.ToCode();
                        if (memberExpression.Member as PropertyInfo != null) {
                            return new CodePropertyReferenceExpression(target, memberExpression.Member.Name);
                        }

                        if (memberExpression.Member as FieldInfo != null) {
                            return new CodeFieldReferenceExpression(target, memberExpression.Member.Name);
                        }

                        // Reached only when the member is neither a property nor a field.
                        throw new ArgumentException("Unable to determine the member type");
                    }

                case ExpressionType.Call: {
                        var methodCallExpression = (MethodCallExpression)expression;
                        var methodExpression = this.ConvertToMethodReferenceExpression(methodCallExpression.Method);
                        var parameters = ConvertToCodeParameters(methodCallExpression.Arguments);
                        return new CodeMethodInvokeExpression(methodExpression, parameters);
                    }

                case ExpressionType.Convert: {
                        var unaryExpression = (UnaryExpression)expression;
                        // Conversions are dropped and the operand is emitted as-is, so implicit
                        // boxing of arguments to object leaves no cast in the generated code.
                        return this.ConvertToCodeExpression(unaryExpression.Operand);
                    }
                default:
                    throw new ArgumentOutOfRangeException("expression", expression,
                                                          "Convertion of the argument to a CodeExpression  is not supported.");
            }
        }

        private ICodeExpression<TResult> ConvertToCodeExpression<TResult>(Expression lambdaBody) {
            switch (lambdaBody.NodeType) {
                case ExpressionType.Constant: {
                        var constant = (ConstantExpression)lambdaBody;
                        // This cast throws when the constant's runtime type cannot be unboxed or
                        // cast to TResult, for example an int constant with TResult long.
                        return new CodePrimitiveExpression<TResult>((TResult)constant.Value);
                    }

                case ExpressionType.New: {
                        var newExpression = (NewExpression)lambdaBody;
                        var parameters = this.ConvertToCodeParameters(newExpression.Arguments);
                        // The constructed type is taken from TResult, not from the expression, so
                        // it must match the type being built.
                        return new CodeObjectCreateExpression<TResult>(parameters);
                    }

                case ExpressionType.MemberAccess: {
                        var memberExpression = (MemberExpression)lambdaBody;
                        CodeExpression target = this.TargetExpression ?? memberExpression.Member.DeclaringType.ToCode();
                        if (memberExpression.Member as PropertyInfo != null) {
                            return new CodePropertyReferenceExpression<TResult>(target, memberExpression.Member.Name);
                        }

                        if (memberExpression.Member as FieldInfo != null) {
                            return new CodeFieldReferenceExpression<TResult>(target, memberExpression.Member.Name);
                        }

                        throw new ArgumentException("Unable to determine the member type");
                    }

                case ExpressionType.Call: {
                        var methodCallExpression = (MethodCallExpression)lambdaBody;
                        var methodExpression = this.ConvertToMethodReferenceExpression<TResult>(methodCallExpression.Method);
                        var parameters = ConvertToCodeParameters(methodCallExpression.Arguments);
                        return new CodeMethodInvokeExpression<TResult>(methodExpression, parameters);
                    }
                // Unary plus and Convert are unwrapped in the typed path; the operand is converted
                // as-is.
                case ExpressionType.Convert:
                case ExpressionType.UnaryPlus: {
                        var unaryExpression = (UnaryExpression)lambdaBody;
                        return this.ConvertToCodeExpression<TResult>(unaryExpression.Operand);
                    }

                default:
                    // The error reports the node type, not the expression, so the cause is seen
                    // without rendering the tree.
                    throw new ArgumentOutOfRangeException("lambdaBody", lambdaBody.NodeType, "The expression type is not supported");
            }
        }

        private static MethodCallExpression ReadMethodCallExpression(LambdaExpression lambdaExpression) {
            var methodCall = lambdaExpression.Body as MethodCallExpression;
            if (methodCall == null) {
                throw new ArgumentException("Expression does not refer to method call", "lambdaExpression");
            }

            return methodCall;
        }

        private static MemberExpression ReadMemberExpression(LambdaExpression lambdaExpression) {
            var memberExpression = lambdaExpression.Body as MemberExpression;
            if (memberExpression == null) {
                throw new ArgumentException("Expression does not refer to a property or field", "lambdaExpression");
            }

            return memberExpression;
        }

        private CodeMethodReferenceExpression ConvertToMethodReferenceExpression(MethodInfo methodInfo) {
            CodeExpression target = this.TargetExpression ?? methodInfo.DeclaringType.ToCode();
            // Explicit generic type arguments are kept so a generic method call is written with
            // its type list; a non-generic method yields an empty array.
            CodeTypeReference[] types = GetMethodTypeParameters(methodInfo);
            return new CodeMethodReferenceExpression(target, methodInfo.Name, types);
        }

        private CodeMethodReferenceExpression<TResult> ConvertToMethodReferenceExpression<TResult>(MethodInfo methodInfo) {
            CodeExpression target = this.TargetExpression ?? methodInfo.DeclaringType.ToCode();
            CodeTypeReference[] types = GetMethodTypeParameters(methodInfo);
            return new CodeMethodReferenceExpression<TResult>(target, methodInfo.Name, types);
        }

        private static CodeTypeReference[] GetMethodTypeParameters(MethodInfo methodInfo) {
            // Closed generic methods give their concrete type arguments; an open generic method
            // would give its generic parameters instead.
            return methodInfo.GetGenericArguments().Select(x => x.ToCodeRef()).ToArray();
        }
    }
}

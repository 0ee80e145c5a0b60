/*
 * Extension methods that inspect a lambda whose body is a single method call and report the called
 * method, its declaring type, its name or its return type, or a Type.Method description. Every
 * helper goes through GetMethodCallExpression, so any lambda whose body is not a direct call, such
 * as a property access or a constant, fails with the same ArgumentException.
 */
using System;
using System.Linq.Expressions;
using System.Reflection;

namespace SeldeVan.Baf.Utility.Extensions
{
    public static class ExpressionExtensions
    {
        public static string GetFullDescription(this LambdaExpression lambdaExpression)
        {
            var methodInfo = lambdaExpression.GetMethodInfo();
            // Formats the result as DeclaringType.Name, so s => s.Trim() gives System.String.Trim.
            return string.Format("{0}.{1}", methodInfo.DeclaringType, methodInfo.Name);
        }

        public static MethodInfo GetMethodInfo(this LambdaExpression lambdaExpression)
        {
            var methodCall = lambdaExpression.GetMethodCallExpression();
            return methodCall.Method;
        }

        public static MethodCallExpression GetMethodCallExpression(this LambdaExpression lambdaExpression)
        {
            // Only the outermost body is checked, so a call wrapped in a conversion, such as the
            // boxing Convert around a call returning int in an object lambda, is rejected.
            var methodCall = lambdaExpression.Body as MethodCallExpression;
            if (methodCall == null)
            {
                throw new ArgumentException(string.Format("Expression is not a method: '{0}'.", lambdaExpression),
                                            "lambdaExpression");
            }
            return methodCall;
        }

        public static Type GetReturnType(this LambdaExpression lambdaExpression)
        {
            var methodCall = lambdaExpression.GetMethodCallExpression();
            return methodCall.Method.ReturnType;
        }

        public static Type GetCalleeType(this LambdaExpression lambdaExpression)
        {
            var methodCall = lambdaExpression.GetMethodCallExpression();
            return methodCall.Method.DeclaringType;
        }

        public static string GetMethodName(this LambdaExpression lambdaExpression)
        {
            var methodCall = lambdaExpression.GetMethodCallExpression();
            return methodCall.Method.Name;
        }
    }
}

/*
 * Guard helper that throws ArgumentNullException, carrying the given parameter name, when the
 * argument is null.
 */
using System;

namespace Gardavik.Elements.Diagnostics
{
    public static class Enforcer
    {
        public static void ArgumentNotNull(object argument, string argumentName)
        {
            if (argument == null)
            {
                throw new ArgumentNullException(argumentName);
            }
        }
    }
}

/*
 * Throws ArgumentNullException, naming the parameter, when an argument is null; otherwise does
 * nothing.
 */
using System;

namespace Encore.Utilities
{
    public static class ArgumentValidator
    {
        public static void CheckForNullReference(object argument, string argumentName)
        {
            if (argument == null) throw new ArgumentNullException(argumentName);
        }
    }
}

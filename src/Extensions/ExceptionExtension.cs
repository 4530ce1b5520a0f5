/*
 * Walks an exception and its InnerException chain, outermost first.
 */
using System;
using System.Collections.Generic;

namespace DGCClient.Extensions
{
    internal static class ExceptionExtension
    {
        public static IEnumerable<Exception> GetExceptions(this Exception ex)
        {
            // As this is an iterator, the null check runs only when enumeration starts, not at the
            // call.
            if (ex == null)
            {
                throw new ArgumentNullException();
            }

            Exception current = ex;

            do
            {
                yield return current;

                current = current?.InnerException;
            }
            while (current != null);
        }
    }
}

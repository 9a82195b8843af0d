/*
 * Returns the exception as a ParseException, or null when it is any other exception type.
 */
using System;
using System.Management.Automation;

namespace alleBex
{
    internal static class ParseExceptionCaster
    {
        internal static ParseException AsParseException(Exception exception) => exception as ParseException;
    }
}

/*
 * Wraps a lookup failure, reusing its message and keeping it as InnerException.
 */
using System;

namespace RaldaDor.bsDDConnectAPI.Errors
{
    public class ApiRequestException : Exception
    {
        public ApiRequestException(Exception exception) : base(exception.Message, exception) { }
    }
}

/*
 * Signals a missing service reference, client type, channel type or End method.
 */
using System;

namespace TaskEx
{
    public class MyException : Exception
    {
        public MyException(string message) : base(message)
        {

        }
    }
}

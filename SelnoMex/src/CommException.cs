/*
 * Exception that carries only a message, which it hands to the base Exception.
 */
using System;

namespace SelnoMex
{
    public class CommException : Exception
    {
        public CommException(string msg) : base(msg) {}
    }
}

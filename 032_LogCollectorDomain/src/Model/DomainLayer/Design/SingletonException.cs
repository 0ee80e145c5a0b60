/*
 * Exception raised by Singleton<T> when T lacks a private or protected parameterless constructor.
 */
using System;

namespace LogCollectorDomain.Model.DomainLayer.Design
{
    public class SingletonException : Exception
    {

        public SingletonException(string message) : base(message)
        { }
    }
}

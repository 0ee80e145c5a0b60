/*
 * Adapts a typed single-argument action to an untyped call: Execute accepts an object array,
 * insists it holds exactly one element of type T, then casts that element and invokes the action
 * with it.
 */
using System;
using System.Linq;

namespace SeldeVan.TechTool.ServiceWrapper
{
    internal class Executable<T> : IExecutable
    {
        private readonly Action<T> action;

        public Executable(Action<T> action)
        {
            this.action = action;
        }

        public void Execute(params object[] args)
        {
            if (args == null)
            {
                throw new ArgumentNullException("args");
            }
            if (!args.Any())
            {
                throw new ArgumentException("'args' does not contain any arguments.");
            }
            if (args.Length > 1)
            {
                throw new ArgumentException("'args' should contain only 1 argument.");
            }
            // A null element also fails this check, even when T is a reference type, because the
            // is operator yields false for null.
            if (!(args[0] is T))
            {
                throw new ArgumentException(string.Format("'args[0]' is not of typeof({0}).", typeof(T).Name));
            }

            var notificationArgument = (T)args[0];
            action(notificationArgument);
        }
    }
}

/*
 * Orders types so that a subclass sorts before any of its base classes; null sorts before any
 * type, and unrelated types compare as equal.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using SeldeVan.Waf.Common.ErrorHandling.Exceptions;

namespace SeldeVan.Waf.Common.ErrorHandling.Common
{
    public class TypeInheritanceComparer : IComparer<Type>
    {
        public int Compare(Type x, Type y)
        {
            if (x == null && y != null)
            {
                return -1;
            }
            if (x == null)
            {
                return 0;
            }
            if (y == null)
            {
                return 1;
            }

            // IsSubclassOf is false for identical types, so equal types return 0; for example,
            // Compare(ArgumentException, Exception) returns -1.
            var xIsInheritedFromY = x.IsSubclassOf(y);
            var yIsInheritedFromX = y.IsSubclassOf(x);

            if (xIsInheritedFromY)
            {
                return -1;
            }
            if (yIsInheritedFromX)
            {
                return 1;
            }
            return 0;
        }
    }
}

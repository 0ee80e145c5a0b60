/*
 * Defines equality for the parameter values used by view-model adapters. The abstract base counts
 * two values as equal only when both are null or both have the same runtime type, and it hashes by
 * runtime type alone, so equal values always share a hash code. Each subclass adds a value check
 * on top of that type check. ParameterValueEqualityComparer routes an IParameterValue to the
 * matching typed comparer by testing interfaces in a fixed order. The two complex comparers call
 * back into it for each item, so nested values are compared recursively.
 */
using System.Collections.Generic;
using System.Linq;
using SeldeVan.Waf.ParameterProgramming.Ui.ViewModels.Adapters.Value;

namespace SeldeVan.Waf.ParameterProgramming.Ui.ViewModels.Adapters.Comparers
{
    public abstract class ParameterBaseEqualityComparer<T> : IEqualityComparer<T>
        where T: class
    {
        #region Methods

        /// <summary>
        /// Runtime types must match exactly, not just the interface, so two different classes
        /// implementing the same interface are unequal. For example, null with null gives true, and
        /// null with any value gives false.
        /// </summary>
        public virtual bool Equals(T x, T y)
        {
            return (x == null && y == null) || (x != null && y != null && x.GetType() == y.GetType());
        }

        /// <summary>
        /// The hash depends only on the runtime type, so all values of one class land in the same
        /// bucket. This agrees with Equals, since equal objects always have the same type. A null
        /// obj throws NullReferenceException at GetType.
        /// </summary>
        public int GetHashCode(T obj)
        {
            return obj.GetType().GetHashCode();
        }

        #endregion
    }

    internal class ComplexParameterValueEqualityComparer : ParameterBaseEqualityComparer<IComplexParameterValue>
    {
        private readonly ParameterBaseEqualityComparer<IParameterValue> parameterValueEqualityComparer;

        public ComplexParameterValueEqualityComparer()
        {
            parameterValueEqualityComparer = new ParameterValueEqualityComparer();
        }

        public ComplexParameterValueEqualityComparer(ParameterValueEqualityComparer parameterValueEqualityComparer)
        {
            this.parameterValueEqualityComparer = parameterValueEqualityComparer;
        }

        /// <summary>
        /// Compares the items of two complex values by caption rather than by position, using the
        /// IParameterValue comparer for each item's Value.
        /// </summary>
        public override bool Equals(IComplexParameterValue x, IComplexParameterValue y)
        {
            if (!base.Equals(x, y))
            {
                return false;
            }

            // Counts must match first, because the loop below only looks up x's captions in y.
            // Without this check, x with items A,B and y with items A,B,C would pass.
            if (x.Items.Count() != y.Items.Count())
            {
                return false;
            }

            foreach (var itemX in x.Items)
            {
                // Matching by caption makes order irrelevant: x with (A,1),(B,2) equals y with
                // (B,2),(A,1). If y holds a caption twice, only its first item with that caption
                // is used.
                var itemY = y.Items.FirstOrDefault(item => item.Caption == itemX.Caption);
                if (itemY == null
                    || !parameterValueEqualityComparer.Equals(itemX.Value, itemY.Value))
                {
                    return false;
                }
            }

            return true;
        }
    }

    internal class ComplexTemplateParameterValueEqualityComparer : ParameterBaseEqualityComparer<IComplexTemplateParameterValue>
    {
        private readonly ParameterBaseEqualityComparer<IParameterValue> parameterValueEqualityComparer;

        public ComplexTemplateParameterValueEqualityComparer()
        {
            parameterValueEqualityComparer = new ParameterValueEqualityComparer();
        }

        public ComplexTemplateParameterValueEqualityComparer(ParameterValueEqualityComparer parameterValueEqualityComparer)
        {
            this.parameterValueEqualityComparer = parameterValueEqualityComparer;
        }

        /// <summary>
        /// Applies the same rules as the complex comparer above to template values: matching
        /// runtime type, equal item count, and each x item found by caption in y with an equal
        /// Value.
        /// </summary>
        public override bool Equals(IComplexTemplateParameterValue x, IComplexTemplateParameterValue y)
        {
            if (!base.Equals(x, y))
            {
                return false;
            }

            if (x.Items.Count() != y.Items.Count())
            {
                return false;
            }

            foreach (var itemX in x.Items)
            {
                var itemY = y.Items.FirstOrDefault(item => item.Caption == itemX.Caption);
                if (itemY == null
                    || !parameterValueEqualityComparer.Equals(itemX.Value, itemY.Value))
                {
                    return false;
                }
            }

            return true;
        }
    }

    internal class DoubleTemplateParameterValueEqualityComparer : ParameterBaseEqualityComparer<IDoubleTemplateParameterValue>
    {
        public override bool Equals(IDoubleTemplateParameterValue x, IDoubleTemplateParameterValue y)
        {
            // Needs the same runtime type and equal Value by ==.
            return base.Equals(x, y) && x.Value == y.Value;
        }
    }


    internal class ParameterValueEqualityComparer : ParameterBaseEqualityComparer<IParameterValue>
    {
        #region Methods

        public override bool Equals(IParameterValue x, IParameterValue y)
        {
            // Two nulls return true here before any type test. A single null falls into
            // base.Equals and returns false.
            if (x == null && y == null)
            {
                return true;
            }

            if (!base.Equals(x, y))
            {
                return false;
            }

            // Only x is tested, because base.Equals has already shown that y has the same runtime
            // type, so each cast of y succeeds. The first matching interface wins, so a class
            // implementing several of them is compared by the earliest test, e.g. as a password
            // before as a string.
            if (x is IScalarParameterValue)
            {
                return new ScalarParameterValueEqualityComparer().Equals((IScalarParameterValue)x, (IScalarParameterValue)y);
            }
            if (x is IUnavailableParameterValue)
            {
                // Two unavailable values of the same runtime type are always equal; nothing
                // further is compared.
                return true;
            }
            if (x is ITemplateParameterValueWithOptions)
            {
                return new TemplateParameterValueWithOptionsEqualityComparer().Equals((ITemplateParameterValueWithOptions)x, (ITemplateParameterValueWithOptions)y);
            }
            if (x is IStringTemplateParameterValue)
            {
                return new StringTemplateParameterValueEqualityComparer().Equals((IStringTemplateParameterValue)x, (IStringTemplateParameterValue)y);
            }
            if (x is IPasswordParameterValue)
            {
                return new PasswordParameterValueEqualityComparer().Equals((IPasswordParameterValue)x, (IPasswordParameterValue)y);
            }
            if (x is IStringParameterValue)
            {
                return new StringParameterValueEqualityComparer().Equals((IStringParameterValue)x, (IStringParameterValue)y);
            }
            if (x is IParameterValueWithOptions)
            {
                return new ParameterValueWithOptionsEqualityComparer().Equals((IParameterValueWithOptions)x, (IParameterValueWithOptions)y);
            }
            if (x is IDoubleTemplateParameterValue)
            {
                return new DoubleTemplateParameterValueEqualityComparer().Equals((IDoubleTemplateParameterValue)x, (IDoubleTemplateParameterValue)y);
            }
            if (x is IComplexTemplateParameterValue)
            {
                return new ComplexTemplateParameterValueEqualityComparer().Equals((IComplexTemplateParameterValue)x, (IComplexTemplateParameterValue)y);
            }
            if (x is IComplexParameterValue)
            {
                return new ComplexParameterValueEqualityComparer().Equals((IComplexParameterValue)x, (IComplexParameterValue)y);
            }

            // Reached when x's runtime type implements none of the interfaces tested above.
            throw new System.ArgumentException("The type of x and y parameters don't have a known comparer.");
        }

        #endregion
    }

    internal class ParameterValueWithOptionsEqualityComparer : ParameterBaseEqualityComparer<IParameterValueWithOptions>
    {
        #region Methods

        public override bool Equals(IParameterValueWithOptions x, IParameterValueWithOptions y)
        {
            if (!base.Equals(x, y))
            {
                return false;
            }

            // If either side has no selected option, the two are equal only when neither has one.
            if (x.SelectedOption == null || y.SelectedOption == null)
            {
                return x.SelectedOption == null && y.SelectedOption == null;
            }

            // Only the selected options' Value is compared, through its Equals; the option objects
            // and any other fields are ignored.
            var result = x.SelectedOption.Value.Equals(y.SelectedOption.Value);
            return result;
        }

        #endregion
    }

    internal class PasswordParameterValueEqualityComparer : ParameterBaseEqualityComparer<IPasswordParameterValue>
    {
        #region Methods

        public override bool Equals(IPasswordParameterValue x, IPasswordParameterValue y)
        {
            // Compares the unmasked text, so two values holding the same password are equal
            // whatever their masked form.
            return base.Equals(x, y) && x.UnmaskedPassword == y.UnmaskedPassword;
        }

        #endregion
    }

    internal class ScalarParameterValueEqualityComparer : ParameterBaseEqualityComparer<IScalarParameterValue>
    {
        #region Methods

        public override bool Equals(IScalarParameterValue x, IScalarParameterValue y)
        {
            // Needs the same runtime type and equal Value by ==.
            return base.Equals(x, y) && x.Value == y.Value;
        }

        #endregion
    }

    internal class StringParameterValueEqualityComparer : ParameterBaseEqualityComparer<IStringParameterValue>
    {
        #region Methods

        public override bool Equals(IStringParameterValue x, IStringParameterValue y)
        {
            return base.Equals(x, y) && x.Value == y.Value;
        }

        #endregion
    }

    internal class StringTemplateParameterValueEqualityComparer : ParameterBaseEqualityComparer<IStringTemplateParameterValue>
    {
        #region Methods

        public override bool Equals(IStringTemplateParameterValue x, IStringTemplateParameterValue y)
        {
            return base.Equals(x, y) && x.Value == y.Value;
        }

        #endregion
    }

    internal class TemplateParameterValueWithOptionsEqualityComparer : ParameterBaseEqualityComparer<ITemplateParameterValueWithOptions>
    {
        #region Methods

        public override bool Equals(ITemplateParameterValueWithOptions x, ITemplateParameterValueWithOptions y)
        {
            if (!base.Equals(x, y))
            {
                return false;
            }

            if (x.SelectedOption == null || y.SelectedOption == null)
            {
                // Follows the same rule as the non-template options comparer: equal only when both
                // have no selection, or when the selected Values are equal.
                return x.SelectedOption == null && y.SelectedOption == null;
            }

            var result = x.SelectedOption.Value.Equals(y.SelectedOption.Value);
            return result;
        }

        #endregion        
    }
}

namespace SeldeVan.Installer.Bootstrapper.Policy
{
    using System;
    /// <summary>
    /// Implements the Strategy pattern.
    /// </summary>
    /// <see cref="http://dofactory.com/tutorial/strategy-design-pattern"/>
    /// <typeparam name="T">The type of the T.</typeparam>
    /// <typeparam name="V">The type of the V.</typeparam>
    public class Strategy<T, V>
    {
        /// <summary>
        /// The condition
        /// </summary>
        private readonly Predicate<T> condition;

        /// <summary>
        /// The result
        /// </summary>
        private readonly Func<T, V> result;

        /// <summary>
        /// Initializes a new instance of the <see cref="Strategy{T, V}"/> class.
        /// </summary>
        /// <param name="condition">The condition.</param>
        /// <param name="result">The result.</param>
        public Strategy(Predicate<T> condition, Func<T, V> result)
        {
            this.condition = condition;
            this.result = result;
        }

        /// <summary>
        /// Evaluates the specified input.
        /// </summary>
        /// <param name="input">The input.</param>
        /// <returns></returns>
        public V Evaluate(T input)
        {
            if (condition(input))
            {
                return result(input);
            }

            return default(V);
        }
    }
}

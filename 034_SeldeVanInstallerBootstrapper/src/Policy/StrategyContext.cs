namespace SeldeVan.Installer.Bootstrapper.Policy
{
    using System.Collections.Generic;
    using System.Linq;

    public class StrategyContext<T, V>
    {
        /// <summary>
        /// Gets or less the strats.
        /// </summary>
        /// <value>The strats.</value>
        private List<Strategy<T, V>> _Strategies { get; set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="StrategyContext{T, V}"/> class.
        /// </summary>
        /// <param name="strategies">The strategies.</param>
        public StrategyContext(params Strategy<T, V>[] strategies)
        {
            this._Strategies = strategies.ToList();
        }

        /// <summary>
        /// Evaluates the specified input.
        /// </summary>
        /// <param name="input">The input.</param>
        /// <returns></returns>
        public V Evaluate(T input)
        {
            var result = default(V);

            foreach (var strat in this._Strategies)
            {
                result = strat.Evaluate(input);

                if (result != null)
                {
                    break;
                }

            }

            return result;
        }
    }
}

namespace SeldeVan.Waf.ParameterProgramming.Ui.Domains.Parameter.ApciPlusParameter.Adapters
{
    using System;

    /// <summary> A node value. </summary>
    /// <seealso cref="T:SeldeVan.Waf.ParameterProgramming.Ui.Domains.Parameter.ApciPlusParameter.Adapters.INodeValue" />
    internal sealed class NodeValue : INodeValue
    {
        #region Fields

        /// <summary> The node. </summary>
        private readonly INode node;

        /// <summary> The value. </summary>
        private readonly IValue value;

        #endregion

        #region Constructors and Destructors

        /// <summary> Initializes a new instance of the <see cref="NodeValue"/> class. </summary>
        /// <exception cref="ArgumentNullException"> Thrown when one or more required arguments are null. </exception>
        /// <param name="node">  The node. </param>
        /// <param name="value"> The value. </param>
        public NodeValue(INode node, IValue value)
        {
            if (node == null)
            {
                throw new ArgumentNullException("node");
            }

            if (value == null)
            {
                throw new ArgumentNullException("value");
            }

            this.node = node;
            this.value = value;
        }

        #endregion

        #region Public Properties

        /// <summary> Gets the node. </summary>
        /// <value> The node. </value>
        public INode Node
        {
            get
            {
                return this.node;
            }
        }

        /// <summary> Gets the value. </summary>
        /// <value> The value. </value>
        public IValue Value
        {
            get
            {
                return this.value;
            }
        }

        #endregion
    }
}

namespace SeldeVan.Waf.ParameterProgramming.Ui.Domains.Parameter.ApciPlusParameter.Adapters
{
    using System;

    /// <summary> A parameter relation. </summary>
    /// <seealso cref="T:SeldeVan.Waf.ParameterProgramming.Ui.Domains.Parameter.ApciPlusParameter.Adapters.IParameterRelation" />
    internal sealed class ParameterRelation : IParameterRelation
    {
        /// <summary> The related parameter. </summary>
        private readonly IParameter relatedParameter;

        /// <summary> Type of the relation. </summary>
        private readonly ParameterRelationType relationType;

        /// <summary> Initializes a new instance of the <see cref="ParameterRelation"/> class. </summary>
        /// <exception cref="ArgumentNullException"> Thrown when one or more required arguments are null. </exception>
        /// <param name="relatedParameter"> The related parameter. </param>
        /// <param name="relationType">     Type of the relation. </param>
        public ParameterRelation(IParameter relatedParameter, ParameterRelationType relationType)
        {
            if (relatedParameter == null)
            {
                throw new ArgumentNullException("relatedParameter");
            }

            this.relatedParameter = relatedParameter;
            this.relationType = relationType;
        }

        /// <summary> Gets the related parameter. </summary>
        /// <value> The related parameter. </value>
        public IParameter RelatedParameter
        {
            get
            {
                return this.relatedParameter;
            }
        }

        /// <summary> Gets the type of the relation. </summary>
        /// <value> The type of the relation. </value>
        public ParameterRelationType RelationType
        {
            get
            {
                return this.relationType;
            }
        }
    }
}

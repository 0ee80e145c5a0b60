namespace SeldeVan.Baf.Utility.Proxies.UserServices
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.4927")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:torronix:names:UserAdm:Services:Types:2:6")]
    [System.ComponentModel.TypeConverterAttribute(typeof(System.ComponentModel.ExpandableObjectConverter))]
    public class ChallengeQuestionAnswerType
    {

        private int challengeQuestionIdField;

        private string challengeQuestionAnswerField;

        public ChallengeQuestionAnswerType()
        {
        }

        public ChallengeQuestionAnswerType(int challengeQuestionId, string challengeQuestionAnswer)
        {
            this.challengeQuestionIdField = challengeQuestionId;
            this.challengeQuestionAnswerField = challengeQuestionAnswer;
        }
        [System.Xml.Serialization.XmlElementAttribute(ElementName="challengeQuestionId")]
        public int ChallengeQuestionId 
        {
            get 
            {
                return this.challengeQuestionIdField;
            }
            set 
            {
                if ((this.challengeQuestionIdField != value))
                {
                    this.challengeQuestionIdField = value;
                }
            }
        }
        [System.Xml.Serialization.XmlElementAttribute(ElementName="challengeQuestionAnswer")]
        public string ChallengeQuestionAnswer 
        {
            get 
            {
                return this.challengeQuestionAnswerField;
            }
            set 
            {
                if ((this.challengeQuestionAnswerField != value))
                {
                    this.challengeQuestionAnswerField = value;
                }
            }
        }
    }
}

/*
 * Holds the binding, address and contract name that describe a WCF endpoint. The contract name
 * starts as an empty string, while binding and address start as null.
 */
using System;
using System.ServiceModel.Channels;


namespace SeldeVan.Baf.Utility.Helpers
{
    public class WCFHelper
    {
        private Binding m_bindingParam;
        private string m_ContractName = "";
        private Uri m_AddressParam;

        public Binding BindingParam
        {
            get { return m_bindingParam; }
            set { m_bindingParam = value; }
        }

        public Uri AddressParam
        {
            get { return m_AddressParam; }
            set { m_AddressParam = value; }
        }

        public string ContractName
        {
            get { return m_ContractName; }
            set { m_ContractName = value; }
        }

        public WCFHelper()
        { }
    }
}

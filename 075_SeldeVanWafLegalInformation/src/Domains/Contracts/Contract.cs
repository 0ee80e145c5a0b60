/*
 * Carries one contract document as an open, read-only file stream together with the WPF data
 * format of its content. The stream is left open for the holder to read and dispose. The business
 * area key is assigned after construction, once the file has been found.
 */
using System.IO;
using SeldeVan.Waf.LegalInformation.Common;

namespace SeldeVan.Waf.LegalInformation.Domains.Contracts
{
    public class Contract
    {
        private FileStream _contractStream;
        private string _dataFormat;
        private ContractKey _businessArea;

        public FileStream ContractFileStream
        {
            get { return _contractStream; }
        }

        public string ContractDataFormat
        {
            get { return _dataFormat; }
        }

        public ContractKey ContractBusinessArea
        {
            get { return _businessArea; }
            set { _businessArea = value; }
        }

        public Contract(FileStream contractStream, string dataFormat)
        {
            _contractStream = contractStream;
            _dataFormat = dataFormat;
        }
    }
}

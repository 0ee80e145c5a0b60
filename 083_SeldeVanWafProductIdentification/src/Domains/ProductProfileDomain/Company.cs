using System;
using System.Collections.Generic;

namespace SeldeVan.Waf.ProductIdentification.Ui.Domains.ProductProfileDomain
{
    /// <summary>
    /// Represents a company.
    /// </summary>
    public class Company : IComparable
    {
        /// <summary>
        /// Company types
        /// </summary>
        public enum CompanyType
        {
            /// <summary>
            /// Ellazo
            /// </summary>
            Ellazo = 0,
        }

        /// <summary>
        /// Create a new instance of <see cref="Company"/>.
        /// </summary>
        /// <param name="id">Company ID.</param>
        /// <param name="code">Company short code.</param>
        /// <param name="businessArea">Business area.</param>
        public Company(int id, string code, string businessArea)
        {
            this.Id = id;
            this.Code = code;
            this.BusinessArea = businessArea;
        }

        /// <summary>
        /// Initialize a new company based on service data.
        /// </summary>
        /// <param name="company">Service company.</param>
        public Company(SeldeVan.Waf.ProductProfileService.Services.Company company)
        {
            if (company != null)
            {
                this.Id = company.Id;
                this.Code = company.ShortCode;
                this.Caption = company.LongName;
                this.BusinessArea = company.BusinessArea;
                this.BrandName = company.BrandName;
                this.ShowBrand = company.ShowBrand;
                this.ShowElectricalArchitecture = company.ShowElectricalArchitecture;
                this.ShowProductType = company.ShowProductType;
                this.ShowModel = company.ShowModel;
                this.ShowModelGroup = company.ShowModelGroup;
                this.ValidateModel = company.ValidateModel;
                this.IsModelGrid = company.IsModelGrid;
                this.DelayElectricalSystemSelection = company.DelayElectricalSystemSelection;
                this.IsHidden = company.IsHidden;
                this.ShowBrandSelection = company.ShowBrandSelection;
                this.ShowElectricalArchitectureSelection = company.ShowElectricalArchitectureSelection;
                this.ShowProductTypeSelection = company.ShowProductTypeSelection;
                this.ShowModelGroupSelection = company.ShowModelGroupSelection;
                this.ShowModelSelection = company.ShowModelSelection;
            }
        }

        /// <summary>
        /// Copy constructor - based on the company type. The company information is
        /// copied from the matching company in the given list.
        /// </summary>
        /// <param name="type">Copy from the given company type.</param>
        /// <param name="companies">Companies.</param>
        public Company(CompanyType type, IEnumerable<Company> companies)
        {
            switch (type)
            {
                case Company.CompanyType.Ellazo:
                    {
                        // Ellazo company id.
                        this.Id = 4;

                        foreach (Company company in companies)
                        {
                            if (this.Id == company.Id)
                            {
                                this.Code = company.Code;
                                this.Caption = company.Caption;
                                this.BusinessArea = company.BusinessArea;
                                this.BrandName = company.BrandName;
                                this.ShowBrand = company.ShowBrand;
                                this.ShowElectricalArchitecture = company.ShowElectricalArchitecture;
                                this.ShowProductType = company.ShowProductType;
                                this.ShowModel = company.ShowModel;
                                this.ShowModelGroup = company.ShowModelGroup;
                                this.ValidateModel = company.ValidateModel;
                                this.IsModelGrid = company.IsModelGrid;
                                this.DelayElectricalSystemSelection = company.DelayElectricalSystemSelection;
                                this.IsHidden = company.IsHidden;
                                this.ShowBrandSelection = company.ShowBrandSelection;
                                this.ShowElectricalArchitectureSelection = company.ShowElectricalArchitectureSelection;
                                this.ShowProductTypeSelection = company.ShowProductTypeSelection;
                                this.ShowModelGroupSelection = company.ShowModelGroupSelection;
                                this.ShowModelSelection = company.ShowModelSelection;
                                break;
                            }
                        }

                        break;
                    }
            }
        }

        /// <summary>
        /// Company ID.
        /// </summary>
        public int Id { get; set; }

        /// <summary>
        /// Company code.
        /// </summary>
        public string Code { get; set; }

        /// <summary>
        /// Company business area.
        /// </summary>
        public string BusinessArea { get; set; }

        /// <summary>
        /// Caption.
        /// </summary>
        public string Caption { get; set; }

        /// <summary>
        /// Brand name.
        /// </summary>
        public string BrandName { get; set; }

        /// <summary>
        /// Show brand indicator.
        /// </summary>
        public bool ShowBrand { get; set; }

        /// <summary>
        /// Show electrical architecture indicator.
        /// </summary>
        public bool ShowElectricalArchitecture { get; set; }

        /// <summary>
        /// Show product type indicator.
        /// </summary>
        public bool ShowProductType { get; set; }

        /// <summary>
        /// Show model group indicator.
        /// </summary>
        public bool ShowModelGroup { get; set; }

        /// <summary>
        /// Show model indicator.
        /// </summary>
        public bool ShowModel { get; set; }

        /// <summary>
        /// Is hidden indicator.
        /// </summary>
        public bool IsHidden { get; set; }

        /// <summary>
        /// Validate model indicator.
        /// </summary>
        public bool ValidateModel { get; set; }

        /// <summary>
        /// Indicates if a grid should be used when presenting vehicle registers.
        /// </summary>
        public bool IsModelGrid { get; set; }

        /// <summary>
        /// Indicates if the electrical system selection should be delayed.
        /// </summary>
        public bool DelayElectricalSystemSelection { get; set; }

        /// <summary>
        /// Indicates if an electrical system selection is shown to the tool.
        /// </summary>
        public bool ShowElectricalArchitectureSelection { get; set; }

        /// <summary>
        /// Indicates if a product type selection is shown to the tool.
        /// </summary>
        public bool ShowProductTypeSelection { get; set; }

        /// <summary>
        /// Indicates if a model group selection is shown to the tool.
        /// </summary>
        public bool ShowModelGroupSelection { get; set; }

        /// <summary>
        /// Indicates if a brand selection should be shown for the tool.
        /// </summary>
        public bool ShowBrandSelection { get; set; }

        /// <summary>
        /// Indicates if a model selection should be shown for the tool.
        /// </summary>
        public bool ShowModelSelection { get; set; }

        /// <summary>
        /// Returns the caption.
        /// </summary>
        /// <returns>The caption.</returns>
        public override string ToString()
        {
            return this.Caption;
        }

        /// <summary>
        /// Compare two objects.
        /// </summary>
        /// <param name="obj">Object to compare to.</param>
        /// <returns>1 if not found, otherwise result of String.Compare</returns>
        public int CompareTo(object obj)
        {
            if (obj is Company)
            {
                return String.Compare(this.ToString(), obj.ToString(), StringComparison.InvariantCulture);
            }
            else
            {
                return 1;
            }
        }
    }
}

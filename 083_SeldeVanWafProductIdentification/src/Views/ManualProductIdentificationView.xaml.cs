/*
 * A WPF control that lets an operator identify a product by hand through one of four keys: VIN,
 * chassis series plus chassis number, registration number, or model plus serial number. Giving
 * focus to a field clears the fields of the other keys and checks that key's button, so only one
 * key holds data at a time. Each typed edit re-evaluates the input and raises OperationDone or
 * OperationStarted. The host later calls UpdateProduct, which normalises the fields, builds a
 * candidate through GetSelectedProduct (showing a message and moving focus when the input is
 * rejected), and copies the candidate into the injected product only when something was
 * identified. Which panels appear depends on the companies held by the view model.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using SeldeVan.Baf.Utility.Tracing;
using SeldeVan.Waf.ProductIdentification.Ui.Common.Resources;
using SeldeVan.Waf.ProductIdentification.Ui.Domains.ProductDomain;
using SeldeVan.Waf.ProductIdentification.Ui.Domains.ProductProfileDomain;
using SeldeVan.Waf.ProductIdentification.Ui.Presenters;

namespace SeldeVan.Waf.ProductIdentification.Ui.Views
{
    /// <summary>
    /// Interaction logic for ManualProductIdentificationView.xaml
    /// </summary>
    [System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
    public partial class ManualProductIdentificationView : UserControl
    {
        public delegate void OperationDoneEventHandler(object sender, System.EventArgs e);

        public delegate void OperationStartedEventHandler(object sender, System.EventArgs e);

        /// <summary>
        /// Product passed in by the caller; UpdateProduct writes its result into this same instance
        /// instead of returning a new one.
        /// </summary>
        private readonly IEswpsProduct product;

        /// <summary>
        /// Source of the company list that drives panel visibility, and of the lookups from chassis
        /// series to company and from product model to chassis series.
        /// </summary>
        private readonly IProductProfileViewModel viewModel;

        public event OperationDoneEventHandler OperationDone;

        public event OperationStartedEventHandler OperationStarted;

        /// <summary>
        /// Raised by IsDataSufficient when the key currently being filled has enough input;
        /// OperationStarted below is raised in every other case, so exactly one of the two fires
        /// per check.
        /// </summary>
        protected virtual void OnOperationDone()
        {
            if (OperationDone != null)
            {
                OperationDone(this, new System.EventArgs());
            }
        }

        protected virtual void OnOperationStarted()
        {
            if (OperationStarted != null)
            {
                OperationStarted(this, new System.EventArgs());
            }
        }


        public ManualProductIdentificationView(IEswpsProduct product, IProductProfileViewModel viewModel)
        {
            this.product = product;
            this.viewModel = viewModel;
            // Must run before SetVisibility, because the panels it sets are created by
            // InitializeComponent.
            this.InitializeComponent();

            this.SetVisibility(viewModel.Companies);
            this.Loaded += this.ManualProductIdentificationView_Loaded;
        }

        /// <summary>
        /// Returns true when the candidate is not empty or carries a serial number, and false after
        /// any rejected input. For example, a VIN typed as " abc" becomes "ABC" and is accepted. A
        /// chassis series entered with no chassis number shows a message instead of producing a
        /// key.
        /// </summary>
        public bool UpdateProduct()
        {
            var selectedProduct = this.GetSelectedProduct();
            if (!selectedProduct.IsEmptyProduct || !string.IsNullOrEmpty(selectedProduct.SerialNumber))
            {
                // All seven properties are copied, not only the one that was filled, so values
                // from an earlier identification on this product are replaced by whatever the new
                // candidate holds.
                this.product.ChassisId = selectedProduct.ChassisId;
                this.product.VIN = selectedProduct.VIN;
                this.product.RegNumber = selectedProduct.RegNumber;
                this.product.Company = selectedProduct.Company;
                this.product.PossibleCompanies = selectedProduct.PossibleCompanies;
                this.product.ProductModel = selectedProduct.ProductModel;
                this.product.SerialNumber = selectedProduct.SerialNumber;
                return true;
            }
            return false;
        }

        /// <summary>
        /// Clears the VIN, chassis and registration fields; the model and serial number fields keep
        /// their text.
        /// </summary>
        public void ResetSelection()
        {
            this.VinTextBox.Text = "";
            this.ChassisSeriesTextBox.Text = "";
            this.ChassisNumberTextBox.Text = "";
            this.RegistrationNumberTextBox.Text = "";
        }

        /// <summary>
        /// Focus and text handlers are attached here rather than in the constructor, once the
        /// control's visual tree is loaded.
        /// </summary>
        private void ManualProductIdentificationView_Loaded(object sender, RoutedEventArgs e)
        {
            this.RegistrationNumberTextBox.GotFocus += this.RegistrationNumberTextBox_GotFocus;
            this.ChassisSeriesTextBox.GotFocus += this.ChassisSeriesTextBox_GotFocus;
            this.ChassisNumberTextBox.GotFocus += this.ChassisNumberTextBox_GotFocus;
            this.VinTextBox.GotFocus += this.VinTextBox_GotFocus;
            this.ModelTextBox.GotFocus += this.ModelTextBox_GotFocus;
            this.SerialNumberTextBox.GotFocus += this.SerialNumberTextBox_GotFocus;
            this.ChassisSeriesTextBox.TextChanged += this.TextBox_TextChanged;
            this.ChassisNumberTextBox.TextChanged += this.NumberTextBox_TextChanged;
            this.RegistrationNumberTextBox.TextChanged += this.TextBox_TextChanged;
            this.VinTextBox.TextChanged += this.TextBox_TextChanged;
            this.ModelTextBox.TextChanged += this.TextBox_TextChanged;
            this.SerialNumberTextBox.TextChanged += this.NumberTextBox_TextChanged;

            // Preselects the chassis key when its panel is shown, otherwise the model key. When
            // neither panel is visible, no button is checked.
            if (this.ChassisPanel.Visibility == Visibility.Visible)
            {
                this.ChassisButton.IsChecked = true;
            }
            else if (this.ModelPanel.Visibility == Visibility.Visible)
            {
                this.ModelButton.IsChecked = true;
            }
        }

        private void ChassisButton_Checked(object sender, RoutedEventArgs e)
        {
            this.ChassisSeriesTextBox.Focus();
        }

        private void RegButton_Checked(object sender, RoutedEventArgs e)
        {
            this.RegistrationNumberTextBox.Focus();
        }

        private void VinButton_Checked(object sender, RoutedEventArgs e)
        {
            this.VinTextBox.Focus();
        }

        private void ModelButton_Checked(object sender, RoutedEventArgs e)
        {
            this.ModelTextBox.Focus();
        }

        /// <summary>
        /// The two chassis fields together form one key, so focusing either of them clears every
        /// other field but leaves its partner intact.
        /// </summary>
        private void ChassisNumberTextBox_GotFocus(object sender, RoutedEventArgs e)
        {
            this.RegistrationNumberTextBox.Text = "";
            this.VinTextBox.Text = "";
            this.ModelTextBox.Text = "";
            this.SerialNumberTextBox.Text = "";
            this.ChassisButton.IsChecked = true;
            this.IsDataSufficient();
        }

        private void ChassisSeriesTextBox_GotFocus(object sender, RoutedEventArgs e)
        {
            this.RegistrationNumberTextBox.Text = "";
            this.VinTextBox.Text = "";
            this.ModelTextBox.Text = "";
            this.SerialNumberTextBox.Text = "";
            this.ChassisButton.IsChecked = true;
            this.IsDataSufficient();
        }

        private void RegistrationNumberTextBox_GotFocus(object sender, RoutedEventArgs e)
        {
            this.ChassisSeriesTextBox.Text = "";
            this.ChassisNumberTextBox.Text = "";
            this.VinTextBox.Text = "";
            this.ModelTextBox.Text = "";
            this.SerialNumberTextBox.Text = "";
            this.RegButton.IsChecked = true;
            this.IsDataSufficient();
        }

        private void VinTextBox_GotFocus(object sender, RoutedEventArgs e)
        {
            this.ChassisSeriesTextBox.Text = "";
            this.ChassisNumberTextBox.Text = "";
            this.RegistrationNumberTextBox.Text = "";
            this.ModelTextBox.Text = "";
            this.SerialNumberTextBox.Text = "";
            this.VinButton.IsChecked = true;
            this.IsDataSufficient();
        }

        /// <summary>
        /// Model and serial number form one key; focusing the model keeps the serial number, and
        /// the serial handler below likewise keeps the model and checks the same ModelButton.
        /// </summary>
        private void ModelTextBox_GotFocus(object sender, RoutedEventArgs e)
        {
            this.ChassisSeriesTextBox.Text = "";
            this.ChassisNumberTextBox.Text = "";
            this.RegistrationNumberTextBox.Text = "";
            this.VinTextBox.Text = "";
            this.ModelButton.IsChecked = true;
            this.IsDataSufficient();
        }

        private void SerialNumberTextBox_GotFocus(object sender, RoutedEventArgs e)
        {
            this.ChassisSeriesTextBox.Text = "";
            this.ChassisNumberTextBox.Text = "";
            this.RegistrationNumberTextBox.Text = "";
            this.VinTextBox.Text = "";
            this.ModelButton.IsChecked = true;
            this.IsDataSufficient();
        }

        /// <summary>
        /// Used for the chassis number and serial number fields. Characters for which Char.IsNumber
        /// is false are removed and the caret is placed where the removal happened. For example,
        /// typing "12a" leaves "12" with the caret at 2. Assigning Text inside the handler raises
        /// TextChanged again for the same box.
        /// </summary>
        private void NumberTextBox_TextChanged(object sender, TextChangedEventArgs e)
        {
            var textBox = (TextBox)sender;
            // Only the focused box is filtered and re-checked, so text that the GotFocus handlers
            // clear in other, unfocused boxes raises neither event.
            if (textBox.IsFocused)
            {
                for (var i = 0; i < textBox.Text.Length; i++)
                {
                    if (!Char.IsNumber(textBox.Text[i]))
                    {
                        textBox.Text = textBox.Text.Remove(i, 1);
                        textBox.CaretIndex = i;
                    }
                }
                this.IsDataSufficient();
            }
        }

        private void TextBox_TextChanged(object sender, TextChangedEventArgs e)
        {
            if (((TextBox)sender).IsFocused)
            {
                this.IsDataSufficient();
            }
        }

        /// <summary>
        /// Fields are tried in a fixed priority: VIN, then chassis, then registration, then model.
        /// Only the first non-empty one is used. Every rejection shows a message, moves focus and
        /// returns the still-empty candidate. Moving focus fires that field's GotFocus handler,
        /// which clears the fields of the other keys.
        /// </summary>
        private IEswpsProduct GetSelectedProduct()
        {
            var selectedProduct = new EswpsProduct();
            Tracer.TraceVerboseEntered();

            // The trimmed, upper-cased text is written back into the boxes, so the operator sees
            // the normalised values that were used.
            this.VinTextBox.Text = this.VinTextBox.Text.Trim().ToUpper();
            this.ChassisSeriesTextBox.Text = this.ChassisSeriesTextBox.Text.Trim().ToUpper();
            this.ChassisNumberTextBox.Text = this.ChassisNumberTextBox.Text.Trim().ToUpper();
            this.RegistrationNumberTextBox.Text = this.RegistrationNumberTextBox.Text.Trim().ToUpper();
            this.ModelTextBox.Text = this.ModelTextBox.Text.Trim().ToUpper();
            this.SerialNumberTextBox.Text = this.SerialNumberTextBox.Text.Trim().ToUpper();

            if (!string.IsNullOrEmpty(this.VinTextBox.Text))
            {
                selectedProduct.VIN = this.VinTextBox.Text;
            }

            else if (!string.IsNullOrEmpty(this.ChassisSeriesTextBox.Text))
            {
                if (string.IsNullOrEmpty(this.ChassisNumberTextBox.Text))
                {
                    MessageView.Show(MessageView.MessageType.Information, UiTexts.lblChassisNumber,
                        UiTexts.msgInvalidChassisId);
                    this.ChassisNumberTextBox.Focus();
                    Tracer.TraceBusinessTask("Product identified - NOK - Chassies number textbox empty");
                }
                else
                {
                    // A null result means the series and number do not form a valid chassis id.
                    var selectedChassisId = ChassisId.CreateIfValidChassisId(this.ChassisSeriesTextBox.Text, this.ChassisNumberTextBox.Text);
                    if (selectedChassisId != null)
                    {
                        // The series must belong to a company known to the view model. The company
                        // found is only used as this check; it is not stored on the candidate.
                        var selectedCompany = this.viewModel.GetCompanyFromChassisSeries(selectedChassisId.ChassisSeries);
                        if (selectedCompany != null)
                        {
                            selectedProduct.ChassisId = selectedChassisId;
                        }
                        else
                        {
                            MessageView.Show(MessageView.MessageType.Warning, UiTexts.msgChassisSeriesNotRecognized,
                            UiTexts.msgChassisSeriesNotRecognized_Hdr, Window.GetWindow(this));
                            this.ChassisSeriesTextBox.Focus();
                            Tracer.TraceBusinessTask("Product identified - NOK" + this.ChassisSeriesTextBox.Text + this.ChassisNumberTextBox.Text);
                            
                        }
                    }
                    else
                    {
                        this.ChassisSeriesTextBox.Focus();
                        MessageView.Show(MessageView.MessageType.Warning, UiTexts.msgChassisSeriesNotRecognized,
                            UiTexts.msgChassisSeriesNotRecognized_Hdr);
                    }
                }
            }
            else if (!string.IsNullOrEmpty(this.RegistrationNumberTextBox.Text))
            {
                selectedProduct.RegNumber = this.RegistrationNumberTextBox.Text;
            }
            else if (!string.IsNullOrEmpty(this.ModelTextBox.Text))
            {
                if (string.IsNullOrEmpty(this.SerialNumberTextBox.Text))
                {
                    MessageView.Show(MessageView.MessageType.Information, UiTexts.lblSerialNumber, UiTexts.strInformation);
                    SerialNumberTextBox.Focus();
                    Tracer.TraceBusinessTask("Product identified - NOK - Serial number textbox empty");
                }
                else if (!this.ModelTextBox.Text.All(x => char.IsLetter(x) || char.IsNumber(x) || x == '-'))
                {
                    MessageView.Show(MessageView.MessageType.Warning, UiTexts.msgModelNotRecognized,
                        UiTexts.msgModelNotRecognized_Hdr, Window.GetWindow(this));
                    ModelTextBox.Focus();
                    Tracer.TraceBusinessTask("Product identified - NOK - Model not recognized: " + this.ModelTextBox.Text);
                }

                else
                {
                    var chassisSeriesCollection = new System.Collections.Generic.List<string>();
                    var companies = new System.Collections.Generic.List<Company>();

                    // Only model-grid companies are asked for the chassis series of this model.
                    // The series are gathered without duplicates across companies, and each
                    // company that returns at least one series is recorded.
                    foreach (var item in this.viewModel.Companies)
                    {
                        if (item.IsModelGrid)
                        {
                            var chassisSeriesCollectionForCompany =
                                this.viewModel.GetChassisSeriesFromProductModel(item, this.ModelTextBox.Text);
                            if (chassisSeriesCollectionForCompany.Count > 0)
                            {
                                foreach (var series in chassisSeriesCollectionForCompany)
                                {
                                    if (chassisSeriesCollection.IndexOf(series) < 0)
                                    {
                                        chassisSeriesCollection.Add(series);
                                    }
                                }

                                companies.Add(item);
                            }
                        }

                    }

                    // The model must resolve to exactly one distinct series. For example, two
                    // companies that both return series S give a count of 1 with two companies, so
                    // the candidate gets PossibleCompanies. One company returning S gives the
                    // candidate that Company.
                    if (chassisSeriesCollection.Count == 1)
                    {
                        // The serial number is used as the chassis number when the chassis id is
                        // built from the model's series.
                        var selectedChassisId = ChassisId.CreateIfValidChassisId(chassisSeriesCollection[0], this.SerialNumberTextBox.Text);
                        if (selectedChassisId == null)
                        {
                            MessageView.Show(MessageView.MessageType.Warning, UiTexts.msgModelNotRecognized,
                               UiTexts.msgModelNotRecognized_Hdr);
                            this.ModelTextBox.Focus();
                            Tracer.TraceBusinessTask("Product identified - NOK - Chassis id empty");
                        }
                        else
                        {
                            selectedProduct.ProductModel = new ProductModel(this.ModelTextBox.Text);
                            selectedProduct.SerialNumber = this.SerialNumberTextBox.Text;
                            if (companies.Count > 0)
                            {
                                if (companies.Count > 1)
                                {
                                    selectedProduct.PossibleCompanies = companies;
                                }
                                else
                                {
                                    selectedProduct.Company = companies[0];
                                }
                            }
                            selectedProduct.ChassisId = selectedChassisId;
                        }
                    }
                    else if (chassisSeriesCollection.Count == 0)
                    {
                        // No model-grid company knows this model.
                        MessageView.Show(MessageView.MessageType.Warning, UiTexts.msgModelNotRecognized,
                            UiTexts.msgModelNotRecognized_Hdr);
                        this.ModelTextBox.Focus();
                        Tracer.TraceBusinessTask("Product identified - NOK - Chassis series not found");
                    }
                    else
                    {
                        // Several distinct series match, so the model alone cannot decide the
                        // chassis id; the same message as the unknown case is shown.
                        MessageView.Show(MessageView.MessageType.Warning, UiTexts.msgModelNotRecognized,
                            UiTexts.msgModelNotRecognized_Hdr);
                        this.ModelTextBox.Focus();
                        Tracer.TraceBusinessTask("Product identified - NOK - Chassis series ambiguous");
                    }

                }
            }

            Tracer.TraceVerboseLeaving();
            return selectedProduct;
        }

        /// <summary>
        /// Follows the same priority as GetSelectedProduct. Chassis needs a non-empty number.
        /// Registration may contain letters, digits, spaces and hyphens. VIN may contain letters,
        /// digits and spaces. Model needs both model and serial non-empty, with no character check.
        /// For example, registration "AB 12-3" counts as sufficient, while "AB/12" does not.
        /// Passing this check does not guarantee that GetSelectedProduct will accept the input,
        /// because chassis validity and model lookup are tested only there.
        /// </summary>
        private void IsDataSufficient()
        {
            var dataIsSufficient = !string.IsNullOrEmpty(this.ChassisSeriesTextBox.Text) ?
                    !string.IsNullOrEmpty(this.ChassisNumberTextBox.Text) :
                    !string.IsNullOrEmpty(this.RegistrationNumberTextBox.Text) ?
                    this.RegistrationNumberTextBox.Text.All(x => char.IsLetter(x) || char.IsNumber(x) || x==' ' || Char.IsNumber(x) || x == '-') :
                    !string.IsNullOrEmpty(this.VinTextBox.Text) ?
                    this.VinTextBox.Text.All(x => char.IsLetter(x) || char.IsNumber(x) || Char.IsNumber(x) || x == ' ') :
                    !string.IsNullOrEmpty(this.ModelTextBox.Text) && !string.IsNullOrEmpty(this.SerialNumberTextBox.Text);


            if (dataIsSufficient)
            {
                this.OnOperationDone();
            }
            else
            {
                this.OnOperationStarted();
            }
        }

        /// <summary>
        /// Panels start collapsed and are opened per company. Any model-grid company shows the
        /// model panel, and any other company shows the chassis, registration and VIN panels. A
        /// list with one company of each kind shows all four panels. A null or empty list leaves
        /// every panel collapsed.
        /// </summary>
        private void SetVisibility(System.Collections.Generic.IList<Company> companies)
        {
            this.ChassisPanel.Visibility = Visibility.Collapsed;
            this.RegistrationPanel.Visibility = Visibility.Collapsed;
            this.VinPanel.Visibility = Visibility.Collapsed;
            this.ModelPanel.Visibility = Visibility.Collapsed;

            if (companies != null)
            {
                foreach (var company in companies)
                {
                    if (company.IsModelGrid)
                    {
                        this.ModelPanel.Visibility = Visibility.Visible;
                    }
                    else
                    {
                        this.ChassisPanel.Visibility = Visibility.Visible;
                        this.RegistrationPanel.Visibility = Visibility.Visible;
                        this.VinPanel.Visibility = Visibility.Visible;
                    }
                }
            }
        }
    }
}

/*
 * Builds the views and dialogs of the parameter programming UI and decides which status message,
 * if any, to show for the current product. CreateView tests the view model against a list of view
 * model interfaces in order and passes it to the matching view's constructor, returning null when
 * none match. CreatePopupWindow can then wrap any view in a window tied to an owner.
 * CreateInlineMessage runs a chain of product and authorization checks and returns the first
 * warning or error that applies, or null when none does. Each view, popup and dialog builder
 * traces its entry and exit at verbose level.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Windows;
using SeldeVan.Baf.Utility.Tracing;
using SeldeVan.Waf.ParameterProgramming.Ui.Common.Resources;
using SeldeVan.Waf.ParameterProgramming.Ui.ViewModels;
using SeldeVan.Waf.ParameterProgramming.Ui.Views.UserControls;
using SeldeVan.Waf.Ui.Common;
using InlineMessage = SeldeVan.Waf.ParameterProgramming.Ui.ViewModels.InlineMessage;
using SeldeVan.Waf.ParameterProgramming.Ui.Domains.Parameter;

namespace SeldeVan.Waf.ParameterProgramming.Ui.Views.Factories
{
    /// <summary>
    /// Holds no fields, so a single instance can serve any number of calls.
    /// </summary>
    internal class ViewFactory : IViewFactory
    {
        #region IViewFactory implementation

        /// <summary>
        /// Create views following the Model View Presenter pattern (MVVC from MVP)
        /// </summary>
        /// <param name="viewModel">Used to InterceptPropertyChanged and propagate ApplicationState to subviews</param>
        /// <returns></returns>
        public IView CreateView(IViewModel viewModel)
        {
            // The checks run in this order and the first interface the view model implements wins.
            // A view model implementing several of these interfaces gets the view for the earliest
            // one, so moving a check changes which view it receives.
            if (viewModel is IParameterDetailViewModel)
            {
                return CreateParameterInformationView(viewModel as IParameterDetailViewModel);
            }

            if (viewModel is IInvalidParametersViewModel)
            {
                return CreateInvalidParametersView(viewModel as IInvalidParametersViewModel);
            }

            if (viewModel is IComplexParameterViewModel)
            {
                return CreateComplexParameterView(viewModel as IComplexParameterViewModel);
            }

            if (viewModel is ITemplateAdministrationViewModel)
            {
                return CreateTemplateAdministrationView(viewModel as ITemplateAdministrationViewModel);
            }

            if (viewModel is IEditTemplateViewModel)
            {
                return CreateEditTemplateView(viewModel as IEditTemplateViewModel);
            }

            if (viewModel is ITemplateProgrammingValidationViewModel)
            {
                return CreateTemplateProgrammingValidationFailedView(viewModel as ITemplateProgrammingValidationViewModel);
            }

            if (viewModel is IPasswordProtectionViewModel)
            {
                return CreatePasswordProtectionView(viewModel as IPasswordProtectionViewModel);
            }

            if (viewModel is IParameterAdministrationViewModel)
            {
                return CreateParameterAdministrationView(viewModel as IParameterAdministrationViewModel);
            }

            if (viewModel is IProgrammingReviewViewModel)
            {
                return CreateProgrammingReviewView(viewModel as IProgrammingReviewViewModel);
            }

            if (viewModel is IChangePasswordViewModel)
            {
                return CreateChangePasswordView(viewModel as IChangePasswordViewModel);
            }


            // An unrecognised view model yields null rather than an exception, so callers must
            // handle the case of no view.
            return null;
        }

        /// <summary>
        /// Create IPopupWindow
        /// </summary>
        /// <param name="view">Content view inside popup</param>
        /// <param name="owner">Owner of popup, maximise with this window</param>
        /// <returns></returns>
        public INavigableHostUserControl CreatePopupWindow(IView view, Window owner)
        {
            // view.GetType() is evaluated before anything is built, so a null view throws a
            // NullReferenceException here, before any window exists.
            Tracer.TraceVerboseEntered(view.GetType());

            var popUpWindow = new PopUpWindow(view, owner);

            Tracer.TraceVerboseLeaving();
            return popUpWindow;
        }

        #endregion IViewFactory implementation

        #region Private methods: Create views

        /// <summary>
        /// This builder and the ones below it only wrap a single constructor call in verbose entry
        /// and exit traces, passing the view model straight to the view.
        /// </summary>
        private IView CreateParameterAdministrationView(IParameterAdministrationViewModel viewModel)
        {
            Tracer.TraceVerboseEntered();
            var view = new AdministrativeView(viewModel);
            Tracer.TraceVerboseLeaving();
            return view;
        }

        private IView CreateProgrammingReviewView(IProgrammingReviewViewModel viewModel)
        {
            Tracer.TraceVerboseEntered();
            var view = new ProgrammingReviewView(viewModel);
            Tracer.TraceVerboseLeaving();
            return view;
        }

        private IView CreateParameterInformationView(IParameterDetailViewModel viewModel)
        {
            Tracer.TraceVerboseEntered();

            // A detail view model without a Parameter is rejected before any view is built, so
            // ParameterDetailsView never receives one without a parameter. The exception leaves
            // after the entry trace but without a leaving trace.
            if (viewModel.Parameter == null)
            {
                throw new ArgumentNullException("Parameter");
            }

            var view = new ParameterDetailsView(viewModel);
            Tracer.TraceVerboseLeaving();
            return view;
        }

        private IView CreateInvalidParametersView(IInvalidParametersViewModel context)
        {
            Tracer.TraceVerboseEntered();
            var view = new InvalidParametersView(context);
            Tracer.TraceVerboseLeaving();
            return view;
        }

        private IView CreateComplexParameterView(IComplexParameterViewModel viewModel)
        {
            Tracer.TraceVerboseEntered();
            var view = new ComplexParameterView(viewModel);
            Tracer.TraceVerboseLeaving();
            return view;
        }

        private IView CreateTemplateAdministrationView(ITemplateAdministrationViewModel viewModel)
        {
            Tracer.TraceVerboseEntered();
            var view = new TemplateListView(viewModel);
            Tracer.TraceVerboseLeaving();
            return view;
        }

        private IView CreateEditTemplateView(IEditTemplateViewModel viewModel)
        {
            Tracer.TraceVerboseEntered();
            var view = new EditTemplateView(viewModel);
            Tracer.TraceVerboseLeaving();
            return view;
        }

        private IView CreateTemplateProgrammingValidationFailedView(ITemplateProgrammingValidationViewModel viewModel)
        {
            Tracer.TraceVerboseEntered();
            var view = new TemplateProgrammingValidationFailedView(viewModel);
            Tracer.TraceVerboseLeaving();
            return view;
        }

        private IView CreatePasswordProtectionView(IPasswordProtectionViewModel viewModel)
        {
            Tracer.TraceVerboseEntered();
            var view = new PasswordProtectionView(viewModel);
            Tracer.TraceVerboseLeaving();
            return view;
        }

        public IView CreateChangePasswordView(IChangePasswordViewModel viewModel)
        {
            Tracer.TraceVerboseEntered();
            // A change password view model gets a ChangePasswordWindow, returned through the IView
            // interface like the other views.
            var view = new ChangePasswordWindow(viewModel);
            Tracer.TraceVerboseLeaving();
            return view;
        }

        #endregion Private methods: Create views

        #region Private methods: Create dialogs

        public IUserMessageDialog CreateUserMessageDialog(Window owner)
        {
            Tracer.TraceVerboseEntered();
            var dlg = new UserMessageDialog();
            // The caller's window becomes the dialog's owner before the dialog is handed back.
            dlg.Owner = owner;

            Tracer.TraceVerboseLeaving();
            return dlg;
        }

        #endregion Private methods: Create dialogs

        #region Private methods: Create viewmodels only

        /// <summary>
        /// Create inline message when application not has initialized
        /// </summary>
        public InlineMessage CreateInlineMessage(IProduct currentProduct, bool isSimulatedMode, bool containsInvalidParameters, Domains.Authorization.IUserAuthorization userAuthorization)
        {
            // First check: a disconnected product gets the no-parameters warning when running
            // simulated or when it has no nodes. A disconnected product that has nodes outside
            // simulation falls through and ends at the select-product warning below, unless the
            // chassis check fires first. currentProduct and userAuthorization are dereferenced
            // without null checks, so both must be non-null.
            if (!currentProduct.IsConnected && (isSimulatedMode || currentProduct.Nodes.Any() == false))
            {
                return new InlineMessage
                {
                    Header = UiTexts.msgNoParametersAvailable_Hdr,
                    Message = UiTexts.msgNoParametersAvailable,
                    InlineMessageType = InlineMessageType.Warning
                };
            }

            // Each check is bracketed by business task traces that report OK or NOK, so the trace
            // log shows which check stopped the chain.
            Tracer.TraceBusinessTask("Validating Chassis IDs in nodes");
            // Chassis ID divergence blocks only users who are neither developer nor design. This
            // message sets no InlineMessageType, so the property keeps its default value.
            if (currentProduct.IsChassisIdDivergent && !userAuthorization.IsDeveloper && !userAuthorization.IsDesign)
            {
                Tracer.TraceBusinessTask("Chassis IDs nodes validated - NOK");
                return new InlineMessage
                {
                    Header = UiTexts.hdrChassisIdDivergence,
                    Message = UiTexts.msgChassisIdDivergence
                };
            }
            Tracer.TraceBusinessTask("Chassis IDs nodes validated - OK");

            // Past this point the product is known to be connected, so the remaining checks apply
            // only to connected products.
            if (!currentProduct.IsConnected)
            {
                return new InlineMessage
                {
                    Header = UiTexts.msgDoSelectProduct_Hdr,
                    Message = UiTexts.msgDoSelectProduct,
                    InlineMessageType = InlineMessageType.Warning
                };
            }

            Tracer.TraceBusinessTask("Verifying SSC part mismatches.");
            // Software mismatch, locked nodes and configuration mismatch are each bypassed for
            // developers but not for design users. The software and configuration mismatch
            // messages share the same body text and differ only in their header.
            if (currentProduct.HasSoftwareMismatch && !userAuthorization.IsDeveloper)
            {
                Tracer.TraceBusinessTask("SSC part mismatches found - NOK");

                return new InlineMessage
                {
                    Header = UiTexts.hdrSSCPartMismatch,
                    Message = UiTexts.msgProductConfigurationMismatch,
                    InlineMessageType = InlineMessageType.Error
                };
            }
            Tracer.TraceBusinessTask("SSC part mismatches - OK");

            Tracer.TraceBusinessTask("Verifying restrictions to parameter programming - locked nodes.");
            if (currentProduct.HasLockedNodes && !userAuthorization.IsDeveloper)
            {
                Tracer.TraceBusinessTask("Restrictions verified - NOK - locked nodes");
                return new InlineMessage
                {
                    Header = UiTexts.msgLockedNode_Hdr,
                    Message = UiTexts.msgLockedNode,
                    InlineMessageType = InlineMessageType.Error
                };
            }
            Tracer.TraceBusinessTask("Restrictions verified - OK - locked nodes");

            Tracer.TraceBusinessTask("Verifying mismatches.");
            if (currentProduct.HasConfigurationMismatch && !userAuthorization.IsDeveloper)
            {
                Tracer.TraceBusinessTask("Mismatch verification finished - NOK");
                return new InlineMessage
                {
                    Header = UiTexts.hdrProductConfigurationMismatch,
                    Message = UiTexts.msgProductConfigurationMismatch,
                    InlineMessageType = InlineMessageType.Error
                };
            }
            Tracer.TraceBusinessTask("Mismatch verification finished - OK");

            Tracer.TraceBusinessTask("Verifying restrictions to parameter programming - physical nodes missing.");
            // Missing physical nodes block every user, developer or not.
            if (currentProduct.HasPhysicalNodesMissing)
            {
                Tracer.TraceBusinessTask("Restrictions verified - NOK - physical nodes missing");
                return new InlineMessage
                {
                    Header = UiTexts.msgNodeMissingInProduct_Hdr,
                    Message = UiTexts.msgNodeMissingInProduct,
                    InlineMessageType = InlineMessageType.Error
                };
            }
            Tracer.TraceBusinessTask("Restrictions verified - OK - physical nodes missing");

            // Check if any line where erroneous/out of range or such.
            Tracer.TraceBusinessTask("Checking for inconsistent parameters.");
            // The caller computes containsInvalidParameters. It is the last check, so it only
            // surfaces once every product-level check has passed. Example: a connected developer
            // with a software mismatch and invalid parameters gets the invalid-parameters error,
            // while a non-developer in the same state gets the software mismatch error.
            if (containsInvalidParameters)
            {
                Tracer.TraceBusinessTask("Parameters consistency checked - NOK");
                return new InlineMessage
                {
                    Header = UiTexts.hdrInvalidParameterValue,
                    Message = UiTexts.msgInvalidParameters,
                    InlineMessageType = InlineMessageType.Error
                };
            }
            Tracer.TraceBusinessTask("Parameters consistency checked - OK");

            // Null means no message: the product is connected and every check passed.
            return null;
        }

        #endregion Private methods: Create viewmodels only
    }
}

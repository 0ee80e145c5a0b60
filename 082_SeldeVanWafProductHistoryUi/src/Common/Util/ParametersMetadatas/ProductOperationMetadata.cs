/*
 * Sets the number of decimals defined on operation steps that hold scalar values.
 * Parameter-programming, calibration, measured-value and user-input steps qualify when any of
 * their value records is a ScalarRecord. Their names are sent as parameter codes in a single
 * metadata request. Each returned parameter's Scalar numberOfDecimals is then written onto every
 * step whose Name equals the parameter code. The collection is changed in place, and nothing is
 * requested when no step qualifies.
 */
using System.Collections.Generic;
using System.Linq;
using SeldeVan.Waf.Common.ValueRecord;
using SeldeVan.Waf.ProductHistory.Ui.Domain;
using SeldeVan.Waf.ProductHistory.Ui.Domain.OperationSteps;
using SeldeVan.Waf.ProductHistory.Ui.Proxies;
using SeldeVan.Waf.ProductService.Services.SystemTasks;

namespace SeldeVan.Waf.ProductHistory.Ui.Common.Util.ParametersMetadatas
{
	internal class ProductOperationMetadata : ParametersMetadata, IProductOperationMetadata
	{
		public ProductOperationMetadata(IProductServiceProxy productServiceProxy) : base(productServiceProxy)
		{
		}

		public void GetParametersMetadata(ICollection<OperationStepInformation> operationSteps)
		{
			// Step names double as parameter codes. Distinct keeps repeated steps from asking for
			// the same code twice.
			var parameterCodeList = operationSteps.Where(this.IsStepValueScalarRecord).Select(step => step.Name).Distinct().ToList();

			if (parameterCodeList.Count == 0)
			{
				return;
			}

			var response = this.ExecuteGetParametersMetadataTask(parameterCodeList);

			this.FillParametersMetadata(operationSteps, response);
		}

		/// <summary>
		/// Checks each step type in turn and accepts a step when any one of its before/after,
		/// measured, min/max or entered records is scalar. Any other step type returns false.
		/// </summary>
		private bool IsStepValueScalarRecord(OperationStepInformation step)
		{
			var parameterStepInformation = step as ParameterProgrammingOperationStepInformation;
			if (parameterStepInformation != null)
			{
				return parameterStepInformation.ValueRecordAfter is ScalarRecord || parameterStepInformation.ValueRecordBefore is ScalarRecord;
			}

			var calibrationStepInformation = step as CalibrationOperationStepInformation;
			if (calibrationStepInformation != null)
			{
				return calibrationStepInformation.MeasuredValueRecord is ScalarRecord || calibrationStepInformation.MinValueRecord is ScalarRecord || calibrationStepInformation.MaxValueRecord is ScalarRecord;
			}

			var measurementStepInformation = step as MeasuredValueOperationStepInformation;
			if (measurementStepInformation != null)
			{
				return measurementStepInformation.MeasuredValueRecord is ScalarRecord || measurementStepInformation.ExpectedValueMinRecord is ScalarRecord || measurementStepInformation.ExpectedValueMaxRecord is ScalarRecord;
			}

			var userInputStepInformation = step as UserInputOperationStepInformation;
			return userInputStepInformation != null && userInputStepInformation.ValueRecord is ScalarRecord;
		}

		private void FillParametersMetadata(ICollection<OperationStepInformation> operationSteps, GetParametersMetadataResponse response)
		{
			foreach (var parameter in response.Parameters)
			{
				var scalarNode = this.GetScalarNodeFromMetadata(parameter.MetadataAsXml);
				// Parameters without a Scalar node are skipped, so their steps keep whatever
				// decimal count they already had.
				if (scalarNode != null && scalarNode.Attributes != null)
				{
					var numberOfDecimals = this.ParseInt(scalarNode.Attributes["numberOfDecimals"].Value);
					// Every step with the same name receives the same count, including steps whose
					// own records are not scalar.
					foreach (var step in operationSteps.Where(s => s.Name == parameter.Code))
					{
						this.FillParametersMetadata(numberOfDecimals, step);
					}
				}
			}
		}

		/// <summary>
		/// Each type check is separate and none returns early. A step receives the count through
		/// every one of the four types it can be cast to, and a step of any other type is left
		/// unchanged.
		/// </summary>
		private void FillParametersMetadata(int numberOfDecimals, OperationStepInformation step)
		{
			var parameterStepInformation = step as ParameterProgrammingOperationStepInformation;
			if (parameterStepInformation != null)
			{
				parameterStepInformation.DefinedNumberOfDecimals = numberOfDecimals;
			}

			var calibrationStepInformation = step as CalibrationOperationStepInformation;
			if (calibrationStepInformation != null)
			{
				calibrationStepInformation.DefinedNumberOfDecimals = numberOfDecimals;
			}

			var measurementStepInformation = step as MeasuredValueOperationStepInformation;
			if (measurementStepInformation != null)
			{
				measurementStepInformation.DefinedNumberOfDecimals = numberOfDecimals;
			}

			var userInputStepInformation = step as UserInputOperationStepInformation;
			if (userInputStepInformation != null)
			{
				userInputStepInformation.DefinedNumberOfDecimals = numberOfDecimals;
			}
		}
	}
}

/*
 * Converts the value records held by workshop operation steps into the user's current measurement
 * system and replaces those records on the steps. Each step is numbered by its position, and its
 * concrete step kind decides which named record properties are queued through the inherited
 * AddToTasks, with the position and property name attached to each task. All tasks go to the
 * service in one ExecuteConvertUnitTask call. For each response that IsConverted accepts,
 * GetIndexListForUnit returns the position and property name pairs for that unit. The same type
 * dispatch then picks the step kind, and a switch on the property name picks which record to
 * rebuild with CreateScalarRecord. The property name strings used when building tasks must match
 * the switch cases exactly, or the converted value is silently dropped.
 */
namespace SeldeVan.Waf.ProductHistory.Ui.Common.Util.UnitConverters
{
    using System.Collections.Generic;
    using System.Linq;
    using SeldeVan.Baf.Utility.Tracing;
    using SeldeVan.Waf.Common.ValueRecord;
    using SeldeVan.Waf.ProductHistory.Ui.Domain;
    using SeldeVan.Waf.ProductHistory.Ui.Domain.OperationSteps;
    using SeldeVan.Waf.ProductHistory.Ui.Proxies;
    using SeldeVan.Waf.ProductHistory.Ui.Repositories;
    using SeldeVan.Waf.ProductService.Services;
    using SeldeVan.Waf.ProductService.Services.SystemTasks;

    internal class ProductOperationUnitConverter : UnitConverter, IProductOperationUnitConverter
    {
        /// <summary>
        /// Initializes a new instance of the ProductOperationUnitConverter class.
        /// </summary>
        /// <param name="productServiceProxy">The product service proxy.</param>
        /// <param name="userDataRepository">The user data repository.</param>
        public ProductOperationUnitConverter(IProductServiceProxy productServiceProxy, IUserDataRepository userDataRepository)
            : base(productServiceProxy, userDataRepository)
        {
        }

        /// <summary>
        /// Converts the units.
        /// </summary>
        /// <param name="steps">The steps.</param>
        public void ConvertUnits(ICollection<OperationStepInformation> steps)
        {
            Tracer.TraceVerboseEntered();

            // The target system comes from the inherited GetCurrentMeasurementSystemType, so every
            // step in one call is converted to the same system.
            MeasurementSystemType measurementSystemType = GetCurrentMeasurementSystemType(null);

            var tasks = this.CreateConvertUnitTasks(steps, measurementSystemType);
            // An empty task list means no step held a convertible record, so the service call and
            // the write-back are both skipped.
            if (tasks.Count == 0)
            {
                return;
            }

            var responseList = this.ExecuteConvertUnitTask(tasks);

            // ToList makes the collection indexable so steps can be found again by the positions
            // counted while the tasks were built; both passes enumerate the same collection, which
            // must not change in between.
            this.SetValuesAndUnitsFromResponseList(responseList, steps.ToList());

            Tracer.TraceVerboseLeaving();
        }

        /// <summary>
        /// Creates list of convert unit tasks.
        /// </summary>
        /// <param name="steps">List of operation steps to convert.</param>
        /// <param name="targetMeasurementSystemType">The target measurement system type.</param>
        /// <returns>The list of convert unit tasks.</returns>
        private IList<ConvertUnitTask> CreateConvertUnitTasks(IEnumerable<OperationStepInformation> steps, MeasurementSystemType targetMeasurementSystemType)
        {
            Tracer.TraceVerboseEntered();

            var taskList = new List<ConvertUnitTask>();
            int index = 0;
            foreach (var step in steps)
            {
                // The overload takes the step's position, so every task for the step at position 2
                // carries index 2 no matter how many records that step adds.
                this.CreateConvertUnitTasks(step, index, taskList, targetMeasurementSystemType);
                index++;
            }

            Tracer.TraceVerboseLeaving();

            return taskList;
        }

        /// <summary>
        /// Creates the convert unit tasks related to the step parameter.
        /// </summary>
        /// <param name="step">The step.</param>
        /// <param name="index">The index.</param>
        /// <param name="taskList">The task list.</param>
        /// <param name="targetMeasurementSystemType">The target measurement system type.</param>
        private void CreateConvertUnitTasks(OperationStepInformation step, int index, IList<ConvertUnitTask> taskList, MeasurementSystemType targetMeasurementSystemType)
        {
            // The first matching step kind wins and the method returns at once; a step of any
            // other kind adds no tasks and is left unchanged.
            var parameterProgrammingStep = step as ParameterProgrammingOperationStepInformation;
            if (parameterProgrammingStep != null)
            {
                this.AddToTasksForParameterProgramming(parameterProgrammingStep, index, taskList, targetMeasurementSystemType);
                return;
            }

            var calibrationStep = step as CalibrationOperationStepInformation;
            if (calibrationStep != null)
            {
                this.AddToTasksForCalibration(calibrationStep, index, taskList, targetMeasurementSystemType);
                return;
            }

            var measuredValueStep = step as MeasuredValueOperationStepInformation;
            if (measuredValueStep != null)
            {
                this.AddToTasksForMeasuredValue(measuredValueStep, index, taskList, targetMeasurementSystemType);
                return;
            }

            var userInputStep = step as UserInputOperationStepInformation;
            if (userInputStep != null)
            {
                this.AddToTasksForUserInput(userInputStep, index, taskList, targetMeasurementSystemType);
                return;
            }
        }

        /// <summary>
        /// Adds convert unit tasks for parameter programming operation step.
        /// </summary>
        /// <param name="step">The parameter programming operation step.</param>
        /// <param name="index">The index.</param>
        /// <param name="taskList">The task list.</param>
        /// <param name="targetMeasurementSystemType">The target measurement system type.</param>
        private void AddToTasksForParameterProgramming(
            ParameterProgrammingOperationStepInformation step,
            int index,
            IList<ConvertUnitTask> taskList,
            MeasurementSystemType targetMeasurementSystemType)
        {
            // The before and after records are queued separately under their own property names,
            // so each can be written back to the right property even when both use the same unit.
            this.AddToTasks(index, "ValueRecordBefore", step.ValueRecordBefore, taskList, targetMeasurementSystemType);
            this.AddToTasks(index, "ValueRecordAfter", step.ValueRecordAfter, taskList, targetMeasurementSystemType);
        }

        /// <summary>
        /// Adds convert unit tasks for calibration operation step.
        /// </summary>
        /// <param name="step">The calibration operation step.</param>
        /// <param name="index">The index.</param>
        /// <param name="taskList">The task list.</param>
        /// <param name="targetMeasurementSystemType">The target measurement system type.</param>
        private void AddToTasksForCalibration(
            CalibrationOperationStepInformation step,
            int index,
            IList<ConvertUnitTask> taskList,
            MeasurementSystemType targetMeasurementSystemType)
        {
            // A calibration step contributes up to three tasks with the same index; for a step at
            // position 2, write-back later sees entries like (2, "MinValueRecord") and routes them
            // to SetCalibrationValueAndUnit.
            this.AddToTasks(index, "MeasuredValueRecord", step.MeasuredValueRecord, taskList, targetMeasurementSystemType);
            this.AddToTasks(index, "MinValueRecord", step.MinValueRecord, taskList, targetMeasurementSystemType);
            this.AddToTasks(index, "MaxValueRecord", step.MaxValueRecord, taskList, targetMeasurementSystemType);
        }

        /// <summary>
        /// Adds convert unit tasks for measured value operation step.
        /// </summary>
        /// <param name="step">The measured value operation step.</param>
        /// <param name="index">The index.</param>
        /// <param name="taskList">The task list.</param>
        /// <param name="targetMeasurementSystemType">The target measurement system type.</param>
        private void AddToTasksForMeasuredValue(
            MeasuredValueOperationStepInformation step,
            int index,
            IList<ConvertUnitTask> taskList,
            MeasurementSystemType targetMeasurementSystemType)
        {
            // These names must match the cases in SetMeasuredValueValueAndUnit exactly;
            // "ExpectedValueMinRecord" here is looked up there as the same string.
            this.AddToTasks(index, "MeasuredValueRecord", step.MeasuredValueRecord, taskList, targetMeasurementSystemType);
            this.AddToTasks(index, "ExpectedValueMinRecord", step.ExpectedValueMinRecord, taskList, targetMeasurementSystemType);
            this.AddToTasks(index, "ExpectedValueMaxRecord", step.ExpectedValueMaxRecord, taskList, targetMeasurementSystemType);
        }

        /// <summary>
        /// Adds convert unit task for user input operation step.
        /// </summary>
        /// <param name="step">The user input operation step.</param>
        /// <param name="index">The index.</param>
        /// <param name="taskList">The task list.</param>
        /// <param name="targetMeasurementSystemType">The target measurement system type.</param>
        private void AddToTasksForUserInput(
            UserInputOperationStepInformation step,
            int index,
            IList<ConvertUnitTask> taskList,
            MeasurementSystemType targetMeasurementSystemType)
        {
            // A user input step has only one record, so it adds at most a single task under the
            // name "ValueRecord".
            this.AddToTasks(index, "ValueRecord", step.ValueRecord, taskList, targetMeasurementSystemType);
        }

        /// <summary>
        /// Sets the values and units from response list.
        /// </summary>
        /// <param name="responseList">List of convert unit responses.</param>
        /// <param name="steps">The steps.</param>
        private void SetValuesAndUnitsFromResponseList(IEnumerable<ConvertUnitResponse> responseList, IList<OperationStepInformation> steps)
        {
            Tracer.TraceVerboseEntered();

            foreach (var response in responseList)
            {
                string oldUnit = response.Id;
                // The response Id serves as the target-system and source-unit key; responses that IsConverted
                // rejects leave their steps' records untouched.
                if (this.IsConverted(response, oldUnit))
                {
                    this.SetValuesAndUnitsFromResponse(oldUnit, steps, response);
                }
            }

            Tracer.TraceVerboseLeaving();
        }

        /// <summary>
        /// Sets the values and units from response.
        /// </summary>
        /// <param name="oldUnit">The old unit.</param>
        /// <param name="steps">The steps.</param>
        /// <param name="response">Convert unit response.</param>
        private void SetValuesAndUnitsFromResponse(string oldUnit, IList<OperationStepInformation> steps, ConvertUnitResponse response)
        {
            Tracer.TraceVerboseEntered();

            int i = 0;
            // The i-th index entry for this unit receives response.Values[i], so the entry order
            // must match the order of the converted values.
            foreach (var indexPropertyName in this.GetIndexListForUnit(oldUnit))
            {
                var step = steps[indexPropertyName.Index];

                // The value is cast to decimal before the record is rebuilt; the property name
                // carried in the index entry decides which of the step's records is replaced.
                this.SetValuesAndUnits(response.NewUnit, (decimal)response.Values[i], step, indexPropertyName.PropertyName);

                i++;
            }

            Tracer.TraceVerboseLeaving();
        }

        /// <summary>
        /// Sets the values and units.
        /// </summary>
        /// <param name="unit">The new unit.</param>
        /// <param name="value">The new value.</param>
        /// <param name="step">The step.</param>
        /// <param name="propertyName">Name of the property.</param>
        private void SetValuesAndUnits(string unit, decimal value, OperationStepInformation step, string propertyName)
        {
            // This repeats the type dispatch used when building tasks, so the same step kinds are
            // recognised in both directions and any other kind is ignored.
            var parameterProgrammingStep = step as ParameterProgrammingOperationStepInformation;
            if (parameterProgrammingStep != null)
            {
                this.SetParameterProgrammingValueAndUnit(unit, value, parameterProgrammingStep, propertyName);
                return;
            }

            var calibrationStep = step as CalibrationOperationStepInformation;
            if (calibrationStep != null)
            {
                this.SetCalibrationValueAndUnit(unit, value, calibrationStep, propertyName);
                return;
            }

            var measuredValueStep = step as MeasuredValueOperationStepInformation;
            if (measuredValueStep != null)
            {
                this.SetMeasuredValueValueAndUnit(unit, value, measuredValueStep, propertyName);
                return;
            }

            var userInputStep = step as UserInputOperationStepInformation;
            if (userInputStep != null)
            {
                this.SetUserInputValueAndUnit(unit, value, userInputStep, propertyName);
            }
        }

        /// <summary>
        /// Sets the parameter programming value and unit.
        /// </summary>
        /// <param name="unit">The new unit.</param>
        /// <param name="value">The new value.</param>
        /// <param name="step">The parameter programming step.</param>
        /// <param name="propertyName">Name of the property.</param>
        private void SetParameterProgrammingValueAndUnit(string unit, decimal value, ParameterProgrammingOperationStepInformation step, string propertyName)
        {
            // A property name that matches no case falls through without change, so a misspelled
            // name in AddToTasksForParameterProgramming would quietly drop the converted value.
            switch (propertyName)
            {
                case "ValueRecordBefore":
                    // The cast requires the current record to be a ScalarRecord;
                    // CreateScalarRecord builds the replacement from the new unit, the new value
                    // and that existing record, and the result replaces the property.
                    step.ValueRecordBefore = this.CreateScalarRecord(unit, value, (ScalarRecord)step.ValueRecordBefore);
                    break;

                case "ValueRecordAfter":
                    step.ValueRecordAfter = this.CreateScalarRecord(unit, value, (ScalarRecord)step.ValueRecordAfter);
                    break;
            }
        }

        /// <summary>
        /// Sets the calibration value and unit.
        /// </summary>
        /// <param name="unit">The new unit.</param>
        /// <param name="value">The new value.</param>
        /// <param name="step">The calibration step.</param>
        /// <param name="propertyName">Name of the property.</param>
        private void SetCalibrationValueAndUnit(string unit, decimal value, CalibrationOperationStepInformation step, string propertyName)
        {
            // Each case rebuilds only the named record, so converting MinValueRecord leaves
            // MeasuredValueRecord and MaxValueRecord as they were unless their own entries arrive.
            switch (propertyName)
            {
                case "MeasuredValueRecord":
                    step.MeasuredValueRecord = this.CreateScalarRecord(unit, value, (ScalarRecord)step.MeasuredValueRecord);
                    break;

                case "MinValueRecord":
                    step.MinValueRecord = this.CreateScalarRecord(unit, value, (ScalarRecord)step.MinValueRecord);
                    break;

                case "MaxValueRecord":
                    step.MaxValueRecord = this.CreateScalarRecord(unit, value, (ScalarRecord)step.MaxValueRecord);
                    break;
            }
        }

        /// <summary>
        /// Sets the measured value value and unit.
        /// </summary>
        /// <param name="unit">The new unit.</param>
        /// <param name="value">The new value.</param>
        /// <param name="step">The measured value step.</param>
        /// <param name="propertyName">Name of the property.</param>
        private void SetMeasuredValueValueAndUnit(string unit, decimal value, MeasuredValueOperationStepInformation step, string propertyName)
        {
            // The cases mirror the three names queued in AddToTasksForMeasuredValue.
            switch (propertyName)
            {
                case "MeasuredValueRecord":
                    step.MeasuredValueRecord = this.CreateScalarRecord(unit, value, (ScalarRecord)step.MeasuredValueRecord);
                    break;

                case "ExpectedValueMinRecord":
                    step.ExpectedValueMinRecord = this.CreateScalarRecord(unit, value, (ScalarRecord)step.ExpectedValueMinRecord);
                    break;

                case "ExpectedValueMaxRecord":
                    step.ExpectedValueMaxRecord = this.CreateScalarRecord(unit, value, (ScalarRecord)step.ExpectedValueMaxRecord);
                    break;
            }
        }

        /// <summary>
        /// Sets the user input value and unit.
        /// </summary>
        /// <param name="unit">The new unit.</param>
        /// <param name="value">The new value.</param>
        /// <param name="step">The user input step.</param>
        /// <param name="propertyName">Name of the property.</param>
        private void SetUserInputValueAndUnit(string unit, decimal value, UserInputOperationStepInformation step, string propertyName)
        {
            // Only "ValueRecord" is handled, matching the single task AddToTasksForUserInput
            // queues.
            switch (propertyName)
            {
                case "ValueRecord":
                    step.ValueRecord = this.CreateScalarRecord(unit, value, (ScalarRecord)step.ValueRecord);
                    break;
            }
        }
    }
}

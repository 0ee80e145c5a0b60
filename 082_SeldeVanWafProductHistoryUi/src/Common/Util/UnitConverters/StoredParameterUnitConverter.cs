/*
 * Converts the value record of each stored parameter into the measurement system current for that
 * parameter's architecture and replaces the record in place. Building the tasks numbers each item
 * by its list position and looks up the target system per item, so items in one call may be
 * converted to different systems. All tasks go to the service in a single ExecuteConvertUnitTask
 * call. Accepted responses are then mapped back through GetIndexListForUnit to item positions,
 * where a new ScalarRecord replaces the old one, so the list must keep its order and length
 * throughout the call.
 */
namespace SeldeVan.Waf.ProductHistory.Ui.Common.Util.UnitConverters
{
    using System.Collections.Generic;
    using SeldeVan.Baf.Utility.Tracing;
    using SeldeVan.Waf.Common.ValueRecord;
    using SeldeVan.Waf.ProductHistory.Ui.Domain;
    using SeldeVan.Waf.ProductHistory.Ui.Proxies;
    using SeldeVan.Waf.ProductHistory.Ui.Repositories;
    using SeldeVan.Waf.ProductService.Services;
    using SeldeVan.Waf.ProductService.Services.SystemTasks;

    internal class StoredParameterUnitConverter : UnitConverter, IStoredParameterUnitConverter
    {
        /// <summary>
        /// Initializes a new instance of the StoredParameterUnitConverter class.
        /// </summary>
        /// <param name="productServiceProxy">The product service proxy.</param>
        /// <param name="userDataRepository">The user data repository.</param>
        public StoredParameterUnitConverter(IProductServiceProxy productServiceProxy, IUserDataRepository userDataRepository)
            : base(productServiceProxy, userDataRepository)
        {
        }

        /// <summary>
        /// Converts the units.
        /// </summary>
        /// <param name="items">The items.</param>
        public void ConvertUnits(IList<StoredParameterItem> items)
        {
            Tracer.TraceVerboseEntered();

            var tasks = this.CreateConvertUnitTasks(items);
            // With no tasks the service is not called and every item keeps its original record.
            if (tasks.Count == 0)
            {
                return;
            }

            var responseList = this.ExecuteConvertUnitTask(tasks);

            this.SetValuesAndUnitsFromResponseList(responseList, items);

            Tracer.TraceVerboseLeaving();
        }

        /// <summary>
        /// Creates list of convert unit tasks.
        /// </summary>
        /// <param name="items">List of stored parameters to convert.</param>
        /// <returns>The list of convert unit tasks.</returns>
        private IList<ConvertUnitTask> CreateConvertUnitTasks(IEnumerable<StoredParameterItem> items)
        {
            Tracer.TraceVerboseEntered();

            var taskList = new List<ConvertUnitTask>();
            int index = 0;
            foreach (var item in items)
            {
                // The target system is looked up for every item using its ParameterArchitecture,
                // so two items in the same list can be sent to different systems.
                var measurementSystemType = this.GetCurrentMeasurementSystemType(item.ParameterArchitecture);
                // The property name is passed along with the task, but write-back ignores it,
                // because each item has only the one ValueRecord.
                this.AddToTasks(index, "ValueRecord", item.ValueRecord, taskList, measurementSystemType);
                index++;
            }

            Tracer.TraceVerboseLeaving();

            return taskList;
        }

        /// <summary>
        /// Sets the values and units from response list.
        /// </summary>
        /// <param name="responseList">List of convert unit responses.</param>
        /// <param name="items">List of stored parameters to convert.</param>
        private void SetValuesAndUnitsFromResponseList(IEnumerable<ConvertUnitResponse> responseList, IList<StoredParameterItem> items)
        {
            Tracer.TraceVerboseEntered();

            foreach (var response in responseList)
            {
                string oldUnit = response.Id;
                // The response Id serves as the target-system and source-unit key; items covered by a response that
                // IsConverted rejects keep their existing record.
                if (this.IsConverted(response, oldUnit))
                {
                    this.SetValuesAndUnitsFromResponse(oldUnit, items, response);
                }
            }

            Tracer.TraceVerboseLeaving();
        }

        /// <summary>
        /// Sets the values and units from response.
        /// </summary>
        /// <param name="oldUnit">The old unit.</param>
        /// <param name="items">List of stored parameters to convert.</param>
        /// <param name="response">Convert unit response.</param>
        private void SetValuesAndUnitsFromResponse(string oldUnit, IList<StoredParameterItem> items, ConvertUnitResponse response)
        {
            Tracer.TraceVerboseEntered();

            int i = 0;
            // Entries and converted values are paired by position: the i-th entry for this unit
            // receives response.Values[i], so if the entries for this unit come back as positions
            // 1 then 4, items[1] gets Values[0] and items[4] gets Values[1].
            foreach (var indexPropertyName in this.GetIndexListForUnit(oldUnit))
            {
                var item = items[indexPropertyName.Index];
                // The cast requires the existing record to be a ScalarRecord; the record built
                // from the new unit, the decimal value and that record replaces ValueRecord.
                item.ValueRecord = this.CreateScalarRecord(response.NewUnit, (decimal)response.Values[i], (ScalarRecord)item.ValueRecord);
                i++;
            }

            Tracer.TraceVerboseLeaving();
        }
    }
}

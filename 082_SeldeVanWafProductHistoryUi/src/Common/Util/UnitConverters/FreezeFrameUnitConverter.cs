/*
 * Rewrites the value and unit strings of freeze frame readings in place so they are expressed in a
 * measurement system the caller chooses. ConvertUnits numbers each item by its position in the
 * list and hands one request per item to the inherited AddToTasks. It sends all collected tasks in
 * a single ExecuteConvertUnitTask call and then walks the responses, using each response's Id as
 * the target-system and source-unit key. The inherited GetIndexListForUnit maps that key back to item positions, so
 * the list must keep the same order and length between building the tasks and writing the results
 * back.
 */
namespace SeldeVan.Waf.ProductHistory.Ui.Common.Util.UnitConverters
{
    using System.Collections.Generic;
    using SeldeVan.Baf.Utility.Tracing;
    using SeldeVan.Waf.ProductHistory.Ui.Domain;
    using SeldeVan.Waf.ProductHistory.Ui.Proxies;
    using SeldeVan.Waf.ProductHistory.Ui.Repositories;
    using SeldeVan.Waf.ProductService.Services;
    using SeldeVan.Waf.ProductService.Services.SystemTasks;

    internal class FreezeFrameUnitConverter : UnitConverter, IFreezeFrameUnitConverter
    {
        /// <summary>
        /// Initializes a new instance of the FreezeFrameUnitConverter class.
        /// </summary>
        /// <param name="productServiceProxy">The product service proxy.</param>
        /// <param name="userDataRepository">The user data repository.</param>
        public FreezeFrameUnitConverter(IProductServiceProxy productServiceProxy, IUserDataRepository userDataRepository)
            : base(productServiceProxy, userDataRepository)
        {
        }

        /// <summary>
        /// Converts units of freeze frame values.
        /// </summary>
        /// <param name="items">List of freeze frame items.</param>
        /// <param name="targetMeasurementSystemType">The target measurement system type.</param>
        public void ConvertUnits(IList<FreezeFrameValue> items, MeasurementSystemType targetMeasurementSystemType)
        {
            Tracer.TraceVerboseEntered();

            // With no tasks there is nothing to send, so the service is never called and every
            // item keeps its recorded value and unit.
            var tasks = CreateConvertUnitTasks(items, targetMeasurementSystemType);
            if (tasks.Count == 0)
            {
                return;
            }

            var responseList = ExecuteConvertUnitTask(tasks);

            SetValuesAndUnitsFromResponseList(responseList, items);

            Tracer.TraceVerboseLeaving();
        }

        /// <summary>
        /// Creates list of convert unit tasks.
        /// </summary>
        /// <param name="items">List of freeze frame items.</param>
        /// <param name="targetMeasurementSystemType">The target measurement system type.</param>
        /// <returns>The list of convert unit tasks.</returns>
        private IList<ConvertUnitTask> CreateConvertUnitTasks(IList<FreezeFrameValue> items, MeasurementSystemType targetMeasurementSystemType)
        {
            Tracer.TraceVerboseEntered();

            var taskList = new List<ConvertUnitTask>();
            int index = 0;
            foreach (var item in items)
            {
                // The index is the item's position in the list and is used later to find the item
                // again; the property name is null because write-back ignores it, since each item
                // holds a single value and unit pair.
                AddToTasks(index, null, item.Value, item.Unit, taskList, targetMeasurementSystemType);
                index++;
            }

            Tracer.TraceVerboseLeaving();

            return taskList;
        }

        /// <summary>
        /// Sets the values and units from response list.
        /// </summary>
        /// <param name="responseList">List of convert unit responses.</param>
        /// <param name="items">List of freeze frame items.</param>
        private void SetValuesAndUnitsFromResponseList(IEnumerable<ConvertUnitResponse> responseList, IList<FreezeFrameValue> items)
        {
            Tracer.TraceVerboseEntered();

            foreach (var response in responseList)
            {
                string oldUnit = response.Id;
                // Responses that IsConverted rejects are skipped, so the items they cover keep
                // their original value and unit.
                if (IsConverted(response, oldUnit))
                {
                    SetValuesAndUnitsFromResponse(oldUnit, items, response);
                }
            }

            Tracer.TraceVerboseLeaving();
        }

        /// <summary>
        /// Sets the values and units from response.
        /// </summary>
        /// <param name="oldUnit">The old unit.</param>
        /// <param name="items">List of freeze frame items.</param>
        /// <param name="response">Convert unit response.</param>
        private void SetValuesAndUnitsFromResponse(string oldUnit, IList<FreezeFrameValue> items, ConvertUnitResponse response)
        {
            Tracer.TraceVerboseEntered();

            int i = 0;
            // Index entries and response.Values are paired by position: if the entries for this
            // unit come back as positions 0 then 3, items[0] gets Values[0] and items[3] gets
            // Values[1].
            foreach (var indexPropertyName in GetIndexListForUnit(oldUnit))
            {
                var item = items[indexPropertyName.Index];
                // Formatted with the current culture, as the recorded values are, because
                // FreezeFrameValue.DisplayValue parses the value with that culture.
                item.Value = response.Values[i].ToString(global::System.Globalization.CultureInfo.CurrentCulture);
                item.Unit = response.NewUnit;
                i++;
            }

            Tracer.TraceVerboseLeaving();
        }
    }
}

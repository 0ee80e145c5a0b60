/*
 * Base class for converting scalar values into the user's unit system through the product service.
 * A subclass picks the target system with GetCurrentMeasurementSystemType. It then calls
 * AddToTasks for each value, tagged with a row index and property name, and this groups values
 * into one ConvertUnitTask per target system and source unit. After ExecuteConvertUnitTask, the
 * subclass uses GetIndexListForUnit with a response's task id to learn which row and property each
 * returned value belongs to. IsConverted and CreateScalarRecord then build the replacement
 * records.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SeldeVan.Waf.Common.ValueRecord;
using SeldeVan.Waf.ProductHistory.Ui.Domain;
using SeldeVan.Waf.ProductHistory.Ui.Proxies;
using SeldeVan.Waf.ProductHistory.Ui.Repositories;
using SeldeVan.Waf.ProductService.Services;
using SeldeVan.Waf.ProductService.Services.SystemTasks;
using SeldeVan.Waf.Utility.Common;

namespace SeldeVan.Waf.ProductHistory.Ui.Common.Util.UnitConverters
{
	internal class UnitConverter
	{
		/// <summary>
		/// Keyed by task id, in the form "target system:unit". Entry i of a list names the row and
		/// property of value i in that task's Values, because both are appended together.
		/// </summary>
		private readonly Dictionary<string, List<IndexPropertyName>> indexLists = new Dictionary<string, List<IndexPropertyName>>();

		private readonly IProductServiceProxy productServiceProxy;
		private readonly IUserDataRepository userDataRepository;

		public UnitConverter(IProductServiceProxy productServiceProxy, IUserDataRepository userDataRepository)
		{
			this.productServiceProxy = productServiceProxy;
			this.userDataRepository = userDataRepository;
		}

		protected MeasurementSystemType GetCurrentMeasurementSystemType(ArchitectureTypeEnum? architecture)
		{
			var currentUnitSystem = this.userDataRepository.GetUserUnitSystem(this.userDataRepository.GetCurrentUserId());

			// Only the exact string "US" selects imperial. Any other setting, null included, falls
			// through to metric. A null architecture or any architecture other than Tea2 or
			// Tea2Plus maps to the Tea3 variant.
			if (currentUnitSystem == "US")
			{
				if (architecture == ArchitectureTypeEnum.Tea2Plus)
				{
					return MeasurementSystemType.Us_Tea2PlusWithImperial;
				}

				if (architecture == ArchitectureTypeEnum.Tea2)
				{
					return MeasurementSystemType.Us_Tea2WithImperial;
				}

				return MeasurementSystemType.Us_Tea3WithImperial;
			}

			if (architecture == ArchitectureTypeEnum.Tea2Plus)
			{
				return MeasurementSystemType.Metric_Tea2PlusWithMetric;
			}

			if (architecture == ArchitectureTypeEnum.Tea2)
			{
				return MeasurementSystemType.Metric_Tea2WithMetric;
			}

			return MeasurementSystemType.Metric_Tea3WithMetric;
		}

		protected IList<ConvertUnitResponse> ExecuteConvertUnitTask(IList<ConvertUnitTask> taskList)
		{
			return this.productServiceProxy.ExecuteSystemRequest<ConvertUnitTask, ConvertUnitResponse>(taskList);
		}

		protected void AddToTasks(int index, string propertyName, ValueRecord valueRecord, IList<ConvertUnitTask> taskList, MeasurementSystemType targetMeasurementSystemType)
		{
			var scalarRecord = this.GetScalarRecordToConvert(valueRecord, targetMeasurementSystemType);

			if (scalarRecord == null)
			{
				return;
			}

			var unit = scalarRecord.Unit;
			// The decimal value is cast to double because task values are doubles.
			var value = (double)scalarRecord.Value;

			this.AddValueAndUnit(index, propertyName, unit, value, taskList, targetMeasurementSystemType);
		}

		protected void AddToTasks(int index, string propertyName, string stringValue, string unit, IList<ConvertUnitTask> taskList, MeasurementSystemType targetMeasurementSystemType)
		{
			var value = this.GetValueToConvert(stringValue, unit, targetMeasurementSystemType);

			if (!value.HasValue)
			{
				return;
			}

			this.AddValueAndUnit(index, propertyName, unit, value.Value, taskList, targetMeasurementSystemType);
		}

		private void AddValueAndUnit(int index, string propertyName, string unit, double value, ICollection<ConvertUnitTask> taskList, MeasurementSystemType targetMeasurementSystemType)
		{
			var id = targetMeasurementSystemType + ":" + unit;
			// A new index list and task are created when the id is new, or when the given taskList
			// has no task with that id yet. Passing a fresh taskList therefore resets the index
			// list for that id, which keeps the indexes lined up with the new task's values.
			// Example: two "km" values for Us_Tea3WithImperial share one task
			// "Us_Tea3WithImperial:km" with two values.
			if (!this.indexLists.ContainsKey(id) || !taskList.Any(t => t.Id == id))
			{
				this.indexLists[id] = new List<IndexPropertyName>();
				this.AddTask(taskList, unit, targetMeasurementSystemType);
			}

			this.indexLists[id].Add(new IndexPropertyName(index, propertyName));
			this.AddValueToTask(taskList, id, value);
		}

		/// <summary>
		/// The argument must be a task id ("system:unit") as built in AddValueAndUnit, not a bare
		/// unit. An unknown id throws KeyNotFoundException.
		/// </summary>
		protected List<IndexPropertyName> GetIndexListForUnit(string unit)
		{
			return this.indexLists[unit];
		}

		private void AddTask(ICollection<ConvertUnitTask> taskList, string unit, MeasurementSystemType targetMeasurementSystemType)
		{
			taskList.Add(this.CreateConvertUnitTaskWithoutValues(unit, targetMeasurementSystemType));
		}

		private void AddValueToTask(IEnumerable<ConvertUnitTask> taskList, string unit, double value)
		{
			// Values is an array, so each added value copies it into a list, appends, and stores a
			// new array.
			var task = taskList.Single(t => t.Id == unit);
			var values = task.Values.ToList();
			values.Add(value);
			task.Values = values.ToArray();
		}

		private ScalarRecord GetScalarRecordToConvert(ValueRecord valueRecord, MeasurementSystemType targetMeasurementSystemType)
		{
			var scalarRecord = valueRecord as ScalarRecord;

			if (scalarRecord == null || !this.IsConversionRequired(targetMeasurementSystemType, scalarRecord.Unit))
			{
				return null;
			}

			return scalarRecord;
		}

		private double? GetValueToConvert(string stringValue, string unit, MeasurementSystemType targetMeasurementSystemType)
		{
			double value;

			if (!this.IsConversionRequired(targetMeasurementSystemType, unit) || !double.TryParse(stringValue, out value))
			{
				return null;
			}

			return value;
		}

		private bool IsConversionRequired(MeasurementSystemType target, string unit)
		{
			if (string.IsNullOrEmpty(unit))
			{
				return false;
			}

			var isImperial = target == MeasurementSystemType.Us_Tea2PlusWithImperial ||
						   target == MeasurementSystemType.Us_Tea2WithImperial ||
						   target == MeasurementSystemType.Us_Tea3WithImperial;

			return UnitConversion.IsConversionRequired(isImperial, unit);
		}

		private ConvertUnitTask CreateConvertUnitTaskWithoutValues(string unit, MeasurementSystemType targetMeasurementSystemType)
		{
			// The task id repeats the key format used for indexLists, so the responses can be
			// matched back to their index lists.
			return new ConvertUnitTask
			{
				Id = targetMeasurementSystemType + ":" + unit,
				CurrentUnit = unit,
				NumberOfDecimals = 0,
				TargetMeasurementSystem = targetMeasurementSystemType,
				Values = new double[0]
			};
		}

		protected bool IsConverted(ConvertUnitResponse response, string oldUnit)
		{
			// oldUnit is the task's Id: the target system, ':' and the unit converted from.
			return response.Values != null && response.Values.Length != 0 && !string.IsNullOrEmpty(response.NewUnit) && response.NewUnit != oldUnit.Substring(oldUnit.IndexOf(':') + 1);
		}

		protected ScalarRecord CreateScalarRecord(string newUnit, decimal newValue, ScalarRecord oldScalarRecord)
		{
			// Only the unit and value change. Both global data references are kept from the old
			// record.
			return new ScalarRecord(newUnit, oldScalarRecord.UnitGlobalDataRef, newValue, oldScalarRecord.PhysicalDimensionDataRef);
		}

		/// <summary>
		/// Names the row index and property that one converted value must be written back to.
		/// </summary>
		protected class IndexPropertyName
		{
			public IndexPropertyName(int index, string propertyName)
			{
				this.Index = index;
				this.PropertyName = propertyName;
			}

			public int Index { get; set; }

			public string PropertyName { get; set; }
		}
	}
}

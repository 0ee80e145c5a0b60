/*
 * Builds the value adapter for one APCI value record, picking the adapter from the record's kind
 * flags. Blobs, date-times and unmatched kinds become UnknownValue. Structs and arrays get
 * adapters that receive this factory itself, so they can create their members through it.
 * Booleans, strings, passwords and enums get adapters, with validators built from the factory's
 * parameter context where they take one. Scalars get a numeric adapter in the record's own unit,
 * which is wrapped in a converted adapter when it is visible and its unit needs conversion to the
 * target measurement system.
 */
namespace SeldeVan.Waf.ParameterProgramming.Ui.Domains.Parameter.ApciPlusParameter.Factories
{
    using System;
    using System.Linq;
    using Adapters;
    using Adapters.Values;
    using UnitConversion;
    using Torronix.ApciPlus.Architecture.Entities;
    using Torronix.ApciPlus.Architecture.ValueRecord;

    /// <summary> A value factory. </summary>
    /// <seealso cref="T:SeldeVan.Waf.ParameterProgramming.Ui.Domains.Parameter.ApciPlusParameter.Factories.IValueFactory" />
    internal class ValueFactory : IValueFactory
    {
        #region Constants and Fields

        /// <summary> The value converter factory. </summary>
        private readonly IValueConverterFactory valueConverterFactory;

        /// <summary> The target system. </summary>
        private readonly MeasurementSystem targetSystem;

        /// <summary> The architecture. </summary>
        private readonly NodeElectricalArchitecture architecture;

        #endregion
        #region Fields

        /// <summary> Context for the parameter. </summary>
        private readonly ParameterContext context;

        /// <summary> The source system. </summary>
        private readonly MeasurementSystem sourceSystem;

        #endregion
        #region Constructors and Destructors

        /// <summary> Initializes a new instance of the <see cref="ValueFactory"/> class. </summary>
        /// <param name="valueConverterFactory"> The value converter factory. </param>
        /// <param name="targetSystem">          The target system. </param>
        /// <param name="architecture">          The architecture. </param>
        public ValueFactory(IValueConverterFactory valueConverterFactory, MeasurementSystem targetSystem, NodeElectricalArchitecture architecture)
        {
            this.valueConverterFactory = valueConverterFactory;
            this.architecture = architecture;
            this.targetSystem = targetSystem;
            // The source system is the opposite of the target: a Metric target gives a US source,
            // and any other target gives a Metric source.
            this.sourceSystem = this.targetSystem == MeasurementSystem.Metric ? MeasurementSystem.US : MeasurementSystem.Metric;
        }

        /// <summary> Initializes a new instance of the <see cref="ValueFactory"/> class with a parameter context. </summary>
        /// <param name="valueConverterFactory"> The value converter factory. </param>
        /// <param name="targetSystem">          The target system. </param>
        /// <param name="architecture">          The architecture. </param>
        /// <param name="context">               The context. </param>
        public ValueFactory(IValueConverterFactory valueConverterFactory, MeasurementSystem targetSystem, NodeElectricalArchitecture architecture, ParameterContext context)
            : this(valueConverterFactory, targetSystem, architecture)
        {
            // Only this constructor sets the context, so a factory made with the three-argument
            // constructor hands a null context to its validators.
            this.context = context;
        }

        #endregion
        #region Public Methods and Operators

        /// <summary> With context. </summary>
        /// <param name="newContext"> Context for the new. </param>
        /// <returns> An IValueFactory. </returns>
        public IValueFactory WithContext(ParameterContext newContext)
        {
            // The constructor derives the source system again, so the new factory differs from
            // this one only in its context.
            return new ValueFactory(this.valueConverterFactory, this.targetSystem, this.architecture, newContext);
        }

        public IValue Create(IValueRecord value, bool isWritable, bool isVisible, bool isPassword = false)
        {
            if (value == null)
            {
                throw new ArgumentNullException("value");
            }

            // The checks run in this order, so a record with more than one kind flag set takes the
            // first branch that matches, starting with blob.
            if (value.IsBlob)
            {
                return new UnknownValue();
            }

            if (value.IsStruct)
            {
                // Passing this lets the nested adapter use the same context, measurement systems
                // and architecture for its members.
                return new StructValueAdapter(value as IStructRecord, this, isWritable, isVisible);
            }

            if (value.IsArray)
            {
                return new ArrayValueAdapter(value as IArrayRecord, this, isWritable, isVisible);
            }

            if (value.IsPrimitive)
            {
                IPrimitiveRecord primitiveRecord = value as IPrimitiveRecord;
                // A record flagged primitive that does not implement IPrimitiveRecord is treated
                // as an error, not as an unknown value.
                if (primitiveRecord == null)
                {
                    throw new InvalidOperationException("Value is not IPrimitiveRecord");
                }

                if (primitiveRecord.IsBool)
                {
                    return new BooleanValueAdapter(value as IBoolRecord, isWritable);
                }

                if (primitiveRecord.IsScalar)
                {
                    IScalarRecord scalarRecord = value as IScalarRecord;
                    if (scalarRecord == null)
                    {
                        throw new InvalidOperationException("Value is not IScalarRecord");
                    }

                    // The same validator instance fills both the validator argument and the
                    // range-limiter argument of the adapter.
                    NumericValueValidator validator = new NumericValueValidator(scalarRecord, this.context);

                    // The unit is looked up, or created if it is not found, from the record unit's
                    // id, its physical dimension id and its caption.
                    IMeasurementUnit originalUnit = MeasurementUnit.FindOrCreate(scalarRecord.Unit.Id, scalarRecord.Unit.PhysicalDimension.Id, scalarRecord.Unit.Caption);
                    NumericValueAdapter metricValue = new NumericValueAdapter(scalarRecord, validator, validator, isWritable, originalUnit);

                    // Hidden values, and units that need no conversion for the target system, are
                    // returned in their original unit.
                    if (!isVisible || !metricValue.Unit.IsConversionRequired(this.targetSystem))
                    {
                        return metricValue;
                    }

                    try
                    {
                        // Value, minimum and maximum are converted together in this order. A
                        // missing value is replaced by 0.0 so that indices 0, 1 and 2 still line
                        // up when they are read back below.
                        double[] initialValues = { metricValue.HasValue ? metricValue.Value : 0.0, metricValue.Minimum, metricValue.Maximum };

                        // This first converter knows only the original number of decimals. Its
                        // result supplies the new unit and the new number of decimals.
                        ConversionResult conversionResult = this.valueConverterFactory.Create(this.sourceSystem, metricValue.Unit, this.targetSystem, metricValue.NumberOfDecimals, this.architecture).ToTargetSystem(initialValues);

                        // If conversion would keep the same unit, the wrapper would add nothing,
                        // so the plain adapter is returned.
                        if (conversionResult.NewUnit.Equals(metricValue.Unit))
                        {
                            return metricValue;
                        }

                        double convertedValue = conversionResult.Values.ElementAt(0);
                        double convertedMin = conversionResult.Values.ElementAt(1);
                        double convertedMax = conversionResult.Values.ElementAt(2);

                        // A second converter is built for the specific unit pair and the new
                        // decimal count, for the wrapper to use when converting values later.
                        IValueConverter converter = this.valueConverterFactory.Create(this.sourceSystem, metricValue.Unit, this.targetSystem, conversionResult.NewUnit, conversionResult.NewNumberOfDecimals, this.architecture);

                        return new ConvertedNumericValueAdapter(metricValue, converter, convertedValue, convertedMin, convertedMax, conversionResult.NewUnit);
                    }
                    catch (Exceptions.ParameterException)
                    {
                        // if conversion is not possible, just return the original value as a fallback
                        return metricValue;
                    }
                }

                if (primitiveRecord.IsString)
                {
                    IStringRecord stringRecord = value as IStringRecord;
                    // The password validator masks the value in its trace output, while the string
                    // validator logs it through the base implementation.
                    if (isPassword)
                    {
                        PasswordValueValidator passwordVal = new PasswordValueValidator(stringRecord, this.context);
                        return new PasswordValueAdapter(stringRecord, passwordVal, passwordVal, isWritable);
                    }
                    else
                    {
                        StringValueValidator validator = new StringValueValidator(stringRecord, this.context);
                        return new StringValueAdapter(stringRecord, validator, validator, isWritable);
                    }
                }

                if (primitiveRecord.IsDateTime)
                {
                    // Date-time records are not given a typed adapter.
                    return new UnknownValue();
                }

                if (primitiveRecord.IsEnum)
                {
                    IEnumRecord enumRecord = value as IEnumRecord;
                    EnumValueValidator validator = new EnumValueValidator(enumRecord, this.context);
                    return new EnumValueAdapter(enumRecord, validator, isWritable);
                }
            }

            // This is reached by records with no recognised kind flag and by primitives that are
            // not bool, scalar, string, date-time or enum.
            return new UnknownValue();
        }

        #endregion
    }
}

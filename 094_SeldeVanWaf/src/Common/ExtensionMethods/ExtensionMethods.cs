namespace SeldeVan.Waf.Common.ExtensionMethods
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Globalization;
    using System.IO;
    using System.Linq;
    using System.Reflection;
    using System.Runtime.Serialization;
    using System.Windows;
    using System.Windows.Controls;
    using System.Xml;
    using System.Xml.Serialization;

    using SeldeVan.Waf.Common.Specification;
    using SeldeVan.Waf.Services.Common;

    /// <summary>
    /// Provides a set of static (Shared in Visual Basic) methods for the type.
    /// </summary>
    public static class ExtensionMethods
    {
        /// <summary>
        /// If the list and the other list are identical, returns a value that indicates the relative order of the objects being compared.
        /// </summary>
        /// <param name="list">The current instance of the IList which we are extending.</param>
        /// <param name="other">The list we want to compare to.</param>
        /// <returns>
        /// Returns a 32-bit signed integer that indicates 0 if the two lists are identical.
        /// </returns>
        /// <typeparam name="T">The type of the list.</typeparam>
        public static int CompareTo<T>(this IList<T> list, IList<T> other)
        {
            var sequenceEqual = list.SequenceEqual(other);
            if (sequenceEqual)
            {
                return 0;
            }

            // default to indicating incorrect order
            return -1;
        }

        /// <summary>
        /// Tries setting the DialogResult of the enclosing Window and calls Window.Close().  If no window exists will return false.
        /// </summary>
        /// <param name="userControl">The user control for which we are closing the enclossing window. This UserControl extension is provided on the UserControl.</param>
        /// <param name="dialogResult">The dialog result to set on the window.</param>
        /// <returns>If the close succeeds returns true else false.</returns>
        public static bool CloseParentWindow(this UserControl userControl, bool dialogResult)
        {
            try
            {
                if (userControl.Parent is Window)
                {
                    var window = (Window)userControl.Parent;
                    window.DialogResult = dialogResult;

                    window.Dispatcher.Invoke(System.Windows.Threading.DispatcherPriority.ContextIdle, new CloseParentWindowHandler(window.Close));
                    return true;
                }

                return false;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// The extension member that will serialize the current object to Xml.
        /// </summary>
        /// <param name="obj">
        /// The obj being extended.
        /// </param>
        /// <param name="extraTypes">
        /// The extra Types to pass to the serializer.
        /// </param>
        /// <returns>
        /// The Xml as a string.
        /// </returns>
        public static string SerializeToXml(this object obj, params Type[] extraTypes)
        {
            //// Baf's serializer makes the one with extra types once per type list, since each of those
            //// loads an assembly that is never unloaded.
            return SeldeVan.Baf.Utility.Extensions.XmlExtensions.SerializeToXml(obj, extraTypes);
        }

        /// <summary>
        /// The extension member that will deserialize the data as an object of the specified type.
        /// </summary>
        /// <param name="data">
        /// The data to deserialize.  Typically an xml string.
        /// </param>
        /// <typeparam name="T">
        /// The type to deserialize the data to.
        /// </typeparam>
        /// <returns>
        /// An instance of type T.
        /// </returns>
        public static T DeserializeFromXml<T>(this string data)
        {
            //// Create a new instance of the XmlSerializer class.
            var deserializer = new XmlSerializer(typeof(T));
            using (var reader = new StringReader(data))
            {
                //// Deserialize the obj from the reader and return.
                var obj = deserializer.Deserialize(reader);
                return (T)obj;
            }
        }

        /// <summary>
        /// Adds a collection of other items to the current collection.
        /// </summary>
        /// <param name="list">The current instance of the list we're extending.</param>
        /// <param name="other">Another list to add to the list.</param>
        /// <typeparam name="T">The type of instance that the list contains.</typeparam>
        public static void AddRange<T>(this IList<T> list, IList<T> other)
        {
            if (other == null)
            {
                return;
            }

            var genericList = list as List<T>;
            if (genericList != null)
            {
                genericList.AddRange(other);
                return;
            }

            foreach (var item in other)
            {
                list.Add(item);
            }
        }

        /// <summary>
        /// Finds a single item in a list that matches the predicate provided, returns the single item if found or null.
        /// </summary>
        /// <param name="list">The list that should be searched.  The current instance of the list we are extending.</param>
        /// <param name="predicate">The predicate that needs to be met.</param>
        /// <typeparam name="T">The type of item in the IList.</typeparam>
        /// <returns>
        /// The first instance of T from the list that meets the predicate found.
        /// </returns>
        public static T Find<T>(this IList<T> list, Predicate<T> predicate)
        {
            for (var index = 0; index < list.Count; index++)
            {
                if (predicate(list[index]))
                {
                    return list[index];
                }
            }

            return default(T);
        }

        /// <summary>
        /// Finds all the occurances of this ILIst that match the Predicate.
        /// </summary>
        /// <param name="list">The current instance of the list we're extending.</param>
        /// <param name="predicate">The criteria to use in finding the items in the IList.  Returns each item that matches the criteria.</param>
        /// <typeparam name="T">The type of the item in the IList.</typeparam>
        /// <returns>An IEnumerable of the specified type.</returns>
        public static IEnumerable<T> YieldAll<T>(this IList<T> list, Predicate<T> predicate)
        {
            // use yield and return each time.
            foreach (var val in list)
            {
                if (predicate(val))
                {
                    yield return val;
                }
            }
        }

        /// <summary>
        /// Loops through the list and returns the item that meets the predicate provided.
        /// </summary>
        /// <param name="list">The List to check for the item.  Current instance of the list we're extending.</param>
        /// <param name="predicate">The predicate that needs to be met.</param>
        /// <typeparam name="T">The type of item in the IList.</typeparam>
        /// <returns>
        /// The item from the list or null.
        /// </returns>
        public static T Find<T>(this IList list, Predicate<T> predicate)
        {
            foreach (T t in list)
            {
                if (predicate(t))
                {
                    return t;
                }
            }

            return default(T);
        }

        /// <summary>
        /// Finds a list of objects that match the criteria specified in the predicate.  Returns the subset of the 'list' that matches the criteria.
        /// </summary>
        /// <param name="list">The list of which we need to find all items that meet the criteria.  The current instance of the list we are extending.</param>
        /// <param name="predicate">The criteria that should be met to evaluate as true.  An item is return as found if it matches this criteria.</param>
        /// <typeparam name="T">The type of item in the list.</typeparam>
        /// <returns>A list of elements that match the type and meet the criteria added.</returns>
        public static List<T> FindAll<T>(this IList<T> list, Predicate<T> predicate)
        {
            var items = new List<T>(0);
            foreach (var t in list)
            {
                if (predicate(t))
                {
                    items.Add(t);
                }
            }

            return items;
        }

        /// <summary>
        /// Will attempt to convert an enum value of one type to another.  This support flag enums.
        /// </summary>
        /// <typeparam name="T">Type of enum to convert to.</typeparam>
        /// <param name="originalValue">An instance of any type of enum.</param>
        /// <returns>An enum of the specified type with all of the applicable values.</returns>
        /// <exception cref="EnumCopyException">Thrown if an enum conversion to specified type is not possible.</exception>
        public static T ConvertEnumvalue<T>(this Enum originalValue)
        {
            return ConvertEnumvalue<T>(originalValue, true);
        }

        /// <summary>
        /// Will attempt to convert an enum value of one type to another.  This support flag enums.
        /// </summary>
        /// <typeparam name="T">Type of enum to convert to.</typeparam>
        /// <param name="originalValue">An instance of any type of enum.</param>
        /// <param name="throwExceptionOnFail">Determines if we throw an exception if we fail to convert the value.</param>
        /// <returns>An enum of the specified type with all of the applicable values.</returns>
        /// <exception cref="EnumCopyException">Thrown if an enum conversion to specified type is not possible.</exception>
        public static T ConvertEnumvalue<T>(this Enum originalValue, bool throwExceptionOnFail)
        {
            if (HasFlags(originalValue))
            {
                var srcType = originalValue.GetType();
                var isString = srcType == typeof(string);
                var valid = srcType.IsPrimitive || typeof(decimal) == srcType || srcType.IsEnum;
                if (!valid && !isString)
                {
                    throw new EnumCopyException(String.Format("{0} can not be converted to an enum of type {1}", srcType.Name, typeof(T).Name));
                }

                var sourceValue = Convert.ToUInt64(originalValue);
                return (T)Enum.Parse(typeof(T), sourceValue.ToString(CultureInfo.InvariantCulture), true);
            }

            var sourceType = Enum.GetName(originalValue.GetType(), originalValue);
            if (sourceType == null && !throwExceptionOnFail)
            {
                return default(T);
            }

            if (Enum.IsDefined(typeof(T), sourceType))
            {
                try
                {
                    return (T)Enum.Parse(typeof(T), sourceType, true);
                }
                catch (Exception e)
                {
                    throw new EnumCopyException(e);
                }
            }

            if (!throwExceptionOnFail)
            {
                return default(T);
            }

            throw new EnumCopyException();
        }

        /// <summary>
        /// Tries to convert the enum to the specified enum type and sets the try value to the output value if conversion was successful.
        /// THis will not throw an error or exception if the conversion is not possible and will return false.
        /// </summary>
        /// <typeparam name="T">The new type of enum to convert to.</typeparam>
        /// <param name="originalValue">The original enum value which we try to convert.</param>
        /// <param name="resultValue">The converted enum value.</param>
        /// <returns>Returns true if conversion succeedes else false.</returns>
        public static bool TryConvertEnumValue<T>(this Enum originalValue, out T resultValue) where T : struct
        {
            resultValue = default(T);
            var originalValueAsString = originalValue.ToString();
            if (string.IsNullOrEmpty(originalValueAsString))
            {
                return false;
            }

            var convertResult = Enum.IsDefined(typeof(T), originalValueAsString);
            if (convertResult)
            {
                resultValue = (T)Enum.Parse(typeof(T), originalValueAsString, true);
            }

            return convertResult;
        }

        /// <summary>
        /// Determines if we have any flags set on the Enum.
        /// </summary>
        /// <param name="value">The Enum to confirm</param>
        /// <returns>True if the enum has flags otherwise false.</returns>
        public static bool HasFlags(this Enum value)
        {
            return 0 != value.GetType().GetCustomAttributes(typeof(FlagsAttribute), false).Length;
        }

        /// <summary>
        /// Converts the string representation of the name or numeric value of one or more enumerated constants to an equivalent enumerated object of the 
        /// specified type.
        /// THis supports flag type enumerations.
        /// </summary>
        /// <typeparam name="T">The type of Enum to convert to.  THis should be a valid type of enum.</typeparam>
        /// <param name="value">The value to convert to an enum.  This should be point to a valid enum with equivalent names in relation to 
        /// the type parameter.</param>
        /// <returns>An instance of an enum based on the type parameter for the method.  Assuming the two sides are performing fuzzily.</returns>
        /// <exception cref="EnumCopyException">Thrown if the enum is not valid.</exception>
        public static T ConvertStringToEnum<T>(this string value)
        {
            if (typeof(T).BaseType != typeof(Enum))
            {
                throw new EnumCopyException(String.Format("Could not convert to enum of type {0}. Not an Enum.", typeof(T).Name));
            }

            if (Enum.GetNames(typeof(T)).ToList().Find(e => e.ToUpperInvariant() == value.ToUpperInvariant()) != null)
            {
                return (T)Enum.Parse(typeof(T), value, true);
            }

            throw new EnumCopyException(string.Format("Could not convert {0} to enum of type {1}", value, typeof(T).Name));
        }

        /// <summary>
        /// Converts the string representation of the name or numeric value of one or more enumerated constants to an equivalent enumerated object of the 
        /// specified type.
        /// THis supports flag type enumerations.
        /// </summary>
        /// <typeparam name="T">The type of Enum to convert to.  THis should be a valid type of enum.</typeparam>
        /// <param name="value">The value to convert to an enum.  This should be point to a valid enum with equivalent names in relation to 
        /// the type parameter.  This is based on the Enum Values added to the Enum with the EnumMemberAttribute.</param>
        /// <returns>An instance of an enum based on the type parameter for the method.  Assuming the two sides are performing fuziliy.</returns>
        public static T ConvertFromEnumValueStringToEnum<T>(this string value)
        {
            foreach (var enumType in Enum.GetValues(typeof(T)))
            {
                var enumMembers = (EnumMemberAttribute[])enumType.GetType().GetField(enumType.ToString()).GetCustomAttributes(typeof(EnumMemberAttribute), true);
                if (enumMembers.Length > 0 && enumMembers[0].Value.Equals(value))
                {
                    return (T)enumType;
                }
            }

            return (T)Enum.Parse(typeof(T), value, true);
        }

        /// <summary>
        /// Takes an Enum and converts it to a list of the type provided in the generic.
        /// </summary>
        /// <param name="value">The enum we are converting.  This is the caller.</param>
        /// <typeparam name="T">The type of enum we are going to convert it to.</typeparam>
        /// <returns>A list of Enums of the type specified from the extended enum.</returns>
        public static List<T> EnumToList<T>(this Enum value)
        {
            var enumValues = Enum.GetValues(value.GetType());
            var returnList = new List<T>(enumValues.Length);
            foreach (int enumValue in enumValues)
            {
                returnList.Add((T)Enum.Parse(value.GetType(), enumValue.ToString()));
            }

            return returnList;
        }

        /// <summary>
        /// Gets the descriptive name of the enum value if it is specified.
        /// </summary>
        /// <param name="value">THe value (enum) that we are evaluating.</param>
        /// <returns>Returns the string value of the Enum's description if one is specified;
        ///          otherwise the expected value of the ToString() method.</returns>
        public static string GetEnumDescription(this Enum value)
        {
            var enumFieldInfo = value.GetType().GetField(value.ToString());
            var enumDescriptionAttributes = (DescriptionAttribute[])enumFieldInfo.GetCustomAttributes(typeof(DescriptionAttribute), false);
            if (enumDescriptionAttributes.Length > 0)
            {
                return enumDescriptionAttributes[0].Description;
            }

            return value.ToString();
        }

        /// <summary>
        /// Gets the string representation of the enum value if it is specified.
        /// </summary>
        /// <param name="value">THe value (enum) that we are evaluating.</param>
        /// <returns>Returns the string value of the Enum if one is specified;
        ///          otherwise the expected value of the ToString() method.</returns>
        public static string GetEnumValue(this Enum value)
        {
            var returnString = string.Empty;
            var enumName = value.GetType().GetField(value.ToString());
            foreach (var attr in enumName.GetCustomAttributes(true))
            {
                if (attr is EnumMemberAttribute)
                {
                    returnString = ((EnumMemberAttribute)attr).Value;
                }
            }

            if (string.IsNullOrEmpty(returnString))
            {
                returnString = value.ToString();
            }

            return returnString;
        }

        /// <summary>
        /// Gets the types that are preferred when more than one type with the same name is found in the target assembly.
        /// </summary>
        private static List<Type> PreferedTypes
        {
            get
            {
                var preferedTypes = new List<Type>(0);
                preferedTypes.Add(typeof(ChassisId));
                preferedTypes.Add(typeof(NodeName));
                preferedTypes.Add(typeof(Tea2NodeId));
                preferedTypes.Add(typeof(Tea2PlusNodeId));
                return preferedTypes;
            }
        }

        /// <summary>
        /// Instantiates a new instance of type T and copies all values from the sourceObject to and instance of type T.  
        /// This will perform a reflection copy from the calling assembly to what is specified as T.
        /// </summary>
        /// <param name="sourceObject">The sourceObject we are copying to an instance of T.</param>
        /// <typeparam name="T">The new instantiated type that will contain all of the sourceObject's values which are copyiable.</typeparam>
        /// <returns>An instance of T that should contain all of the sourceObject's values.</returns>
        public static T ReflectionCopy<T>(this object sourceObject)
        {
            if (sourceObject == null)
            {
                return default(T);
            }

            try
            {
                if (sourceObject.GetType().IsGenericType)
                {
                    return (T)ReflectionCopy(sourceObject, typeof(T).GetGenericArguments()[0].Assembly);
                }

                if (sourceObject.GetType().IsArray)
                {
                    return (T)ReflectionCopy(sourceObject, typeof(T).GetElementType().Assembly);
                }

                return (T)ReflectionCopy(sourceObject, typeof(T).Assembly);
            }
            catch (Exception e)
            {
                throw new ReflectionCopyException(e);
            }
        }

        /// <summary>
        /// Instantiates a new instance of the same data type as that of the sourceObject and copies all values from the sourceObject to the new instantiated 
        /// instance.  This will perform a reflection copy from the calling assembly.
        /// </summary>
        /// <param name="sourceObject">The object to copy all the values from to the created instance.</param>
        /// <returns>Returns a new instance of the same object as that of type sourceObject. THe new instance is populated with copies of the 
        /// original instances properties and values.</returns>
        /// <exception cref="ArgumentException">Thrown if the internal workings of the reflection are unable to find the assembly or type of object being copied.</exception>
        public static object ReflectionCopy(this object sourceObject)
        {
            return ReflectionCopy(sourceObject, Assembly.GetCallingAssembly());
        }

        /// <summary>
        /// Instantiates a new instance of the same data type as that of the sourceObject and copies all values from the sourceObject to the new instantiated 
        /// instance.  You may specify the assembly that the object is located in.
        /// </summary>
        /// <param name="sourceObject">The object to copy all the values from to the created instance.</param>
        /// <param name="targetAssembly">The assembly where the type we are attempting to copy resides.  
        /// This can be hard set with the typeof(type) for instance (typeof(Class1).Assembly) would return the dll that Class1 is located in.</param>
        /// <returns>Returns a new instance of the same object as that of type sourceObject. THe new instance is populated with copies of the 
        /// original instances properties and values.</returns>
        /// <exception cref="ArgumentException">Thrown if the internal workings of the reflection are unable to find the assembly or type of object being copied.</exception>
        public static object ReflectionCopy(this object sourceObject, Assembly targetAssembly)
        {
            Type analogType = null;
            object toObject = null;
            if (sourceObject == null)
            {
                return null;
            }

            try
            {
                if (sourceObject.GetType().IsGenericType)
                {
                    toObject = CopyGenericType(sourceObject, targetAssembly);
                }
                else if (sourceObject.GetType().FullName.ToUpperInvariant() == typeof(string).FullName.ToUpperInvariant())
                {
                    toObject = new string(((string)sourceObject).ToCharArray());
                }
                else if (sourceObject.GetType().FullName.ToUpperInvariant() == typeof(DateTime).FullName.ToUpperInvariant())
                {
                    toObject = new DateTime(((DateTime)sourceObject).Ticks);
                }
                else if (sourceObject.GetType().FullName.ToUpperInvariant() == typeof(Guid).FullName.ToUpperInvariant())
                {
                    toObject = new Guid(((Guid)sourceObject).ToByteArray());
                }
                else if (sourceObject.GetType().IsEnum)
                {
                    var resultOneStr = Enum.GetName(sourceObject.GetType(), sourceObject);
                    analogType = targetAssembly.GetTypes().ToList().Find(tp => tp.Name == sourceObject.GetType().Name);
                    if (Enum.IsDefined(analogType, resultOneStr))
                    {
                        toObject = Enum.Parse(analogType, resultOneStr, true);
                    }
                }
                else if (sourceObject.GetType().IsArray)
                {
                    toObject = CopyArray(sourceObject, targetAssembly);
                }
                else if (sourceObject.GetType().GetInterface("IEnumerable", true) != null)
                {
                    toObject = CopyIEnumerable(sourceObject, targetAssembly);
                }
                else if (sourceObject.GetType().IsPrimitive)
                {
                    toObject = sourceObject;
                }
                else
                {
                    var typesFound = targetAssembly.GetTypes().ToList().FindAll(tp => tp.Name == sourceObject.GetType().Name);
                    if (typesFound.Count == 1)
                    {
                        analogType = typesFound[0];
                    }
                    else if (typesFound.Count > 1)
                    {
                        if (PreferedTypes != null && PreferedTypes.Count > 0)
                        {
                            for (var index = 0; index < typesFound.Count; index++)
                            {
                                var preferedTypeToUse = PreferedTypes.Find(t1 => t1.FullName == typesFound[index].FullName);
                                if (preferedTypeToUse != null)
                                {
                                    analogType = preferedTypeToUse;
                                }
                            }
                        }
                        else
                        {
                            throw new ArgumentException("Could not find the type in the specified namespace", sourceObject.GetType().Name);
                        }
                    }
                    else
                    {
                        throw new ArgumentException("Could not find the type in the specified namespace", sourceObject.GetType().Name);
                    }

                    toObject = Activator.CreateInstance(analogType, true);
                    var fromFields = sourceObject.GetType().GetProperties();

                    SetProperties(fromFields, sourceObject, toObject, targetAssembly);
                }

                return toObject;
            }
            catch (Exception e)
            {
                throw new ReflectionCopyException(e);
            }
        }

        private static void SetProperties(PropertyInfo[] fromFields, object fromRecord, object toObject, Assembly targetAssembly)
        {
            if (fromFields == null)
            {
                return;
            }

            var toProperties = toObject.GetType().GetProperties(BindingFlags.Instance | BindingFlags.Public);
            var fromProperties = fromRecord.GetType().GetProperties(BindingFlags.Instance | BindingFlags.Public);
            for (var index = 0; index < fromProperties.Length; index++)
            {
                var property = fromProperties[index];
                var toField = toProperties.ToList()
                    .Find(p => p.Name == property.Name);
                if (toField == null)
                {
                    continue;
                }

                if (property.PropertyType.IsGenericType)
                {
                    if (toField.CanWrite)
                    {
                        var propertyObject = ReflectionCopy(property.GetValue(fromRecord, null), targetAssembly);
                        toField.SetValue(toObject, propertyObject, null);
                    }
                }
                else if (property.PropertyType.FullName.ToUpperInvariant() == typeof(string).FullName.ToUpperInvariant())
                {
                    if (toField.CanWrite)
                    {
                        toField.SetValue(toObject, property.GetValue(fromRecord, null), null);
                    }
                }
                else if (property.PropertyType.FullName.ToUpperInvariant() == typeof(DateTime).FullName.ToUpperInvariant())
                {
                    if (toField.CanWrite)
                    {
                        toField.SetValue(toObject, property.GetValue(fromRecord, null), null);
                    }
                }
                else if (property.PropertyType.FullName.ToUpperInvariant() == typeof(Guid).FullName.ToUpperInvariant())
                {
                    if (toField.CanWrite)
                    {
                        toField.SetValue(toObject, property.GetValue(fromRecord, null), null);
                    }
                }
                else if (property.PropertyType.IsEnum)
                {
                    if (toField.CanWrite)
                    {
                        var propertyObject = ReflectionCopy(property.GetValue(fromRecord, null), targetAssembly);
                        toField.SetValue(toObject, propertyObject, null);
                    }
                }
                else if (property.PropertyType.IsArray)
                {
                    if (toField.CanWrite)
                    {
                        var propertyObject = ReflectionCopy(property.GetValue(fromRecord, null), targetAssembly);
                        toField.SetValue(toObject, propertyObject, null);
                    }
                }
                else if (property.PropertyType.GetInterface("IEnumerable", true) != null)
                {
                    if (toField.CanWrite)
                    {
                        var propertyObject = ReflectionCopy(property.GetValue(fromRecord, null), targetAssembly);
                        toField.SetValue(toObject, propertyObject, null);
                    }
                }
                else if (property.PropertyType.IsPrimitive)
                {
                    if (toField.CanWrite)
                    {
                        toField.SetValue(toObject, property.GetValue(fromRecord, null), null);
                    }
                }
                else
                {
                    if (toField.CanWrite)
                    {
                        var propertyObject = ReflectionCopy(property.GetValue(fromRecord, null), targetAssembly);
                        toField.SetValue(toObject, propertyObject, null);
                    }
                }
            }
        }

        private static object CopyIEnumerable(object sourceObject, Assembly targetAssembly)
        {
            object newInstance = Activator.CreateInstance(sourceObject.GetType());
            var count = (int)sourceObject.GetType().GetProperty("Count").GetValue(sourceObject, null);
            for (var index = 0; index < count; index++)
            {
                var parms = new object[] { index };
                object originalItem = sourceObject.GetType().GetProperty("Item").GetValue(sourceObject, parms);
                if (originalItem != null)
                {
                    newInstance.GetType().GetMethod("Add").Invoke(newInstance, new[] { originalItem.ReflectionCopy(targetAssembly) });
                }
            }

            return newInstance;
        }

        private static object CopyArray(object sourceObject, Assembly targetAssembly)
        {
            var targetType = targetAssembly.GetTypes()
                .ToList()
                .Find(tp => tp.Name == sourceObject.GetType().GetElementType().Name);
            var newInstance = Array.CreateInstance(targetType, ((Array)sourceObject).Length);
            var length = (int)sourceObject.GetType().GetProperty("Length").GetValue(sourceObject, null);
            for (var index = 0; index < length; index++)
            {
                var originalItem = ((Array)sourceObject).GetValue(index);
                if (originalItem == null)
                {
                    continue;
                }

                ((Array)newInstance).SetValue(originalItem.ReflectionCopy(targetAssembly), index);
            }

            return newInstance;
        }

        private static object CopyGenericType(object sourceObject, Assembly targetAssembly)
        {
            var genericTypeDefinition = sourceObject.GetType().GetGenericTypeDefinition();
            Type[] typeArguments = new Type[sourceObject.GetType().GetGenericArguments().GetLength(0)];
            var oldTypeArguments = sourceObject.GetType().GetGenericArguments();
            for (var i = 0; i < sourceObject.GetType().GetGenericArguments().GetLength(0); i++)
            {
                var types = targetAssembly.GetTypes().ToList().FindAll(tp => tp.Name == oldTypeArguments[i].Name);
                if (types.Count == 1)
                {
                    typeArguments[i] = types[0];
                }
                else if (types.Count > 1)
                {
                    if (PreferedTypes != null && PreferedTypes.Count > 0)
                    {
                        for (var index = 0; index < types.Count; index++)
                        {
                            var t = PreferedTypes.Find(t1 => t1.FullName == types[index].FullName);
                            if (t != null)
                            {
                                typeArguments[i] = t;
                            }
                        }
                    }
                    else
                    {
                        typeArguments[i] = oldTypeArguments[i];
                    }
                }
                else
                {
                    typeArguments[i] = oldTypeArguments[i];
                }
            }

            var constructedType = genericTypeDefinition.MakeGenericType(typeArguments);
            object newInstance = Activator.CreateInstance(constructedType);
            var count = (int)sourceObject.GetType().GetProperty("Count").GetValue(sourceObject, null);
            for (var index = 0; index < count; index++)
            {
                var parms = new object[] { index };
                object originalItem = sourceObject.GetType().GetProperty("Item").GetValue(sourceObject, parms);
                if (originalItem != null)
                {
                    newInstance.GetType().GetMethod("Add").Invoke(newInstance, new[] { originalItem.ReflectionCopy(targetAssembly) });
                }
            }

            return newInstance;
        }

        /// <summary>
        /// The and.
        /// </summary>
        /// <param name="specification1">
        /// The specification 1.
        /// </param>
        /// <param name="specification2">
        /// The specification 2.
        /// </param>
        /// <typeparam name="TEntity">
        /// The type of the entity.
        /// </typeparam>
        /// <returns>
        /// The internal specification.
        /// </returns>
        public static ISpecification<TEntity> And<TEntity>(this ISpecification<TEntity> specification1, ISpecification<TEntity> specification2)
        {
            return new AndSpecification<TEntity>(specification1, specification2);
        }

        /// <summary>
        /// The or.
        /// </summary>
        /// <param name="specification1">
        /// The specification 1.
        /// </param>
        /// <param name="specification2">
        /// The specification 2.
        /// </param>
        /// <typeparam name="TEntity">
        /// The type of the entity.
        /// </typeparam>
        /// <returns>
        /// The internal specification.
        /// </returns>
        public static ISpecification<TEntity> Or<TEntity>(this ISpecification<TEntity> specification1, ISpecification<TEntity> specification2)
        {
            return new OrSpecification<TEntity>(specification1, specification2);
        }

        /// <summary>
        /// The not.
        /// </summary>
        /// <param name="specification">The external specification.</param>
        /// <typeparam name="TEntity">The type of entity.</typeparam>
        /// <returns>The internal specification.</returns>
        public static ISpecification<TEntity> Not<TEntity>(this ISpecification<TEntity> specification)
        {
            return new NotSpecification<TEntity>(specification);
        }

        /// <summary>
        /// The is instance of generic type.
        /// </summary>
        /// <param name="typeToCheck">The type to check.</param>
        /// <param name="genericType">The generic type to check against.</param>
        /// <returns>
        /// True if the type to check is of an instance of the generic type.
        /// </returns>
        public static bool IsInstanceOfGenericType(this Type typeToCheck, Type genericType)
        {
            Type type = typeToCheck;

            if (type.GetInterfaces().Any(i => i.IsGenericType && i.GetGenericTypeDefinition() == genericType))
            {
                return true;
            }

            while (type != null)
            {
                if (type.IsGenericType && type.GetGenericTypeDefinition() == genericType)
                {
                    return true;
                }

                type = type.BaseType;
            }

            return false;
        }

        /// <summary>
        /// Represents the method that will handle releasing the resources and closing the enclosing window.
        /// </summary>
        public delegate void CloseParentWindowHandler();
    }
}

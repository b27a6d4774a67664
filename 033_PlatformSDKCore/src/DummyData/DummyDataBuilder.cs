/*
 * Builds an instance of a given type by reflection and fills its fields with generated values. The
 * fluent methods register behaviours either per sanitized field name or as defaults.
 * CreateDummyData creates the object through its parameterless constructor and hands each field to
 * SetValueForField, which picks a Get helper by field type or builds a list, dictionary or array.
 * Those collections hold numValues items and call back into CreateDummyData for element types they
 * don't handle directly, passing the element's position as the index. typesInProgress records the
 * types under construction, so a collection of a type that is already being built stops instead of
 * recursing without end.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;

namespace PlatformSDK.Core.DummyData
{
    public class DummyDataBuilder
    {
        /// <summary>
        /// When true, bool, number, string, date and enum fields with no per-field behaviour keep
        /// their constructed values; list, dictionary and array fields are filled regardless.
        /// </summary>
        private bool shouldExcludeUnspecifiedFields = false;
        /// <summary>
        /// When true, nullable, string or object fields that already hold a non-null value after
        /// construction keep that value.
        /// </summary>
        private bool shouldExcludePresetFields = false;

        /// <summary>
        /// Target length of generated lists, dictionaries and arrays, and the count that number and
        /// date behaviours spread their values over.
        /// </summary>
        private int numValues = 100;
        private List<string> excludedFields = new List<string> ();
        /// <summary>
        /// Types whose CreateDummyData call is still running; see CreateList and CreateArray.
        /// </summary>
        private HashSet<Type> typesInProgress = new HashSet<Type> ();

        #region Number Behaviours

        private NumberBehaviour defaultNumberBehaviour = new NumberBehaviour ();
        /// <summary>
        /// Per-field behaviours keyed by sanitized field name; the other behaviour dictionaries
        /// below follow the same pattern.
        /// </summary>
        private Dictionary<string, NumberBehaviour> numberBehaviours = new Dictionary<string, NumberBehaviour> ();

        #endregion

        #region String Behaviours
        /// <summary>
        /// With this default, a field named city at index 3 gets "city: 3".
        /// </summary>
        private StringBehaviour defaultStringBehaviour = new StringBehaviour (PlatformSDK.Core.DummyData.StringBehaviour.Type.FieldNameNumbered, PlatformSDK.Core.DummyData.StringBehaviour.Order.Ordered, 0);
        private Dictionary<string, StringBehaviour> stringBehaviours = new Dictionary<string, StringBehaviour> ();
        #endregion

        #region BoolBehaviours
        private BoolBehaviour defaultBoolBehaviour = new BoolBehaviour ();
        private Dictionary<string, BoolBehaviour> boolBehaviours = new Dictionary<string, BoolBehaviour> ();
        #endregion

        #region DateTimeOffset

        private DateTimeOffsetBehaviour defaultDateTimeOffsetBehaviour = new DateTimeOffsetBehaviour ();
        private Dictionary<string, DateTimeOffsetBehaviour> dateTimeOffsetBehaviours = new Dictionary<string, DateTimeOffsetBehaviour> ();

        #endregion

        #region Enum

        private EnumBehaviour defaultEnumBehaviour = new EnumBehaviour ();
        private Dictionary<string, EnumBehaviour> enumBehaviours = new Dictionary<string, EnumBehaviour> ();

        #endregion

        public DummyDataBuilder (int listSize = 100)
        {
            this.numValues = listSize;
        }

        /// <summary>
        /// Replaces the exclusion list rather than extending it, and keeps the caller's list
        /// object, so later changes to that list still apply. Names are compared after
        /// SanitizeFieldName, so pass property names, not backing field names.
        /// </summary>
        public DummyDataBuilder ExcludeFields (List<string> fieldNames)
        {
            excludedFields = fieldNames;
            return this;
        }

        public DummyDataBuilder ExcludeUnspecifiedFields (bool shouldExcludeFields = true)
        {
            shouldExcludeUnspecifiedFields = shouldExcludeFields;
            return this;
        }

        public DummyDataBuilder ExcludePresetFields(bool shouldExcludePresetFields = true){
            this.shouldExcludePresetFields = shouldExcludePresetFields;
            return this;
        }

        #region NumberBehaviours

        public DummyDataBuilder NumberBehaviour (NumberBehaviour behaviour)
        {
            defaultNumberBehaviour = behaviour;
            return this;
        }

        public DummyDataBuilder NumberBehaviour (string fieldName, NumberBehaviour behaviour)
        {
            numberBehaviours [fieldName] = behaviour;
            return this;
        }

        /// <summary>
        /// Shorthand for a constant behaviour: every number generated for this field is value.
        /// </summary>
        public DummyDataBuilder NumberBehaviour (string fieldName, double value)
        {
            numberBehaviours [fieldName] = new NumberBehaviour (value);
            return this;
        }

        #endregion

        #region DateTimeOffsetBehaviour

        public DummyDataBuilder DateTimeOffsetBehaviour (DateTimeOffsetBehaviour behaviour)
        {
            defaultDateTimeOffsetBehaviour = behaviour;
            return this;
        }

        public DummyDataBuilder DateTimeOffsetBehaviour (string fieldName, DateTimeOffsetBehaviour behaviour)
        {
            dateTimeOffsetBehaviours [fieldName] = behaviour;
            return this;
        }

        public DummyDataBuilder DateTimeOffsetBehaviour (string fieldName, DateTimeOffset value)
        {
            dateTimeOffsetBehaviours [fieldName] = new DateTimeOffsetBehaviour (value);
            return this;
        }

        #endregion

        public DummyDataBuilder BoolBehaviour (string fieldName, bool value)
        {
            boolBehaviours [fieldName] = new BoolBehaviour (value);
            return this;
        }

        public DummyDataBuilder BoolBehaviour (BoolBehaviour behaviour)
        {
            defaultBoolBehaviour = behaviour;
            return this;
        }

        public DummyDataBuilder BoolBehaviour (string fieldName, BoolBehaviour behaviour)
        {
            boolBehaviours [fieldName] = behaviour;
            return this;
        }

        #region String

        public DummyDataBuilder StringBehaviour (StringBehaviour behaviour)
        {
            defaultStringBehaviour = behaviour;
            return this;
        }

        public DummyDataBuilder StringBehaviour (string fieldName, StringBehaviour behaviour)
        {
            stringBehaviours [fieldName] = behaviour;
            return this;
        }
        #endregion

        #region Enum

        /// <summary>
        /// Every value for this field becomes the given enum value, whatever the index.
        /// </summary>
        public DummyDataBuilder EnumBehaviour (string fieldName, Enum value)
        {
            enumBehaviours [fieldName] = new EnumBehaviour (value);
            return this;
        }

        public DummyDataBuilder EnumBehaviour (EnumBehaviour behaviour)
        {
            defaultEnumBehaviour = behaviour;
            return this;
        }

        public DummyDataBuilder EnumBehaviour (string fieldName, EnumBehaviour behaviour)
        {
            enumBehaviours [fieldName] = behaviour;
            return this;
        }

        #endregion

        /// <summary>
        /// Top-level objects are built with index 0, so their fields take the first value of each
        /// behaviour.
        /// </summary>
        public object CreateDummyData (Type type)
        {
            return CreateDummyData (type, 0);
        }

        private object CreateDummyData (Type type, int objectIndex)
        {
            // The type needs a public parameterless constructor or must be a value type. This runs
            // before the List check, so for lists this instance is discarded.
            var instance = Activator.CreateInstance (type);

            // Matches by generic type name only: the namespace isn't checked.
            if (type.Name.Equals ("List`1"))
            {
                return CreateList (type);
            }

            // Add returns false when an outer call is already building this type. In that case
            // only the outer call removes the marker, so a nested build doesn't clear it early.
            bool addedType = typesInProgress.Add (type);
            // Includes non-public fields, which is how auto-property backing fields get filled.
            var fields = instance.GetType ().GetRuntimeFields ();
            foreach (FieldInfo field in fields)
            {
                // Skips const fields, which can't be set.
                if (!field.IsLiteral)
                {
                    var fieldValue = field.GetValue (instance);

                    // The field is filled unless preset exclusion is on and the field is a
                    // nullable, string or object that already holds a value. Fields of other
                    // types, such as int, are refilled even then, because their zero default can't
                    // be told apart from a set value.
                    if (!shouldExcludePresetFields || !ValueCanBeVerifiedAsPreset (field) || fieldValue == null)
                    {
                        try
                        {
                            // Any failure, such as a nested constructor or a duplicate dictionary
                            // key throwing, is swallowed, and the field keeps its current value.
                            SetValueForField (instance, field, objectIndex);
                        }
                        catch (Exception)
                        {

                        }
                    }
                }
            }
            if (addedType)
            {
                typesInProgress.Remove (type);
            }
            return instance;
        }

        private bool ValueCanBeVerifiedAsPreset (FieldInfo field)
        {
            // For these types, a non-null value means something has assigned the field.
            return Nullable.GetUnderlyingType (field.FieldType) != null || field.FieldType == typeof (string) || field.FieldType == typeof (object);
        }

        /// <summary>
        /// Returns whether it assigned a value. The exclusion list wins over every behaviour, and
        /// the unspecified-field check looks only for a per-field entry. Fields of any other type,
        /// including plain nested classes and structs, are left untouched.
        /// </summary>
        private bool SetValueForField (object parentObject, FieldInfo fieldInfo, int objectIndex)
        {
            if (excludedFields.Contains (SanitizeFieldName (fieldInfo.Name)))
            {
                return false;
            }
            else if (fieldInfo.FieldType == typeof (bool) || fieldInfo.FieldType == typeof (bool?))
            {
                if (shouldExcludeUnspecifiedFields && !boolBehaviours.ContainsKey (SanitizeFieldName (fieldInfo.Name)))
                {
                    return false;
                }

                // bool and bool? fields share one branch; a nullable field receives a boxed bool.
                fieldInfo.SetValue (parentObject, GetBool (SanitizeFieldName (fieldInfo.Name), objectIndex));
                return true;
            }
            else if (fieldInfo.FieldType == typeof (string))
            {
                if (shouldExcludeUnspecifiedFields && !stringBehaviours.ContainsKey (SanitizeFieldName (fieldInfo.Name)))
                {
                    return false;
                }

                fieldInfo.SetValue (parentObject, GetString (SanitizeFieldName (fieldInfo.Name), objectIndex));
                return true;
            }
            else if (fieldInfo.FieldType == typeof (int) || fieldInfo.FieldType == typeof (int?))
            {
                if (shouldExcludeUnspecifiedFields && !numberBehaviours.ContainsKey (SanitizeFieldName (fieldInfo.Name)))
                {
                    return false;
                }

                // The double is cast, truncating toward zero: with the defaults of 0 to 100 over
                // 100 values, index 1 gives 100/99 ≈ 1.01, which is stored as 1.
                fieldInfo.SetValue (parentObject, (int)GetNumber (SanitizeFieldName (fieldInfo.Name), objectIndex));
                return true;
            }
            else if (fieldInfo.FieldType == typeof (long) || fieldInfo.FieldType == typeof (long?))
            {
                if (shouldExcludeUnspecifiedFields && !numberBehaviours.ContainsKey (SanitizeFieldName (fieldInfo.Name)))
                {
                    return false;
                }

                fieldInfo.SetValue (parentObject, (long)GetNumber (SanitizeFieldName (fieldInfo.Name), objectIndex));
                return true;
            }
            else if (fieldInfo.FieldType == typeof (float) || fieldInfo.FieldType == typeof (float?))
            {
                if (shouldExcludeUnspecifiedFields && !numberBehaviours.ContainsKey (SanitizeFieldName (fieldInfo.Name)))
                {
                    return false;
                }

                fieldInfo.SetValue (parentObject, (float)GetNumber (SanitizeFieldName (fieldInfo.Name), objectIndex));
                return true;
            }
            else if (fieldInfo.FieldType == typeof (double) || fieldInfo.FieldType == typeof (double?))
            {
                if (shouldExcludeUnspecifiedFields && !numberBehaviours.ContainsKey (SanitizeFieldName (fieldInfo.Name)))
                {
                    return false;
                }

                fieldInfo.SetValue (parentObject, GetNumber (SanitizeFieldName (fieldInfo.Name), objectIndex));
                return true;
            }
            else if (fieldInfo.FieldType == typeof (DateTimeOffset) || fieldInfo.FieldType == typeof (DateTimeOffset?))
            {
                if (shouldExcludeUnspecifiedFields && !dateTimeOffsetBehaviours.ContainsKey (SanitizeFieldName (fieldInfo.Name)))
                {
                    return false;
                }

                fieldInfo.SetValue (parentObject, GetDateTimeOffset (SanitizeFieldName (fieldInfo.Name), objectIndex));
                return true;
            }
            else if (fieldInfo.FieldType.Name.Equals ("List`1"))
            {
                // Collections ignore the unspecified-field setting and are built whenever the
                // field isn't on the exclusion list.
                fieldInfo.SetValue (parentObject, CreateList (fieldInfo.FieldType));
                return true;
            }
            else if (fieldInfo.FieldType.Name.Equals ("Dictionary`2"))
            {
                fieldInfo.SetValue (parentObject, CreateDictionary (fieldInfo.FieldType));
                return true;
            }
            else if (fieldInfo.FieldType.GetTypeInfo ().IsEnum)
            {
                string fieldName = SanitizeFieldName (fieldInfo.Name);
                if (shouldExcludeUnspecifiedFields && !enumBehaviours.ContainsKey (fieldName))
                {
                    return false;
                }

                // Passes the field's actual enum type, so one shared behaviour works with any
                // enum.
                fieldInfo.SetValue (parentObject, GetEnum (fieldInfo.FieldType, fieldName, objectIndex));
                return true;
            }
            else if (fieldInfo.FieldType.IsArray)
            {
                fieldInfo.SetValue (parentObject, CreateArray (fieldInfo.FieldType));
                return true;
            }

            return false;
        }

        /// <summary>
        /// Creates a list of up to numValues items for the element type. Elements use an empty
        /// field name, so they get the default behaviours unless one was registered under the empty
        /// string; with the default string behaviour, item 4 is ": 4".
        /// </summary>
        private object CreateList (Type listType)
        {
            var genericListType = typeof (List<>).MakeGenericType (listType.GenericTypeArguments);
            // Activator creates listType itself; addMethodInfo comes from a List<T> built from the
            // same type argument and is used for element types that have no typed branch.
            object listInstance = Activator.CreateInstance (listType);

            var addMethodInfo = genericListType.GetRuntimeMethod ("Add", listType.GenericTypeArguments);

            var listValueType = listType.GenericTypeArguments [0];

            for (int listIndex = 0; listIndex < numValues; listIndex++)
            {

                // Only bool, int, float, double, string, DateTimeOffset and enum elements are
                // generated directly; long and every other element type go to the else branch.
                if (listValueType == typeof (bool))
                {
                    bool dummyValue = GetBool (string.Empty, listIndex);
                    (listInstance as List<bool>).Add (dummyValue);
                }
                else if (listValueType == typeof (int))
                {
                    int dummyValue = (int)GetNumber (string.Empty, listIndex);
                    (listInstance as List<int>).Add (dummyValue);
                }
                else if (listValueType == typeof (float))
                {
                    float dummyValue = (float)GetNumber (string.Empty, listIndex);
                    (listInstance as List<float>).Add (dummyValue);
                }
                else if (listValueType == typeof (double))
                {
                    double dummyValue = GetNumber (string.Empty, listIndex);
                    (listInstance as List<double>).Add (dummyValue);
                }
                else if (listValueType == typeof (string))
                {
                    string dummyValue = GetString (string.Empty, listIndex);
                    (listInstance as List<string>).Add (dummyValue);
                }
                else if (listType.GenericTypeArguments [0] == typeof (DateTimeOffset))
                {
                    DateTimeOffset dummyValue = GetDateTimeOffset (string.Empty, listIndex);
                    (listInstance as List<DateTimeOffset>).Add (dummyValue);
                }
                else if (listValueType.GetTypeInfo ().IsEnum)
                {
                    object dummyValue = GetEnum (listType.GenericTypeArguments [0], string.Empty, listIndex);
                    addMethodInfo.Invoke (listInstance, new object [] { dummyValue });
                }
                else
                {
                    // A self-referencing type stops here at once. For a class Node with a
                    // List<Node> field, building a Node leaves that list empty, while a top-level
                    // List<Node> holds numValues Nodes whose own lists are empty.
                    if (typesInProgress.Contains (listValueType))
                    {
                        break;
                    }
                    // Element i is built with index i, so its fields take the i-th value of each
                    // behaviour.
                    object dummyValue = CreateDummyData (listType.GenericTypeArguments [0], listIndex);
                    addMethodInfo.Invoke (listInstance, new object [] { dummyValue });
                }
            }

            return listInstance;
        }

        /// <summary>
        /// Builds separate key and value lists with CreateList and pairs them by position.
        /// </summary>
        private object CreateDictionary (Type dictType)
        {
            var genericType = typeof (Dictionary<,>).MakeGenericType (dictType.GenericTypeArguments);
            var instance = Activator.CreateInstance (dictType);

            var genericListType = typeof (List<>);

            Type keyListValueType = dictType.GenericTypeArguments [0];
            var keyType = genericListType.MakeGenericType (new Type [] { keyListValueType });
            List<object> keys = ((IEnumerable)CreateList (keyType)).Cast<object>().ToList ();

            var valueListValueType = dictType.GenericTypeArguments [1];
            var valueType = genericListType.MakeGenericType (new Type [] { valueListValueType });
            List<object> values = ((IEnumerable)CreateList (valueType)).Cast<object> ().ToList ();

            if (keys != null && values != null)
            {
                var addMethodInfo = genericType.GetRuntimeMethod ("Add", dictType.GenericTypeArguments);

                // Expects both lists to hold numValues entries. A list cut short by the
                // in-progress check, or a repeated key, makes this loop throw, and
                // CreateDummyData's catch then leaves the field with its current value.
                for (int index = 0; index < numValues; index++)
                {
                    addMethodInfo.Invoke (instance, new object [] { keys [index], values [index] });
                }
            }

            return instance;
        }

        private object CreateArray (Type arrayType)
        {
            // Creates an array of length numValues; slots after a break stay at their default.
            var instance = Activator.CreateInstance (arrayType, numValues);

            for (int index = 0; index < numValues; index++)
            {
                // These branches mirror CreateList, but they also cover long and leave out
                // DateTimeOffset and enums.
                if (arrayType == typeof (bool [ ]))
                {
                    bool value = GetBool (string.Empty, index);
                    (instance as bool [ ])[index] = value;
                }
                else if (arrayType == typeof (int [ ]))
                {
                    int value = (int)GetNumber (string.Empty, index);
                    (instance as int [ ])[index] = value;
                }
                else if (arrayType == typeof (long [ ]))
                {
                    long value = (long)GetNumber (string.Empty, index);
                    (instance as long [ ])[index] = value;
                }
                else if (arrayType == typeof (float [ ]))
                {
                    float value = (float)GetNumber (string.Empty, index);
                    (instance as float [ ])[index] = value;
                }
                else if (arrayType == typeof (double [ ]))
                {
                    double value = GetNumber (string.Empty, index);
                    (instance as double [ ])[index] = value;
                }
                else if (arrayType == typeof (string [ ]))
                {
                    string value = GetString (string.Empty, index);
                    (instance as string [ ])[index] = value;
                }
                else
                {
                    // Same self-reference stop as in CreateList.
                    if (typesInProgress.Contains (arrayType.GetElementType ()))
                    {
                        break;
                    }
                    object value = CreateDummyData (arrayType.GetElementType (), index);
                    (instance as object [ ])[index] = value;
                }
            }

            return instance;
        }

        #region Get

        /// <summary>
        /// Each Get helper looks up the field's own behaviour and falls back to the default one.
        /// </summary>
        private string GetString (string fieldName, int index)
        {
            StringBehaviour behaviour;
            if (!stringBehaviours.TryGetValue (fieldName, out behaviour))
            {
                behaviour = defaultStringBehaviour;
            }

            // The field name is passed on so that name-based string types can embed it.
            return behaviour.GetNextString (fieldName, index);
        }

        private bool GetBool (string fieldName, int index)
        {
            BoolBehaviour behaviour;
            if (!boolBehaviours.TryGetValue (fieldName, out behaviour))
            {
                behaviour = defaultBoolBehaviour;
            }

            return behaviour.GetBool (index);
        }

        private double GetNumber (string fieldName, int listIndex)
        {
            NumberBehaviour behaviour;
            if (!numberBehaviours.TryGetValue (fieldName, out behaviour))
            {
                behaviour = defaultNumberBehaviour;
            }

            // Passing numValues lets a behaviour spread its values over the collection size, even
            // for a single field, which uses index 0.
            return behaviour.GetNumber (numValues, listIndex);
        }

        private object GetEnum (Type enumType, string fieldName, int listIndex)
        {
            EnumBehaviour behaviour;
            if (!enumBehaviours.TryGetValue (fieldName, out behaviour))
            {
                behaviour = defaultEnumBehaviour;
            }

            return behaviour.GetEnum (enumType, listIndex);
        }

        private DateTimeOffset GetDateTimeOffset (string fieldName, int listIndex)
        {
            DateTimeOffsetBehaviour behaviour;
            if (!dateTimeOffsetBehaviours.TryGetValue (fieldName, out behaviour))
            {
                behaviour = defaultDateTimeOffsetBehaviour;
            }

            return behaviour.GetDateTimeOffset (numValues, listIndex);
        }

        #endregion

        private string SanitizeFieldName (string fieldName)
        {
            // Auto-property backing fields are named like <Name>k__BackingField. The pattern isn't
            // anchored and ignores case.
            var backingFieldRegex = new Regex ("<.*>k__BackingField", RegexOptions.IgnoreCase);
            if (backingFieldRegex.Matches (fieldName).Count > 0)
            {
                // Drops the leading "<" and the 16-character ">k__BackingField": for
                // "<Name>k__BackingField", which is 21 long, Substring(1, 4) gives "Name".
                fieldName = fieldName.Substring (1, fieldName.Length - 17);
            }

            return fieldName;
        }

    }
}

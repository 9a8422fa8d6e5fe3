/*
 * Converts values between types, resolves types by name and finds the item properties of list-like
 * objects. Two process-wide Hashtable caches hold MetaType objects keyed by Type and resolved
 * Types keyed by name. Cache reads take no lock. Additions are made under a lock with a second
 * lookup, so the first entry stored for a key is the one every later caller receives.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Reflection;

namespace SelvaRa.Localize
{
	/// <summary>
	/// Helpers for converting values and resolving types by name.
	/// </summary>
	public class TypeUtils
	{
		private static readonly Hashtable metaTypes = new Hashtable();
		private static readonly Hashtable typesList = new Hashtable();

		private TypeUtils()
		{
		}

		/// <summary>
		/// Tries three steps in order: direct assignment, the destination's TypeConverter, then
		/// Convert.ChangeType for IConvertible values. A null input, or a value no converter
		/// accepts that is not IConvertible, yields null. For example, "12" with destination int
		/// goes through Int32Converter and returns 12.
		/// </summary>
		public static object CastType(object value, Type destinationType)
		{
			if (value == null)
				return null;

			Type sourceType = value.GetType();
			// Same type, subclass or implemented interface is returned as-is, with no copy or conversion.
			if (sourceType == destinationType || destinationType.IsAssignableFrom(sourceType))
				return value;

			TypeConverter converter = TypeDescriptor.GetConverter(destinationType);
			if (converter != null && converter.CanConvertFrom(sourceType))
				return converter.ConvertFrom(value);

			if (!(value is IConvertible))
				return null;

			object converted = Convert.ChangeType(value, destinationType);
			Type convertedType = converted.GetType();
			if (convertedType.IsSubclassOf(destinationType) || convertedType == destinationType)
				return converted;
			return null;
		}

		internal static MetaType FindMetaType(Type type)
		{
			if (metaTypes.ContainsKey(type))
				return (MetaType)metaTypes[type];

			// The instance is built outside the lock; if another thread stored one first, this
			// copy is discarded and the stored one is returned.
			MetaType metaType = new MetaType(type);
			lock (metaTypes)
			{
				if (metaTypes.ContainsKey(type))
					metaType = (MetaType)metaTypes[type];
				else
					metaTypes.Add(type, metaType);
			}
			return metaType;
		}

		public static Type FindType(string typeName)
		{
			if (typesList.ContainsKey(typeName))
				return (Type)typesList[typeName];

			// A failed lookup is not cached, so later calls for the same name search again.
			Type type = FindTypeInternal(typeName);
			if (type == null)
				return null;

			lock (typesList)
			{
				if (typesList.ContainsKey(typeName))
					type = (Type)typesList[typeName];
				else
					typesList.Add(typeName, type);
			}
			return type;
		}

		private static Type FindTypeInternal(string typeName)
		{
			Type type = Type.GetType(typeName);
			if (type != null)
				return type;

			// The first loaded assembly that knows the name wins; null is returned if none does.
			foreach (Assembly assembly in AppDomain.CurrentDomain.GetAssemblies())
			{
				type = assembly.GetType(typeName);
				if (type != null)
					return type;
			}
			return type;
		}

		/// <summary>
		/// Takes the item schema from the first source that gives one: an array's element type,
		/// ITypedList, the first element of a non-empty IList, then a typed Item indexer. For
		/// example, an empty List&lt;Order&gt; yields Order's properties. Null or unmatched input
		/// gives an empty collection.
		/// </summary>
		public static PropertyDescriptorCollection GetListItemProperties(object obj)
		{
			IListSource listSource = obj as IListSource;
			object list = listSource != null ? listSource.GetList() : obj;

			if (list != null)
			{
				Type listType = list.GetType();
				if (typeof(Array).IsAssignableFrom(listType))
					return TypeDescriptor.GetProperties(listType.GetElementType());

				ITypedList typedList = list as ITypedList;
				if (typedList != null)
					return typedList.GetItemProperties(null);

				IList items = list as IList;
				if (items != null && items.Count > 0)
					return TypeDescriptor.GetProperties(items[0]);

				foreach (PropertyInfo property in listType.GetProperties())
				{
					if (property.Name == "Item" && property.PropertyType != typeof(object))
						return TypeDescriptor.GetProperties(property.PropertyType);
				}
			}
			return new PropertyDescriptorCollection(null);
		}
	}
}

// Stand-in for the LINQ to XSD runtime (Xml.Schema.Linq): XTypedList<T> and XSimpleList<T>, live IList views over the
// repeated child elements of one name (typed elements, or simple values in a datatype's lexical form).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using System.Xml.Schema;

namespace Xml.Schema.Linq
{
	public abstract class XListBase<T> : IList<T>
	{
		protected XListBase(XTypedElement container, XName name)
		{
			Container = container;
			Name = name;
		}

		protected XTypedElement Container { get; private set; }

		protected XName Name { get; private set; }

		private List<XElement> Elements()
		{
			return Container.Untyped.Elements(Name).ToList();
		}

		protected abstract T ToItem(XElement element);

		protected abstract XElement ToElement(T item);

		public T this[int index]
		{
			get { return ToItem(Elements()[index]); }
			set { Elements()[index].ReplaceWith(ToElement(value)); }
		}

		public int Count
		{
			get { return Container.Untyped.Elements(Name).Count(); }
		}

		public bool IsReadOnly
		{
			get { return false; }
		}

		/// <summary>Adds after the last element of the list, or where the schema puts the first one.</summary>
		public void Add(T item)
		{
			XElement element = ToElement(item);
			XElement last = Container.Untyped.Elements(Name).LastOrDefault();
			if (last != null)
			{
				last.AddAfterSelf(element);
			}
			else
			{
				Container.Place(Name, element, null);
			}
		}

		public void Insert(int index, T item)
		{
			List<XElement> elements = Elements();
			if (index == elements.Count)
			{
				Add(item);
			}
			else
			{
				elements[index].AddBeforeSelf(ToElement(item));
			}
		}

		public void Clear()
		{
			Container.Untyped.Elements(Name).Remove();
		}

		public int IndexOf(T item)
		{
			List<XElement> elements = Elements();
			for (int i = 0; i < elements.Count; i++)
			{
				if (Equals(ToItem(elements[i]), item))
				{
					return i;
				}
			}
			return -1;
		}

		public bool Contains(T item)
		{
			return IndexOf(item) >= 0;
		}

		public bool Remove(T item)
		{
			int index = IndexOf(item);
			if (index < 0)
			{
				return false;
			}
			RemoveAt(index);
			return true;
		}

		public void RemoveAt(int index)
		{
			Elements()[index].Remove();
		}

		public void CopyTo(T[] array, int arrayIndex)
		{
			foreach (T item in this)
			{
				array[arrayIndex++] = item;
			}
		}

		public IEnumerator<T> GetEnumerator()
		{
			return Elements().Select(ToItem).GetEnumerator();
		}

		IEnumerator IEnumerable.GetEnumerator()
		{
			return GetEnumerator();
		}
	}

	public class XTypedList<T> : XListBase<T> where T : XTypedElement, new()
	{
		private readonly ILinqToXsdTypeManager typeManager;

		public XTypedList(XTypedElement container, ILinqToXsdTypeManager typeManager, XName name)
			: base(container, name)
		{
			this.typeManager = typeManager;
		}

		public static XTypedList<T> Initialize(XTypedElement container, ILinqToXsdTypeManager typeManager, IEnumerable<T> items, XName name)
		{
			XTypedList<T> list = new XTypedList<T>(container, typeManager, name);
			XTypedServices.SetList(list, items);
			return list;
		}

		protected override T ToItem(XElement element)
		{
			return XTypedServices.ToXTypedElement<T>(element, typeManager);
		}

		/// <summary>The item's own element, renamed to the list's name (a copy if it already stands in a tree).</summary>
		protected override XElement ToElement(T item)
		{
			if (item == null)
			{
				throw new ArgumentNullException("item");
			}
			XElement element = item.Untyped;
			if (element.Parent != null || element.Document != null)
			{
				element = new XElement(element);
			}
			element.Name = Name;
			return element;
		}
	}

	public class XSimpleList<T> : XListBase<T>
	{
		private readonly XmlSchemaDatatype datatype;

		public XSimpleList(XTypedElement container, XmlSchemaDatatype datatype, XName name)
			: base(container, name)
		{
			this.datatype = datatype;
		}

		public static XSimpleList<T> Initialize(XTypedElement container, XmlSchemaDatatype datatype, IEnumerable<T> items, XName name)
		{
			XSimpleList<T> list = new XSimpleList<T>(container, datatype, name);
			XTypedServices.SetList(list, items);
			return list;
		}

		protected override T ToItem(XElement element)
		{
			return XTypedServices.ParseValue<T>(element, datatype);
		}

		protected override XElement ToElement(T item)
		{
			return new XElement(Name, XTypedServices.GetXmlString(item, datatype));
		}
	}
}

// Stand-in for the LINQ to XSD runtime (Xml.Schema.Linq): the content models (sequence, choice, named element) and the
// finite-state machine (FSM, Transitions, SingleTransition, WildCard, Set) that generated classes declare for their
// child elements; the runtime reads the element order from them to put a newly set child in its schema place.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

namespace Xml.Schema.Linq
{
	public class ContentModelEntity
	{
		/// <summary>The model of a type that declares none: new children are appended.</summary>
		public static readonly ContentModelEntity Default = new ContentModelEntity();

		internal virtual IEnumerable<XName> Names()
		{
			return Enumerable.Empty<XName>();
		}
	}

	public class NamedContentModelEntity : ContentModelEntity
	{
		public NamedContentModelEntity(XName name)
		{
			Name = name;
		}

		public XName Name { get; private set; }

		internal override IEnumerable<XName> Names()
		{
			yield return Name;
		}
	}

	public abstract class SchemaAwareContentModelEntity : ContentModelEntity
	{
		private readonly ContentModelEntity[] items;

		protected SchemaAwareContentModelEntity(params ContentModelEntity[] items)
		{
			this.items = items ?? new ContentModelEntity[0];
		}

		internal override IEnumerable<XName> Names()
		{
			return items.SelectMany(i => i.Names());
		}
	}

	public class SequenceContentModelEntity : SchemaAwareContentModelEntity
	{
		public SequenceContentModelEntity(params ContentModelEntity[] items)
			: base(items)
		{
		}
	}

	public class ChoiceContentModelEntity : SchemaAwareContentModelEntity
	{
		public ChoiceContentModelEntity(params ContentModelEntity[] items)
			: base(items)
		{
		}
	}

	public class AllContentModelEntity : SchemaAwareContentModelEntity
	{
		public AllContentModelEntity(params ContentModelEntity[] items)
			: base(items)
		{
		}
	}

	public class Set<T> : HashSet<T>
	{
		public Set(params T[] items)
			: base(items)
		{
		}
	}

	/// <summary>An xs:any namespace constraint ("##any", "##other", "##local", "##targetNamespace" or a list of URIs).</summary>
	public class WildCard
	{
		public static readonly WildCard DefaultWildCard = new WildCard("##any", string.Empty);

		public WildCard(string namespaces, string targetNamespace)
		{
			Namespaces = namespaces ?? "##any";
			TargetNamespace = targetNamespace ?? string.Empty;
		}

		public string Namespaces { get; private set; }

		public string TargetNamespace { get; private set; }

		public bool Allows(XName name)
		{
			string ns = name.NamespaceName;
			foreach (string token in Namespaces.Split(new[] { ' ', '\t', '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries))
			{
				switch (token)
				{
					case "##any":
						return true;
					case "##other":
						if (ns.Length > 0 && ns != TargetNamespace)
						{
							return true;
						}
						break;
					case "##local":
						if (ns.Length == 0)
						{
							return true;
						}
						break;
					case "##targetNamespace":
						if (ns == TargetNamespace)
						{
							return true;
						}
						break;
					default:
						if (ns == token)
						{
							return true;
						}
						break;
				}
			}
			return false;
		}
	}

	public class SingleTransition
	{
		public SingleTransition(XName name, int nextState)
		{
			Name = name;
			NextState = nextState;
		}

		public SingleTransition(WildCard wildCard, int nextState)
		{
			WildCard = wildCard;
			NextState = nextState;
		}

		public XName Name { get; private set; }

		public WildCard WildCard { get; private set; }

		public int NextState { get; private set; }
	}

	public class Transitions
	{
		public Transitions(params SingleTransition[] transitions)
		{
			Items = transitions ?? new SingleTransition[0];
		}

		public SingleTransition[] Items { get; private set; }
	}

	/// <summary>The automaton over child element names that a type's content accepts.</summary>
	public class FSM
	{
		public FSM(int start, Set<int> accept, Dictionary<int, Transitions> transitions)
		{
			Start = start;
			Accept = accept;
			Trans = transitions;
		}

		public int Start { get; private set; }

		public Set<int> Accept { get; private set; }

		public Dictionary<int, Transitions> Trans { get; private set; }

		/// <summary>Element names in the order the automaton first reaches them (breadth first from Start).</summary>
		internal IEnumerable<XName> Names()
		{
			List<XName> names = new List<XName>();
			HashSet<int> seen = new HashSet<int> { Start };
			Queue<int> queue = new Queue<int>();
			queue.Enqueue(Start);
			while (queue.Count > 0)
			{
				Transitions transitions;
				if (Trans == null || !Trans.TryGetValue(queue.Dequeue(), out transitions))
				{
					continue;
				}
				foreach (SingleTransition transition in transitions.Items)
				{
					if (transition.Name != null && !names.Contains(transition.Name))
					{
						names.Add(transition.Name);
					}
					if (seen.Add(transition.NextState))
					{
						queue.Enqueue(transition.NextState);
					}
				}
			}
			return names;
		}
	}

	/// <summary>The schema order of a type's child elements: from its content model, else its FSM, else its element dictionary.</summary>
	internal static class ElementOrder
	{
		private static readonly ConcurrentDictionary<Type, List<XName>> Cache = new ConcurrentDictionary<Type, List<XName>>();

		private static List<XName> Of(XTypedElement element)
		{
			IXMetaData meta = element;
			XTypedElement content = meta.Content;
			if (content != null && !ReferenceEquals(content, element))
			{
				meta = content;
			}
			return Cache.GetOrAdd(meta.GetType(), t => Build(meta));
		}

		private static List<XName> Build(IXMetaData meta)
		{
			List<XName> names = new List<XName>();
			ContentModelEntity model = meta.GetContentModel();
			if (model != null)
			{
				names.AddRange(model.Names().Distinct());
			}
			if (names.Count == 0)
			{
				FSM fsm = meta.GetValidationStates();
				if (fsm != null)
				{
					names.AddRange(fsm.Names());
				}
			}
			if (names.Count == 0 && meta.LocalElementsDictionary != null)
			{
				names.AddRange(meta.LocalElementsDictionary.Keys);
			}
			return names;
		}

		public static bool Knows(XTypedElement element, XName name)
		{
			return Of(element).Contains(name);
		}

		/// <summary>The last child that the schema puts at or before <paramref name="name"/>; null when there is none.</summary>
		public static XElement LastBefore(XTypedElement element, XElement parent, XName name)
		{
			List<XName> order = Of(element);
			int index = order.IndexOf(name);
			if (index < 0)
			{
				return null;
			}

			XElement last = null;
			foreach (XElement child in parent.Elements())
			{
				int childIndex = order.IndexOf(child.Name);
				if (childIndex >= 0 && childIndex <= index)
				{
					last = child;
				}
			}
			return last;
		}
	}
}

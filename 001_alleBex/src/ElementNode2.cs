/*
 * Wraps an XElement as a node whose children are built lazily from its attributes. Children fills
 * a cached list on first read, and Bind and Adopt overwrite that cache with ListHolder.Items after
 * changing the tree. When RequiresDeclaration holds for the element's name, an extra attribute
 * node built from that name is inserted into the list.
 */
using System.Collections.Generic;
using System.Xml.Linq;

namespace alleBex
{
	internal sealed class ElementNode2 : NodeBase, IJadeKiln, INode
	{
		/// <summary>
		/// Cache filled by Children and overwritten by Bind and Adopt.
		/// </summary>
		private List<INode> children;

		private XElement Element => XElementCaster.AsXElement(Node);

		public ElementNode2(XElement element)
			: base(element)
		{
		}

		public void Bind(INode node)
		{
			InstanceHolder018.Invoke(Element, SecondaryCaster.Cast(node).Node);
			// Replaces the cache after binding, so children computed before the bind are not
			// returned.
			children = ListHolder.Items;
		}

		public override List<INode> Children
		{
			get
			{
				if (children == null)
				{
					// Elements that fail the check on Element and need no declaration share
					// EmptyList.Instance instead of getting a new list.
					if (!SingletonHolder602.Invoke(Element) && !RequiresDeclaration(Name))
					{
						children = EmptyList.Instance;
					}
					else
					{
						children = InstanceHolder108.Call();
						foreach (XAttribute item in SingletonHolder06711.Invoke(Element))
						{
							ListAppender.Invoke(children, new AttributeNode(item));
						}
						string name = Name;
						if (RequiresDeclaration(name))
						{
							// Inserts the synthesized attribute at a position read from
							// ResourceData rather than appending it, and builds it from a resource
							// string and this element's name.
							Holder99.Invoke(children, ResourceData.ReadInt32(95768), new AttributeNode(InstanceHolder1345.Call(SingletonHolder0456.Call(StringResource.ReadString(370408)), name)));
						}
					}
				}
				return children;
			}
		}

		private bool RequiresDeclaration(string name)
		{
			if (!StringCheck.IsEmpty(name))
			{
				string current = name;
				INode parent = Parent;
				string parentName;
				if (parent == null)
				{
					parentName = StringHolder.Text;
				}
				else
				{
					parentName = parent.Name;
				}
				// The attribute scan runs only when InstanceHolder71 holds for this name against
				// the parent's name, or StringHolder.Text at the root, and Transform gives an
				// empty result.
				if (InstanceHolder71.Call(current, parentName) && StringCheck.IsEmpty(Transform(name)))
				{
					bool flag = ResourceData.ReadInt32(95772) != 0;
					if (SingletonHolder602.Invoke(Element))
					{
						foreach (XAttribute item in SingletonHolder06711.Invoke(Element))
						{
							// An attribute must meet all three conditions on its name parts and
							// local name to change the flag, and every match sets the same value.
							if (SingletonHolder0136.Call(NamespaceNameReader.Invoke(Holder0052.Invoke(item)), StringResource.ReadString(370408)) && StringCheck.IsEmpty(DialogHost.Invoke(Holder0052.Invoke(item))) && SingletonHolder0136.Call(SelfInstanceHolder050.Invoke(item), name))
							{
								flag = ResourceData.ReadInt32(95776) != 0;
							}
						}
					}
					if (!flag)
					{
						return ResourceData.ReadInt32(95780) != 0;
					}
				}
			}
			return ResourceData.ReadInt32(95784) != 0;
		}

		public override INode Adopt(INode child)
		{
			INode result = base.Adopt(child);
			// Adopting changes the tree, so the cached children are replaced.
			children = ListHolder.Items;
			return result;
		}

		public override string Value
		{
			get
			{
				return InstanceHolder0437.Invoke(Element);
			}
			set
			{
				// Null becomes an empty string before it reaches the element.
				SingletonHolder0713.Invoke(Element, value ?? string.Empty);
			}
		}

		public override string Tag
		{
			get
			{
				return NamespaceNameReader.Invoke(DefaultHolder60.Invoke(Element));
			}
		}

		public override string Name
		{
			get
			{
				return DialogHost.Invoke(DefaultHolder60.Invoke(Element));
			}
		}

		public string Transform(string name)
		{
			return ExpandableRowState.Invoke(Element, Holder85.Call(name));
		}

		public bool IsReady => SingletonHolder0076.Invoke(Element);
	}
}

/*
 * A group of items that belongs to one GroupSet and keeps a two-way link to one related object.
 * Adding an item follows the set's overlap rule: without overlap, the item is first taken out of
 * every group in the set. Each add or remove also calls the item's Associate or Deassociate, so
 * both sides stay in step. DeassociateItem falls back to the set's default group, while RemoveItem
 * only detaches.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Gardavik.NuoGui.DomainModel.Library.Exceptions;

namespace Gardavik.NuoGui.DomainModel.GroupingModel
{
	public class Group
	{
		private readonly List<IGroupable> _associatedItems;

		public Group(GroupSet groupSet, IRelatedToGroup relatedObject)
		{
			GroupSet = groupSet;
			_associatedItems = new List<IGroupable>();
			RelatedObject = relatedObject;
		}

		public GroupSet GroupSet { get; private set; }
		public IEnumerable<IGroupable> AssociatedItems
		{
			get { return _associatedItems; }
		}

		private IRelatedToGroup _relatedObject;
		public IRelatedToGroup RelatedObject
		{
			get { return _relatedObject; }
			// The old object's Group is cleared before the new one is pointed at this group, so at
			// most one related object refers to this group. Assigning null only unlinks.
			internal set
			{
				if (_relatedObject != null)
					_relatedObject.Group = null;
				_relatedObject = value;
				if (_relatedObject != null)
					_relatedObject.Group = this;
			}
		}

		public Group AssociateItem(IGroupable item)
		{
			Group groupToRemoveBecauseOfOrthogonalize = null;
			if (!IsAssociatedItem(item))
			{
				if (!GroupSet.OverlapAllowed)
				{
					var disassociatedGroups = GroupSet.RemoveItem(item);
					// Finding more than one group means the set already held this item twice,
					// which an orthogonal set rejects.
					if (disassociatedGroups.Count() > 1)
					{
						throw new DomainModelException(string.Format(
							"Item '{0}' cannot be associated to more groups of orthogonal set '{1}'", item, GroupSet), this);
					}

					// The result is null when the item was in no group, otherwise the one group it
					// left, so the caller can act on it.
					groupToRemoveBecauseOfOrthogonalize = disassociatedGroups.FirstOrDefault();
				}
				_associatedItems.Add(item);
				item.Associate(this);
			}

			return groupToRemoveBecauseOfOrthogonalize;
		}

		public void DeassociateItem(IGroupable item)
		{
			if (_associatedItems.Remove(item))
			{
				item.Deassociate(this);

				var defaultGroup = GroupSet.DefaultGroup;
				if (defaultGroup != null && defaultGroup != this)
				{
					// The item goes back to the default group only when no group in the set still
					// holds it.
					if (!GroupSet.IsAssociatedItem(item))
						defaultGroup.AssociateItem(item);
				}
			}
		}

		public void RemoveItem(IGroupable item)
		{
			if (_associatedItems.Remove(item))
			{
				item.Deassociate(this);
			}
		}

		internal void DeassociateItems()
		{
			IGroupable groupable;
			// The loop takes the first item each time because DeassociateItem removes from the
			// list being read, which a foreach would not allow.
			while ((groupable = AssociatedItems.FirstOrDefault()) != null)
			{
				DeassociateItem(groupable);
			}
		}

		public bool IsAssociatedItem(IGroupable item)
		{
			return AssociatedItems.Contains(item);
		}
	}
}

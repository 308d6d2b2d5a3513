/*
 * A set of groups with an overlap rule and an optional default group. Groups are made through
 * CreateGroup. Items come in through the default group via AddItem or
 * AssociateUnassociatedToDefaultGroup. The overlap queries count how many groups hold each item,
 * and RemoveItem detaches an item from every group holding it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Gardavik.NuoGui.DomainModel.Library.Exceptions;

namespace Gardavik.NuoGui.DomainModel.GroupingModel
{
	public class GroupSet
	{
		private bool _overlapAllowed;
		private readonly List<Group> _groups;

		public bool OverlapAllowed
		{
			get { return _overlapAllowed; }
			set
			{
				// Turning overlap off fails while any item sits in two or more groups. The
				// constructor sets this property when there are no groups yet, so it cannot throw
				// there.
				if (!value && GetItemsWithOverlap().Count() > 0)
				{
					throw new DomainModelException(
						string.Format("Cannot set property OverlapAllowed to false, since there are groups with overlap"), this);
				}

				_overlapAllowed = value;
			}
		}

		public IEnumerable<Group> Groups
		{
			get { return _groups; }
		}

		public Group DefaultGroup { get; set; }

		public GroupSet(bool overlapAllowed)
		{
			_groups = new List<Group>();
			OverlapAllowed = overlapAllowed;
			DefaultGroup = null;
		}

		public void AssociateUnassociatedToDefaultGroup(IEnumerable<IGroupable> allItems)
		{
			if (DefaultGroup != null)
			{
				foreach (var item in allItems)
				{
					if (!IsAssociatedItem(item))
						DefaultGroup.AssociateItem(item);
				}
			}
		}

		public Group CreateGroup(bool setAsDefaultGroup, IRelatedToGroup relatedObject)
		{
			var newGroup = new Group(this, relatedObject);
			_groups.Add(newGroup);
			if (setAsDefaultGroup)
				DefaultGroup = newGroup;

			return newGroup;
		}

		public IRelatedToGroup RemoveGroup(Group group)
		{
			IRelatedToGroup relatedObj = null;
			if (_groups.Remove(group))
			{
				// The group is dropped from the list, and as default, before its items are
				// detached. The fallback check then ignores this group, and the items do not
				// return to it.
				if (group == DefaultGroup)
					DefaultGroup = null;
				group.DeassociateItems();

				relatedObj = group.RelatedObject;
				group.RelatedObject = null;
			}

			return relatedObj;
		}
		public IEnumerable<Group> GetAssociatedGroups(IGroupable item)
		{
			return Groups.Where(g => g.IsAssociatedItem(item));
		}

		public IEnumerable<IGroupable> GetItemsWithOverlap()
		{
			// If item A is in groups G1 and G2, it appears twice and counts as overlap. An item in
			// one group shows up only in GetItemsWithoutOverlap. Items in no group appear in
			// neither.
			return Groups.SelectMany(g => g.AssociatedItems)
						   .GroupBy(g => g, g => g)
						   .Where(gb => gb.Count() > 1)
						   .Select(gb => gb.Key);
		}

		public IEnumerable<IGroupable> GetItemsWithoutOverlap()
		{
			return Groups.SelectMany(g => g.AssociatedItems)
						.GroupBy(g => g, g => g)
						.Where(gb => gb.Count() == 1)
						.Select(gb => gb.Key);
		}

		public IEnumerable<Group> RemoveItem(IGroupable item)
		{
			// The list is built before removing, because the lazy query would find no groups
			// afterwards, and the caller relies on the returned groups.
			var associatedGroups = GetAssociatedGroups(item).ToList();
			foreach (var group in associatedGroups)
			{
				group.RemoveItem(item);
			}
			return associatedGroups;
		}

		public void AddItem(IGroupable item)
		{
			if (DefaultGroup != null)
				DefaultGroup.AssociateItem(item);
		}

		public IEnumerable<IGroupable> GetAssociatedItems()
		{
			return Groups.SelectMany(group => group.AssociatedItems).Distinct();
		}

		public IEnumerable<IGroupable> GetUnAssociatedItems(IEnumerable<IGroupable> allItems)
		{
			return allItems.Where(item => !IsAssociatedItem(item));
		}

		public bool IsAssociatedItem(IGroupable item)
		{
			return Groups.Any(g => g.IsAssociatedItem(item));
		}
	}
}

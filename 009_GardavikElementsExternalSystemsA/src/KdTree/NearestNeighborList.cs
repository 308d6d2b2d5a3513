using System.Collections.Generic;

namespace Gardavik.Elements.ExternalSystems.AutoCad.KdTree
{
	/*
	 * The n nearest candidates found so far, ordered by their squared distance (priority).
	 */
	class NearestNeighborList
	{
		private readonly int m_Capacity;
		private readonly List<KeyValuePair<object, double>> m_Items = new List<KeyValuePair<object, double>>();

		public NearestNeighborList(int capacity)
		{
			m_Capacity = capacity;
		}

		// A full list takes a candidate only when it is nearer than the furthest one, which it replaces.
		public bool insert(object value, double priority)
		{
			if(isCapacityReached())
			{
				if(priority >= getMaxPriority())
					return false;
				m_Items.RemoveAt(m_Items.Count - 1);
			}
			int i = m_Items.FindIndex(item => item.Value > priority);
			m_Items.Insert(i < 0 ? m_Items.Count : i, new KeyValuePair<object, double>(value, priority));
			return true;
		}

		public bool isCapacityReached()
		{
			return m_Items.Count >= m_Capacity;
		}

		public double getMaxPriority()
		{
			return m_Items.Count == 0 ? double.MaxValue : m_Items[m_Items.Count - 1].Value;
		}

		public object getHighest()
		{
			return m_Items.Count == 0 ? null : m_Items[m_Items.Count - 1].Key;
		}

		public object removeHighest()
		{
			object highest = getHighest();
			if(m_Items.Count > 0)
				m_Items.RemoveAt(m_Items.Count - 1);
			return highest;
		}
	}
}

/*
 * Carries two integers per item, a list lane and a forced priority, both zero by default. The pair
 * can be copied with Clone or InitializeFrom, and saved to or loaded from an XML element through
 * XmlSerializationContext.
 */
using System;
using System.Xml;

namespace MindFusion.Scheduling.WinForms
{
	// internal attached data class
	internal sealed class ItemAttachedData : ICloneable
	{
		private int listLane;
		private int forcePriority;

		public ItemAttachedData()
		{
			listLane = 0;
			forcePriority = 0;
		}

		#region ICloneable Members

		public object Clone()
		{
			ItemAttachedData clone = new ItemAttachedData();
			clone.ListLane = ListLane;
			clone.ForcePriority = ForcePriority;

			return clone;
		}

		/// <summary>
		/// Copies both values from data, which must be non-null. Unlike Clone, it fills this
		/// existing instance instead of creating a new one.
		/// </summary>
		public void InitializeFrom(ItemAttachedData data)
		{
			ListLane = data.ListLane;
			ForcePriority = data.ForcePriority;
		}

		public void SaveTo(XmlElement element, XmlSerializationContext context)
		{
			context.WriteInt(listLane, "listLane", element);
			context.WriteInt(forcePriority, "forcePriority", element);
			// A fixed 0 is written under actualListLane. LoadFrom reads that value back and
			// discards it, so it never affects the loaded state.
			context.WriteInt(0, "actualListLane", element);
		}

		public void LoadFrom(XmlElement element, XmlSerializationContext context)
		{
			listLane = context.ReadInt("listLane", element);
			forcePriority = context.ReadInt("forcePriority", element);
			context.ReadInt("actualListLane", element);
		}

		#endregion

		public int ListLane 
		{ 
			get { return listLane; }
			set { listLane = value; }
		}

		public int ForcePriority
		{
			get { return forcePriority; }
			set { forcePriority = value; }
		}
	}
}

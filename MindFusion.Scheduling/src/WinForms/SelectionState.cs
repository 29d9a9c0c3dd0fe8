/*
 * Snapshots a calendar selection into a byte array and can later apply it again. The constructor
 * writes the date count, each date as ticks, then for contact, resource, location and task a
 * presence flag followed by the id. ApplyOn reads the data back in the same order, looks up the
 * ids in the schedule's collections and rebuilds the selection. Writer and reader must stay in
 * step, so any change to the field order has to be made in both.
 */
using System;
using System.IO;
using System.Collections.Generic;

namespace MindFusion.Scheduling.WinForms
{
    public sealed class SelectionState
    {
		private byte[] image;

		internal SelectionState(Selection selection)
		{
			MemoryStream stream = new MemoryStream();
			BinaryWriter writer = new BinaryWriter(stream);

			IList<DateTime> selectedRanges = selection.Ranges;

			// Ranges is a flat list of dates that is restored as start and end pairs, so the count
			// is of dates, not ranges.
			writer.Write(selectedRanges.Count);
			foreach(DateTime date in selectedRanges)
			{
				WriteDate(writer, date);
			}

			if (selection.Contact != null)
			{
				writer.Write(true);
				writer.Write(selection.Contact.Id);
			}
			else writer.Write(false);

			if (selection.Resource != null)
			{
				writer.Write(true);
				writer.Write(selection.Resource.Id);
			}
			else writer.Write(false);

			if (selection.Location != null)
			{
				writer.Write(true);
				writer.Write(selection.Location.Id);
			}
			else writer.Write(false);

			if (selection.Task != null)
			{
				writer.Write(true);
				writer.Write(selection.Task.Id);
			}
			else writer.Write(false);

			// The stream is rewound and copied into a new array, so the snapshot holds only bytes
			// and ids, not the live objects.
			stream.Seek(0, SeekOrigin.Begin);
			this.image = new Byte[stream.Length];
			stream.Read(this.image, 0, this.image.Length);
		
			stream.Close();
		}

		internal void ApplyOn(Selection selection)
		{
			MemoryStream stream = new MemoryStream(this.image);
			stream.Seek(0, SeekOrigin.Begin);
			BinaryReader reader = new BinaryReader(stream);

			List<DateTime> ranges = new List<DateTime>();
			int rangeCount;
			for(rangeCount = reader.ReadInt32(); rangeCount>0; rangeCount--)
			{
				ranges.Add(ReadDate(reader));
			}

			Contact contact = null;
			Resource resource = null;
			Location location = null;
			Task task = null;

			if(reader.ReadBoolean())
			{
				string id = reader.ReadString();
				// Ids are looked up in the current schedule, and for tasks the indexer returns
				// null when no task has that id.
				contact = selection.Calendar.Schedule.Contacts[id];
			}

			if (reader.ReadBoolean())
			{
				string id = reader.ReadString();
				resource = selection.Calendar.Schedule.Resources[id];
			}

			if (reader.ReadBoolean())
			{
				string id = reader.ReadString();
				location = selection.Calendar.Schedule.Locations[id];
			}

			if (reader.ReadBoolean())
			{
				string id = reader.ReadString();
				task = selection.Calendar.Schedule.Tasks[id];
			}

			// The selection is reset and refilled with its Changed event silenced, so handlers do
			// not see the steps in between.
			selection.SilenceChangedEvent = true;
			selection.Reset();
			// Dates are taken two at a time, so four dates become two ranges, each restored with
			// the same contact, resource, location and task.
			for(int rangeIndex = 0; rangeIndex < ranges.Count; rangeIndex+=2)
			{
				DateTime startRange = ranges[rangeIndex];
				DateTime endRange = ranges[rangeIndex+1];
				selection.Add(startRange, endRange, contact, resource, location, task);
			}
			selection.SilenceChangedEvent = false;
		}


		static void WriteDate(BinaryWriter writer, DateTime date)
		{
			// Only the ticks are stored, so restored dates come back with an unspecified DateTime
			// kind.
			writer.Write(date.Ticks);
		}

		static DateTime ReadDate(BinaryReader reader)
		{
			return new DateTime(reader.ReadInt64());
		}
    }
}

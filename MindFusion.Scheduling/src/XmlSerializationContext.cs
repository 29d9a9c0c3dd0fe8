using System;
using System.Collections;

using System.IO;
using System.Drawing;
#if WINFORMS
using System.Windows.Forms;
#endif

using System.Xml;

using MindFusion.Drawing;
using MindFusion.Scheduling;

using Brush = MindFusion.Drawing.Brush;
using Pen = MindFusion.Drawing.Pen;
using SolidBrush = MindFusion.Drawing.SolidBrush;

namespace MindFusion.Scheduling
{
	/// <summary>
	/// Encapsulates operations of saving and loading schedule objects to and from XML documents.
	/// </summary>
	public sealed class XmlSerializationContext : SerializationContext
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="XmlSerializationContext"/> class.
		/// </summary>
		/// <param name="schedule">The schedule.</param>
		/// <param name="fileVersion">The file version.</param>
		/// <param name="document">The XML document.</param>
		public XmlSerializationContext(Schedule schedule, int fileVersion, XmlDocument document) :
			base(schedule, fileVersion)
		{
			this.document = document;
			this.brushes = new Hashtable();
			this.images = new Hashtable();
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="XmlSerializationContext"/> class.
		/// </summary>
		/// <param name="schedule">The schedule.</param>
		/// <param name="document">The XML document.</param>
		public XmlSerializationContext(Schedule schedule, XmlDocument document) :
			this(schedule, Schedule.CurrentVersion, document)
		{ }

		internal void SaveItem(Item item, XmlElement collectionElement, string elementName)
		{
			bool add = false;
			XmlElement itemElement;
			if (elementName != null && elementName.Length != 0)
			{
				add = true;
				itemElement = document.CreateElement(elementName);
				collectionElement.AppendChild(itemElement);
			}
			else
				itemElement = collectionElement;

			if (Schedule.TypeTable.ContainsKey(item.GetType()))
			{
				ClassDescriptor descriptor = Schedule.TypeTable[item.GetType()];
				if (descriptor != null)
				{
					if (add)
					{
						itemElement.SetAttribute("class", descriptor.ClassId);
						itemElement.SetAttribute("version", Converter.FromInt32(descriptor.ClassVersion));
					}
					else
					{
						WriteString(descriptor.ClassId, "class", itemElement);
						WriteInt(descriptor.ClassVersion, "version", itemElement);
					}

					item.SaveTo(itemElement, this);
					return;
				}
			}

			throw new InvalidOperationException(
				string.Format(
					"{0} cannot be serialized because its class has not " +
					"been registered for serialization. Use RegisterItemClass to " +
					"do that.",
					item));
		}

		internal void SaveResource(Resource resource, XmlElement collectionElement, string elementName)
		{
			XmlElement element = document.CreateElement(elementName);
			collectionElement.AppendChild(element);

			if (Schedule.TypeTable.ContainsKey(resource.GetType()))
			{
				ClassDescriptor descriptor = Schedule.TypeTable[resource.GetType()];
				if (descriptor != null)
				{
					element.SetAttribute("class", descriptor.ClassId);
					element.SetAttribute("version", Converter.FromInt32(descriptor.ClassVersion));

					resource.SaveTo(element, this);
					return;
				}
			}

			throw new InvalidOperationException(
				string.Format(
					"{0} cannot be serialized because its class has not " +
					"been registered for serialization. Use RegisterResourceClass to " +
					"do that.",
					resource));
		}

		/// <summary>
		/// Appends an empty child element to the parent element and returns it.
		/// </summary>
		/// <param name="elementName">The name of the child element to be created.</param>
		/// <param name="parentElement">The parent element.</param>
		/// <returns>The element that was added to the parent.</returns>
		public XmlElement AddChildElement(string elementName, XmlElement parentElement)
		{
			XmlElement child = document.CreateElement(elementName);
			parentElement.AppendChild(child);

			return child;
		}

		/// <summary>
		/// Appends an element with specified inner text to the parent element.
		/// </summary>
		/// <param name="elementName">The name of the element to be created.</param>
		/// <param name="parentElement">The parent element.</param>
		/// <param name="innerText">The inner text of the new element.</param>
		/// <returns>The element that was added to the parent.</returns>
		public XmlElement AddChildElement(string elementName, XmlElement parentElement, string innerText)
		{
			XmlElement child = AddChildElement(elementName, parentElement);
			child.InnerText = innerText;

			return child;
		}

		/// <summary>
		/// Creates an XmlElement and sets the specified string as its inner text.
		/// Adds the new element to specified parent element.
		/// </summary>
		/// <param name="value">Inner text for the new element.</param>
		/// <param name="elementName">The qualified name of the element to be added to the document.</param>
		/// <param name="parentElement">The parent element.</param>
		/// <returns>The created XmlElement.</returns>
		public XmlElement WriteString(string value, string elementName, XmlElement parentElement)
		{
			return AddChildElement(elementName, parentElement, value);
		}

		/// <summary>
		/// Creates an XmlElement and sets the specified bool as its inner text.
		/// Adds the new element to specified parent element.
		/// </summary>
		/// <param name="value">Inner text for the new element.</param>
		/// <param name="elementName">The qualified name of the element to be added to the document.</param>
		/// <param name="parentElement">The parent element.</param>
		/// <returns>The created XmlElement.</returns>
		public XmlElement WriteBool(bool value, string elementName, XmlElement parentElement)
		{
			return AddChildElement(elementName, parentElement, Converter.FromBoolean(value));
		}

		/// <summary>
		/// Creates an XmlElement and sets the specified char as its inner text.
		/// Adds the new element to specified parent element.
		/// </summary>
		/// <param name="value">Inner text for the new element.</param>
		/// <param name="elementName">The qualified name of the element to be added to the document.</param>
		/// <param name="parentElement">The parent element.</param>
		/// <returns>The created XmlElement.</returns>
		public XmlElement WriteChar(char value, string elementName, XmlElement parentElement)
		{
			return AddChildElement(elementName, parentElement, Converter.FromChar(value));
		}

		/// <summary>
		/// Creates an XmlElement and sets the specified decimal as its inner text.
		/// Adds the new element to specified parent element.
		/// </summary>
		/// <param name="value">Inner text for the new element.</param>
		/// <param name="elementName">The qualified name of the element to be added to the document.</param>
		/// <param name="parentElement">The parent element.</param>
		/// <returns>The created XmlElement.</returns>
		public XmlElement WriteDecimal(decimal value, string elementName, XmlElement parentElement)
		{
			return AddChildElement(elementName, parentElement, Converter.FromDecimal(value));
		}

		/// <summary>
		/// Creates an XmlElement and sets the specified byte as its inner text.
		/// Adds the new element to specified parent element.
		/// </summary>
		/// <param name="value">Inner text for the new element.</param>
		/// <param name="elementName">The qualified name of the element to be added to the document.</param>
		/// <param name="parentElement">The parent element.</param>
		/// <returns>The created XmlElement.</returns>
		public XmlElement WriteByte(byte value, string elementName, XmlElement parentElement)
		{
			return AddChildElement(elementName, parentElement, Converter.FromByte(value));
		}

		/// <summary>
		/// Creates an XmlElement and sets the specified sbyte as its inner text.
		/// Adds the new element to specified parent element.
		/// </summary>
		/// <param name="value">Inner text for the new element.</param>
		/// <param name="elementName">The qualified name of the element to be added to the document.</param>
		/// <param name="parentElement">The parent element.</param>
		/// <returns>The created XmlElement.</returns>
		public XmlElement WriteSByte(sbyte value, string elementName, XmlElement parentElement)
		{
			return AddChildElement(elementName, parentElement, Converter.FromSByte(value));
		}

		/// <summary>
		/// Creates an XmlElement and sets the specified int as its inner text.
		/// Adds the new element to specified parent element.
		/// </summary>
		/// <param name="value">Inner text for the new element.</param>
		/// <param name="elementName">The qualified name of the element to be added to the document.</param>
		/// <param name="parentElement">The parent element.</param>
		/// <returns>The created XmlElement.</returns>
		public XmlElement WriteInt(int value, string elementName, XmlElement parentElement)
		{
			return AddChildElement(elementName, parentElement, Converter.FromInt32(value));
		}

		/// <summary>
		/// Creates an XmlElement and sets the specified short as its inner text.
		/// Adds the new element to specified parent element.
		/// </summary>
		/// <param name="value">Inner text for the new element.</param>
		/// <param name="elementName">The qualified name of the element to be added to the document.</param>
		/// <param name="parentElement">The parent element.</param>
		/// <returns>The created XmlElement.</returns>
		public XmlElement WriteShort(short value, string elementName, XmlElement parentElement)
		{
			return AddChildElement(elementName, parentElement, Converter.FromInt16(value));
		}

		/// <summary>
		/// Creates an XmlElement and sets the specified long as its inner text.
		/// Adds the new element to specified parent element.
		/// </summary>
		/// <param name="value">Inner text for the new element.</param>
		/// <param name="elementName">The qualified name of the element to be added to the document.</param>
		/// <param name="parentElement">The parent element.</param>
		/// <returns>The created XmlElement.</returns>
		public XmlElement WriteLong(long value, string elementName, XmlElement parentElement)
		{
			return AddChildElement(elementName, parentElement, Converter.FromInt64(value));
		}

		/// <summary>
		/// Creates an XmlElement and sets the specified uint as its inner text.
		/// Adds the new element to specified parent element.
		/// </summary>
		/// <param name="value">Inner text for the new element.</param>
		/// <param name="elementName">The qualified name of the element to be added to the document.</param>
		/// <param name="parentElement">The parent element.</param>
		/// <returns>The created XmlElement.</returns>
		public XmlElement WriteUInt(uint value, string elementName, XmlElement parentElement)
		{
			return AddChildElement(elementName, parentElement, Converter.FromUInt32(value));
		}

		/// <summary>
		/// Creates an XmlElement and sets the specified ushort as its inner text.
		/// Adds the new element to specified parent element.
		/// </summary>
		/// <param name="value">Inner text for the new element.</param>
		/// <param name="elementName">The qualified name of the element to be added to the document.</param>
		/// <param name="parentElement">The parent element.</param>
		/// <returns>The created XmlElement.</returns>
		public XmlElement WriteUShort(ushort value, string elementName, XmlElement parentElement)
		{
			return AddChildElement(elementName, parentElement, Converter.FromUInt16(value));
		}

		/// <summary>
		/// Creates an XmlElement and sets the specified ulong as its inner text.
		/// Adds the new element to specified parent element.
		/// </summary>
		/// <param name="value">Inner text for the new element.</param>
		/// <param name="elementName">The qualified name of the element to be added to the document.</param>
		/// <param name="parentElement">The parent element.</param>
		/// <returns>The created XmlElement.</returns>
		public XmlElement WriteULong(ulong value, string elementName, XmlElement parentElement)
		{
			return AddChildElement(elementName, parentElement, Converter.FromUInt64(value));
		}

		/// <summary>
		/// Creates an XmlElement and sets the specified float as its inner text.
		/// Adds the new element to specified parent element.
		/// </summary>
		/// <param name="value">Inner text for the new element.</param>
		/// <param name="elementName">The qualified name of the element to be added to the document.</param>
		/// <param name="parentElement">The parent element.</param>
		/// <returns>The created XmlElement.</returns>
		public XmlElement WriteFloat(float value, string elementName, XmlElement parentElement)
		{
			return AddChildElement(elementName, parentElement, Converter.FromSingle(value));
		}

		/// <summary>
		/// Creates an XmlElement and sets the specified double as its inner text.
		/// Adds the new element to specified parent element.
		/// </summary>
		/// <param name="value">Inner text for the new element.</param>
		/// <param name="elementName">The qualified name of the element to be added to the document.</param>
		/// <param name="parentElement">The parent element.</param>
		/// <returns>The created XmlElement.</returns>
		public XmlElement WriteDouble(double value, string elementName, XmlElement parentElement)
		{
			return AddChildElement(elementName, parentElement, Converter.FromDouble(value));
		}

		/// <summary>
		/// Writes the specified brush element.
		/// </summary>
		/// <param name="brush">The brush.</param>
		/// <param name="elementName">The qualified name of the element to be added to the document.</param>
		/// <param name="parentElement">The parent element.</param>
		/// <returns>The created element.</returns>
		public XmlElement WriteBrush(Brush brush, string elementName, XmlElement parentElement)
		{
			if (brush == null)
				return null;

			int key;
			if (brushes.Contains(brush))
				key = (int)brushes[brush];
			else
			{
				key = brushes.Count;
				brushes[brush] = key;
			}

			XmlElement element = AddChildElement(elementName, parentElement);
			element.SetAttribute("id", Converter.FromInt32(key));

			return element;
		}

		internal void WriteBrushes(XmlElement parentElement)
		{
			XmlElement brushesElement = AddChildElement("brushes", parentElement);
			foreach (Brush brush in brushes.Keys)
			{
				int key = (int)brushes[brush];

				XmlElement element = AddChildElement("brush", brushesElement);
				element.SetAttribute("index", Converter.FromInt32(key));

				if (brush is SolidBrush)
				{
					SolidBrush solidBrush = brush as SolidBrush;
					element.SetAttribute("type", "Solid");
					WriteColor(solidBrush.Color, "color", element);
				}
			}
		}

		/// <summary>
		/// Writes the specified float[] element.
		/// </summary>
		/// <param name="array">The array to be saved.</param>
		/// <param name="elementName">Name of the element.</param>
		/// <param name="subElementName">Name of the sub element.</param>
		/// <param name="parentElement">Name of the parent element.</param>
		public XmlElement WriteFloatArray(float[] array, string elementName, string subElementName, XmlElement parentElement)
		{
			if (array == null)
				return null;

			XmlElement arrayElement = AddChildElement(elementName, parentElement);
			foreach (float value in array)
			{
				WriteFloat(value, subElementName, arrayElement);
			}

			return arrayElement;
		}

		/// <summary>
		/// Writes the specified Color[] element.
		/// </summary>
		/// <param name="array">The array to be saved.</param>
		/// <param name="elementName">Name of the element.</param>
		/// <param name="subElementName">Name of the sub element.</param>
		/// <param name="parentElement">Name of the parent element.</param>
		public XmlElement WriteColorArray(Color[] array, string elementName, string subElementName, XmlElement parentElement)
		{
			if (array == null)
				return null;

			XmlElement arrayElement = AddChildElement(elementName, parentElement);
			foreach (Color color in array)
			{
				WriteColor(color, subElementName, arrayElement);
			}

			return arrayElement;
		}

		/// <summary>
		/// Writes the specified pen element.
		/// </summary>
		/// <param name="pen">The pen.</param>
		/// <param name="elementName">The qualified name of the element to be added to the document.</param>
		/// <param name="parentElement">The parent element.</param>
		/// <returns>The created element.</returns>
		public XmlElement WritePen(Pen pen, string elementName, XmlElement parentElement)
		{
			if (pen == null)
				return null;

			XmlElement element = AddChildElement(elementName, parentElement);
			WriteColor(pen.Color, "color", element);

			return element;
		}

		/// <summary>
		/// Writes the specified DateTime element.
		/// </summary>
		/// <param name="value">The value.</param>
		/// <param name="elementName">The qualified name of the element to be added to the document.</param>
		/// <param name="parentElement">The parent element.</param>
		/// <returns>The created element.</returns>
		public XmlElement WriteDateTime(DateTime value, string elementName, XmlElement parentElement)
		{
			XmlElement dataElement = AddChildElement(elementName, parentElement);
			WriteInt(value.Year, "year", dataElement);
			WriteInt(value.Month, "month", dataElement);
			WriteInt(value.Day, "day", dataElement);
			WriteInt(value.Hour, "hour", dataElement);
			WriteInt(value.Minute, "minute", dataElement);
			WriteInt(value.Second, "second", dataElement);
			WriteInt(value.Millisecond, "millisecond", dataElement);

			return dataElement;
		}

		/// <summary>
		/// Writes the reminder element.
		/// </summary>
		/// <param name="reminder">The reminder.</param>
		/// <param name="elementName">The qualified name of the element to be added to the document.</param>
		/// <param name="parentElement">The parent element.</param>
		/// <returns>The created element.</returns>
		public XmlElement WriteReminder(Reminder reminder, string elementName, XmlElement parentElement)
		{
			XmlElement dataElement = AddChildElement(elementName, parentElement);

			if (reminder != null)
				reminder.SaveTo(dataElement, this);

			return dataElement;
		}

		/// <summary>
		/// Writes the recurrence element.
		/// </summary>
		/// <param name="recurrence">The recurrence.</param>
		/// <param name="elementName">The qualified name of the element to be added to the document.</param>
		/// <param name="parentElement">The parent element.</param>
		/// <returns>The created element.</returns>
		public XmlElement WriteRecurrence(Recurrence recurrence, string elementName, XmlElement parentElement)
		{
			XmlElement dataElement = AddChildElement(elementName, parentElement);

			if (recurrence != null)
				recurrence.SaveTo(dataElement, this);

			return dataElement;
		}

		/// <summary>
		/// Writes the pair of custom brushes element.
		/// </summary>
		/// <param name="customBrushes">The custom brushes.</param>
		/// <param name="elementName">The qualified name of the element to be added to the document.</param>
		/// <param name="parentElement">The parent element.</param>
		/// <returns>The created element.</returns>
		public XmlElement WriteCustomBrushes(CustomBrushes customBrushes, string elementName, XmlElement parentElement)
		{
			XmlElement element = AddChildElement(elementName, parentElement);
			WriteBrush(customBrushes.PrimaryBrush, "primary", element);
			WriteBrush(customBrushes.SecondaryBrush, "secondary", element);

			return element;
		}

		/// <summary>
		/// Writes the items style element.
		/// </summary>
		/// <param name="style">The style.</param>
		/// <param name="elementName">The qualified name of the element to be added to the document.</param>
		/// <param name="parentElement">The parent element.</param>
		/// <returns>The created element.</returns>
		public XmlElement WriteStyle(Style style, string elementName, XmlElement parentElement)
		{
			XmlElement element = AddChildElement(elementName, parentElement);
			if (style != null)
			{
				WriteColor(style.BorderBottomColor, "borderBottomColor", element);
				WriteInt(style.BorderBottomWidth, "borderBottomWidth", element);
				WriteColor(style.BorderLeftColor, "borderLeftColor", element);
				WriteInt(style.BorderLeftWidth, "borderLeftWidth", element);
				WriteColor(style.BorderRightColor, "borderRightColor", element);
				WriteInt(style.BorderRightWidth, "borderRightWidth", element);
				WriteColor(style.BorderTopColor, "borderTopColor", element);
				WriteInt(style.BorderTopWidth, "borderTopWidth", element);
				WriteBrush(style.Brush, "brush", element);
				WriteColor(style.FillColor, "fillColor", element);
				WriteFont(style.Font, "font", element);
				WriteColor(style.HeaderBorderBottomColor, "headerBorderBottomColor", element);
				WriteInt(style.HeaderBorderBottomWidth, "headerBorderBottomWidth", element);
				WriteColor(style.HeaderBorderLeftColor, "headerBorderLeftColor", element);
				WriteInt(style.HeaderBorderLeftWidth, "headerBorderLeftWidth", element);
				WriteColor(style.HeaderBorderRightColor, "headerBorderRightColor", element);
				WriteInt(style.HeaderBorderRightWidth, "headerBorderRightWidth", element);
				WriteColor(style.HeaderBorderTopColor, "headerBorderTopColor", element);
				WriteInt(style.HeaderBorderTopWidth, "headerBorderTopWidth", element);
				WriteBrush(style.HeaderBrush, "headerBrush", element);
				WriteFont(style.HeaderFont, "headerFont", element);
				WriteString(style.HeaderTextAlignment.ToString(), "headerTextAlignment", element);
				WriteInt(style.HeaderTextBottomMargin, "headerTextBottomMargin", element);
				WriteColor(style.HeaderTextColor, "headerTextColor", element);
				WriteInt(style.HeaderTextLeftMargin, "headerTextLeftMargin", element);
				WriteInt(style.HeaderTextRightMargin, "headerTextRightMargin", element);
				WriteInt(style.HeaderTextTopMargin, "headerTextTopMargin", element);
				WriteImage(style.Image, "image", element);
				WriteString(style.ImageAlignment.ToString(), "imageAlignment", element);
				WriteInt(style.ImageIndex, "imageIndex", element);
				WriteColor(style.LineColor, "lineColor", element);
				WriteString(style.TextAlignment.ToString(), "textAlignment", element);
				WriteInt(style.TextBottomMargin, "textBottomMargin", element);
				WriteColor(style.TextColor, "textColor", element);
				WriteInt(style.TextLeftMargin, "textLeftMargin", element);
				WriteInt(style.TextRightMargin, "textRightMargin", element);
				WriteInt(style.TextTopMargin, "textTopMargin", element);
			}

			return element;
		}

		/// <summary>
		/// Writes the specified font element.
		/// </summary>
		/// <param name="font">The font.</param>
		/// <param name="elementName">The qualified name of the element to be added to the document.</param>
		/// <param name="parentElement">The parent element.</param>
		/// <returns>The created element.</returns>
		public XmlElement WriteFont(Font font, string elementName, XmlElement parentElement)
		{
			if (font == null)
				return null;

			XmlElement element = AddChildElement(elementName, parentElement);
			WriteString(font.Name, "name", element);
			WriteFloat(font.Size, "size", element);
			WriteBool((font.Style & FontStyle.Bold) != 0, "bold", element);
			WriteBool((font.Style & FontStyle.Italic) != 0, "italic", element);
			WriteBool((font.Style & FontStyle.Underline) != 0, "underline", element);
			WriteBool((font.Style & FontStyle.Strikeout) != 0, "strikeout", element);
			return element;
		}

		/// <summary>
		/// Creates an XmlElement and sets the specified enumeration value as its inner text.
		/// Adds the new element to specified parent element.
		/// </summary>
		/// <param name="value">Enumeration value.</param>
		/// <param name="elementName">The qualified name of the element to be added to the document.</param>
		/// <param name="parentElement">The parent element.</param>
		/// <returns>The created XmlElement.</returns>
		public XmlElement WriteEnum(object value, string elementName, XmlElement parentElement)
		{
			return WriteInt((int)value, elementName, parentElement);
		}

		/// <summary>
		/// Creates an XmlElement and sets the specified stream as its inner text.
		/// Adds the new element to specified parent element.
		/// </summary>
		/// <param name="stream">The stream.</param>
		/// <param name="elementName">The qualified name of the element to be added to the document.</param>
		/// <param name="parentElement">The parent element.</param>
		/// <returns>The created XmlElement.</returns>
		public XmlElement WriteStream(Stream stream, string elementName, XmlElement parentElement)
		{
			return WriteString(Converter.FromStream(stream), elementName, parentElement);
		}

		/// <summary>
		/// Writes the image element.
		/// </summary>
		/// <param name="image">The image.</param>
		/// <param name="elementName">The qualified name of the element to be added to the document.</param>
		/// <param name="parentElement">The parent element.</param>
		/// <returns>The created XmlElement.</returns>
		public XmlElement WriteImage(Image image, string elementName, XmlElement parentElement)
		{
			if (image == null)
				return null;

			int key;
			if (images.Contains(image))
				key = (int)images[image];
			else
			{
				key = images.Count;
				images[image] = key;
			}

			XmlElement element = AddChildElement(elementName, parentElement);
			element.SetAttribute("id", Converter.FromInt32(key));

			return element;
		}

		/// <summary>
		/// Creates an XmlElement and sets the specified color as its inner text.
		/// Adds the new element to specified parent element.
		/// </summary>
		/// <param name="color">The color.</param>
		/// <param name="elementName">The qualified name of the element to be added to the document.</param>
		/// <param name="parentElement">The parent element.</param>
		/// <returns>The created XmlElement.</returns>
		public XmlElement WriteColor(Color color, string elementName, XmlElement parentElement)
		{
			return AddChildElement(elementName, parentElement, Converter.FromColor(color));
		}

		/// <summary>
		/// Writes the hashtable element.
		/// </summary>
		/// <param name="hashtable">The hashtable.</param>
		/// <param name="elementName">The qualified name of the element to be added to the document.</param>
		/// <param name="parentElement">The parent element.</param>
		/// <returns>The created XmlElement.</returns>
		public XmlElement WriteHashtable(Hashtable hashtable, string elementName, XmlElement parentElement)
		{
			if (hashtable == null)
				return null;

			XmlElement element = AddChildElement(elementName, parentElement);
			foreach (object key in hashtable.Keys)
			{
				object val = hashtable[key];

				XmlElement tableElement = AddChildElement("pair", element);
				WriteObject(key, "key", tableElement);
				WriteObject(val, "value", tableElement);
			}

			return element;
		}

		private XmlElement WriteObject(object value, string elementName, XmlElement parentElement, bool raiseIfNotSerializable)
		{
			if (value == null)
				return null;

			int type = 0;
			XmlElement dataElement = null;

			string strval = value as string;
			if (strval != null)
			{
				type = 1;
				dataElement = WriteString(strval, elementName, parentElement);
			}
			if (value is bool)
			{
				type = 2;
				dataElement = WriteBool((bool)value, elementName, parentElement);
			}
			if (value is byte)
			{
				type = 3;
				dataElement = WriteByte((byte)value, elementName, parentElement);
			}
			if (value is char)
			{
				type = 4;
				dataElement = WriteChar((char)value, elementName, parentElement);
			}
			if (value is decimal)
			{
				type = 5;
				dataElement = WriteDecimal((decimal)value, elementName, parentElement);
			}
			if (value is double)
			{
				type = 6;
				dataElement = WriteDouble((double)value, elementName, parentElement);
			}
			if (value is short)
			{
				type = 7;
				dataElement = WriteShort((short)value, elementName, parentElement);
			}
			if (value is int)
			{
				type = 8;
				dataElement = WriteInt((int)value, elementName, parentElement);
			}
			if (value is long)
			{
				type = 9;
				dataElement = WriteLong((long)value, elementName, parentElement);
			}
			if (value is sbyte)
			{
				type = 10;
				dataElement = WriteSByte((sbyte)value, elementName, parentElement);
			}
			if (value is float)
			{
				type = 11;
				dataElement = WriteFloat((float)value, elementName, parentElement);
			}
			if (value is ushort)
			{
				type = 12;
				dataElement = WriteUShort((ushort)value, elementName, parentElement);
			}
			if (value is uint)
			{
				type = 13;
				dataElement = WriteUInt((uint)value, elementName, parentElement);
			}
			if (value is ulong)
			{
				type = 14;
				dataElement = WriteULong((ulong)value, elementName, parentElement);
			}

			if (dataElement != null)
				dataElement.SetAttribute("type", Converter.FromInt32(type));
			else if (raiseIfNotSerializable)
				throw new InvalidOperationException(
					string.Format(
						"{0} cannot be serialized because its type is not supported.",
						value));

			return dataElement;
		}

		/// <summary>
		/// Writes the object element.
		/// </summary>
		/// <param name="value">The value.</param>
		/// <param name="elementName">The qualified name of the element to be added to the document.</param>
		/// <param name="parentElement">The parent element.</param>
		/// <returns>The created XmlElement.</returns>
		public XmlElement WriteObject(object value, string elementName, XmlElement parentElement)
		{
			return WriteObject(value, elementName, parentElement, true);
		}

		/// <summary>
		/// Writes the tag element.
		/// </summary>
		/// <param name="item">The item.</param>
		/// <param name="tagValue">The tag value.</param>
		/// <param name="elementName">The qualified name of the element to be added to the document.</param>
		/// <param name="parentElement">The parent element.</param>
		/// <returns>The created XmlElement.</returns>
		public XmlElement WriteTag(object item, object tagValue, string elementName, XmlElement parentElement)
		{
			if (tagValue == null)
				return null;

			XmlElement element = AddChildElement(elementName, parentElement);

			if (!Schedule.RaiseSerializeTag(item, tagValue, element, this))
			{
				parentElement.RemoveChild(element);

				WriteObject(tagValue, elementName, parentElement, false);
			}

			return element;
		}

		internal Item LoadItem(XmlElement element)
		{
			string typeId = null;
			if (element.HasAttribute("class"))
				typeId = element.GetAttribute("class");
			else
				typeId = element.GetAttribute("classId");

			if (typeId == "")
			{
				typeId = ReadString("class", element);
				if (typeId == "")
					typeId = ReadString("classId", element);
			}
			if (typeId == "")
				typeId = ReadString("classid", element);

			int version;
			if (element.HasAttribute("version"))
				version = Converter.ToInt32(element.GetAttribute("version"));
			else
				version = ReadInt("version", element);

			Item item = InstantiateItem(typeId);
			this.classVersion = version;
			item.LoadFrom(element, this);
			return item;
		}

		internal Resource LoadResource(XmlElement element)
		{
			string typeId = null;
			if (element.HasAttribute("class"))
				typeId = element.GetAttribute("class");
			else
				typeId = element.GetAttribute("classId");

			int version = 1;
			if (element.HasAttribute("version"))
				version = Converter.ToInt32(element.GetAttribute("version"));

			Resource resource = InstantiateResource(typeId);
			this.classVersion = version;
			resource.LoadFrom(element, this);
			return resource;
		}

		/// <summary>
		/// Reads an element from XML document and returns its inner text.
		/// </summary>
		/// <param name="elementName">Name of the element to be read.</param>
		/// <param name="parentElement">The parent element.</param>
		/// <returns>The content of the specified element.</returns>
		public string ReadString(string elementName, XmlElement parentElement)
		{
			XmlElement element = Utilities.SelectSingleNode(parentElement, elementName);
			if (element == null)
				return "";

			return element.InnerText;
		}

		/// <summary>
		/// Reads an element from XML document and converts its inner text into bool.
		/// </summary>
		/// <param name="elementName">Name of the element to be read.</param>
		/// <param name="parentElement">The parent element.</param>
		/// <param name="defaultValue">The value that will be returned if the node is missing.</param>
		/// <returns>The content of the specified element.</returns>
		public bool ReadBool(string elementName, XmlElement parentElement, bool defaultValue)
		{
			XmlElement element = Utilities.SelectSingleNode(parentElement, elementName);
			if (element == null)
				return defaultValue;

			return Converter.ToBoolean(element.InnerText);
		}

		/// <summary>
		/// Reads an element from XML document and converts its inner text into bool.
		/// </summary>
		/// <param name="elementName">Name of the element to be read.</param>
		/// <param name="parentElement">The parent element.</param>
		/// <returns>The content of the specified element.</returns>
		public bool ReadBool(string elementName, XmlElement parentElement)
		{
			return ReadBool(elementName, parentElement, false);
		}

		/// <summary>
		/// Reads an element from XML document and converts its inner text into decimal.
		/// </summary>
		/// <param name="elementName">Name of the element to be read.</param>
		/// <param name="parentElement">The parent element.</param>
		/// <returns>The content of the specified element.</returns>
		public decimal ReadDecimal(string elementName, XmlElement parentElement)
		{
			XmlElement element = Utilities.SelectSingleNode(parentElement, elementName);
			if (element == null)
				return 0;

			return Converter.ToDecimal(element.InnerText);
		}

		/// <summary>
		/// Reads an element from XML document and converts its inner text into byte.
		/// </summary>
		/// <param name="elementName">Name of the element to be read.</param>
		/// <param name="parentElement">The parent element.</param>
		/// <returns>The content of the specified element.</returns>
		public byte ReadByte(string elementName, XmlElement parentElement)
		{
			XmlElement element = Utilities.SelectSingleNode(parentElement, elementName);
			if (element == null)
				return 0;

			return Converter.ToByte(element.InnerText);
		}

		/// <summary>
		/// Reads an element from XML document and converts its inner text into sbyte.
		/// </summary>
		/// <param name="elementName">Name of the element to be read.</param>
		/// <param name="parentElement">The parent element.</param>
		/// <returns>The content of the specified element.</returns>
		public sbyte ReadSByte(string elementName, XmlElement parentElement)
		{
			XmlElement element = Utilities.SelectSingleNode(parentElement, elementName);
			if (element == null)
				return 0;

			return Converter.ToSByte(element.InnerText);
		}

		/// <summary>
		/// Reads an element from XML document and converts its inner text into char.
		/// </summary>
		/// <param name="elementName">Name of the element to be read.</param>
		/// <param name="parentElement">The parent element.</param>
		/// <returns>The content of the specified element.</returns>
		public char ReadChar(string elementName, XmlElement parentElement)
		{
			XmlElement element = Utilities.SelectSingleNode(parentElement, elementName);
			if (element == null)
				return 'a';

			return Converter.ToChar(element.InnerText);
		}

		/// <summary>
		/// Reads an element from XML document and converts its inner text into int.
		/// </summary>
		/// <param name="elementName">Name of the element to be read.</param>
		/// <param name="parentElement">The parent element.</param>
		/// <returns>The content of the specified element.</returns>
		public int ReadInt(string elementName, XmlElement parentElement)
		{
			XmlElement element = Utilities.SelectSingleNode(parentElement, elementName);
			if (element == null)
				return 0;

			return Converter.ToInt32(element.InnerText, 0);
		}

		/// <summary>
		/// Reads an element from XML document and converts its inner text into short.
		/// </summary>
		/// <param name="elementName">Name of the element to be read.</param>
		/// <param name="parentElement">The parent element.</param>
		/// <returns>The content of the specified element.</returns>
		public short ReadShort(string elementName, XmlElement parentElement)
		{
			XmlElement element = Utilities.SelectSingleNode(parentElement, elementName);
			if (element == null)
				return 0;

			return Converter.ToInt16(element.InnerText);
		}

		/// <summary>
		/// Reads an element from XML document and converts its inner text into long.
		/// </summary>
		/// <param name="elementName">Name of the element to be read.</param>
		/// <param name="parentElement">The parent element.</param>
		/// <returns>The content of the specified element.</returns>
		public long ReadLong(string elementName, XmlElement parentElement)
		{
			XmlElement element = Utilities.SelectSingleNode(parentElement, elementName);
			if (element == null)
				return 0;

			return Converter.ToInt64(element.InnerText);
		}

		/// <summary>
		/// Reads an element from XML document and converts its inner text into uint.
		/// </summary>
		/// <param name="elementName">Name of the element to be read.</param>
		/// <param name="parentElement">The parent element.</param>
		/// <returns>The content of the specified element.</returns>
		public uint ReadUInt(string elementName, XmlElement parentElement)
		{
			XmlElement element = Utilities.SelectSingleNode(parentElement, elementName);
			if (element == null)
				return 0;

			return Converter.ToUint32(element.InnerText);
		}

		/// <summary>
		/// Reads an element from XML document and converts its inner text into ushort.
		/// </summary>
		/// <param name="elementName">Name of the element to be read.</param>
		/// <param name="parentElement">The parent element.</param>
		/// <returns>The content of the specified element.</returns>
		public ushort ReadUShort(string elementName, XmlElement parentElement)
		{
			XmlElement element = Utilities.SelectSingleNode(parentElement, elementName);
			if (element == null)
				return 0;

			return Converter.ToUint16(element.InnerText);
		}

		/// <summary>
		/// Reads an element from XML document and converts its inner text into ulong.
		/// </summary>
		/// <param name="elementName">Name of the element to be read.</param>
		/// <param name="parentElement">The parent element.</param>
		/// <returns>The content of the specified element.</returns>
		public ulong ReadULong(string elementName, XmlElement parentElement)
		{
			XmlElement element = Utilities.SelectSingleNode(parentElement, elementName);
			if (element == null)
				return 0;

			return Converter.ToUint64(element.InnerText);
		}

		/// <summary>
		/// Reads an element from XML document and converts its inner text into float.
		/// </summary>
		/// <param name="elementName">Name of the element to be read.</param>
		/// <param name="parentElement">The parent element.</param>
		/// <returns>The content of the specified element.</returns>
		public float ReadFloat(string elementName, XmlElement parentElement)
		{
			XmlElement element = Utilities.SelectSingleNode(parentElement, elementName);
			if (element == null)
				return 0;
			
			return Converter.ToSingle(element.InnerText);
		}

		/// <summary>
		/// Reads an element from XML document and converts its inner text into double.
		/// </summary>
		/// <param name="elementName">Name of the element to be read.</param>
		/// <param name="parentElement">The parent element.</param>
		/// <returns>The content of the specified element.</returns>
		public double ReadDouble(string elementName, XmlElement parentElement)
		{
			XmlElement element = Utilities.SelectSingleNode(parentElement, elementName);
			if (element == null)
				return 0;

			return Converter.ToDouble(element.InnerText);
		}

		/// <summary>
		/// Reads an element from XML document that contains a brush.
		/// </summary>
		/// <param name="elementName">Name of the element to be read.</param>
		/// <param name="parentElement">The parent element.</param>
		/// <returns>The brush read from the specified element.</returns>
		public Brush ReadBrush(string elementName, XmlElement parentElement)
		{
			XmlElement element = Utilities.SelectSingleNode(parentElement, elementName);
			if (element == null)
				return null;

			int key;
			if (element.HasAttribute("id"))
			{
				key = Converter.ToInt32(element.GetAttribute("id"));
				if (!brushes.Contains(key))
					return null;

				return brushes[key] as Brush;
			}
			else
			{
				XmlElement valueElement = Utilities.SelectSingleNode(element, "value");
				if (valueElement != null)
					return GraphicObject.Deserialize(valueElement.InnerText) as Brush;
				else
					return null;
			}
		}

		internal void ReadBrushes(XmlElement parentElement)
		{
			XmlElement brushesElement = Utilities.SelectSingleNode(parentElement, "brushes");
			if (brushesElement == null)
				return;

			foreach (XmlElement element in Utilities.SelectNodes(brushesElement, "brush"))
			{
				Brush brush = null;
				int index = Converter.ToInt32(element.GetAttribute("index"));
				string type = element.GetAttribute("type");
				switch(type)
				{
					case "Solid":
						SolidBrush solidBrush = new SolidBrush(Color.Empty);
						solidBrush.Color = ReadColor("color", element);
						brush = solidBrush;
						break;
				}

				brushes[index] = brush;
			}
		}

		/// <summary>
		/// Reads an element from XML document that contains an array of floats.
		/// </summary>
		/// <param name="elementName">Name of the element to be read.</param>
		/// <param name="subElementName">Name of the sub element to be read.</param>
		/// <param name="parentElement">The parent element.</param>
		/// <returns>An array of float read from the specified element.</returns>
		public float[] ReadFloatArray(string elementName, string subElementName, XmlElement parentElement)
		{
			XmlElement element = Utilities.SelectSingleNode(parentElement, elementName);
			if (element == null)
				return null;

			int i = 0;
			ArrayList nodes = Utilities.SelectNodes(element, subElementName);
			float[] array = new float[nodes.Count];
			foreach (XmlElement node in nodes)
			{
				array[i++] = Converter.ToSingle(node.InnerText);
			}

			return array;
		}

		/// <summary>
		/// Reads an element from XML document that contains an array of colors.
		/// </summary>
		/// <param name="elementName">Name of the element to be read.</param>
		/// <param name="subElementName">Name of the sub element to be read.</param>
		/// <param name="parentElement">The parent element.</param>
		/// <returns>An array of Color read from the specified element.</returns>
		public Color[] ReadColorArray(string elementName, string subElementName, XmlElement parentElement)
		{
			XmlElement element = Utilities.SelectSingleNode(parentElement, elementName);
			if (element == null)
				return null;

			int i = 0;
			ArrayList nodes = Utilities.SelectNodes(element, subElementName);
			Color[] array = new Color[nodes.Count];
			foreach (XmlElement node in nodes)
			{
				array[i++] = Converter.ToColor(node.InnerText);
			}

			return array;
		}

		/// <summary>
		/// Reads an element from XML document that contains a pen
		/// </summary>
		/// <param name="elementName">Name of the element to be read.</param>
		/// <param name="parentElement">The parent element.</param>
		/// <returns>The pen read from the specified element.</returns>
		public Pen ReadPen(string elementName, XmlElement parentElement)
		{
			XmlElement element = Utilities.SelectSingleNode(parentElement, elementName);
			if (element == null)
				return null;

			Pen pen = new Pen(Color.Empty);
			pen.Color = ReadColor("color", element);
			return pen;
		}

		/// <summary>
		/// Reads an element from XML document and converts its inner text into DateTime.
		/// </summary>
		/// <param name="elementName">Name of the element to be read.</param>
		/// <param name="parentElement">The parent element.</param>
		/// <returns>The content of the specified element.</returns>
		public DateTime ReadDateTime(string elementName, XmlElement parentElement)
		{
			XmlElement element = Utilities.SelectSingleNode(parentElement, elementName);
			if (element == null)
				return DateTime.MinValue;

			return new DateTime(
				this.ReadInt("year", element),
				this.ReadInt("month", element),
				this.ReadInt("day", element),
				this.ReadInt("hour", element),
				this.ReadInt("minute", element),
				this.ReadInt("second", element),
				this.ReadInt("millisecond", element));
		}

		/// <summary>
		/// Reads an element from XML document that contains a reminder.
		/// </summary>
		/// <param name="elementName">Name of the element to be read.</param>
		/// <param name="parentElement">The parent element.</param>
		/// <returns>The reminder read from the specified element.</returns>
		public Reminder ReadReminder(string elementName, XmlElement parentElement)
		{
			XmlElement element = Utilities.SelectSingleNode(parentElement, elementName);
			if (element == null)
				return null;

			if (element.IsEmpty)
				return null;

			Reminder reminder = new Reminder();
			reminder.LoadFrom(element, this);
			return reminder;
		}

		/// <summary>
		/// Reads an element from XML document that contains a recurrence.
		/// </summary>
		/// <param name="elementName">Name of the element to be read.</param>
		/// <param name="parentElement">The parent element.</param>
		/// <returns>The recurrence read from the specified element.</returns>
		public Recurrence ReadRecurrence(string elementName, XmlElement parentElement)
		{
			XmlElement element = Utilities.SelectSingleNode(parentElement, elementName);
			if (element == null)
				return null;

			if (element.IsEmpty)
				return null;

			Recurrence recurrence = new Recurrence();
			recurrence.LoadFrom(element, this);
			return recurrence;
		}

		/// <summary>
		/// Reads an element from XML document that contains a pair of custom brushes.
		/// </summary>
		/// <param name="elementName">Name of the element to be read.</param>
		/// <param name="parentElement">The parent element.</param>
		/// <returns>The pair of custom brushes read from the specified element.</returns>
		public CustomBrushes ReadCustomBrushes(string elementName, XmlElement parentElement)
		{
			XmlElement element = Utilities.SelectSingleNode(parentElement, elementName);
			if (element == null)
				return null;

			CustomBrushes customBrushes = new CustomBrushes();
			customBrushes.PrimaryBrush = ReadBrush("primary", element);
			customBrushes.SecondaryBrush = ReadBrush("secondary", element);
			return customBrushes;
		}

		/// <summary>
		/// Reads an element from XML document that contains items style.
		/// </summary>
		/// <param name="elementName">Name of the element to be read.</param>
		/// <param name="parentElement">The parent element.</param>
		/// <returns>The style read from the specified element.</returns>
		public Style ReadStyle(string elementName, XmlElement parentElement)
		{
			XmlElement element = Utilities.SelectSingleNode(parentElement, elementName);
			if (element == null)
				return null;

			if (element.IsEmpty)
				return null;

			if (Utilities.SelectSingleNode(element, "value") != null)	// external style
				return new Style(ReadString("value", element));

			Style style = new Style();
			style.BorderBottomColor = ReadColor("borderBottomColor", element);
			style.BorderBottomWidth = ReadInt("borderBottomWidth", element);
			style.BorderLeftColor = ReadColor("borderLeftColor", element);
			style.BorderLeftWidth = ReadInt("borderLeftWidth", element);
			style.BorderRightColor = ReadColor("borderRightColor", element);
			style.BorderRightWidth = ReadInt("borderRightWidth", element);
			style.BorderTopColor = ReadColor("borderTopColor", element);
			style.BorderTopWidth = ReadInt("borderTopWidth", element);
			style.Brush = ReadBrush("brush", element);
			style.FillColor = ReadColor("fillColor", element);
			style.Font = ReadFont("font", element);
			style.HeaderBorderBottomColor = ReadColor("headerBorderBottomColor", element);
			style.HeaderBorderBottomWidth = ReadInt("headerBorderBottomWidth", element);
			style.HeaderBorderLeftColor = ReadColor("headerBorderLeftColor", element);
			style.HeaderBorderLeftWidth = ReadInt("headerBorderLeftWidth", element);
			style.HeaderBorderRightColor = ReadColor("headerBorderRightColor", element);
			style.HeaderBorderRightWidth = ReadInt("headerBorderRightWidth", element);
			style.HeaderBorderTopColor = ReadColor("headerBorderTopColor", element);
			style.HeaderBorderTopWidth = ReadInt("headerBorderTopWidth", element);
			style.HeaderBrush = ReadBrush("headerBrush", element);
			style.HeaderFont = ReadFont("headerFont", element);
			style.HeaderTextAlignment = (TextAlignment)Converter.ToEnum(typeof(TextAlignment), this.ReadString("headerTextAlignment", element));
			style.HeaderTextBottomMargin = ReadInt("headerTextBottomMargin", element);
			style.HeaderTextColor = ReadColor("headerTextColor", element);
			style.HeaderTextLeftMargin = ReadInt("headerTextLeftMargin", element);
			style.HeaderTextRightMargin = ReadInt("headerTextRightMargin", element);
			style.HeaderTextTopMargin = ReadInt("headerTextTopMargin", element);
			style.Image = ReadImage("image", element);
			style.ImageAlignment = (ImageAlignment)Converter.ToEnum(typeof(ImageAlignment), this.ReadString("imageAlignment", element));
			style.ImageIndex = ReadInt("imageIndex", element);
			style.LineColor = ReadColor("lineColor", element);
			style.TextAlignment = (TextAlignment)Converter.ToEnum(typeof(TextAlignment), this.ReadString("textAlignment", element));
			style.TextBottomMargin = ReadInt("textBottomMargin", element);
			style.TextColor = ReadColor("textColor", element);
			style.TextLeftMargin = ReadInt("textLeftMargin", element);
			style.TextRightMargin = ReadInt("textRightMargin", element);
			style.TextTopMargin = ReadInt("textTopMargin", element);
			return style;
		}

		/// <summary>
		/// Reads an element from XML document that contains a font.
		/// </summary>
		/// <param name="elementName">Name of the element to be read.</param>
		/// <param name="parentElement">The parent element.</param>
		/// <returns>The font read from the specified element.</returns>
		public Font ReadFont(string elementName, XmlElement parentElement)
		{
			XmlElement element = Utilities.SelectSingleNode(parentElement, elementName);
			if (element == null)
				return null;

			string name = ReadString("name", element);
			float size = ReadFloat("size", element);
			GraphicsUnit unit = (GraphicsUnit)this.ReadEnum("unit", element);	// Ignored
			bool bold = ReadBool("bold", element);
			bool italic = ReadBool("italic", element);
			bool underline = ReadBool("underline", element);
			bool strikeout = ReadBool("strikeout", element);
			int gdiCharSet = this.ReadInt("gdiCharSet", element);	// Ignored

			FontStyle style = FontStyle.Regular;
			if (bold)
				style |= FontStyle.Bold;
			if (italic)
				style |= FontStyle.Italic;
			if (underline)
				style |= FontStyle.Underline;
			if (strikeout)
				style |= FontStyle.Strikeout;

			return new Font(name, size, style);
		}

		/// <summary>
		/// Reads an enum value from XML document.
		/// </summary>
		/// <param name="elementName">Name of the element to be read.</param>
		/// <param name="parentElement">The parent element.</param>
		/// <returns>The content of the specified element.</returns>
		public object ReadEnum(string elementName, XmlElement parentElement)
		{
			return this.ReadInt(elementName, parentElement);
		}

		/// <summary>
		/// Reads an element from XML document into a stream.
		/// </summary>
		/// <param name="elementName">Name of the element to be read.</param>
		/// <param name="parentElement">The parent element.</param>
		/// <returns>The stream represented by the specified element.</returns>
		public Stream ReadStream(string elementName, XmlElement parentElement)
		{
			return Converter.ToStream(ReadString(elementName, parentElement));
		}

		/// <summary>
		/// Reads an element from XML document that contains an image.
		/// </summary>
		/// <param name="elementName">Name of the element to be read.</param>
		/// <param name="parentElement">The parent element.</param>
		/// <returns>The image read from the specified element.</returns>
		public Image ReadImage(string elementName, XmlElement parentElement)
		{
			XmlElement element = Utilities.SelectSingleNode(parentElement, elementName);
			if (element == null)
				return null;

			int key = Converter.ToInt32(element.GetAttribute("id"));
			if (!images.Contains(key))
				return null;

			return images[key] as Image;
		}

		/// <summary>
		/// Reads an element from XML document and converts its inner text into color.
		/// </summary>
		/// <param name="elementName">Name of the element to be read.</param>
		/// <param name="parentElement">The parent element.</param>
		/// <returns>The content of the specified element.</returns>
		public Color ReadColor(string elementName, XmlElement parentElement)
		{
			XmlElement element = Utilities.SelectSingleNode(parentElement, elementName);
			if (element == null)
				return Color.Black;
			return Converter.ToColor(element.InnerText);
		}

		/// <summary>
		/// Reads an element from XML document that contains a hashtable.
		/// </summary>
		/// <param name="elementName">Name of the element to be read.</param>
		/// <param name="parentElement">The parent element.</param>
		/// <returns>The hashtable read from the specified element.</returns>
		public Hashtable ReadHashtable(string elementName, XmlElement parentElement)
		{
			XmlElement element = Utilities.SelectSingleNode(parentElement, elementName);
			if (element == null)
				return null;

			Hashtable table = new Hashtable();
			foreach (XmlElement tableElement in Utilities.SelectNodes(element, "pair"))
			{
				object key = ReadObject("key", tableElement);
				object val = ReadObject("value", tableElement);
				table[key] = val;
			}

			return table;
		}

		/// <summary>
		/// Reads an object from XML document.
		/// </summary>
		/// <param name="elementName">Name of the element to be read.</param>
		/// <param name="parentElement">The parent element.</param>
		/// <returns>The object read from the specified element.</returns>
		public object ReadObject(string elementName, XmlElement parentElement)
		{
			XmlElement element = Utilities.SelectSingleNode(parentElement, elementName);
			if (element == null)
				return null;

			int type = 0;
			if (element.HasAttribute("type"))
				type = Converter.ToInt32(element.GetAttribute("type"));

			if (type == 0)
				return null;
			
			if (type == 1)
				return ReadString(elementName, parentElement);
			if (type == 2)
				return ReadBool(elementName, parentElement);
			if (type == 3)
				return ReadByte(elementName, parentElement);

			if (type == 4)
				return ReadChar(elementName, parentElement);

			if (type == 5)
				return ReadDecimal(elementName, parentElement);
			if (type == 6)
				return ReadDouble(elementName, parentElement);
			if (type == 7)
				return ReadShort(elementName, parentElement);
			if (type == 8)
				return ReadInt(elementName, parentElement);
			if (type == 9)
				return ReadLong(elementName, parentElement);

			if (type == 10)
				return ReadSByte(elementName, parentElement);

			if (type == 11)
				return ReadFloat(elementName, parentElement);

			if (type == 12)
				return ReadUShort(elementName, parentElement);
			if (type == 13)
				return ReadUInt(elementName, parentElement);
			if (type == 14)
				return ReadULong(elementName, parentElement);

			return null;
		}

		/// <summary>
		/// Reads a tag value from XML document.
		/// </summary>
		/// <param name="item">The item.</param>
		/// <param name="elementName">Name of the element to be read.</param>
		/// <param name="parentElement">The parent element.</param>
		public object ReadTag(object item, string elementName, XmlElement parentElement)
		{
			XmlElement element = Utilities.SelectSingleNode(parentElement, elementName);
			if (element == null)
				return null;

			object tagValue = null;

			if (!Schedule.RaiseDeserializeTag(item, ref tagValue, element, this))
				return ReadObject(elementName, parentElement);

			return tagValue;
		}

		/// <summary>
		/// The XML document.
		/// </summary>
		public XmlDocument XmlDocument
		{
			get
			{
				return this.document;
			}
		}

		/// <summary>
		/// Gets the version of the registered class.
		/// </summary>
		/// <value>The class version.</value>
		public int ClassVersion
		{
			get
			{
				return classVersion;
			}
		}

		private XmlDocument document;
		private Hashtable brushes;
		private Hashtable images;
		private int classVersion;
	}
}

using System;
using System.CodeDom;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Text;
using MindFusion.Drawing;

namespace MindFusion.Scheduling.WinForms.Tools.ThemeEditor
{
	/// <summary>
	/// The theme's name, its exchange with a Calendar, its persistence and the value walker of
	/// the source code generator. All of them visit the settings groups property by property:
	/// a property whose type is another settings object of the library (a Style, CellSettings,
	/// TimelineSettings) is visited in turn, any other writable property is a value.
	/// </summary>
	public partial class EditableTheme
	{
		public event EventHandler NameChanged;

		public string Name
		{
			get { return _name; }
			set
			{
				if (_name == value)
					return;
				_name = value;
				if (NameChanged != null)
					NameChanged(this, EventArgs.Empty);
			}
		}

		/// <summary>
		/// Shows the theme in the calendar: the base theme with the theme's own values over it.
		/// </summary>
		public void Apply(Calendar calendar)
		{
			calendar.ApplyTheme(BuiltInTheme(_baseTheme), true);
			calendar.CurrentView = _view;
			calendar.ControlAppearance = _controlAppearance;
			calendar.Selection.AllowMultiple = _selectionAllowMultiple;
			calendar.Selection.Enabled = _selectionEnabled;
			calendar.Selection.Continuous = _selectionContinuous;
			calendar.Selection.Style = _selectionStyle;
			object[] source = GetGroups(), target = GetGroups(calendar);
			for (int i = 0; i < source.Length; i++)
				Copy(source[i], target[i], true);
		}

		/// <summary>
		/// Takes every value the calendar shows into the theme. A changed base theme is a new
		/// starting point, so the calendar first drops its own values for the new theme's.
		/// </summary>
		public void Obtain(Calendar calendar)
		{
			if (calendar.Theme != _baseTheme)
			{
				_baseTheme = calendar.Theme;
				calendar.ApplyTheme(BuiltInTheme(_baseTheme), true);
			}
			_view = calendar.CurrentView;
			_controlAppearance = calendar.ControlAppearance;
			_selectionAllowMultiple = calendar.Selection.AllowMultiple;
			_selectionEnabled = calendar.Selection.Enabled;
			_selectionContinuous = calendar.Selection.Continuous;
			_selectionStyle = calendar.Selection.Style;
			object[] source = GetGroups(calendar), target = GetGroups();
			for (int i = 0; i < source.Length; i++)
				Copy(source[i], target[i], false);
		}

		/// <summary>
		/// Writes the theme: name, base theme, view, the plain values, then for each settings
		/// group its set values as (property path, text) pairs closed by an empty path.
		/// </summary>
		public void Save(Stream stream)
		{
			BinaryWriter writer = new BinaryWriter(stream, Encoding.UTF8, true);
			writer.Write(_name);
			writer.Write((int)_baseTheme);
			writer.Write((int)_view);
			writer.Write((int)_controlAppearance);
			writer.Write((int)_selectionAllowMultiple);
			writer.Write((int)_selectionEnabled);
			writer.Write((int)_selectionContinuous);
			writer.Write((int)_selectionStyle);
			foreach (object group in GetGroups())
			{
				Write(writer, group, "");
				writer.Write("");
			}
			writer.Flush();
		}

		public void Load(Stream stream)
		{
			BinaryReader reader = new BinaryReader(stream, Encoding.UTF8, true);
			_name = reader.ReadString();
			_baseTheme = (ThemeType)reader.ReadInt32();
			_view = (CalendarView)reader.ReadInt32();
			_controlAppearance = (ControlAppearance)reader.ReadInt32();
			_selectionAllowMultiple = (State)reader.ReadInt32();
			_selectionEnabled = (State)reader.ReadInt32();
			_selectionContinuous = (State)reader.ReadInt32();
			_selectionStyle = (SelectionStyle)reader.ReadInt32();
			foreach (object group in GetGroups())
			{
				for (string path = reader.ReadString(); path != ""; path = reader.ReadString())
				{
					string text = reader.ReadBoolean() ? reader.ReadString() : null;
					string[] names = path.Split('.');
					object owner = group;
					for (int i = 0; i < names.Length - 1; i++)
						owner = owner.GetType().GetProperty(names[i]).GetValue(owner, null);
					PropertyInfo property = owner.GetType().GetProperty(names[names.Length - 1]);
					property.SetValue(owner, text == null ? null : FromText(property.PropertyType, text), null);
				}
			}
		}

		/// <summary>
		/// Returns the code for a value: a literal, an enum member (or members joined by |), a
		/// Color (Color.Empty for the unset colour), Font or TimeSpan built from its parts, a
		/// brush rebuilt from its string form; null for a value that has no code form (an image).
		/// </summary>
		private CodeExpression GenerateValueExpression(object value)
		{
			if (value == null)
				return new CodePrimitiveExpression(null);
			Type type = value.GetType();
			if (value is Enum)
			{
				string text = value.ToString();
				if (char.IsDigit(text[0]) || text[0] == '-')
					return new CodeCastExpression(type, new CodePrimitiveExpression(Convert.ToInt32(value)));
				CodeExpression result = null;
				foreach (string name in text.Split(new string[] { ", " }, StringSplitOptions.None))
				{
					CodeExpression member = new CodeFieldReferenceExpression(new CodeTypeReferenceExpression(type), name);
					result = result == null ? member :
						new CodeBinaryOperatorExpression(result, CodeBinaryOperatorType.BitwiseOr, member);
				}
				return result;
			}
			if (type.IsPrimitive || value is string)
				return new CodePrimitiveExpression(value);
			if (value is Color)
			{
				Color color = (Color)value;
				if (color.IsEmpty)
					return new CodeFieldReferenceExpression(new CodeTypeReferenceExpression(typeof(Color)), "Empty");
				return new CodeMethodInvokeExpression(new CodeTypeReferenceExpression(typeof(Color)), "FromArgb",
					new CodePrimitiveExpression((int)color.A), new CodePrimitiveExpression((int)color.R),
					new CodePrimitiveExpression((int)color.G), new CodePrimitiveExpression((int)color.B));
			}
			if (value is Font)
			{
				Font font = (Font)value;
				return new CodeObjectCreateExpression(typeof(Font), new CodePrimitiveExpression(font.Name),
					new CodePrimitiveExpression(font.Size), GenerateValueExpression(font.Style));
			}
			if (value is TimeSpan)
				return new CodeMethodInvokeExpression(new CodeTypeReferenceExpression(typeof(TimeSpan)), "Parse",
					new CodePrimitiveExpression(value.ToString()));
			if (value is GraphicObject)
				return new CodeCastExpression(value is MindFusion.Drawing.Brush ? typeof(MindFusion.Drawing.Brush) : type,
					new CodeMethodInvokeExpression(new CodeTypeReferenceExpression(typeof(GraphicObject)), "Deserialize",
					new CodePrimitiveExpression(GraphicObject.Serialize((GraphicObject)value))));
			return null;
		}

		/// <summary>
		/// Adds to the constructor an assignment for each value of the object held in the
		/// owner's field or property of the given name; target is the code for the owner.
		/// </summary>
		private void AddInitializationCode(string field, object owner, CodeExpression target, CodeConstructor ctor)
		{
			FieldInfo fieldInfo = owner.GetType().GetField(field, BindingFlags.Instance | BindingFlags.NonPublic);
			object value;
			CodeExpression member;
			if (fieldInfo != null)
			{
				value = fieldInfo.GetValue(owner);
				member = new CodeFieldReferenceExpression(target, field);
			}
			else
			{
				value = owner.GetType().GetProperty(field).GetValue(owner, null);
				member = new CodePropertyReferenceExpression(target, field);
			}
			if (value == null)
				return;

			foreach (PropertyInfo property in GetProperties(value.GetType()))
			{
				if (IsGroup(property.PropertyType))
				{
					AddInitializationCode(property.Name, value, member, ctor);
				}
				else if (property.CanWrite)
				{
					CodeExpression expression = GenerateValueExpression(property.GetValue(value, null));
					if (expression != null)
						ctor.Statements.Add(new CodeAssignStatement(
							new CodePropertyReferenceExpression(member, property.Name), expression));
				}
			}
		}

		private object[] GetGroups()
		{
			return new object[] { _controlStyle, _listViewSettings, _itemSettings, _monthRangeSettings,
				_monthSettings, _resourceViewSettings, _selectionSelectedElementsStyle, _timetableSettings,
				_weekRangeSettings };
		}

		private static object[] GetGroups(Calendar calendar)
		{
			return new object[] { calendar.ControlStyle, calendar.ListViewSettings, calendar.ItemSettings,
				calendar.MonthRangeSettings, calendar.MonthSettings, calendar.ResourceViewSettings,
				calendar.Selection.SelectedElementsStyle, calendar.TimetableSettings, calendar.WeekRangeSettings };
		}

		private static Theme BuiltInTheme(ThemeType type)
		{
			switch (type)
			{
				case ThemeType.LightBlue:
					return Theme.LightBlue;
				case ThemeType.LightBrown:
					return Theme.LightBrown;
			}
			return Theme.Standard;
		}

		private static PropertyInfo[] GetProperties(Type type)
		{
			ArrayList result = new ArrayList();
			foreach (PropertyInfo property in type.GetProperties(BindingFlags.Instance | BindingFlags.Public))
				if (property.GetIndexParameters().Length == 0 && (property.CanWrite || IsGroup(property.PropertyType)))
					result.Add(property);
			return (PropertyInfo[])result.ToArray(typeof(PropertyInfo));
		}

		/// <summary>
		/// A settings object of the library, visited property by property.
		/// </summary>
		private static bool IsGroup(Type type)
		{
			return type.IsClass && type.Assembly == typeof(Theme).Assembly &&
				!typeof(GraphicObject).IsAssignableFrom(type) && !typeof(IEnumerable).IsAssignableFrom(type);
		}

		/// <summary>
		/// Whether the object holds a value of its own for the property rather than the theme's
		/// or the default, as its ShouldSerialize method for the property tells; an object
		/// without those (a Style, CellSettings) holds all its values or none, as its own
		/// ShouldSerialize method tells.
		/// </summary>
		private static bool IsSet(object owner, PropertyInfo property)
		{
			BindingFlags flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
			MethodInfo method = owner.GetType().GetMethod("ShouldSerialize" + property.Name, flags, null, Type.EmptyTypes, null);
			if (method == null)
				method = owner.GetType().GetMethod("ShouldSerialize", flags, null, Type.EmptyTypes, null);
			return method == null || (bool)method.Invoke(owner, null);
		}

		/// <summary>
		/// Copies the values of source into target; with setOnly, only the values set in source.
		/// </summary>
		private static void Copy(object source, object target, bool setOnly)
		{
			foreach (PropertyInfo property in GetProperties(source.GetType()))
			{
				if (IsGroup(property.PropertyType))
				{
					object from = property.GetValue(source, null), to = property.GetValue(target, null);
					if (from != null && to != null)
						Copy(from, to, setOnly);
				}
				else if (!setOnly || IsSet(source, property))
				{
					property.SetValue(target, property.GetValue(source, null), null);
				}
			}
		}

		private static void Write(BinaryWriter writer, object owner, string path)
		{
			foreach (PropertyInfo property in GetProperties(owner.GetType()))
			{
				object value = property.GetValue(owner, null);
				if (IsGroup(property.PropertyType))
				{
					if (value != null)
						Write(writer, value, path + property.Name + ".");
				}
				else if (IsSet(owner, property) && !(value is Image))
				{
					writer.Write(path + property.Name);
					writer.Write(value != null);
					if (value != null)
						writer.Write(value is GraphicObject ? GraphicObject.Serialize((GraphicObject)value) :
							TypeDescriptor.GetConverter(value).ConvertToInvariantString(value));
				}
			}
		}

		private static object FromText(Type type, string text)
		{
			if (typeof(GraphicObject).IsAssignableFrom(type))
				return GraphicObject.Deserialize(text);
			return TypeDescriptor.GetConverter(type).ConvertFromInvariantString(text);
		}
	}
}

/*
 * Holds a list of EditableTheme objects together with the code-generation options, and saves or
 * loads them as one binary file. The file starts with a format version, then the provider as an
 * int, then four option strings and the theme count. After that, each theme writes itself to the
 * same stream. Name helpers find themes, produce unused default names and validate renames against
 * Theme's static properties, the other themes and identifier rules.
 */
using System;
using System.Collections;
using System.IO;

namespace MindFusion.Scheduling.WinForms.Tools.ThemeEditor
{
	public class ThemePack
	{
		private const int Version = 1;

		private string _fileName;
		private ArrayList _themes;
		private SourceCodeOptions _options;

		public ThemePack()
		{
			_fileName = "";
			_themes = new ArrayList();
			_options = new SourceCodeOptions();
		}

		/// <summary>
		/// Saves only over a file that already exists; a new pack must first go through
		/// Save(fileName).
		/// </summary>
		public void Save() 
		{
			if (!File.Exists(_fileName))
				throw new Exception("The file does not exist.");
			Save(_fileName);
		}

		public void Save(string fileName)
		{
            _fileName = fileName;
            // FileMode.Create overwrites any existing file at this path.
            BinaryWriter writer = new BinaryWriter(new FileStream(fileName, FileMode.Create, FileAccess.Write, FileShare.Read));
			writer.Write(Version);
			writer.Write((int)_options.CodeProviderType);
			// The order CommonReference, Namespace, OutputFile, PlannerReference must match the
			// ReadString calls in Load.
			writer.Write(_options.CommonReference);
			writer.Write(_options.Namespace);
			writer.Write(_options.OutputFile);
			writer.Write(_options.PlannerReference);
			writer.Write(_themes.Count);
			foreach (EditableTheme theme in _themes)
				theme.Save(writer.BaseStream);
			writer.Close();
		}

		public void Load(string fileName)
		{
			if (!File.Exists(fileName))
				throw new Exception("The file does not exist.");

			_themes.Clear();
            BinaryReader reader = new BinaryReader(new FileStream(fileName, FileMode.Open, FileAccess.Read, FileShare.Read));
			int version = reader.ReadInt32();
			// A file from a newer format is closed unread. The theme list has already been
			// cleared, while the options and the file name keep their old values.
			if (version > Version)
				reader.Close();
			else
			{
				_options.CodeProviderType = (CodeProviderType)reader.ReadInt32();
				_options.CommonReference = reader.ReadString();
				_options.Namespace = reader.ReadString();
				_options.OutputFile = reader.ReadString();
				_options.PlannerReference = reader.ReadString();
				int count = reader.ReadInt32();
				for (int i = 0; i < count; i++)
				{
					EditableTheme theme = new EditableTheme();
					theme.Load(reader.BaseStream);
					_themes.Add(theme);
				}
				reader.Close();
				_fileName = fileName;
			}
		}

		public bool ContainsTheme(string name)
		{
			foreach (EditableTheme et in _themes)
				if (et.Name == name)
					return true;
			return false;
		}

		public EditableTheme GetTheme(string name)
		{
			foreach (EditableTheme et in _themes)
				if (et.Name == name)
					return et;
			return null;
		}

		/// <summary>
		/// Tries theme0, theme1 and so on, returning the first free name; with theme0 and theme2
		/// present it returns theme1.
		/// </summary>
		public string GenerateThemeName()
		{
			int i = 0;
			while (ContainsTheme("theme" + i))
				i++;
			return "theme" + i;
		}

		public bool CheckThemeName(string newName, string oldName)
		{
			// Keeping the same name always passes, even if it would fail the checks below.
			if (newName == oldName) 
				return true;

			// check if it is not already used by a static property of Theme

			System.Reflection.PropertyInfo[] propInfo = typeof(Theme).GetProperties();

			foreach (System.Reflection.PropertyInfo info in propInfo)
			{
				bool IsStatic = false;
				// GetGetMethod(false) returns only a public getter, so a property without one
				// counts as not static.
				System.Reflection.MethodInfo methodInfo = info.GetGetMethod(false);
				if (methodInfo != null)
					IsStatic = methodInfo.IsStatic;
				if (IsStatic)
					if (newName == info.Name)
						return false;
			}

			// check if it does not match another theme name

			foreach (EditableTheme et in _themes)
			{
				// Skipping the old name keeps the theme being renamed from clashing with itself.
				if (et.Name == oldName)
					continue;

				if (et.Name == newName)
					return false;
			}

			// check if it matches identifier rules

			return Utilities.CheckIdentifier(newName);
		}

        public string FileName
        {
            get {return _fileName;}
            set {_fileName = value;}
        }

		public ArrayList Themes
		{
			get {return _themes;}
		}

		public SourceCodeOptions Options
		{
			get {return _options;}
		}
	}
}

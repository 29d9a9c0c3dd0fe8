/*
 * Holds the settings for generating theme source code: the target namespace, the assembly
 * references, the output file and the language. The References category shows two fixed framework
 * assemblies next to two editable reference strings. CreateCodeProvider turns the chosen language
 * into a CodeDom provider. ThemePack writes these fields to its binary file, and SettingsForm
 * edits them through a property grid.
 */
using Microsoft.VisualBasic;
using Microsoft.CSharp;
using System.CodeDom.Compiler;
using System.ComponentModel;

namespace MindFusion.Scheduling.WinForms.Tools.ThemeEditor
{
	public sealed class SourceCodeOptions
	{
		private string _namespace;
		private string _plannerReference;
		private string _commonReference;
		private string _outputFile;
		private CodeProviderType _codeProviderType;

		public SourceCodeOptions()
		{
			_namespace = "MyNamespace";
			_plannerReference = "";
			_commonReference = "";
			_outputFile = "";
			_codeProviderType = CodeProviderType.CSharp;
		}
        
        /// <summary>
        /// Returns a new provider on each call. It returns null if CodeProviderType holds a value
        /// outside the two enum members, such as an integer cast from a file.
        /// </summary>
        public CodeDomProvider CreateCodeProvider()
		{
			switch (_codeProviderType)
			{
				case CodeProviderType.CSharp:
					return new CSharpCodeProvider();

				case CodeProviderType.VisualBasic:
					return new VBCodeProvider();
			}
			return null;
		}

        public string Namespace
		{
			get {return _namespace;}
			set {_namespace = value;}
        }

        /// <summary>
        /// The System and System.Drawing references are fixed and read-only in the grid.
        /// </summary>
        [Category("References")]
        public string SystemReference
		{
			get {return "System.dll";}
		}

        [Category("References")]
        public string SystemDrawingReference
		{
			get {return "System.Drawing.dll";}
		}

        [Category("References")]
        public string PlannerReference
		{
			get {return _plannerReference;}
			set {_plannerReference = value;}
		}

        [Category("References")]
        public string CommonReference
		{
			get {return _commonReference;}
			set {_commonReference = value;}
		}

		public string OutputFile
		{
			get {return _outputFile;}
			set {_outputFile = value;}
		}

		public CodeProviderType CodeProviderType
		{
			get {return _codeProviderType;}
			set {_codeProviderType = value;}
		}
	}

	public enum CodeProviderType
	{
		CSharp,
		VisualBasic
	}
}

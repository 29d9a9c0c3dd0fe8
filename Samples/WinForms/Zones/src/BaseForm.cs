/*
 * A base window that lays out an HTML info header (a WebBrowser on a coloured panel), a thin
 * separator, a main panel that fills the rest and a status strip, for derived forms to fill in.
 * After each header document loads, its body is restyled and a click handler is attached; clicking
 * an anchor whose href starts with "help:" opens that topic in a compiled help file found by
 * searching upward from the executable's folder. On first activation the form reuses or creates a
 * MenuStrip with File and Help menus and appends Exit and About items.
 */
using System;
using System.Windows.Forms;
using System.Reflection;
using System.IO;
using mshtml;

namespace MindFusion.Scheduling.WinForms.Samples
{
	public class BaseForm : System.Windows.Forms.Form
	{
		protected System.Windows.Forms.Panel _pnlInfo;
		protected System.Windows.Forms.Panel _pnlMain;
		protected System.Windows.Forms.Panel _pnlSeparator;
		protected System.Windows.Forms.WebBrowser _lbInfo;
		protected System.Windows.Forms.StatusStrip _statusBar;
	
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BaseForm));
			this._pnlInfo = new System.Windows.Forms.Panel();
			this._lbInfo = new System.Windows.Forms.WebBrowser();
			this._pnlMain = new System.Windows.Forms.Panel();
			this._pnlSeparator = new System.Windows.Forms.Panel();
			this._statusBar = new System.Windows.Forms.StatusStrip();
			this._pnlInfo.SuspendLayout();
			this.SuspendLayout();
			// 
			// _pnlInfo
			// 
			this._pnlInfo.BackColor = System.Drawing.Color.Goldenrod;
			this._pnlInfo.Controls.Add(this._lbInfo);
			this._pnlInfo.Dock = System.Windows.Forms.DockStyle.Top;
			this._pnlInfo.Location = new System.Drawing.Point(0, 0);
			this._pnlInfo.Name = "_pnlInfo";
			this._pnlInfo.Size = new System.Drawing.Size(632, 64);
			this._pnlInfo.TabIndex = 2;
			// 
			// _lbInfo
			// 
			this._lbInfo.AllowNavigation = false;
			this._lbInfo.AllowWebBrowserDrop = false;
			this._lbInfo.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
						| System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this._lbInfo.IsWebBrowserContextMenuEnabled = false;
			this._lbInfo.Location = new System.Drawing.Point(1, 1);
			this._lbInfo.MinimumSize = new System.Drawing.Size(20, 20);
			this._lbInfo.Name = "_lbInfo";
			this._lbInfo.ScriptErrorsSuppressed = true;
			this._lbInfo.Size = new System.Drawing.Size(630, 62);
			this._lbInfo.TabIndex = 1;
			// 
			// _pnlMain
			// 
			this._pnlMain.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this._pnlMain.Dock = System.Windows.Forms.DockStyle.Fill;
			this._pnlMain.Location = new System.Drawing.Point(0, 68);
			this._pnlMain.Name = "_pnlMain";
			this._pnlMain.Size = new System.Drawing.Size(632, 523);
			this._pnlMain.TabIndex = 7;
			// 
			// _pnlSeparator
			// 
			this._pnlSeparator.Dock = System.Windows.Forms.DockStyle.Top;
			this._pnlSeparator.Location = new System.Drawing.Point(0, 64);
			this._pnlSeparator.Name = "_pnlSeparator";
			this._pnlSeparator.Size = new System.Drawing.Size(632, 4);
			this._pnlSeparator.TabIndex = 8;
			// 
			// _statusBar
			// 
			this._statusBar.Location = new System.Drawing.Point(0, 591);
			this._statusBar.Name = "_statusBar";
			this._statusBar.Size = new System.Drawing.Size(632, 22);
			this._statusBar.TabIndex = 11;
			// 
			// BaseForm
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(632, 613);
			this.Controls.Add(this._pnlMain);
			this.Controls.Add(this._statusBar);
			this.Controls.Add(this._pnlSeparator);
			this.Controls.Add(this._pnlInfo);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "BaseForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this._pnlInfo.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		public BaseForm()
		{
			// Menu setup waits for OnActivated, so a MenuStrip added by a derived form's
			// constructor already exists and is reused rather than duplicated.
			_menuInitialized = false;

			InitializeComponent();

			// Builds the executable's folder with a trailing backslash, e.g. C:\App\; this is
			// where the help-file search starts.
			_appPath = Application.ExecutablePath;
			_appPath = Path.GetDirectoryName(_appPath);
			_appPath += @"\";

			// DocumentCompleted fires after every load, including each assignment to Info, so
			// styling is reapplied to each new document.
			_lbInfo.DocumentCompleted += new WebBrowserDocumentCompletedEventHandler(OnDocumentCompleted);
		}

		private void OnDocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
		{
			if (_lbInfo.Document != null)
			{
				_lbInfo.Document.Click += new HtmlElementEventHandler(Document_Click);

				// customize appearance of the document
				HTMLDocument doc = _lbInfo.Document.DomDocument as HTMLDocument;
				if (doc != null)
				{
					doc.body.style.fontFamily = "Verdana, Arial, Helvetica, sans-serif;";
					doc.body.style.fontSize = "7.5pt";
					doc.body.style.margin = "2pt";
					doc.body.style.padding = "0pt";
					doc.body.style.backgroundColor = "#ffffee";
					doc.body.style.cursor = "default";
				}
			}
		}

		private void Document_Click(object sender, HtmlElementEventArgs e)
		{
			// The click proceeds by default; it is cancelled only after help was actually shown.
			e.ReturnValue = true;
			HtmlElement el = _lbInfo.Document.GetElementFromPoint(e.ClientMousePosition);
			if (el == null)
				return;

			// Tag names are compared in lower case, so both "A" and "a" match.
			if (el.TagName.ToLower() == "a")
			{
				HTMLAnchorElement href = el.DomElement as HTMLAnchorElement;
				if (href != null && href.href.StartsWith("help:"))
				{
					// Strips the 5-character "help:" prefix, e.g. "help:intro.htm" gives topic
					// "intro.htm".
					string topic = href.href.Substring(5);
					// When no file is found this is an empty string, File.Exists returns false,
					// and the click is left alone.
					string path = ResolveHelpPath(_appPath);
					if (File.Exists(path))
					{
						Help.ShowHelp(this, path, HelpNavigator.Topic, topic);
						e.ReturnValue = false;
					}
				}
			}
		}

		/// <summary>
		/// Tries each name in each directory, then moves to the parent, e.g. from C:\a\b:
		/// C:\a\b\first, C:\a\b\second, C:\a\first, and so on; it stops after the root, whose
		/// Parent is null.
		/// </summary>
		private static string ResolveHelpPath(string baseDir)
		{
			string[] files = new string[] {
				"MindFusion.Scheduling.chm",
				"MindFusion WinForms.chm"};
			DirectoryInfo info = new DirectoryInfo(baseDir);
			int file = 0;
			while(info != null)
			{
				string path = Path.Combine(info.FullName, files[file]);
				if (File.Exists(path))
					return path;

				// After the last name, restart the name index and step up one directory.
				if (++file == files.Length)
				{
					file = 0;
					info = info.Parent;
				}
			}
			return string.Empty;
		}

		protected override void OnActivated(EventArgs e)
		{
			base.OnActivated(e);
            if (!_menuInitialized)
            {
                _menuInitialized = true;
                InitializeMenu();
            }
		}

		private void InitializeMenu()
		{
            MenuStrip mainMenu = null;
            // Only direct children of the form are searched, not controls nested in panels.
            foreach(Control ctrl in Controls)
            {
                if (ctrl is MenuStrip)
                {
                    mainMenu = ctrl as MenuStrip;
                    break;
                }
            }

            if (mainMenu == null)
            {
                mainMenu = new MenuStrip();
                Controls.Add(mainMenu);
                // Moving it to the back of the z-order makes it dock first, so it sits above the
                // top-docked info header.
                mainMenu.SendToBack();
            }

			ToolStripMenuItem mnuFile = null, mnuHelp = null;
            foreach (ToolStripMenuItem mnu in mainMenu.Items)
            {
                string text = mnu.Text;
                // The mnemonic ampersand is removed so "&File" matches "File"; the comparison is
                // exact and case-sensitive.
                text = text.Replace("&", "");
                if (text == "File")
                    mnuFile = mnu;
                if (text == "Help")
                    mnuHelp = mnu;
            }

			if (mnuFile == null)
			{
				mnuFile = new ToolStripMenuItem();
				mnuFile.Text = "&File";
				// File goes first and Help last; Exit and About are appended after any existing
				// drop-down items.
				mainMenu.Items.Insert(0, mnuFile);
			}
			if (mnuHelp == null)
			{
				mnuHelp = new ToolStripMenuItem();
				mnuHelp.Text = "&Help";
				mainMenu.Items.Add(mnuHelp);
			}

			ToolStripMenuItem mnuExit = new ToolStripMenuItem();
			mnuExit.Text = "E&xit";
			mnuExit.Click += new EventHandler(OnExit);
			mnuFile.DropDownItems.Add(mnuExit);
			ToolStripMenuItem mnuAbout = new ToolStripMenuItem();
			mnuAbout.Text = "&About";
			mnuAbout.Click += new EventHandler(OnAbout);
			mnuHelp.DropDownItems.Add(mnuAbout);			
		}

		/// <summary>
		/// The About form is found by its full type name in the assembly that defines Calendar; if
		/// the assembly or type is missing, nothing is shown.
		/// </summary>
		private void OnAbout(object sender, EventArgs e)
		{
			// Obtain MindFusion.Scheduling.WinForms assembly.
			Assembly assembly = Assembly.GetAssembly(typeof(Calendar));
			if (assembly == null)
				return;

			// Obtain MindFusion.Scheduling.WinForms.AboutForm type.
			Type aboutType = assembly.GetType("MindFusion.Scheduling.WinForms.AboutForm");
			if (aboutType == null)
				return;

			// Obtain MindFusion.Scheduling.WinForms.AboutForm's constructor.
			ConstructorInfo constructor = aboutType.GetConstructor(Type.EmptyTypes);

			// Instantiate AboutForm using its parameterless constructor.
			Form about = constructor.Invoke(null) as Form;

			// Show MindFusion.Scheduling.WinForms.AboutForm dialog.
			about.ShowDialog(this);
		}

		private void OnExit(object sender, EventArgs e)
		{
			this.Close();
		}

        private bool _menuInitialized;
		private string _appPath;

		/// <summary>
		/// Designer attributes show this in the Properties window; setting it replaces the header's
		/// HTML and starts a new document load.
		/// </summary>
		[System.ComponentModel.Browsable(true)]
		[System.ComponentModel.Category("Appearance")]
		[System.ComponentModel.DefaultValue("")]
		[System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Visible)]
		[System.ComponentModel.Description("The contents displayed in the info header.")]
		public string Info
		{
			get
			{
				return _lbInfo.DocumentText;
			}
			set
			{
				_lbInfo.DocumentText = value;
			}
		}	
	}
}

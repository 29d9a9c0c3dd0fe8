/*
 * Base window for the scheduling samples. It lays out an HTML info header above a filling main
 * panel and a status strip. Each time header HTML is loaded, the header is restyled and its clicks
 * are watched, and a "help:" link opens a topic in a compiled help file found by walking up from
 * the executable's folder. On first activation it adds File/Exit and Help/About items to the
 * form's menu strip, creating one if none exists.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using System.Drawing.Printing;
using Microsoft.Win32;

using mshtml;

namespace MindFusion.Scheduling.WinForms.Samples
{
    public class BaseForm : Form
    {
        protected Panel			_pnlInfo;
        protected Panel			_pnlMain;
        protected Panel			_pnlSeparator;
        protected WebBrowser	_lbInfo;
        protected StatusStrip	_statusBar;

        bool    _menuInitialized;
        string  _appPath;

		/// <summary>
		/// Controls are added main panel first and info panel last, so the info panel, the 4-pixel
		/// separator and the status strip dock first and the main panel fills what is left.
		/// </summary>
		private void InitializeComponent()
		{
			ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BaseForm));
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
			this._lbInfo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
						| System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right));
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
            _menuInitialized = false;

            InitializeComponent();

			// The path ends up as the executable's folder with a trailing backslash, e.g.
			// "bin\Demo.exe" becomes "bin\".
			_appPath = Application.ExecutablePath;
			_appPath  = Path.GetDirectoryName( _appPath );
			_appPath += "\\";

            // Hooked once here, so every later assignment to Info is restyled and gets its click
            // handler when loading ends.
            _lbInfo.DocumentCompleted += OnDocumentCompleted;
        }

		private void OnDocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
		{
			if( _lbInfo.Document != null )
			{
				// Setting Info reloads the document, so the handler and styling are applied after
				// each load.
				_lbInfo.Document.Click += Document_Click;

				// The mshtml interface is needed to reach the body's inline style; if the cast
				// fails, the document keeps its default look.
				HTMLDocument doc = _lbInfo.Document.DomDocument as HTMLDocument;
				if( doc != null )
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
			// By default the click goes on as usual. It is cancelled only once a help topic has
			// actually been opened.
			e.ReturnValue = true;

			// The event args give only the mouse position, so the element under that point is
			// taken as the click target.
			HtmlElement topmostElement = _lbInfo.Document.GetElementFromPoint( e.ClientMousePosition );

			if( topmostElement == null )
				return;

			// Lowercasing makes the tag test match "A" as well as "a".
			if( topmostElement.TagName.ToLower() == "a" )
			{
				HTMLAnchorElement link = topmostElement.DomElement as HTMLAnchorElement;
				if( link != null && link.href.StartsWith("help:") )
				{
					// The text after "help:" is used as the help topic name.
					string helpTopic = link.href.Substring( "help:".Length );
					string helpPath = ResolveHelpPath( _appPath );
					// An empty path from ResolveHelpPath fails this test, so the click is left
					// alone when no help file is found.
					if( File.Exists( helpPath ) )
					{
						Help.ShowHelp(this, helpPath, HelpNavigator.Topic, helpTopic);
						e.ReturnValue = false;
					}
				}
			}
		}

		/// <summary>
		/// Walks up from baseDir, trying each file name in order in a directory before moving to
		/// its parent. Returns the first match, or an empty string once past the root.
		/// </summary>
		private static string ResolveHelpPath( string baseDir )
		{
			// In each directory, these names are tried in this order.
			string[] fileNames = 
				{ 
					"MindFusion.Scheduling.chm", 
					"MindFusion WinForms.chm"
				};

			DirectoryInfo dir = new DirectoryInfo( baseDir );
			int index = 0;
			while( dir != null )
			{
				// Trace with folder D: D\first name, D\second name, then D's parent with the first
				// name again, and so on. Parent is null at the root, which ends the loop.
				string combinedPathTest = Path.Combine(dir.FullName, fileNames[index]);
				if( File.Exists( combinedPathTest ) )
				{
					return combinedPathTest;
				}
				else
				{
					index++;
					if( index == fileNames.Length )
					{
						index = 0;
						dir = dir.Parent;
					}
				}
			}

			return string.Empty;
		}

        protected override void OnActivated(EventArgs e)
        {
            base.OnActivated(e);

            // The menu is built only on the first activation. That runs after derived
            // constructors, so a MenuStrip they added is reused.
            if (!_menuInitialized)
            {
                _menuInitialized = true;
                InitializeMenu();
            }
        }

        void InitializeMenu()
        {
            MenuStrip menu = null;
            // Only the form's direct child controls are searched, so a menu strip nested inside a
            // panel is not found.
            foreach (Control ctrl in Controls)
            {
                if (ctrl is MenuStrip)
                {
                    menu = ctrl as MenuStrip;
                    break;
                }
            }

            if (menu == null)
            {
                menu = new MenuStrip();
                Controls.Add(menu);
                // Sent to the back so it docks outermost, above the info panel.
                menu.SendToBack();
            }
            
            ToolStripMenuItem mnuFile = null;
            ToolStripMenuItem mnuHelp = null;
            foreach (ToolStripMenuItem item in menu.Items)
            {
                string text = item.Text;
                // Ampersands are stripped so "&File" and "File" both match.
                text = text.Replace("&", "");
                if (text == "File")
                    mnuFile = item;
                if (text == "Help")
                    mnuHelp = item;
            }

            if (mnuFile == null)
			{
				mnuFile = new ToolStripMenuItem();
				mnuFile.Text = "&File";
                // Inserting at index 0 keeps a new File menu leftmost, while a new Help menu is
                // appended at the right end.
                menu.Items.Insert(0, mnuFile);
            }

            if (mnuHelp == null)
			{
				mnuHelp = new ToolStripMenuItem();
				mnuHelp.Text = "&Help";
                menu.Items.Add(mnuHelp);
            }

            // Exit and About are appended after any items the derived form already put in these
            // menus.
            ToolStripMenuItem mnuExit = new ToolStripMenuItem();
            mnuExit.Text = "E&xit";
            mnuExit.Click += OnExit;
            mnuFile.DropDownItems.Add(mnuExit);

            ToolStripMenuItem mnuAbout = new ToolStripMenuItem();
            mnuAbout.Text = "&About";
            mnuAbout.Click += OnAbout;
            mnuHelp.DropDownItems.Add(mnuAbout);
        }

        private void OnAbout(object sender, EventArgs e)
        {
            // The About form is looked for in the assembly that defines Calendar.
            Assembly schedAssembly = Assembly.GetAssembly(typeof(Calendar));
            if (schedAssembly == null)
                return;

            // The about form is looked up by name. Nothing is shown if the assembly lacks that
            // type.
            Type aboutFormType = schedAssembly.GetType("MindFusion.Scheduling.WinForms.AboutForm");
            if (aboutFormType == null)
                return;

            // The form is built through its parameterless constructor and shown modally, owned by
            // this window.
            ConstructorInfo constr = aboutFormType.GetConstructor(Type.EmptyTypes);
            Form about = constr.Invoke(null) as Form;
            about.ShowDialog(this);
        }

        private void OnExit(object sender, EventArgs e)
        {
            Close();
        }

		[System.ComponentModel.Browsable( true )]
		[System.ComponentModel.DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		[System.ComponentModel.Category("Appearance")]
		[System.ComponentModel.Description("The contents displayed in the info header.")]
		[System.ComponentModel.DefaultValue("")]
		public string Info
		{
			// Holds the header HTML. Setting it reloads the browser, which fires
			// OnDocumentCompleted.
			get { return this._lbInfo.DocumentText; }
			set { this._lbInfo.DocumentText = value; }
		}
    }
}

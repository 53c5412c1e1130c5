// Stand-in for the SyntaxBox syntax-highlighting editor (Alsing.SourceCode, Alsing.Windows.Forms),
// which no package serves. Only the members 012 MessageDisplay sets and calls: a document holding
// text, and a control that shows that text read-only in a plain multi-line box, without colours.
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using System.Xml;

namespace Alsing.SourceCode
{
    public class SyntaxDocument : Component
    {
        private string text = "";

        public SyntaxDocument()
        {
        }

        public SyntaxDocument(IContainer container)
        {
            container.Add(this);
        }

        /// <summary>Raised whenever the text changes.</summary>
        public event EventHandler Change;

        public string Text
        {
            get { return text; }
            set
            {
                text = value ?? "";
                if (Change != null)
                    Change(this, EventArgs.Empty);
            }
        }

        public string[] Lines
        {
            get { return text.Split('\n'); }
            set { Text = string.Join("\n", value); }
        }

        public int MaxUndoBufferSize { get; set; }

        public bool Modified { get; set; }

        public int UndoStep { get; set; }

        /// <summary>The language name read from the syntax file.</summary>
        public string SyntaxName { get; private set; }

        /// <summary>
        /// Reads the language definition from the named resource; a missing resource throws.
        /// </summary>
        public void SetSyntaxFromEmbeddedResource(Assembly assembly, string resourceName)
        {
            using (Stream stream = assembly.GetManifestResourceStream(resourceName))
            {
                if (stream == null)
                    throw new ArgumentException("There is no resource called " + resourceName);
                XmlDocument syntax = new XmlDocument();
                syntax.Load(stream);
                // Only the Name attribute is kept. SyntaxBox also reads the rules from the
                // definition and highlights the text by them, which this stub never does.
                SyntaxName = syntax.DocumentElement.GetAttribute("Name");
            }
        }
    }
}

namespace Alsing.Windows.Forms
{
    public enum ActiveView
    {
        TopLeft,
        TopRight,
        BottomLeft,
        BottomRight
    }

    public enum BorderStyle
    {
        None,
        FixedSingle,
        Fixed3D
    }

    public class SyntaxBoxControl : Control
    {
        private readonly TextBox view = new TextBox();
        private Alsing.SourceCode.SyntaxDocument document;

        public SyntaxBoxControl()
        {
            view.Multiline = true;
            view.ReadOnly = true;
            view.WordWrap = false;
            view.ScrollBars = ScrollBars.Both;
            view.BorderStyle = System.Windows.Forms.BorderStyle.None;
            view.Dock = DockStyle.Fill;
            Controls.Add(view);
        }

        public Alsing.SourceCode.SyntaxDocument Document
        {
            get { return document; }
            set
            {
                if (document != null)
                    document.Change -= DocumentChanged;
                document = value;
                if (document != null)
                    document.Change += DocumentChanged;
                DocumentChanged(this, EventArgs.Empty);
            }
        }

        private void DocumentChanged(object sender, EventArgs e)
        {
            view.Text = document == null ? "" : document.Text.Replace("\r\n", "\n").Replace("\n", Environment.NewLine);
        }

        public string FontName
        {
            get { return view.Font.Name; }
            set { view.Font = new Font(value, view.Font.Size); }
        }

        public override Color BackColor
        {
            get { return view.BackColor; }
            set { view.BackColor = value; }
        }

        /// <summary>
        /// Only stored: the inner box is always read-only, while in SyntaxBox this property decides
        /// whether the text can be edited.
        /// </summary>
        public bool ReadOnly { get; set; }
        public ActiveView ActiveView { get; set; }
        public BorderStyle BorderStyle { get; set; }
        public object AutoListPosition { get; set; }
        public string AutoListSelectedText { get; set; }
        public bool AutoListVisible { get; set; }
        public bool CopyAsRTF { get; set; }
        public int InfoTipCount { get; set; }
        public object InfoTipPosition { get; set; }
        public int InfoTipSelectedIndex { get; set; }
        public bool InfoTipVisible { get; set; }
        public bool LockCursorUpdate { get; set; }
        public bool ShowScopeIndicator { get; set; }
        public bool SmoothScroll { get; set; }
        public int SplitviewH { get; set; }
        public int SplitviewV { get; set; }
        public Color TabGuideColor { get; set; }
        public Color WhitespaceColor { get; set; }
    }
}

// Stand-in for the Moonlight.CodeTextBox editor control (a syntax-colouring RichTextBox with an
// IntelliSense tree), which no registry serves. It keeps the word lists and colours it is given
// and colours comments, keywords, functions and types in UpdateSyntaxHightlight; the
// IntelliSense tree holds the completion nodes, shown as a list under the caret on IntellisenseKey.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace Moonlight
{
    public class CodeTextBox : RichTextBox
    {
        private List<string> comments = new List<string>();
        private List<string> functions = new List<string>();
        private List<string> keywords = new List<string>();
        private List<string> scopeOperators = new List<string>();
        private List<string> types = new List<string>();
        private readonly TreeView intellisenseTree = new TreeView();

        public CodeTextBox()
        {
            CodeColor_Comment = Color.Green;
            CodeColor_Function = Color.Blue;
            CodeColor_Keyword = Color.Red;
            CodeColor_PlainText = Color.Black;
            CodeColor_Type = Color.CornflowerBlue;
            IntellisenseKey = Keys.Control | Keys.Space;
            intellisenseTree.Visible = false;
            intellisenseTree.Size = new Size(160, 120);
            intellisenseTree.NodeMouseDoubleClick += new TreeNodeMouseClickEventHandler(IntellisenseTree_NodeMouseDoubleClick);
            Controls.Add(intellisenseTree);
        }

        public Color CodeColor_Comment { get; set; }
        public Color CodeColor_Function { get; set; }
        public Color CodeColor_Keyword { get; set; }
        public Color CodeColor_PlainText { get; set; }
        public Color CodeColor_Type { get; set; }

        public Image CodeImage_Class { get; set; }
        public Image CodeImage_Event { get; set; }
        public Image CodeImage_Interface { get; set; }
        public Image CodeImage_Method { get; set; }
        public Image CodeImage_Namespace { get; set; }
        public Image CodeImage_Property { get; set; }

        // A list the resources do not hold arrives as null: the box keeps an empty one.
        public List<string> CodeWords_Comments { get { return comments; } set { comments = value ?? new List<string>(); } }
        public List<string> CodeWords_Functions { get { return functions; } set { functions = value ?? new List<string>(); } }
        public List<string> CodeWords_Keywords { get { return keywords; } set { keywords = value ?? new List<string>(); } }
        public List<string> CodeWords_ScopeOperators { get { return scopeOperators; } set { scopeOperators = value ?? new List<string>(); } }
        public List<string> CodeWords_Types { get { return types; } set { types = value ?? new List<string>(); } }

        public Keys IntellisenseKey { get; set; }

        public TreeView IntellisenseTree
        {
            get { return intellisenseTree; }
        }

        /// <summary>
        /// Colours the whole text: plain text first, then types, functions and keywords as whole
        /// words, then each comment from its marker to the end of the line.
        /// </summary>
        public void UpdateSyntaxHightlight()
        {
            int selStart = SelectionStart;
            int selLength = SelectionLength;
            SelectAll();
            SelectionColor = CodeColor_PlainText;
            ColourWords(types, CodeColor_Type);
            ColourWords(functions, CodeColor_Function);
            ColourWords(keywords, CodeColor_Keyword);
            foreach (string marker in comments)
            {
                if (string.IsNullOrEmpty(marker)) continue;
                foreach (Match m in Regex.Matches(Text, Regex.Escape(marker) + ".*$", RegexOptions.Multiline))
                {
                    Select(m.Index, m.Length);
                    SelectionColor = CodeColor_Comment;
                }
            }
            Select(selStart, selLength);
        }

        private void ColourWords(List<string> words, Color colour)
        {
            foreach (string word in words)
            {
                if (string.IsNullOrEmpty(word)) continue;
                foreach (Match m in Regex.Matches(Text, @"\b" + Regex.Escape(word) + @"\b"))
                {
                    Select(m.Index, m.Length);
                    SelectionColor = colour;
                }
            }
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            if (e.KeyData == IntellisenseKey && intellisenseTree.Nodes.Count > 0)
            {
                Point p = GetPositionFromCharIndex(SelectionStart);
                intellisenseTree.Location = new Point(p.X, p.Y + Font.Height);
                intellisenseTree.Visible = true;
                intellisenseTree.Focus();
                e.Handled = true;
                e.SuppressKeyPress = true;
                return;
            }
            base.OnKeyDown(e);
        }

        private void IntellisenseTree_NodeMouseDoubleClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            intellisenseTree.Visible = false;
            SelectedText = e.Node.Text;
            Focus();
        }
    }
}

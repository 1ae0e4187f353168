using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace Quest.Tuning.Common
{
    /// <summary>
    /// The product's rich text box. RtfFormatWithLink shows RTF with placeholders filled by links;
    /// a click on one raises LinkClicked with the link's text#Link, as a hidden link of a rich text box
    /// reads (its text alone when it has no Link). AutoSizeMode lets the
    /// box size itself to its text.
    /// </summary>
    public class DevExpressRichTextEdit : RichTextBox
    {
        private static readonly Regex FPlaceholder = new Regex(@"\\\{(\d+)\\\}", RegexOptions.Compiled);

        private struct TLinkRange
        {
            public int Start;
            public int Length;
            public RichEditLink Link;
        }

        private readonly List<TLinkRange> FLinkRanges = new List<TLinkRange>();
        private RichEditAutoSizeMode FAutoSizeMode = RichEditAutoSizeMode.None;
        private int FRowHeightMargin;

        /// <summary>
        /// How the box sizes itself to its text.
        /// </summary>
        [DefaultValue(RichEditAutoSizeMode.None)]
        public RichEditAutoSizeMode AutoSizeMode
        {
            get { return FAutoSizeMode; }
            set
            {
                FAutoSizeMode = value;
                FitToContent();
            }
        }

        /// <summary>
        /// Size of the link text in half-points, as RTF's \fs counts; 0 keeps the text's size.
        /// </summary>
        [DefaultValue(0f)]
        public float LinkFontSize { get; set; }

        /// <summary>
        /// Pixels added below the last line when the box sizes itself.
        /// </summary>
        [DefaultValue(0)]
        public int RowHeightMargin
        {
            get { return FRowHeightMargin; }
            set
            {
                FRowHeightMargin = value;
                FitToContent();
            }
        }

        #region RTF helpers

        /// <summary>
        /// Fills the placeholders \{0\}, \{1\}... of an RTF template with the arguments. The
        /// arguments are RTF themselves: only characters beyond ASCII are escaped. A style the
        /// template's stylesheet lists without a number is style 0, as RTF reads it; the number is
        /// written out, since the platform's rich text box refuses a style without one.
        /// </summary>
        public static string RtfFormat(string aRtf, params object[] aArgs)
        {
            if (aRtf == null)
                return string.Empty;
            aRtf = aRtf.Replace(@"{\stylesheet{ ", @"{\stylesheet{\s0 ");
            return FPlaceholder.Replace(aRtf, m =>
            {
                int index = int.Parse(m.Groups[1].Value, CultureInfo.InvariantCulture);
                if (aArgs == null || index >= aArgs.Length)
                    throw new FormatException(string.Format("The RTF template has placeholder {0} but only {1} argument(s) were given.", index, aArgs == null ? 0 : aArgs.Length));
                return EscapeUnicodeText(Convert.ToString(aArgs[index], CultureInfo.CurrentCulture));
            });
        }

        /// <summary>
        /// The text with every character beyond ASCII written as an RTF \u escape.
        /// </summary>
        public static string EscapeUnicodeText(string aText)
        {
            if (string.IsNullOrEmpty(aText))
                return string.Empty;
            StringBuilder sb = new StringBuilder(aText.Length);
            foreach (char c in aText)
                RTF.AppendChar(sb, c);
            return sb.ToString();
        }

        #endregion

        /// <summary>
        /// Shows aRtf with placeholder \{i\} replaced by the text of aLinks[i], drawn as a link.
        /// </summary>
        public void RtfFormatWithLink(string aRtf, params RichEditLink[] aLinks)
        {
            aLinks = aLinks ?? new RichEditLink[0];
            FLinkRanges.Clear();

            // The template is laid out once with unique markers, to learn where each link lands in
            // the plain text, and then with the link texts.
            string[] markers = new string[aLinks.Length];
            for (int i = 0; i < aLinks.Length; i++)
                markers[i] = "@@QLINK" + i.ToString(CultureInfo.InvariantCulture) + "@@";
            Rtf = RtfFormat(aRtf, (object[])markers);
            string marked = Text;

            List<(int Pos, int Index)> found = new List<(int Pos, int Index)>();
            for (int i = 0; i < aLinks.Length; i++)
            {
                int pos = marked.IndexOf(markers[i], StringComparison.Ordinal);
                if (pos >= 0)
                    found.Add((pos, i));
            }
            found.Sort((a, b) => a.Pos.CompareTo(b.Pos));
            int shift = 0;
            foreach ((int pos, int index) in found)
            {
                RichEditLink link = aLinks[index];
                FLinkRanges.Add(new TLinkRange { Start = pos + shift, Length = link.Text.Length, Link = link });
                shift += link.Text.Length - markers[index].Length;
            }

            string[] texts = new string[aLinks.Length];
            for (int i = 0; i < aLinks.Length; i++)
                texts[i] = RTF.RTFEscape(aLinks[i].Text);
            Rtf = RtfFormat(aRtf, (object[])texts);

            int selStart = SelectionStart;
            foreach (TLinkRange range in FLinkRanges)
            {
                if (range.Length == 0 || range.Start + range.Length > TextLength)
                    continue;
                Select(range.Start, range.Length);
                Font current = SelectionFont ?? Font;
                float size = LinkFontSize > 0 ? LinkFontSize / 2f : current.SizeInPoints;
                SelectionFont = new Font(current.FontFamily, size, current.Style | FontStyle.Underline, GraphicsUnit.Point);
                SelectionColor = SystemColors.HotTrack;
            }
            Select(Math.Min(selStart, TextLength), 0);
            FitToContent();
        }

        private RichEditLink LinkAt(Point aPoint)
        {
            if (FLinkRanges.Count == 0 || TextLength == 0)
                return null;
            int index = GetCharIndexFromPosition(aPoint);
            foreach (TLinkRange range in FLinkRanges)
            {
                if (index < range.Start || index >= range.Start + range.Length)
                    continue;
                // The nearest character is returned even for a point beyond the line's end.
                Point start = GetPositionFromCharIndex(index);
                if (aPoint.Y >= start.Y && aPoint.Y < start.Y + Font.Height * 2 && aPoint.X >= start.X - 1)
                    return range.Link;
            }
            return null;
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            if (e.Button != MouseButtons.Left)
                return;
            RichEditLink link = LinkAt(e.Location);
            if (link != null)
                OnLinkClicked(new LinkClickedEventArgs(string.IsNullOrEmpty(link.Link) ? link.Text : link.Text + "#" + link.Link));
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            Cursor wanted = LinkAt(e.Location) != null ? Cursors.Hand : (ReadOnly ? Cursors.Default : Cursors.IBeam);
            if (Cursor != wanted)
                Cursor = wanted;
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            FitToContent();
        }

        protected override void OnFontChanged(EventArgs e)
        {
            base.OnFontChanged(e);
            FitToContent();
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            if (FAutoSizeMode == RichEditAutoSizeMode.GrowOnly)
                FitToContent();
        }

        private void FitToContent()
        {
            if (FAutoSizeMode == RichEditAutoSizeMode.None || IsDisposed)
                return;
            int lineHeight = Font.Height;
            if (LinkFontSize > 0 && FLinkRanges.Count > 0)
                lineHeight = Math.Max(lineHeight, (int)Math.Ceiling(LinkFontSize / 2f * 96f / 72f * 1.2f));
            Size border = SizeFromClientSize(Size.Empty);

            if (FAutoSizeMode == RichEditAutoSizeMode.GrowOnly)
            {
                // Measured from the first character, since the box may be scrolled.
                int bottom = TextLength == 0 ? 0 : GetPositionFromCharIndex(TextLength - 1).Y - GetPositionFromCharIndex(0).Y;
                int wanted = bottom + lineHeight + FRowHeightMargin + border.Height;
                if (wanted > Height)
                    Height = wanted;
            }
            else if (FAutoSizeMode == RichEditAutoSizeMode.Horizontal)
            {
                int width = 0;
                foreach (string line in Lines)
                    width = Math.Max(width, TextRenderer.MeasureText(line, Font).Width);
                int wanted = width + border.Width + 8;
                if (wanted != Width)
                    Width = wanted;
            }
        }

        /// <summary>
        /// Shows aText: RTF when it starts as RTF does, else plain text. The links of an earlier
        /// RtfFormatWithLink go.
        /// </summary>
        public void LoadText(string aText)
        {
            FLinkRanges.Clear();
            aText = aText ?? string.Empty;
            if (aText.TrimStart().StartsWith(@"{\rtf", StringComparison.Ordinal))
                Rtf = aText;
            else
                Text = aText;
        }

        /// <summary>
        /// True shows the box with its parent's background colour.
        /// </summary>
        [DefaultValue(false)]
        public bool Transparent
        {
            get { return FTransparent; }
            set
            {
                FTransparent = value;
                TakeParentColor();
            }
        }

        private bool FTransparent;

        protected override void OnParentChanged(EventArgs e)
        {
            base.OnParentChanged(e);
            TakeParentColor();
        }

        // The colour of the nearest parent that has an opaque one.
        private void TakeParentColor()
        {
            Control parent = Parent;
            while (parent != null && parent.BackColor.A < 255)
                parent = parent.Parent;
            if (FTransparent && parent != null)
                BackColor = parent.BackColor;
        }
    }
}

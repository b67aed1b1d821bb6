// Stand-in for the host framework's library (Alririo.Empowering): the plug-in interface, the
// dialog, widget and page bases, and the skinned controls, with the members the plug-in uses.
// Each control derives from the WinForms control of the same name; members that only style a
// control are stored.
using System;
using System.Collections;
using System.Drawing;
using System.Drawing.Text;
using System.Windows.Forms;
using SWF = System.Windows.Forms;

namespace Alririo.Empowering.Framework.Interface.IPluginDelegates
{
    public delegate void UpdateHandler(object sender, EventArgs e);
}

namespace Alririo.Empowering.Framework.Interface
{
    using Alririo.Empowering.Framework.Interface.IPluginDelegates;
    using Alririo.Empowering.Windows.Forms;

    public enum AppFeature { AdminAccount, GuestAccount }

    public class AppFeatureCollection : CollectionBase
    {
        public int Add(AppFeature feature) { return List.Add(feature); }
    }

    /// <summary>What the host asks of a plug-in: identity, launch-bar images, page, widget, help.</summary>
    public interface IPlugin
    {
        System.Collections.Specialized.StringCollection Version { get; }
        AppFeatureCollection AppFeatures { get; }
        string AppName { get; }
        string Tooltip { get; }
        int ID { get; }
        int Order { get; }
        Image AppIcon { get; }
        AlphaImageList AppHoverImage { get; }
        int AppHoverImageInterval { get; }
        Image AppHoverTextImage { get; }
        Image AppFormImage { get; }
        Image AppFormTextImage { get; }
        Form Widget { get; }
        SWF.UserControl AppPage { get; }
        ArrayList AppFuncBtns { get; }
        Cursor AppDNDCursor { get; }
        void ShowWidget();
        void CloseWidget();
        void HideWidget();
        void ShowPage();
        void HidePage();
        void ClosePage();
        void LaunchHelp();
        event UpdateHandler OnUpdateApp;
    }
}

namespace Alririo.Empowering.DrawingTools
{
    public static class Drawing
    {
        /// <summary>Tiles the bitmap over the rectangle without stretching it.</summary>
        public static void DrawTexture(Graphics g, Rectangle rect, Bitmap bm)
        {
            if (bm == null) return;
            using (TextureBrush brush = new TextureBrush(bm))
            {
                brush.TranslateTransform(rect.X, rect.Y);
                g.FillRectangle(brush, rect);
            }
        }
    }
}

namespace Alririo.Empowering.Windows.Forms
{
    /// <summary>A list of images the host plays as the launch-bar animation.</summary>
    public class AlphaImageList : CollectionBase
    {
        public int Add(Image image) { return List.Add(image); }
        public Image this[int index] { get { return (Image)List[index]; } }
    }

    /// <summary>The page base the host docks in its window.</summary>
    public class UserControl : SWF.UserControl
    {
        static UserControl() { NativeBridge.Register(); }
    }

    /// <summary>A borderless dialog with its own caption (icon and Text) and caption buttons.</summary>
    public class Dialog : Form
    {
        static Dialog() { NativeBridge.Register(); }
        protected SWF.Button m_btnClose = new SWF.Button();
        protected SWF.Button m_btnHelp = new SWF.Button();
        protected SWF.Button m_btnMin = new SWF.Button();

        public Dialog()
        {
            m_btnClose.Name = "m_btnClose"; m_btnClose.Text = "x"; m_btnClose.Size = new Size(20, 20);
            m_btnHelp.Name = "m_btnHelp"; m_btnHelp.Text = "?"; m_btnHelp.Size = new Size(20, 20);
            m_btnMin.Name = "m_btnMin"; m_btnMin.Text = "_"; m_btnMin.Size = new Size(20, 20);
            m_btnClose.Click += (s, e) => Close();
            m_btnMin.Click += (s, e) => WindowState = FormWindowState.Minimized;
            m_btnHelp.Click += (s, e) => OnHelpRequested(new HelpEventArgs(Point.Empty));
            Controls.Add(m_btnClose); Controls.Add(m_btnHelp); Controls.Add(m_btnMin);
        }

        public Bitmap CaptionIcon { get; set; }

        /// <summary>Shows close, and help with HelpButton, at the top right where the form left them unplaced.</summary>
        protected override void OnLoad(EventArgs e)
        {
            m_btnMin.Visible = false;
            m_btnHelp.Visible = HelpButton;
            int right = ClientSize.Width - 6;
            foreach (SWF.Button b in new[] { m_btnClose, m_btnHelp })
            {
                b.Font = new Font(FontFamily.GenericSansSerif, 7f);
                b.Size = new Size(20, 20);	// as made: the form's scaling leaves no room for the glyph
                if (b.Location == Point.Empty) b.Location = new Point(right - b.Width, 10);
                right = b.Left - 2;
            }
            base.OnLoad(e);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (CaptionIcon != null) e.Graphics.DrawImage(CaptionIcon, 10, 8, 16, 16);
            using (Font bold = new Font(Font, FontStyle.Bold))
                TextRenderer.DrawText(e.Graphics, Text, bold, new Point(CaptionIcon != null ? 30 : 10, 10), ForeColor);
        }
    }

    public class Panel : SWF.Panel
    {
        public Image BorderImage { get; set; }
    }

    public class PictureBox : SWF.PictureBox
    {
    }

    public class Label : SWF.Label
    {
        public Image Image2 { get; set; }
        public int ImageCount { get; set; }
        public bool DrawLine { get; set; }
    }

    public class Button : SWF.Button
    {
        /// <summary>Without a skin image, light text is drawn on a dark face instead of a light one.</summary>
        public override Color BackColor
        {
            get { return BackgroundImage == null && ForeColor.GetBrightness() > 0.9f && base.BackColor.GetBrightness() > 0.6f ? SystemColors.ControlDarkDark : base.BackColor; }
            set { base.BackColor = value; }
        }

        public bool AutoResizeWithText { get; set; }
        public Color DisableTextColor { get; set; }
        public TextRenderingHint TextRendering { get; set; }
        public Image ButtonIcon { get; set; }
    }

    public class TextBox : SWF.TextBox
    {
    }

    public class CheckBox : SWF.CheckBox
    {
        // the skinned box sizes itself to its text
        public bool AutoResize { get { return AutoSize; } set { AutoSize = value; } }
    }

    public class RadioButton : SWF.RadioButton
    {
        public bool AutoResize { get { return AutoSize; } set { AutoSize = value; } }
    }

    public class ListBox : SWF.ListBox
    {
    }

    public class CheckedListBox : SWF.CheckedListBox
    {
    }

    public class TabControl : SWF.TabControl
    {
    }

    public class TabPage : SWF.TabPage
    {
        // the tab's header
        public string TabName { get { return Text; } set { Text = value; } }
    }

    public class RichTextBox : SWF.RichTextBox
    {
        /// <summary>Inserts the text at the caret as a link; a click on it raises LinkClicked.</summary>
        public void InsertLink(string text)
        {
            int start = SelectionStart;
            SelectedText = text;
            links.Add(new int[] { start, text.Length });
            Select(start, text.Length);
            SelectionColor = Color.Blue;
            SelectionFont = new Font(SelectionFont ?? Font, FontStyle.Underline);
            Select(start + text.Length, 0);
            SelectionColor = ForeColor;
            SelectionFont = Font;
        }

        private readonly ArrayList links = new ArrayList();

        public new void Clear() { links.Clear(); base.Clear(); }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            int at = GetCharIndexFromPosition(e.Location);
            foreach (int[] link in links)
                if (at >= link[0] && at < link[0] + link[1])
                    OnLinkClicked(new LinkClickedEventArgs(Text.Substring(link[0], link[1])));
        }
    }

    /// <summary>One entry of a ComboBox: text with a key image and a band image.</summary>
    public class ImageItem
    {
        public ImageItem(string text, Image keyImg, Image bandImg)
        {
            Text = text; KeyImage = keyImg; BandImage = bandImg;
        }

        public string Text;
        public Image KeyImage, BandImage;
        public Color BackColor { get; set; }
        public override string ToString() { return Text; }
    }

    public class ComboBox : SWF.ComboBox
    {
        public event EventHandler Load;
        public bool MouseEntered { get; set; }
        public Color SelectedBackColor { get; set; }
        public int ImageCount { get; set; }

        public ComboBox() { DrawMode = DrawMode.OwnerDrawFixed; }

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            Load?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// Draws an item on its own back colour (or the selection colour), with an ImageItem's key
        /// and band images at the right; text the skin draws white is drawn dark on a light back.
        /// </summary>
        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            if (e.Index < 0 || e.Index >= Items.Count) return;
            ImageItem image = Items[e.Index] as ImageItem;
            Color back = (e.State & DrawItemState.Selected) != 0 && !SelectedBackColor.IsEmpty ? SelectedBackColor
                : image != null && !image.BackColor.IsEmpty ? image.BackColor : SystemColors.Window;
            Color fore = back.GetBrightness() > 0.6f && ForeColor.GetBrightness() > 0.9f ? SystemColors.WindowText : ForeColor;
            Rectangle text = e.Bounds;
            using (SolidBrush brush = new SolidBrush(back))
                e.Graphics.FillRectangle(brush, e.Bounds);
            if (image != null)
                foreach (Image icon in new[] { image.BandImage, image.KeyImage })
                    if (icon != null)
                    {
                        text.Width -= e.Bounds.Height;
                        e.Graphics.DrawImage(icon, new Rectangle(text.Right, e.Bounds.Y, e.Bounds.Height, e.Bounds.Height));
                    }
            TextRenderer.DrawText(e.Graphics, GetItemText(Items[e.Index]), Font, text, fore, TextFormatFlags.Left | TextFormatFlags.VerticalCenter);
        }
    }

    /// <summary>A list of radio items, one selected at a time.</summary>
    public class RadioListBox : SWF.ListBox
    {
        public int Count { get { return Items.Count; } }
        public string IndexOf(int index) { return index < 0 || index >= Items.Count ? null : Items[index].ToString(); }
    }

    public class ImageButton : SWF.Button
    {
        public Bitmap NormalImage { get; set; }
        public Bitmap HoveredImage { get; set; }
        public Bitmap PressedImage { get; set; }
        public Bitmap DisabledImage { get; set; }
        public bool Strechable { get; set; }
        public bool TextVisiable { get; set; }

        protected override void OnPaint(PaintEventArgs e)
        {
            Bitmap bm = !Enabled ? DisabledImage : NormalImage;
            if (bm == null) { base.OnPaint(e); return; }
            if (BackColor.A < 255) base.OnPaintBackground(e); else e.Graphics.Clear(BackColor);	// transparent: what is behind it
            e.Graphics.DrawImage(bm, Strechable ? ClientRectangle : new Rectangle(Point.Empty, bm.Size));
            if (TextVisiable) TextRenderer.DrawText(e.Graphics, Text, Font, ClientRectangle, Enabled ? ForeColor : SystemColors.GrayText);
        }
    }

    /// <summary>A page button of the host's launch bar: checked one at a time among its group.</summary>
    public class ImageRadio : ImageButton
    {
        private static readonly ArrayList group = new ArrayList();
        private bool isChecked;

        public ImageRadio() { group.Add(this); Disposed += (s, e) => group.Remove(this); }

        public event EventHandler CheckedChanged;

        public bool Checked
        {
            get { return isChecked; }
            set
            {
                if (isChecked == value) return;
                isChecked = value;
                if (value)
                    foreach (ImageRadio other in group.ToArray())
                        if (other != this && other.Parent == Parent) other.Checked = false;
                CheckedChanged?.Invoke(this, EventArgs.Empty);
                Invalidate();
            }
        }

        protected override void OnClick(EventArgs e)
        {
            Checked = true;
            base.OnClick(e);
        }
    }

    /// <summary>A busy indicator: while started it steps through its frames (a turning arc).</summary>
    public class Animation : Control
    {
        private const int FrameCount = 12;
        private readonly Timer timer = new Timer();
        private int frame;

        public Animation()
        {
            SetStyle(ControlStyles.SupportsTransparentBackColor | ControlStyles.OptimizedDoubleBuffer, true);
            timer.Interval = 50;
            timer.Tick += (s, e) => { if (!IsPaused) { frame = (frame + 1) % FrameCount; Invalidate(); } };
        }

        public int DelayPerFrame { get { return timer.Interval; } set { timer.Interval = Math.Max(1, value); } }
        public int DelayPerLoop { get; set; }
        public int Loop { get; set; }
        public bool IsPaused { get; set; }
        public Image HoverImage { get; set; }
        public Image PressedImage { get; set; }

        public void Start() { frame = 0; timer.Start(); }
        public void Stop() { timer.Stop(); }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            using (Pen pen = new Pen(ForeColor, 3))
                e.Graphics.DrawArc(pen, 4, 4, Width - 9, Height - 9, frame * 360 / FrameCount, 270);
        }
    }

    public delegate void FieldChangedHandler(object sender, FieldChangedEventArgs e);

    public class FieldChangedEventArgs : EventArgs
    {
    }

    /// <summary>An IPv4 address edit of four number fields.</summary>
    public class IPAddress : SWF.UserControl
    {
        private readonly SWF.TextBox[] fields = new SWF.TextBox[4];

        public IPAddress()
        {
            Size = new Size(130, 20);
            for (int i = 0; i < 4; i++)
            {
                fields[i] = new SWF.TextBox { MaxLength = 3, Width = 28, Left = i * 32 };
                fields[i].TextChanged += (s, e) => FieldChangedEvent?.Invoke(this, new FieldChangedEventArgs());
                Controls.Add(fields[i]);
            }
        }

        public event FieldChangedHandler FieldChangedEvent;

        public string GetFieldText(int field) { return fields[field].Text; }

        public override string Text
        {
            get { return string.Join(".", Array.ConvertAll(fields, f => f.Text)); }
            set
            {
                string[] parts = (value ?? "").Split('.');
                for (int i = 0; i < 4; i++) fields[i].Text = i < parts.Length ? parts[i] : "";
            }
        }
    }

    /// <summary>One entry of the widget's drop-down: a text and two small pictures.</summary>
    public class ItemInTransDropDownForm
    {
        public ItemInTransDropDownForm(string item, Bitmap pic1, Bitmap pic2)
        {
            m_strItem = item; m_bmPic1 = pic1; m_bmPic2 = pic2;
        }

        public string m_strItem;
        public Bitmap m_bmPic1;
        public Bitmap m_bmPic2;
    }

    /// <summary>The entries of a drop-down; ItemChanged is raised whenever the list changes.</summary>
    public class ItemInTransDropDownFormArray : CollectionBase
    {
        public event EventHandler ItemChanged;

        public int Add(ItemInTransDropDownForm item) { return List.Add(item); }
        public object this[int index] { get { return List[index]; } }

        protected override void OnInsertComplete(int index, object value) { ItemChanged?.Invoke(this, EventArgs.Empty); }
        protected override void OnRemoveComplete(int index, object value) { ItemChanged?.Invoke(this, EventArgs.Empty); }
        protected override void OnClearComplete() { ItemChanged?.Invoke(this, EventArgs.Empty); }
    }

    /// <summary>
    /// A borderless list that drops down under a control. A click on an entry selects it, raises
    /// SelectedIndexChanged and closes the list; so does leaving it.
    /// </summary>
    public class TransDropDownForm : Form
    {
        private ItemInTransDropDownFormArray items;
        private int selectedIndex = -1;
        private int pictures;
        private const int RowHeight = 20;

        public TransDropDownForm()
        {
            FormBorderStyle = FormBorderStyle.None;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.Manual;
            TopMost = true;
            BackColor = Color.White;
        }

        public event EventHandler SelectedIndexChanged;

        public int SelectedIndex
        {
            get { return selectedIndex; }
            set
            {
                if (selectedIndex == value) return;
                selectedIndex = value;
                SelectedIndexChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        /// <summary>Shows the items under owner at screenPt, width wide; each row has pictures pictures.</summary>
        public void Show(Control owner, ItemInTransDropDownFormArray items, Point screenPt, int width, int pictures)
        {
            this.items = items;
            this.pictures = pictures;
            Owner = owner.FindForm();
            Location = screenPt;
            Size = new Size(width, Math.Max(1, items.Count) * RowHeight);
            Show();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            for (int i = 0; items != null && i < items.Count; i++)
            {
                ItemInTransDropDownForm item = items[i] as ItemInTransDropDownForm;
                if (item == null) continue;
                Rectangle row = new Rectangle(0, i * RowHeight, Width, RowHeight);
                if (i == selectedIndex) e.Graphics.FillRectangle(SystemBrushes.Highlight, row);
                Bitmap[] pics = { item.m_bmPic1, item.m_bmPic2 };
                for (int p = 0; p < pictures && p < pics.Length; p++)
                    if (pics[p] != null) e.Graphics.DrawImage(pics[p], new Rectangle(Width - (pictures - p) * RowHeight, row.Y + 3, 14, 14));
                TextRenderer.DrawText(e.Graphics, item.m_strItem, Font, new Rectangle(4, row.Y, Width - pictures * RowHeight - 4, RowHeight), ForeColor,
                    TextFormatFlags.Left | TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
            }
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            int index = e.Y / RowHeight;
            if (items != null && index >= 0 && index < items.Count)
                SelectedIndex = index;
            Close();
        }

        protected override void OnDeactivate(EventArgs e)
        {
            base.OnDeactivate(e);
            Close();
        }
    }

    /// <summary>
    /// A borderless desktop widget. Its "post" controls are not child windows: they are painted
    /// over the background, in the order they were added, and redrawn when their text, image or
    /// visibility changes.
    /// </summary>
    public class BaseWidget : Form
    {
        static BaseWidget() { NativeBridge.Register(); }
        protected SWF.Button buttonClose = new SWF.Button();
        private readonly ArrayList postControls = new ArrayList();
        private readonly Hashtable seen = new Hashtable();	// each post control's text, image and visibility

        public BaseWidget()
        {
            FormBorderStyle = FormBorderStyle.None;
            buttonClose.Size = new Size(16, 16);
            buttonClose.Text = "x";
            buttonClose.Click += (s, e) => Close();
            Controls.Add(buttonClose);
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.UserPaint, true);
            Application.Idle += RedrawChanged;
            Disposed += (s, e) => Application.Idle -= RedrawChanged;
        }

        protected void AddPostControl(Control control) { postControls.Add(control); }

        private static Image ImageOf(Control control)
        {
            return control is SWF.PictureBox pb ? pb.Image : control is SWF.Label lb ? lb.Image : null;
        }

        private void RedrawChanged(object sender, EventArgs e)
        {
            foreach (Control control in postControls)
            {
                object now = Tuple.Create(control.Text, ImageOf(control), control.Visible);
                if (now.Equals(seen[control])) continue;
                seen[control] = now;
                Invalidate(control.Bounds);
            }
        }

        protected void OnPaint() { Invalidate(); }

        protected void OnPaint(Rectangle rect) { Invalidate(rect); }

        protected void CreateBG() { Invalidate(); }

        /// <summary>Draws a control's image, or its text, at its bounds.</summary>
        protected void DrawControl(Graphics g, Control control)
        {
            if (control == null || !control.Visible) return;
            Image image = ImageOf(control);
            if (image != null)
                g.DrawImage(image, control.Bounds);
            if (!(control is SWF.PictureBox) && !string.IsNullOrEmpty(control.Text))
                TextRenderer.DrawText(g, control.Text, control.Font, control.Bounds, control.ForeColor,
                    TextFormatFlags.Left | TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
        }

        protected virtual void OnChildPaint(Graphics g, Rectangle rectClip) { }

        protected virtual void OnChildPaint(Graphics g) { }

        protected virtual void OnPaintBackground(Graphics g) { }

        protected override void OnPaint(PaintEventArgs e)
        {
            OnPaintBackground(e.Graphics);
            foreach (Control control in postControls)
                DrawControl(e.Graphics, control);
            OnChildPaint(e.Graphics, e.ClipRectangle);
            OnChildPaint(e.Graphics);
            base.OnPaint(e);
        }
    }
}

// Stand-in for the Elegant.Ui controls library (not served), written from the callers only:
// plain WinForms controls carrying the extra members the designers and code set on them.
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Elegant.Ui
{
    /// <summary>An image for one state of a control ("Normal" is the only state the callers use).</summary>
    public class ControlImage
    {
        public ControlImage(string state, Image image)
        {
            State = state;
            Image = image;
        }

        public string State { get; private set; }
        public Image Image { get; private set; }
    }

    /// <summary>The list behind LargeImages.Images / SmallImages.Images; tells its owner when it changes.</summary>
    public class ControlImageCollection : Collection<ControlImage>
    {
        internal event EventHandler Changed;

        public void AddRange(ControlImage[] images)
        {
            foreach (ControlImage image in images) Add(image);
        }

        protected override void InsertItem(int index, ControlImage item)
        {
            base.InsertItem(index, item);
            if (Changed != null) Changed(this, EventArgs.Empty);
        }

        /// <summary>The first "Normal" image, or null.</summary>
        internal Image Normal
        {
            get
            {
                foreach (ControlImage image in this)
                    if (image.State == "Normal") return image.Image;
                return null;
            }
        }
    }

    /// <summary>Holder of a control's images (LargeImages, SmallImages).</summary>
    public class ControlImages
    {
        private readonly ControlImageCollection images = new ControlImageCollection();
        public ControlImageCollection Images { get { return images; } }
    }

    /// <summary>Hover tip of a button: Caption and Text shown as two lines.</summary>
    public class ScreenTip
    {
        public string Caption { get; set; }
        public string Text { get; set; }
    }

    /// <summary>Push button. The "Normal" large image is shown above the text, the small one before it.</summary>
    public class Button : System.Windows.Forms.Button
    {
        private readonly ControlImages largeImages = new ControlImages();
        private readonly ControlImages smallImages = new ControlImages();
        private readonly ScreenTip screenTip = new ScreenTip();
        private ToolTip toolTip;

        public Button()
        {
            largeImages.Images.Changed += delegate { MostraImagem(); };
            smallImages.Images.Changed += delegate { MostraImagem(); };
        }

        public string Id { get; set; }
        public ControlImages LargeImages { get { return largeImages; } }
        public ControlImages SmallImages { get { return smallImages; } }
        public ScreenTip ScreenTip { get { return screenTip; } }

        /// <summary>Raised before Click; setting Cancel stops the click.</summary>
        public event CancelEventHandler PreviewClick;

        private void MostraImagem()
        {
            Image large = largeImages.Images.Normal;
            if (large != null)
            {
                Image = large;
                TextImageRelation = TextImageRelation.ImageAboveText;
                // Ribbon-size buttons grow to show image and text.
                AutoSize = true;
            }
            else
            {
                Image = smallImages.Images.Normal;
                TextImageRelation = TextImageRelation.ImageBeforeText;
            }
        }

        protected override void OnClick(EventArgs e)
        {
            CancelEventArgs ce = new CancelEventArgs();
            if (PreviewClick != null) PreviewClick(this, ce);
            if (!ce.Cancel) base.OnClick(e);
        }

        /// <summary>
        /// Mono's button leaves out a centred text line taller than the space inside its border
        /// (height less 8), so the low buttons of the dialogs draw their text here.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (Image == null && TextImageRelation == TextImageRelation.Overlay && !string.IsNullOrEmpty(Text)
                && TextRenderer.MeasureText(Text, Font).Height > ClientSize.Height - 8)
                TextRenderer.DrawText(e.Graphics, Text, Font, ClientRectangle, Enabled ? ForeColor : SystemColors.GrayText,
                    TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.SingleLine);
        }

        protected override void OnMouseEnter(EventArgs e)
        {
            base.OnMouseEnter(e);
            if (!string.IsNullOrEmpty(screenTip.Caption) || !string.IsNullOrEmpty(screenTip.Text))
            {
                if (toolTip == null) toolTip = new ToolTip();
                toolTip.SetToolTip(this, string.IsNullOrEmpty(screenTip.Caption) ? screenTip.Text
                    : screenTip.Caption + Environment.NewLine + screenTip.Text);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && toolTip != null) toolTip.Dispose();
            base.Dispose(disposing);
        }
    }

    /// <summary>Button that opens its Popup menu when clicked.</summary>
    public class DropDown : Button
    {
        private PopupMenu popup;

        public PopupMenu Popup
        {
            get { return popup; }
            set
            {
                popup = value;
                if (popup != null) popup.Owner = this;
            }
        }

        /// <summary>When true, a click while the popup is open closes it.</summary>
        public bool TogglePopupByClickWhenOpen { get; set; }
        public string DescriptionText { get; set; }

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            if (popup == null) return;
            if (popup.IsOpen)
            {
                if (TogglePopupByClickWhenOpen) popup.Close();
            }
            else popup.Show();
        }
    }

    /// <summary>Button that stays pressed; toggle buttons sharing a RadioGroupName in one container press one at a time.</summary>
    public class ToggleButton : System.Windows.Forms.CheckBox
    {
        public ToggleButton()
        {
            Appearance = Appearance.Button;
            TextAlign = ContentAlignment.MiddleCenter;
        }

        public string Id { get; set; }
        public string RadioGroupName { get; set; }

        public bool Pressed
        {
            get { return Checked; }
            set { Checked = value; }
        }

        protected override void OnCheckedChanged(EventArgs e)
        {
            if (Checked && !string.IsNullOrEmpty(RadioGroupName) && Parent != null)
                foreach (Control c in Parent.Controls)
                {
                    ToggleButton other = c as ToggleButton;
                    if (other != null && other != this && other.RadioGroupName == RadioGroupName)
                        other.Checked = false;
                }
            base.OnCheckedChanged(e);
        }
    }

    public class Label : System.Windows.Forms.Label
    {
        /// <summary>Sizes itself to its text (the designers never set AutoSize on these labels, and
        /// their sizes are those of the text).</summary>
        public Label()
        {
            AutoSize = true;
        }

        public string Id { get; set; }

        public ContentAlignment TextAlignment
        {
            get { return TextAlign; }
            set { TextAlign = value; }
        }

        /// <summary>When false the control's own BackColor / ForeColor are used (always so here).</summary>
        public bool UseVisualThemeForBackground { get; set; }
        public bool UseVisualThemeForForeground { get; set; }
    }

    /// <summary>Input editor with a caption; the designers set these two members through this type.</summary>
    public interface InputControlWithLabel
    {
        string Id { get; set; }
        int TextEditorWidth { get; set; }
    }

    public class TextBox : System.Windows.Forms.TextBox, InputControlWithLabel
    {
        public string Id { get; set; }
        /// <summary>Width of the editing part; this text box has no caption, so it is only kept.</summary>
        public int TextEditorWidth { get; set; }
    }

    public class MaskedTextBox : System.Windows.Forms.MaskedTextBox
    {
        public string Id { get; set; }
        public bool UseVisualThemeForBackground { get; set; }
    }

    public class ComboBox : System.Windows.Forms.ComboBox
    {
        public string Id { get; set; }
        public bool UseVisualThemeForBackground { get; set; }
    }

    public class CheckBox : System.Windows.Forms.CheckBox
    {
        public string Id { get; set; }
    }

    /// <summary>Radio button; as in WinForms, the buttons of one container exclude each other.</summary>
    public class RadioButton : System.Windows.Forms.RadioButton
    {
        public string Id { get; set; }
        public string RadioGroupName { get; set; }
    }

    /// <summary>Skins the frame of Form; here it only keeps the form (no skinning).</summary>
    public class FormFrameSkinner : Component
    {
        public Form Form { get; set; }
    }
}

// Stand-in for the DevExpress editor library (XtraEditors 15.2), which no package registry serves.
// Each editor is the plain WinForms control underneath; its Appearance and Properties objects pass
// their settings on to that control.
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.Utils
{
    public class AppearanceOptions
    {
        public bool UseFont { get; set; }
        public bool UseForeColor { get; set; }
        public bool UseBackColor { get; set; }
    }

    /// <summary>Font and colours of an editor; every change is applied to the owning control.</summary>
    public class AppearanceObject
    {
        private readonly Action<AppearanceObject> apply;
        private Font font;
        private Color foreColor = Color.Empty, backColor = Color.Empty;

        public AppearanceObject(Action<AppearanceObject> apply) { this.apply = apply; }

        public AppearanceOptions Options { get; } = new AppearanceOptions();
        public Font Font { get { return font; } set { font = value; Options.UseFont = value != null; apply(this); } }
        public Color ForeColor { get { return foreColor; } set { foreColor = value; Options.UseForeColor = !value.IsEmpty; apply(this); } }
        public Color BackColor { get { return backColor; } set { backColor = value; Options.UseBackColor = !value.IsEmpty; apply(this); } }

        internal static void ApplyTo(Control c, AppearanceObject a)
        {
            if (a.font != null) c.Font = a.font;
            if (!a.foreColor.IsEmpty) c.ForeColor = a.foreColor;
            if (!a.backColor.IsEmpty) c.BackColor = a.backColor;
        }
    }

    /// <summary>A point in report units.</summary>
    public struct PointFloat
    {
        public PointFloat(float x, float y) { X = x; Y = y; }
        public float X { get; set; }
        public float Y { get; set; }
    }
}

namespace DevExpress.XtraEditors.Controls
{
    public enum ButtonPredefines { Glyph, Close, Right, Left, Up, Down, OK, Plus, Minus, Redo, Undo, Combo, Delete, Ellipsis, DropDown, Search, Clear }

    public enum BorderStyles { Default, NoBorder, Simple, Flat, HotFlat, UltraFlat, Style3D, Office2003 }

    public class EditorButton
    {
        public EditorButton() : this(ButtonPredefines.Ellipsis) { }
        public EditorButton(ButtonPredefines kind) { Kind = kind; }
        public ButtonPredefines Kind { get; set; }
    }

    public class EditorButtonCollection : Collection<EditorButton>
    {
        public void AddRange(EditorButton[] buttons) { foreach (var b in buttons) Add(b); }
    }
}

namespace DevExpress.XtraEditors.Repository
{
    /// <summary>The settings object behind an editor's Properties; applies each setting to the editor.</summary>
    public class RepositoryItem : ISupportInitialize
    {
        private bool readOnly;

        public RepositoryItem() { Appearance = new AppearanceObject(a => { if (Owner != null) AppearanceObject.ApplyTo(Owner, a); }); }

        protected internal Control Owner { get; private set; }
        public AppearanceObject Appearance { get; }
        public bool ReadOnly { get { return readOnly; } set { readOnly = value; Apply(); } }

        internal void Attach(Control owner) { Owner = owner; Apply(); }

        protected virtual void Apply()
        {
            var tb = Owner as TextBoxBase;
            if (tb != null) tb.ReadOnly = readOnly;
        }

        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }
    }

    public class RepositoryItemTextEdit : RepositoryItem
    {
        private CharacterCasing casing = CharacterCasing.Normal;

        public CharacterCasing CharacterCasing { get { return casing; } set { casing = value; Apply(); } }

        protected override void Apply()
        {
            base.Apply();
            var tb = Owner as TextBox;
            if (tb != null) tb.CharacterCasing = casing;
        }
    }

    public class RepositoryItemMemoEdit : RepositoryItemTextEdit
    {
        private ScrollBars scrollBars = ScrollBars.Vertical;

        public ScrollBars ScrollBars { get { return scrollBars; } set { scrollBars = value; Apply(); } }
        public int LinesCount { get; set; }

        protected override void Apply()
        {
            base.Apply();
            var tb = Owner as TextBox;
            if (tb != null) tb.ScrollBars = scrollBars;
        }
    }

    public class RepositoryItemComboBox : RepositoryItem
    {
        public EditorButtonCollection Buttons { get; } = new EditorButtonCollection();
        /// <summary>The list of the combo box itself.</summary>
        public ComboBox.ObjectCollection Items { get { return ((ComboBox)Owner).Items; } }
    }
}

namespace DevExpress.XtraEditors
{
    /// <summary>A Label; sizes itself to its text.</summary>
    public class LabelControl : Label
    {
        public LabelControl()
        {
            AutoSize = true;
            Appearance = new AppearanceObject(a => AppearanceObject.ApplyTo(this, a));
        }

        public AppearanceObject Appearance { get; }
    }

    /// <summary>A single-line TextBox. Enter raises KeyPress with '\r'.</summary>
    public class TextEdit : TextBox
    {
        private readonly RepositoryItemTextEdit properties;

        public TextEdit()
        {
            properties = CreateProperties();
            properties.Attach(this);
        }

        protected virtual RepositoryItemTextEdit CreateProperties() { return new RepositoryItemTextEdit(); }

        public RepositoryItemTextEdit Properties { get { return properties; } }

        public object EditValue { get { return Text; } set { Text = value == null ? "" : Convert.ToString(value); } }
    }

    /// <summary>A multi-line TextBox.</summary>
    public class MemoEdit : TextEdit
    {
        public MemoEdit()
        {
            Multiline = true;
            WordWrap = true;
            AcceptsReturn = true;
        }

        protected override RepositoryItemTextEdit CreateProperties() { return new RepositoryItemMemoEdit(); }

        public new RepositoryItemMemoEdit Properties { get { return (RepositoryItemMemoEdit)base.Properties; } }
    }

    /// <summary>An editable ComboBox; Properties.Items is its list.</summary>
    public class ComboBoxEdit : ComboBox
    {
        public ComboBoxEdit()
        {
            DropDownStyle = ComboBoxStyle.DropDown;
            Properties = new RepositoryItemComboBox();
            Properties.Attach(this);
        }

        public RepositoryItemComboBox Properties { get; }
    }

    /// <summary>A Button with its image left of the text.</summary>
    public class SimpleButton : Button
    {
        public SimpleButton()
        {
            Appearance = new AppearanceObject(a => AppearanceObject.ApplyTo(this, a));
            ImageAlign = ContentAlignment.MiddleLeft;
            TextImageRelation = TextImageRelation.ImageBeforeText;
        }

        public AppearanceObject Appearance { get; }
        public BorderStyles ButtonStyle { get; set; }
    }
}

// Stand-in for DevExpress WinForms (not served by any registry here): the XtraEditors controls
// the program uses, as thin subclasses of the plain System.Windows.Forms controls.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors.Controls
{
    public enum ButtonPredefines { Combo }

    public enum TextEditStyles { Standard, HideTextEditor }

    public class EditorButton
    {
        public EditorButton() { }
        /// <summary>
        /// The kind is ignored in this stub, while DevExpress keeps it as the button's Kind.
        /// </summary>
        public EditorButton(ButtonPredefines kind) { }
    }

    public class LookUpColumnInfo
    {
        /// <summary>
        /// All three arguments are dropped in this stub, while DevExpress keeps them as the
        /// column's FieldName, Width and Caption.
        /// </summary>
        public LookUpColumnInfo(string fieldName, int width, string caption) { }
    }
}

namespace DevExpress.XtraEditors.Repository
{
    public class RepositoryItem : Component, ISupportInitialize
    {
        internal event EventHandler Changed;
        public string Name { get; set; }
        /// <summary>
        /// BeginInit and EndInit do nothing here, while DevExpress holds back change notifications
        /// between them; in this stub each DisplayMember, ValueMember or DataSource set raises
        /// Changed at once.
        /// </summary>
        public void BeginInit() { }
        public void EndInit() { }
        internal void OnChanged() { if (Changed != null) Changed(this, EventArgs.Empty); }
    }

    public class RepositoryItemProgressBar : RepositoryItem
    {
        public Color EndColor { get; set; }
        public int Maximum { get; set; }
        public int Step { get; set; }
    }

    public class RepositoryItemButtonEdit : RepositoryItem
    {
        private readonly List<EditorButton> buttons = new List<EditorButton>();
        public List<EditorButton> Buttons { get { return buttons; } }
        public virtual TextEditStyles TextEditStyle { get; set; }
    }

    public class RepositoryItemComboBox : RepositoryItemButtonEdit
    {
        private readonly ComboBox owner;
        /// <summary>
        /// Starts as HideTextEditor, so the combo is a DropDownList that takes no typed text, while
        /// a DevExpress ComboBoxEdit starts as Standard and lets the user type.
        /// </summary>
        internal RepositoryItemComboBox(ComboBox owner) { this.owner = owner; TextEditStyle = TextEditStyles.HideTextEditor; }
        public ComboBox.ObjectCollection Items { get { return owner.Items; } }

        public override TextEditStyles TextEditStyle
        {
            get { return base.TextEditStyle; }
            set
            {
                base.TextEditStyle = value;
                owner.DropDownStyle = value == TextEditStyles.Standard ? ComboBoxStyle.DropDown : ComboBoxStyle.DropDownList;
            }
        }
    }

    public class RepositoryItemDateEdit : RepositoryItemButtonEdit
    {
        private readonly RepositoryItemButtonEdit vista = new RepositoryItemButtonEdit();
        public RepositoryItemButtonEdit VistaTimeProperties { get { return vista; } }
    }

    /// <summary>Shows, for a cell value, the DisplayMember of the DataSource item whose
    /// ValueMember equals it; "" when no item matches.</summary>
    public class RepositoryItemLookUpEdit : RepositoryItem
    {
        private readonly List<LookUpColumnInfo> columns = new List<LookUpColumnInfo>();
        private string displayMember, valueMember;
        private object dataSource;

        public bool AutoHeight { get; set; }
        public List<LookUpColumnInfo> Columns { get { return columns; } }
        public int DropDownRows { get; set; }
        public int PopupWidth { get; set; }
        public string DisplayMember { get { return displayMember; } set { displayMember = value; OnChanged(); } }
        public string ValueMember { get { return valueMember; } set { valueMember = value; OnChanged(); } }
        public object DataSource { get { return dataSource; } set { dataSource = value; OnChanged(); } }

        internal string GetDisplayText(object value)
        {
            IList list = dataSource == null ? null : ListBindingHelper.GetList(dataSource) as IList;
            if (list == null) return "";
            PropertyDescriptorCollection props = ListBindingHelper.GetListItemProperties(dataSource);
            PropertyDescriptor vp = string.IsNullOrEmpty(valueMember) ? null : props.Find(valueMember, true);
            PropertyDescriptor dp = string.IsNullOrEmpty(displayMember) ? null : props.Find(displayMember, true);
            foreach (object item in list)
            {
                if (!Same(vp == null ? item : vp.GetValue(item), value)) continue;
                object shown = dp == null ? item : dp.GetValue(item);
                return shown == null ? "" : Convert.ToString(shown, CultureInfo.CurrentCulture);
            }
            return "";
        }

        private static bool Same(object a, object b)
        {
            if (Equals(a, b)) return true;
            if (a == null || b == null) return false;
            if (IsNumber(a) && IsNumber(b)) return Convert.ToDecimal(a) == Convert.ToDecimal(b);
            try { return Equals(a, Convert.ChangeType(b, a.GetType(), CultureInfo.InvariantCulture)); }
            catch (Exception) { return false; }
        }

        private static bool IsNumber(object o)
        {
            TypeCode t = Convert.GetTypeCode(o);
            return t >= TypeCode.SByte && t <= TypeCode.Decimal;
        }
    }
}

namespace DevExpress.XtraEditors
{
    public class SimpleButton : Button { }

    public class LabelControl : Label
    {
        public LabelControl() { AutoSize = true; }
    }

    public class TextEdit : TextBox { }

    public class MemoEdit : TextEdit
    {
        public MemoEdit() { Multiline = true; }
    }

    public class ComboBoxEdit : ComboBox
    {
        private readonly RepositoryItemComboBox properties;
        public ComboBoxEdit() { properties = new RepositoryItemComboBox(this); }
        public RepositoryItemComboBox Properties { get { return properties; } }
    }

    /// <summary>A text box holding a date or nothing; shows the short date and parses typed text.</summary>
    public class DateEdit : TextBox
    {
        private readonly RepositoryItemDateEdit properties = new RepositoryItemDateEdit();
        private object value;

        public RepositoryItemDateEdit Properties { get { return properties; } }

        public object EditValue
        {
            get
            {
                string t = Text.Trim();
                if (t.Length == 0) return null;
                if (value != null && t == Format(value)) return value;
                DateTime d;
                return DateTime.TryParse(t, CultureInfo.CurrentCulture, DateTimeStyles.None, out d) ? d : value;
            }
            set
            {
                this.value = value == null || value is DBNull || (value is string && ((string)value).Trim().Length == 0)
                    ? null : (object)Convert.ToDateTime(value, CultureInfo.CurrentCulture);
                Text = this.value == null ? "" : Format(this.value);
            }
        }

        public DateTime DateTime
        {
            get { object v = EditValue; return v is DateTime ? (DateTime)v : DateTime.MinValue; }
            set { EditValue = value; }
        }

        protected override void OnValidated(EventArgs e)
        {
            EditValue = EditValue;
            base.OnValidated(e);
        }

        private static string Format(object d) { return ((DateTime)d).ToString("d", CultureInfo.CurrentCulture); }
    }
}

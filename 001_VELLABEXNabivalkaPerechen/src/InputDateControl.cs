/*
 * Turns a masked text box into a date field. Every text change is parsed, and the date, or
 * DateTime.MinValue when parsing fails, is kept in _value. Value and IsValidDate read that cached
 * date. Setting Value only writes the text, and the TextChanged handler then updates _value and
 * raises ValueChanged.
 */
using System;
using System.Globalization;
using System.Windows.Forms;

namespace VELLABEX.Nabivalka.Perechen
{
    /// <summary>
    /// Date entry in the form dd.mm.yyyy. An empty or incomplete entry has the Value
    /// DateTime.MinValue, and setting DateTime.MinValue clears the field.
    /// </summary>
    public class InputDateControl : UserControl
    {
        /// <summary>
        /// Writing and parsing share this format with the invariant culture, so a date that is set
        /// reads back as the same day.
        /// </summary>
        private const string DateFormat = "dd.MM.yyyy";

        private System.Windows.Forms.MaskedTextBox mtbDate;

        /// <summary>
        /// DateTime.MinValue stands for no date, so typing 01.01.0001 counts as no date too.
        /// </summary>
        private DateTime _value = DateTime.MinValue;

        /// <summary>
        /// Raised whenever the entered text turns into another date, or into no date.
        /// </summary>
        public event EventHandler ValueChanged;

        public InputDateControl()
        {
            InitializeComponent();
        }

        public DateTime Value
        {
            get { return _value; }
            // The time part is lost: setting 05.03.2020 14:30 makes Value return that day at
            // midnight.
            set { mtbDate.Text = value == DateTime.MinValue ? String.Empty : value.ToString(DateFormat, CultureInfo.InvariantCulture); }
        }

        public bool IsValidDate
        {
            get { return _value != DateTime.MinValue; }
        }

        private void mtbDate_TextChanged(object sender, EventArgs e)
        {
            DateTime parsed;
            DateTime newValue = DateTime.TryParseExact(mtbDate.Text, DateFormat, CultureInfo.InvariantCulture, DateTimeStyles.None, out parsed)
                ? parsed : DateTime.MinValue;
            // Only a real change raises ValueChanged. Editing text that still fails to parse
            // raises nothing.
            if (newValue == _value)
                return;
            _value = newValue;
            if (ValueChanged != null)
                ValueChanged(this, EventArgs.Empty);
        }

        private void InitializeComponent()
        {
            this.mtbDate = new System.Windows.Forms.MaskedTextBox();
            this.SuspendLayout();
            // 
            // mtbDate
            // 
            this.mtbDate.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mtbDate.Location = new System.Drawing.Point(0, 0);
            this.mtbDate.Mask = "00\\.00\\.0000";
            this.mtbDate.Name = "mtbDate";
            this.mtbDate.Size = new System.Drawing.Size(82, 20);
            this.mtbDate.TabIndex = 0;
            this.mtbDate.TextChanged += new System.EventHandler(this.mtbDate_TextChanged);
            // 
            // InputDateControl
            // 
            this.Controls.Add(this.mtbDate);
            this.Name = "InputDateControl";
            this.Size = new System.Drawing.Size(82, 20);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}

/*
 * Edits one answer as a single-letter value: "-" for none, "*" for several, or a choice letter.
 * Every change goes through the Value setter, which also sets the bubbles and the number's colour,
 * so bubbles, keys and code stay in agreement. After its own handling, each key is passed on to
 * OnQKeyDown.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace SelvaRa.Marker
{
    /// <summary>
    /// One answer of a sheet in EditorForm: its number and a bubble per choice. Value is the
    /// letter marked, "-" for none, "*" for several. A letter or a digit up to NoOfAnswer marks
    /// that choice, M several, N none; clicking a bubble marks it (again: none). Every key is then
    /// handed to OnQKeyDown, which moves between the questions.
    /// </summary>
    public class QControl : Control
    {
        public const int NumberWidth = 30;
        public const int ChoiceWidth = 20;
        public delegate void QKeyDownHandle(QControl s, KeyEventArgs e);
        public event QKeyDownHandle OnQKeyDown;
        public int NoOfAnswer;
        private int qNumber;
        private string value = "-";
        private Label lblNumber = new Label();
        private RadioButton[] choices;

        public QControl()
        {
            // Clamped to 1..5 because the letters come from "ABCDE". The control width below
            // always leaves room for five bubbles.
            NoOfAnswer = Math.Max(1, Math.Min(5, PublicVars.NoOfAnswers));
            SetStyle(ControlStyles.Selectable, true);
            TabStop = true;
            Size = new Size(NumberWidth + 5 * ChoiceWidth + 4, 20);
            lblNumber.Bounds = new Rectangle(0, 2, NumberWidth, 16);
            lblNumber.TextAlign = ContentAlignment.MiddleRight;
            lblNumber.Click += delegate { Focus(); };
            Controls.Add(lblNumber);
            choices = new RadioButton[NoOfAnswer];
            for (int i = 0; i < NoOfAnswer; i++)
            {
                choices[i] = new RadioButton();
                // With AutoCheck off, a click does not toggle the bubble itself; choice_Click and
                // the Value setter decide which bubble is checked.
                choices[i].AutoCheck = false;
                choices[i].TabStop = false;
                choices[i].Bounds = new Rectangle(NumberWidth + 4 + i * ChoiceWidth, 2, 16, 16);
                choices[i].Tag = "ABCDE"[i].ToString();
                choices[i].Click += new EventHandler(choice_Click);
                Controls.Add(choices[i]);
            }
        }

        public int QNumber
        {
            get { return qNumber; }
            set { qNumber = value; lblNumber.Text = value.ToString() + "."; }
        }

        public string Value
        {
            get { return value; }
            set
            {
                // Only the first character is kept, upper-cased, so "bc" becomes "B", and null or
                // empty becomes "-". Bubbles match by their letter Tag, so "-" and "*" check none
                // of them, and "*" turns the number red.
                this.value = string.IsNullOrEmpty(value) ? "-" : value.Substring(0, 1).ToUpper();
                foreach (RadioButton r in choices)
                    r.Checked = (string)r.Tag == this.value;
                lblNumber.ForeColor = this.value == "*" ? Color.Red : ForeColor;
            }
        }

        private void choice_Click(object sender, EventArgs e)
        {
            // Checked still shows the state from before the click. Clicking the marked bubble
            // therefore clears the answer, and clicking another bubble marks its letter.
            Value = ((RadioButton)sender).Checked ? "-" : (string)((RadioButton)sender).Tag;
            Focus();
        }

        protected override bool IsInputKey(Keys keyData)
        {
            // Up, Down and Tab would otherwise be taken for dialog navigation and never reach
            // OnKeyDown and OnQKeyDown.
            return keyData == Keys.Up || keyData == Keys.Down || keyData == Keys.Tab || base.IsInputKey(keyData);
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            string k = ((char)e.KeyValue).ToString().ToUpper();
            // At most one lookup finds the key and the other gives -1, so Max picks the hit. "C"
            // gives 2 from the letters and "3" gives 2 from the digits, and both mark C; a letter
            // beyond NoOfAnswer is ignored.
            int i = Math.Max("ABCDE".IndexOf(k), "12345".IndexOf(k));
            if (i >= 0 && i < NoOfAnswer) Value = "ABCDE"[i].ToString();
            else if (k == "M") Value = "*";
            else if (k == "N") Value = "-";
            base.OnKeyDown(e);
            if (OnQKeyDown != null) OnQKeyDown(this, e);
        }

        protected override void OnGotFocus(EventArgs e)
        {
            BackColor = Color.LightYellow;
            base.OnGotFocus(e);
        }

        protected override void OnLostFocus(EventArgs e)
        {
            // Restores the parent's background, or the system colour when the control has no
            // parent.
            BackColor = Parent == null ? SystemColors.Control : Parent.BackColor;
            base.OnLostFocus(e);
        }
    }
}

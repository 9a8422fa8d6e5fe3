/*
 * Lets the user reorder the choices of one shuffled question by moving them up and down a list.
 * The caller sets quest, and NoOfAnswers if it is not 4, before showing the window. On load the
 * working copy order takes the first NoOfAnswers of A1..A5. Each Up or Down click swaps two
 * entries and redraws the list. OK copies order back over the question's fields and leaves any
 * fields beyond NoOfAnswers as they were.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using SelvaRa.Question;
using SelvaRa.TreeHelper;

namespace SelvaRa.Exam
{
    /// <summary>
    /// Orders the choices of one question of a shuffled version by hand: each line is a position
    /// (A, B, ...) with the original choice shown there. OK writes the order into quest.A1..A5 and
    /// returns DialogResult.Yes.
    /// </summary>
    public class SwapAnswers : FormBase
    {
        /// <summary>
        /// How many of A1..A5 take part; a value above 5 is cut to 5 when the window loads.
        /// </summary>
        public short NoOfAnswers = 4;
        public QuestionNode quest;
        private ListBox lstAnswers;
        private string[] order;

        public SwapAnswers()
        {
            Label lbl = new Label();
            lbl.Text = "Vị trí - lựa chọn gốc";
            lbl.Location = new Point(8, 28);
            lbl.AutoSize = true;
            lstAnswers = new ListBox();
            lstAnswers.Location = new Point(8, 46);
            lstAnswers.Size = new Size(160, 90);
            Button bnUp = new Button();
            bnUp.Text = "Lên";
            bnUp.FlatStyle = FlatStyle.Flat;
            bnUp.Location = new Point(176, 46);
            bnUp.Click += delegate { MoveAnswer(-1); };
            Button bnDown = new Button();
            bnDown.Text = "Xuống";
            bnDown.FlatStyle = FlatStyle.Flat;
            bnDown.Location = new Point(176, 76);
            bnDown.Click += delegate { MoveAnswer(1); };
            Controls.AddRange(new Control[] { lbl, lstAnswers, bnUp, bnDown });
            ClientSize = new Size(260, 200);
            panelHeader.Size = new Size(260, 20);
            lblTitle.Size = shadow.Size = new Size(250, 20);
            lblTitle.Text = shadow.Text = "Hoán vị lựa chọn";
            LineLabel.Location = new Point(0, 144);
            LineLabel.Size = new Size(260, 2);
            bnOK1.Location = new Point(96, 152);
            bnExit1.Location = new Point(177, 152);
            bnOK1.Click += new EventHandler(bnOK1_Click);
            bnExit1.Click += delegate { Close(); };
            AllowSizing = false;
            Load += new EventHandler(SwapAnswers_Load);
        }

        private void SwapAnswers_Load(object sender, EventArgs e)
        {
            lblTitle.Text = shadow.Text = "Hoán vị lựa chọn câu " + quest.OrderNo;
            // With NoOfAnswers 4, order holds A1..A4, and A5 is never shown or moved.
            order = new string[Math.Min((int)NoOfAnswers, 5)];
            Array.Copy(new string[] { quest.A1, quest.A2, quest.A3, quest.A4, quest.A5 }, order, order.Length);
            Fill(0);
        }

        private void Fill(int sel)
        {
            lstAnswers.Items.Clear();
            for (int i = 0; i < order.Length; i++)
                lstAnswers.Items.Add(QUtils.ChangeToABC(i + 1) + " - " + order[i]);
            // Reselecting the moved entry lets repeated Up or Down clicks keep moving the same
            // choice.
            lstAnswers.SelectedIndex = sel;
        }

        /// <summary>Moves the selected choice one position up (-1) or down (1).</summary>
        private void MoveAnswer(int step)
        {
            int i = lstAnswers.SelectedIndex, j = i + step;
            // Ignores a click when nothing is selected and any move past either end, for example
            // Up on position A (i 0, j -1).
            if (i < 0 || j < 0 || j >= order.Length) return;
            string item = order[i];
            order[i] = order[j];
            order[j] = item;
            Fill(j);
        }

        private void bnOK1_Click(object sender, EventArgs e)
        {
            string[] ans = new string[] { quest.A1, quest.A2, quest.A3, quest.A4, quest.A5 };
            // Copying into a full five-slot array first keeps the fields beyond order's length.
            // With four choices, ans[4] still holds the old A5 and is written back unchanged.
            order.CopyTo(ans, 0);
            quest.A1 = ans[0]; quest.A2 = ans[1]; quest.A3 = ans[2]; quest.A4 = ans[3]; quest.A5 = ans[4];
            DialogResult = DialogResult.Yes;
            Close();
        }
    }
}

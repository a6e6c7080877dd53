/*
 * Modal dialog for editing a dimension's prefix, suffix, above and below text. Callers pass the
 * current values in, show the dialog, and read the public text boxes back once OK sets
 * DialogResult. Enter also presses OK.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Daltatia.An.Forms
{
    [LicenseProvider(typeof(Licensing2.ActivationLicenseProvider))]
    public class FormDimSuffixPrefix : Form
    {
        private IContainer components;

        private GroupBox groupBox1;

        private Label label1;

        private Label label2;

        private Button buttonOk;

        public TextBox textBox2;

        public TextBox textBox1;

        public TextBox textBox3;

        private Label label3;

        public TextBox textBox4;

        private Label label4;

        static FormDimSuffixPrefix()
        {
            LicenseManager.Validate(typeof(FormDimSuffixPrefix));
        }

        public FormDimSuffixPrefix(string prefix, string suffix, string top, string below)
        {
            InitializeComponent();
            // Box numbers do not follow field order: textBox4 holds the above text and textBox1
            // the below text. Null inputs become empty text.
            textBox2.Text = (prefix ?? "");
            textBox3.Text = (suffix ?? "");
            textBox4.Text = (top ?? "");
            textBox1.Text = (below ?? "");
            // Selecting the prefix lets the user replace it by typing at once.
            textBox2.SelectAll();
        }

        private void buttonOk_Click(object b, EventArgs e)
        {
            // Closes the dialog with an OK result without validating any input.
            DialogResult = DialogResult.OK;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            groupBox1 = new GroupBox();
            label1 = new Label();
            label2 = new Label();
            label3 = new Label();
            label4 = new Label();
            textBox1 = new TextBox();
            textBox2 = new TextBox();
            textBox3 = new TextBox();
            textBox4 = new TextBox();
            buttonOk = new Button();
            groupBox1.SuspendLayout();
            SuspendLayout();

            groupBox1.Controls.Add(label1);
            groupBox1.Controls.Add(textBox2);
            groupBox1.Controls.Add(label2);
            groupBox1.Controls.Add(textBox3);
            groupBox1.Controls.Add(label3);
            groupBox1.Controls.Add(textBox4);
            groupBox1.Controls.Add(label4);
            groupBox1.Controls.Add(textBox1);
            groupBox1.Location = new Point(12, 12);
            groupBox1.Name = "groupBox1";
            groupBox1.Size = new Size(300, 136);
            groupBox1.TabIndex = 0;
            groupBox1.TabStop = false;
            groupBox1.Text = "Dimension text";

            label1.AutoSize = true;
            label1.Location = new Point(10, 25);
            label1.Name = "label1";
            label1.Text = "Prefix";

            textBox2.Location = new Point(80, 22);
            textBox2.Name = "textBox2";
            textBox2.Size = new Size(205, 20);
            textBox2.TabIndex = 0;

            label2.AutoSize = true;
            label2.Location = new Point(10, 51);
            label2.Name = "label2";
            label2.Text = "Suffix";

            textBox3.Location = new Point(80, 48);
            textBox3.Name = "textBox3";
            textBox3.Size = new Size(205, 20);
            textBox3.TabIndex = 1;

            label3.AutoSize = true;
            label3.Location = new Point(10, 77);
            label3.Name = "label3";
            label3.Text = "Above";

            textBox4.Location = new Point(80, 74);
            textBox4.Name = "textBox4";
            textBox4.Size = new Size(205, 20);
            textBox4.TabIndex = 2;

            label4.AutoSize = true;
            label4.Location = new Point(10, 103);
            label4.Name = "label4";
            label4.Text = "Below";

            textBox1.Location = new Point(80, 100);
            textBox1.Name = "textBox1";
            textBox1.Size = new Size(205, 20);
            textBox1.TabIndex = 3;

            buttonOk.Location = new Point(237, 156);
            buttonOk.Name = "buttonOk";
            buttonOk.Size = new Size(75, 23);
            buttonOk.TabIndex = 1;
            buttonOk.Text = "OK";
            buttonOk.UseVisualStyleBackColor = true;
            buttonOk.Click += buttonOk_Click;

            AcceptButton = buttonOk;
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(324, 191);
            Controls.Add(groupBox1);
            Controls.Add(buttonOk);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "FormDimSuffixPrefix";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Dimension prefix / suffix";
            groupBox1.ResumeLayout(false);
            groupBox1.PerformLayout();
            ResumeLayout(false);
        }
    }
}

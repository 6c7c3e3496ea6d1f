/*
 * A plain host window for a single DisplaySearch control, which is laid out in InitializeComponent
 * and starts with an empty search string.
 */
namespace WindowsApplication4.Forms
{
    using QuabeLor.Forms.NewForms;
    using System.ComponentModel;
    using System.Drawing;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;

    public class TestForm : Form
    {
        /// <summary>
        /// The form's only child control, placed at (61, 132) and sized 694 by 85 inside an 811 by
        /// 526 client area.
        /// </summary>
        private DisplaySearch displaySearch1;
        private IContainer components = null;

        public TestForm()
        {
            this.InitializeComponent();
            this.FormClosing += new FormClosingEventHandler(this.TestForm_FormClosing);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.displaySearch1 = new DisplaySearch();
            base.SuspendLayout();
            this.displaySearch1.BackColor = Color.White;
            this.displaySearch1.Location = new Point(61, 132);
            this.displaySearch1.Margin = new Padding(4);
            this.displaySearch1.Name = "displaySearch1";
            this.displaySearch1.ShearchString = "";
            this.displaySearch1.Size = new Size(694, 85);
            this.displaySearch1.TabIndex = 0;
            base.AutoScaleDimensions = new SizeF(8f, 16f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(811, 526);
            base.Controls.Add(this.displaySearch1);
            base.Margin = new Padding(4);
            base.Name = "TestForm";
            this.Text = "TestForm";
            base.ResumeLayout(false);
        }

        private void TestForm_FormClosing(object sender, FormClosingEventArgs e)
        {
        }
    }
}

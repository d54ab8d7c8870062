namespace ELTEST
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;
    using System.Data.OleDb;

    public partial class Login : Form
    {
        private Button button1;
        private TextBox tbPsw;
        private Label label1;
        private Label label2;
        private TextBox tbNewPw;
        private Label label3;
        private TextBox tbNewPw2;
        private Button button2;
        private System.ComponentModel.Container components;
        private string Password;
        
        public Login()
        {
            bool flag = false;
            try
            {
                this.InitializeComponent();
                flag = true;
            }
            finally
            {
                // If InitializeComponent throws, the half-built form is disposed before the
                // exception leaves the constructor.
                if (!flag)
                {
                    base.Dispose(true);
                }
            }
        }
        private void InitializeComponent()
        {
            this.button1 = new Button();
            this.tbPsw = new TextBox();
            this.label1 = new Label();
            this.label2 = new Label();
            this.tbNewPw = new TextBox();
            this.label3 = new Label();
            this.tbNewPw2 = new TextBox();
            this.button2 = new Button();
            base.SuspendLayout();
            this.button1.Location = new Point(110, 0x30);
            this.button1.Name = "button1";
            this.button1.Size = new Size(0x4b, 0x17);
            this.button1.TabIndex = 0;
            this.button1.Text = "Login";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new EventHandler(this.button1_Click);
            this.tbPsw.Location = new Point(0x65, 12);
            this.tbPsw.Name = "tbPsw";
            this.tbPsw.PasswordChar = '*';
            this.tbPsw.Size = new Size(100, 0x15);
            this.tbPsw.TabIndex = 1;
            this.label1.AutoSize = true;
            this.label1.Location = new Point(0x2b, 15);
            this.label1.Name = "label1";
            this.label1.Size = new Size(0x35, 12);
            this.label1.TabIndex = 2;
            this.label1.Text = "Password";
            this.label2.AutoSize = true;
            this.label2.Location = new Point(0x1f, 0x88);
            this.label2.Name = "label2";
            this.label2.Size = new Size(0x4d, 12);
            this.label2.TabIndex = 4;
            this.label2.Text = "New Password";
            this.tbNewPw.Location = new Point(110, 0x85);
            this.tbNewPw.Name = "tbNewPw";
            this.tbNewPw.PasswordChar = '*';
            this.tbNewPw.Size = new Size(100, 0x15);
            this.tbNewPw.TabIndex = 3;
            this.label3.AutoSize = true;
            this.label3.Location = new Point(0x21, 0xb2);
            this.label3.Name = "label3";
            this.label3.Size = new Size(0x2f, 12);
            this.label3.TabIndex = 6;
            this.label3.Text = "Confirm";
            this.tbNewPw2.Location = new Point(110, 0xaf);
            this.tbNewPw2.Name = "tbNewPw2";
            this.tbNewPw2.PasswordChar = '*';
            this.tbNewPw2.Size = new Size(100, 0x15);
            this.tbNewPw2.TabIndex = 5;
            this.button2.Location = new Point(110, 0xdb);
            this.button2.Name = "button2";
            this.button2.Size = new Size(0x4b, 0x17);
            this.button2.TabIndex = 7;
            this.button2.Text = "Modify";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new EventHandler(this.button2_Click);
            this.AutoScaleDimensions = new SizeF(6f, 12f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(0x12f, 0x115);
            base.Controls.Add(this.button2);
            base.Controls.Add(this.label3);
            base.Controls.Add(this.tbNewPw2);
            base.Controls.Add(this.label2);
            base.Controls.Add(this.tbNewPw);
            base.Controls.Add(this.label1);
            base.Controls.Add(this.tbPsw);
            base.Controls.Add(this.button1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            base.Name = "Login";
            this.Text = "Authorization";
            base.ResumeLayout(false);
            base.PerformLayout();
        }

        protected override void Dispose(bool disposing)
        {
            // components is disposed only when it has been set. The base call always runs, so the
            // form's controls are still released.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}

/*
 * Gates access with a stored password. The constructor loads the password from the settings file
 * through CFileOperate into the Password field, which both button handlers share. The login button
 * compares the typed text with it, and on a match it sets ElApi.LoggedIn and closes the form. The
 * modify button runs the same check, requires the two new-password boxes to agree, then replaces
 * Password and writes it back to the settings file.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ELTEST
{
    /// <summary> 
    /// Login 的摘要说明。 
    /// </summary> 
    public partial class Login : System.Windows.Forms.Form
    {
        /// <summary>
        /// button1 ("login") checks the password in tbPsw; button2 ("modify") acts on the two
        /// new-password boxes.
        /// </summary>
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.TextBox tbPsw;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        /// <summary>
        /// The new password is typed twice, in tbNewPw and tbNewPw2; all three boxes mask input
        /// with '*'.
        /// </summary>
        private System.Windows.Forms.TextBox tbNewPw;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox tbNewPw2;
        private Button button2;
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary> 
        private System.ComponentModel.Container components;

        /// <summary>
        /// In-memory copy of the stored password; button2_Click replaces it, so a changed password
        /// applies to later clicks without rereading the file.
        /// </summary>
        string Password;
        public Login()
        {
            //
            // Windows 窗体设计器支持所必需的
            //
            InitializeComponent();

            // The using block disposes the file helper as soon as the value is read.
            using (CFileOperate FileOpt = new CFileOperate())
            {
                Password = FileOpt.Read("Password", "");
            }
        }

        private void button1_Click(object sender, EventArgs e)
        {
            // String == is an exact ordinal comparison, so "abc" does not match "ABC", and
            // trailing spaces count.
            if (tbPsw.Text == Password)
            {
                // Only this path sets the flag; closing the form any other way leaves it
                // unchanged.
                ElApi.LoggedIn = true;
                Close();
            }
            else
            {
                MessageBox.Show("Wrong password");
            }
        }

        /// <summary>
        /// Changes the password when the one in tbPsw is right and both new boxes agree, and
        /// stores it in the settings file.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            if (tbPsw.Text != Password)
            {
                MessageBox.Show("Wrong password");
            }
            else if (tbNewPw.Text != tbNewPw2.Text)
            {
                MessageBox.Show("The new passwords differ");
            }
            else
            {
                // Two empty new boxes are equal, so this branch also accepts and stores an empty
                // password.
                Password = tbNewPw.Text;
                using (CFileOperate FileOpt = new CFileOperate())
                {
                    FileOpt.Write("Password", Password);
                }
                MessageBox.Show("Password changed");
            }
        }
        #region IDisposable Support

        private void DisposeComponents()
        {
            // InitializeComponent never assigns components, so it stays null and this check skips
            // disposal.
            if (components != null)
            {
                components.Dispose();
            }
        }
       
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // The designer components are disposed first, and base.Dispose runs in finally so
                // the form is released even if that throws.
                try
                {
                    DisposeComponents();
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            else
            {
                // On the finalizer path only the base form is released; components are left alone.
                base.Dispose(false);
            }
        }
       
        #endregion
        #region Windows 窗体设计器生成的代码 
        
        /// <summary> 
        /// 设计器支持所需的方法 - 不要使用代码编辑器修改 
        /// 此方法的内容。
        /// </summary> 
        private void InitializeComponent()
        {
            this.button1 = new System.Windows.Forms.Button();
            this.tbPsw = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.tbNewPw = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.tbNewPw2 = new System.Windows.Forms.TextBox();
            this.button2 = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(110, 48);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(75, 23);
            this.button1.TabIndex = 0;
            this.button1.Text = "login";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // tbPsw
            // 
            this.tbPsw.Location = new System.Drawing.Point(101, 12);
            this.tbPsw.Name = "tbPsw";
            this.tbPsw.PasswordChar = '*';
            this.tbPsw.Size = new System.Drawing.Size(100, 21);
            this.tbPsw.TabIndex = 1;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(33, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(53, 12);
            this.label1.TabIndex = 2;
            this.label1.Text = "password";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(31, 136);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(77, 12);
            this.label2.TabIndex = 4;
            this.label2.Text = "new password";
            // 
            // tbNewPw
            // 
            this.tbNewPw.Location = new System.Drawing.Point(110, 133);
            this.tbNewPw.Name = "tbNewPw";
            this.tbNewPw.PasswordChar = '*';
            this.tbNewPw.Size = new System.Drawing.Size(100, 21);
            this.tbNewPw.TabIndex = 3;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(31, 178);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(47, 12);
            this.label3.TabIndex = 6;
            this.label3.Text = "comfirm";
            // 
            // tbNewPw2
            // 
            this.tbNewPw2.Location = new System.Drawing.Point(110, 175);
            this.tbNewPw2.Name = "tbNewPw2";
            this.tbNewPw2.PasswordChar = '*';
            this.tbNewPw2.Size = new System.Drawing.Size(100, 21);
            this.tbNewPw2.TabIndex = 5;
            // 
            // button2
            // 
            this.button2.Location = new System.Drawing.Point(110, 219);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(75, 23);
            this.button2.TabIndex = 7;
            this.button2.Text = "modify";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // Login
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(303, 277);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.tbNewPw2);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.tbNewPw);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.tbPsw);
            this.Controls.Add(this.button1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Login";
            this.Text = "权限";
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

    }
}

namespace testingTyping
{
    partial class Login
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.txtName = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txtRoll = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.cbTime = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.cbLang = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.cbFile = new System.Windows.Forms.ComboBox();
            this.btnStart = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(20, 23);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(140, 23);
            this.label1.Text = "Name";
            // 
            // txtName
            // 
            this.txtName.Location = new System.Drawing.Point(170, 20);
            this.txtName.Name = "txtName";
            this.txtName.Size = new System.Drawing.Size(200, 23);
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(20, 58);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(140, 23);
            this.label2.Text = "Roll #";
            // 
            // txtRoll
            // 
            this.txtRoll.Location = new System.Drawing.Point(170, 55);
            this.txtRoll.Name = "txtRoll";
            this.txtRoll.Size = new System.Drawing.Size(200, 23);
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(20, 93);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(140, 23);
            this.label3.Text = "Test time (minutes)";
            // 
            // cbTime
            // 
            this.cbTime.Location = new System.Drawing.Point(170, 90);
            this.cbTime.Name = "cbTime";
            this.cbTime.Size = new System.Drawing.Size(200, 23);
            this.cbTime.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbTime.Items.AddRange(new object[] { "1", "2", "5", "10", "15" });
            this.cbTime.SelectedIndex = 0;
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(20, 128);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(140, 23);
            this.label4.Text = "Language";
            // 
            // cbLang
            // 
            this.cbLang.Location = new System.Drawing.Point(170, 125);
            this.cbLang.Name = "cbLang";
            this.cbLang.Size = new System.Drawing.Size(200, 23);
            this.cbLang.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbLang.Items.AddRange(new object[] { "English", "Punjabi" });
            this.cbLang.SelectedIndex = 0;
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(20, 163);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(140, 23);
            this.label5.Text = "Passage file";
            // 
            // cbFile
            // 
            this.cbFile.Location = new System.Drawing.Point(170, 160);
            this.cbFile.Name = "cbFile";
            this.cbFile.Size = new System.Drawing.Size(200, 23);
            this.cbFile.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            // 
            // btnStart
            // 
            this.btnStart.Location = new System.Drawing.Point(250, 210);
            this.btnStart.Name = "btnStart";
            this.btnStart.Size = new System.Drawing.Size(120, 35);
            this.btnStart.Text = "Start";
            this.btnStart.Click += new System.EventHandler(this.btnStart_Click);
            // 
            // Login
            // 
            this.ClientSize = new System.Drawing.Size(400, 270);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txtName);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txtRoll);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.cbTime);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.cbLang);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.cbFile);
            this.Controls.Add(this.btnStart);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "Login";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Typing Test - Login";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtName;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtRoll;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox cbTime;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ComboBox cbLang;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.ComboBox cbFile;
        private System.Windows.Forms.Button btnStart;
    }
}

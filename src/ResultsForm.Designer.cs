namespace testingTyping
{
    partial class ResultsForm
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ResultsForm));
            this.panel1 = new System.Windows.Forms.Panel();
            this.dgviewRD = new System.Windows.Forms.DataGridView();
            this.btnExport = new System.Windows.Forms.Button();
            this.panel2 = new System.Windows.Forms.Panel();
            this.dgviewUD = new System.Windows.Forms.DataGridView();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgviewRD)).BeginInit();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgviewUD)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.dgviewRD);
            this.panel1.Location = new System.Drawing.Point(275, 1);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1053, 382);
            this.panel1.TabIndex = 0;
            // 
            // dgviewRD
            // 
            this.dgviewRD.AllowUserToAddRows = false;
            this.dgviewRD.AllowUserToDeleteRows = false;
            this.dgviewRD.BackgroundColor = System.Drawing.SystemColors.ControlDark;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.ActiveCaption;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgviewRD.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgviewRD.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgviewRD.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgviewRD.Location = new System.Drawing.Point(0, 0);
            this.dgviewRD.Name = "dgviewRD";
            this.dgviewRD.ReadOnly = true;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.ActiveCaption;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgviewRD.RowHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dgviewRD.RowTemplate.Height = 24;
            this.dgviewRD.Size = new System.Drawing.Size(1053, 382);
            this.dgviewRD.TabIndex = 2;
            this.dgviewRD.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgviewRD_CellContentClick);
            // 
            // btnExport
            // 
            this.btnExport.Location = new System.Drawing.Point(1049, 421);
            this.btnExport.Name = "btnExport";
            this.btnExport.Size = new System.Drawing.Size(136, 38);
            this.btnExport.TabIndex = 1;
            this.btnExport.Text = "Export Result";
            this.btnExport.UseVisualStyleBackColor = true;
            this.btnExport.Click += new System.EventHandler(this.btnExport_Click);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.dgviewUD);
            this.panel2.Location = new System.Drawing.Point(0, 1);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(275, 382);
            this.panel2.TabIndex = 2;
            // 
            // dgviewUD
            // 
            this.dgviewUD.AllowUserToAddRows = false;
            this.dgviewUD.AllowUserToDeleteRows = false;
            this.dgviewUD.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgviewUD.ColumnHeadersVisible = false;
            this.dgviewUD.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgviewUD.Location = new System.Drawing.Point(0, 0);
            this.dgviewUD.Name = "dgviewUD";
            this.dgviewUD.ReadOnly = true;
            this.dgviewUD.RowTemplate.Height = 24;
            this.dgviewUD.Size = new System.Drawing.Size(275, 382);
            this.dgviewUD.TabIndex = 3;
            this.dgviewUD.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgviewUD_CellContentClick);
            // 
            // ResultsForm
            // 
            this.ClientSize = new System.Drawing.Size(1340, 488);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.btnExport);
            this.Controls.Add(this.panel1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "ResultsForm";
            this.Text = "Results";
            this.Load += new System.EventHandler(this.ResultsForm_Load);
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgviewRD)).EndInit();
            this.panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgviewUD)).EndInit();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button btnExport;
        private System.Windows.Forms.DataGridView dgviewRD;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.DataGridView dgviewUD;
    }
}

namespace DialogueEditor
{
    partial class ManageMemory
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
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.CB_Bank1 = new System.Windows.Forms.ComboBox();
            this.CB_Bank2 = new System.Windows.Forms.ComboBox();
            this.CB_Bank3 = new System.Windows.Forms.ComboBox();
            this.LB_Available = new System.Windows.Forms.ListBox();
            this.BTN_Apply = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(70, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Text Bank 1:";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 42);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(70, 13);
            this.label2.TabIndex = 2;
            this.label2.Text = "Text Bank 2:";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(12, 69);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(70, 13);
            this.label3.TabIndex = 4;
            this.label3.Text = "Text Bank 3:";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(200, 15);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(66, 13);
            this.label4.TabIndex = 6;
            this.label4.Text = "Free Banks:";
            // 
            // CB_Bank1
            // 
            this.CB_Bank1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CB_Bank1.Location = new System.Drawing.Point(88, 12);
            this.CB_Bank1.Name = "CB_Bank1";
            this.CB_Bank1.Size = new System.Drawing.Size(100, 21);
            this.CB_Bank1.TabIndex = 1;
            // 
            // CB_Bank2
            // 
            this.CB_Bank2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CB_Bank2.Location = new System.Drawing.Point(88, 39);
            this.CB_Bank2.Name = "CB_Bank2";
            this.CB_Bank2.Size = new System.Drawing.Size(100, 21);
            this.CB_Bank2.TabIndex = 3;
            // 
            // CB_Bank3
            // 
            this.CB_Bank3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CB_Bank3.Location = new System.Drawing.Point(88, 66);
            this.CB_Bank3.Name = "CB_Bank3";
            this.CB_Bank3.Size = new System.Drawing.Size(100, 21);
            this.CB_Bank3.TabIndex = 5;
            // 
            // LB_Available
            // 
            this.LB_Available.FormattingEnabled = true;
            this.LB_Available.Location = new System.Drawing.Point(200, 31);
            this.LB_Available.Name = "LB_Available";
            this.LB_Available.Size = new System.Drawing.Size(120, 95);
            this.LB_Available.TabIndex = 7;
            // 
            // BTN_Apply
            // 
            this.BTN_Apply.Location = new System.Drawing.Point(12, 103);
            this.BTN_Apply.Name = "BTN_Apply";
            this.BTN_Apply.Size = new System.Drawing.Size(176, 23);
            this.BTN_Apply.TabIndex = 8;
            this.BTN_Apply.Text = "Move Text Banks";
            this.BTN_Apply.UseVisualStyleBackColor = true;
            this.BTN_Apply.Click += new System.EventHandler(this.BTN_Apply_Click);
            // 
            // ManageMemory
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(334, 138);
            this.Controls.Add(this.BTN_Apply);
            this.Controls.Add(this.LB_Available);
            this.Controls.Add(this.CB_Bank3);
            this.Controls.Add(this.CB_Bank2);
            this.Controls.Add(this.CB_Bank1);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Name = "ManageMemory";
            this.Text = "Manage Memory";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ComboBox CB_Bank1;
        private System.Windows.Forms.ComboBox CB_Bank2;
        private System.Windows.Forms.ComboBox CB_Bank3;
        private System.Windows.Forms.ListBox LB_Available;
        private System.Windows.Forms.Button BTN_Apply;
    }
}

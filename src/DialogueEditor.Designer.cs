namespace DialogueEditor
{
    partial class DialogueEditor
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
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.loadROMToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveROMToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveROMAsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.closeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.manageToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.manageMemoryToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.LB_Dialog = new System.Windows.Forms.ListBox();
            this.RTB_Text = new System.Windows.Forms.RichTextBox();
            this.BTN_Apply = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.BTN_Import = new System.Windows.Forms.Button();
            this.BTN_Export = new System.Windows.Forms.Button();
            this.BTN_Add = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.PBar = new System.Windows.Forms.ProgressBar();
            this.LBL_RemPointers = new System.Windows.Forms.Label();
            this.LBL_RemBytes = new System.Windows.Forms.Label();
            this.menuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileToolStripMenuItem,
            this.manageToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(551, 24);
            this.menuStrip1.TabIndex = 0;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // fileToolStripMenuItem
            // 
            this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.loadROMToolStripMenuItem,
            this.saveROMToolStripMenuItem,
            this.saveROMAsToolStripMenuItem,
            this.closeToolStripMenuItem});
            this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            this.fileToolStripMenuItem.Size = new System.Drawing.Size(37, 20);
            this.fileToolStripMenuItem.Text = "File";
            // 
            // loadROMToolStripMenuItem
            // 
            this.loadROMToolStripMenuItem.Name = "loadROMToolStripMenuItem";
            this.loadROMToolStripMenuItem.Size = new System.Drawing.Size(153, 22);
            this.loadROMToolStripMenuItem.Text = "Load ROM...";
            this.loadROMToolStripMenuItem.Click += new System.EventHandler(this.loadROMToolStripMenuItem_Click);
            // 
            // saveROMToolStripMenuItem
            // 
            this.saveROMToolStripMenuItem.Name = "saveROMToolStripMenuItem";
            this.saveROMToolStripMenuItem.Size = new System.Drawing.Size(153, 22);
            this.saveROMToolStripMenuItem.Text = "Save ROM";
            this.saveROMToolStripMenuItem.Click += new System.EventHandler(this.saveROMToolStripMenuItem_Click);
            // 
            // saveROMAsToolStripMenuItem
            // 
            this.saveROMAsToolStripMenuItem.Name = "saveROMAsToolStripMenuItem";
            this.saveROMAsToolStripMenuItem.Size = new System.Drawing.Size(153, 22);
            this.saveROMAsToolStripMenuItem.Text = "Save ROM As...";
            this.saveROMAsToolStripMenuItem.Click += new System.EventHandler(this.saveROMAsToolStripMenuItem_Click);
            // 
            // closeToolStripMenuItem
            // 
            this.closeToolStripMenuItem.Name = "closeToolStripMenuItem";
            this.closeToolStripMenuItem.Size = new System.Drawing.Size(153, 22);
            this.closeToolStripMenuItem.Text = "Close";
            this.closeToolStripMenuItem.Click += new System.EventHandler(this.closeToolStripMenuItem_Click);
            // 
            // manageToolStripMenuItem
            // 
            this.manageToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.manageMemoryToolStripMenuItem});
            this.manageToolStripMenuItem.Name = "manageToolStripMenuItem";
            this.manageToolStripMenuItem.Size = new System.Drawing.Size(62, 20);
            this.manageToolStripMenuItem.Text = "Manage";
            // 
            // manageMemoryToolStripMenuItem
            // 
            this.manageMemoryToolStripMenuItem.Name = "manageMemoryToolStripMenuItem";
            this.manageMemoryToolStripMenuItem.Size = new System.Drawing.Size(174, 22);
            this.manageMemoryToolStripMenuItem.Text = "Manage Memory...";
            this.manageMemoryToolStripMenuItem.Click += new System.EventHandler(this.manageMemoryToolStripMenuItem_Click);
            // 
            // LB_Dialog
            // 
            this.LB_Dialog.FormattingEnabled = true;
            this.LB_Dialog.Location = new System.Drawing.Point(12, 27);
            this.LB_Dialog.Name = "LB_Dialog";
            this.LB_Dialog.Size = new System.Drawing.Size(527, 121);
            this.LB_Dialog.TabIndex = 1;
            this.LB_Dialog.SelectedIndexChanged += new System.EventHandler(this.LB_Dialog_SelectedIndexChanged);
            // 
            // RTB_Text
            // 
            this.RTB_Text.Location = new System.Drawing.Point(12, 154);
            this.RTB_Text.Name = "RTB_Text";
            this.RTB_Text.Size = new System.Drawing.Size(370, 96);
            this.RTB_Text.TabIndex = 2;
            this.RTB_Text.Text = "";
            // 
            // BTN_Apply
            // 
            this.BTN_Apply.Location = new System.Drawing.Point(12, 260);
            this.BTN_Apply.Name = "BTN_Apply";
            this.BTN_Apply.Size = new System.Drawing.Size(104, 23);
            this.BTN_Apply.TabIndex = 3;
            this.BTN_Apply.Text = "Apply (Ctrl+S)";
            this.BTN_Apply.UseVisualStyleBackColor = true;
            this.BTN_Apply.Click += new System.EventHandler(this.BTN_Apply_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(117, 266);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(236, 13);
            this.label1.TabIndex = 4;
            this.label1.Text = "Data is not saved to ROM until Save is selected ";
            // 
            // BTN_Import
            // 
            this.BTN_Import.Location = new System.Drawing.Point(388, 154);
            this.BTN_Import.Name = "BTN_Import";
            this.BTN_Import.Size = new System.Drawing.Size(151, 23);
            this.BTN_Import.TabIndex = 5;
            this.BTN_Import.Text = "Import Script";
            this.BTN_Import.UseVisualStyleBackColor = true;
            this.BTN_Import.Click += new System.EventHandler(this.BTN_Import_Click);
            // 
            // BTN_Export
            // 
            this.BTN_Export.Location = new System.Drawing.Point(388, 179);
            this.BTN_Export.Name = "BTN_Export";
            this.BTN_Export.Size = new System.Drawing.Size(151, 23);
            this.BTN_Export.TabIndex = 6;
            this.BTN_Export.Text = "Export Script";
            this.BTN_Export.UseVisualStyleBackColor = true;
            this.BTN_Export.Click += new System.EventHandler(this.BTN_Export_Click);
            // 
            // BTN_Add
            // 
            this.BTN_Add.Location = new System.Drawing.Point(388, 204);
            this.BTN_Add.Name = "BTN_Add";
            this.BTN_Add.Size = new System.Drawing.Size(151, 23);
            this.BTN_Add.TabIndex = 7;
            this.BTN_Add.Text = "Add New Caption";
            this.BTN_Add.UseVisualStyleBackColor = true;
            this.BTN_Add.Click += new System.EventHandler(this.BTN_Add_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(388, 232);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(104, 13);
            this.label2.TabIndex = 8;
            this.label2.Text = "Remaining Captions:";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(388, 247);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(118, 13);
            this.label3.TabIndex = 9;
            this.label3.Text = "Remaining Text Space:";
            // 
            // PBar
            // 
            this.PBar.Location = new System.Drawing.Point(478, 269);
            this.PBar.Name = "PBar";
            this.PBar.Size = new System.Drawing.Size(64, 16);
            this.PBar.TabIndex = 10;
            // 
            // LBL_RemPointers
            // 
            this.LBL_RemPointers.AutoSize = true;
            this.LBL_RemPointers.Location = new System.Drawing.Point(490, 232);
            this.LBL_RemPointers.Name = "LBL_RemPointers";
            this.LBL_RemPointers.Size = new System.Drawing.Size(29, 13);
            this.LBL_RemPointers.TabIndex = 11;
            this.LBL_RemPointers.Text = "label";
            // 
            // LBL_RemBytes
            // 
            this.LBL_RemBytes.AutoSize = true;
            this.LBL_RemBytes.Location = new System.Drawing.Point(504, 247);
            this.LBL_RemBytes.Name = "LBL_RemBytes";
            this.LBL_RemBytes.Size = new System.Drawing.Size(35, 13);
            this.LBL_RemBytes.TabIndex = 12;
            this.LBL_RemBytes.Text = "label4";
            // 
            // DialogueEditor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(551, 294);
            this.Controls.Add(this.LBL_RemBytes);
            this.Controls.Add(this.LBL_RemPointers);
            this.Controls.Add(this.PBar);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.BTN_Add);
            this.Controls.Add(this.BTN_Export);
            this.Controls.Add(this.BTN_Import);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.BTN_Apply);
            this.Controls.Add(this.RTB_Text);
            this.Controls.Add(this.LB_Dialog);
            this.Controls.Add(this.menuStrip1);
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "DialogueEditor";
            this.Text = "DialogueEditor";
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem fileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem loadROMToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem saveROMToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem saveROMAsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem closeToolStripMenuItem;
        private System.Windows.Forms.ListBox LB_Dialog;
        private System.Windows.Forms.RichTextBox RTB_Text;
        private System.Windows.Forms.Button BTN_Apply;
        private System.Windows.Forms.ToolStripMenuItem manageToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem manageMemoryToolStripMenuItem;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button BTN_Import;
        private System.Windows.Forms.Button BTN_Export;
        private System.Windows.Forms.Button BTN_Add;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ProgressBar PBar;
        private System.Windows.Forms.Label LBL_RemPointers;
        private System.Windows.Forms.Label LBL_RemBytes;
    }
}

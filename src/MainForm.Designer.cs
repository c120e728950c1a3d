namespace LBX
{
    partial class MainForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.folderBrowserDialog = new System.Windows.Forms.FolderBrowserDialog();
            this.openLBXDialog = new System.Windows.Forms.OpenFileDialog();
            this.buttonAddFiles = new System.Windows.Forms.Button();
            this.buttonDeleteFileFromList = new System.Windows.Forms.Button();
            this.buttonUnpackFiles = new System.Windows.Forms.Button();
            this.listBoxFiles = new System.Windows.Forms.ListBox();
            this.SuspendLayout();
            // 
            // openLBXDialog
            // 
            this.openLBXDialog.DefaultExt = "LBX";
            this.openLBXDialog.Filter = "Master Of Orion II Resources|*.lbx|All files|*.*";
            this.openLBXDialog.Multiselect = true;
            this.openLBXDialog.ReadOnlyChecked = true;
            this.openLBXDialog.Title = "Add files to list";
            // 
            // buttonAddFiles
            // 
            this.buttonAddFiles.Location = new System.Drawing.Point(323, 14);
            this.buttonAddFiles.Name = "buttonAddFiles";
            this.buttonAddFiles.Size = new System.Drawing.Size(168, 23);
            this.buttonAddFiles.TabIndex = 0;
            this.buttonAddFiles.Text = "Add files to list";
            this.buttonAddFiles.UseVisualStyleBackColor = true;
            this.buttonAddFiles.Click += new System.EventHandler(this.buttonAddFiles_Click);
            // 
            // buttonDeleteFileFromList
            // 
            this.buttonDeleteFileFromList.Location = new System.Drawing.Point(323, 43);
            this.buttonDeleteFileFromList.Name = "buttonDeleteFileFromList";
            this.buttonDeleteFileFromList.Size = new System.Drawing.Size(168, 23);
            this.buttonDeleteFileFromList.TabIndex = 1;
            this.buttonDeleteFileFromList.Text = "Delete files from list";
            this.buttonDeleteFileFromList.UseVisualStyleBackColor = true;
            this.buttonDeleteFileFromList.Click += new System.EventHandler(this.buttonDeleteFileFromList_Click);
            // 
            // buttonUnpackFiles
            // 
            this.buttonUnpackFiles.Location = new System.Drawing.Point(323, 72);
            this.buttonUnpackFiles.Name = "buttonUnpackFiles";
            this.buttonUnpackFiles.Size = new System.Drawing.Size(168, 23);
            this.buttonUnpackFiles.TabIndex = 2;
            this.buttonUnpackFiles.Text = "Unpack all files";
            this.buttonUnpackFiles.UseVisualStyleBackColor = true;
            this.buttonUnpackFiles.Click += new System.EventHandler(this.buttonUnpackFiles_Click);
            // 
            // listBoxFiles
            // 
            this.listBoxFiles.FormattingEnabled = true;
            this.listBoxFiles.Location = new System.Drawing.Point(12, 14);
            this.listBoxFiles.Name = "listBoxFiles";
            this.listBoxFiles.Size = new System.Drawing.Size(305, 238);
            this.listBoxFiles.TabIndex = 3;
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(503, 266);
            this.Controls.Add(this.listBoxFiles);
            this.Controls.Add(this.buttonUnpackFiles);
            this.Controls.Add(this.buttonDeleteFileFromList);
            this.Controls.Add(this.buttonAddFiles);
            this.MaximizeBox = false;
            this.Name = "MainForm";
            this.Text = "Master Of Orion II Resource Unpacker";
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog;
        private System.Windows.Forms.OpenFileDialog openLBXDialog;
        private System.Windows.Forms.Button buttonAddFiles;
        private System.Windows.Forms.Button buttonDeleteFileFromList;
        private System.Windows.Forms.Button buttonUnpackFiles;
        private System.Windows.Forms.ListBox listBoxFiles;

    }
}

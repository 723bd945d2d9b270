namespace OLL
{
    partial class OutPic
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.txt_SavePath = new System.Windows.Forms.TextBox();
            this.btn_Browse = new System.Windows.Forms.Button();
            this.grp_Name = new System.Windows.Forms.GroupBox();
            this.rdo_OldName = new System.Windows.Forms.RadioButton();
            this.rdo_NewName = new System.Windows.Forms.RadioButton();
            this.txt_Z_name = new System.Windows.Forms.TextBox();
            this.grp_Type = new System.Windows.Forms.GroupBox();
            this.rdo_Number = new System.Windows.Forms.RadioButton();
            this.rdo_Roman = new System.Windows.Forms.RadioButton();
            this.btn_OK = new System.Windows.Forms.Button();
            this.btn_Cancel = new System.Windows.Forms.Button();
            this.grp_Name.SuspendLayout();
            this.grp_Type.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 18);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(65, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "保存位置：";
            // 
            // txt_SavePath
            // 
            this.txt_SavePath.Location = new System.Drawing.Point(83, 15);
            this.txt_SavePath.Name = "txt_SavePath";
            this.txt_SavePath.Size = new System.Drawing.Size(200, 21);
            this.txt_SavePath.TabIndex = 1;
            // 
            // btn_Browse
            // 
            this.btn_Browse.Location = new System.Drawing.Point(289, 14);
            this.btn_Browse.Name = "btn_Browse";
            this.btn_Browse.Size = new System.Drawing.Size(60, 23);
            this.btn_Browse.TabIndex = 2;
            this.btn_Browse.Text = "浏览...";
            this.btn_Browse.UseVisualStyleBackColor = true;
            this.btn_Browse.Click += new System.EventHandler(this.btn_Browse_Click);
            // 
            // grp_Name
            // 
            this.grp_Name.Controls.Add(this.rdo_OldName);
            this.grp_Name.Controls.Add(this.rdo_NewName);
            this.grp_Name.Controls.Add(this.txt_Z_name);
            this.grp_Name.Location = new System.Drawing.Point(14, 48);
            this.grp_Name.Name = "grp_Name";
            this.grp_Name.Size = new System.Drawing.Size(335, 72);
            this.grp_Name.TabIndex = 3;
            this.grp_Name.TabStop = false;
            this.grp_Name.Text = "文件名";
            // 
            // rdo_OldName
            // 
            this.rdo_OldName.AutoSize = true;
            this.rdo_OldName.Checked = true;
            this.rdo_OldName.Location = new System.Drawing.Point(12, 20);
            this.rdo_OldName.Name = "rdo_OldName";
            this.rdo_OldName.Size = new System.Drawing.Size(95, 16);
            this.rdo_OldName.TabIndex = 0;
            this.rdo_OldName.TabStop = true;
            this.rdo_OldName.Text = "保留原文件名";
            this.rdo_OldName.UseVisualStyleBackColor = true;
            // 
            // rdo_NewName
            // 
            this.rdo_NewName.AutoSize = true;
            this.rdo_NewName.Location = new System.Drawing.Point(12, 44);
            this.rdo_NewName.Name = "rdo_NewName";
            this.rdo_NewName.Size = new System.Drawing.Size(107, 16);
            this.rdo_NewName.TabIndex = 1;
            this.rdo_NewName.Text = "重命名，前缀：";
            this.rdo_NewName.UseVisualStyleBackColor = true;
            // 
            // txt_Z_name
            // 
            this.txt_Z_name.Location = new System.Drawing.Point(125, 42);
            this.txt_Z_name.Name = "txt_Z_name";
            this.txt_Z_name.Size = new System.Drawing.Size(120, 21);
            this.txt_Z_name.TabIndex = 2;
            // 
            // grp_Type
            // 
            this.grp_Type.Controls.Add(this.rdo_Number);
            this.grp_Type.Controls.Add(this.rdo_Roman);
            this.grp_Type.Location = new System.Drawing.Point(14, 126);
            this.grp_Type.Name = "grp_Type";
            this.grp_Type.Size = new System.Drawing.Size(335, 48);
            this.grp_Type.TabIndex = 4;
            this.grp_Type.TabStop = false;
            this.grp_Type.Text = "编号";
            // 
            // rdo_Number
            // 
            this.rdo_Number.AutoSize = true;
            this.rdo_Number.Checked = true;
            this.rdo_Number.Location = new System.Drawing.Point(12, 20);
            this.rdo_Number.Name = "rdo_Number";
            this.rdo_Number.Size = new System.Drawing.Size(59, 16);
            this.rdo_Number.TabIndex = 0;
            this.rdo_Number.TabStop = true;
            this.rdo_Number.Text = "1,2,3";
            this.rdo_Number.UseVisualStyleBackColor = true;
            // 
            // rdo_Roman
            // 
            this.rdo_Roman.AutoSize = true;
            this.rdo_Roman.Location = new System.Drawing.Point(125, 20);
            this.rdo_Roman.Name = "rdo_Roman";
            this.rdo_Roman.Size = new System.Drawing.Size(71, 16);
            this.rdo_Roman.TabIndex = 1;
            this.rdo_Roman.Text = "I,II,III";
            this.rdo_Roman.UseVisualStyleBackColor = true;
            // 
            // btn_OK
            // 
            this.btn_OK.Location = new System.Drawing.Point(193, 186);
            this.btn_OK.Name = "btn_OK";
            this.btn_OK.Size = new System.Drawing.Size(75, 23);
            this.btn_OK.TabIndex = 5;
            this.btn_OK.Text = "确定";
            this.btn_OK.UseVisualStyleBackColor = true;
            this.btn_OK.Click += new System.EventHandler(this.btn_OK_Click);
            // 
            // btn_Cancel
            // 
            this.btn_Cancel.Location = new System.Drawing.Point(274, 186);
            this.btn_Cancel.Name = "btn_Cancel";
            this.btn_Cancel.Size = new System.Drawing.Size(75, 23);
            this.btn_Cancel.TabIndex = 6;
            this.btn_Cancel.Text = "取消";
            this.btn_Cancel.UseVisualStyleBackColor = true;
            this.btn_Cancel.Click += new System.EventHandler(this.btn_Cancel_Click);
            // 
            // OutPic
            // 
            this.AcceptButton = this.btn_OK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btn_Cancel;
            this.ClientSize = new System.Drawing.Size(364, 222);
            this.Controls.Add(this.btn_Cancel);
            this.Controls.Add(this.btn_OK);
            this.Controls.Add(this.grp_Type);
            this.Controls.Add(this.grp_Name);
            this.Controls.Add(this.btn_Browse);
            this.Controls.Add(this.txt_SavePath);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "OutPic";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "导出图片";
            this.grp_Name.ResumeLayout(false);
            this.grp_Name.PerformLayout();
            this.grp_Type.ResumeLayout(false);
            this.grp_Type.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txt_SavePath;
        private System.Windows.Forms.Button btn_Browse;
        private System.Windows.Forms.GroupBox grp_Name;
        private System.Windows.Forms.RadioButton rdo_OldName;
        private System.Windows.Forms.RadioButton rdo_NewName;
        private System.Windows.Forms.TextBox txt_Z_name;
        private System.Windows.Forms.GroupBox grp_Type;
        private System.Windows.Forms.RadioButton rdo_Number;
        private System.Windows.Forms.RadioButton rdo_Roman;
        private System.Windows.Forms.Button btn_OK;
        private System.Windows.Forms.Button btn_Cancel;
    }
}

namespace OLL
{
    partial class DeleteGroupForm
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
            this.rdo_Move = new System.Windows.Forms.RadioButton();
            this.cbo_Group = new System.Windows.Forms.ComboBox();
            this.rdo_Delete = new System.Windows.Forms.RadioButton();
            this.btn_OK = new System.Windows.Forms.Button();
            this.btn_Cancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(149, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "删除分组后，本组的表情：";
            // 
            // rdo_Move
            // 
            this.rdo_Move.AutoSize = true;
            this.rdo_Move.Checked = true;
            this.rdo_Move.Location = new System.Drawing.Point(24, 40);
            this.rdo_Move.Name = "rdo_Move";
            this.rdo_Move.Size = new System.Drawing.Size(59, 16);
            this.rdo_Move.TabIndex = 1;
            this.rdo_Move.TabStop = true;
            this.rdo_Move.Text = "移动到";
            this.rdo_Move.UseVisualStyleBackColor = true;
            // 
            // cbo_Group
            // 
            this.cbo_Group.DisplayMember = "PageText";
            this.cbo_Group.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbo_Group.Location = new System.Drawing.Point(95, 38);
            this.cbo_Group.Name = "cbo_Group";
            this.cbo_Group.Size = new System.Drawing.Size(150, 20);
            this.cbo_Group.TabIndex = 2;
            // 
            // rdo_Delete
            // 
            this.rdo_Delete.AutoSize = true;
            this.rdo_Delete.Location = new System.Drawing.Point(24, 68);
            this.rdo_Delete.Name = "rdo_Delete";
            this.rdo_Delete.Size = new System.Drawing.Size(71, 16);
            this.rdo_Delete.TabIndex = 3;
            this.rdo_Delete.Text = "全部删除";
            this.rdo_Delete.UseVisualStyleBackColor = true;
            // 
            // btn_OK
            // 
            this.btn_OK.Location = new System.Drawing.Point(89, 100);
            this.btn_OK.Name = "btn_OK";
            this.btn_OK.Size = new System.Drawing.Size(75, 23);
            this.btn_OK.TabIndex = 4;
            this.btn_OK.Text = "确定";
            this.btn_OK.UseVisualStyleBackColor = true;
            this.btn_OK.Click += new System.EventHandler(this.btn_OK_Click);
            // 
            // btn_Cancel
            // 
            this.btn_Cancel.Location = new System.Drawing.Point(170, 100);
            this.btn_Cancel.Name = "btn_Cancel";
            this.btn_Cancel.Size = new System.Drawing.Size(75, 23);
            this.btn_Cancel.TabIndex = 5;
            this.btn_Cancel.Text = "取消";
            this.btn_Cancel.UseVisualStyleBackColor = true;
            this.btn_Cancel.Click += new System.EventHandler(this.btn_Cancel_Click);
            // 
            // DeleteGroupForm
            // 
            this.AcceptButton = this.btn_OK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btn_Cancel;
            this.ClientSize = new System.Drawing.Size(260, 136);
            this.Controls.Add(this.btn_Cancel);
            this.Controls.Add(this.btn_OK);
            this.Controls.Add(this.rdo_Delete);
            this.Controls.Add(this.cbo_Group);
            this.Controls.Add(this.rdo_Move);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DeleteGroupForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "删除分组";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.RadioButton rdo_Move;
        private System.Windows.Forms.ComboBox cbo_Group;
        private System.Windows.Forms.RadioButton rdo_Delete;
        private System.Windows.Forms.Button btn_OK;
        private System.Windows.Forms.Button btn_Cancel;
    }
}

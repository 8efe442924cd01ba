namespace zlib.Forms
{
    partial class Form_Register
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
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.groupBox_msg = new System.Windows.Forms.GroupBox();
            this.tb_regcode = new System.Windows.Forms.TextBox();
            this.tb_username = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label_file = new System.Windows.Forms.Label();
            this.btn_file = new zlib.Controls.zButton();
            this.rb_online = new System.Windows.Forms.RadioButton();
            this.rb_offline = new System.Windows.Forms.RadioButton();
            this.label_status = new System.Windows.Forms.Label();
            this.btn_reg = new zlib.Controls.zButton();
            this.groupBox1.SuspendLayout();
            this.groupBox_msg.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.groupBox1.Controls.Add(this.groupBox_msg);
            this.groupBox1.Controls.Add(this.label_file);
            this.groupBox1.Controls.Add(this.btn_file);
            this.groupBox1.Controls.Add(this.rb_online);
            this.groupBox1.Controls.Add(this.rb_offline);
            this.groupBox1.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.groupBox1.ForeColor = System.Drawing.SystemColors.AppWorkspace;
            this.groupBox1.Location = new System.Drawing.Point(12, 46);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(528, 245);
            this.groupBox1.TabIndex = 1;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "选择注册方式";
            // 
            // groupBox_msg
            // 
            this.groupBox_msg.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.groupBox_msg.Controls.Add(this.tb_regcode);
            this.groupBox_msg.Controls.Add(this.btn_reg);
            this.groupBox_msg.Controls.Add(this.tb_username);
            this.groupBox_msg.Controls.Add(this.label3);
            this.groupBox_msg.Controls.Add(this.label1);
            this.groupBox_msg.Location = new System.Drawing.Point(8, 98);
            this.groupBox_msg.Name = "groupBox_msg";
            this.groupBox_msg.Size = new System.Drawing.Size(514, 141);
            this.groupBox_msg.TabIndex = 3;
            this.groupBox_msg.TabStop = false;
            // 
            // tb_regcode
            // 
            this.tb_regcode.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.tb_regcode.BackColor = System.Drawing.Color.FromArgb(54, 54, 54);
            this.tb_regcode.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tb_regcode.Enabled = false;
            this.tb_regcode.ForeColor = System.Drawing.SystemColors.AppWorkspace;
            this.tb_regcode.Location = new System.Drawing.Point(85, 71);
            this.tb_regcode.Name = "tb_regcode";
            this.tb_regcode.Size = new System.Drawing.Size(423, 26);
            this.tb_regcode.TabIndex = 4;
            // 
            // tb_username
            // 
            this.tb_username.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.tb_username.BackColor = System.Drawing.Color.FromArgb(74, 74, 74);
            this.tb_username.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tb_username.ForeColor = System.Drawing.SystemColors.ButtonFace;
            this.tb_username.Location = new System.Drawing.Point(85, 27);
            this.tb_username.Name = "tb_username";
            this.tb_username.Size = new System.Drawing.Size(423, 26);
            this.tb_username.TabIndex = 4;
            this.tb_username.Text = "输入用户名，10个字符以上";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(26, 74);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(65, 20);
            this.label3.TabIndex = 3;
            this.label3.Text = "注册码：";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(26, 30);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(65, 20);
            this.label1.TabIndex = 3;
            this.label1.Text = "用户名：";
            // 
            // label_file
            // 
            this.label_file.AutoSize = true;
            this.label_file.Location = new System.Drawing.Point(238, 40);
            this.label_file.Name = "label_file";
            this.label_file.Size = new System.Drawing.Size(50, 20);
            this.label_file.TabIndex = 2;
            this.label_file.Text = "label1";
            // 
            // btn_file
            // 
            this.btn_file.ConerRadius = 10;
            this.btn_file.FlatAppearance.BorderSize = 0;
            this.btn_file.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_file.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.btn_file.IsRadius = true;
            this.btn_file.IsShowRect = true;
            this.btn_file.Location = new System.Drawing.Point(182, 36);
            this.btn_file.LockBaseColor = true;
            this.btn_file.Name = "btn_file";
            this.btn_file.RectColor = System.Drawing.Color.FromArgb(0, 122, 204);
            this.btn_file.RectWidth = 1;
            this.btn_file.ShowButtonType = zlib.Controls.ButtonType.NormalButton;
            this.btn_file.Size = new System.Drawing.Size(34, 24);
            this.btn_file.TabIndex = 1;
            this.btn_file.Text = "...";
            this.btn_file.UseVisualStyleBackColor = true;
            this.btn_file.Click += new System.EventHandler(this.btn_file_Click);
            // 
            // rb_online
            // 
            this.rb_online.AutoSize = true;
            this.rb_online.Location = new System.Drawing.Point(8, 79);
            this.rb_online.Name = "rb_online";
            this.rb_online.Size = new System.Drawing.Size(153, 24);
            this.rb_online.TabIndex = 0;
            this.rb_online.TabStop = true;
            this.rb_online.Text = "在线，登记注册信息";
            this.rb_online.UseVisualStyleBackColor = true;
            this.rb_online.CheckedChanged += new System.EventHandler(this.rb_online_CheckedChanged);
            // 
            // rb_offline
            // 
            this.rb_offline.AutoSize = true;
            this.rb_offline.Location = new System.Drawing.Point(8, 36);
            this.rb_offline.Name = "rb_offline";
            this.rb_offline.Size = new System.Drawing.Size(171, 24);
            this.rb_offline.TabIndex = 0;
            this.rb_offline.TabStop = true;
            this.rb_offline.Text = "离线，选择license文件";
            this.rb_offline.UseVisualStyleBackColor = true;
            this.rb_offline.ClientSizeChanged += new System.EventHandler(this.rb_online_CheckedChanged);
            // 
            // label_status
            // 
            this.label_status.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.label_status.AutoSize = true;
            this.label_status.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_status.ForeColor = System.Drawing.SystemColors.AppWorkspace;
            this.label_status.Location = new System.Drawing.Point(8, 294);
            this.label_status.Name = "label_status";
            this.label_status.Size = new System.Drawing.Size(51, 20);
            this.label_status.TabIndex = 2;
            this.label_status.Text = "状态：";
            // 
            // btn_reg
            // 
            this.btn_reg.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.btn_reg.ConerRadius = 10;
            this.btn_reg.FlatAppearance.BorderSize = 0;
            this.btn_reg.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_reg.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.btn_reg.IsRadius = true;
            this.btn_reg.IsShowRect = true;
            this.btn_reg.Location = new System.Drawing.Point(417, 102);
            this.btn_reg.LockBaseColor = true;
            this.btn_reg.Name = "btn_reg";
            this.btn_reg.RectColor = System.Drawing.Color.FromArgb(0, 122, 204);
            this.btn_reg.RectWidth = 1;
            this.btn_reg.ShowButtonType = zlib.Controls.ButtonType.NormalButton;
            this.btn_reg.Size = new System.Drawing.Size(91, 32);
            this.btn_reg.TabIndex = 1;
            this.btn_reg.Text = "注  册";
            this.btn_reg.UseVisualStyleBackColor = true;
            this.btn_reg.Click += new System.EventHandler(this.btn_reg_Click);
            // 
            // Form_Register
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(552, 320);
            this.Controls.Add(this.label_status);
            this.Controls.Add(this.groupBox1);
            this.IsShowLogo = true;
            this.Name = "Form_Register";
            this.Text = "Form_Register";
            this.TitleText = "注册";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form_Register_FormClosing);
            this.Load += new System.EventHandler(this.Form_Register_Load);
            this.Controls.SetChildIndex(this.groupBox1, 0);
            this.Controls.SetChildIndex(this.label_status, 0);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox_msg.ResumeLayout(false);
            this.groupBox_msg.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label_file;
        private zlib.Controls.zButton btn_file;
        private System.Windows.Forms.RadioButton rb_offline;
        private System.Windows.Forms.GroupBox groupBox_msg;
        private System.Windows.Forms.TextBox tb_regcode;
        private System.Windows.Forms.TextBox tb_username;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.RadioButton rb_online;
        private System.Windows.Forms.Label label_status;
        private zlib.Controls.zButton btn_reg;
    }
}

using System.ComponentModel;
using System.Windows.Forms;

namespace zlib
{
    partial class Oscilloscope
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private IContainer components = null;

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

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        ContextMenuStrip cMenuStrip_data;
        ToolStripMenuItem cMenuItem_read;
        ToolStripMenuItem cMenuItem_clear;
        ToolStripMenuItem cMenuItem_saveas;
        private ToolStripMenuItem cMenuItem_Count;

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.cMenuStrip_data = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.cMenuItem_read = new System.Windows.Forms.ToolStripMenuItem();
            this.cMenuItem_Count = new System.Windows.Forms.ToolStripMenuItem();
            this.cMenuItem_clear = new System.Windows.Forms.ToolStripMenuItem();
            this.cMenuItem_Depart = new System.Windows.Forms.ToolStripMenuItem();
            this.cMenuItem_saveas = new System.Windows.Forms.ToolStripMenuItem();
            this.cMenuItem_hide = new System.Windows.Forms.ToolStripMenuItem();
            this.panel_ctrl = new System.Windows.Forms.Panel();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.button3 = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.button1 = new System.Windows.Forms.Button();
            this.tb_timescale = new System.Windows.Forms.TextBox();
            this.label19 = new System.Windows.Forms.Label();
            this.label20 = new System.Windows.Forms.Label();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.btn_auto_3 = new System.Windows.Forms.Button();
            this.tb_position_3 = new System.Windows.Forms.TextBox();
            this.btn_ch3 = new System.Windows.Forms.Button();
            this.tb_volscale_3 = new System.Windows.Forms.TextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.btn_auto_2 = new System.Windows.Forms.Button();
            this.tb_position_2 = new System.Windows.Forms.TextBox();
            this.btn_ch2 = new System.Windows.Forms.Button();
            this.tb_volscale_2 = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.btn_auto_1 = new System.Windows.Forms.Button();
            this.tb_position_1 = new System.Windows.Forms.TextBox();
            this.btn_ch1 = new System.Windows.Forms.Button();
            this.tb_volscale_1 = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.btn_auto_0 = new System.Windows.Forms.Button();
            this.tb_position_0 = new System.Windows.Forms.TextBox();
            this.btn_ch0 = new System.Windows.Forms.Button();
            this.tb_volscale_0 = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.cMenuItem_fft = new System.Windows.Forms.ToolStripMenuItem();
            this.cMenuStrip_data.SuspendLayout();
            this.panel_ctrl.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // cMenuStrip_data
            // 
            this.cMenuStrip_data.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.cMenuStrip_data.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cMenuItem_read,
            this.cMenuItem_fft,
            this.cMenuItem_Count,
            this.cMenuItem_clear,
            this.cMenuItem_Depart,
            this.cMenuItem_saveas,
            this.cMenuItem_hide});
            this.cMenuStrip_data.Name = "cMenuStrip_data";
            this.cMenuStrip_data.Size = new System.Drawing.Size(153, 180);
            // 
            // cMenuItem_read
            // 
            this.cMenuItem_read.Name = "cMenuItem_read";
            this.cMenuItem_read.Size = new System.Drawing.Size(152, 22);
            this.cMenuItem_read.Text = "读数";
            this.cMenuItem_read.Click += new System.EventHandler(this.cMenuItem_read_Click);
            // 
            // cMenuItem_Count
            // 
            this.cMenuItem_Count.Name = "cMenuItem_Count";
            this.cMenuItem_Count.Size = new System.Drawing.Size(152, 22);
            this.cMenuItem_Count.Text = "脉冲计数";
            this.cMenuItem_Count.Click += new System.EventHandler(this.cMenuItem_Count_Click);
            // 
            // cMenuItem_clear
            // 
            this.cMenuItem_clear.Name = "cMenuItem_clear";
            this.cMenuItem_clear.Size = new System.Drawing.Size(152, 22);
            this.cMenuItem_clear.Text = "清除数据";
            this.cMenuItem_clear.Click += new System.EventHandler(this.cMenuItem_clear_Click);
            // 
            // cMenuItem_Depart
            // 
            this.cMenuItem_Depart.Name = "cMenuItem_Depart";
            this.cMenuItem_Depart.Size = new System.Drawing.Size(152, 22);
            this.cMenuItem_Depart.Text = "混合显示";
            this.cMenuItem_Depart.Click += new System.EventHandler(this.cMenuItem_Depart_Click);
            // 
            // cMenuItem_saveas
            // 
            this.cMenuItem_saveas.Name = "cMenuItem_saveas";
            this.cMenuItem_saveas.Size = new System.Drawing.Size(152, 22);
            this.cMenuItem_saveas.Text = "导出数据";
            this.cMenuItem_saveas.Click += new System.EventHandler(this.cMenuItem_saveas_Click);
            // 
            // cMenuItem_hide
            // 
            this.cMenuItem_hide.Name = "cMenuItem_hide";
            this.cMenuItem_hide.Size = new System.Drawing.Size(152, 22);
            this.cMenuItem_hide.Text = "隐藏控制面板";
            this.cMenuItem_hide.Click += new System.EventHandler(this.cMenuItem_hide_Click);
            // 
            // panel_ctrl
            // 
            this.panel_ctrl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel_ctrl.BackColor = System.Drawing.Color.Gray;
            this.panel_ctrl.Controls.Add(this.groupBox5);
            this.panel_ctrl.Controls.Add(this.groupBox4);
            this.panel_ctrl.Controls.Add(this.groupBox3);
            this.panel_ctrl.Controls.Add(this.groupBox2);
            this.panel_ctrl.Controls.Add(this.groupBox1);
            this.panel_ctrl.Location = new System.Drawing.Point(546, 0);
            this.panel_ctrl.Name = "panel_ctrl";
            this.panel_ctrl.Size = new System.Drawing.Size(190, 509);
            this.panel_ctrl.TabIndex = 1;
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.button3);
            this.groupBox5.Controls.Add(this.button2);
            this.groupBox5.Controls.Add(this.button1);
            this.groupBox5.Controls.Add(this.tb_timescale);
            this.groupBox5.Controls.Add(this.label19);
            this.groupBox5.Controls.Add(this.label20);
            this.groupBox5.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.groupBox5.ForeColor = System.Drawing.Color.MidnightBlue;
            this.groupBox5.Location = new System.Drawing.Point(3, 3);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(182, 75);
            this.groupBox5.TabIndex = 1;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "Time";
            // 
            // button3
            // 
            this.button3.Location = new System.Drawing.Point(121, 45);
            this.button3.Name = "button3";
            this.button3.Size = new System.Drawing.Size(55, 23);
            this.button3.TabIndex = 4;
            this.button3.Text = "Analy";
            this.button3.UseVisualStyleBackColor = true;
            // 
            // button2
            // 
            this.button2.Location = new System.Drawing.Point(65, 45);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(55, 23);
            this.button2.TabIndex = 4;
            this.button2.Text = "Single";
            this.button2.UseVisualStyleBackColor = true;
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(9, 45);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(55, 23);
            this.button1.TabIndex = 4;
            this.button1.Text = "Trig";
            this.button1.UseVisualStyleBackColor = true;
            // 
            // tb_timescale
            // 
            this.tb_timescale.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tb_timescale.Location = new System.Drawing.Point(57, 16);
            this.tb_timescale.Name = "tb_timescale";
            this.tb_timescale.Size = new System.Drawing.Size(64, 23);
            this.tb_timescale.TabIndex = 3;
            this.tb_timescale.TextChanged += new System.EventHandler(this.tb_timescale_TextChanged);
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label19.Location = new System.Drawing.Point(127, 19);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(47, 17);
            this.label19.TabIndex = 2;
            this.label19.Text = "ms/div";
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label20.Location = new System.Drawing.Point(6, 19);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(38, 17);
            this.label20.TabIndex = 2;
            this.label20.Text = "Scale";
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.btn_auto_3);
            this.groupBox4.Controls.Add(this.tb_position_3);
            this.groupBox4.Controls.Add(this.btn_ch3);
            this.groupBox4.Controls.Add(this.tb_volscale_3);
            this.groupBox4.Controls.Add(this.label13);
            this.groupBox4.Controls.Add(this.label14);
            this.groupBox4.Controls.Add(this.label15);
            this.groupBox4.Controls.Add(this.label16);
            this.groupBox4.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.groupBox4.ForeColor = System.Drawing.Color.MidnightBlue;
            this.groupBox4.Location = new System.Drawing.Point(3, 402);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(182, 100);
            this.groupBox4.TabIndex = 1;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "CH3";
            // 
            // btn_auto_3
            // 
            this.btn_auto_3.BackColor = System.Drawing.Color.LightGray;
            this.btn_auto_3.Location = new System.Drawing.Point(57, 71);
            this.btn_auto_3.Name = "btn_auto_3";
            this.btn_auto_3.Size = new System.Drawing.Size(44, 23);
            this.btn_auto_3.TabIndex = 4;
            this.btn_auto_3.Text = "Auto";
            this.btn_auto_3.UseVisualStyleBackColor = false;
            this.btn_auto_3.Click += new System.EventHandler(this.btn_auto_3_Click);
            // 
            // tb_position_3
            // 
            this.tb_position_3.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tb_position_3.Location = new System.Drawing.Point(57, 42);
            this.tb_position_3.Name = "tb_position_3";
            this.tb_position_3.Size = new System.Drawing.Size(64, 23);
            this.tb_position_3.TabIndex = 3;
            this.tb_position_3.Text = "0";
            this.tb_position_3.TextChanged += new System.EventHandler(this.tb_position_3_TextChanged);
            // 
            // btn_ch3
            // 
            this.btn_ch3.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btn_ch3.Location = new System.Drawing.Point(129, 71);
            this.btn_ch3.Name = "btn_ch3";
            this.btn_ch3.Size = new System.Drawing.Size(47, 23);
            this.btn_ch3.TabIndex = 0;
            this.btn_ch3.Text = "ON";
            this.btn_ch3.UseVisualStyleBackColor = true;
            this.btn_ch3.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btn_ch3_MouseDown);
            // 
            // tb_volscale_3
            // 
            this.tb_volscale_3.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tb_volscale_3.Location = new System.Drawing.Point(57, 16);
            this.tb_volscale_3.Name = "tb_volscale_3";
            this.tb_volscale_3.Size = new System.Drawing.Size(64, 23);
            this.tb_volscale_3.TabIndex = 3;
            this.tb_volscale_3.Text = "100";
            this.tb_volscale_3.TextChanged += new System.EventHandler(this.tb_volscale_3_TextChanged);
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label13.Location = new System.Drawing.Point(127, 45);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(27, 17);
            this.label13.TabIndex = 2;
            this.label13.Text = "mV";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label14.Location = new System.Drawing.Point(5, 45);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(54, 17);
            this.label14.TabIndex = 2;
            this.label14.Text = "Position";
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label15.Location = new System.Drawing.Point(127, 19);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(49, 17);
            this.label15.TabIndex = 2;
            this.label15.Text = "mV/div";
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label16.Location = new System.Drawing.Point(6, 19);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(38, 17);
            this.label16.TabIndex = 2;
            this.label16.Text = "Scale";
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.btn_auto_2);
            this.groupBox3.Controls.Add(this.tb_position_2);
            this.groupBox3.Controls.Add(this.btn_ch2);
            this.groupBox3.Controls.Add(this.tb_volscale_2);
            this.groupBox3.Controls.Add(this.label9);
            this.groupBox3.Controls.Add(this.label10);
            this.groupBox3.Controls.Add(this.label11);
            this.groupBox3.Controls.Add(this.label12);
            this.groupBox3.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.groupBox3.ForeColor = System.Drawing.Color.MidnightBlue;
            this.groupBox3.Location = new System.Drawing.Point(3, 296);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(182, 100);
            this.groupBox3.TabIndex = 1;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "CH2";
            // 
            // btn_auto_2
            // 
            this.btn_auto_2.BackColor = System.Drawing.Color.LightGray;
            this.btn_auto_2.Location = new System.Drawing.Point(57, 71);
            this.btn_auto_2.Name = "btn_auto_2";
            this.btn_auto_2.Size = new System.Drawing.Size(44, 23);
            this.btn_auto_2.TabIndex = 4;
            this.btn_auto_2.Text = "Auto";
            this.btn_auto_2.UseVisualStyleBackColor = false;
            this.btn_auto_2.Click += new System.EventHandler(this.btn_auto_2_Click);
            // 
            // tb_position_2
            // 
            this.tb_position_2.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tb_position_2.Location = new System.Drawing.Point(57, 42);
            this.tb_position_2.Name = "tb_position_2";
            this.tb_position_2.Size = new System.Drawing.Size(64, 23);
            this.tb_position_2.TabIndex = 3;
            this.tb_position_2.Text = "0";
            this.tb_position_2.TextChanged += new System.EventHandler(this.tb_position_2_TextChanged);
            // 
            // btn_ch2
            // 
            this.btn_ch2.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btn_ch2.Location = new System.Drawing.Point(129, 71);
            this.btn_ch2.Name = "btn_ch2";
            this.btn_ch2.Size = new System.Drawing.Size(47, 23);
            this.btn_ch2.TabIndex = 0;
            this.btn_ch2.Text = "ON";
            this.btn_ch2.UseVisualStyleBackColor = true;
            this.btn_ch2.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btn_ch2_MouseDown);
            // 
            // tb_volscale_2
            // 
            this.tb_volscale_2.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tb_volscale_2.Location = new System.Drawing.Point(57, 16);
            this.tb_volscale_2.Name = "tb_volscale_2";
            this.tb_volscale_2.Size = new System.Drawing.Size(64, 23);
            this.tb_volscale_2.TabIndex = 3;
            this.tb_volscale_2.Text = "100";
            this.tb_volscale_2.TextChanged += new System.EventHandler(this.tb_volscale_2_TextChanged);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label9.Location = new System.Drawing.Point(127, 45);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(27, 17);
            this.label9.TabIndex = 2;
            this.label9.Text = "mV";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label10.Location = new System.Drawing.Point(5, 45);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(54, 17);
            this.label10.TabIndex = 2;
            this.label10.Text = "Position";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label11.Location = new System.Drawing.Point(127, 19);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(49, 17);
            this.label11.TabIndex = 2;
            this.label11.Text = "mV/div";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label12.Location = new System.Drawing.Point(6, 19);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(38, 17);
            this.label12.TabIndex = 2;
            this.label12.Text = "Scale";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.btn_auto_1);
            this.groupBox2.Controls.Add(this.tb_position_1);
            this.groupBox2.Controls.Add(this.btn_ch1);
            this.groupBox2.Controls.Add(this.tb_volscale_1);
            this.groupBox2.Controls.Add(this.label5);
            this.groupBox2.Controls.Add(this.label6);
            this.groupBox2.Controls.Add(this.label7);
            this.groupBox2.Controls.Add(this.label8);
            this.groupBox2.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.groupBox2.ForeColor = System.Drawing.Color.MidnightBlue;
            this.groupBox2.Location = new System.Drawing.Point(3, 190);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(182, 100);
            this.groupBox2.TabIndex = 1;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "CH1";
            // 
            // btn_auto_1
            // 
            this.btn_auto_1.BackColor = System.Drawing.Color.LightGray;
            this.btn_auto_1.Location = new System.Drawing.Point(57, 71);
            this.btn_auto_1.Name = "btn_auto_1";
            this.btn_auto_1.Size = new System.Drawing.Size(44, 23);
            this.btn_auto_1.TabIndex = 4;
            this.btn_auto_1.Text = "Auto";
            this.btn_auto_1.UseVisualStyleBackColor = false;
            this.btn_auto_1.Click += new System.EventHandler(this.btn_auto_1_Click);
            // 
            // tb_position_1
            // 
            this.tb_position_1.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tb_position_1.Location = new System.Drawing.Point(57, 42);
            this.tb_position_1.Name = "tb_position_1";
            this.tb_position_1.Size = new System.Drawing.Size(64, 23);
            this.tb_position_1.TabIndex = 3;
            this.tb_position_1.Text = "0";
            this.tb_position_1.TextChanged += new System.EventHandler(this.tb_position_1_TextChanged);
            // 
            // btn_ch1
            // 
            this.btn_ch1.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btn_ch1.Location = new System.Drawing.Point(129, 71);
            this.btn_ch1.Name = "btn_ch1";
            this.btn_ch1.Size = new System.Drawing.Size(47, 23);
            this.btn_ch1.TabIndex = 0;
            this.btn_ch1.Text = "ON";
            this.btn_ch1.UseVisualStyleBackColor = true;
            this.btn_ch1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btn_ch1_MouseDown);
            // 
            // tb_volscale_1
            // 
            this.tb_volscale_1.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tb_volscale_1.Location = new System.Drawing.Point(57, 16);
            this.tb_volscale_1.Name = "tb_volscale_1";
            this.tb_volscale_1.Size = new System.Drawing.Size(64, 23);
            this.tb_volscale_1.TabIndex = 3;
            this.tb_volscale_1.Text = "100";
            this.tb_volscale_1.TextChanged += new System.EventHandler(this.tb_volscale_1_TextChanged);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label5.Location = new System.Drawing.Point(127, 45);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(27, 17);
            this.label5.TabIndex = 2;
            this.label5.Text = "mV";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label6.Location = new System.Drawing.Point(5, 45);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(54, 17);
            this.label6.TabIndex = 2;
            this.label6.Text = "Position";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label7.Location = new System.Drawing.Point(127, 19);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(49, 17);
            this.label7.TabIndex = 2;
            this.label7.Text = "mV/div";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label8.Location = new System.Drawing.Point(6, 19);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(38, 17);
            this.label8.TabIndex = 2;
            this.label8.Text = "Scale";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.btn_auto_0);
            this.groupBox1.Controls.Add(this.tb_position_0);
            this.groupBox1.Controls.Add(this.btn_ch0);
            this.groupBox1.Controls.Add(this.tb_volscale_0);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.groupBox1.ForeColor = System.Drawing.Color.MidnightBlue;
            this.groupBox1.Location = new System.Drawing.Point(3, 84);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(182, 100);
            this.groupBox1.TabIndex = 1;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "CH0";
            // 
            // btn_auto_0
            // 
            this.btn_auto_0.BackColor = System.Drawing.Color.LightGray;
            this.btn_auto_0.Location = new System.Drawing.Point(57, 71);
            this.btn_auto_0.Name = "btn_auto_0";
            this.btn_auto_0.Size = new System.Drawing.Size(44, 23);
            this.btn_auto_0.TabIndex = 4;
            this.btn_auto_0.Text = "Auto";
            this.btn_auto_0.UseVisualStyleBackColor = false;
            this.btn_auto_0.Click += new System.EventHandler(this.btn_auto_0_Click);
            // 
            // tb_position_0
            // 
            this.tb_position_0.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tb_position_0.Location = new System.Drawing.Point(57, 42);
            this.tb_position_0.Name = "tb_position_0";
            this.tb_position_0.Size = new System.Drawing.Size(64, 23);
            this.tb_position_0.TabIndex = 3;
            this.tb_position_0.Text = "0";
            this.tb_position_0.TextChanged += new System.EventHandler(this.tb_position_0_TextChanged);
            // 
            // btn_ch0
            // 
            this.btn_ch0.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btn_ch0.Location = new System.Drawing.Point(129, 71);
            this.btn_ch0.Name = "btn_ch0";
            this.btn_ch0.Size = new System.Drawing.Size(47, 23);
            this.btn_ch0.TabIndex = 0;
            this.btn_ch0.Text = "ON";
            this.btn_ch0.UseVisualStyleBackColor = true;
            this.btn_ch0.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btn_ch0_MouseDown);
            // 
            // tb_volscale_0
            // 
            this.tb_volscale_0.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tb_volscale_0.Location = new System.Drawing.Point(57, 16);
            this.tb_volscale_0.Name = "tb_volscale_0";
            this.tb_volscale_0.Size = new System.Drawing.Size(64, 23);
            this.tb_volscale_0.TabIndex = 3;
            this.tb_volscale_0.Text = "100";
            this.tb_volscale_0.TextChanged += new System.EventHandler(this.tb_volscale_0_TextChanged);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label4.Location = new System.Drawing.Point(127, 45);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(27, 17);
            this.label4.TabIndex = 2;
            this.label4.Text = "mV";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label3.Location = new System.Drawing.Point(5, 45);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(54, 17);
            this.label3.TabIndex = 2;
            this.label3.Text = "Position";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label2.Location = new System.Drawing.Point(127, 19);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(49, 17);
            this.label2.TabIndex = 2;
            this.label2.Text = "mV/div";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label1.Location = new System.Drawing.Point(6, 19);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(38, 17);
            this.label1.TabIndex = 2;
            this.label1.Text = "Scale";
            // 
            // cMenuItem_fft
            // 
            this.cMenuItem_fft.Name = "cMenuItem_fft";
            this.cMenuItem_fft.Size = new System.Drawing.Size(152, 22);
            this.cMenuItem_fft.Text = "计算FFT";
            this.cMenuItem_fft.Click += new System.EventHandler(this.cMenuItem_fft_Click);
            // 
            // Oscilloscope
            // 
            this.AllowDrop = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.DarkGray;
            this.ContextMenuStrip = this.cMenuStrip_data;
            this.Controls.Add(this.panel_ctrl);
            this.DoubleBuffered = true;
            this.Name = "Oscilloscope";
            this.Size = new System.Drawing.Size(736, 509);
            this.cMenuStrip_data.ResumeLayout(false);
            this.panel_ctrl.ResumeLayout(false);
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);

        }


        private System.Windows.Forms.Panel panel_ctrl;

        private System.Windows.Forms.Button btn_ch0;
        #endregion

        private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.TextBox tb_timescale;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.TextBox tb_position_3;
        private System.Windows.Forms.Button btn_ch3;
        private System.Windows.Forms.TextBox tb_volscale_3;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.TextBox tb_position_2;
        private System.Windows.Forms.Button btn_ch2;
        private System.Windows.Forms.TextBox tb_volscale_2;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.TextBox tb_position_1;
        private System.Windows.Forms.Button btn_ch1;
        private System.Windows.Forms.TextBox tb_volscale_1;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.TextBox tb_position_0;
        private System.Windows.Forms.TextBox tb_volscale_0;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btn_auto_3;
        private System.Windows.Forms.Button btn_auto_2;
        private System.Windows.Forms.Button btn_auto_1;
        private System.Windows.Forms.Button btn_auto_0;
        private System.Windows.Forms.Button button3;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.ToolStripMenuItem cMenuItem_hide;
        private System.Windows.Forms.ToolStripMenuItem cMenuItem_Depart;
        private System.Windows.Forms.ToolStripMenuItem cMenuItem_fft;

    }
}

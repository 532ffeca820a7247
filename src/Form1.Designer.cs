namespace TestDataGridViewRowStyle
{
    partial class Form1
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
            this.contextMenuStrip2 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItem7 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.synchronize0ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.fromLeftToRight1ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.fromRightToLeft2ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.fromMiddleToSide3ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.fromSideToMiddle4ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.插入ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.同步模式ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.从左至右ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.从右至左ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.总中间到两端ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.从两端到中间ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.axWindowsMediaPlayer1 = new AxWMPLib.AxWindowsMediaPlayer();
            this.timerProgress = new System.Windows.Forms.Timer(this.components);
            this.hScrollBar1 = new System.Windows.Forms.HScrollBar();
            this.panel1 = new System.Windows.Forms.Panel();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.pictureBox3 = new System.Windows.Forms.PictureBox();
            this.treeView1 = new System.Windows.Forms.TreeView();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.删除ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.加载tvToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.保存tvToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.displayTvToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.全部删除ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel2 = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel3 = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel4 = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel9 = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel6 = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel8 = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel10 = new System.Windows.Forms.ToolStripStatusLabel();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.button4 = new System.Windows.Forms.Button();
            this.button8 = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.pictureBox4 = new System.Windows.Forms.PictureBox();
            this.pictureBox5 = new System.Windows.Forms.PictureBox();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.label1 = new System.Windows.Forms.Label();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripLabel10 = new System.Windows.Forms.ToolStripLabel();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripLabel20 = new System.Windows.Forms.ToolStripLabel();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripLabel5 = new System.Windows.Forms.ToolStripLabel();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
            this.toolStripLabel3 = new System.Windows.Forms.ToolStripLabel();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripLabel9 = new System.Windows.Forms.ToolStripLabel();
            this.toolStripComboBox1 = new System.Windows.Forms.ToolStripComboBox();
            this.toolStripLabel4 = new System.Windows.Forms.ToolStripLabel();
            this.toolStripComboBox2 = new System.Windows.Forms.ToolStripComboBox();
            this.toolStripLabel6 = new System.Windows.Forms.ToolStripLabel();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripLabel7 = new System.Windows.Forms.ToolStripLabel();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripProgressBar3 = new System.Windows.Forms.ToolStripProgressBar();
            this.toolStripLabel8 = new System.Windows.Forms.ToolStripLabel();
            this.toolStripSeparator9 = new System.Windows.Forms.ToolStripSeparator();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.timer200ms = new System.Windows.Forms.Timer(this.components);
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.toolStrip2 = new System.Windows.Forms.ToolStrip();
            this.toolStripLabel31 = new System.Windows.Forms.ToolStripLabel();
            this.toolStripLabel2 = new System.Windows.Forms.ToolStripLabel();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripLabel33 = new System.Windows.Forms.ToolStripLabel();
            this.toolStripLabel34 = new System.Windows.Forms.ToolStripLabel();
            this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripLabel35 = new System.Windows.Forms.ToolStripLabel();
            this.toolStripProgressBar2 = new System.Windows.Forms.ToolStripProgressBar();
            this.toolStripLabel37 = new System.Windows.Forms.ToolStripLabel();
            this.contextMenuStrip2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.axWindowsMediaPlayer1)).BeginInit();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
            this.contextMenuStrip1.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox5)).BeginInit();
            this.toolStrip1.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.toolStrip2.SuspendLayout();
            this.SuspendLayout();
            // 
            // contextMenuStrip2
            // 
            this.contextMenuStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem7,
            this.toolStripMenuItem1,
            this.synchronize0ToolStripMenuItem,
            this.fromLeftToRight1ToolStripMenuItem,
            this.fromRightToLeft2ToolStripMenuItem,
            this.fromMiddleToSide3ToolStripMenuItem,
            this.fromSideToMiddle4ToolStripMenuItem,
            this.插入ToolStripMenuItem});
            this.contextMenuStrip2.Name = "contextMenuStrip1";
            this.contextMenuStrip2.Size = new System.Drawing.Size(148, 164);
            // 
            // toolStripMenuItem7
            // 
            this.toolStripMenuItem7.Name = "toolStripMenuItem7";
            this.toolStripMenuItem7.Size = new System.Drawing.Size(147, 22);
            this.toolStripMenuItem7.Text = "Load_Wav";
            this.toolStripMenuItem7.Click += new System.EventHandler(this.toolStripMenuItem7_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(144, 6);
            // 
            // synchronize0ToolStripMenuItem
            // 
            this.synchronize0ToolStripMenuItem.Name = "synchronize0ToolStripMenuItem";
            this.synchronize0ToolStripMenuItem.Size = new System.Drawing.Size(147, 22);
            this.synchronize0ToolStripMenuItem.Text = "(0)---------- ";
            this.synchronize0ToolStripMenuItem.Click += new System.EventHandler(this.synchronize0ToolStripMenuItem_Click);
            // 
            // fromLeftToRight1ToolStripMenuItem
            // 
            this.fromLeftToRight1ToolStripMenuItem.Name = "fromLeftToRight1ToolStripMenuItem";
            this.fromLeftToRight1ToolStripMenuItem.Size = new System.Drawing.Size(147, 22);
            this.fromLeftToRight1ToolStripMenuItem.Text = "(1)------->>";
            this.fromLeftToRight1ToolStripMenuItem.Click += new System.EventHandler(this.fromLeftToRight1ToolStripMenuItem_Click);
            // 
            // fromRightToLeft2ToolStripMenuItem
            // 
            this.fromRightToLeft2ToolStripMenuItem.Name = "fromRightToLeft2ToolStripMenuItem";
            this.fromRightToLeft2ToolStripMenuItem.Size = new System.Drawing.Size(147, 22);
            this.fromRightToLeft2ToolStripMenuItem.Text = "(2)<<-------";
            this.fromRightToLeft2ToolStripMenuItem.Click += new System.EventHandler(this.fromRightToLeft2ToolStripMenuItem_Click);
            // 
            // fromMiddleToSide3ToolStripMenuItem
            // 
            this.fromMiddleToSide3ToolStripMenuItem.Name = "fromMiddleToSide3ToolStripMenuItem";
            this.fromMiddleToSide3ToolStripMenuItem.Size = new System.Drawing.Size(147, 22);
            this.fromMiddleToSide3ToolStripMenuItem.Text = "(3)<<---->>";
            this.fromMiddleToSide3ToolStripMenuItem.Click += new System.EventHandler(this.fromMiddleToSide3ToolStripMenuItem_Click);
            // 
            // fromSideToMiddle4ToolStripMenuItem
            // 
            this.fromSideToMiddle4ToolStripMenuItem.Name = "fromSideToMiddle4ToolStripMenuItem";
            this.fromSideToMiddle4ToolStripMenuItem.Size = new System.Drawing.Size(147, 22);
            this.fromSideToMiddle4ToolStripMenuItem.Text = "(4)>>----<<";
            this.fromSideToMiddle4ToolStripMenuItem.Click += new System.EventHandler(this.fromSideToMiddle4ToolStripMenuItem_Click);
            // 
            // 插入ToolStripMenuItem
            // 
            this.插入ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.同步模式ToolStripMenuItem,
            this.从左至右ToolStripMenuItem,
            this.从右至左ToolStripMenuItem,
            this.总中间到两端ToolStripMenuItem,
            this.从两端到中间ToolStripMenuItem});
            this.插入ToolStripMenuItem.Enabled = false;
            this.插入ToolStripMenuItem.Name = "插入ToolStripMenuItem";
            this.插入ToolStripMenuItem.Size = new System.Drawing.Size(147, 22);
            this.插入ToolStripMenuItem.Text = "Insert";
            // 
            // 同步模式ToolStripMenuItem
            // 
            this.同步模式ToolStripMenuItem.Name = "同步模式ToolStripMenuItem";
            this.同步模式ToolStripMenuItem.Size = new System.Drawing.Size(209, 22);
            this.同步模式ToolStripMenuItem.Text = "Synchronize(0) ";
            // 
            // 从左至右ToolStripMenuItem
            // 
            this.从左至右ToolStripMenuItem.Name = "从左至右ToolStripMenuItem";
            this.从左至右ToolStripMenuItem.Size = new System.Drawing.Size(209, 22);
            this.从左至右ToolStripMenuItem.Text = "From left to right(1)";
            // 
            // 从右至左ToolStripMenuItem
            // 
            this.从右至左ToolStripMenuItem.Name = "从右至左ToolStripMenuItem";
            this.从右至左ToolStripMenuItem.Size = new System.Drawing.Size(209, 22);
            this.从右至左ToolStripMenuItem.Text = "Form right to left(2)";
            // 
            // 总中间到两端ToolStripMenuItem
            // 
            this.总中间到两端ToolStripMenuItem.Name = "总中间到两端ToolStripMenuItem";
            this.总中间到两端ToolStripMenuItem.Size = new System.Drawing.Size(209, 22);
            this.总中间到两端ToolStripMenuItem.Text = "From middle to side(3)";
            // 
            // 从两端到中间ToolStripMenuItem
            // 
            this.从两端到中间ToolStripMenuItem.Name = "从两端到中间ToolStripMenuItem";
            this.从两端到中间ToolStripMenuItem.Size = new System.Drawing.Size(209, 22);
            this.从两端到中间ToolStripMenuItem.Text = "From side to middle(4)";
            // 
            // axWindowsMediaPlayer1
            // 
            this.axWindowsMediaPlayer1.Enabled = true;
            this.axWindowsMediaPlayer1.Location = new System.Drawing.Point(1020, 8);
            this.axWindowsMediaPlayer1.Margin = new System.Windows.Forms.Padding(2, 5, 2, 5);
            this.axWindowsMediaPlayer1.Name = "axWindowsMediaPlayer1";
            this.axWindowsMediaPlayer1.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("axWindowsMediaPlayer1.OcxState")));
            this.axWindowsMediaPlayer1.Size = new System.Drawing.Size(114, 36);
            this.axWindowsMediaPlayer1.TabIndex = 11;
            this.axWindowsMediaPlayer1.Visible = false;
            this.axWindowsMediaPlayer1.StatusChange += new System.EventHandler(this.axWindowsMediaPlayer1_StatusChange);
            this.axWindowsMediaPlayer1.Enter += new System.EventHandler(this.axWindowsMediaPlayer1_Enter);
            // 
            // timerProgress
            // 
            this.timerProgress.Enabled = true;
            this.timerProgress.Interval = 200;
            this.timerProgress.Tick += new System.EventHandler(this.timerProgress_Tick);
            // 
            // hScrollBar1
            // 
            this.hScrollBar1.LargeChange = 1;
            this.hScrollBar1.Location = new System.Drawing.Point(6, 7);
            this.hScrollBar1.Name = "hScrollBar1";
            this.hScrollBar1.Size = new System.Drawing.Size(1001, 17);
            this.hScrollBar1.TabIndex = 14;
            this.hScrollBar1.ValueChanged += new System.EventHandler(this.hScrollBar1_ValueChanged);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.pictureBox1);
            this.panel1.Controls.Add(this.pictureBox2);
            this.panel1.Controls.Add(this.hScrollBar1);
            this.panel1.Controls.Add(this.pictureBox3);
            this.panel1.Location = new System.Drawing.Point(5, 23);
            this.panel1.Margin = new System.Windows.Forms.Padding(2, 5, 2, 5);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1012, 403);
            this.panel1.TabIndex = 17;
            // 
            // pictureBox1
            // 
            this.pictureBox1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBox1.ContextMenuStrip = this.contextMenuStrip2;
            this.pictureBox1.Location = new System.Drawing.Point(6, 33);
            this.pictureBox1.Margin = new System.Windows.Forms.Padding(2, 5, 2, 5);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(1000, 201);
            this.pictureBox1.TabIndex = 7;
            this.pictureBox1.TabStop = false;
            this.pictureBox1.MouseClick += new System.Windows.Forms.MouseEventHandler(this.pictureBox1_MouseClick);
            this.pictureBox1.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pictureBox1_MouseMove);
            // 
            // pictureBox2
            // 
            this.pictureBox2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBox2.ContextMenuStrip = this.contextMenuStrip2;
            this.pictureBox2.Location = new System.Drawing.Point(6, 233);
            this.pictureBox2.Margin = new System.Windows.Forms.Padding(2, 5, 2, 5);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(1000, 47);
            this.pictureBox2.TabIndex = 10;
            this.pictureBox2.TabStop = false;
            this.pictureBox2.MouseClick += new System.Windows.Forms.MouseEventHandler(this.pictureBox1_MouseClick);
            this.pictureBox2.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pictureBox1_MouseMove);
            // 
            // pictureBox3
            // 
            this.pictureBox3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBox3.Location = new System.Drawing.Point(6, 279);
            this.pictureBox3.Margin = new System.Windows.Forms.Padding(2, 5, 2, 5);
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.Size = new System.Drawing.Size(1000, 119);
            this.pictureBox3.TabIndex = 12;
            this.pictureBox3.TabStop = false;
            // 
            // treeView1
            // 
            this.treeView1.ContextMenuStrip = this.contextMenuStrip1;
            this.treeView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeView1.Location = new System.Drawing.Point(2, 19);
            this.treeView1.Margin = new System.Windows.Forms.Padding(2, 5, 2, 5);
            this.treeView1.Name = "treeView1";
            this.treeView1.Size = new System.Drawing.Size(232, 565);
            this.treeView1.TabIndex = 20;
            this.treeView1.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeView1_AfterSelect);
            this.treeView1.NodeMouseDoubleClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.treeView1_NodeMouseDoubleClick);
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.删除ToolStripMenuItem,
            this.加载tvToolStripMenuItem,
            this.保存tvToolStripMenuItem,
            this.displayTvToolStripMenuItem,
            this.全部删除ToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(133, 114);
            // 
            // 删除ToolStripMenuItem
            // 
            this.删除ToolStripMenuItem.Name = "删除ToolStripMenuItem";
            this.删除ToolStripMenuItem.Size = new System.Drawing.Size(132, 22);
            this.删除ToolStripMenuItem.Text = "Delete";
            this.删除ToolStripMenuItem.Click += new System.EventHandler(this.删除ToolStripMenuItem_Click);
            // 
            // 加载tvToolStripMenuItem
            // 
            this.加载tvToolStripMenuItem.Name = "加载tvToolStripMenuItem";
            this.加载tvToolStripMenuItem.Size = new System.Drawing.Size(132, 22);
            this.加载tvToolStripMenuItem.Text = "Load tv";
            this.加载tvToolStripMenuItem.Click += new System.EventHandler(this.加载tvToolStripMenuItem_Click);
            // 
            // 保存tvToolStripMenuItem
            // 
            this.保存tvToolStripMenuItem.Name = "保存tvToolStripMenuItem";
            this.保存tvToolStripMenuItem.Size = new System.Drawing.Size(132, 22);
            this.保存tvToolStripMenuItem.Text = "Save tv";
            this.保存tvToolStripMenuItem.Click += new System.EventHandler(this.保存tvToolStripMenuItem_Click);
            // 
            // displayTvToolStripMenuItem
            // 
            this.displayTvToolStripMenuItem.Name = "displayTvToolStripMenuItem";
            this.displayTvToolStripMenuItem.Size = new System.Drawing.Size(132, 22);
            this.displayTvToolStripMenuItem.Text = "Display tv";
            this.displayTvToolStripMenuItem.Click += new System.EventHandler(this.displayTvToolStripMenuItem_Click);
            // 
            // 全部删除ToolStripMenuItem
            // 
            this.全部删除ToolStripMenuItem.Name = "全部删除ToolStripMenuItem";
            this.全部删除ToolStripMenuItem.Size = new System.Drawing.Size(132, 22);
            this.全部删除ToolStripMenuItem.Text = "All Delete";
            this.全部删除ToolStripMenuItem.Click += new System.EventHandler(this.全部删除ToolStripMenuItem_Click);
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabel1,
            this.toolStripStatusLabel2,
            this.toolStripStatusLabel3,
            this.toolStripStatusLabel4,
            this.toolStripStatusLabel9,
            this.toolStripStatusLabel6,
            this.toolStripStatusLabel8,
            this.toolStripStatusLabel10});
            this.statusStrip1.Location = new System.Drawing.Point(0, 671);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(1259, 22);
            this.statusStrip1.TabIndex = 43;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // toolStripStatusLabel1
            // 
            this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            this.toolStripStatusLabel1.Size = new System.Drawing.Size(72, 17);
            this.toolStripStatusLabel1.Text = "Play time：";
            // 
            // toolStripStatusLabel2
            // 
            this.toolStripStatusLabel2.Name = "toolStripStatusLabel2";
            this.toolStripStatusLabel2.Size = new System.Drawing.Size(46, 17);
            this.toolStripStatusLabel2.Text = "00:00S";
            // 
            // toolStripStatusLabel3
            // 
            this.toolStripStatusLabel3.Name = "toolStripStatusLabel3";
            this.toolStripStatusLabel3.Size = new System.Drawing.Size(54, 17);
            this.toolStripStatusLabel3.Text = "Cursor :";
            // 
            // toolStripStatusLabel4
            // 
            this.toolStripStatusLabel4.Name = "toolStripStatusLabel4";
            this.toolStripStatusLabel4.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.toolStripStatusLabel4.Size = new System.Drawing.Size(67, 17);
            this.toolStripStatusLabel4.Text = " 00:00.00S";
            // 
            // toolStripStatusLabel9
            // 
            this.toolStripStatusLabel9.Name = "toolStripStatusLabel9";
            this.toolStripStatusLabel9.Size = new System.Drawing.Size(128, 17);
            this.toolStripStatusLabel9.Text = "T00 Cost Time:0.00s ";
            // 
            // toolStripStatusLabel6
            // 
            this.toolStripStatusLabel6.Name = "toolStripStatusLabel6";
            this.toolStripStatusLabel6.Size = new System.Drawing.Size(45, 17);
            this.toolStripStatusLabel6.Text = "    S: 0";
            // 
            // toolStripStatusLabel8
            // 
            this.toolStripStatusLabel8.Name = "toolStripStatusLabel8";
            this.toolStripStatusLabel8.Size = new System.Drawing.Size(64, 17);
            this.toolStripStatusLabel8.Text = "   SUM=0";
            // 
            // toolStripStatusLabel10
            // 
            this.toolStripStatusLabel10.Name = "toolStripStatusLabel10";
            this.toolStripStatusLabel10.Size = new System.Drawing.Size(26, 17);
            this.toolStripStatusLabel10.Text = "OK";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.button4);
            this.groupBox2.Controls.Add(this.button8);
            this.groupBox2.Controls.Add(this.button2);
            this.groupBox2.Controls.Add(this.pictureBox4);
            this.groupBox2.Controls.Add(this.pictureBox5);
            this.groupBox2.Location = new System.Drawing.Point(238, 43);
            this.groupBox2.Margin = new System.Windows.Forms.Padding(2, 5, 2, 5);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Padding = new System.Windows.Forms.Padding(2, 5, 2, 5);
            this.groupBox2.Size = new System.Drawing.Size(1009, 155);
            this.groupBox2.TabIndex = 49;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "demo";
            // 
            // button4
            // 
            this.button4.Location = new System.Drawing.Point(26, 107);
            this.button4.Margin = new System.Windows.Forms.Padding(2, 5, 2, 5);
            this.button4.Name = "button4";
            this.button4.Size = new System.Drawing.Size(74, 31);
            this.button4.TabIndex = 55;
            this.button4.Text = "Pause";
            this.button4.UseVisualStyleBackColor = true;
            this.button4.Click += new System.EventHandler(this.button4_Click);
            // 
            // button8
            // 
            this.button8.Location = new System.Drawing.Point(26, 69);
            this.button8.Margin = new System.Windows.Forms.Padding(2, 5, 2, 5);
            this.button8.Name = "button8";
            this.button8.Size = new System.Drawing.Size(74, 31);
            this.button8.TabIndex = 54;
            this.button8.Text = "RePlay";
            this.button8.UseVisualStyleBackColor = true;
            this.button8.Click += new System.EventHandler(this.button8_Click);
            // 
            // button2
            // 
            this.button2.Location = new System.Drawing.Point(26, 31);
            this.button2.Margin = new System.Windows.Forms.Padding(2, 5, 2, 5);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(74, 31);
            this.button2.TabIndex = 53;
            this.button2.Text = "Play";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // pictureBox4
            // 
            this.pictureBox4.BackColor = System.Drawing.SystemColors.ControlText;
            this.pictureBox4.Location = new System.Drawing.Point(125, 28);
            this.pictureBox4.Margin = new System.Windows.Forms.Padding(2, 5, 2, 5);
            this.pictureBox4.Name = "pictureBox4";
            this.pictureBox4.Size = new System.Drawing.Size(871, 80);
            this.pictureBox4.TabIndex = 51;
            this.pictureBox4.TabStop = false;
            // 
            // pictureBox5
            // 
            this.pictureBox5.BackColor = System.Drawing.SystemColors.ControlText;
            this.pictureBox5.Location = new System.Drawing.Point(125, 108);
            this.pictureBox5.Margin = new System.Windows.Forms.Padding(2, 5, 2, 5);
            this.pictureBox5.Name = "pictureBox5";
            this.pictureBox5.Size = new System.Drawing.Size(871, 31);
            this.pictureBox5.TabIndex = 52;
            this.pictureBox5.TabStop = false;
            // 
            // toolTip1
            // 
            this.toolTip1.Popup += new System.Windows.Forms.PopupEventHandler(this.toolTip1_Popup);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 637);
            this.label1.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(32, 16);
            this.label1.TabIndex = 51;
            this.label1.Text = "label1";
            this.label1.Visible = false;
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripLabel10,
            this.toolStripSeparator1,
            this.toolStripLabel20,
            this.toolStripSeparator2,
            this.toolStripLabel5,
            this.toolStripSeparator4,
            this.toolStripLabel1,
            this.toolStripLabel3,
            this.toolStripSeparator5,
            this.toolStripLabel9,
            this.toolStripComboBox1,
            this.toolStripLabel4,
            this.toolStripComboBox2,
            this.toolStripLabel6,
            this.toolStripSeparator3,
            this.toolStripLabel7,
            this.toolStripSeparator6,
            this.toolStripProgressBar3,
            this.toolStripLabel8,
            this.toolStripSeparator9});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(1259, 32);
            this.toolStrip1.TabIndex = 53;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // toolStripLabel10
            // 
            this.toolStripLabel10.Name = "toolStripLabel10";
            this.toolStripLabel10.Size = new System.Drawing.Size(67, 29);
            this.toolStripLabel10.Text = "Load_Wav";
            this.toolStripLabel10.Click += new System.EventHandler(this.toolStripLabel10_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 32);
            // 
            // toolStripLabel20
            // 
            this.toolStripLabel20.Name = "toolStripLabel20";
            this.toolStripLabel20.Size = new System.Drawing.Size(51, 29);
            this.toolStripLabel20.Text = "Load tv";
            this.toolStripLabel20.Click += new System.EventHandler(this.toolStripLabel20_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 32);
            // 
            // toolStripLabel5
            // 
            this.toolStripLabel5.Name = "toolStripLabel5";
            this.toolStripLabel5.Size = new System.Drawing.Size(72, 29);
            this.toolStripLabel5.Text = "Dot Picture";
            this.toolStripLabel5.Click += new System.EventHandler(this.toolStripLabel5_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(6, 32);
            // 
            // toolStripLabel1
            // 
            this.toolStripLabel1.Image = ((System.Drawing.Image)(resources.GetObject("toolStripLabel1.Image")));
            this.toolStripLabel1.Name = "toolStripLabel1";
            this.toolStripLabel1.Size = new System.Drawing.Size(73, 29);
            this.toolStripLabel1.Text = "Zoom In";
            this.toolStripLabel1.Click += new System.EventHandler(this.toolStripLabel1_Click);
            // 
            // toolStripLabel3
            // 
            this.toolStripLabel3.Image = ((System.Drawing.Image)(resources.GetObject("toolStripLabel3.Image")));
            this.toolStripLabel3.Name = "toolStripLabel3";
            this.toolStripLabel3.Size = new System.Drawing.Size(83, 29);
            this.toolStripLabel3.Text = "Zoom Out";
            this.toolStripLabel3.Click += new System.EventHandler(this.toolStripLabel3_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(6, 32);
            // 
            // toolStripLabel9
            // 
            this.toolStripLabel9.Image = ((System.Drawing.Image)(resources.GetObject("toolStripLabel9.Image")));
            this.toolStripLabel9.Name = "toolStripLabel9";
            this.toolStripLabel9.Size = new System.Drawing.Size(54, 29);
            this.toolStripLabel9.Text = "Scan:";
            this.toolStripLabel9.Click += new System.EventHandler(this.toolStripLabel9_Click);
            // 
            // toolStripComboBox1
            // 
            this.toolStripComboBox1.Name = "toolStripComboBox1";
            this.toolStripComboBox1.Size = new System.Drawing.Size(75, 32);
            // 
            // toolStripLabel4
            // 
            this.toolStripLabel4.Name = "toolStripLabel4";
            this.toolStripLabel4.Size = new System.Drawing.Size(37, 29);
            this.toolStripLabel4.Text = "Rate:";
            // 
            // toolStripComboBox2
            // 
            this.toolStripComboBox2.AutoSize = false;
            this.toolStripComboBox2.Enabled = false;
            this.toolStripComboBox2.Items.AddRange(new object[] {
            "115200",
            "9600",
            "19200",
            "38400",
            "57600"});
            this.toolStripComboBox2.Name = "toolStripComboBox2";
            this.toolStripComboBox2.Size = new System.Drawing.Size(70, 25);
            this.toolStripComboBox2.Text = "115200";
            // 
            // toolStripLabel6
            // 
            this.toolStripLabel6.Name = "toolStripLabel6";
            this.toolStripLabel6.Size = new System.Drawing.Size(42, 29);
            this.toolStripLabel6.Text = "OPEN";
            this.toolStripLabel6.Click += new System.EventHandler(this.toolStripLabel6_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 32);
            // 
            // toolStripLabel7
            // 
            this.toolStripLabel7.Image = ((System.Drawing.Image)(resources.GetObject("toolStripLabel7.Image")));
            this.toolStripLabel7.Name = "toolStripLabel7";
            this.toolStripLabel7.Size = new System.Drawing.Size(65, 29);
            this.toolStripLabel7.Text = "DOWN";
            this.toolStripLabel7.Click += new System.EventHandler(this.toolStripLabel7_Click);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new System.Drawing.Size(6, 32);
            // 
            // toolStripProgressBar3
            // 
            this.toolStripProgressBar3.Name = "toolStripProgressBar3";
            this.toolStripProgressBar3.Size = new System.Drawing.Size(100, 29);
            // 
            // toolStripLabel8
            // 
            this.toolStripLabel8.Name = "toolStripLabel8";
            this.toolStripLabel8.Size = new System.Drawing.Size(0, 29);
            // 
            // toolStripSeparator9
            // 
            this.toolStripSeparator9.Name = "toolStripSeparator9";
            this.toolStripSeparator9.Size = new System.Drawing.Size(6, 32);
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.panel1);
            this.groupBox4.Location = new System.Drawing.Point(232, 199);
            this.groupBox4.Margin = new System.Windows.Forms.Padding(2, 5, 2, 5);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Padding = new System.Windows.Forms.Padding(2, 5, 2, 5);
            this.groupBox4.Size = new System.Drawing.Size(1019, 435);
            this.groupBox4.TabIndex = 54;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = " wav";
            // 
            // timer200ms
            // 
            this.timer200ms.Enabled = true;
            this.timer200ms.Interval = 200;
            this.timer200ms.Tick += new System.EventHandler(this.timer200ms_Tick);
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.treeView1);
            this.groupBox5.Location = new System.Drawing.Point(2, 43);
            this.groupBox5.Margin = new System.Windows.Forms.Padding(2, 5, 2, 5);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Padding = new System.Windows.Forms.Padding(2, 5, 2, 5);
            this.groupBox5.Size = new System.Drawing.Size(236, 589);
            this.groupBox5.TabIndex = 55;
            this.groupBox5.TabStop = false;
            // 
            // toolStrip2
            // 
            this.toolStrip2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.toolStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripLabel31,
            this.toolStripLabel2,
            this.toolStripSeparator7,
            this.toolStripLabel33,
            this.toolStripLabel34,
            this.toolStripSeparator8,
            this.toolStripLabel35,
            this.toolStripProgressBar2,
            this.toolStripLabel37});
            this.toolStrip2.Location = new System.Drawing.Point(0, 629);
            this.toolStrip2.Name = "toolStrip2";
            this.toolStrip2.Size = new System.Drawing.Size(1259, 33);
            this.toolStrip2.TabIndex = 56;
            this.toolStrip2.Text = "toolStrip2";
            this.toolStrip2.Visible = false;
            // 
            // toolStripLabel31
            // 
            this.toolStripLabel31.Name = "toolStripLabel31";
            this.toolStripLabel31.Size = new System.Drawing.Size(66, 30);
            this.toolStripLabel31.Text = "Play Time:";
            // 
            // toolStripLabel2
            // 
            this.toolStripLabel2.Name = "toolStripLabel2";
            this.toolStripLabel2.Size = new System.Drawing.Size(132, 30);
            this.toolStripLabel2.Text = "                               ";
            // 
            // toolStripSeparator7
            // 
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            this.toolStripSeparator7.Size = new System.Drawing.Size(6, 33);
            // 
            // toolStripLabel33
            // 
            this.toolStripLabel33.Name = "toolStripLabel33";
            this.toolStripLabel33.Size = new System.Drawing.Size(63, 30);
            this.toolStripLabel33.Text = "Cursor ：";
            // 
            // toolStripLabel34
            // 
            this.toolStripLabel34.Name = "toolStripLabel34";
            this.toolStripLabel34.Size = new System.Drawing.Size(176, 30);
            this.toolStripLabel34.Text = "                                          ";
            // 
            // toolStripSeparator8
            // 
            this.toolStripSeparator8.Name = "toolStripSeparator8";
            this.toolStripSeparator8.Size = new System.Drawing.Size(6, 33);
            // 
            // toolStripLabel35
            // 
            this.toolStripLabel35.Name = "toolStripLabel35";
            this.toolStripLabel35.Size = new System.Drawing.Size(109, 30);
            this.toolStripLabel35.Text = "Down Progress：";
            // 
            // toolStripProgressBar2
            // 
            this.toolStripProgressBar2.Name = "toolStripProgressBar2";
            this.toolStripProgressBar2.Size = new System.Drawing.Size(100, 30);
            // 
            // toolStripLabel37
            // 
            this.toolStripLabel37.Name = "toolStripLabel37";
            this.toolStripLabel37.Size = new System.Drawing.Size(52, 30);
            this.toolStripLabel37.Text = "success";
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.ClientSize = new System.Drawing.Size(1259, 693);
            this.Controls.Add(this.toolStrip2);
            this.Controls.Add(this.groupBox5);
            this.Controls.Add(this.groupBox4);
            this.Controls.Add(this.axWindowsMediaPlayer1);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.groupBox2);
            this.Font = new System.Drawing.Font("Arial Narrow", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(2, 5, 2, 5);
            this.Name = "Form1";
            this.Text = "SparkularEdit200 V1.1 DRANONEX";
            this.TransparencyKey = System.Drawing.Color.Fuchsia;
            this.Activated += new System.EventHandler(this.Form1_Activated);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form1_FormClosing);
            this.Load += new System.EventHandler(this.Form1_Load);
            this.contextMenuStrip2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.axWindowsMediaPlayer1)).EndInit();
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
            this.contextMenuStrip1.ResumeLayout(false);
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox5)).EndInit();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox5.ResumeLayout(false);
            this.toolStrip2.ResumeLayout(false);
            this.toolStrip2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.PictureBox pictureBox2;
        private AxWMPLib.AxWindowsMediaPlayer axWindowsMediaPlayer1;
        private System.Windows.Forms.Timer timerProgress;
        private System.Windows.Forms.PictureBox pictureBox3;
        private System.Windows.Forms.HScrollBar hScrollBar1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.TreeView treeView1;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip2;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem 删除ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 插入ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 同步模式ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 从左至右ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 从右至左ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 总中间到两端ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 从两端到中间ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem7;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel1;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel2;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel3;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel4;
        private System.Windows.Forms.ToolStripMenuItem 加载tvToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 保存tvToolStripMenuItem;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.PictureBox pictureBox4;
        private System.Windows.Forms.ToolStripMenuItem 全部删除ToolStripMenuItem;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel6;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel8;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel9;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.PictureBox pictureBox5;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel10;
        private System.Windows.Forms.Timer timer200ms;
        private System.Windows.Forms.ToolStripMenuItem displayTvToolStripMenuItem;
        private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.ToolStripMenuItem synchronize0ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem fromLeftToRight1ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem fromRightToLeft2ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem fromMiddleToSide3ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem fromSideToMiddle4ToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
        private System.Windows.Forms.ToolStripLabel toolStripLabel10;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripLabel toolStripLabel20;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripLabel toolStripLabel9;
        private System.Windows.Forms.ToolStripComboBox toolStripComboBox1;
        private System.Windows.Forms.ToolStripLabel toolStripLabel4;
        private System.Windows.Forms.ToolStripComboBox toolStripComboBox2;
        private System.Windows.Forms.ToolStripLabel toolStripLabel5;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripLabel toolStripLabel6;
        private System.Windows.Forms.ToolStripLabel toolStripLabel7;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripLabel toolStripLabel3;
        private System.Windows.Forms.ToolStripLabel toolStripLabel1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
        private System.Windows.Forms.Button button4;
        private System.Windows.Forms.Button button8;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.ToolStrip toolStrip2;
        private System.Windows.Forms.ToolStripLabel toolStripLabel31;
        private System.Windows.Forms.ToolStripLabel toolStripLabel2;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator7;
        private System.Windows.Forms.ToolStripLabel toolStripLabel33;
        private System.Windows.Forms.ToolStripLabel toolStripLabel34;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator8;
        private System.Windows.Forms.ToolStripLabel toolStripLabel35;
        private System.Windows.Forms.ToolStripProgressBar toolStripProgressBar2;
        private System.Windows.Forms.ToolStripLabel toolStripLabel37;
        private System.Windows.Forms.ToolStripProgressBar toolStripProgressBar3;
        private System.Windows.Forms.ToolStripLabel toolStripLabel8;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator9;
    }
}

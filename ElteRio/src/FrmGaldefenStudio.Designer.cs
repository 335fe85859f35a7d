namespace ElteRio
{
    partial class FrmGaldefenStudio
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmGaldefenStudio));
            this.panel4 = new System.Windows.Forms.Panel();
            this.lblDeviceControl = new System.Windows.Forms.Label();
            this.lblMediaControl = new System.Windows.Forms.Label();
            this.lblVideoControl = new System.Windows.Forms.Label();
            this.pbDeviceControl = new System.Windows.Forms.PictureBox();
            this.pbMediaControl = new System.Windows.Forms.PictureBox();
            this.pbLogo = new System.Windows.Forms.PictureBox();
            this.pbVideoControl = new System.Windows.Forms.PictureBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel5 = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.cmsOther = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmiAbout = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiHelp = new System.Windows.Forms.ToolStripMenuItem();
            this.bwSearch = new System.ComponentModel.BackgroundWorker();
            this.tmSearch = new System.Windows.Forms.Timer(this.components);
            this.plChildWindow = new System.Windows.Forms.Panel();
            this.pbFunction = new System.Windows.Forms.PictureBox();
            this.panel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbDeviceControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbMediaControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbLogo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbVideoControl)).BeginInit();
            this.cmsOther.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbFunction)).BeginInit();
            this.SuspendLayout();
            // 
            // panel4
            // 
            resources.ApplyResources(this.panel4, "panel4");
            this.panel4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.panel4.Controls.Add(this.lblDeviceControl);
            this.panel4.Controls.Add(this.lblMediaControl);
            this.panel4.Controls.Add(this.lblVideoControl);
            this.panel4.Controls.Add(this.pbDeviceControl);
            this.panel4.Controls.Add(this.pbMediaControl);
            this.panel4.Controls.Add(this.pbLogo);
            this.panel4.Controls.Add(this.pbVideoControl);
            this.panel4.Name = "panel4";
            // 
            // lblDeviceControl
            // 
            resources.ApplyResources(this.lblDeviceControl, "lblDeviceControl");
            this.lblDeviceControl.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(153)))), ((int)(((byte)(153)))));
            this.lblDeviceControl.ForeColor = System.Drawing.Color.White;
            this.lblDeviceControl.Name = "lblDeviceControl";
            this.lblDeviceControl.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pbDeviceControl_MouseUp);
            // 
            // lblMediaControl
            // 
            resources.ApplyResources(this.lblMediaControl, "lblMediaControl");
            this.lblMediaControl.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(153)))), ((int)(((byte)(153)))));
            this.lblMediaControl.ForeColor = System.Drawing.Color.White;
            this.lblMediaControl.Name = "lblMediaControl";
            this.lblMediaControl.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pbMediaControl_MouseUp);
            // 
            // lblVideoControl
            // 
            resources.ApplyResources(this.lblVideoControl, "lblVideoControl");
            this.lblVideoControl.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.lblVideoControl.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.lblVideoControl.Name = "lblVideoControl";
            this.lblVideoControl.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pbVideoControl_MouseUp);
            // 
            // pbDeviceControl
            // 
            this.pbDeviceControl.Image = global::ElteRio.Properties.Resources.device_control_no;
            resources.ApplyResources(this.pbDeviceControl, "pbDeviceControl");
            this.pbDeviceControl.Name = "pbDeviceControl";
            this.pbDeviceControl.TabStop = false;
            this.pbDeviceControl.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pbDeviceControl_MouseDown);
            this.pbDeviceControl.MouseEnter += new System.EventHandler(this.pbDeviceControl_MouseEnter);
            this.pbDeviceControl.MouseLeave += new System.EventHandler(this.pbDeviceControl_MouseLeave);
            this.pbDeviceControl.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pbDeviceControl_MouseUp);
            // 
            // pbMediaControl
            // 
            this.pbMediaControl.Image = global::ElteRio.Properties.Resources.media_control_no;
            resources.ApplyResources(this.pbMediaControl, "pbMediaControl");
            this.pbMediaControl.Name = "pbMediaControl";
            this.pbMediaControl.TabStop = false;
            this.pbMediaControl.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pbMediaControl_MouseDown);
            this.pbMediaControl.MouseEnter += new System.EventHandler(this.pbMediaControl_MouseEnter);
            this.pbMediaControl.MouseLeave += new System.EventHandler(this.pbMediaControl_MouseLeave);
            this.pbMediaControl.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pbMediaControl_MouseUp);
            // 
            // pbLogo
            // 
            this.pbLogo.BackColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.pbLogo, "pbLogo");
            this.pbLogo.Name = "pbLogo";
            this.pbLogo.TabStop = false;
            // 
            // pbVideoControl
            // 
            this.pbVideoControl.Image = global::ElteRio.Properties.Resources.video_control_sel;
            resources.ApplyResources(this.pbVideoControl, "pbVideoControl");
            this.pbVideoControl.Name = "pbVideoControl";
            this.pbVideoControl.TabStop = false;
            this.pbVideoControl.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pbVideoControl_MouseDown);
            this.pbVideoControl.MouseEnter += new System.EventHandler(this.pbVideoControl_MouseEnter);
            this.pbVideoControl.MouseLeave += new System.EventHandler(this.pbVideoControl_MouseLeave);
            this.pbVideoControl.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pbVideoControl_MouseUp);
            // 
            // panel1
            // 
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(92)))), ((int)(((byte)(157)))));
            this.panel1.BackgroundImage = global::ElteRio.Properties.Resources.TopLine;
            this.panel1.Name = "panel1";
            // 
            // panel5
            // 
            resources.ApplyResources(this.panel5, "panel5");
            this.panel5.BackgroundImage = global::ElteRio.Properties.Resources.RightLine;
            this.panel5.Name = "panel5";
            // 
            // panel2
            // 
            resources.ApplyResources(this.panel2, "panel2");
            this.panel2.BackgroundImage = global::ElteRio.Properties.Resources.LeftButtom;
            this.panel2.Name = "panel2";
            // 
            // panel3
            // 
            resources.ApplyResources(this.panel3, "panel3");
            this.panel3.BackgroundImage = global::ElteRio.Properties.Resources.ButtomCenter;
            this.panel3.Name = "panel3";
            // 
            // cmsOther
            // 
            this.cmsOther.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiAbout,
            this.tsmiHelp});
            this.cmsOther.Name = "cmsOther";
            resources.ApplyResources(this.cmsOther, "cmsOther");
            // 
            // tsmiAbout
            // 
            this.tsmiAbout.Name = "tsmiAbout";
            resources.ApplyResources(this.tsmiAbout, "tsmiAbout");
            this.tsmiAbout.Click += new System.EventHandler(this.tsmiAbout_Click);
            // 
            // tsmiHelp
            // 
            this.tsmiHelp.Name = "tsmiHelp";
            resources.ApplyResources(this.tsmiHelp, "tsmiHelp");
            // 
            // bwSearch
            // 
            this.bwSearch.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bwSearch_DoWork);
            this.bwSearch.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.bwSearch_ProgressChanged);
            this.bwSearch.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bwSearch_RunWorkerCompleted);
            // 
            // tmSearch
            // 
            this.tmSearch.Interval = 10000;
            this.tmSearch.Tick += new System.EventHandler(this.tmSearch_Tick);
            // 
            // plChildWindow
            // 
            resources.ApplyResources(this.plChildWindow, "plChildWindow");
            this.plChildWindow.Name = "plChildWindow";
            // 
            // pbFunction
            // 
            resources.ApplyResources(this.pbFunction, "pbFunction");
            this.pbFunction.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(92)))), ((int)(((byte)(157)))));
            this.pbFunction.Image = global::ElteRio.Properties.Resources.function1;
            this.pbFunction.Name = "pbFunction";
            this.pbFunction.TabStop = false;
            this.pbFunction.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pbFunction_MouseUp);
            // 
            // FrmGaldefenStudio
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(92)))), ((int)(((byte)(157)))));
            this.BackgroundImage = global::ElteRio.Properties.Resources.BackImage;
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.panel5);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.plChildWindow);
            this.Controls.Add(this.panel4);
            this.Controls.Add(this.pbFunction);
            this.Name = "FrmGaldefenStudio";
            this.SysButton = Paway.Windows.Forms.ESysButton.Minimize_Maximize_Close;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmGaldefenStudio_FormClosing);
            this.Load += new System.EventHandler(this.FrmGaldefenStudio_Load);
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbDeviceControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbMediaControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbLogo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbVideoControl)).EndInit();
            this.cmsOther.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pbFunction)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

       
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.PictureBox pbFunction;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.PictureBox pbVideoControl;
        private System.Windows.Forms.PictureBox pbMediaControl;
        private System.Windows.Forms.PictureBox pbDeviceControl;
        private System.Windows.Forms.PictureBox pbLogo;
        private System.Windows.Forms.ContextMenuStrip cmsOther;
        private System.Windows.Forms.ToolStripMenuItem tsmiHelp;
        private System.Windows.Forms.ToolStripMenuItem tsmiAbout;
        private System.ComponentModel.BackgroundWorker bwSearch;
        private System.Windows.Forms.Timer tmSearch;
        private System.Windows.Forms.Panel plChildWindow;
        private System.Windows.Forms.Label lblDeviceControl;
        private System.Windows.Forms.Label lblMediaControl;
        private System.Windows.Forms.Label lblVideoControl;
    }
}

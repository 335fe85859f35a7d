namespace ElteRio.Device
{
    partial class FrmAdvanceSet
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmAdvanceSet));
            this.checkBoxSafety = new System.Windows.Forms.CheckBox();
            this.checkBoxTimingRestart = new System.Windows.Forms.CheckBox();
            this.listBoxTime = new System.Windows.Forms.ListBox();
            this.dateTimeAdd = new System.Windows.Forms.DateTimePicker();
            this.btnAddTime = new System.Windows.Forms.Button();
            this.btnClearTime = new System.Windows.Forms.Button();
            this.checkBoxSingleTurnOnOff = new System.Windows.Forms.CheckBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.cBoxVideoSource = new System.Windows.Forms.ComboBox();
            this.cBoxScreenRotation = new System.Windows.Forms.ComboBox();
            this.btnExit = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.checkBoxHotSpot = new System.Windows.Forms.CheckBox();
            this.lblSSID = new System.Windows.Forms.Label();
            this.plSafe = new System.Windows.Forms.Panel();
            this.tBoxPassword2 = new System.Windows.Forms.TextBox();
            this.tBoxPassword = new System.Windows.Forms.TextBox();
            this.tBoxDeviceName = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.plOther = new System.Windows.Forms.Panel();
            this.plSafe.SuspendLayout();
            this.plOther.SuspendLayout();
            this.SuspendLayout();
            // 
            // checkBoxSafety
            // 
            resources.ApplyResources(this.checkBoxSafety, "checkBoxSafety");
            this.checkBoxSafety.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.checkBoxSafety.Name = "checkBoxSafety";
            this.checkBoxSafety.UseVisualStyleBackColor = true;
            this.checkBoxSafety.CheckedChanged += new System.EventHandler(this.checkBoxSafety_CheckedChanged);
            // 
            // checkBoxTimingRestart
            // 
            resources.ApplyResources(this.checkBoxTimingRestart, "checkBoxTimingRestart");
            this.checkBoxTimingRestart.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.checkBoxTimingRestart.Name = "checkBoxTimingRestart";
            this.checkBoxTimingRestart.UseVisualStyleBackColor = true;
            this.checkBoxTimingRestart.MouseUp += new System.Windows.Forms.MouseEventHandler(this.checkBoxTimingRestart_MouseUp);
            // 
            // listBoxTime
            // 
            this.listBoxTime.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(92)))), ((int)(((byte)(157)))));
            resources.ApplyResources(this.listBoxTime, "listBoxTime");
            this.listBoxTime.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.listBoxTime.FormattingEnabled = true;
            this.listBoxTime.Name = "listBoxTime";
            // 
            // dateTimeAdd
            // 
            this.dateTimeAdd.Format = System.Windows.Forms.DateTimePickerFormat.Time;
            resources.ApplyResources(this.dateTimeAdd, "dateTimeAdd");
            this.dateTimeAdd.Name = "dateTimeAdd";
            this.dateTimeAdd.ShowUpDown = true;
            // 
            // btnAddTime
            // 
            this.btnAddTime.BackgroundImage = global::ElteRio.Properties.Resources.plus_16;
            resources.ApplyResources(this.btnAddTime, "btnAddTime");
            this.btnAddTime.Name = "btnAddTime";
            this.btnAddTime.UseVisualStyleBackColor = true;
            this.btnAddTime.Click += new System.EventHandler(this.btnAddTime_Click);
            // 
            // btnClearTime
            // 
            this.btnClearTime.BackgroundImage = global::ElteRio.Properties.Resources.clear_16;
            resources.ApplyResources(this.btnClearTime, "btnClearTime");
            this.btnClearTime.Name = "btnClearTime";
            this.btnClearTime.UseVisualStyleBackColor = true;
            this.btnClearTime.Click += new System.EventHandler(this.btnClearTime_Click);
            // 
            // checkBoxSingleTurnOnOff
            // 
            resources.ApplyResources(this.checkBoxSingleTurnOnOff, "checkBoxSingleTurnOnOff");
            this.checkBoxSingleTurnOnOff.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.checkBoxSingleTurnOnOff.Name = "checkBoxSingleTurnOnOff";
            this.checkBoxSingleTurnOnOff.UseVisualStyleBackColor = true;
            this.checkBoxSingleTurnOnOff.MouseUp += new System.Windows.Forms.MouseEventHandler(this.checkBoxSingleTurnOnOff_MouseUp);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.label1.Name = "label1";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.label2.Name = "label2";
            // 
            // cBoxVideoSource
            // 
            this.cBoxVideoSource.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cBoxVideoSource.FormattingEnabled = true;
            this.cBoxVideoSource.Items.AddRange(new object[] {
            resources.GetString("cBoxVideoSource.Items"),
            resources.GetString("cBoxVideoSource.Items1"),
            resources.GetString("cBoxVideoSource.Items2")});
            resources.ApplyResources(this.cBoxVideoSource, "cBoxVideoSource");
            this.cBoxVideoSource.Name = "cBoxVideoSource";
            this.cBoxVideoSource.SelectionChangeCommitted += new System.EventHandler(this.cBoxVideoSource_SelectionChangeCommitted);
            // 
            // cBoxScreenRotation
            // 
            this.cBoxScreenRotation.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cBoxScreenRotation.FormattingEnabled = true;
            this.cBoxScreenRotation.Items.AddRange(new object[] {
            resources.GetString("cBoxScreenRotation.Items"),
            resources.GetString("cBoxScreenRotation.Items1"),
            resources.GetString("cBoxScreenRotation.Items2"),
            resources.GetString("cBoxScreenRotation.Items3")});
            resources.ApplyResources(this.cBoxScreenRotation, "cBoxScreenRotation");
            this.cBoxScreenRotation.Name = "cBoxScreenRotation";
            this.cBoxScreenRotation.SelectionChangeCommitted += new System.EventHandler(this.cBoxScreenRotation_SelectionChangeCommitted);
            // 
            // btnExit
            // 
            resources.ApplyResources(this.btnExit, "btnExit");
            this.btnExit.Name = "btnExit";
            this.btnExit.UseVisualStyleBackColor = true;
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // btnOK
            // 
            resources.ApplyResources(this.btnOK, "btnOK");
            this.btnOK.Name = "btnOK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // checkBoxHotSpot
            // 
            resources.ApplyResources(this.checkBoxHotSpot, "checkBoxHotSpot");
            this.checkBoxHotSpot.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.checkBoxHotSpot.Name = "checkBoxHotSpot";
            this.checkBoxHotSpot.UseVisualStyleBackColor = true;
            this.checkBoxHotSpot.MouseUp += new System.Windows.Forms.MouseEventHandler(this.checkBoxHotSpot_MouseUp);
            // 
            // lblSSID
            // 
            resources.ApplyResources(this.lblSSID, "lblSSID");
            this.lblSSID.Name = "lblSSID";
            // 
            // plSafe
            // 
            this.plSafe.Controls.Add(this.tBoxPassword2);
            this.plSafe.Controls.Add(this.tBoxPassword);
            this.plSafe.Controls.Add(this.tBoxDeviceName);
            this.plSafe.Controls.Add(this.label5);
            this.plSafe.Controls.Add(this.label4);
            this.plSafe.Controls.Add(this.label3);
            resources.ApplyResources(this.plSafe, "plSafe");
            this.plSafe.Name = "plSafe";
            // 
            // tBoxPassword2
            // 
            resources.ApplyResources(this.tBoxPassword2, "tBoxPassword2");
            this.tBoxPassword2.Name = "tBoxPassword2";
            // 
            // tBoxPassword
            // 
            resources.ApplyResources(this.tBoxPassword, "tBoxPassword");
            this.tBoxPassword.Name = "tBoxPassword";
            // 
            // tBoxDeviceName
            // 
            resources.ApplyResources(this.tBoxDeviceName, "tBoxDeviceName");
            this.tBoxDeviceName.Name = "tBoxDeviceName";
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.label5.Name = "label5";
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.label4.Name = "label4";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.label3.Name = "label3";
            // 
            // plOther
            // 
            this.plOther.Controls.Add(this.listBoxTime);
            this.plOther.Controls.Add(this.checkBoxTimingRestart);
            this.plOther.Controls.Add(this.lblSSID);
            this.plOther.Controls.Add(this.dateTimeAdd);
            this.plOther.Controls.Add(this.checkBoxHotSpot);
            this.plOther.Controls.Add(this.btnAddTime);
            this.plOther.Controls.Add(this.btnOK);
            this.plOther.Controls.Add(this.btnClearTime);
            this.plOther.Controls.Add(this.btnExit);
            this.plOther.Controls.Add(this.checkBoxSingleTurnOnOff);
            this.plOther.Controls.Add(this.cBoxScreenRotation);
            this.plOther.Controls.Add(this.label1);
            this.plOther.Controls.Add(this.cBoxVideoSource);
            this.plOther.Controls.Add(this.label2);
            resources.ApplyResources(this.plOther, "plOther");
            this.plOther.Name = "plOther";
            // 
            // FrmAdvanceSet
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.plOther);
            this.Controls.Add(this.plSafe);
            this.Controls.Add(this.checkBoxSafety);
            this.Name = "FrmAdvanceSet";
            this.Load += new System.EventHandler(this.FrmAdvanceSet_Load);
            this.Controls.SetChildIndex(this.checkBoxSafety, 0);
            this.Controls.SetChildIndex(this.plSafe, 0);
            this.Controls.SetChildIndex(this.plOther, 0);
            this.plSafe.ResumeLayout(false);
            this.plSafe.PerformLayout();
            this.plOther.ResumeLayout(false);
            this.plOther.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.CheckBox checkBoxSafety;
        private System.Windows.Forms.CheckBox checkBoxTimingRestart;
        private System.Windows.Forms.ListBox listBoxTime;
        private System.Windows.Forms.DateTimePicker dateTimeAdd;
        private System.Windows.Forms.Button btnAddTime;
        private System.Windows.Forms.Button btnClearTime;
        private System.Windows.Forms.CheckBox checkBoxSingleTurnOnOff;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox cBoxVideoSource;
        private System.Windows.Forms.ComboBox cBoxScreenRotation;
        private System.Windows.Forms.Button btnExit;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.CheckBox checkBoxHotSpot;
        private System.Windows.Forms.Label lblSSID;
        private System.Windows.Forms.Panel plSafe;
        private System.Windows.Forms.TextBox tBoxPassword2;
        private System.Windows.Forms.TextBox tBoxPassword;
        private System.Windows.Forms.TextBox tBoxDeviceName;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Panel plOther;
    }
}

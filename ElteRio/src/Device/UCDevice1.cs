/*
 * Shows one device as a 300x100 tile holding an image, a name label, a link picture and a state
 * label. The constructor places the tile in a two-column grid by its device index and shows the
 * device's user name. Hovering over the inner panel or any of its children lightens the panel, and
 * leaving restores it. A left-button release on any of these reports the stored group and device
 * indexes to the parent window through SetSelectDevice.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ElteRio.Data;
using ElteRio.GUI;

namespace ElteRio.Device {
	public class UCDevice1 : UserControl {
		private int m_nGroupIndex;  //索引
		private int m_nDeviceIndex; //子项索引
		private I_WindowInterface m_iparent;  //窗体

		private Panel panel1;
		private Label lblState;
		private PictureBox pBoxLink;
		private Label lblName;
		private PictureBox pBoxDevice;
		private System.ComponentModel.IContainer components = null;
		//构造函数
		public UCDevice1(int nDeviceIndex, int nGroupIndex, CDeviceData device, I_WindowInterface iparent) {
			InitializeComponent();
			// Both indexes are kept only so that they can be passed back unchanged when the tile
			// is clicked.
			m_nGroupIndex = nGroupIndex;
			m_nDeviceIndex = nDeviceIndex;
			lblName.Text = device.m_strUserName;
			
			// This must run after InitializeComponent, which sets Width and Height to 300x100. For
			// example, index 3 gives x = 1*300 and y = 1*100, which is the second column of the
			// second row.
			Location = new Point((nDeviceIndex % 2) * Width, (nDeviceIndex / 2) * Height);
			m_iparent = iparent;
		}

		/// <summary>
		/// The tile starts in the hover shade until the first MouseLeave event.
		/// </summary>
		private void UCDevice1_Load(object sender, EventArgs e) {
			panel1.BackColor = Color.FromArgb(200, 216, 230);
		}

		
		/// <summary>
		/// Each child has its own Enter and Leave handlers. Moving from the panel onto a child
		/// fires the panel's Leave and then the child's Enter, so the hover shade comes back.
		/// </summary>
		private void panel1_MouseEnter(object sender, EventArgs e) {
			panel1.BackColor = Color.FromArgb(200, 216, 230);
		}

		private void pBoxDevice_MouseEnter(object sender, EventArgs e) {
			panel1.BackColor = Color.FromArgb(200, 216, 230);
		}

		private void pBoxLink_MouseEnter(object sender, EventArgs e) {
			panel1.BackColor = Color.FromArgb(200, 216, 230);
		}

		private void lblName_MouseEnter(object sender, EventArgs e) {
			panel1.BackColor = Color.FromArgb(200, 216, 230);
		}

		private void lblState_MouseEnter(object sender, EventArgs e) {
			panel1.BackColor = Color.FromArgb(200, 216, 230);
		}

		private void panel1_MouseLeave(object sender, EventArgs e) {
			// This colour is the same as the LightBlue that InitializeComponent sets on the panel.
			panel1.BackColor = Color.FromArgb(173, 216, 230);
		}

		private void pBoxDevice_MouseLeave(object sender, EventArgs e) {
			panel1.BackColor = Color.FromArgb(173, 216, 230);
		}

		private void pBoxLink_MouseLeave(object sender, EventArgs e) {
			panel1.BackColor = Color.FromArgb(173, 216, 230);
		}

		private void lblName_MouseLeave(object sender, EventArgs e) {
			panel1.BackColor = Color.FromArgb(173, 216, 230);
		}

		private void lblState_MouseLeave(object sender, EventArgs e) {
			panel1.BackColor = Color.FromArgb(173, 216, 230);
		}

		/// <summary>
		/// Only the left button selects the device. Every child forwards the same pair of indexes.
		/// </summary>
		private void panel1_MouseUp(object sender, MouseEventArgs e) {
			if (e.Button == MouseButtons.Left)
				m_iparent.SetSelectDevice(m_nGroupIndex, m_nDeviceIndex);
		}
		private void pBoxDevice_MouseUp(object sender, MouseEventArgs e) {
			if (e.Button == MouseButtons.Left)
				m_iparent.SetSelectDevice(m_nGroupIndex, m_nDeviceIndex);
		}

		private void pBoxLink_MouseUp(object sender, MouseEventArgs e) {
			if (e.Button == MouseButtons.Left)
				m_iparent.SetSelectDevice(m_nGroupIndex, m_nDeviceIndex);
		}

		private void lblName_MouseUp(object sender, MouseEventArgs e) {
			if (e.Button == MouseButtons.Left)
				m_iparent.SetSelectDevice(m_nGroupIndex, m_nDeviceIndex);
		}

		private void lblState_MouseUp(object sender, MouseEventArgs e) {
			if (e.Button == MouseButtons.Left)
				m_iparent.SetSelectDevice(m_nGroupIndex, m_nDeviceIndex);
		}
		
		protected override void Dispose(bool disposing) {
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// The panel sits at (1,1) with a size of 298x98 inside the 300x100 control, whose
		/// WindowText background shows as a 1-pixel border.
		/// </summary>
		private void InitializeComponent() {
			panel1 = new Panel();
			lblState = new Label();
			pBoxLink = new PictureBox();
			lblName = new Label();
			pBoxDevice = new PictureBox();
			panel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(pBoxLink)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(pBoxDevice)).BeginInit();
			SuspendLayout();
			// 
			// panel1
			// 
			panel1.BackColor = Color.LightBlue;
			panel1.Controls.Add(lblState);
			panel1.Controls.Add(pBoxLink);
			panel1.Controls.Add(lblName);
			panel1.Controls.Add(pBoxDevice);
			panel1.ForeColor = SystemColors.ControlText;
			panel1.Location = new Point(1, 1);
			panel1.Name = "panel1";
			panel1.Size = new Size(298, 98);
			panel1.TabIndex = 0;
			panel1.MouseEnter += panel1_MouseEnter;
			panel1.MouseLeave += panel1_MouseLeave;
			panel1.MouseUp += panel1_MouseUp;
			// 
			// lblState
			// 
			lblState.Location = new Point(91, 73);
			lblState.Name = "lblState";
			lblState.Size = new Size(200, 12);
			lblState.TabIndex = 3;
			lblState.MouseEnter += lblState_MouseEnter;
			lblState.MouseLeave += lblState_MouseLeave;
			lblState.MouseUp += lblState_MouseUp;
			// 
			// pBoxLink
			// 
			pBoxLink.Location = new Point(91, 15);
			pBoxLink.Name = "pBoxLink";
			pBoxLink.Size = new Size(83, 19);
			pBoxLink.TabIndex = 2;
			pBoxLink.TabStop = false;
			pBoxLink.MouseEnter += pBoxLink_MouseEnter;
			pBoxLink.MouseLeave += pBoxLink_MouseLeave;
			pBoxLink.MouseUp += pBoxLink_MouseUp;
			// 
			// lblName
			// 
			lblName.Font = new Font("微软雅黑", 14.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
			lblName.Location = new Point(91, 35);
			lblName.Name = "lblName";
			lblName.Size = new Size(200, 30);
			lblName.TabIndex = 1;
			lblName.Text = "Name";
			lblName.TextAlign = ContentAlignment.MiddleLeft;
			lblName.MouseEnter += lblName_MouseEnter;
			lblName.MouseLeave += lblName_MouseLeave;
			lblName.MouseUp += lblName_MouseUp;
			// 
			// pBoxDevice
			// 
			pBoxDevice.Image = ElteRio.Properties.Resources.DeviceLarge;
			pBoxDevice.Location = new Point(15, 15);
			pBoxDevice.Name = "pBoxDevice";
			pBoxDevice.Size = new Size(70, 70);
			pBoxDevice.TabIndex = 0;
			pBoxDevice.TabStop = false;
			pBoxDevice.MouseEnter += pBoxDevice_MouseEnter;
			pBoxDevice.MouseLeave += pBoxDevice_MouseLeave;
			pBoxDevice.MouseUp += pBoxDevice_MouseUp;
			// 
			// UCDevice1
			// 
			AutoScaleDimensions = new SizeF(6F, 12F);
			AutoScaleMode = AutoScaleMode.Font;
			BackColor = SystemColors.WindowText;
			Controls.Add(panel1);
			Name = "UCDevice1";
			Size = new Size(300, 100);
			Load += UCDevice1_Load;
			panel1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(pBoxLink)).EndInit();
			((System.ComponentModel.ISupportInitialize)(pBoxDevice)).EndInit();
			ResumeLayout(false);

		}
	}
}

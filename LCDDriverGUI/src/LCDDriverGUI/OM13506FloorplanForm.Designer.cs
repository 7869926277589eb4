namespace LCDDriverGUI
{
	partial class OM13506FloorplanForm
	{
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OM13506FloorplanForm));
			this.SuspendLayout();
			// 
			// OM13506FloorplanForm
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.BackgroundImage = Properties.Resources.Floorplan;
			this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.ClientSize = new System.Drawing.Size(410, 300);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "OM13506FloorplanForm";
			this.Text = "Display";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.OM13506FloorplanForm_FormClosing);
			this.ResumeLayout(false);
		}
	}
}

using DortaRio;

namespace QUAVELIO
{
	partial class FRM_Main
	{
		/// <summary>
		/// Erforderliche Designervariable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Verwendete Ressourcen bereinigen.
		/// </summary>
		/// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Vom Windows Form-Designer generierter Code

		/// <summary>
		/// Erforderliche Methode für die Designerunterstützung.
		/// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FRM_Main));
            this.LBL_Ueberschrift = new System.Windows.Forms.Label();
            this.PIC_OBMENO_Logo = new System.Windows.Forms.PictureBox();
            this.LBL_Kopf = new System.Windows.Forms.Label();
            this.IMG_List_50x50 = new System.Windows.Forms.ImageList(this.components);
            this.TimerUpdate = new System.Windows.Forms.Timer(this.components);
            this.PIC_SCAN = new System.Windows.Forms.PictureBox();
            this.SCB_Gruppen = new System.Windows.Forms.VScrollBar();
            this.PNL_Gruppen1 = new System.Windows.Forms.Panel();
            this.PNL_Gruppen = new System.Windows.Forms.Panel();
            this.PNL_PWD = new System.Windows.Forms.Panel();
            this.TXT_PWD = new System.Windows.Forms.TextBox();
            this.LBL_PWD = new System.Windows.Forms.Label();
            this.PIC_Version = new System.Windows.Forms.PictureBox();
            this.PIC_Hilfe = new System.Windows.Forms.PictureBox();
            this.PIC_Sprache = new System.Windows.Forms.PictureBox();
            this.PNL_Sprache = new System.Windows.Forms.Panel();
            this.PIC_Log = new System.Windows.Forms.PictureBox();
            this.BTN_PWD = new DortaRio.CustomButton();
            this.BTN_WLAN_Trennen = new DortaRio.CustomButton();
            this.BTN_Refresh = new DortaRio.CustomButton();
            this.BTN_Ende = new DortaRio.CustomButton();
            this.BTN_WLAN_Verbinden = new DortaRio.CustomButton();
            this.BTN_PWD_Cancel = new DortaRio.CustomButton();
            this.BTN_PWD_OK = new DortaRio.CustomButton();
            ((System.ComponentModel.ISupportInitialize)(this.PIC_OBMENO_Logo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PIC_SCAN)).BeginInit();
            this.PNL_Gruppen1.SuspendLayout();
            this.PNL_PWD.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PIC_Version)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PIC_Hilfe)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PIC_Sprache)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PIC_Log)).BeginInit();
            this.SuspendLayout();
            // 
            // LBL_Ueberschrift
            // 
            this.LBL_Ueberschrift.AutoSize = true;
            this.LBL_Ueberschrift.BackColor = System.Drawing.Color.Black;
            this.LBL_Ueberschrift.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LBL_Ueberschrift.ForeColor = System.Drawing.Color.White;
            this.LBL_Ueberschrift.Location = new System.Drawing.Point(-1, 0);
            this.LBL_Ueberschrift.Name = "LBL_Ueberschrift";
            this.LBL_Ueberschrift.Size = new System.Drawing.Size(0, 24);
            this.LBL_Ueberschrift.TabIndex = 173;
            // 
            // PIC_OBMENO_Logo
            // 
            this.PIC_OBMENO_Logo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.PIC_OBMENO_Logo.BackColor = System.Drawing.Color.Black;
            this.PIC_OBMENO_Logo.Image = ((System.Drawing.Image)(resources.GetObject("PIC_OBMENO_Logo.Image")));
            this.PIC_OBMENO_Logo.Location = new System.Drawing.Point(514, 0);
            this.PIC_OBMENO_Logo.Name = "PIC_OBMENO_Logo";
            this.PIC_OBMENO_Logo.Size = new System.Drawing.Size(33, 33);
            this.PIC_OBMENO_Logo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.PIC_OBMENO_Logo.TabIndex = 172;
            this.PIC_OBMENO_Logo.TabStop = false;
            this.PIC_OBMENO_Logo.Click += new System.EventHandler(this.PIC_OBMENO_Logo_Click);
            // 
            // LBL_Kopf
            // 
            this.LBL_Kopf.BackColor = System.Drawing.Color.Black;
            this.LBL_Kopf.Dock = System.Windows.Forms.DockStyle.Top;
            this.LBL_Kopf.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LBL_Kopf.ForeColor = System.Drawing.Color.White;
            this.LBL_Kopf.Location = new System.Drawing.Point(0, 0);
            this.LBL_Kopf.Name = "LBL_Kopf";
            this.LBL_Kopf.Size = new System.Drawing.Size(551, 33);
            this.LBL_Kopf.TabIndex = 171;
            this.LBL_Kopf.Text = "OBMENO WLAN Netzwerke";
            this.LBL_Kopf.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.LBL_Kopf.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.LBL_Kopf_MouseDoubleClick);
            this.LBL_Kopf.MouseDown += new System.Windows.Forms.MouseEventHandler(this.LBL_Kopf_MouseDown);
            this.LBL_Kopf.MouseMove += new System.Windows.Forms.MouseEventHandler(this.LBL_Kopf_MouseMove);
            this.LBL_Kopf.MouseUp += new System.Windows.Forms.MouseEventHandler(this.LBL_Kopf_MouseUp);
            // 
            // IMG_List_50x50
            // 
            this.IMG_List_50x50.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("IMG_List_50x50.ImageStream")));
            this.IMG_List_50x50.TransparentColor = System.Drawing.Color.Transparent;
            this.IMG_List_50x50.Images.SetKeyName(0, "Home.png");
            this.IMG_List_50x50.Images.SetKeyName(1, "network_connect.png");
            this.IMG_List_50x50.Images.SetKeyName(2, "Refresh.png");
            this.IMG_List_50x50.Images.SetKeyName(3, "WLANConnect.png");
            this.IMG_List_50x50.Images.SetKeyName(4, "WLANDisConnect.png");
            this.IMG_List_50x50.Images.SetKeyName(5, "pdf.png");
            this.IMG_List_50x50.Images.SetKeyName(6, "key.png");
            this.IMG_List_50x50.Images.SetKeyName(7, "Cancel.png");
            this.IMG_List_50x50.Images.SetKeyName(8, "Ok.png");
            // 
            // TimerUpdate
            // 
            this.TimerUpdate.Interval = 1000;
            this.TimerUpdate.Tick += new System.EventHandler(this.TimerUpdate_Tick);
            // 
            // PIC_SCAN
            // 
            this.PIC_SCAN.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.PIC_SCAN.Image = global::QUAVELIO.Properties.Resources.WLAN;
            this.PIC_SCAN.Location = new System.Drawing.Point(356, 359);
            this.PIC_SCAN.Name = "PIC_SCAN";
            this.PIC_SCAN.Size = new System.Drawing.Size(64, 64);
            this.PIC_SCAN.TabIndex = 181;
            this.PIC_SCAN.TabStop = false;
            this.PIC_SCAN.Visible = false;
            // 
            // SCB_Gruppen
            // 
            this.SCB_Gruppen.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.SCB_Gruppen.Location = new System.Drawing.Point(495, 34);
            this.SCB_Gruppen.Name = "SCB_Gruppen";
            this.SCB_Gruppen.Size = new System.Drawing.Size(45, 320);
            this.SCB_Gruppen.TabIndex = 186;
            this.SCB_Gruppen.ValueChanged += new System.EventHandler(this.SCB_Gruppen_ValueChanged);
            // 
            // PNL_Gruppen1
            // 
            this.PNL_Gruppen1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.PNL_Gruppen1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.PNL_Gruppen1.Controls.Add(this.PNL_Gruppen);
            this.PNL_Gruppen1.Location = new System.Drawing.Point(3, 34);
            this.PNL_Gruppen1.Name = "PNL_Gruppen1";
            this.PNL_Gruppen1.Size = new System.Drawing.Size(488, 320);
            this.PNL_Gruppen1.TabIndex = 187;
            // 
            // PNL_Gruppen
            // 
            this.PNL_Gruppen.Location = new System.Drawing.Point(0, 0);
            this.PNL_Gruppen.Name = "PNL_Gruppen";
            this.PNL_Gruppen.Size = new System.Drawing.Size(519, 344);
            this.PNL_Gruppen.TabIndex = 174;
            // 
            // PNL_PWD
            // 
            this.PNL_PWD.Controls.Add(this.BTN_PWD_Cancel);
            this.PNL_PWD.Controls.Add(this.BTN_PWD_OK);
            this.PNL_PWD.Controls.Add(this.TXT_PWD);
            this.PNL_PWD.Controls.Add(this.LBL_PWD);
            this.PNL_PWD.Location = new System.Drawing.Point(3, 34);
            this.PNL_PWD.Name = "PNL_PWD";
            this.PNL_PWD.Size = new System.Drawing.Size(543, 395);
            this.PNL_PWD.TabIndex = 190;
            this.PNL_PWD.Visible = false;
            // 
            // TXT_PWD
            // 
            this.TXT_PWD.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TXT_PWD.Location = new System.Drawing.Point(90, 107);
            this.TXT_PWD.Name = "TXT_PWD";
            this.TXT_PWD.Size = new System.Drawing.Size(353, 29);
            this.TXT_PWD.TabIndex = 1;
            this.TXT_PWD.Click += new System.EventHandler(this.TXT_PWD_Click);
            // 
            // LBL_PWD
            // 
            this.LBL_PWD.AutoSize = true;
            this.LBL_PWD.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LBL_PWD.Location = new System.Drawing.Point(155, 38);
            this.LBL_PWD.Name = "LBL_PWD";
            this.LBL_PWD.Size = new System.Drawing.Size(216, 24);
            this.LBL_PWD.TabIndex = 0;
            this.LBL_PWD.Text = "Passwort für Verbindung";
            // 
            // PIC_Version
            // 
            this.PIC_Version.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.PIC_Version.BackColor = System.Drawing.Color.Black;
            this.PIC_Version.Image = ((System.Drawing.Image)(resources.GetObject("PIC_Version.Image")));
            this.PIC_Version.Location = new System.Drawing.Point(460, -1);
            this.PIC_Version.Name = "PIC_Version";
            this.PIC_Version.Size = new System.Drawing.Size(33, 33);
            this.PIC_Version.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.PIC_Version.TabIndex = 191;
            this.PIC_Version.TabStop = false;
            this.PIC_Version.Click += new System.EventHandler(this.PIC_Version_Click);
            // 
            // PIC_Hilfe
            // 
            this.PIC_Hilfe.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.PIC_Hilfe.BackColor = System.Drawing.Color.Black;
            this.PIC_Hilfe.Image = ((System.Drawing.Image)(resources.GetObject("PIC_Hilfe.Image")));
            this.PIC_Hilfe.Location = new System.Drawing.Point(407, -1);
            this.PIC_Hilfe.Name = "PIC_Hilfe";
            this.PIC_Hilfe.Size = new System.Drawing.Size(33, 33);
            this.PIC_Hilfe.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.PIC_Hilfe.TabIndex = 192;
            this.PIC_Hilfe.TabStop = false;
            this.PIC_Hilfe.Click += new System.EventHandler(this.PIC_Hilfe_Click);
            // 
            // PIC_Sprache
            // 
            this.PIC_Sprache.BackColor = System.Drawing.Color.Black;
            this.PIC_Sprache.Location = new System.Drawing.Point(352, 0);
            this.PIC_Sprache.Name = "PIC_Sprache";
            this.PIC_Sprache.Size = new System.Drawing.Size(33, 33);
            this.PIC_Sprache.TabIndex = 193;
            this.PIC_Sprache.TabStop = false;
            this.PIC_Sprache.Click += new System.EventHandler(this.PIC_Sprache_Click);
            // 
            // PNL_Sprache
            // 
            this.PNL_Sprache.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.PNL_Sprache.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.PNL_Sprache.Location = new System.Drawing.Point(351, 35);
            this.PNL_Sprache.Name = "PNL_Sprache";
            this.PNL_Sprache.Size = new System.Drawing.Size(35, 105);
            this.PNL_Sprache.TabIndex = 194;
            this.PNL_Sprache.Visible = false;
            // 
            // PIC_Log
            // 
            this.PIC_Log.BackColor = System.Drawing.Color.Black;
            this.PIC_Log.BackgroundImage = global::QUAVELIO.Properties.Resources.Import;
            this.PIC_Log.Location = new System.Drawing.Point(297, 0);
            this.PIC_Log.Name = "PIC_Log";
            this.PIC_Log.Size = new System.Drawing.Size(33, 33);
            this.PIC_Log.TabIndex = 195;
            this.PIC_Log.TabStop = false;
            this.PIC_Log.Visible = false;
            this.PIC_Log.Click += new System.EventHandler(this.PIC_Log_Click);
            // 
            // BTN_PWD
            // 
            this.BTN_PWD.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.BTN_PWD.CornerRadius = 20;
            this.BTN_PWD.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BTN_PWD.ImageIndex = 6;
            this.BTN_PWD.ImageList = this.IMG_List_50x50;
            this.BTN_PWD.Location = new System.Drawing.Point(153, 368);
            this.BTN_PWD.Name = "BTN_PWD";
            this.BTN_PWD.RoundCorners = DortaRio.Corners.All;
            this.BTN_PWD.Size = new System.Drawing.Size(50, 50);
            this.BTN_PWD.TabIndex = 189;
            this.BTN_PWD.Click += new System.EventHandler(this.BTN_PWD_Click);
            // 
            // BTN_WLAN_Trennen
            // 
            this.BTN_WLAN_Trennen.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.BTN_WLAN_Trennen.CornerRadius = 20;
            this.BTN_WLAN_Trennen.Enabled = false;
            this.BTN_WLAN_Trennen.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BTN_WLAN_Trennen.ImageIndex = 4;
            this.BTN_WLAN_Trennen.ImageList = this.IMG_List_50x50;
            this.BTN_WLAN_Trennen.Location = new System.Drawing.Point(433, 368);
            this.BTN_WLAN_Trennen.Name = "BTN_WLAN_Trennen";
            this.BTN_WLAN_Trennen.RoundCorners = DortaRio.Corners.All;
            this.BTN_WLAN_Trennen.Size = new System.Drawing.Size(50, 50);
            this.BTN_WLAN_Trennen.TabIndex = 180;
            this.BTN_WLAN_Trennen.Click += new System.EventHandler(this.BTN_WLAN_Trennen_Click);
            // 
            // BTN_Refresh
            // 
            this.BTN_Refresh.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.BTN_Refresh.CornerRadius = 20;
            this.BTN_Refresh.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BTN_Refresh.ImageIndex = 2;
            this.BTN_Refresh.ImageList = this.IMG_List_50x50;
            this.BTN_Refresh.Location = new System.Drawing.Point(273, 368);
            this.BTN_Refresh.Name = "BTN_Refresh";
            this.BTN_Refresh.RoundCorners = DortaRio.Corners.All;
            this.BTN_Refresh.Size = new System.Drawing.Size(50, 50);
            this.BTN_Refresh.TabIndex = 179;
            this.BTN_Refresh.Click += new System.EventHandler(this.BTN_Refresh_Click);
            // 
            // BTN_Ende
            // 
            this.BTN_Ende.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.BTN_Ende.CornerRadius = 20;
            this.BTN_Ende.ImageIndex = 0;
            this.BTN_Ende.ImageList = this.IMG_List_50x50;
            this.BTN_Ende.Location = new System.Drawing.Point(27, 368);
            this.BTN_Ende.Name = "BTN_Ende";
            this.BTN_Ende.RoundCorners = DortaRio.Corners.All;
            this.BTN_Ende.Size = new System.Drawing.Size(50, 50);
            this.BTN_Ende.TabIndex = 176;
            this.BTN_Ende.Click += new System.EventHandler(this.BTN_Ende_Click);
            // 
            // BTN_WLAN_Verbinden
            // 
            this.BTN_WLAN_Verbinden.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.BTN_WLAN_Verbinden.CornerRadius = 20;
            this.BTN_WLAN_Verbinden.Enabled = false;
            this.BTN_WLAN_Verbinden.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BTN_WLAN_Verbinden.ImageIndex = 3;
            this.BTN_WLAN_Verbinden.ImageList = this.IMG_List_50x50;
            this.BTN_WLAN_Verbinden.Location = new System.Drawing.Point(489, 368);
            this.BTN_WLAN_Verbinden.Name = "BTN_WLAN_Verbinden";
            this.BTN_WLAN_Verbinden.RoundCorners = DortaRio.Corners.All;
            this.BTN_WLAN_Verbinden.Size = new System.Drawing.Size(50, 50);
            this.BTN_WLAN_Verbinden.TabIndex = 175;
            this.BTN_WLAN_Verbinden.Click += new System.EventHandler(this.BTN_WLAN_Verbinden_Click);
            // 
            // BTN_PWD_Cancel
            // 
            this.BTN_PWD_Cancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.BTN_PWD_Cancel.CornerRadius = 20;
            this.BTN_PWD_Cancel.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BTN_PWD_Cancel.ImageIndex = 7;
            this.BTN_PWD_Cancel.ImageList = this.IMG_List_50x50;
            this.BTN_PWD_Cancel.Location = new System.Drawing.Point(90, 295);
            this.BTN_PWD_Cancel.Name = "BTN_PWD_Cancel";
            this.BTN_PWD_Cancel.RoundCorners = DortaRio.Corners.All;
            this.BTN_PWD_Cancel.Size = new System.Drawing.Size(50, 50);
            this.BTN_PWD_Cancel.TabIndex = 181;
            this.BTN_PWD_Cancel.Click += new System.EventHandler(this.BTN_PWD_Cancel_Click);
            // 
            // BTN_PWD_OK
            // 
            this.BTN_PWD_OK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.BTN_PWD_OK.CornerRadius = 20;
            this.BTN_PWD_OK.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BTN_PWD_OK.ImageIndex = 8;
            this.BTN_PWD_OK.ImageList = this.IMG_List_50x50;
            this.BTN_PWD_OK.Location = new System.Drawing.Point(393, 295);
            this.BTN_PWD_OK.Name = "BTN_PWD_OK";
            this.BTN_PWD_OK.RoundCorners = DortaRio.Corners.All;
            this.BTN_PWD_OK.Size = new System.Drawing.Size(50, 50);
            this.BTN_PWD_OK.TabIndex = 180;
            this.BTN_PWD_OK.Click += new System.EventHandler(this.BTN_PWD_OK_Click);
            // 
            // FRM_Main
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(551, 435);
            this.ControlBox = false;
            this.Controls.Add(this.PIC_Log);
            this.Controls.Add(this.PIC_Sprache);
            this.Controls.Add(this.PIC_Hilfe);
            this.Controls.Add(this.BTN_PWD);
            this.Controls.Add(this.PIC_Version);
            this.Controls.Add(this.PNL_Gruppen1);
            this.Controls.Add(this.SCB_Gruppen);
            this.Controls.Add(this.PIC_SCAN);
            this.Controls.Add(this.BTN_WLAN_Trennen);
            this.Controls.Add(this.BTN_Refresh);
            this.Controls.Add(this.BTN_Ende);
            this.Controls.Add(this.BTN_WLAN_Verbinden);
            this.Controls.Add(this.LBL_Ueberschrift);
            this.Controls.Add(this.PIC_OBMENO_Logo);
            this.Controls.Add(this.LBL_Kopf);
            this.Controls.Add(this.PNL_Sprache);
            this.Controls.Add(this.PNL_PWD);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.Name = "FRM_Main";
            this.Load += new System.EventHandler(this.FRM_Main_Load);
            ((System.ComponentModel.ISupportInitialize)(this.PIC_OBMENO_Logo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PIC_SCAN)).EndInit();
            this.PNL_Gruppen1.ResumeLayout(false);
            this.PNL_PWD.ResumeLayout(false);
            this.PNL_PWD.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PIC_Version)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PIC_Hilfe)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PIC_Sprache)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PIC_Log)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion


		private System.Windows.Forms.Label LBL_Ueberschrift;
		private System.Windows.Forms.PictureBox PIC_OBMENO_Logo;
		protected System.Windows.Forms.Label LBL_Kopf;
		private CustomButton BTN_WLAN_Verbinden;
		private CustomButton BTN_Ende;
		private System.Windows.Forms.ImageList IMG_List_50x50;
		private CustomButton BTN_Refresh;
		private CustomButton BTN_WLAN_Trennen;
		private System.Windows.Forms.Timer TimerUpdate;
		private System.Windows.Forms.PictureBox PIC_SCAN;
		protected internal System.Windows.Forms.VScrollBar SCB_Gruppen;
		private System.Windows.Forms.Panel PNL_Gruppen1;
		private System.Windows.Forms.Panel PNL_Gruppen;
		private CustomButton BTN_PWD;
		private System.Windows.Forms.Panel PNL_PWD;
		private CustomButton BTN_PWD_Cancel;
		private CustomButton BTN_PWD_OK;
		private System.Windows.Forms.TextBox TXT_PWD;
		private System.Windows.Forms.Label LBL_PWD;
		private System.Windows.Forms.PictureBox PIC_Version;
		private System.Windows.Forms.PictureBox PIC_Hilfe;
		private System.Windows.Forms.PictureBox PIC_Sprache;
		private System.Windows.Forms.Panel PNL_Sprache;
		private System.Windows.Forms.PictureBox PIC_Log;
	}
}

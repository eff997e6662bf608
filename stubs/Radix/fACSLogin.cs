/*
 * Stand-in for the framework's login: user and password, checked by the Benutzer service. A right
 * login fills UserID, oBenutzer and oUserContext of the loaded settings. Config opens the
 * program's configuration form. Cancelling ends the program, as fMain ends it elsewhere, so the
 * menu is never usable without a user.
 */
namespace Pocket.ACS.Radix
{
	using System;
	using System.Diagnostics;
	using System.Windows.Forms;
	using Pocket.ACS.Radix.BenutzerNS;

	public class fACSLogin : Form
	{
		private System.Windows.Forms.TextBox laInfo;
		private System.Windows.Forms.Label laBenutzer;
		private System.Windows.Forms.TextBox edBenutzer;
		private System.Windows.Forms.Label laPasswort;
		private System.Windows.Forms.TextBox edPasswort;
		private System.Windows.Forms.Button btConfig;
		private System.Windows.Forms.Button btAnmelden;
		private System.Windows.Forms.Button btAbbrechen;

		private Form configForm;
		private string version;
		private bool benutzerFest;

		/// <summary>
		/// benutzerFest keeps the user configured in the settings; with false any user may sign in.
		/// </summary>
		public static bool Execute(Form configForm, string version, bool benutzerFest)
		{
			using (fACSLogin f = new fACSLogin(configForm, version, benutzerFest))
			{
				if (f.ShowDialog() == DialogResult.OK)
				{
					return true;
				}
			}
			Process.GetCurrentProcess().Kill();
			return false;
		}

		private fACSLogin(Form configForm, string version, bool benutzerFest)
		{
			InitializeComponent();
			Common.SetFormSize(this);

			this.configForm = configForm;
			this.version = version;
			this.benutzerFest = benutzerFest;
		}

		private void fACSLogin_Load(object sender, EventArgs e)
		{
			InitTexte();
			edBenutzer.ReadOnly = benutzerFest;
			if (string.IsNullOrEmpty(edBenutzer.Text))
			{
				edBenutzer.Focus();
			}
			else
			{
				edPasswort.Focus();
			}
		}

		private void InitTexte()
		{
			new ACSText().Initializiation(Common.Settings.Language);

			this.Text = ACSText.Anmelden;
			laBenutzer.Text = ACSText.User;
			laPasswort.Text = ACSText.Kennwort;
			btAnmelden.Text = ACSText.Anmelden;
			btAbbrechen.Text = ACSText.Cancel;
			edBenutzer.Text = Common.Settings.User;
			laInfo.Text = "V: " + version;
		}

		private void btConfig_Click(object sender, EventArgs e)
		{
			configForm.ShowDialog();
			InitTexte();
		}

		private void btAnmelden_Click(object sender, EventArgs e)
		{
			Radixbenutzer benutzer = null;
			ServiceResult result = BenutzerProxy.Try(q => q.Login(edBenutzer.Text.Trim(), edPasswort.Text, out benutzer));
			if (!result.ResultOK)
			{
				laInfo.Text = ACSText.AnmeldungFalsch;
				edPasswort.Text = "";
				edPasswort.Focus();
				return;
			}

			Common.Settings.UserID = benutzer.UserID;
			Common.Settings.oBenutzer = benutzer;
			Common.Settings.oUserContext = new UserContext { UserID = benutzer.UserID };
			this.DialogResult = DialogResult.OK;
		}

		private void btAbbrechen_Click(object sender, EventArgs e)
		{
			this.DialogResult = DialogResult.Cancel;
		}

		private void InitializeComponent()
		{
			this.laInfo = new System.Windows.Forms.TextBox();
			this.laBenutzer = new System.Windows.Forms.Label();
			this.edBenutzer = new System.Windows.Forms.TextBox();
			this.laPasswort = new System.Windows.Forms.Label();
			this.edPasswort = new System.Windows.Forms.TextBox();
			this.btConfig = new System.Windows.Forms.Button();
			this.btAnmelden = new System.Windows.Forms.Button();
			this.btAbbrechen = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// laBenutzer
			// 
			this.laBenutzer.Location = new System.Drawing.Point(3, 33);
			this.laBenutzer.Name = "laBenutzer";
			this.laBenutzer.Size = new System.Drawing.Size(80, 18);
			this.laBenutzer.Text = "Benutzer";
			// 
			// edBenutzer
			// 
			this.edBenutzer.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.edBenutzer.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			this.edBenutzer.Location = new System.Drawing.Point(90, 30);
			this.edBenutzer.Name = "edBenutzer";
			this.edBenutzer.Size = new System.Drawing.Size(545, 23);
			this.edBenutzer.TabIndex = 10;
			// 
			// laPasswort
			// 
			this.laPasswort.Location = new System.Drawing.Point(3, 62);
			this.laPasswort.Name = "laPasswort";
			this.laPasswort.Size = new System.Drawing.Size(80, 18);
			this.laPasswort.Text = "Passwort";
			// 
			// edPasswort
			// 
			this.edPasswort.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.edPasswort.Location = new System.Drawing.Point(90, 59);
			this.edPasswort.Name = "edPasswort";
			this.edPasswort.PasswordChar = '*';
			this.edPasswort.Size = new System.Drawing.Size(545, 23);
			this.edPasswort.TabIndex = 20;
			// 
			// btConfig
			// 
			this.btConfig.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btConfig.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
			this.btConfig.Location = new System.Drawing.Point(590, 3);
			this.btConfig.Name = "btConfig";
			this.btConfig.Size = new System.Drawing.Size(45, 19);
			this.btConfig.TabIndex = 50;
			this.btConfig.Text = "Config";
			this.btConfig.Click += new System.EventHandler(this.btConfig_Click);
			// 
			// btAnmelden
			// 
			this.btAnmelden.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btAnmelden.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
			this.btAnmelden.Location = new System.Drawing.Point(3, 389);
			this.btAnmelden.Name = "btAnmelden";
			this.btAnmelden.Size = new System.Drawing.Size(130, 38);
			this.btAnmelden.TabIndex = 30;
			this.btAnmelden.Text = "Anmelden";
			this.btAnmelden.Click += new System.EventHandler(this.btAnmelden_Click);
			// 
			// btAbbrechen
			// 
			this.btAbbrechen.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.btAbbrechen.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
			this.btAbbrechen.Location = new System.Drawing.Point(140, 389);
			this.btAbbrechen.Name = "btAbbrechen";
			this.btAbbrechen.Size = new System.Drawing.Size(495, 38);
			this.btAbbrechen.TabIndex = 40;
			this.btAbbrechen.Text = "Abbrechen";
			this.btAbbrechen.Click += new System.EventHandler(this.btAbbrechen_Click);
			// 
			// laInfo
			// 
			this.laInfo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.laInfo.BackColor = System.Drawing.Color.Cornsilk;
			this.laInfo.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
			this.laInfo.Location = new System.Drawing.Point(3, 432);
			this.laInfo.Name = "laInfo";
			this.laInfo.ReadOnly = true;
			this.laInfo.Size = new System.Drawing.Size(632, 19);
			this.laInfo.TabStop = false;
			// 
			// fACSLogin
			// 
			this.AcceptButton = this.btAnmelden;
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.ClientSize = new System.Drawing.Size(638, 455);
			this.ControlBox = false;
			this.Controls.Add(this.laInfo);
			this.Controls.Add(this.btAbbrechen);
			this.Controls.Add(this.btAnmelden);
			this.Controls.Add(this.btConfig);
			this.Controls.Add(this.edPasswort);
			this.Controls.Add(this.laPasswort);
			this.Controls.Add(this.edBenutzer);
			this.Controls.Add(this.laBenutzer);
			this.Name = "fACSLogin";
			this.Text = "Anmelden";
			this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
			this.Load += new System.EventHandler(this.fACSLogin_Load);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}

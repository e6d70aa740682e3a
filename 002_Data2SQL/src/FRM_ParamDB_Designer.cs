using System.Windows.Forms;
using Microsoft.VisualBasic.CompilerServices;

namespace Data2SQL
{
	[global::Microsoft.VisualBasic.CompilerServices.DesignerGenerated()]
	public partial class ParamDB : System.Windows.Forms.Form
	{
		//Form overrides dispose to clean up the component list.
		[System.Diagnostics.DebuggerNonUserCode()]
		protected override void Dispose(bool disposing)
		{
			try {
				if (disposing && components != null) {
					components.Dispose();
				}
			} finally {
				base.Dispose(disposing);
			}
		}
		//Required by the Windows Form Designer
		private System.ComponentModel.IContainer components;
		
		//NOTE: The following procedure is required by the Windows Form Designer
		//It can be modified using the Windows Form Designer.  
		//Do not modify it using the code editor.
		[System.Diagnostics.DebuggerStepThrough()]
		private void InitializeComponent()
		{
			this.DataBaseParam = new System.Windows.Forms.GroupBox();
			this.Button1 = new System.Windows.Forms.Button();
			this.GroupBox6 = new System.Windows.Forms.GroupBox();
			this.driver = new System.Windows.Forms.ListBox();
			this._Label2_0 = new System.Windows.Forms.Label();
			this._Label1_0 = new System.Windows.Forms.Label();
			this._Label1_1 = new System.Windows.Forms.Label();
			this._Label2_1 = new System.Windows.Forms.Label();
			this.host = new System.Windows.Forms.TextBox();
			this.Port = new System.Windows.Forms.TextBox();
			this.database = new System.Windows.Forms.TextBox();
			this.user = new System.Windows.Forms.TextBox();
			this._Label2_2 = new System.Windows.Forms.Label();
			this.pw = new System.Windows.Forms.TextBox();
			this.table = new System.Windows.Forms.TextBox();
			this.OK = new System.Windows.Forms.Button();
			this.Annule = new System.Windows.Forms.Button();
			this.Quitte = new System.Windows.Forms.Button();
			this.RadioButton1 = new System.Windows.Forms.RadioButton();
			this.RadioButton2 = new System.Windows.Forms.RadioButton();
			this.Label1 = new System.Windows.Forms.Label();
			this.ListDSN = new System.Windows.Forms.ComboBox();
			this.NomSource = new System.Windows.Forms.Panel();
			this.Srv = new System.Windows.Forms.Panel();
			this.Label2 = new System.Windows.Forms.Label();
			this.GroupBox1 = new System.Windows.Forms.GroupBox();
			this.DataBaseParam.SuspendLayout();
			this.GroupBox6.SuspendLayout();
			this.NomSource.SuspendLayout();
			this.Srv.SuspendLayout();
			this.GroupBox1.SuspendLayout();
			this.SuspendLayout();
			//DataBaseParam
			this.DataBaseParam.BackColor = System.Drawing.Color.NavajoWhite;
			this.DataBaseParam.Controls.Add(this.GroupBox1);
			this.DataBaseParam.Controls.Add(this.Srv);
			this.DataBaseParam.Controls.Add(this.NomSource);
			this.DataBaseParam.Controls.Add(this.RadioButton2);
			this.DataBaseParam.Controls.Add(this.RadioButton1);
			this.DataBaseParam.Location = new System.Drawing.Point(3, 2);
			this.DataBaseParam.Name = "DataBaseParam";
			this.DataBaseParam.Size = new System.Drawing.Size(508, 311);
			this.DataBaseParam.TabIndex = 41;
			this.DataBaseParam.TabStop = false;
			this.DataBaseParam.Text = "Base de données";
			//Button1
			this.Button1.BackColor = System.Drawing.Color.SandyBrown;
			this.Button1.Location = new System.Drawing.Point(5, 320);
			this.Button1.Name = "Button1";
			this.Button1.Size = new System.Drawing.Size(95, 24);
			this.Button1.TabIndex = 42;
			this.Button1.Text = "Test connection";
			this.Button1.UseVisualStyleBackColor = false;
			//GroupBox6
			this.GroupBox6.Controls.Add(this.driver);
			this.GroupBox6.Location = new System.Drawing.Point(241, 8);
			this.GroupBox6.Name = "GroupBox6";
			this.GroupBox6.Size = new System.Drawing.Size(173, 136);
			this.GroupBox6.TabIndex = 41;
			this.GroupBox6.TabStop = false;
			this.GroupBox6.Text = "Pilotes";
			//driver
			this.driver.FormattingEnabled = true;
			this.driver.Location = new System.Drawing.Point(6, 19);
			this.driver.Name = "driver";
			this.driver.Size = new System.Drawing.Size(153, 108);
			this.driver.TabIndex = 34;
			//_Label2_0
			this._Label2_0.BackColor = System.Drawing.Color.PeachPuff;
			this._Label2_0.Cursor = System.Windows.Forms.Cursors.Default;
			this._Label2_0.ForeColor = System.Drawing.SystemColors.ControlText;
			this._Label2_0.Location = new System.Drawing.Point(10, 67);
			this._Label2_0.Name = "_Label2_0";
			this._Label2_0.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this._Label2_0.Size = new System.Drawing.Size(84, 17);
			this._Label2_0.TabIndex = 8;
			this._Label2_0.Text = "Database";
			//_Label1_0
			this._Label1_0.BackColor = System.Drawing.Color.PeachPuff;
			this._Label1_0.Cursor = System.Windows.Forms.Cursors.Default;
			this._Label1_0.ForeColor = System.Drawing.SystemColors.ControlText;
			this._Label1_0.Location = new System.Drawing.Point(10, 11);
			this._Label1_0.Name = "_Label1_0";
			this._Label1_0.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this._Label1_0.Size = new System.Drawing.Size(44, 17);
			this._Label1_0.TabIndex = 1;
			this._Label1_0.Text = "Host";
			//_Label1_1
			this._Label1_1.BackColor = System.Drawing.Color.PeachPuff;
			this._Label1_1.Cursor = System.Windows.Forms.Cursors.Default;
			this._Label1_1.ForeColor = System.Drawing.SystemColors.ControlText;
			this._Label1_1.Location = new System.Drawing.Point(10, 39);
			this._Label1_1.Name = "_Label1_1";
			this._Label1_1.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this._Label1_1.Size = new System.Drawing.Size(44, 17);
			this._Label1_1.TabIndex = 2;
			this._Label1_1.Text = "Port";
			//_Label2_1
			this._Label2_1.BackColor = System.Drawing.Color.PeachPuff;
			this._Label2_1.Cursor = System.Windows.Forms.Cursors.Default;
			this._Label2_1.ForeColor = System.Drawing.SystemColors.ControlText;
			this._Label2_1.Location = new System.Drawing.Point(10, 95);
			this._Label2_1.Name = "_Label2_1";
			this._Label2_1.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this._Label2_1.Size = new System.Drawing.Size(101, 17);
			this._Label2_1.TabIndex = 9;
			this._Label2_1.Text = "Utilisateur";
			//host
			this.host.AcceptsReturn = true;
			this.host.BackColor = System.Drawing.SystemColors.Window;
			this.host.Cursor = System.Windows.Forms.Cursors.IBeam;
			this.host.ForeColor = System.Drawing.SystemColors.WindowText;
			this.host.Location = new System.Drawing.Point(117, 8);
			this.host.MaxLength = 0;
			this.host.Name = "host";
			this.host.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.host.Size = new System.Drawing.Size(104, 20);
			this.host.TabIndex = 3;
			//Port
			this.Port.AcceptsReturn = true;
			this.Port.BackColor = System.Drawing.SystemColors.Window;
			this.Port.Cursor = System.Windows.Forms.Cursors.IBeam;
			this.Port.ForeColor = System.Drawing.SystemColors.WindowText;
			this.Port.Location = new System.Drawing.Point(117, 35);
			this.Port.MaxLength = 0;
			this.Port.Name = "Port";
			this.Port.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.Port.Size = new System.Drawing.Size(41, 20);
			this.Port.TabIndex = 4;
			//database
			this.database.AcceptsReturn = true;
			this.database.BackColor = System.Drawing.SystemColors.Window;
			this.database.Cursor = System.Windows.Forms.Cursors.IBeam;
			this.database.ForeColor = System.Drawing.SystemColors.WindowText;
			this.database.Location = new System.Drawing.Point(117, 62);
			this.database.MaxLength = 0;
			this.database.Name = "database";
			this.database.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.database.Size = new System.Drawing.Size(104, 20);
			this.database.TabIndex = 5;
			//user
			this.user.AcceptsReturn = true;
			this.user.BackColor = System.Drawing.SystemColors.Window;
			this.user.Cursor = System.Windows.Forms.Cursors.IBeam;
			this.user.ForeColor = System.Drawing.SystemColors.WindowText;
			this.user.Location = new System.Drawing.Point(117, 89);
			this.user.MaxLength = 0;
			this.user.Name = "user";
			this.user.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.user.Size = new System.Drawing.Size(104, 20);
			this.user.TabIndex = 6;
			//_Label2_2
			this._Label2_2.BackColor = System.Drawing.Color.PeachPuff;
			this._Label2_2.Cursor = System.Windows.Forms.Cursors.Default;
			this._Label2_2.ForeColor = System.Drawing.SystemColors.ControlText;
			this._Label2_2.Location = new System.Drawing.Point(10, 120);
			this._Label2_2.Name = "_Label2_2";
			this._Label2_2.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this._Label2_2.Size = new System.Drawing.Size(101, 17);
			this._Label2_2.TabIndex = 10;
			this._Label2_2.Text = "Mot de passe";
			//pw
			this.pw.AcceptsReturn = true;
			this.pw.BackColor = System.Drawing.SystemColors.Window;
			this.pw.Cursor = System.Windows.Forms.Cursors.IBeam;
			this.pw.ForeColor = System.Drawing.SystemColors.WindowText;
			this.pw.ImeMode = System.Windows.Forms.ImeMode.Disable;
			this.pw.Location = new System.Drawing.Point(117, 116);
			this.pw.MaxLength = 0;
			this.pw.Name = "pw";
			this.pw.PasswordChar = '*';
			this.pw.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.pw.Size = new System.Drawing.Size(104, 20);
			this.pw.TabIndex = 7;
			//table
			this.table.AcceptsReturn = true;
			this.table.BackColor = System.Drawing.SystemColors.Window;
			this.table.Cursor = System.Windows.Forms.Cursors.IBeam;
			this.table.ForeColor = System.Drawing.SystemColors.WindowText;
			this.table.Location = new System.Drawing.Point(119, 21);
			this.table.MaxLength = 0;
			this.table.Name = "table";
			this.table.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.table.Size = new System.Drawing.Size(153, 20);
			this.table.TabIndex = 18;
			//OK
			this.OK.BackColor = System.Drawing.Color.FromArgb(128, 255, 128);
			this.OK.Location = new System.Drawing.Point(211, 315);
			this.OK.Name = "OK";
			this.OK.Size = new System.Drawing.Size(70, 28);
			this.OK.TabIndex = 42;
			this.OK.Text = "OK";
			this.OK.UseVisualStyleBackColor = false;
			//Annule
			this.Annule.BackColor = System.Drawing.Color.FromArgb(255, 128, 128);
			this.Annule.Location = new System.Drawing.Point(319, 316);
			this.Annule.Name = "Annule";
			this.Annule.Size = new System.Drawing.Size(70, 28);
			this.Annule.TabIndex = 43;
			this.Annule.Text = "Annule";
			this.Annule.UseVisualStyleBackColor = false;
			//Quitte
			this.Quitte.BackColor = System.Drawing.Color.Black;
			this.Quitte.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
			this.Quitte.Location = new System.Drawing.Point(432, 316);
			this.Quitte.Name = "Quitte";
			this.Quitte.Size = new System.Drawing.Size(70, 28);
			this.Quitte.TabIndex = 44;
			this.Quitte.Text = "Quitte";
			this.Quitte.UseVisualStyleBackColor = false;
			//RadioButton1
			this.RadioButton1.AutoSize = true;
			this.RadioButton1.Location = new System.Drawing.Point(7, 17);
			this.RadioButton1.Name = "RadioButton1";
			this.RadioButton1.Size = new System.Drawing.Size(62, 17);
			this.RadioButton1.TabIndex = 43;
			this.RadioButton1.TabStop = true;
			this.RadioButton1.Text = "Serveur";
			this.RadioButton1.UseVisualStyleBackColor = true;
			//RadioButton2
			this.RadioButton2.AutoSize = true;
			this.RadioButton2.Location = new System.Drawing.Point(7, 193);
			this.RadioButton2.Name = "RadioButton2";
			this.RadioButton2.Size = new System.Drawing.Size(48, 17);
			this.RadioButton2.TabIndex = 44;
			this.RadioButton2.TabStop = true;
			this.RadioButton2.Text = "DSN";
			this.RadioButton2.UseVisualStyleBackColor = true;
			//Label1
			this.Label1.AutoSize = true;
			this.Label1.Location = new System.Drawing.Point(11, 11);
			this.Label1.Name = "Label1";
			this.Label1.Size = new System.Drawing.Size(55, 13);
			this.Label1.TabIndex = 46;
			this.Label1.Text = "Nom DSN";
			//ListDSN
			this.ListDSN.FormattingEnabled = true;
			this.ListDSN.Location = new System.Drawing.Point(117, 8);
			this.ListDSN.Name = "ListDSN";
			this.ListDSN.Size = new System.Drawing.Size(286, 21);
			this.ListDSN.TabIndex = 47;
			//NomSource
			this.NomSource.Controls.Add(this.ListDSN);
			this.NomSource.Controls.Add(this.Label1);
			this.NomSource.Location = new System.Drawing.Point(7, 209);
			this.NomSource.Name = "NomSource";
			this.NomSource.Size = new System.Drawing.Size(489, 38);
			this.NomSource.TabIndex = 45;
			//Srv
			this.Srv.Controls.Add(this.pw);
			this.Srv.Controls.Add(this._Label2_2);
			this.Srv.Controls.Add(this.user);
			this.Srv.Controls.Add(this._Label2_0);
			this.Srv.Controls.Add(this.database);
			this.Srv.Controls.Add(this._Label1_0);
			this.Srv.Controls.Add(this.GroupBox6);
			this.Srv.Controls.Add(this.Port);
			this.Srv.Controls.Add(this._Label1_1);
			this.Srv.Controls.Add(this.host);
			this.Srv.Controls.Add(this._Label2_1);
			this.Srv.Location = new System.Drawing.Point(7, 36);
			this.Srv.Name = "Srv";
			this.Srv.Size = new System.Drawing.Size(489, 149);
			this.Srv.TabIndex = 45;
			//Label2
			this.Label2.BackColor = System.Drawing.Color.PeachPuff;
			this.Label2.Cursor = System.Windows.Forms.Cursors.Default;
			this.Label2.ForeColor = System.Drawing.SystemColors.ControlText;
			this.Label2.Location = new System.Drawing.Point(8, 23);
			this.Label2.Name = "Label2";
			this.Label2.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.Label2.Size = new System.Drawing.Size(100, 17);
			this.Label2.TabIndex = 19;
			this.Label2.Text = "Nom de la table";
			//GroupBox1
			this.GroupBox1.BackColor = System.Drawing.Color.Peru;
			this.GroupBox1.Controls.Add(this.table);
			this.GroupBox1.Controls.Add(this.Label2);
			this.GroupBox1.Location = new System.Drawing.Point(6, 253);
			this.GroupBox1.Name = "GroupBox1";
			this.GroupBox1.Size = new System.Drawing.Size(328, 49);
			this.GroupBox1.TabIndex = 46;
			this.GroupBox1.TabStop = false;
			this.GroupBox1.Text = "Table";
			//ParamDB
			this.AutoScaleDimensions = new System.Drawing.SizeF(6.0F, 13.0F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.Linen;
			this.ClientSize = new System.Drawing.Size(516, 354);
			this.Controls.Add(this.Quitte);
			this.Controls.Add(this.Annule);
			this.Controls.Add(this.Button1);
			this.Controls.Add(this.OK);
			this.Controls.Add(this.DataBaseParam);
			this.Name = "ParamDB";
			this.Text = "Accès à la base de données";
			this.DataBaseParam.ResumeLayout(false);
			this.DataBaseParam.PerformLayout();
			this.GroupBox6.ResumeLayout(false);
			this.NomSource.ResumeLayout(false);
			this.NomSource.PerformLayout();
			this.Srv.ResumeLayout(false);
			this.Srv.PerformLayout();
			this.GroupBox1.ResumeLayout(false);
			this.GroupBox1.PerformLayout();
			this.ResumeLayout(false);

		}
		private GroupBox _DataBaseParam;
		private GroupBox _GroupBox6;
		private ListBox _driver;
		private Label __Label2_0;
		private Label __Label1_0;
		private Label __Label1_1;
		private Label __Label2_1;
		private TextBox _host;
		private TextBox _Port;
		private TextBox _database;
		private TextBox _user;
		private Label __Label2_2;
		private TextBox _pw;
		private TextBox _table;
		private Button _OK;
		private Button _Annule;
		private Button _Button1;
		private Button _Quitte;
		private RadioButton _RadioButton2;
		private RadioButton _RadioButton1;
		private Label _Label1;
		private ComboBox _ListDSN;
		private Panel _NomSource;
		private Panel _Srv;
		private Label _Label2;
		private GroupBox _GroupBox1;
	}
}

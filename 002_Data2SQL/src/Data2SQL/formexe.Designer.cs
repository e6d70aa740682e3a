using System;
using System.Drawing;
using System.Windows.Forms;

namespace Data2SQL
{
	internal partial class formexe : Form
	{
		internal virtual MenuItem menuItem1
		{
			get { return _menuItem1; }
			set
			{
				if (_menuItem1 != null) _menuItem1.Click -= MenuItem1_Click;
				_menuItem1 = value;
				if (_menuItem1 != null) _menuItem1.Click += MenuItem1_Click;
			}
		}

		internal virtual MenuItem menuItem2
		{
			get { return _menuItem2; }
			set
			{
				if (_menuItem2 != null) _menuItem2.Click -= MenuItem2_Click;
				_menuItem2 = value;
				if (_menuItem2 != null) _menuItem2.Click += MenuItem2_Click;
			}
		}

		internal virtual GroupBox GroupVP { get; set; }
		internal virtual TextBox VPRepert { get; set; }
		internal virtual Button selRep { get; set; }
		internal virtual TextBox VPFichier { get; set; }
		internal virtual TextBox VPLastDBTS { get; set; }
		internal virtual TextBox VPLastDBRecTZ { get; set; }
		internal virtual TextBox WS2NomFich { get; set; }
		internal virtual Button WS2SelFich { get; set; }
		internal virtual TextBox WS2DateFichier { get; set; }
		internal virtual GroupBox GroupWS3600 { get; set; }
		internal virtual CheckBox WS3650 { get; set; }
		internal virtual TextBox WS3NomFich { get; set; }
		internal virtual Button WS3SelFich { get; set; }
		internal virtual TextBox WS3DateFichier { get; set; }
		internal virtual TextBox WS3LastFichTstamp { get; set; }
		internal virtual TextBox WS3LastFichRecTZ { get; set; }
		internal virtual TextBox WS3LastDBTstamp { get; set; }
		internal virtual TextBox WS3LastDBRecTZ { get; set; }
		internal virtual GroupBox GroupVWS { get; set; }
		internal virtual TextBox VWSNomFich { get; set; }
		internal virtual Button VWSSelFich { get; set; }
		internal virtual TextBox VWSDateFich { get; set; }
		internal virtual TextBox VWSLastDBTstamp { get; set; }
		internal virtual TextBox VWSLastDBRecTZ { get; set; }
		internal virtual GroupBox GroupXnet { get; set; }
		internal virtual TextBox XnetNomFich { get; set; }
		internal virtual Button XnetSelFich { get; set; }
		internal virtual TextBox XnetDateFich { get; set; }
		internal virtual TextBox XnetLastDBTstamp { get; set; }
		internal virtual TextBox XnetLastDBRecTZ { get; set; }
		internal virtual GroupBox GroupEW { get; set; }
		internal virtual Button EW { get; set; }
		internal virtual TextBox EWNomFich { get; set; }
		internal virtual Button EWSelFich { get; set; }
		internal virtual TextBox EWDateFich { get; set; }
		internal virtual TextBox EWLastDBTstamp { get; set; }
		internal virtual TextBox EWLastDBRecTZ { get; set; }
		internal virtual GroupBox GroupCumulus { get; set; }
		internal virtual Button Cumulus { get; set; }
		internal virtual TextBox CumulusNomFich { get; set; }
		internal virtual Button CumulusSelFich { get; set; }
		internal virtual TextBox CumulusDateFich { get; set; }
		internal virtual TextBox CumulusLastDBTstamp { get; set; }
		internal virtual TextBox CumulusLastDBRecTZ { get; set; }
		internal virtual GroupBox Decim { get; set; }
		internal virtual RadioButton Decim1 { get; set; }
		internal virtual RadioButton Decim2 { get; set; }
		internal virtual GroupBox GroupBox26 { get; set; }
		internal virtual RadioButton Delim1 { get; set; }
		internal virtual RadioButton Delim2 { get; set; }

		private static T Place<T>(Control parent, T control, int x, int y, int width, string text) where T : Control
		{
			control.Location = new Point(x, y);
			control.Width = width;
			control.Text = text;
			parent.Controls.Add(control);
			return control;
		}

		// panneau d'une station : fichier, bouton de choix, date du fichier, derniers enregistrements (fichier et base)
		private GroupBox Panneau(string titre, TextBox nom, Button choix, TextBox date, TextBox fichTstamp, TextBox fichRecTZ, TextBox dbTstamp, TextBox dbRecTZ)
		{
			GroupBox groupe = Place(this, new GroupBox(), 10, 220, 580, titre);
			groupe.Height = 190;
			groupe.Visible = false;
			Place(groupe, new Label(), 10, 23, 95, "Fichier");
			Place(groupe, nom, 110, 20, 380, "");
			if (choix != null) Place(groupe, choix, 500, 18, 60, "...");
			Place(groupe, new Label(), 10, 53, 95, "Date du fichier");
			Place(groupe, date, 110, 50, 200, "");
			Place(groupe, new Label(), 10, 83, 195, "Dernier enregistrement fichier");
			if (fichTstamp != null) Place(groupe, fichTstamp, 210, 80, 150, "");
			if (fichRecTZ != null) Place(groupe, fichRecTZ, 370, 80, 150, "");
			Place(groupe, new Label(), 10, 113, 195, "Dernier enregistrement base");
			Place(groupe, dbTstamp, 210, 110, 150, "");
			Place(groupe, dbRecTZ, 370, 110, 150, "");
			return groupe;
		}

		private void InitializeComponent()
		{
			this.SuspendLayout();
			this.MenuStrip2 = new MenuStrip();
			this.ChargementToolStripMenuItem = new ToolStripMenuItem("Chargement");
			this.DémarrerToolStripMenuItem = new ToolStripMenuItem("Démarrer");
			this.ArrêterToolStripMenuItem = new ToolStripMenuItem("Arrêter");
			this.ArrêterToolStripMenuItem.Enabled = false;
			this.AutomatiqueToolStripMenuItem = new ToolStripMenuItem("Automatique");
			this.AutomatiqueToolStripMenuItem.CheckOnClick = true;
			this.AutomatiqueToolStripMenuItem.CheckStateChanged += AutomatiqueToolStripMenuItem_CheckStateChanged;
			this.ToolStripSeparator1 = new ToolStripSeparator();
			this.CacherToolStripMenuItem = new ToolStripMenuItem("Cacher");
			this.QuitteToolStripMenuItem = new ToolStripMenuItem("Quitte");
			this.ChargementToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] { DémarrerToolStripMenuItem, ArrêterToolStripMenuItem, AutomatiqueToolStripMenuItem, ToolStripSeparator1, CacherToolStripMenuItem, QuitteToolStripMenuItem });
			this.DonnéesToolStripMenuItem = new ToolStripMenuItem("Données");
			this.BaseDeDonnéesToolStripMenuItem = new ToolStripMenuItem("Base de données");
			this.ParamétresToolStripMenuItem = new ToolStripMenuItem("Paramètres");
			this.ConfigurationToolStripMenuItem = new ToolStripMenuItem("Configuration");
			this.DonnéesToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] { BaseDeDonnéesToolStripMenuItem, ParamétresToolStripMenuItem, ConfigurationToolStripMenuItem });
			this.ToolStripMenuItem1 = new ToolStripMenuItem("?");
			this.AProposToolStripMenuItem = new ToolStripMenuItem("A propos");
			this.ToolStripMenuItem1.DropDownItems.Add(AProposToolStripMenuItem);
			this.MenuStrip2.Items.AddRange(new ToolStripItem[] { ChargementToolStripMenuItem, DonnéesToolStripMenuItem, ToolStripMenuItem1 });

			this.Selecteur = Place(this, new GroupBox(), 10, 30, 580, "Choix de la station");
			this.Selecteur.Height = 120;
			this.VP = Place(Selecteur, new Button(), 10, 20, 135, "Davis Vantage Pro");
			this.WS2300 = Place(Selecteur, new Button(), 150, 20, 135, "La Crosse WS2300");
			this.WS3600 = Place(Selecteur, new Button(), 290, 20, 135, "La Crosse WS3600");
			this.WS550 = Place(Selecteur, new Button(), 430, 20, 135, "WS550");
			this.VWS = Place(Selecteur, new Button(), 10, 70, 135, "Virtual Weather Station");
			this.Xnet = Place(Selecteur, new Button(), 150, 70, 135, "Xnet");
			this.EW = Place(Selecteur, new Button(), 290, 70, 135, "EasyWeather");
			this.EW.Click += EW_Click;
			this.Cumulus = Place(Selecteur, new Button(), 430, 70, 135, "Cumulus");
			this.Cumulus.Click += Cumulus_Click;
			foreach (Control bouton in Selecteur.Controls) bouton.Height = 40;

			this.Setup = Place(this, new GroupBox(), 10, 155, 580, "Station");
			this.Setup.Height = 60;
			Place(Setup, new Label(), 10, 25, 75, "Altitude (m)");
			this.Altitude = Place(Setup, new TextBox(), 85, 22, 60, "");
			Place(Setup, new Label(), 160, 25, 130, "Seuil chauffage (°C)");
			this.Heating = Place(Setup, new NumericUpDown(), 290, 22, 60, "");
			this.Heating.Value = 18;
			Place(Setup, new Label(), 360, 25, 145, "Seuil climatisation (°C)");
			this.Cooling = Place(Setup, new NumericUpDown(), 505, 22, 60, "");
			this.Cooling.Value = 24;

			this.GroupVP = Panneau("Davis Vantage Pro", VPRepert = new TextBox(), selRep = new Button(), VPFichier = new TextBox(), null, null, VPLastDBTS = new TextBox(), VPLastDBRecTZ = new TextBox());
			this.selRep.Click += selRep_Click;
			this.GroupWS2300 = Panneau("La Crosse WS2300", WS2NomFich = new TextBox(), WS2SelFich = new Button(), WS2DateFichier = new TextBox(), WS2LastFichTstamp = new TextBox(), WS2LastFichRecTZ = new TextBox(), WS2LastDBTstamp = new TextBox(), WS2LastDBRecTZ = new TextBox());
			this.WS2SelFich.Click += WS2SelFich_Click;
			this.WS2350 = Place(GroupWS2300, new CheckBox(), 10, 145, 200, "WS2350");
			this.GroupWS3600 = Panneau("La Crosse WS3600", WS3NomFich = new TextBox(), WS3SelFich = new Button(), WS3DateFichier = new TextBox(), WS3LastFichTstamp = new TextBox(), WS3LastFichRecTZ = new TextBox(), WS3LastDBTstamp = new TextBox(), WS3LastDBRecTZ = new TextBox());
			this.WS3SelFich.Click += WS3SelFich_Click;
			this.WS3650 = Place(GroupWS3600, new CheckBox(), 10, 145, 200, "WS3650");
			this.WS3650.CheckedChanged += WS2350_CheckedChanged;
			this.GroupWS550 = Panneau("WS550 : base source", WS5DBSource = new TextBox(), null, new TextBox(), null, null, WS5LastDBTstamp = new TextBox(), WS5LastDBRecTZ = new TextBox());
			this.GroupVWS = Panneau("Virtual Weather Station", VWSNomFich = new TextBox(), VWSSelFich = new Button(), VWSDateFich = new TextBox(), null, null, VWSLastDBTstamp = new TextBox(), VWSLastDBRecTZ = new TextBox());
			this.VWSSelFich.Click += VWSSelFich_Click;
			this.GroupXnet = Panneau("Xnet", XnetNomFich = new TextBox(), XnetSelFich = new Button(), XnetDateFich = new TextBox(), null, null, XnetLastDBTstamp = new TextBox(), XnetLastDBRecTZ = new TextBox());
			this.XnetSelFich.Click += XnetSelFich_Click;
			this.GroupEW = Panneau("EasyWeather", EWNomFich = new TextBox(), EWSelFich = new Button(), EWDateFich = new TextBox(), null, null, EWLastDBTstamp = new TextBox(), EWLastDBRecTZ = new TextBox());
			this.EWSelFich.Click += EWSelFich_Click;
			this.GroupCumulus = Panneau("Cumulus", CumulusNomFich = new TextBox(), CumulusSelFich = new Button(), CumulusDateFich = new TextBox(), null, null, CumulusLastDBTstamp = new TextBox(), CumulusLastDBRecTZ = new TextBox());
			this.CumulusSelFich.Click += CumulusSelFich_Click;
			this.Decim = Place(GroupCumulus, new GroupBox(), 10, 140, 270, "Décimales");
			this.Decim.Height = 45;
			this.Decim1 = Place(Decim, new RadioButton(), 10, 17, 120, "point (.)");
			this.Decim1.Checked = true;
			this.Decim2 = Place(Decim, new RadioButton(), 140, 17, 120, "virgule (,)");
			this.Decim2.CheckedChanged += Decim_CheckedChanged;
			this.GroupBox26 = Place(GroupCumulus, new GroupBox(), 290, 140, 270, "Séparateur");
			this.GroupBox26.Height = 45;
			this.Delim1 = Place(GroupBox26, new RadioButton(), 10, 17, 120, "point-virgule (;)");
			this.Delim1.Checked = true;
			this.Delim2 = Place(GroupBox26, new RadioButton(), 140, 17, 120, "virgule (,)");
			this.Delim2.CheckedChanged += Delim_CheckedChanged;

			this.Attention = Place(this, new Label(), 10, 415, 580, "Attention : la base contient des enregistrements plus récents que le fichier");
			this.Attention.Visible = false;
			this.NotifyIcon2 = new NotifyIcon();
			this.NotifyIcon2.Icon = SystemIcons.Application;
			this.FolderBrowserDialog1 = new FolderBrowserDialog();
			this.OpenFileDialog1 = new OpenFileDialog();
			this.Controls.Add(MenuStrip2);
			this.MainMenuStrip = MenuStrip2;
			this.ClientSize = new Size(600, 440);
			this.Text = "Data2SQL";
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}

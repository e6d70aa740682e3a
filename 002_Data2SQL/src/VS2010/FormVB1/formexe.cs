#pragma warning disable 108
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DB;
using Data2SQL.My;
using Data2SQL.My.Resources;
using System.Data.Odbc;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System.Runtime.CompilerServices;
using ws23DLL;
using VWSDLL;
using VP2read;

namespace Data2SQL
{
	internal partial class formexe : Form
	{
		private void Charge_Click(object eventSender, EventArgs eventArgs)
		{
			Microsoft.VisualBasic.MsgBoxResult Réponse = default(Microsoft.VisualBasic.MsgBoxResult);
			ulong lastTstamp = 0uL;
			if (Operators.CompareString(Altitude.Text, "", false) == 0)
			{
				Réponse = Interaction.MsgBox("Altitude non renseignée", Microsoft.VisualBasic.MsgBoxStyle.Critical, "Erreur");
			}
			else
			{
				Module1.I_altitude = Altitude.Text;
				DB.MeteoDatabase.Altitude = Conversions.ToSingle(Module1.I_altitude);

                DB.MeteoDatabase.TriggerHeat =I_heat;
                DB.MeteoDatabase.TriggerCool = I_cool;
                sauve_ini();
                _flash = false;
                 var stationKey = Module1.I_station;
                if (Operators.CompareString(stationKey, "VP", false) == 0)
                {
                    VP2read.VP2read.RepInit = Module1.I_Repinit;
                    Module1.Running = IsRunning(true);
                    VP2read.VP2read.running = true;
                    VP2read.VP2read.Cherche_Fichier();
                    Test_Attention(2uL, 1uL);
                }
                else if (Operators.CompareString(stationKey, "WS2300", false) == 0)
                {
                    WS2350.Checked = I_WSxx50;
                    ws23DLL.WS23DLL.WS2NomFich = Module1.I_fichier;
                    DB.MeteoDatabase.PluieTot = true;
                    Module1.Running = IsRunning(true);
                    ws23DLL.WS23DLL.running = true;
                    ws23DLL.WS23DLL.Lit_Fichier();

                    WS2LastDBTstamp.Text = Conversions.ToString(DB.MeteoDatabase.TestTS1());
                    lastTstamp = Conversions.ToULong(WS2LastDBTstamp.Text);
                    WS2LastDBRecTZ.Text = DB.MeteoDatabase.TimestampToLocalDateString(ref lastTstamp);
                    WS2LastFichTstamp.Text = Conversions.ToString(ws23DLL.WS23DLL.WS23LastFichTstamp);
                    WS2LastFichRecTZ.Text = Conversions.ToString(ws23DLL.WS23DLL.WS23LastFichRecTZ);
                    Test_Attention(Conversions.ToULong(WS2LastFichTstamp.Text), Conversions.ToULong(WS2LastDBTstamp.Text));
                }

                else if (Operators.CompareString(stationKey, "WS3600", false) == 0)
                {
                    WS3650.Checked = I_WSxx50;
                    WS36DLL.WS3NomFich = Module1.I_fichier;
                    DB.MeteoDatabase.PluieTot = true;
                    Module1.Running = IsRunning(true);
                    WS36DLL.running = true;
                    WS36DLL.Lit_Fichier();

                    WS3LastDBTstamp.Text = Conversions.ToString(DB.MeteoDatabase.TestTS1());
                    WS36DLL.WS36LastDBTstamp = Conversions.ToULong(WS3LastDBTstamp.Text);
                    lastTstamp = Conversions.ToULong(WS3LastDBTstamp.Text);
                    WS3LastDBRecTZ.Text = DB.MeteoDatabase.TimestampToLocalDateString(ref lastTstamp);
                    WS3LastFichTstamp.Text = Conversions.ToString(WS36DLL.WS36LastFichTstamp);
                    WS3LastFichRecTZ.Text = Conversions.ToString(WS36DLL.WS36LastFichRecTZ);
                    Module1.DoEv();
                    Module1.Sleep(10);
                }
                else if (Operators.CompareString(stationKey, "WS550", false) == 0)
                {
                }
                else if (Operators.CompareString(stationKey, "VWS", false) == 0)
                {
                    VWSDLL.VWSDll.VWSNomFich = Module1.I_fichier;
                    DB.MeteoDatabase.PluieTot = true;
                    Module1.Running = IsRunning(true);
                    VWSDLL.VWSDll.running = true;
                    VWSDLL.VWSDll.Lit_Fichier();

                    VWSLastDBTstamp.Text = Conversions.ToString(DB.MeteoDatabase.TestTS1());
                    VWSDLL.VWSDll.VWSLastDBTstamp = Conversions.ToULong(VWSLastDBTstamp.Text);
                    lastTstamp = Conversions.ToULong(VWSLastDBTstamp.Text);
                    VWSLastDBRecTZ.Text = DB.MeteoDatabase.TimestampToLocalDateString(ref lastTstamp);
                    Module1.DoEv();
                    Module1.Sleep(10);
                }
                else if (Operators.CompareString(stationKey, "Xnet", false) == 0)
                {
                    Xnet1.XnetNomFich = Module1.I_fichier;
                    DB.MeteoDatabase.PluieTot = true;
                    Module1.Running = IsRunning(true);
                    Xnet1.running = true;
                    Xnet1.Lit_Fichier();

                    XnetLastDBTstamp.Text = Conversions.ToString(DB.MeteoDatabase.TestTS1());
                    Xnet1.XnetLastDBTstamp = Conversions.ToULong(XnetLastDBTstamp.Text);
                    lastTstamp = Conversions.ToULong(XnetLastDBTstamp.Text);
                    XnetLastDBRecTZ.Text = DB.MeteoDatabase.TimestampToLocalDateString(ref lastTstamp);
                    Module1.DoEv();
                    Module1.Sleep(10);

                }
                else if (Operators.CompareString(stationKey, "Cumulus", false) == 0)
                {
                    Cumulus1.CumulusNomFich = Module1.I_fichier;
                    DB.MeteoDatabase.PluieTot = true;
                    Module1.Running = IsRunning(true);
                    Cumulus1.running = true;
                    Cumulus1.Lit_Fichier();

                    CumulusLastDBTstamp.Text = Conversions.ToString(DB.MeteoDatabase.TestTS1());
                    Cumulus1.CumulusLastDBTstamp = Conversions.ToULong(CumulusLastDBTstamp.Text);
                    lastTstamp = Conversions.ToULong(CumulusLastDBTstamp.Text);
                    CumulusLastDBRecTZ.Text = DB.MeteoDatabase.TimestampToLocalDateString(ref lastTstamp);
                    Module1.DoEv();
                    Module1.Sleep(10);

                }
                else if (Operators.CompareString(stationKey, "EW", false) == 0)
                {
                    EW1.EWNomFich = Module1.I_fichier;
                    DB.MeteoDatabase.PluieTot = true;
                    Module1.Running = IsRunning(true);
                    EW1.running = true;
                    EW1.Lit_Fichier();

                    EWLastDBTstamp.Text = Conversions.ToString(DB.MeteoDatabase.TestTS1());
                    EW1.EWLastDBTstamp = Conversions.ToULong(EWLastDBTstamp.Text);
                    lastTstamp = Conversions.ToULong(EWLastDBTstamp.Text);
                    EWLastDBRecTZ.Text = DB.MeteoDatabase.TimestampToLocalDateString(ref lastTstamp);
                    Module1.DoEv();
                    Module1.Sleep(10);

                }
                else
                {
                }
				attente();
			}
			return;
		}

        private void Arret_Click(object eventSender, EventArgs eventArgs)
        {
            var stationKey = Module1.I_station;
            if (Operators.CompareString(stationKey, "VP", false) == 0)
            {
                GroupVP.Enabled = true;
                VP2read.VP2read.running = false;
            }
            else if (Operators.CompareString(stationKey, "WS2300", false) == 0)
            {
                GroupWS2300.Enabled = true;
                ws23DLL.WS23DLL.running = false;
            }
            else if (Operators.CompareString(stationKey, "WS3600", false) == 0)
            {
                GroupWS3600.Enabled = true;
                WS36DLL.running = false;
            }
            else if (Operators.CompareString(stationKey, "WS550", false) == 0)
            {
            }
            else if (Operators.CompareString(stationKey, "VWS", false) == 0)
            {
                GroupVWS.Enabled = true;
                VWSDLL.VWSDll.running = false;
            }
            else if (Operators.CompareString(stationKey, "Xnet", false) == 0)
            {
                GroupXnet.Enabled = true;
            }
            else if (Operators.CompareString(stationKey, "Cumulus", false) == 0)
            {
                GroupCumulus.Enabled = true;
            }
            else if (Operators.CompareString(stationKey, "EW", false) == 0)
            {
                GroupEW.Enabled = true;
            }
            else
            {
            }
            Module1.Running = IsRunning(false);
        }

        private void AutomatiqueToolStripMenuItem_CheckStateChanged(object eventSender, EventArgs eventArgs)
        {
            Module1.I_auto = (short)AutomatiqueToolStripMenuItem.CheckState;
            return;
        }

        private void reglage_Click(object eventSender, EventArgs eventArgs)
        {
            MyProject.Forms.Ajust.ShowDialog();
            return;
        }


        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
		private void sauve_ini()
		
		{
			Exception exc = null;
			Microsoft.VisualBasic.MsgBoxResult Réponse = default(Microsoft.VisualBasic.MsgBoxResult);

            Module1.I_altitude = Altitude.Text;
            Module1.I_auto = (short)AutomatiqueToolStripMenuItem.CheckState;

            //Ecriture dans meteo.ini
            X_fichier = Module1.I_fichier;
            X_auto = Module1.I_auto;
            X_altitude = Module1.I_altitude;
            X_WSxx50 = I_WSxx50;

			O_fichier = X_fichier;
			O_auto = Conversions.ToString(X_auto);
			O_altitude = X_altitude;
			O_WSxx50 = I_WSxx50;

			//ouvre meteo.ini
			try
			{
				FileSystem.FileOpen(1, Module1.METEO_INI, OpenMode.Output, OpenAccess.Default, OpenShare.Default, -1);
			}
			catch (Exception exc0)
			{
                Microsoft.VisualBasic.CompilerServices.ProjectData.SetProjectError(exc0);
				exc = exc0;
				FileSystem.FileClose(new int[]{1});
				Réponse = Interaction.MsgBox("Enregistrement INI", Microsoft.VisualBasic.MsgBoxStyle.Critical, "Erreur");
				quitte_prog();
                Microsoft.VisualBasic.CompilerServices.ProjectData.ClearProjectError();
			}
			FileSystem.PrintLine(1, new object[]{Module1.I_VERSION});
			FileSystem.PrintLine(1, new object[]{X_fichier});
			FileSystem.PrintLine(1, new object[]{X_auto});
			FileSystem.PrintLine(1, new object[]{X_altitude});
			FileSystem.PrintLine(1, new object[]{X_WSxx50});
			FileSystem.PrintLine(1, new object[]{Module1.I_delim});
			FileSystem.PrintLine(1, new object[]{Module1.I_decim});
			FileSystem.PrintLine(1, new object[]{I_heat});
			FileSystem.PrintLine(1, new object[]{I_cool});
			FileSystem.FileClose(new int[]{1});
		}






		private void Command1_Click(object eventSender, EventArgs eventArgs)
		{
            NotifyIcon2.Visible = true;
            Hide();
		}

		private void Quitte_Click(object eventSender, EventArgs eventArgs)
		{
			quitte_prog();
		}

		
		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
		public void Lit_DB()
		{
			Exception exc = null;
			try
			{
				FileSystem.FileOpen(1, Module1.METEO_DB, OpenMode.Input, OpenAccess.Default, OpenShare.Default, -1);
			}
			catch (Exception exc0)
			{
                Microsoft.VisualBasic.CompilerServices.ProjectData.SetProjectError(exc0);
				exc = exc0;
				FileSystem.FileClose(new int[]{1});
				dbOK = false;
				MyProject.Forms.ParamDB.ShowDialog();
                Microsoft.VisualBasic.CompilerServices.ProjectData.ClearProjectError();
				return ;
			}
			try
			{
				string Ligne = FileSystem.LineInput(1);
				DB.MeteoDatabase.I_host = FileSystem.LineInput(1);
				DB.MeteoDatabase.I_port = FileSystem.LineInput(1);
				DB.MeteoDatabase.I_drv = FileSystem.LineInput(1);
				DB.MeteoDatabase.I_user = FileSystem.LineInput(1);
				DB.MeteoDatabase.I_pw = FileSystem.LineInput(1);
				DB.MeteoDatabase.I_db = FileSystem.LineInput(1);
				DB.MeteoDatabase.I_table = FileSystem.LineInput(1);
				DB.MeteoDatabase.I_type_acces = Conversions.ToBoolean(FileSystem.LineInput(1));
				DB.MeteoDatabase.I_DSN = FileSystem.LineInput(1);
			}
			catch (Exception exc1)
			{
                Microsoft.VisualBasic.CompilerServices.ProjectData.SetProjectError(exc1);
				exc = exc1;
                Microsoft.VisualBasic.CompilerServices.ProjectData.ClearProjectError();
			}
			FileSystem.FileClose(new int[]{1});

       



		}

		private void formexe_Load(object eventSender, EventArgs eventArgs)
		{
			bool first = false;
			getTimeZoneTest.TIME_ZONE_INFORMATION info = default(getTimeZoneTest.TIME_ZONE_INFORMATION);
			getTimeZoneTest.GetTimeZoneInformation(ref info);
			short dstHours = checked((short)Math.Round((0 - info.Bias) / 60d));
			Module1.ChargeTSSaving();
			Module1.drv = "";
			if (AutomatiqueToolStripMenuItem.CheckState == CheckState.Checked) {
                Ini_Off = false;
				 
			}
			Ini_Off =true;	
            lit_station();
			Lit_Ini();
            Lit_DB();
			Lit_Coeff();
            
            
			Module1.DoEv();
			first = !Ini_Off;
            
            
            
          

            this.contextMenu1 = new ContextMenu();
            this.menuItem1 = new MenuItem();
            this.menuItem2 = new MenuItem();
            this.menuItem1.Index = 0;
            this.menuItem1.Text = "E&xit";
            this.menuItem2.Index = 1;
            this.menuItem2.Text = "&Montrer";
            contextMenu1.MenuItems.AddRange(new MenuItem[] { this.menuItem1 });
            this.contextMenu1.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] { this.menuItem2 });

            NotifyIcon2.ContextMenu = this.contextMenu1;

            NotifyIcon2.Visible = true;
            NotifyIcon2.Text = "Chargement Table Météo";

		    if (!Ini_Off)
			{
				Charge_Click(DémarrerToolStripMenuItem, new EventArgs());
				this.WindowState = FormWindowState.Minimized;
			}
            NotifyIcon2.Visible = false;
		}
		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
		private void quitte_prog()
		{
			Exception exc = null;
			try
			{
                
				NTsrvMod.Shell_NotifyIcon(NTsrvMod.NIM_DELETE, ref NTsrvMod.IconeT);
				DB.MeteoDatabase.DéConnexion_DB();
				sauve_ini();
			}
			catch (Exception exc0)
			{
                Microsoft.VisualBasic.CompilerServices.ProjectData.SetProjectError(exc0);
				exc = exc0;
                Microsoft.VisualBasic.CompilerServices.ProjectData.ClearProjectError();
			}
            Microsoft.VisualBasic.CompilerServices.ProjectData.EndApp();
		}
		
		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
		private void log(string Ligne)
		{
			Exception exc = null;
			//ouvre
			try
			{
				FileSystem.FileOpen(2, Module1.METEO_LOG, OpenMode.Append, OpenAccess.Default, OpenShare.Default, -1);
			}
			catch (Exception exc0)
			{
                Microsoft.VisualBasic.CompilerServices.ProjectData.SetProjectError(exc0);
				exc = exc0;
                Microsoft.VisualBasic.CompilerServices.ProjectData.ClearProjectError();

            }
            FileSystem.PrintLine(2, new object[]{Ligne} );

			FileSystem.FileClose(new int[]{2});
		}

		private void selRep_Click(object sender, EventArgs e)
		{
			FolderBrowserDialog1.Description = "Choisissez votre répertoire";
			if (FolderBrowserDialog1.ShowDialog(this) == DialogResult.OK)
			{
				VPRepert.Text = FolderBrowserDialog1.SelectedPath.ToString();
				Module1.I_Repinit = VPRepert.Text;
				Module1.I_fichier = Module1.I_Repinit;
			}
		}

        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
		private void formexe_FormClosing(object sender, FormClosingEventArgs e)
		{
			if (e.CloseReason == CloseReason.UserClosing)
			{
				e.Cancel = true;
				this.Visible = false;
				NotifyIcon2.Dispose();
			}
            Microsoft.VisualBasic.CompilerServices.ProjectData.EndApp();
		}

		private void NotifyIcon2_MouseClick(object sender, MouseEventArgs e)
		{
			if (!this.Visible)
			{
				this.Visible = true;
				this.WindowState = FormWindowState.Normal;
			}
		}
		private void NotifyIcon2_DoubleClick(object Sender, EventArgs e)
		{
           

			if (this.Visible)
				this.Hide();
			else{
				this.Show();
			}
		}
		 
		private void Formexe_Resize(object sender, EventArgs e)
		{
			if (WindowState == FormWindowState.Minimized)
			{
				this.Hide();
				NotifyIcon2.Visible = true;
			}
		}
        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
		private void MenuItem1_Click(object sender, EventArgs e)
		{
            Microsoft.VisualBasic.CompilerServices.ProjectData.EndApp();
		}

		private void MenuItem2_Click(object sender, EventArgs e)
		{
			this.Show();
			NotifyIcon2.Visible = false;
			this.WindowState = FormWindowState.Normal;
		}

		private void MenuItem3_Click(object sender, EventArgs e)
		{
			this.Hide();
			NotifyIcon2.Visible = true;
		}

		private void SetDB_Click(object sender, EventArgs e)
		{
				MyProject.Forms.ParamDB.ShowDialog();
		}

		private void showHelp_Click(object sender, EventArgs e)
		{
			HelpNavigator helpNav = HelpNavigator.TableOfContents;
			Help.ShowHelp(this, "http://weatherhelp.example/aidews2sql.htm", helpNav);
		}
		private void Button3_Click(object sender, EventArgs e)
		{
			 
		}

		private void WS2300_Click(object sender, EventArgs e)
		{
			Module1.I_station = "WS2300";
			Montre_Menu();
			sel_station();
		}

		private void VP_Click(object sender, EventArgs e)
		{
			Module1.I_station = "VP";
			Montre_Menu();
			sel_station();
		}

		private void WS3600_Click(object sender, EventArgs e)
		{
			Module1.I_station = "WS3600";
			Montre_Menu();
			sel_station();
		}

		private void WS550_Click(object sender, EventArgs e)
		{
			Module1.I_station = "WS550";
			Montre_Menu();
			sel_station();
		}

		private void VWS_Click(object sender, EventArgs e)
		{
			Module1.I_station = "VWS";
			Montre_Menu();
			sel_station();
		}

		private void Xnet_Click(object sender, EventArgs e)
		{
			Module1.I_station = "Xnet";
			Montre_Menu();
			sel_station();
		}

		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
		private void ecrit_station()
		{
			Exception exc = null;
			//ouvre;
			try
			{
				FileSystem.FileOpen(1, Module1.METEO_STATION, OpenMode.Output, OpenAccess.Default, OpenShare.Default, -1);
			}
			catch (Exception exc0)
			{
                Microsoft.VisualBasic.CompilerServices.ProjectData.SetProjectError(exc0);
				exc = exc0;
				FileSystem.FileClose(new int[]{1});
				Microsoft.VisualBasic.MsgBoxResult Réponse = Interaction.MsgBox("Enregistrement Station", Microsoft.VisualBasic.MsgBoxStyle.Critical, "Erreur");
				quitte_prog();
                Microsoft.VisualBasic.CompilerServices.ProjectData.ClearProjectError();
			}
			FileSystem.PrintLine(1, new object[]{Module1.I_station});

			FileSystem.FileClose(new int[]{1});
		}

		private void Cumulus_Click(object sender, EventArgs e)
		{
			Module1.I_station = "Cumulus";
			Montre_Menu();
			sel_station();
		}

		private void EW_Click(object sender, EventArgs e)
		{
			Module1.I_station = "EW";
			Montre_Menu();
			sel_station();
		}
		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
		private void lit_station()

		{
			Exception exc = null;
			Module1.I_station = "";
			try
            {
                FileSystem.FileOpen(1, Module1.METEO_STATION, OpenMode.Input, OpenAccess.Default, OpenShare.Default, -1);
				Module1.I_station = FileSystem.LineInput(1);
			}
			catch (Exception exc0)
			{
                Microsoft.VisualBasic.CompilerServices.ProjectData.SetProjectError(exc0);
				exc = exc0;
                Microsoft.VisualBasic.CompilerServices.ProjectData.ClearProjectError();
            }
			FileSystem.FileClose(new int[]{1});
			sel_station();
		}

	}

}

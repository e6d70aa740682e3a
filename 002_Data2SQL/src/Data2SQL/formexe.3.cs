using System;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using DB;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

namespace Data2SQL
{
	internal partial class formexe : Form
	{
		// panneau de chaque station, sous la clé que garde Module1.I_station
		private GroupBox[] Panneaux()
		{
			return new GroupBox[] { GroupVP, GroupWS2300, GroupWS3600, GroupWS550, GroupVWS, GroupXnet, GroupEW, GroupCumulus };
		}

		private static readonly string[] Stations = { "VP", "WS2300", "WS3600", "WS550", "VWS", "Xnet", "EW", "Cumulus" };

		private bool IsRunning(bool running)
		{
			DémarrerToolStripMenuItem.Enabled = !running;
			ArrêterToolStripMenuItem.Enabled = running;
			Setup.Enabled = !running;
			foreach (GroupBox panneau in Panneaux())
			{
				panneau.Enabled = !running;
			}
			return running;
		}

		private void sel_station()
		{
			GroupBox[] panneaux = Panneaux();
			for (int i = 0; i < Stations.Length; i++)
			{
				panneaux[i].Visible = Operators.CompareString(Module1.I_station, Stations[i], false) == 0;
			}
			Selecteur.Visible = Operators.CompareString(Module1.I_station, "", false) == 0;
			if (Selecteur.Visible)
			{
				Cache_Menu();
			}
			else
			{
				Montre_Menu();
			}
			ecrit_station();
		}

		private void Montre_Menu()
		{
			ChargementToolStripMenuItem.Visible = true;
			Setup.Visible = true;
		}

		private void Cache_Menu()
		{
			ChargementToolStripMenuItem.Visible = false;
			Setup.Visible = false;
		}

		// relit ce que sauve_ini écrit
		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
		private void Lit_Ini()
		{
			try
			{
				FileSystem.FileOpen(1, Module1.METEO_INI, OpenMode.Input, OpenAccess.Default, OpenShare.Default, -1);
				string version = FileSystem.LineInput(1);
				Module1.I_fichier = FileSystem.LineInput(1);
				Module1.I_Repinit = Module1.I_fichier;
				Module1.I_auto = Conversions.ToShort(FileSystem.LineInput(1));
				Module1.I_altitude = FileSystem.LineInput(1);
				I_WSxx50 = Conversions.ToBoolean(FileSystem.LineInput(1));
				Module1.I_delim = Conversions.ToBoolean(FileSystem.LineInput(1));
				Module1.I_decim = Conversions.ToBoolean(FileSystem.LineInput(1));
				Altitude.Text = Module1.I_altitude;
				AutomatiqueToolStripMenuItem.CheckState = (CheckState)Module1.I_auto;
				WS2350.Checked = I_WSxx50;
				WS3650.Checked = I_WSxx50;
				Delim2.Checked = Module1.I_delim;
				Delim1.Checked = !Module1.I_delim;
				Decim2.Checked = Module1.I_decim;
				Decim1.Checked = !Module1.I_decim;
				VPRepert.Text = Module1.I_fichier;
				WS2NomFich.Text = Module1.I_fichier;
				WS3NomFich.Text = Module1.I_fichier;
				VWSNomFich.Text = Module1.I_fichier;
				XnetNomFich.Text = Module1.I_fichier;
				EWNomFich.Text = Module1.I_fichier;
				CumulusNomFich.Text = Module1.I_fichier;
				Ini_Off = AutomatiqueToolStripMenuItem.CheckState != CheckState.Checked;
				Heating.Value = Convert.ToDecimal(Conversions.ToSingle(FileSystem.LineInput(1)));
				Cooling.Value = Convert.ToDecimal(Conversions.ToSingle(FileSystem.LineInput(1)));
			}
			catch (Exception exc0)
			{
				ProjectData.SetProjectError(exc0);
				ProjectData.ClearProjectError();
			}
			FileSystem.FileClose(new int[] { 1 });
		}

		// coefficients et décalages de MeteoDatabase (Paramètres) : 1 et 0 tant qu'aucun n'est enregistré
		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
		public void Lit_Coeff()
		{
			for (int i = 1; i <= 9; i++)
			{
				MeteoDatabase.Coeff[i] = 1f;
				MeteoDatabase.Offset[i] = 0f;
			}
			try
			{
				FileSystem.FileOpen(1, Module1.METEO_COEFF, OpenMode.Input, OpenAccess.Default, OpenShare.Default, -1);
				for (int i = 1; i <= 9; i++)
				{
					MeteoDatabase.Coeff[i] = Conversions.ToSingle(FileSystem.LineInput(1));
					MeteoDatabase.Offset[i] = Conversions.ToSingle(FileSystem.LineInput(1));
				}
			}
			catch (Exception exc0)
			{
				ProjectData.SetProjectError(exc0);
				ProjectData.ClearProjectError();
			}
			FileSystem.FileClose(new int[] { 1 });
		}

		private void AProposToolStripMenuItem_Click(object sender, EventArgs e)
		{
			Interaction.MsgBox("Data2SQL : chargement de l'historique des stations météo dans une base SQL" + "\r" + "Version : " + Module1.I_VERSION, MsgBoxStyle.Information, "A propos");
		}

		private void WS2350_CheckedChanged(object sender, EventArgs e)
		{
			I_WSxx50 = ((CheckBox)sender).Checked;
		}

		private void Decim_CheckedChanged(object sender, EventArgs e)
		{
			Module1.I_decim = Decim2.Checked;
		}

		private void Delim_CheckedChanged(object sender, EventArgs e)
		{
			Module1.I_delim = Delim2.Checked;
		}
	}
}

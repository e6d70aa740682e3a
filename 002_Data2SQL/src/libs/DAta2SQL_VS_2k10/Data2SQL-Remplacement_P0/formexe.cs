using Data2SQL.My;
using DB;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.CompilerServices;
using System.Threading;
using VWSDLL;
using VP2read;
using ws23DLL;

namespace Data2SQL
{
	internal partial class formexe : Form
	{
		public void attente()
		{
			MeteoDatabase.Lecture_en_cours = false;
			ulong c;

			while (true)
			{
				if (!MeteoDatabase.Lecture_en_cours)
				{
					string withExpression = Module1.I_station;
					bool flag = Operators.CompareString(withExpression, "VP", false) == 0;
					if (flag)
					{
						flag = !Module1.Running;
						if (flag)
						{
							global::VP2read.VP2read.running = false;
							return;
						}
						global::VP2read.VP2read.Cherche_Fichier();
						VPLastDBTS.Text = global::VP2read.VP2read.LastDBTstamp.ToString();
						VPLastDBRecTZ.Text = MeteoDatabase.TimestampToLocalDateString(ref global::VP2read.VP2read.LastDBTstamp).ToString();
						VPFichier.Text = global::VP2read.VP2read.LastNomFich;
						Module1.DoEv();
						Module1.Sleep(10);
					}
					else
					{
						flag = Operators.CompareString(withExpression, "WS2300", false) == 0;
						if (flag)
						{
							flag = !Module1.Running;
							if (flag)
							{
								global::ws23DLL.WS23DLL.running = false;
								return;
							}
							global::ws23DLL.WS23DLL.Lit_Fichier();
							WS2LastDBTstamp.Text = Conversions.ToString(MeteoDatabase.TestTS1());
							global::ws23DLL.WS23DLL.WS23LastDBTstamp = Conversions.ToULong(WS2LastDBTstamp.Text);
							c = Conversions.ToULong(WS2LastDBTstamp.Text);
							WS2LastDBRecTZ.Text = MeteoDatabase.TimestampToLocalDateString(ref c);
							WS2LastFichTstamp.Text = Conversions.ToString(global::ws23DLL.WS23DLL.WS23LastFichTstamp);
							WS2LastFichRecTZ.Text = Conversions.ToString(global::ws23DLL.WS23DLL.WS23LastFichRecTZ);
							Module1.DoEv();
							Module1.Sleep(10);
						}
						else
						{
							flag = Operators.CompareString(withExpression, "WS3600", false) == 0;
							if (flag)
							{
								flag = !Module1.Running;
								if (flag)
								{
									WS36DLL.running = false;
									return;
								}
								MeteoDatabase.Lecture_en_cours = true;
								WS3LastDBTstamp.Text = Conversions.ToString(MeteoDatabase.TestTS1());
								WS36DLL.WS36LastDBTstamp = Conversions.ToULong(WS3LastDBTstamp.Text);
								c = Conversions.ToULong(WS3LastDBTstamp.Text);
								WS3LastDBRecTZ.Text = MeteoDatabase.TimestampToLocalDateString(ref c);
								WS3LastFichTstamp.Text = Conversions.ToString(WS36DLL.WS36LastFichTstamp);
								WS3LastFichRecTZ.Text = Conversions.ToString(WS36DLL.WS36LastFichRecTZ);
								WS36DLL.Lit_Fichier();
								Module1.DoEv();
								GC.Collect();
							}
							else
							{
								flag = Operators.CompareString(withExpression, "WS550", false) == 0;
								if (flag)
								{
									flag = !Module1.Running;
									if (flag)
									{
										global::WS55DLL.WS55DLL.running = false;
										return;
									}
									global::WS55DLL.WS55DLL.TestLastTS();
									global::WS55DLL.WS55DLL.LitSrcDB();
									WS2LastDBTstamp.Text = Conversions.ToString(MeteoDatabase.TestTS1());
									c = Conversions.ToULong(WS5LastDBTstamp.Text);
									WS5LastDBTstamp.Text = MeteoDatabase.TimestampToLocalDateString(ref c);
									WS5DBSource.Text = global::WS55DLL.WS55DLL.NomFich;
									WS5LastDBRecTZ.Text = Conversions.ToString(global::WS55DLL.WS55DLL.LastSrcRecTZ);
									Module1.DoEv();
									Module1.Sleep(10);
								}
								else
								{
									flag = Operators.CompareString(withExpression, "VWS", false) == 0;
									if (flag)
									{
										flag = !Module1.Running;
										if (flag)
										{
											global::VWSDLL.VWSDll.running = false;
											return;
										}
										global::VWSDLL.VWSDll.Lit_Fichier();
										VWSLastDBTstamp.Text = Conversions.ToString(MeteoDatabase.TestTS1());
										global::VWSDLL.VWSDll.VWSLastDBTstamp = Conversions.ToULong(VWSLastDBTstamp.Text);
										c = Conversions.ToULong(VWSLastDBTstamp.Text);
										VWSLastDBRecTZ.Text = MeteoDatabase.TimestampToLocalDateString(ref c);
										Module1.DoEv();
										Module1.Sleep(10);
									}
									else
									{
										flag = Operators.CompareString(withExpression, "EW", false) == 0;
										if (flag)
										{
											flag = !Module1.Running;
											if (flag)
											{
												EW1.running = false;
												return;
											}
											EW1.Lit_Fichier();
											EWLastDBTstamp.Text = Conversions.ToString(MeteoDatabase.TestTS1());
											EW1.EWLastDBTstamp = Conversions.ToULong(EWLastDBTstamp.Text);
											c = Conversions.ToULong(EWLastDBTstamp.Text);
											EWLastDBRecTZ.Text = MeteoDatabase.TimestampToLocalDateString(ref c);
											Module1.DoEv();
											Module1.Sleep(10);
										}
										else
										{
											flag = Operators.CompareString(withExpression, "Xnet", false) == 0;
											if (flag)
											{
												flag = !Module1.Running;
												if (flag)
												{
													Xnet1.running = false;
													return;
												}
												Xnet1.Lit_Fichier();
												XnetLastDBTstamp.Text = Conversions.ToString(MeteoDatabase.TestTS1());
												Xnet1.XnetLastDBTstamp = Conversions.ToULong(XnetLastDBTstamp.Text);
												c = Conversions.ToULong(XnetLastDBTstamp.Text);
												XnetLastDBRecTZ.Text = MeteoDatabase.TimestampToLocalDateString(ref c);
												Module1.DoEv();
												Module1.Sleep(10);
											}
											else
											{
												flag = Operators.CompareString(withExpression, "Cumulus", false) == 0;
												if (flag)
												{
													flag = !Module1.Running;
													if (flag)
													{
														Cumulus1.running = false;
														return;
													}
													Cumulus1.Lit_Fichier();
													CumulusLastDBTstamp.Text = Conversions.ToString(MeteoDatabase.TestTS1());
													Cumulus1.CumulusLastDBTstamp = Conversions.ToULong(CumulusLastDBTstamp.Text);
													c = Conversions.ToULong(CumulusLastDBTstamp.Text);
													CumulusLastDBRecTZ.Text = MeteoDatabase.TimestampToLocalDateString(ref c);
													Module1.DoEv();
													Module1.Sleep(10);
												}
												else
												{
												}
											}
										}
									}
								}
							}
						}
					}
					short num = 1;
					checked
					{
						short num2;
						short num3;
						while (true)
						{
							Module1.DoEv();
							Module1.Sleep(1000);
							num = (short)unchecked(num + 1);
							num2 = num;
							num3 = 60;
							if (num2 > num3)
							{
								break;
							}
						}
						GC.Collect();
					}
				}
			}
		}
		private void AnnuleConf_Click(object sender, EventArgs e)
		{
			Module1.I_station = "";
			Cache_Menu();
			sel_station();
			IsRunning(false);
		}
		private void WS2SelFich_Click(object sender, EventArgs e)
		{
			FolderBrowserDialog1.Description = "Choisissez votre répertoire";
			bool flag = FolderBrowserDialog1.ShowDialog(this) == DialogResult.OK;
			if (flag)
			{
				OpenFileDialog1.Title = "Chargement";
				OpenFileDialog1.InitialDirectory = FolderBrowserDialog1.SelectedPath;
				OpenFileDialog1.DefaultExt = "dat";
				OpenFileDialog1.Filter = "fichiers Data (*.dat)|*.dat|Tous les fichiers (*.*)|*.*";
				OpenFileDialog1.FilterIndex = 1;
				flag = (OpenFileDialog1.ShowDialog(this) == DialogResult.OK);
				if (flag)
				{
					WS2NomFich.Text = OpenFileDialog1.FileName;
					Module1.I_fichier = WS2NomFich.Text;
					sauve_ini();
					global::ws23DLL.WS23DLL.WS2NomFich = Module1.I_fichier;
					flag = !global::ws23DLL.WS23DLL.History_exists();
					if (flag)
					{
						quitte_prog();
					}
                    
					WS2DateFichier.Text = Strings.Format(global::ws23DLL.WS23DLL.D_F, "yyyy MM dd HH:mm");
				}
			}
			global::ws23DLL.WS23DLL.test_LastTS();
			WS2LastFichTstamp.Text = Conversions.ToString(global::ws23DLL.WS23DLL.WS23LastFichTstamp);
			WS2LastFichRecTZ.Text = Conversions.ToString(global::ws23DLL.WS23DLL.WS23LastFichRecTZ);
		}
		private void WS3SelFich_Click(object sender, EventArgs e)
		{
			FolderBrowserDialog1.Description = "Choisissez votre répertoire";
			bool flag = FolderBrowserDialog1.ShowDialog(this) == DialogResult.OK;
			if (flag)
			{
				OpenFileDialog1.Title = "Chargement";
				OpenFileDialog1.InitialDirectory = FolderBrowserDialog1.SelectedPath;
				OpenFileDialog1.DefaultExt = "dat";
				OpenFileDialog1.Filter = "fichiers Data (*.dat)|*.dat|Tous les fichiers (*.*)|*.*";
				OpenFileDialog1.FilterIndex = 1;
				flag = (OpenFileDialog1.ShowDialog(this) == DialogResult.OK);
				if (flag)
				{
					WS3NomFich.Text = OpenFileDialog1.FileName;
					Module1.I_fichier = WS3NomFich.Text;
					sauve_ini();
					WS36DLL.WS3NomFich = Module1.I_fichier;
					flag = !WS36DLL.History_exists();
					if (flag)
					{
						quitte_prog();
					}
                    
					WS3DateFichier.Text = Strings.Format(WS36DLL.D_F, "yyyy MM dd HH:mm");
				}
			}
			WS3LastFichTstamp.Text = Conversions.ToString(WS36DLL.WS36LastFichTstamp);
			WS3LastFichRecTZ.Text = Conversions.ToString(WS36DLL.WS36LastFichRecTZ);
		}
		private void VWSSelFich_Click(object sender, EventArgs e)
		{
			FolderBrowserDialog1.Description = "Choisissez votre répertoire";
			bool flag = FolderBrowserDialog1.ShowDialog(this) == DialogResult.OK;
			if (flag)
			{
				OpenFileDialog1.Title = "Chargement";
				OpenFileDialog1.InitialDirectory = FolderBrowserDialog1.SelectedPath;
				OpenFileDialog1.DefaultExt = "csv";
				OpenFileDialog1.Filter = "fichiers Data (*.csv)|*.csv|Tous les fichiers (*.*)|*.*";
				OpenFileDialog1.FilterIndex = 1;
				flag = (OpenFileDialog1.ShowDialog(this) == DialogResult.OK);
				if (flag)
				{
					VWSNomFich.Text = OpenFileDialog1.FileName;
					Module1.I_fichier = VWSNomFich.Text;
					sauve_ini();
					global::VWSDLL.VWSDll.VWSNomFich = Module1.I_fichier;
					flag = !global::VWSDLL.VWSDll.History_exists(Module1.I_fichier);
					if (flag)
					{
						quitte_prog();
					}
                    VWSDateFich.Text = Strings.Format(global::VWSDLL.VWSDll.D_F, "yyyy MM dd HH:mm");
				}
			}
		}
		private void EWSelFich_Click(object sender, EventArgs e)
		{
			FolderBrowserDialog1.Description = "Choisissez votre répertoire";
			bool flag = FolderBrowserDialog1.ShowDialog(this) == DialogResult.OK;
			if (flag)
			{
				OpenFileDialog1.Title = "Chargement";
				OpenFileDialog1.InitialDirectory = FolderBrowserDialog1.SelectedPath;
				OpenFileDialog1.DefaultExt = "dat";
				OpenFileDialog1.Filter = "fichiers Data (*.dat)|*.dat|Tous les fichiers (*.*)|*.*";
				OpenFileDialog1.FilterIndex = 1;
				flag = (OpenFileDialog1.ShowDialog(this) == DialogResult.OK);
				if (flag)
				{
					EWNomFich.Text = OpenFileDialog1.FileName;
					Module1.I_fichier = EWNomFich.Text;
					sauve_ini();
					EW1.EWNomFich = Module1.I_fichier;
					flag = !EW1.History_exists(Module1.I_fichier);
					if (flag)
					{
						quitte_prog();
					}
					EWDateFich.Text = Strings.Format(EW1.D_F, "yyyy MM dd HH:mm");
				}
			}
		}
		private void XnetSelFich_Click(object sender, EventArgs e)
		{
			FolderBrowserDialog1.Description = "Choisissez votre répertoire";
			bool flag = FolderBrowserDialog1.ShowDialog(this) == DialogResult.OK;
			if (flag)
			{
				OpenFileDialog1.Title = "Chargement";
				OpenFileDialog1.InitialDirectory = FolderBrowserDialog1.SelectedPath;
				OpenFileDialog1.DefaultExt = "csv";
				OpenFileDialog1.Filter = "fichiers Data (*.csv)|*.csv|Tous les fichiers (*.*)|*.*";
				OpenFileDialog1.FilterIndex = 1;
				flag = (OpenFileDialog1.ShowDialog(this) == DialogResult.OK);
				if (flag)
				{
					XnetNomFich.Text = OpenFileDialog1.FileName;
					Module1.I_fichier = XnetNomFich.Text;
					sauve_ini();
					Xnet1.XnetNomFich = Module1.I_fichier;
					flag = !Xnet1.History_exists(Module1.I_fichier);
					if (flag)
					{
						quitte_prog();
					}
					XnetDateFich.Text = Strings.Format(Xnet1.D_F, "yyyy MM dd HH:mm");
				}
			}
		}
		private void CumulusSelFich_Click(object sender, EventArgs e)
		{
			FolderBrowserDialog1.Description = "Choisissez votre répertoire";
			bool flag = FolderBrowserDialog1.ShowDialog(this) == DialogResult.OK;
			if (flag)
			{
				OpenFileDialog1.Title = "Chargement";
				OpenFileDialog1.InitialDirectory = FolderBrowserDialog1.SelectedPath;
				OpenFileDialog1.DefaultExt = "txt";
				OpenFileDialog1.Filter = "fichiers Data (*.txt)|*.txt|Tous les fichiers (*.*)|*.*";
				OpenFileDialog1.FilterIndex = 1;
				flag = (OpenFileDialog1.ShowDialog(this) == DialogResult.OK);
				if (flag)
				{
					CumulusNomFich.Text = OpenFileDialog1.FileName;
					Module1.I_fichier = CumulusNomFich.Text;
					sauve_ini();
					Cumulus1.CumulusNomFich = Module1.I_fichier;
					flag = !Cumulus1.History_exists(Module1.I_fichier);
					if (flag)
					{
						quitte_prog();
					}
					CumulusDateFich.Text = Strings.Format(Cumulus1.D_F, "yyyy MM dd HH:mm");
				}
			}
		}
		private void Cooling_ValueChanged(object sender, EventArgs e)
		{
			I_cool = Convert.ToSingle(Cooling.Value);
			MeteoDatabase.TriggerCool = I_cool;
		}
		private void Heating_ValueChanged(object sender, EventArgs e)
		{
			I_heat = Convert.ToSingle(Heating.Value);
			MeteoDatabase.TriggerHeat = I_heat;
		}
		private void FlashLabel()
		{
			Color red = Color.Red;
			for (; _flash; )
			{
				bool flag = Attention.BackColor.Equals(red);
				if (flag)
				{
					Attention.BackColor = Color.Transparent;
					Attention.ForeColor = Color.Red;
				}
				else
				{
					Attention.BackColor = Color.Red;
					Attention.ForeColor = Color.Transparent;
				}
				Thread.Sleep(500);
				Module1.DoEv();
			}
			Attention.BackColor = Color.Transparent;
			Attention.ForeColor = Color.Transparent;
		}

		private void Test_Attention(ulong v1, ulong v2)
		{
			_flash = false;
			Thread thread = new Thread(new ThreadStart(FlashLabel));
			bool flag = v2 > v1;
			if (flag)
			{
				Attention.Visible = true;
				DémarrerToolStripMenuItem.Enabled = false;
				ArrêterToolStripMenuItem.Enabled = true;
				_flash = true;
				thread.Start();
			}
			else
			{
				_flash = false;
				flag = !Module1.Running;
				if (flag)
				{
					DémarrerToolStripMenuItem.Enabled = true;
				}
				Attention.Visible = false;
			}
		}


        private void MaJThreadsub()
        {
            VPLastDBRecTZ.Text = MeteoDatabase.TimestampToLocalDateString(ref global::VP2read.VP2read.LastDBTstamp).ToString();
            VPFichier.Text = global::VP2read.VP2read.LastNomFich;
        }

        public void MaJTexte()
        {
            Thread thread = new Thread(new ThreadStart(MaJThreadsub));
            thread.Start();
        }				

		private void DémarrerToolStripMenuItem_Click(object sender, EventArgs e)
		{
			ulong c;
			bool flag = Operators.CompareString(Altitude.Text, "", false) == 0;
			if (flag)
			{
				MsgBoxResult msgBoxResult = Interaction.MsgBox("Altitude non renseignée", MsgBoxStyle.Critical, "Erreur");
			}
			else
			{
				Module1.I_altitude = Altitude.Text;
				MeteoDatabase.Altitude = Conversions.ToSingle(Module1.I_altitude);
				MeteoDatabase.TriggerHeat = I_heat;
				MeteoDatabase.TriggerCool = I_cool;
				sauve_ini();
				_flash = false;
				string withExpression = Module1.I_station;
				flag = Operators.CompareString(withExpression, "VP", false) == 0;
				if (flag)
				{
					global::VP2read.VP2read.RepInit = Module1.I_Repinit;
					Module1.Running = IsRunning(true);
					global::VP2read.VP2read.running = true;
					global::VP2read.VP2read.Cherche_Fichier();
					Test_Attention(2uL, 1uL);
				}
				else
				{
					flag = Operators.CompareString(withExpression, "WS2300", false) == 0;
					if (flag)
					{
						global::ws23DLL.WS23DLL.WS2NomFich = Module1.I_fichier;
						MeteoDatabase.PluieTot = true;
						Module1.Running = IsRunning(true);
						global::ws23DLL.WS23DLL.running = true;
						global::ws23DLL.WS23DLL.Lit_Fichier();
						WS2LastDBTstamp.Text = Conversions.ToString(MeteoDatabase.TestTS1());
						c = Conversions.ToULong(WS2LastDBTstamp.Text);
						WS2LastDBRecTZ.Text = MeteoDatabase.TimestampToLocalDateString(ref c);
						WS2LastFichTstamp.Text = Conversions.ToString(global::ws23DLL.WS23DLL.WS23LastFichTstamp);
						WS2LastFichRecTZ.Text = Conversions.ToString(global::ws23DLL.WS23DLL.WS23LastFichRecTZ);
						Test_Attention(Conversions.ToULong(WS2LastFichTstamp.Text), Conversions.ToULong(WS2LastDBTstamp.Text));
					}
					else
					{
						flag = Operators.CompareString(withExpression, "WS3600", false) == 0;
						if (flag)
						{
							WS36DLL.WS3NomFich = Module1.I_fichier;
							MeteoDatabase.PluieTot = true;
							Module1.Running = IsRunning(true);
							WS36DLL.running = true;
							WS36DLL.Lit_Fichier();
							WS3LastDBTstamp.Text = Conversions.ToString(MeteoDatabase.TestTS1());
							WS36DLL.WS36LastDBTstamp = Conversions.ToULong(WS3LastDBTstamp.Text);
							c = Conversions.ToULong(WS3LastDBTstamp.Text);
							WS3LastDBRecTZ.Text = MeteoDatabase.TimestampToLocalDateString(ref c);
							WS3LastFichTstamp.Text = Conversions.ToString(WS36DLL.WS36LastFichTstamp);
							WS3LastFichRecTZ.Text = Conversions.ToString(WS36DLL.WS36LastFichRecTZ);
							Module1.DoEv();
							Module1.Sleep(10);
						}
						else
						{
							flag = Operators.CompareString(withExpression, "WS550", false) == 0;
							if (!flag)
							{
								flag = (Operators.CompareString(withExpression, "VWS", false) == 0);
								if (flag)
								{
									global::VWSDLL.VWSDll.VWSNomFich = Module1.I_fichier;
									MeteoDatabase.PluieTot = true;
									Module1.Running = IsRunning(true);
									global::VWSDLL.VWSDll.running = true;
									VWSLastDBTstamp.Text = Conversions.ToString(MeteoDatabase.TestTS1());
									global::VWSDLL.VWSDll.Lit_Fichier();
									global::VWSDLL.VWSDll.VWSLastDBTstamp = Conversions.ToULong(VWSLastDBTstamp.Text);
									c = Conversions.ToULong(VWSLastDBTstamp.Text);
									VWSLastDBRecTZ.Text = MeteoDatabase.TimestampToDateString(ref c);
									Module1.DoEv();
									Module1.Sleep(10);
								}
								else
								{
									flag = (Operators.CompareString(withExpression, "EW", false) == 0);
									if (flag)
									{
										EW1.EWNomFich = Module1.I_fichier;
										MeteoDatabase.PluieTot = true;
										Module1.Running = IsRunning(true);
										EW1.running = true;
										EWLastDBTstamp.Text = Conversions.ToString(MeteoDatabase.TestTS1());
										EW1.Lit_Fichier();
										EW1.EWLastDBTstamp = Conversions.ToULong(EWLastDBTstamp.Text);
										c = Conversions.ToULong(EWLastDBTstamp.Text);
										EWLastDBRecTZ.Text = MeteoDatabase.TimestampToDateString(ref c);
										Module1.DoEv();
										Module1.Sleep(10);
									}
									else
									{
										flag = (Operators.CompareString(withExpression, "Xnet", false) == 0);
										if (flag)
										{
											Xnet1.XnetNomFich = Module1.I_fichier;
											MeteoDatabase.PluieTot = true;
											Module1.Running = IsRunning(true);
											Xnet1.running = true;
											XnetLastDBTstamp.Text = Conversions.ToString(MeteoDatabase.TestTS1());
											XnetDateFich.Text = Strings.Format(Xnet1.D_F, "yyyy MM dd HH:mm");
											Xnet1.Lit_Fichier();
											Xnet1.XnetLastDBTstamp = Conversions.ToULong(XnetLastDBTstamp.Text);
											c = Conversions.ToULong(XnetLastDBTstamp.Text);
											XnetLastDBRecTZ.Text = MeteoDatabase.TimestampToDateString(ref c);
											Module1.DoEv();
											Module1.Sleep(10);
										}
										else
										{
											flag = (Operators.CompareString(withExpression, "Cumulus", false) == 0);
											if (flag)
											{
												Cumulus1.CumulusNomFich = Module1.I_fichier;
												MeteoDatabase.PluieTot = true;
												Module1.Running = IsRunning(true);
												Cumulus1.running = true;
												CumulusLastDBTstamp.Text = Conversions.ToString(MeteoDatabase.TestTS1());
												CumulusDateFich.Text = Strings.Format(Cumulus1.D_F, "yyyy MM dd HH:mm");
												Cumulus1.Lit_Fichier();
												Cumulus1.CumulusLastDBTstamp = Conversions.ToULong(CumulusLastDBTstamp.Text);
												c = Conversions.ToULong(CumulusLastDBTstamp.Text);
												CumulusLastDBRecTZ.Text = MeteoDatabase.TimestampToDateString(ref c);
												Module1.DoEv();
												Module1.Sleep(10);
											}
											else
											{
											}
										}
									}
								}
							}
						}
					}
				}
				attente();
			}
		}
		private void ArrêterToolStripMenuItem_Click(object sender, EventArgs e)
		{
			string withExpression = Module1.I_station;
			bool flag = Operators.CompareString(withExpression, "VP", false) == 0;
			if (flag)
			{
				GroupVP.Enabled = true;
				global::VP2read.VP2read.running = false;
			}
			else
			{
				flag = (Operators.CompareString(withExpression, "WS2300", false) == 0);
				if (flag)
				{
					GroupWS2300.Enabled = true;
					global::ws23DLL.WS23DLL.running = false;
				}
				else
				{
					flag = (Operators.CompareString(withExpression, "WS3600", false) == 0);
					if (flag)
					{
						GroupWS3600.Enabled = true;
						WS36DLL.running = false;
					}
					else
					{
						flag = (Operators.CompareString(withExpression, "WS550", false) == 0);
						if (!flag)
						{
							flag = (Operators.CompareString(withExpression, "Xnet", false) == 0);
							if (flag)
							{
								GroupXnet.Enabled = true;
							}
							else
							{
								flag = (Operators.CompareString(withExpression, "Cumulus", false) == 0);
								if (flag)
								{
									GroupCumulus.Enabled = true;
								}
								else
								{
									flag = (Operators.CompareString(withExpression, "EW", false) == 0);
									if (flag)
									{
										GroupEW.Enabled = true;
										EW1.running = false;
									}
									else
									{
										flag = (Operators.CompareString(withExpression, "VWS", false) == 0);
										if (flag)
										{
											GroupVWS.Enabled = true;
											global::VWSDLL.VWSDll.running = false;
										}
										else
										{
										}
									}
								}
							}
						}
					}
				}
			}
			Module1.Running = IsRunning(false);
		}
		private void QuitteToolStripMenuItem_Click(object sender, EventArgs e)
		{
			quitte_prog();
		}
		private void CacherToolStripMenuItem_Click(object sender, EventArgs e)
		{
			NotifyIcon2.Visible = true;
			Hide();
		}
		private void BaseDeDonnéesToolStripMenuItem_Click(object sender, EventArgs e)
		{
            MyProject.Forms.ParamDB.ShowDialog();
		}
		private void ParamétresToolStripMenuItem_Click(object sender, EventArgs e)
		{
			MyProject.Forms.Ajust.ShowDialog();
		}
		private void ConfigurationToolStripMenuItem_Click(object sender, EventArgs e)
		{
			Module1.I_station = "";
			Cache_Menu();
			sel_station();
			IsRunning(false);
		}
	}
}

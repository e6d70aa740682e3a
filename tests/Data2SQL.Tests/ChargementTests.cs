using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DB;
using Xunit;

namespace Data2SQL.Tests
{
	public class ChargementTests
	{
		private const string EnTeteXnet = "Date;Heure;PressionMer;Pression;TempInt;HumInt;Rien;TempExt;HumExt;Rosee;Refroid;Direction;Rafale;Vent;PluieTotale";

		private static string LigneXnet(string heure, string tempExt, string pluieTotale)
		{
			return "20240310;" + heure + ";1013.2;1001.1;21.5;45;0;" + tempExt + ";80;9.0;12.3;180;25.2;15.0;" + pluieTotale;
		}

		// EasyWeather : n°, index, date, intervalle, humidité et température int., ext., rosée, refroidissement, pressions, vent, rafale, direction, pluies
		private static string LigneEW(int n, string date, string tempExt, string pluieTotale)
		{
			return n + "," + n + "," + date + ",30,45,21.5,80," + tempExt + ",9.0,12.3,1001.1,1013.2,2.0,7.2,4.0,14.4,8,S,0,0,0,0.3,1.0,0,0," + pluieTotale;
		}

		private static int Nombre(string table)
		{
			return Base.Tables(Base.MariaDB).Contains(table) ? Base.Lignes(Base.MariaDB, "select tstamp from " + table).Count : 0;
		}

		// Arrêter, dès que la table a le nombre d'enregistrements attendu
		private static Timer ArreteA(string table, int attendus)
		{
			Timer minuterie = new Timer { Interval = 500 };
			minuterie.Tick += (s, e) =>
			{
				if (Nombre(table) < attendus) return;
				minuterie.Stop();
				My.MyProject.Forms.formexe.ArrêterToolStripMenuItem.PerformClick();
			};
			minuterie.Start();
			return minuterie;
		}

		[Fact]
		public void Xnet_DemarrerChargeLeFichierPuisLesLignesAjoutees_Arreter()
		{
			Ecran.Execute(() =>
			{
				Base.EcritParametres(Base.MariaDB, "xnet");
				string fichier = Path.Combine(Fichiers.Dossier("xnet"), "xnet.csv");
				File.WriteAllLines(fichier, new[] { EnTeteXnet, LigneXnet("100000", "12.3", "100.0"), LigneXnet("103000", "13.5", "101.2") });
				formexe fenetre = Ecran.Demarre();
				Ecran.Clique(fenetre.Xnet);
				fenetre.Altitude.Text = "100";
				Ecran.ChoisitFichier(fenetre, fenetre.XnetSelFich, fichier);
				Timer ajout = new Timer { Interval = 500 };
				ajout.Tick += (s, e) =>
				{
					if (Nombre("xnet") < 2) return;
					ajout.Stop();
					File.AppendAllText(fichier, LigneXnet("110000", "14.0", "101.6") + "\n");
				};
				ajout.Start();
				using (new Utilisateur("Yes"))
				using (ArreteA("xnet", 3))
				{
					fenetre.DémarrerToolStripMenuItem.PerformClick();
				}
				var lignes = Base.Lignes(Base.MariaDB, "select * from xnet order by tstamp");
				Assert.Equal(new[] { 12.3, 13.5, 14.0 }, lignes.Select(l => Math.Round(Base.Reel(l["outdoortemperature"]), 1)).ToArray());
				Assert.Equal(1.2, Base.Reel(lignes[1]["instantrain"]), 1);
				Assert.Equal(0.4, Base.Reel(lignes[2]["instantrain"]), 1);
				Assert.NotEmpty(Base.Lignes(Base.MariaDB, "select * from MiniMaxixnet"));
				Assert.Equal(lignes[2]["tstamp"].ToString(), fenetre.XnetLastDBTstamp.Text);
				Assert.False(Module1.Running);
				Assert.True(fenetre.DémarrerToolStripMenuItem.Enabled);
				Assert.True(fenetre.GroupXnet.Enabled);
				Ecran.Arrete();
			});
		}

		[Fact]
		public void EasyWeather_Automatique_ChargeAuDemarrageSansClic()
		{
			Ecran.Execute(() =>
			{
				Base.EcritParametres(Base.MariaDB, "ew");
				string fichier = Path.Combine(Fichiers.Dossier("ew"), "EasyWeather.dat");
				File.WriteAllLines(fichier, new[] { LigneEW(1, "2024-03-12 10:00:00", "12.3", "100.5"), LigneEW(2, "2024-03-12 10:30:00", "13.1", "101.0") });
				formexe fenetre = Ecran.Demarre();
				Ecran.Clique(fenetre.EW);
				fenetre.Altitude.Text = "100";
				fenetre.AutomatiqueToolStripMenuItem.PerformClick();
				Ecran.ChoisitFichier(fenetre, fenetre.EWSelFich, fichier);
				Ecran.Arrete();

				using (new Utilisateur("Yes"))
				using (ArreteA("ew", 2))
				{
					fenetre = Ecran.Demarre();
				}
				Assert.Equal(CheckState.Checked, fenetre.AutomatiqueToolStripMenuItem.CheckState);
				var lignes = Base.Lignes(Base.MariaDB, "select * from ew order by tstamp");
				Assert.Equal(new[] { 12.3, 13.1 }, lignes.Select(l => Math.Round(Base.Reel(l["outdoortemperature"]), 1)).ToArray());
				Assert.Equal(14.4, Base.Reel(lignes[0]["windgust"]), 1);
				Assert.Equal(0.5, Base.Reel(lignes[1]["instantrain"]), 1);
				Assert.False(Module1.Running);
				Ecran.Arrete();
			});
		}

		[Fact]
		public void FichierAbsent_MessageDuLecteurEtRienNEstCharge()
		{
			Ecran.Execute(() =>
			{
				Base.Prepare(Base.MariaDB, "absent");
				EW lecteur = new EW { EWNomFich = "/nulle/part/EasyWeather.dat", running = true };
				using (Utilisateur utilisateur = new Utilisateur("No"))
				{
					lecteur.Lit_Fichier();
					Assert.Contains(utilisateur.Messages, m => m.StartsWith("Fichier /nulle/part/EasyWeather.dat") && m.Contains("inaccessible"));
				}
				Assert.Equal(0, Nombre("absent"));
			});
		}

		// Cumulus : la même journée en point décimal (séparateur ;) et en virgule décimale
		[Theory]
		[InlineData(false, "12.5", "1013.4")]
		[InlineData(true, "12,5", "1013,4")]
		public void Cumulus_LesDeuxReglagesDeDecimalesChargentLesMemesValeurs(bool virgule, string temp, string pression)
		{
			Ecran.Execute(() =>
			{
				Base.Prepare(Base.MariaDB, "cumulus");
				string fichier = Path.Combine(Fichiers.Dossier("cumulus"), "Mar24log.txt");
				File.WriteAllLines(fichier, new[] { 10, 11 }.Select(h => "14/03/24;" + h + ":00;" + temp + ";80;9;15;180;25;0;1;" + pression + ";100;21;45;0;12;0;0").ToArray());
				Module1.I_delim = false;
				Module1.I_decim = virgule;
				Cumulus lecteur = new Cumulus { CumulusNomFich = fichier, running = true };
				using (new Utilisateur("Yes")) lecteur.Lit_Fichier();
				var lignes = Base.Lignes(Base.MariaDB, "select * from cumulus order by tstamp");
				Assert.Equal(2, lignes.Count);
				Assert.Equal(12.5, Base.Reel(lignes[0]["outdoortemperature"]), 1);
				Assert.Equal(1013.4, Base.Reel(lignes[1]["sealevelpressure"]), 1);
				Assert.Equal(15.0, Base.Reel(lignes[1]["windspeed"]), 1);
			});
		}
	}
}

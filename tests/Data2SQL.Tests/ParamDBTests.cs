using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DB;
using Xunit;

namespace Data2SQL.Tests
{
	// le dialogue Base de données : pilotes et sources ODBC de la machine, test de connexion, enregistrement
	public class ParamDBTests
	{
		private static void Remplit(ParamDB dialogue, string pilote, string motDePasse, string table)
		{
			dialogue.RadioButton1.Checked = true;
			dialogue.host.Text = "127.0.0.1";
			dialogue.Port.Text = pilote == Base.MariaDB ? "3306" : "5432";
			dialogue.driver.SelectedItem = pilote;
			dialogue.user.Text = "meteo";
			dialogue.pw.Text = motDePasse;
			dialogue.database.Text = "meteo";
			dialogue.table.Text = table;
		}

		private static string FichierDB
		{
			get { return Module1.METEO_DB.Replace('\\', '/'); }
		}

		[Fact]
		public void AccesServeur_TestOkEnregistreEtReluAuDemarrageSuivant()
		{
			Ecran.Execute(() =>
			{
				Base.EcritParametres(Base.PostgreSQL, "pdb");
				File.Delete(FichierDB);
				List<string> pilotes = null;
				using (Utilisateur utilisateur = new Utilisateur("OK", f =>
				{
					ParamDB dialogue = (ParamDB)f;
					pilotes = dialogue.driver.Items.Cast<string>().ToList();
					Remplit(dialogue, Base.PostgreSQL, "meteo", "pdb");
					dialogue.Button1.PerformClick();
					dialogue.OK.PerformClick();
				}))
				{
					Ecran.Demarre();
					Assert.Equal(new[] { "Connection ok" }, utilisateur.Messages);
				}
				Assert.Contains(Base.MariaDB, pilotes);
				Assert.Contains(Base.PostgreSQL, pilotes);
				Assert.Equal(new[] { "127.0.0.1", "5432", Base.PostgreSQL, "meteo", "meteo", "meteo", "pdb", "False" }, File.ReadAllLines(FichierDB).Skip(1).Take(8).ToArray());
				Ecran.Arrete();

				MeteoDatabase.I_table = MeteoDatabase.I_drv = null;
				string table = null;
				object pilote = null;
				formexe fenetre = Ecran.Demarre();
				Assert.Equal("pdb", MeteoDatabase.I_table);
				Assert.Equal(Base.PostgreSQL, MeteoDatabase.I_drv);
				using (new Utilisateur(dansDialogue: f =>
				{
					ParamDB dialogue = (ParamDB)f;
					table = dialogue.table.Text;
					pilote = dialogue.driver.SelectedItem;
					dialogue.Annule.PerformClick();
				}))
				{
					fenetre.BaseDeDonnéesToolStripMenuItem.PerformClick();
				}
				Assert.Equal("pdb", table);
				Assert.Equal(Base.PostgreSQL, pilote);
				Ecran.Arrete();
			});
		}

		[Fact]
		public void AccesDSN_LaSourceDuFichierOdbcIniEtSonPiloteServentAuxChargements()
		{
			Ecran.Execute(() =>
			{
				Base.EcritParametres(Base.MariaDB, "dsn");
				File.Delete(FichierDB);
				string odbcIni = Path.Combine(Fichiers.Dossier("odbc"), "odbc.ini");
				File.WriteAllLines(odbcIni, new[] { "[meteodsn]", "Driver=" + Base.MariaDB, "Server=127.0.0.1", "Port=3306", "Database=meteo", "User=meteo", "Password=meteo" });
				Environment.SetEnvironmentVariable("ODBCINI", odbcIni);
				List<string> sources = null;
				using (new Utilisateur("OK", f =>
				{
					ParamDB dialogue = (ParamDB)f;
					sources = dialogue.ListDSN.Items.Cast<string>().ToList();
					dialogue.RadioButton2.Checked = true;
					dialogue.ListDSN.SelectedItem = "meteodsn";
					dialogue.table.Text = "dsn";
					dialogue.OK.PerformClick();
					dialogue.Annule.PerformClick();
				}))
				{
					Ecran.Demarre();
				}
				Assert.Equal(new[] { "meteodsn" }, sources);
				Assert.True(MeteoDatabase.I_type_acces);
				Assert.Equal("meteodsn", MeteoDatabase.I_DSN);
				Assert.Equal(Base.MariaDB, MeteoDatabase.I_drv);
				using (new Utilisateur("Yes")) MeteoDatabase.TestTS1();
				Assert.Equal("InnoDB", Base.Lignes(Base.MariaDB, "select engine from information_schema.tables where table_name = 'dsn'").Single().Values.Single());
				Ecran.Arrete();
			});
		}

		[Fact]
		public void ChampsManquantsEtMauvaisMotDePasse_MessagesEtRienNEstEnregistre()
		{
			Ecran.Execute(() =>
			{
				Base.EcritParametres(Base.MariaDB, "champs");
				File.Delete(FichierDB);
				var champs = new (Func<ParamDB, Control> champ, string message)[]
				{
					(d => d.host, "Aucun host sélectionné"),
					(d => d.Port, "Aucun port sélectionné"),
					(d => d.database, "Aucune base de données sélectionnée"),
					(d => d.table, "Aucune table sélectionnée"),
					(d => d.user, "Aucun utilisateur sélectionné"),
				};
				using (Utilisateur utilisateur = new Utilisateur("OK", f =>
				{
					ParamDB dialogue = (ParamDB)f;
					foreach (var c in champs)
					{
						Remplit(dialogue, Base.MariaDB, "meteo", "champs");
						c.champ(dialogue).Text = "";
						dialogue.OK.PerformClick();
					}
					Remplit(dialogue, Base.MariaDB, "meteo", "champs");
					dialogue.driver.ClearSelected();
					dialogue.OK.PerformClick();
					Remplit(dialogue, Base.MariaDB, "faux", "champs");
					dialogue.OK.PerformClick();
					dialogue.Annule.PerformClick();
				}))
				{
					Ecran.Demarre();
					Assert.Equal(champs.Select(c => c.message).Concat(new[] { "Aucun pilote sélectionné" }), utilisateur.Messages.Take(6));
					Assert.StartsWith("Connection KO, paramètres invalides", utilisateur.Messages.Last());
					Assert.Equal(7, utilisateur.Messages.Count);
				}
				Assert.False(File.Exists(FichierDB));
				Ecran.Arrete();
			});
		}
	}
}

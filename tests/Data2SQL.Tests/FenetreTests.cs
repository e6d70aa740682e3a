using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DB;
using Xunit;

namespace Data2SQL.Tests
{
	public class FenetreTests
	{
		[Fact]
		public void Demarrage_SelecteurDeStationEtMenus()
		{
			Ecran.Execute(() =>
			{
				Base.EcritParametres(Base.MariaDB, "fenetre");
				formexe fenetre = Ecran.Demarre();
				Assert.True(fenetre.Visible);
				Assert.True(fenetre.Selecteur.Visible);
				Assert.Equal(new[] { "Davis Vantage Pro", "La Crosse WS2300", "La Crosse WS3600", "WS550", "Virtual Weather Station", "Xnet", "EasyWeather", "Cumulus" },
					fenetre.Selecteur.Controls.Cast<Control>().Select(c => c.Text).ToArray());
				Assert.False(fenetre.ChargementToolStripMenuItem.Visible);
				Assert.True(fenetre.DonnéesToolStripMenuItem.Visible);
				Assert.Equal("fenetre", MeteoDatabase.I_table);
				Assert.Equal(1f, MeteoDatabase.Coeff[7]);
				Assert.Equal(0f, MeteoDatabase.Offset[7]);
				Ecran.Arrete();
			});
		}

		[Fact]
		public void ChoixDeStation_ReglagesEnregistresEtRelusAuDemarrage()
		{
			Ecran.Execute(() =>
			{
				Base.EcritParametres(Base.MariaDB, "reglages");
				string fichier = Path.Combine(Fichiers.Dossier("cumulus"), "Mar24log.txt");
				File.WriteAllText(fichier, "");
				formexe fenetre = Ecran.Demarre();
				Ecran.Clique(fenetre.VP);
				Assert.True(fenetre.GroupVP.Visible);
				Assert.True(fenetre.ChargementToolStripMenuItem.Visible);
				Assert.False(fenetre.Selecteur.Visible);
				fenetre.ConfigurationToolStripMenuItem.PerformClick();
				Assert.True(fenetre.Selecteur.Visible);
				Assert.False(fenetre.GroupVP.Visible);
				Ecran.Clique(fenetre.Cumulus);
				Assert.True(fenetre.GroupCumulus.Visible);
				fenetre.Altitude.Text = "250";
				fenetre.Heating.Value = 16;
				fenetre.Cooling.Value = 26;
				Ecran.Clique(fenetre.Decim2);
				Ecran.Clique(fenetre.Delim2);
				Ecran.ChoisitFichier(fenetre, fenetre.CumulusSelFich, fichier);
				Assert.Equal(fichier, fenetre.CumulusNomFich.Text);
				Assert.Equal(File.GetLastWriteTime(fichier).ToString("yyyy MM dd HH:mm"), fenetre.CumulusDateFich.Text);
				Ecran.Arrete();

				fenetre = Ecran.Demarre();
				Assert.True(fenetre.GroupCumulus.Visible);
				Assert.Equal("250", fenetre.Altitude.Text);
				Assert.Equal(16m, fenetre.Heating.Value);
				Assert.Equal(26m, fenetre.Cooling.Value);
				Assert.True(fenetre.Decim2.Checked && Module1.I_decim);
				Assert.True(fenetre.Delim2.Checked && Module1.I_delim);
				Assert.Equal(fichier, fenetre.CumulusNomFich.Text);
				Assert.Equal(CheckState.Unchecked, fenetre.AutomatiqueToolStripMenuItem.CheckState);
				Ecran.Arrete();
			});
		}

		[Fact]
		public void Demarrer_SansAltitude_PrevientEtNeChargeRien()
		{
			Ecran.Execute(() =>
			{
				Base.EcritParametres(Base.MariaDB, "sansaltitude");
				formexe fenetre = Ecran.Demarre();
				Ecran.Clique(fenetre.Xnet);
				fenetre.Altitude.Text = "";
				using (Utilisateur utilisateur = new Utilisateur("OK"))
				{
					fenetre.DémarrerToolStripMenuItem.PerformClick();
					Assert.Equal(new[] { "Altitude non renseignée" }, utilisateur.Messages);
				}
				Assert.False(Module1.Running);
				Assert.DoesNotContain("sansaltitude", Base.Tables(Base.MariaDB));
				Ecran.Arrete();
			});
		}

		[Fact]
		public void Parametres_CoefficientEtDecalageAppliquesAuxReleves()
		{
			Ecran.Execute(() =>
			{
				Base.EcritParametres(Base.MariaDB, "ajust");
				formexe fenetre = Ecran.Demarre();
				using (new Utilisateur(dansDialogue: f =>
				{
					Ajust ajust = (Ajust)f;
					ajust.Coeff[7].Text = "2";
					ajust.Offset[7].Text = "0,5";
					ajust.OK.PerformClick();
				}))
				{
					fenetre.ParamétresToolStripMenuItem.PerformClick();
				}
				Ecran.Arrete();
				MeteoDatabase.Coeff[7] = 1f;
				MeteoDatabase.Offset[7] = 0f;
				fenetre = Ecran.Demarre();
				Assert.Equal(2f, MeteoDatabase.Coeff[7]);
				Assert.Equal(0.5f, MeteoDatabase.Offset[7]);
				Assert.Equal(1f, MeteoDatabase.Coeff[6]);
				MeteoDatabase.DataRecord = new MeteoDatabase._DATARECORD { outsideTemp = 10f, insideTemp = 20f, barometer = 1000f };
				MeteoDatabase.Calcul_standards();
				Assert.Equal(20.5f, MeteoDatabase.DataRecord.outsideTemp);
				Assert.Equal(20f, MeteoDatabase.DataRecord.insideTemp);
				Ecran.Arrete();
			});
		}

		[Fact]
		public void Cacher_Montrer_APropos()
		{
			Ecran.Execute(() =>
			{
				Base.EcritParametres(Base.MariaDB, "cacher");
				formexe fenetre = Ecran.Demarre();
				fenetre.CacherToolStripMenuItem.PerformClick();
				Assert.False(fenetre.Visible);
				Assert.True(fenetre.NotifyIcon2.Visible);
				fenetre.menuItem2.PerformClick();
				Assert.True(fenetre.Visible);
				Assert.False(fenetre.NotifyIcon2.Visible);
				using (Utilisateur utilisateur = new Utilisateur("OK"))
				{
					fenetre.AProposToolStripMenuItem.PerformClick();
					Assert.Contains(Module1.I_VERSION, utilisateur.Messages.Single());
				}
				Ecran.Arrete();
			});
		}
	}
}

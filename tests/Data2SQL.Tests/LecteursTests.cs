using System;
using System.IO;
using System.Linq;
using DB;
using Xunit;

namespace Data2SQL.Tests
{
	// les lecteurs que le premier commit appelle sans les avoir : WS-2300, Virtual Weather Station, WS-550 ; et le WS-3600
	public class LecteursTests
	{
		// history.dat de Heavy Weather : enregistrements de 56 octets (WS36DLL.HRec)
		private static void EcritHistory(string fichier, params (DateTime date, float pluieTotale)[] releves)
		{
			using (BinaryWriter w = new BinaryWriter(new FileStream(fichier, FileMode.Append)))
			{
				foreach (var r in releves)
				{
					w.Write(r.date.ToOADate());
					w.Write(1001.5f); w.Write(1013.5f); w.Write(5f); w.Write(4); w.Write(8f);
					w.Write(r.pluieTotale); w.Write(0f);
					w.Write(21f); w.Write(12.5f); w.Write(45f); w.Write(80f); w.Write(0);
				}
			}
		}

		private static void VerifieHistory(string table, int nombre)
		{
			var lignes = Base.Lignes(Base.MariaDB, "select * from " + table + " order by tstamp");
			Assert.Equal(nombre, lignes.Count);
			Assert.Equal(18.0, Base.Reel(lignes[0]["windspeed"]), 1);
			Assert.Equal(28.8, Base.Reel(lignes[0]["windgust"]), 1);
			Assert.Equal(90.0, Base.Reel(lignes[0]["winddir"]), 1);
			Assert.Equal(1001.5, Base.Reel(lignes[0]["barometricpressure"]), 1);
			Assert.Equal(12.5, Base.Reel(lignes[0]["outdoortemperature"]), 1);
			Assert.Equal(1.5, Base.Reel(lignes[1]["instantrain"]), 1);
		}

		[Fact]
		public void WS3600_ChargeHistoryDatSansDoublon()
		{
			Ecran.Execute(() =>
			{
				Base.Prepare(Base.MariaDB, "ws36");
				string fichier = Path.Combine(Fichiers.Dossier("ws36"), "history.dat");
				EcritHistory(fichier, (new DateTime(2024, 3, 14, 10, 0, 0), 100f), (new DateTime(2024, 3, 14, 10, 30, 0), 101.5f));
				WS36DLL.WS3NomFich = fichier;
				WS36DLL.running = true;
				using (new Utilisateur("Yes")) WS36DLL.Lit_Fichier();
				VerifieHistory("ws36", 2);
				WS36DLL.Lit_Fichier();
				EcritHistory(fichier, (new DateTime(2024, 3, 14, 11, 0, 0), 102f));
				WS36DLL.Lit_Fichier();
				VerifieHistory("ws36", 3);
			});
		}

		[Fact]
		public void WS2300_PanneauEtChargementDeHistoryDat()
		{
			Ecran.Execute(() =>
			{
				Base.EcritParametres(Base.MariaDB, "ws23");
				string fichier = Path.Combine(Fichiers.Dossier("ws23"), "history.dat");
				DateTime derniere = new DateTime(2024, 3, 16, 10, 30, 0);
				EcritHistory(fichier, (new DateTime(2024, 3, 16, 10, 0, 0), 100f), (derniere, 101.5f));
				formexe fenetre = Ecran.Demarre();
				Ecran.Clique(fenetre.WS2300);
				Ecran.ChoisitFichier(fenetre, fenetre.WS2SelFich, fichier);
				ulong attendu = WS36DLL.Calc_decal_horaire(derniere);
				Assert.Equal(attendu.ToString(), fenetre.WS2LastFichTstamp.Text);
				Assert.Equal(MeteoDatabase.TimestampToLocalDateString(ref attendu), fenetre.WS2LastFichRecTZ.Text);
				Assert.Equal(File.GetLastWriteTime(fichier).ToString("yyyy MM dd HH:mm"), fenetre.WS2DateFichier.Text);

				ws23DLL.WS23DLL.running = true;
				using (new Utilisateur("Yes")) ws23DLL.WS23DLL.Lit_Fichier();
				VerifieHistory("ws23", 2);
				Assert.Equal(attendu, ws23DLL.WS23DLL.WS23LastFichTstamp);
				ws23DLL.WS23DLL.Lit_Fichier();
				VerifieHistory("ws23", 2);

				ws23DLL.WS23DLL.WS2NomFich = fichier + ".absent";
				using (Utilisateur utilisateur = new Utilisateur("No"))
				{
					ws23DLL.WS23DLL.Lit_Fichier();
					Assert.StartsWith("Problème", utilisateur.Messages.Single());
				}
				VerifieHistory("ws23", 2);
				Ecran.Arrete();
			});
		}

		[Fact]
		public void VWS_ChargeDataCsvConvertiEtSauteLaLigneMalFormee()
		{
			Ecran.Execute(() =>
			{
				Base.EcritParametres(Base.MariaDB, "vws");
				string fichier = Path.Combine(Fichiers.Dossier("vws"), "data.csv");
				File.WriteAllLines(fichier, new[]
				{
					"1,2024,3,15,10,0,0,5.0,8.0,180,45,80,70.0,54.5,29.92,10.00,0.10,0.05,0,0,0,0,0",
					"1,2024,3,15,10,15,0,5.0,8.0,\"180,45,80,70.0,54.5,29.92,10.00,0.10,0.05,0,0,0,0,0",
					"1,2024,3,15,10,30,0,6.0,9.0,190,45,81,70.0,55.4,29.90,10.05,0.15,0.10,0,0,0,0,0",
				});
				formexe fenetre = Ecran.Demarre();
				Ecran.Clique(fenetre.VWS);
				Ecran.ChoisitFichier(fenetre, fenetre.VWSSelFich, fichier);
				Assert.Equal(File.GetLastWriteTime(fichier).ToString("yyyy MM dd HH:mm"), fenetre.VWSDateFich.Text);

				VWSDLL.VWSDll.running = true;
				using (Utilisateur utilisateur = new Utilisateur("Yes"))
				{
					VWSDLL.VWSDll.Lit_Fichier();
					Assert.Single(utilisateur.Messages, m => m.EndsWith("is not valid and will be skipped."));
				}
				var lignes = Base.Lignes(Base.MariaDB, "select * from vws order by tstamp");
				Assert.Equal(2, lignes.Count);
				Assert.Equal(12.5, Base.Reel(lignes[0]["outdoortemperature"]), 1);
				Assert.Equal(21.1, Base.Reel(lignes[0]["indoortemperature"]), 1);
				Assert.Equal(8.0, Base.Reel(lignes[0]["windspeed"]), 0);
				Assert.Equal(180.0, Base.Reel(lignes[0]["winddir"]), 1);
				Assert.Equal(1013.2, Base.Reel(lignes[0]["sealevelpressure"]), 1);
				Assert.Equal(1.27, Base.Reel(lignes[1]["instantrain"]), 1);
				using (new Utilisateur("OK")) VWSDLL.VWSDll.Lit_Fichier();
				Assert.Equal(2, Base.Lignes(Base.MariaDB, "select tstamp from vws").Count);
				Ecran.Arrete();
			});
		}

		[Fact]
		public void WS550_BaseSourceEtDemarrerSansEffet()
		{
			Ecran.Execute(() =>
			{
				Base.EcritParametres(Base.MariaDB, "ws5");
				Base.Execute(Base.MariaDB, "drop table if exists ws550");
				Base.Execute(Base.MariaDB, "create table ws550 (tstamp bigint, temp_in real, temp_out real, hum_in real, hum_out real, pression real, vent real, rafale real, direction real, pluie real)");
				Base.Execute(Base.MariaDB, "insert into ws550 values (1710496800, 21, 12.5, 45, 80, 1001.5, 18, 28.8, 90, 100), (1710498600, 21, 13, 45, 78, 1001.2, 10, 20, 180, 101.5)");

				formexe fenetre = Ecran.Demarre();
				Ecran.Clique(fenetre.WS550);
				Assert.True(fenetre.GroupWS550.Visible);
				fenetre.Altitude.Text = "100";
				fenetre.DémarrerToolStripMenuItem.PerformClick();
				Assert.False(Module1.Running);
				Assert.DoesNotContain("ws5", Base.Tables(Base.MariaDB));
				Ecran.Arrete();

				WS55DLL.WS55DLL.NomFich = Base.Chaine(Base.MariaDB);
				WS55DLL.WS55DLL.TestLastTS();
				ulong derniere = 1710498600;
				Assert.Equal(ulong.Parse(MeteoDatabase.TimestampToLocalDateString(ref derniere)), WS55DLL.WS55DLL.LastSrcRecTZ);
				using (new Utilisateur("Yes")) WS55DLL.WS55DLL.LitSrcDB();
				WS55DLL.WS55DLL.LitSrcDB();
				var lignes = Base.Lignes(Base.MariaDB, "select * from ws5 order by tstamp");
				Assert.Equal(2, lignes.Count);
				Assert.Equal(1710498600L, Convert.ToInt64(lignes[1]["tstamp"]));
				Assert.Equal(13.0, Base.Reel(lignes[1]["outdoortemperature"]), 1);
				Assert.Equal(1001.2 + 100 * 0.120482, Base.Reel(lignes[1]["sealevelpressure"]), 1);
				Assert.Equal(1.5, Base.Reel(lignes[1]["instantrain"]), 1);
			});
		}
	}
}

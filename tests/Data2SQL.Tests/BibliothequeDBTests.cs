using System;
using System.Linq;
using DB;
using DB.Moonphase;
using Xunit;

namespace Data2SQL.Tests
{
	public class BibliothequeDBTests
	{
		[Theory]
		[InlineData(Base.MariaDB)]
		[InlineData(Base.PostgreSQL)]
		public void PremierChargement_DemandeEtCreeLesDeuxTables(string pilote)
		{
			Ecran.Execute(() =>
			{
				Base.Prepare(pilote, "creation");
				using (Utilisateur utilisateur = new Utilisateur("Yes"))
				{
					Assert.Equal(0uL, MeteoDatabase.TestTS1());
					Assert.StartsWith("Vous êtes sur le point de créer la table", utilisateur.Messages.Single());
				}
				Assert.Contains("creation", Base.Tables(pilote));
				Assert.Contains("minimaxicreation", Base.Tables(pilote));
			});
		}

		[Fact]
		public void PremierChargement_RefuseParLUtilisateur_NeCreeRien()
		{
			Ecran.Execute(() =>
			{
				Base.Prepare(Base.MariaDB, "refus");
				using (new Utilisateur("No"))
				{
					MeteoDatabase.TestTS1();
				}
				Assert.DoesNotContain("refus", Base.Tables(Base.MariaDB));
			});
		}

		private static void Charge(string recdate, float tempExt, short humExt, float barometre, float pluie)
		{
			MeteoDatabase._DATARECORD r = new MeteoDatabase._DATARECORD();
			r.packedTime = MeteoDatabase.DateStringToTimestamp(ref recdate);
			r.recdate = ulong.Parse(recdate);
			r.recdateTZ = ulong.Parse(MeteoDatabase.TimestampToLocalDateString(ref r.packedTime));
			r.archiveInterval = 60;
			r.outsideTemp = tempExt;
			r.outsideHum = humExt;
			r.insideTemp = 20f;
			r.insideHum = 50;
			r.barometer = barometre;
			r.rain = pluie;
			r.windSpeed = 10f;
			MeteoDatabase.DataRecordLive = r.packedTime;
			MeteoDatabase.Last_DB_DATA();
			MeteoDatabase.DataRecord = r;
			MeteoDatabase.Calcul_standards();
			MeteoDatabase.scharge_DB();
		}

		[Fact]
		public void Enregistrements_ValeursDeriveesEtJourneeMiniMaxi()
		{
			Ecran.Execute(() =>
			{
				Base.Prepare(Base.MariaDB, "derives");
				using (new Utilisateur("Yes")) MeteoDatabase.TestTS1();
				Charge("202403031000", 10f, 80, 1000f, 2f);
				Charge("202403031100", 4f, 90, 1002f, 1f);
				Charge("202403031200", 6f, 85, 1001f, 0.5f);
				var lignes = Base.Lignes(Base.MariaDB, "select * from derives order by tstamp");
				Assert.Equal(3, lignes.Count);
				Assert.Equal(2.5, Base.Reel(lignes[1]["dewpoint"]), 1);
				var l = lignes[2];
				Assert.Equal(1001 + 100 * 0.120482, Base.Reel(l["sealevelpressure"]), 1);
				Assert.Equal(1.5, Base.Reel(l["rain_daily"]), 1);
				Assert.Equal(1.5, Base.Reel(l["rain_monthly"]), 1);
				Assert.Equal((18 - 4 + 18 - 6) * 60 / 1440.0, Base.Reel(l["degdaysheatingdaily"]), 1);
				Assert.Equal(Math.Round(MeteoDatabase.MoonPhase(new DateTime(1970, 1, 1).AddSeconds(Convert.ToDouble(l["tstamp"]))), 2), Base.Reel(l["moonphase"]), 2);
				var jour = Base.Lignes(Base.MariaDB, "select * from MiniMaxiderives").Single();
				Assert.Equal(4.0, Base.Reel(jour["t_out_mini"]), 1);
				Assert.Equal(10.0, Base.Reel(jour["t_out_maxi"]), 1);
				Assert.Equal(90.0, Base.Reel(jour["h_out_maxi"]), 1);
			});
		}

		[Fact]
		public void Lune_AgeEtVisibiliteDepuisLaNouvelleLune()
		{
			DateTime nouvelle = new DateTime(2024, 1, 11, 11, 57, 0);
			MoonDay pleine = new MoonDay(nouvelle.AddDays(14.765), new Quarter("New Moon", nouvelle));
			Assert.Equal(100, pleine.Visibility);
			Assert.StartsWith("14d 18u", pleine.Age);
			Assert.Equal(0, new MoonDay(nouvelle, new Quarter("New Moon", nouvelle)).Visibility);
			// Moon : jour dans le cycle lunaire, qui avance d'un jour par jour
			ulong ts = (ulong)(new DateTime(2024, 1, 20) - new DateTime(1970, 1, 1)).TotalSeconds;
			float jour = MeteoDatabase.Moon(ts);
			Assert.InRange(jour, 0f, 24.5f);
			Assert.Equal(jour + 5f, MeteoDatabase.Moon(ts + 5 * 86400), 1);
		}
	}
}

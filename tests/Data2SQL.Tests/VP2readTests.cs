using System;
using System.IO;
using System.Linq;
using DB;
using Xunit;

namespace Data2SQL.Tests
{
	public class VP2readTests
	{
		// fichier mensuel WeatherLink : en-tête (16 + 4 + 32 x 6 octets), puis par jour deux résumés et les relevés, 88 octets chacun
		internal static void EcritWlk(string fichier, int jour, params (int minutes, short tempF10, short pluie)[] releves)
		{
			using (BinaryWriter w = new BinaryWriter(File.Create(fichier)))
			{
				w.Write("WDAT5.0\0\0\0\0\0\0\0\0\0".ToCharArray());
				w.Write(releves.Length);
				for (int k = 0; k <= 31; k++)
				{
					w.Write((ushort)(k == jour ? releves.Length + 2 : 0));
					w.Write((short)0);
					w.Write((ushort)0);
				}
				w.Write((byte)2); w.Write(new byte[87]);
				w.Write((byte)3); w.Write(new byte[87]);
				foreach (var r in releves)
				{
					w.Write((byte)1); w.Write((byte)30); w.Write((byte)0); w.Write((byte)0);
					w.Write((short)r.minutes);
					w.Write(r.tempF10); w.Write(r.tempF10); w.Write(r.tempF10);
					w.Write((short)680);
					w.Write((short)29921);
					w.Write((short)800); w.Write((short)450);
					w.Write(r.pluie); w.Write((short)0);
					w.Write((short)100); w.Write((short)150);
					w.Write((byte)4); w.Write((byte)4);
					w.Write((short)10); w.Write((short)0); w.Write((short)0);
					w.Write((byte)0); w.Write((byte)0);
					w.Write(Enumerable.Repeat((byte)90, 4).ToArray());
					w.Write((short)0);
					w.Write(new byte[12]);
					w.Write((byte)0); w.Write((byte)0);
					w.Write(Enumerable.Repeat((byte)122, 6).ToArray());
					w.Write(new byte[6]); w.Write(new byte[4]);
					w.Write(Enumerable.Repeat((byte)140, 7).ToArray());
					w.Write(new byte[7]);
				}
			}
		}

		[Fact]
		public void ChercheFichier_ChargeLesRelevesConvertisSansDoublon()
		{
			Ecran.Execute(() =>
			{
				Base.Prepare(Base.MariaDB, "vp");
				string dossier = Fichiers.Dossier("vp");
				EcritWlk(Path.Combine(dossier, "2024-01.wlk"), 5, (600, 500, 0x6000 + 5), (630, 520, 0x2000 + 3));
				VP2read.VP2read.RepInit = dossier;
				VP2read.VP2read.running = true;
				using (new Utilisateur("Yes")) VP2read.VP2read.Cherche_Fichier();
				var lignes = Base.Lignes(Base.MariaDB, "select * from vp order by tstamp");
				Assert.Equal(2, lignes.Count);
				var l = lignes[0];
				Assert.Equal((long)(new DateTime(2024, 1, 5, 9, 0, 0) - new DateTime(1970, 1, 1)).TotalSeconds, Convert.ToInt64(l["tstamp"]));
				Assert.Equal(10.0, Base.Reel(l["outdoortemperature"]), 1);
				Assert.Equal(1013.2 - 12.0, Base.Reel(l["barometricpressure"]), 0);
				Assert.Equal(80.0, Base.Reel(l["outdoorhumidity"]), 1);
				Assert.Equal(16.0, Base.Reel(l["windspeed"]), 1);
				Assert.Equal(90.0, Base.Reel(l["winddir"]), 1);
				Assert.Equal(0.5, Base.Reel(l["instantrain"]), 2);
				Assert.Equal(0.6, Base.Reel(lignes[1]["instantrain"]), 2);
				Assert.Equal(10.0, Base.Reel(l["ch1temperature"]), 1);

				EcritWlk(Path.Combine(dossier, "2024-01.wlk"), 5, (600, 500, 0x6000 + 5), (630, 520, 0x2000 + 3), (660, 540, 0x2000));
				VP2read.VP2read.Cherche_Fichier();
				Assert.Equal(3, Base.Lignes(Base.MariaDB, "select tstamp from vp").Count);
			});
		}
	}
}

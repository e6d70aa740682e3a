using Data2SQL;
using DB;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System;
using System.Data.Odbc;

namespace WS55DLL
{
	// WS-550 : les enregistrements de la station viennent d'une base source jointe par ODBC. NomFich est sa
	// chaîne de connexion (par exemple « DSN=ws550 ») ; sa table ws550 a les colonnes tstamp (horodatage Unix, UTC),
	// temp_in, temp_out (°C), hum_in, hum_out (%), pression (hPa, à la station), vent, rafale (km/h),
	// direction (°) et pluie (mm, cumul).
	public class WS55DLL
	{
		public static bool running;
		public static string NomFich;
		public static ulong LastSrcRecTZ;

		// enregistrement le plus récent de la base source
		public static void TestLastTS()
		{
			try
			{
				using (OdbcConnection source = new OdbcConnection(NomFich))
				{
					source.Open();
					object max = new OdbcCommand("select max(tstamp) from ws550", source).ExecuteScalar();
					ulong tstamp = Information.IsDBNull(max) ? 0uL : Conversions.ToULong(max);
					LastSrcRecTZ = Conversions.ToULong(MeteoDatabase.TimestampToLocalDateString(ref tstamp));
				}
			}
			catch (Exception ex)
			{
				ProjectData.SetProjectError(ex);
				MeteoDatabase.log("base source WS550 " + ex.ToString());
				ProjectData.ClearProjectError();
			}
		}

		// charge les enregistrements de la source plus récents que le dernier de la table
		public static void LitSrcDB()
		{
			MeteoDatabase.LastDBTstamp = MeteoDatabase.TestTS1();
			try
			{
				using (OdbcConnection source = new OdbcConnection(NomFich))
				{
					source.Open();
					OdbcDataReader lecteur = new OdbcCommand("select tstamp, temp_in, temp_out, hum_in, hum_out, pression, vent, rafale, direction, pluie from ws550 where tstamp > " + Conversions.ToString(MeteoDatabase.LastDBTstamp) + " order by tstamp", source).ExecuteReader();
					while (lecteur.Read())
					{
						MeteoDatabase._DATARECORD DataRecord = new MeteoDatabase._DATARECORD();
						DataRecord.packedTime = Conversions.ToULong(lecteur["tstamp"]);
						DataRecord.recdate = Conversions.ToULong(MeteoDatabase.TimestampToDateString(ref DataRecord.packedTime));
						DataRecord.recdateTZ = Conversions.ToULong(MeteoDatabase.TimestampToLocalDateString(ref DataRecord.packedTime));
						DataRecord.insideTemp = Conversions.ToSingle(lecteur["temp_in"]);
						DataRecord.outsideTemp = Conversions.ToSingle(lecteur["temp_out"]);
						DataRecord.insideHum = Conversions.ToShort(lecteur["hum_in"]);
						DataRecord.outsideHum = Conversions.ToShort(lecteur["hum_out"]);
						DataRecord.barometer = Conversions.ToSingle(lecteur["pression"]);
						DataRecord.windSpeed = Conversions.ToSingle(lecteur["vent"]);
						DataRecord.hiWindSpeed = Conversions.ToSingle(lecteur["rafale"]);
						DataRecord.windDirection = Conversions.ToShort(lecteur["direction"]);
						DataRecord.rain_total = Conversions.ToSingle(lecteur["pluie"]);
						Module1.Charge_Enregistrement(DataRecord);
					}
					lecteur.Close();
				}
			}
			catch (Exception ex)
			{
				ProjectData.SetProjectError(ex);
				MeteoDatabase.log("base source WS550 " + ex.ToString());
				ProjectData.ClearProjectError();
			}
		}
	}
}

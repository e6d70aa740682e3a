using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using DB;
using Microsoft.VisualBasic.CompilerServices;

namespace Data2SQL
{
	[StandardModule]
	internal sealed class Module1
	{
		public static string I_VERSION = "Data2SQL 2.0";

		public static string I_station;
		public static string I_fichier;
		public static string I_Repinit;
		public static string I_altitude;
		public static short I_auto;
		public static bool I_delim;
		public static bool I_decim;
		public static string drv;

		public static string I_host;
		public static string I_port;
		public static string I_drv;
		public static string I_user;
		public static string I_pw;
		public static string I_db;
		public static string I_table;
		public static bool I_type_acces;
		public static string I_DSN;

		public static bool Running;

		// fichiers de l'utilisateur, à côté du journal de la bibliothèque DB
		public static string METEO_INI = MeteoDatabase.METEO_REPERT + "\\Data2SQL.INI";
		public static string METEO_DB = MeteoDatabase.METEO_REPERT + "\\Data2SQL_DB.INI";
		public static string METEO_STATION = MeteoDatabase.METEO_REPERT + "\\Data2SQL_Station.INI";
		public static string METEO_COEFF = MeteoDatabase.METEO_REPERT + "\\Data2SQL_Coeff.INI";
		public static string METEO_LOG = MeteoDatabase.METEO_LOG;

		[DllImport("kernel32", CharSet = CharSet.Ansi, ExactSpelling = true, SetLastError = true)]
		public static extern void Sleep(int dwMilliseconds);

		public static void DoEv()
		{
			Application.DoEvents();
		}

		// dates de passage à l'heure d'été et d'hiver que MeteoDatabase calcule, pour les années de sa table
		public static void ChargeTSSaving()
		{
			int annee = 1970;
			do
			{
				MeteoDatabase.CalcHeureEte(annee);
				annee++;
			}
			while (annee <= 2022);
		}

		// un enregistrement lu par un lecteur (VWS, WS550) : valeurs dérivées puis chargement dans la table
		public static void Charge_Enregistrement(MeteoDatabase._DATARECORD DataRecord)
		{
			MeteoDatabase.DataRecordLive = DataRecord.packedTime;
			MeteoDatabase.Last_DB_DATA();
			long interval = (long)Math.Round((double)((long)DataRecord.packedTime - (long)MeteoDatabase.LastDBTstamp) / 60.0);
			DataRecord.archiveInterval = (byte)Math.Max(1L, Math.Min(255L, interval));
			if (MeteoDatabase.orain.Total > 0f)
				DataRecord.rain = DataRecord.rain_total - MeteoDatabase.orain.Total;
			if (DataRecord.rain < 0f)
				DataRecord.rain = 0f;
			MeteoDatabase.DataRecord = DataRecord;
			MeteoDatabase.Calcul_standards();
			MeteoDatabase.DoEv();
			MeteoDatabase.scharge_DB();
			MeteoDatabase.TstampInit = DataRecord.packedTime;
			MeteoDatabase.LastDBTstamp = DataRecord.packedTime;
		}
	}
}

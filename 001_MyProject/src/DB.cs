using System;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System.Data;
using System.Runtime.InteropServices;
using System.Data.Odbc;
namespace DB
{

	public class MeteoDatabase
	{
		private struct POINTAPI
		{
			public int X;
			public int Y;
		}

		public struct _DAILYSUMMARY1
		{
			public byte dataType;
			public byte reserved;
			public Int16 dataSpan;
			public float hiOutTemp;
			public float lowOutTemp;
			public float hiInTemp;
			public float lowInTemp;
			public float avgOutTemp;
			public float avgInTemp;
			public float hiChill;
			public float lowChill;
			public float hiDew;
			public float lowDew;
			public float avgChill;
			public float avgDew;
			public Int16 hiOutHum;
			public Int16 lowOutHum;
			public Int16 hiInHum;
			public Int16 lowInHum;
			public Int16 avgOutHum;
			public float hiBar;
			public float lowBar;
			public float avgBar;
			public float hiSpeed;
			public float avgSpeed;
			public float dailyWindRunTotal;
			public float hi10MinSpeed;
			public byte dirHiSpeed;
			public byte hi10MinDir;
			public float dailyRainTotal;
			public float hiRainRate;
			public Int16 dailyUVDose;
			public byte hiUV;
			public byte[] timeValues;
		}

		public struct _DAILYSUMMARY2
		{
			public byte dataType;
			public byte reserved;
			public UInt16 todaysWeather;
			public Int16 numWindPackets;
			public Int16 hiSolar;
			public Int16 dailySolarEnergy;
			public Int16 minSunlight;
			public Int16 dailyETTotal;
			public float hiHeat;
			public float lowHeat;
			public float avgHeat;
			public float hiTHSW;
			public float lowTHSW;
			public float hiTHW;
			public float lowTHW;
			public float integratedHeatDD65;
			public float hiWetBulb;
			public float lowWetBulb;
			public float avgWetBulb;
			public byte[] dirBins;
			public byte[] timeValues;
			public float integratedCoolDD65;
			public byte[] Reserved2;
		}

		public struct _DATARECORD
		{
			public byte dataType;
			public byte archiveInterval;
			public byte iconFlags;
			public byte moreFlags;
			public UInt16 todaysWeather;
			public UInt64 packedTime;
			public UInt64 recdate;
			public UInt64 recdateTZ;
			public float outsideTemp;
			public float hiOutsideTemp;
			public float lowOutsideTemp;
			public float insideTemp;
			public float barometer;
			public Int16 outsideHum;
			public Int16 insideHum;
			public float rain;
			public float hiRainRate;
			public float windSpeed;
			public float hiWindSpeed;
			public Int16 windDirection;
			public byte hiWindDirection;
			public Int16 numWindSamples;
			public Int16 solarRadTotal;
			public Int16 solarRad;
			public Int16 hisolarRad;
			public byte UV;
			public byte hiUV;
			public byte[] leafTemp;
			public Int16 extraRad;
			public Int16[] newSensors;
			public byte forecast;
			public Double ET;
			public byte[] soilTemp;
			public byte[] soilMoisture;
			public byte[] leafWetness;
			public byte[] extraTemp;
			public byte[] extraHum;
			public float ch1temperature;
			public float ch1humidity;
			public float ch2temperature;
			public float ch2humidity;
			public float ch3temperature;
			public float ch3humidity;
			public float soil1temperature;
			public float soil1moisture;
			public float leaf1Wetness;
			public float soil2temperature;
			public float soil2moisture;
			public float leaf2Wetness;
			public float soil3temperature;
			public float soil3moisture;
			public float leaf3Wetness;
			public float soil4temperature;
			public float soil4moisture;
			public Double prose;
			public Double vaporpressure;
			public Double airdensity;
			public Double virtualtemperature;
			public Double cloudbase;
			public Double windchill;
			public Double outheatindex;
			public Double inheatindex;
			public Double pressaltitude;
			public Double insidedewpoint;
			public Double sealevelpressure;
			public Double barometer3h;
			public Double moonphase;
			public Double degdaysheatingdaily;
			public Double degdayscoolingdaily;
			public Double degdaysheatingmonthly;
			public Double degdayscoolingmonthly;
			public Double degdaysheatingyearly;
			public Double degdayscoolingyearly;
			public Double windrundaily;
			public Double windrunmonthly;
			public Double windrunyearly;
			public Double frostpoint;
			public float rain_total;
			public float rain_monthly;
			public float rain_yearly;
			public float rain_1hour;
			public float rain_daily;
			public float last24hrrain;
		}

		public struct _DAYINDEX
		{
			public UInt16 recordsInDay;
			public short startPos;
			public UInt16 reserved2;
			public UInt64 TstampJour;
		}

		public struct _HEADERBLOCK
		{
			[VBFixedArray(15)]
			public char[] idCode;
			public int totalRecords;
			[VBFixedArray(32)]
			public _DAYINDEX[] dayIndex;
		}

		public struct _ODEGDAY
		{
			public float yearlyCooling;
			public float monthlyCooling;
			public float dailyCooling;
			public float yearlyHeating;
			public float monthlyHeating;
			public float dailyHeating;
		}

		public struct _ORAIN
		{
			public float SunTotal;
			public float Total;
			public float yearly;
			public float monthly;
			public float daily;
			public UInt64 RDTZ;
			public UInt64 OTS;
		}

		public struct _OWINDRUN
		{
			public float yearly;
			public float monthly;
			public float daily;
			public float winddir;
			public float windspeed;
			public float hiwindspeed;
		}

		public struct _RATES
		{
			public float windspeedrate;
			public float windgustrate;
			public float winddirrate;
			public float indoorhumidityrate;
			public float outdoorhumidityrate;
			public float indoortemperaturerate;
			public float outdoortemperaturerate;
			public float pressurerate;
			public float totalrainrate;
			public float ch1temperaturerate;
			public float ch1humidityrate;
			public float ch2temperaturerate;
			public float ch2humidityrate;
			public float ch3temperaturerate;
			public float ch3humidityrate;
			public float evapotranspirationrate;
			public float uvindexrate;
			public float solarradiationrate;
			public float windchillrate;
			public float indoorheatindexrate;
			public float outdoorheatindexrate;
			public float dewpointrate;
			public float rainrate;
		}

		private struct WinMessage
		{
			public int hWnd;
			public int MESSAGE;
			public int wParam;
			public int lParam;
			public int time;
			public POINTAPI pt;
		}

		public static _DATARECORD DataRecord;
		public static _DAILYSUMMARY1 dailysummary1;
		public static _DAILYSUMMARY2 dailysummary2;
		public static _HEADERBLOCK headerblock;
		public static _DAYINDEX dayindex;
		public static _RATES Rates;
		public static _ORAIN orain;
		public static _OWINDRUN owindrun;
		public static _ODEGDAY odegday;

		public static OdbcConnection Connection = new OdbcConnection();
		public static string METEO_REPERT = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
		public static string METEO_LOG = METEO_REPERT + "\\Data2SQL.LOG";
		public static OdbcCommand cmd;
		public static OdbcDataReader Reader;
		public static string I_altitude;
		public static string I_table;
		public static string I_pw;
		public static string I_drv;
		public static string I_port;
		public static string I_host;
		public static string I_user;
		public static string I_db;
		public static string I_fichier;
		public static string I_DSN;
		public static UInt64 TstampInit;
		public static UInt64 DataRecordLive;
		public static int nbRecPerHour;
		public static float LastHourRain;
		public static float Altitude;
		public static float TriggerCool;
		public static float TriggerHeat;
		public static UInt64 LastDBTstamp;
		public static string LastDBRecdate;
		public static bool PluieTot = false;
		public static bool I_type_acces;
		public static bool Lecture_en_cours;
		private static WinMessage msg_;
		public const int PM_REMOVE = 1;
		public static float[] Offset = new float[10];
		public static float[] Coeff = new float[10];
		public static float old_outsideTemp;
		public static float old_lowoutsideTemp;
		public static float old_hioutsideTemp;
		private static Int16 TimeZone1;
		private static Int64[,] annees = new Int64[2023, 2];
		[DllImport("user32", EntryPoint = "PeekMessageA", CharSet = System.Runtime.InteropServices.CharSet.Ansi, SetLastError = true, ExactSpelling = true)]
		private static extern int PeekMessage(ref WinMessage lpMsg, int hWnd, int wMsgFilterMin, int wMsgFilterMax, int wRemoveMsg);
		[DllImport("user32", EntryPoint = "TranslateMessage", CharSet = System.Runtime.InteropServices.CharSet.Ansi, SetLastError = true, ExactSpelling = true)]
		private static extern int TranslateMessage(ref WinMessage lpMsg);
		[DllImport("user32", EntryPoint = "DispatchMessageA", CharSet = System.Runtime.InteropServices.CharSet.Ansi, SetLastError = true, ExactSpelling = true)]
		private static extern int DispatchMessage(ref WinMessage lpMsg);
		public static void DoEv()
		{
			while ((PeekMessage(ref msg_, 0, 0, 0, 1) == 1))
			{
				TranslateMessage(ref msg_);
				DispatchMessage(ref msg_);
			}
		}

		public static string FormatOneDecimal(double Valeur_A_Valider)
		{
			string FormatOneDecimal = null;
			FormatOneDecimal = Microsoft.VisualBasic.Strings.Replace(Conversions.ToString(Math.Round(Valeur_A_Valider, 1)), ",", ".", 1, -1, CompareMethod.Binary);
			return FormatOneDecimal;
		}

		public static string FormatFourDecimals(double Valeur_A_Valider)
		{
			string FormatFourDecimals = null;
			FormatFourDecimals = Microsoft.VisualBasic.Strings.Replace(Conversions.ToString(Math.Round(Valeur_A_Valider, 4)), ",", ".", 1, -1, CompareMethod.Binary);
			return FormatFourDecimals;
		}

		public static string FormatTwoDecimals(double Valeur_A_Valider)
		{
			string FormatTwoDecimals = null;
			FormatTwoDecimals = Microsoft.VisualBasic.Strings.Replace(Conversions.ToString(Math.Round(Valeur_A_Valider, 2)), ",", ".", 1, -1, CompareMethod.Binary);
			return FormatTwoDecimals;
		}

		public static string FormatDecimals(double Valeur_A_Valider, int nbDec)
		{
			string FormatDecimals = null;
			FormatDecimals = Microsoft.VisualBasic.Strings.Replace(Conversions.ToString(Math.Round(Valeur_A_Valider, Conversions.ToInteger(Conversions.ToShort(nbDec)))), ",", ".", 1, -1, CompareMethod.Binary);
			return FormatDecimals;
		}

		public static string ToFrenchDecimal(string Valeur_A_Valider)
		{
			string ToFrenchDecimal = Valeur_A_Valider;
			ToFrenchDecimal = Microsoft.VisualBasic.Strings.Replace(ToFrenchDecimal, ".", ",", 1, -1, CompareMethod.Binary);
			return ToFrenchDecimal;
		}

		public static bool scharge_DB()
		{
			bool scharge_DB = false;
			string req = null;
			bool rc = false;

			if ((Connection.State != ConnectionState.Open))
			{
				Connexion_DB();
			}

			if (float.IsNaN(DataRecord.outsideTemp))
			{

			}
			else if ((DataRecord.outsideHum >= 0))

			{
				req = "INSERT INTO " + I_table + " (Tstamp,recdateUTC,recdateTZ,winddir,windspeed,windgust,indoorhumidity,outdoorhumidity,indoortemperature,outdoortemperature,hioutdoortemperature,lowoutdoortemperature,barometricpressure,ch1temperature,ch1humidity,ch2temperature,ch2humidity,ch3temperature,ch3humidity,evapotranspiration,uvindex,solarradiation,windchill,indoorheatindex,outdoorheatindex,dewpoint,sealevelpressure,barometer3h,pressurealtitude,cloudbase,airdensity,virtualtemperature,vaporpressure,windspeedrate,windgustrate,indoorhumidityrate,outdoorhumidityrate,indoortemperaturerate,outdoortemperaturerate,pressurerate,totalrainrate,ch1temperaturerate,ch1humidityrate,ch2temperaturerate,ch2humidityrate,ch3temperaturerate,ch3humidityrate,evapotranspirationrate,uvindexrate,solarradiationrate,windchillrate,indoorheatindexrate,outdoorheatindexrate,dewpointrate,soil1temperature,soil1moisture,leaf1Wetness,soil2temperature,soil2moisture,leaf2Wetness,soil3temperature,soil3moisture,leaf3Wetness,soil4temperature,soil4moisture,moonphase,degdaysheatingdaily,degdayscoolingdaily,degdaysheatingmonthly,degdayscoolingmonthly,degdaysheatingyearly,degdayscoolingyearly,windrundaily,windrunmonthly,windrunyearly,frostpoint,instantrain,rain_total,rain_monthly,rain_yearly,rain_hourly,rain_daily,last24hrrain,rainrate,hiUV,hisolarrad)" + "VALUES (" + Conversions.ToString(DataRecord.packedTime) + "," + Conversions.ToString(DataRecord.recdate) + "," + Conversions.ToString(DataRecord.recdateTZ) + "," + FormatOneDecimal(DataRecord.windDirection) + "," + FormatOneDecimal(DataRecord.windSpeed) + "," + FormatOneDecimal(DataRecord.hiWindSpeed) + "," + FormatOneDecimal(DataRecord.insideHum) + "," + FormatOneDecimal(DataRecord.outsideHum) + "," + FormatOneDecimal(DataRecord.insideTemp) + "," + FormatOneDecimal(DataRecord.outsideTemp) + "," + FormatOneDecimal(DataRecord.hiOutsideTemp) + "," + FormatOneDecimal(DataRecord.lowOutsideTemp) + "," + FormatOneDecimal(DataRecord.barometer) + "," + FormatOneDecimal(DataRecord.ch1temperature) + "," + FormatOneDecimal(DataRecord.ch1humidity) + "," + FormatOneDecimal(DataRecord.ch2temperature) + "," + FormatOneDecimal(DataRecord.ch2humidity) + "," + FormatOneDecimal(DataRecord.ch3temperature) + "," + FormatOneDecimal(DataRecord.ch3humidity) + "," + FormatOneDecimal(DataRecord.ET) + "," + FormatOneDecimal(DataRecord.UV / 10f) + "," + FormatOneDecimal(DataRecord.solarRad) + "," + FormatOneDecimal(DataRecord.windchill) + "," + FormatOneDecimal(DataRecord.inheatindex) + "," + FormatOneDecimal(DataRecord.outheatindex) + "," + FormatOneDecimal(DataRecord.prose) + "," + FormatOneDecimal(DataRecord.sealevelpressure) + "," + FormatOneDecimal(DataRecord.barometer3h) + "," + FormatOneDecimal(DataRecord.pressaltitude) + "," + FormatOneDecimal(DataRecord.cloudbase) + "," + FormatFourDecimals(DataRecord.airdensity) + "," + FormatOneDecimal(DataRecord.virtualtemperature) + "," + FormatOneDecimal(DataRecord.vaporpressure) + "," + FormatOneDecimal(Rates.windspeedrate) + "," + FormatOneDecimal(Rates.windgustrate) + "," + FormatOneDecimal(Rates.indoorhumidityrate) + "," + FormatOneDecimal(Rates.outdoorheatindexrate) + "," + FormatOneDecimal(Rates.indoortemperaturerate) + "," + FormatOneDecimal(Rates.outdoortemperaturerate) + "," + FormatOneDecimal(Rates.pressurerate) + "," + FormatOneDecimal(Rates.totalrainrate) + "," + FormatOneDecimal(Rates.ch1temperaturerate) + "," + FormatOneDecimal(Rates.ch1humidityrate) + "," + FormatOneDecimal(Rates.ch2temperaturerate) + "," + FormatOneDecimal(Rates.ch2humidityrate) + "," + FormatOneDecimal(Rates.ch3temperaturerate) + "," + FormatOneDecimal(Rates.ch3humidityrate) + "," + FormatOneDecimal(Rates.evapotranspirationrate) + "," + FormatOneDecimal(Rates.uvindexrate) + "," + FormatOneDecimal(Rates.solarradiationrate) + "," + FormatOneDecimal(Rates.windchillrate) + "," + FormatOneDecimal(Rates.indoorheatindexrate) + "," + FormatOneDecimal(Rates.outdoorheatindexrate) + "," + FormatOneDecimal(Rates.dewpointrate) + "," + FormatOneDecimal(DataRecord.soil1temperature) + "," + FormatOneDecimal(DataRecord.soil1moisture) + "," + FormatOneDecimal(DataRecord.leaf1Wetness) + "," + FormatOneDecimal(DataRecord.soil2temperature) + "," + FormatOneDecimal(DataRecord.soil2moisture) + "," + FormatOneDecimal(DataRecord.leaf2Wetness) + "," + FormatOneDecimal(DataRecord.soil3temperature) + "," + FormatOneDecimal(DataRecord.soil3moisture) + "," + FormatOneDecimal(DataRecord.leaf3Wetness) + "," + FormatOneDecimal(DataRecord.soil4temperature) + "," + FormatOneDecimal(DataRecord.soil4moisture) + "," + FormatTwoDecimals(DataRecord.moonphase) + "," + FormatOneDecimal(DataRecord.degdaysheatingdaily) + "," + FormatOneDecimal(DataRecord.degdayscoolingdaily) + "," + FormatOneDecimal(DataRecord.degdaysheatingmonthly) + "," + FormatOneDecimal(DataRecord.degdayscoolingmonthly) + "," + FormatOneDecimal(DataRecord.degdaysheatingyearly) + "," + FormatOneDecimal(DataRecord.degdayscoolingyearly) + "," + FormatOneDecimal(DataRecord.windrundaily) + "," + FormatOneDecimal(DataRecord.windrunmonthly) + "," + FormatOneDecimal(DataRecord.windrunyearly) + "," + FormatOneDecimal(DataRecord.frostpoint) + "," + FormatOneDecimal(DataRecord.rain) + "," + FormatOneDecimal(DataRecord.rain_total) + "," + FormatOneDecimal(DataRecord.rain_monthly) + "," + FormatOneDecimal(DataRecord.rain_yearly) + "," + FormatOneDecimal(DataRecord.rain_1hour) + "," + FormatOneDecimal(DataRecord.rain_daily) + "," + FormatOneDecimal(DataRecord.last24hrrain) + "," + FormatOneDecimal(Rates.rainrate) + "," + FormatOneDecimal(DataRecord.hiUV / 10f) + "," + FormatOneDecimal(DataRecord.hisolarRad) + ")";

				try
				{
					cmd = new OdbcCommand(req, Connection);
					cmd.ExecuteNonQuery();
					rc = true;
					DoEv();
					old_outsideTemp = DataRecord.outsideTemp;
					old_lowoutsideTemp = DataRecord.lowOutsideTemp;
					old_hioutsideTemp = DataRecord.hiOutsideTemp;
				}
				catch (Exception ex)
				{
					ProjectData.SetProjectError(ex);
					var ex1 = ex;
					log(Conversions.ToString(TstampInit) + " " + Conversions.ToString(DataRecord.packedTime) + " " + DataRecord.recdateTZ + "  err\r" + req);
					log(ex1.ToString());
					ProjectData.ClearProjectError();
				}

				MinMax.Traite_MinMax();
				Save_Last_Data();
				DataRecord = default(_DATARECORD);
				System.GC.Collect();
			}
			return scharge_DB;
		}

		public static bool Save_Last_Data()
		{
			orain.OTS = DataRecord.packedTime;
			orain.RDTZ = DataRecord.recdateTZ;
			orain.Total = DataRecord.rain_total;
			orain.yearly = DataRecord.rain_yearly;
			orain.monthly = DataRecord.rain_monthly;
			orain.daily = DataRecord.rain_daily;
			owindrun.yearly = (float)DataRecord.windrunyearly;
			owindrun.monthly = (float)DataRecord.windrunmonthly;
			owindrun.daily = (float)DataRecord.windrundaily;
			owindrun.winddir = DataRecord.windDirection;
			owindrun.windspeed = DataRecord.windSpeed;
			odegday.yearlyCooling = (float)DataRecord.degdayscoolingyearly;
			odegday.monthlyCooling = (float)DataRecord.degdayscoolingmonthly;
			odegday.dailyCooling = (float)DataRecord.degdayscoolingdaily;
			odegday.yearlyHeating = (float)DataRecord.degdaysheatingyearly;
			odegday.monthlyHeating = (float)DataRecord.degdaysheatingmonthly;
			odegday.dailyHeating = (float)DataRecord.degdaysheatingdaily;
			bool Save_Last_Data = false;
			return Save_Last_Data;
		}

		public static void DéConnexion_DB()
		{
			try
			{
				if ((Connection.State != ConnectionState.Closed))
				{
					Connection.Close();
				}
				System.GC.Collect();
			}
			catch (Exception ex)
			{
				ProjectData.SetProjectError(ex);
				var ex1 = ex;
				ProjectData.ClearProjectError();
			}
		}

		public static bool Connexion_DB()
		{
			bool rc;
			Exception Y = null;
			string connectionString = "";
			rc = false;
			DéConnexion_DB();
			MsgBoxResult reponse;
			short i;
			i = 1;
			do
			{
				Connection = new OdbcConnection();

				if ((I_type_acces == true))
				{
					Connection.ConnectionString = "DSN=" + I_DSN + ";";
				}
				else
				{
					if ((!string.IsNullOrEmpty(I_pw)))
					{
						Connection.ConnectionString = "DRIVER={" + I_drv + "};SERVER=" + I_host + ";Port=" + I_port + ";DATABASE=" + I_db + ";UID=" + I_user + ";PWD=" + I_pw + ";";
					}
					else
					{
						Connection.ConnectionString = "Driver={" + I_drv + "}; Server=" + I_host + ";Port=" + I_port + ";Database=" + I_db + ";Uid=" + I_user + ";";
					}
				}
				connectionString = Connection.ConnectionString;
				try
				{
					Connection.Open();
					rc = true;
					return rc;
				}
				catch (Exception ex)
				{
					ProjectData.SetProjectError(ex);
					Y = ex;
					string err = Y.ToString();
					System.Threading.Thread.Sleep(100);
					Connection = null;
					System.GC.Collect();
					ProjectData.ClearProjectError();
				}

				i = (short)(i + 1);
			} while (i <= 5);
			reponse = Interaction.MsgBox("Connection KO, paramètres invalides" + "\r" + connectionString + "\r" + Y.ToString(), MsgBoxStyle.Information, "OK");

			return false;
		}

		public static bool Connexion1_DB()
		{
			bool Connexion1_DB = false;
			Exception Y;
			Connection = new OdbcConnection();
			if ((Connection.State != ConnectionState.Closed))
			{
				Connection.Close();
			}

			if ((I_type_acces == true))
			{
				Connection.ConnectionString = "DSN=" + I_DSN + ";";
			}
			else
			{
				if ((!string.IsNullOrEmpty(I_pw)))
				{
					Connection.ConnectionString = "DRIVER={" + I_drv + "};SERVER=" + I_host + ";Port=" + I_port + ";DATABASE=" + I_db + ";UID=" + I_user + ";PWD=" + I_pw + ";";
				}
				else
				{
					Connection.ConnectionString = "Driver={" + I_drv + "}; Server=" + I_host + ";Port=" + I_port + ";Database=" + I_db + ";Uid=" + I_user + ";";
				}
			}

			try
			{
				Connection.Open();
				Connexion1_DB = true;
			}
			catch (Exception ex)
			{
				ProjectData.SetProjectError(ex);
				Y = ex;
				MsgBoxResult reponse = Interaction.MsgBox("Connection KO, paramètres invalides" + "\r" + Connection.ConnectionString + "\r" + Y.ToString(), MsgBoxStyle.Information, "OK");

				ProjectData.ClearProjectError();
				return false;
			}

			return Connexion1_DB;
		}

		public static string Encode(string strString)
		{
			byte[] bytes;
			string ReturnValue = null;

			bytes = System.Text.Encoding.UTF8.GetBytes(strString);
			for (int i = 0, loopTo = Information.UBound(bytes, 1); i <= loopTo; i++)
				ReturnValue = ReturnValue + Conversions.ToString(Strings.Chr(bytes[i]));
			return ReturnValue;
		}

		public static bool NouvelleTable()
		{
			bool rc = false;
			string req, req1, req2;
			MsgBoxResult reponse = Interaction.MsgBox("Vous êtes sur le point de créer la table qui servira de coeur à votre application" + "\r" + "Le programme va aussi créer le fichier C:\\Dat2SQL.INI" + "\r" + "\r" + "Voulez-vous continuer ?", MsgBoxStyle.YesNo, "Création de la table");

			if ((reponse == MsgBoxResult.No))
			{
				rc = false;
			}
			else
			{
				if ((Operators.CompareString(I_drv.Substring(0, 2), "My", false) != 0))
				{
					req1 = "alter user " + I_user + " SET client_encoding to 'UTF8'";
					cmd = new OdbcCommand(req1, Connection);
					cmd.ExecuteNonQuery();
				}

				req = "CREATE table   " + I_table
					+ " ( tstamp bigint NOT NULL,"
					+ "recdateUTC bigint,"
					+ "recdateTZ bigint,"
					+ "winddir real,"
					+ "windspeed real,"
					+ "windgust real,"
					+ "indoorhumidity real,"
					+ "outdoorhumidity real,"
					+ "indoortemperature real,"
					+ "outdoortemperature real,"
					+ "hioutdoortemperature real,"
					+ "lowoutdoortemperature real,"
					+ "barometricpressure real,"
					+ "ch1temperature real,"
					+ "ch1humidity real,"
					+ "ch2temperature real,"
					+ "ch2humidity real,"
					+ "ch3temperature real,"
					+ "ch3humidity real,"
					+ "evapotranspiration real,"
					+ "uvindex real,"
					+ "solarradiation real,"
					+ "windchill real,"
					+ "indoorheatindex real,"
					+ "outdoorheatindex real,"
					+ "dewpoint real,"
					+ "frostpoint real,"
					+ "sealevelpressure real,"
					+ "barometer3H real,"
					+ "pressurealtitude real,"
					+ "cloudbase real,"
					+ "airdensity real,"
					+ "virtualtemperature real,"
					+ "vaporpressure real,"
					+ "windspeedrate real,"
					+ "windgustrate real,"
					+ "indoorhumidityrate real,"
					+ "soil1temperature real,"
					+ "soil1moisture real,"
					+ "leaf1Wetness real,"
					+ "soil2temperature real,"
					+ "soil2moisture real,"
					+ "leaf2Wetness real,"
					+ "soil3temperature real,"
					+ "soil3moisture real,"
					+ "leaf3Wetness real,"
					+ "soil4temperature real,"
					+ "soil4moisture real,"
					+ "leaf4Wetness real,"
					+ "outdoorhumidityrate real,"
					+ "indoortemperaturerate real,"
					+ "outdoortemperaturerate real,"
					+ "pressurerate real,"
					+ "totalrainrate real,"
					+ "ch1temperaturerate real,"
					+ "ch1humidityrate real,"
					+ "ch2temperaturerate real,"
					+ "ch2humidityrate real,"
					+ "ch3temperaturerate real,"
					+ "ch3humidityrate real,"
					+ "evapotranspirationrate real,"
					+ "uvindexrate real,"
					+ "solarradiationrate real,"
					+ "windchillrate real,"
					+ "indoorheatindexrate real,"
					+ "outdoorheatindexrate real,"
					+ "dewpointrate real,"
					+ "windrundaily real,"
					+ "degdaysheatingdaily real,"
					+ "degdayscoolingdaily real,"
					+ "moonphase real,"
					+ " UV_Dose_jour  real,"
					+ "SolarRad_Jour  real,"
					+ "degdaysheatingmonthly real,"
					+ "degdayscoolingmonthly real,"
					+ "windrunmonthly real,"
					+ "degdaysheatingyearly real,"
					+ "degdayscoolingyearly real,"
					+ "windrunyearly real,"
					+ "instantrain real ,"
					+ "rain_total real,"
					+ "rain_yearly real ,"
					+ "rain_monthly real,"
					+ "rain_daily real ,"
					+ "rain_hourly real ,"
					+ "last24hrrain real,"
					+ "rainrate real,"
					+ "hiuv real,"
					+ "hisolarrad real,"
					+ "CONSTRAINT V" + I_table + "_pkey PRIMARY KEY (Tstamp))";

				if ((Operators.CompareString(I_drv.Substring(0, 2), "My", false) == 0))
				{
					req += " ENGINE=InnoDB DEFAULT CHARSET=latin1;";

				}
				req = Encode(req);

				Console.WriteLine(req);
				Console.Write(I_table);
				Console.Write(req);
				try
				{
					cmd = new OdbcCommand(req, Connection);
					cmd.ExecuteNonQuery();
				}
				catch (Exception ex)
				{
					ProjectData.SetProjectError(ex);
					var ex1 = ex;
					reponse = Interaction.MsgBox("La table existe mais est sans doute vide" + "\r" + "Voulez-vous la détruire ?", MsgBoxStyle.YesNo, "Erreur");

					if ((reponse == MsgBoxResult.No))
					{
						rc = false;
						ProjectData.ClearProjectError();
						return rc;
					}
					else
					{
						req2 = "drop table " + I_table + ";";
						req1 = "drop table MiniMaxi" + I_table + ";";

						try
						{
							cmd = new OdbcCommand(req2, Connection);
							cmd.ExecuteNonQuery();
							cmd = new OdbcCommand(req1, Connection);
							cmd.ExecuteNonQuery();
							cmd = new OdbcCommand(req, Connection);
							cmd.ExecuteNonQuery();
						}
						catch (Exception ex2)
						{
							ProjectData.SetProjectError(ex2);
							var ex_2 = ex2;
							reponse = Interaction.MsgBox("La table n'a pas pu être créée !!!" + "\r" + ex_2.ToString(), MsgBoxStyle.Critical, "Erreur critique");

							if ((reponse == MsgBoxResult.No))
							{
								rc = false;
								ProjectData.ClearProjectError();
								return rc;
							}
							else
							{
								ProjectData.ClearProjectError();
							}
						}

						req2 = "drop table MiniMaxi" + I_table + ";";

						try
						{
							cmd = new OdbcCommand(req2, Connection);
							cmd.ExecuteNonQuery();
							cmd = new OdbcCommand(req, Connection);
							cmd.ExecuteNonQuery();
						}
						catch (Exception ex3)
						{
							ProjectData.SetProjectError(ex3);
							var ex_3 = ex3;
							ProjectData.ClearProjectError();
							return rc;
						}
						ProjectData.ClearProjectError();
					}
				}

				rc = true;
			}

			return rc;
		}

		private static bool NouvelleTableMiniMaxi()
		{
			string req;

			req = "CREATE table  MiniMaxi" + I_table + " ( tstamp bigint NOT NULL,"
				+ "recdateUTC bigint,"
				+ "recdateTZ bigint,"
				+ "t_in_mini  real,"
				+ "TStamp_t_in_mini  bigint,"
				+ "recdate_t_in_mini  bigint,"
				+ "recdateTZ_t_in_mini  bigint,"
				+ "t_in_maxi  real,"
				+ "TStamp_t_in_maxi  bigint,"
				+ "recdate_t_in_maxi  bigint,"
				+ "recdateTZp_t_in_maxi  bigint,"
				+ "t_out_mini  real,"
				+ "TStamp_t_out_mini  bigint,"
				+ "recdate_t_out_mini  bigint,"
				+ "recdateTZ_t_out_mini  bigint,"
				+ "t_out_maxi  real,"
				+ "TStamp_t_out_maxi  bigint,"
				+ "recdate_t_out_maxi  bigint,"
				+ "recdateTZ_t_out_maxi  bigint,"
				+ "h_in_mini  real,"
				+ "TStamp_h_in_mini  bigint,"
				+ "recdate_h_in_mini  bigint,"
				+ "recdateTZ_h_in_mini  bigint,"
				+ "h_in_maxi  real,"
				+ "TStamp_h_in_maxi  bigint,"
				+ "recdate_h_in_maxi  bigint,"
				+ "recdateTZ_h_in_maxi  bigint,"
				+ "h_out_mini  real,"
				+ "TStamp_h_out_mini  bigint,"
				+ "recdate_h_out_mini  bigint,"
				+ "recdateTZ_h_out_mini  bigint,"
				+ "h_out_maxi  real,"
				+ "TStamp_h_out_maxi  bigint,"
				+ "recdate_h_out_maxi  bigint,"
				+ "recdateTZ_h_out_maxi  bigint,"
				+ "chill_mini  real,"
				+ "TStamp_chill_mini  bigint,"
				+ "recdate_chill_mini  bigint,"
				+ "recdateTZ_chill_mini  bigint,"
				+ "chill_maxi  real,"
				+ "TStamp_chill_maxi  bigint,"
				+ "recdate_chill_maxi  bigint,"
				+ "recdateTZ_chill_maxi  bigint,"
				+ "dew_mini  real,"
				+ "TStamp_dew_mini  bigint,"
				+ "recdate_dew_mini  bigint,"
				+ "recdateTZ_dew_mini  bigint,"
				+ "dew_maxi  real,"
				+ "TStamp_dew_maxi  bigint,"
				+ "recdate_dew_maxi  bigint,"
				+ "recdateTZ_dew_maxi  bigint,"
				+ "bar_mini  real,"
				+ "TStamp_bar_mini  bigint,"
				+ "recdate_bar_mini  bigint,"
				+ "recdateTZ_bar_mini  bigint,"
				+ "bar_maxi  real,"
				+ "TStamp_bar_maxi  bigint,"
				+ "recdate_bar_maxi  bigint,"
				+ "recdateTZ_bar_maxi  bigint,"
				+ "vent_maxi  real,"
				+ "TStamp_vent_maxi  bigint,"
				+ "recdate_vent_maxi  bigint,"
				+ "recdateTZ_vent_maxi  bigint,"
				+ "Gust_maxi  real,"
				+ "TStamp_Gust_maxi  bigint,"
				+ "recdate_Gust_maxi  bigint,"
				+ "recdateTZ_Gust_maxi  bigint,"
				+ "UV_maxi  real,"
				+ "TStamp_UV_maxi  bigint,"
				+ "recdate_UV_maxi  bigint,"
				+ "recdateTZ_UV_maxi  bigint,"
				+ "SolarRad_maxi  real,"
				+ "TStamp_SolarRad_maxi  bigint,"
				+ "recdate_SolarRad_maxi  bigint,"
				+ "recdateTZ_SolarRad_maxi  bigint,"
				+ "Rain_jour  real,"
				+ "t_in_moy  real,"
				+ "t_out_moy  real,"
				+ "h_in_moy  real,"
				+ "h_out_moy  real,"
				+ "chill_moy  real,"
				+ "dew_moy  real,"
				+ "bar_moy  real,"
				+ "vent_moy  real,"
				+ "gust_moy  real,"
				+ " UV_Dose_jour  real,"
				+ "SolarRad_Jour  real,"
				+ " CONSTRAINT MiniMaxi" + I_table + "_pkey PRIMARY KEY (Tstamp)) ";

			if ((Operators.CompareString(I_drv.Substring(0, 2), "My", false) == 0))
			{
				req += " ENGINE=InnoDB DEFAULT CHARSET=latin1;";
			}

			try
			{
				Console.WriteLine(req);
				cmd = new OdbcCommand(req, Connection);
				cmd.ExecuteNonQuery();
				return true;
			}
			catch (Exception ex)
			{
				ProjectData.SetProjectError(ex);
				var ex1 = ex;
				string req2 = "drop table MiniMaxi" + I_table + ";";

				try
				{
					cmd = new OdbcCommand(req2, Connection);
					cmd.ExecuteNonQuery();
					cmd = new OdbcCommand(req, Connection);
					cmd.ExecuteNonQuery();
				}
				catch (Exception ex2)
				{
					ProjectData.SetProjectError(ex2);
					ex1 = ex2;
					ProjectData.ClearProjectError();
					return false;
				}
				ProjectData.ClearProjectError();
			}

			return true;
		}

		public static bool Last_DB_DATA()
		{
			bool Last_DB_DATA = false;
			bool rc = false;
			if ((Connection.State != ConnectionState.Open))
			{
				Connexion_DB();
			}

			string req;
			req = "select Tstamp,recdatetz "
				+ ",rain_total,rain_yearly,rain_monthly,rain_daily,windspeed,windrunyearly,windrunmonthly,windrundaily"
				+ ", degdaysheatingdaily,degdaysheatingmonthly,degdaysheatingyearly,degdayscoolingdaily,degdayscoolingmonthly,degdayscoolingyearly,winddir"
				+ " from " + I_table + " order by 1 desc limit 1;";

			cmd = new OdbcCommand(req, Connection);
			Reader = cmd.ExecuteReader();
			while (Reader.Read())
			{
				try
				{
					orain.OTS = Conversions.ToULong(Reader["tstamp"]);
					orain.RDTZ = Conversions.ToULong(Reader["recdatetz"]);
					orain.Total = Conversions.ToSingle(Reader["rain_total"]);
					orain.yearly = Conversions.ToSingle(Reader["rain_yearly"]);
					orain.monthly = Conversions.ToSingle(Reader["rain_monthly"]);
					orain.daily = Conversions.ToSingle(Reader["rain_daily"]);
					owindrun.yearly = Conversions.ToSingle(Reader["windrunyearly"]);
					owindrun.monthly = Conversions.ToSingle(Reader["windrunmonthly"]);
					owindrun.daily = Conversions.ToSingle(Reader["windrundaily"]);
					owindrun.winddir = Conversions.ToSingle(Reader["winddir"]);
					owindrun.windspeed = Conversions.ToSingle(Reader["windspeed"]);
					odegday.yearlyCooling = Conversions.ToSingle(Reader["degdayscoolingyearly"]);
					odegday.monthlyCooling = Conversions.ToSingle(Reader["degdayscoolingmonthly"]);
					odegday.dailyCooling = Conversions.ToSingle(Reader["degdayscoolingdaily"]);
					odegday.yearlyHeating = Conversions.ToSingle(Reader["degdaysheatingyearly"]);
					odegday.monthlyHeating = Conversions.ToSingle(Reader["degdaysheatingmonthly"]);
					odegday.dailyHeating = Conversions.ToSingle(Reader["degdaysheatingdaily"]);
				}
				catch (Exception ex)
				{
					ProjectData.SetProjectError(ex);
					var ex1 = ex;
					orain.Total = 0F;
					orain.yearly = 0F;
					orain.monthly = 0F;
					orain.daily = 0F;
					owindrun.yearly = 0F;
					owindrun.monthly = 0F;
					owindrun.daily = 0F;
					odegday.yearlyCooling = 0F;
					odegday.monthlyCooling = 0F;
					odegday.dailyCooling = 0F;
					odegday.yearlyHeating = 0F;
					odegday.monthlyHeating = 0F;
					odegday.dailyHeating = 0F;
					rc = false;
					ProjectData.ClearProjectError();
				}
			}

			Reader.Close();
			return Last_DB_DATA;
		}

		private static float pluie1H()
		{
			float pluie1H = 0;
			if ((Connection.State != ConnectionState.Open))
			{
				Connexion_DB();
			}


			string req = "select sum(instantrain) as R1H from " + I_table + " where tstamp > " + Conversions.ToString(decimal.Subtract(new decimal(DataRecord.packedTime), new decimal(3600L))) + " ;";
			cmd = new OdbcCommand(req, Connection);
			Reader = cmd.ExecuteReader();
			Reader.Read();

			try
			{
				if (Information.IsDBNull(Reader["R1H"]))
				{
					pluie1H = 0;
				}
				else
				{
					pluie1H = Conversions.ToSingle(Reader["R1H"]);
				}
			}
			catch (Exception ex)
			{
				ProjectData.SetProjectError(ex);
				Exception Y = ex;
				ProjectData.ClearProjectError();
			}

			Reader.Close();
			return pluie1H;
		}

		public static void LastHourdata()
		{

			if ((Connection.State != ConnectionState.Open))
			{
				Connexion_DB();
			}
			string req;
			req = "select count(*) as nbrecperhour"
				+ ",sum(instantrain) as R1H"
				+ ",sum(winddir) as winddir"
				+ ",sum(windspeed) as windspeed"
				+ ",sum(windgust) as windgust"
				+ ",sum(indoorhumidity) as indoorhumidity"
				+ ",sum(outdoorhumidity) as outdoorhumidity"
				+ ",sum(indoortemperature) as indoortemperature"
				+ ",sum(outdoortemperature) as outdoortemperature"
				+ ",sum(barometricpressure) as  barometricpressure"
				+ ",sum(ch1temperature) as  ch1temperature"
				+ ",sum(ch1humidity) as  ch1humidity "
				+ ",sum(ch2temperature) as ch2temperature "
				+ ",sum(ch2humidity) as ch2humidity"
				+ ",sum(ch3temperature) as ch3temperature "
				+ ",sum(ch3humidity) as ch3humidity"
				+ ",sum(evapotranspiration) as evapotranspiration"
				+ ", sum(uvindex) as uvindex"
				+ ",sum(solarradiation) as solarradiation"
				+ ",sum(windchill) as windchill"
				+ ",sum(indoorheatindex) as indoorheatindex"
				+ ",sum(outdoorheatindex) as outdoorheatindex"
				+ ",sum(dewpoint) as dewpoint"
				+ " from " + I_table + " where tstamp >= " + Conversions.ToString(decimal.Subtract(new decimal(DataRecordLive), new decimal(3600L))) + " ;";
			try
			{
				cmd = new OdbcCommand(req, Connection);
				Reader = cmd.ExecuteReader();
				Reader.Read();
				nbRecPerHour = Conversions.ToInteger(Reader["nbrecperhour"]);
				if (Information.IsDBNull(Reader["winddir"]))
				{
					Reader.Close();
					return;
				}
				Rates.winddirrate = Conversions.ToSingle(Reader["winddir"]);
				Rates.windspeedrate = Conversions.ToSingle(Reader["windspeed"]);
				Rates.windgustrate = Conversions.ToSingle(Reader["windgust"]);
				Rates.indoorhumidityrate = Conversions.ToSingle(Reader["indoorhumidity"]);
				Rates.outdoorhumidityrate = Conversions.ToSingle(Reader["outdoorhumidity"]);
				Rates.indoortemperaturerate = Conversions.ToSingle(Reader["indoortemperature"]);
				Rates.outdoortemperaturerate = Conversions.ToSingle(Reader["outdoortemperature"]);
				Rates.pressurerate = (float)(DataRecord.barometer - Conversions.ToSingle(Reader["barometricpressure"]) / (double)nbRecPerHour);
				Rates.ch1temperaturerate = Conversions.ToSingle(Reader["ch1temperature"]);
				Rates.ch1humidityrate = Conversions.ToSingle(Reader["ch1humidity"]);
				Rates.ch2temperaturerate = Conversions.ToSingle(Reader["ch2temperature"]);
				Rates.ch2humidityrate = Conversions.ToSingle(Reader["ch2humidity"]);
				Rates.ch3temperaturerate = Conversions.ToSingle(Reader["ch3temperature"]);
				Rates.ch3humidityrate = Conversions.ToSingle(Reader["ch3humidity"]);
				Rates.evapotranspirationrate = Conversions.ToSingle(Reader["evapotranspiration"]);
				Rates.uvindexrate = Conversions.ToSingle(Reader["uvindex"]);
				Rates.solarradiationrate = Conversions.ToSingle(Reader["solarradiation"]);
				Rates.windchillrate = Conversions.ToSingle(Reader["windchill"]);
				Rates.indoorheatindexrate = Conversions.ToSingle(Reader["indoorheatindex"]);
				Rates.outdoorheatindexrate = Conversions.ToSingle(Reader["outdoorheatindex"]);
				Rates.dewpointrate = Conversions.ToSingle(Reader["dewpoint"]);

				Reader.Close();
			}
			catch (Exception ex)
			{
				ProjectData.SetProjectError(ex);
				var ex1 = ex;
				nbRecPerHour = 0;
				LastHourRain = 0F;
				Rates.winddirrate = 0F;
				Rates.windspeedrate = 0F;
				Rates.windgustrate = 0F;
				Rates.indoorhumidityrate = 0F;
				Rates.outdoorhumidityrate = 0F;
				Rates.indoortemperaturerate = 0F;
				Rates.outdoortemperaturerate = 0F;
				Rates.pressurerate = 0F;
				Rates.ch1temperaturerate = 0F;
				Rates.ch1humidityrate = 0F;
				Rates.ch2temperaturerate = 0F;
				Rates.ch2humidityrate = 0F;
				Rates.ch3temperaturerate = 0F;
				Rates.ch3humidityrate = 0F;
				Rates.evapotranspirationrate = 0F;
				Rates.uvindexrate = 0F;
				Rates.solarradiationrate = 0F;
				Rates.windchillrate = 0F;
				Rates.indoorheatindexrate = 0F;
				Rates.outdoorheatindexrate = 0F;
				Rates.dewpointrate = 0F;
				LastHourRain = 0F;
				ProjectData.ClearProjectError();
			}

			DataRecord.moonphase = Moon(DataRecord.packedTime);
		}


		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.NoOptimization)]
		public static void log(string Ligne)
		{
			try
			{
				FileSystem.FileOpen(2, METEO_LOG, OpenMode.Append, OpenAccess.Write);
				FileSystem.PrintLine(2, Ligne);
				FileSystem.FileClose(2);
			}
			catch (Exception Y)
			{
				ProjectData.SetProjectError(Y);
				ProjectData.ClearProjectError();
			}
		}

		public static object Pluie24H()
		{
			if ((Connection.State != ConnectionState.Open))
			{
				Connexion_DB();
			}

			string req;
			object val;
			try
			{
				req = "select sum(instantrain) as rain from " + I_table + " where tstamp > " + Conversions.ToString(decimal.Subtract(new decimal(DataRecordLive), new decimal(86400L))) + " ;";
				cmd = new OdbcCommand(req, Connection);
				Reader = cmd.ExecuteReader();
				Reader.Read();
				val = Reader["rain"];
				if (Information.IsDBNull(val))
				{
					val = 0;
				}

				Reader.Close();
			}
			catch (Exception ex)
			{
				ProjectData.SetProjectError(ex);
				Exception Y = ex;
				val = 0;
				ProjectData.ClearProjectError();
			}

			return val;
		}

		public static double Baro3H()
		{

			if ((Connection.State != ConnectionState.Open))
			{
				Connexion_DB();
			}

			string req;
			double val;
			try
			{
				req = "select tstamp,sealevelpressure from " + I_table + " where tstamp >= " + Conversions.ToString(decimal.Subtract(new decimal(DataRecordLive), new decimal(10800L))) + " order by 1 asc limit 1;";
				cmd = new OdbcCommand(req, Connection);
				Reader = cmd.ExecuteReader();
				Reader.Read();
				val = Conversions.ToDouble(Reader["sealevelpressure"]);
				if (Information.IsDBNull(val))
				{
					val = 0;
				}
				else
				{
					val = DataRecord.sealevelpressure - val;
				}

				Reader.Close();
			}
			catch (Exception ex)
			{
				ProjectData.SetProjectError(ex);
				Exception Y = ex;
				val = 0;
				ProjectData.ClearProjectError();
			}

			return val;
		}

		public static float LastOutdoorTemp()
		{
			if ((Connection.State != ConnectionState.Open))
			{
				Connexion_DB();
			}

			string req;
			float val;
			try
			{
				req = "select outdoortemperature from " + I_table + " where tstamp >= " + Conversions.ToString(DataRecordLive) + " order by 1 asc limit 1;";
				cmd = new OdbcCommand(req, Connection);
				Reader = cmd.ExecuteReader();
				Reader.Read();
				val = Conversions.ToSingle(Reader["outdoortemperature"]);
				Reader.Close();
			}
			catch (Exception ex)
			{
				ProjectData.SetProjectError(ex);
				Exception Y = ex;
				val = 0F;
				ProjectData.ClearProjectError();
			}

			return val;
		}

		public static ulong TestTS()
		{
			if ((Connection.State != ConnectionState.Open))
			{
				Connexion_DB();
			}

			ulong val;
			try
			{
				string req = "SELECT table_name FROM information_schema.tables WHERE table_name='data2350sql'";
				cmd = new OdbcCommand(req, Connection);
				Reader = cmd.ExecuteReader();
				Reader.Read();
				if (Information.IsDBNull(Reader["table_name"]))
				{
					NouvelleTable();
					NouvelleTableMiniMaxi();
					val = 0;
					Reader.Close();
				}
				else
				{
					req = "select max(tstamp) as tstamp from " + I_table + " ;";
					cmd = new OdbcCommand(req, Connection);
					Reader = cmd.ExecuteReader();
					Reader.Read();
				}

				TstampInit = Conversions.ToULong(Reader["tstamp"]);
				val = TstampInit;
			}
			catch (Exception ex)
			{
				ProjectData.SetProjectError(ex);
				Exception Y = ex;
				Console.Write(Y.ToString());
				NouvelleTable();
				NouvelleTableMiniMaxi();
				val = 0;
				ProjectData.ClearProjectError();
			}

			Reader.Close();
			return val;
		}

		public static ulong TestTS1()
		{
			ulong returnValue;
			short i;
			i = 1;
			do
			{

				try
				{
					string req;
					try
					{
						if ((Connection.State != ConnectionState.Open))
						{
							Connexion_DB();
						}
					}
					catch (Exception ex)
					{
						ProjectData.SetProjectError(ex);
						Exception Y = ex;
						Connexion_DB();
						ProjectData.ClearProjectError();
					}

					req = "select max(tstamp) as tstamp from " + I_table + " ;";
					cmd = new OdbcCommand(req, Connection);
					Reader = cmd.ExecuteReader();
					Reader.Read();
					TstampInit = Conversions.ToULong(Reader["tstamp"]);
					Reader.Close();
					if (Information.IsDBNull(TstampInit))
					{
						returnValue = 0uL;
						return returnValue;
					}

					returnValue = TstampInit;
					return returnValue;
				}
				catch (Exception ex)
				{
					ProjectData.SetProjectError(ex);
					Exception Y = ex;
					ProjectData.ClearProjectError();
				}

				i = (short)(i + 1);
			} while (i <= 5);
			NouvelleTable();
			NouvelleTableMiniMaxi();
			DéConnexion_DB();
			returnValue = 0uL;

			return returnValue;
		}

		public static short GetTimeZoneOffset(DateTime LaDate)
		{
			TimeZone MyZone;
			short TZO;
			MyZone = TimeZone.CurrentTimeZone;
			TZO = Conversions.ToShort(MyZone.GetUtcOffset(LaDate).ToString().Substring(0, 2));
			TZO = 1;
			return TZO;
		}

		public static ulong DateStringToTimestamp(ref string Recdate)
		{
			ulong val;
			DateTime myDate;
			DateTime epoch;
			DateTime dt = new DateTime(Conversions.ToInteger(Recdate.Substring(0, 4)), Conversions.ToInteger(Recdate.Substring(4, 2)), Conversions.ToInteger(Recdate.Substring(6, 2)), Conversions.ToInteger(Recdate.Substring(8, 2)), Conversions.ToInteger(Recdate.Substring(10, 2)), 0);

			DateTime reference = dt;

			myDate = reference.ToUniversalTime();
			reference = new DateTime(1970, 1, 1, 0, 0, 0);
			dt = reference;

			epoch = dt.ToUniversalTime();
			val = (ulong)DateAndTime.DateDiff(DateInterval.Second, epoch, myDate, FirstDayOfWeek.Sunday, FirstWeekOfYear.Jan1);
			return val;
		}

		public static ulong DateStringToTimestampTz(ref string Recdate)
		{
			ulong val;
			DateTime myDate = new DateTime(Conversions.ToInteger(Recdate.Substring(0, 4)), Conversions.ToInteger(Recdate.Substring(4, 2)), Conversions.ToInteger(Recdate.Substring(6, 2)), Conversions.ToInteger(Recdate.Substring(8, 2)), Conversions.ToInteger(Recdate.Substring(10, 2)), 0);
			DateTime epoch;

			DateTime dt = new DateTime(1970, 1, 1, 0, 0, 0);
			DateTime reference = dt;
			epoch = reference.ToUniversalTime();
			val = (ulong)DateAndTime.DateDiff(DateInterval.Second, epoch, myDate, FirstDayOfWeek.Sunday, FirstWeekOfYear.Jan1);
			return val;
		}

		public static string TimestampToDateString(ref ulong _UnixTimeStamp)
		{

			DateTime dt = new DateTime(1970, 1, 1, 0, 0, 0);
			DateTime reference = dt;
			return Strings.Format(reference.AddSeconds(_UnixTimeStamp), "yyyyMMddHHmm");
		}

		public static string TimestampToLocalDateString(ref ulong _UnixTimeStamp)
		{
			DateTime dt = new DateTime(1970, 1, 1, 0, 0, 0);
			DateTime reference = dt;
			return Strings.Format(reference.AddSeconds(_UnixTimeStamp).ToLocalTime(), "yyyyMMddHHmm");
		}

		public static void Calcul_standards()
		{
			float daySpan;
			float degdayheating;
			float degdaycooling;
			try
			{
				if ((DataRecord.barometer != 0f))
				{
					DataRecord.barometer = (float)(DataRecord.barometer * (double)Coeff[1] + Offset[1]);
					DataRecord.sealevelpressure = Prel(DataRecord.barometer, Altitude) * Coeff[2] + Offset[2];
				}
				else
				{
					DataRecord.sealevelpressure = DataRecord.sealevelpressure * Coeff[2] + Offset[2];
					DataRecord.barometer = (float)(Barom(DataRecord.sealevelpressure, Altitude) * Coeff[2] + Offset[2]);
				}
				// Debut de traitement pour certaines stations
				DataRecord.windSpeed = DataRecord.windSpeed * Coeff[3] + Offset[3];
				DataRecord.hiWindSpeed = DataRecord.hiWindSpeed * Coeff[3] + Offset[3];
				DataRecord.windDirection = (short)Math.Round((double)DataRecord.windDirection + Offset[4]);
				DataRecord.rain = DataRecord.rain * Coeff[5] + Offset[5];
				DataRecord.insideTemp = DataRecord.insideTemp * Coeff[6] + Offset[6];
				if (DataRecord.outsideTemp < -100f)
				{
					DataRecord.outsideTemp = old_outsideTemp;
					DataRecord.lowOutsideTemp = old_lowoutsideTemp;
					DataRecord.hiOutsideTemp = old_hioutsideTemp;
				}
				else
				{
					DataRecord.outsideTemp = DataRecord.outsideTemp * Coeff[7] + Offset[7];
				}

				DataRecord.insideHum = (short)Math.Round(DataRecord.insideHum * (double)Coeff[8] + Offset[8]);
				DataRecord.outsideHum = (short)Math.Round(DataRecord.outsideHum * (double)Coeff[9] + Offset[9]);
				// Fin de traitement
				DataRecord.prose = PtRosee(DataRecord.outsideTemp, DataRecord.outsideHum);
				float prose = (float)DataRecord.prose;
				DataRecord.frostpoint = FrostPoint(ref DataRecord.outsideTemp, ref prose);
				DataRecord.insidedewpoint = PtRosee(DataRecord.insideTemp, DataRecord.insideHum);
				DataRecord.vaporpressure = VaporPress(DataRecord.prose);
				DataRecord.airdensity = AirDensity(DataRecord.barometer, DataRecord.outsideTemp, DataRecord.vaporpressure);
				DataRecord.virtualtemperature = VirtualT(DataRecord.barometer, DataRecord.outsideTemp, DataRecord.vaporpressure);
				DataRecord.cloudbase = CloudBase(DataRecord.outsideTemp, DataRecord.prose);
				DataRecord.windchill = WindChill(DataRecord.outsideTemp, DataRecord.windSpeed);
				DataRecord.outheatindex = DataRecord.outsideTemp;
				if ((DataRecord.outsideTemp > 25f & DataRecord.outsideHum > 40))
				{
					DataRecord.outheatindex = Humidex(DataRecord.outsideTemp, DataRecord.prose);
				}

				DataRecord.inheatindex = DataRecord.insideTemp;
				if ((DataRecord.insideTemp > 25f & DataRecord.insideHum > 40))
				{
					DataRecord.inheatindex = Humidex(DataRecord.insideTemp, DataRecord.prose);
				}

				DataRecord.pressaltitude = PressAltitude(DataRecord.barometer);
				DataRecord.barometer3h = Baro3H();
				DataRecord.moonphase = 0;
				daySpan = (float)(DataRecord.windSpeed * DataRecord.archiveInterval / 1440.0);
				degdaycooling = 0;
				degdayheating = 0;

				if ((DataRecord.outsideTemp > TriggerCool))
				{
					degdaycooling = (float)((DataRecord.outsideTemp - TriggerCool) * DataRecord.archiveInterval / 1440.0);
				}

				if ((DataRecord.outsideTemp < TriggerHeat))
				{
					degdayheating = (float)((TriggerHeat - DataRecord.outsideTemp) * DataRecord.archiveInterval / 1440.0);
				}

				if ((Operators.CompareString(Conversions.ToString(DataRecord.recdateTZ).Substring(0, 4), Conversions.ToString(orain.RDTZ).Substring(0, 4), false) != 0))
				{
					orain.yearly = DataRecord.rain;
					orain.monthly = DataRecord.rain;
					orain.daily = DataRecord.rain;
					owindrun.daily = daySpan;
					owindrun.monthly = daySpan;
					owindrun.yearly = daySpan;
					odegday.dailyHeating = degdayheating;
					odegday.dailyCooling = degdaycooling;
					odegday.monthlyHeating = degdayheating;
					odegday.monthlyCooling = degdaycooling;
					odegday.yearlyHeating = degdayheating;
					odegday.yearlyCooling = degdaycooling;
				}
				else if ((Operators.CompareString(Conversions.ToString(DataRecord.recdateTZ).Substring(4, 2), Conversions.ToString(orain.RDTZ).Substring(4, 2), false) != 0))
				{
					orain.monthly = DataRecord.rain;
					orain.daily = DataRecord.rain;
					owindrun.daily = daySpan;
					owindrun.monthly = daySpan;
					odegday.dailyHeating = degdayheating;
					odegday.dailyCooling = degdaycooling;
					odegday.monthlyHeating = degdayheating;
					odegday.monthlyCooling = degdaycooling;
				}
				else if ((Operators.CompareString(Conversions.ToString(DataRecord.recdateTZ).Substring(6, 2), Conversions.ToString(orain.RDTZ).Substring(6, 2), false) != 0))
				{
					orain.daily = DataRecord.rain;
					owindrun.daily = daySpan;
					odegday.dailyHeating = degdayheating;
					odegday.dailyCooling = degdaycooling;
				}

				DataRecord.degdaysheatingdaily = (float)odegday.dailyHeating + degdayheating;
				DataRecord.degdayscoolingdaily = (float)odegday.dailyCooling + degdaycooling;
				DataRecord.degdaysheatingmonthly = (float)odegday.monthlyHeating + degdayheating;
				DataRecord.degdayscoolingmonthly = (float)odegday.monthlyCooling + degdaycooling;
				DataRecord.degdaysheatingyearly = (float)odegday.yearlyHeating + degdayheating;
				DataRecord.degdayscoolingyearly = (float)odegday.yearlyCooling + degdaycooling;
				DataRecord.windrundaily = (float)owindrun.daily + daySpan;
				DataRecord.windrunmonthly = (float)owindrun.monthly + daySpan;
				DataRecord.windrunyearly = (float)owindrun.yearly + daySpan;
				if (!PluieTot)
				{
					DataRecord.rain_total = (float)orain.Total + DataRecord.rain;
				}

				DataRecord.rain_yearly = (float)orain.yearly + DataRecord.rain;
				DataRecord.rain_monthly = (float)orain.monthly + DataRecord.rain;

				if (Information.IsDBNull(pluie1H()))
				{
					DataRecord.rain_1hour = DataRecord.rain;
				}
				else
				{
					DataRecord.rain_1hour = (float)((double)pluie1H() + (double)DataRecord.rain);
				}

				DataRecord.rain_daily = (float)orain.daily + DataRecord.rain;
				if (Information.IsDBNull(Pluie24H()))
				{
					DataRecord.last24hrrain = DataRecord.rain;
				}
				else
				{
					DataRecord.last24hrrain = (float)(Conversions.ToDouble(Pluie24H()) + (double)DataRecord.rain);
				}
			}
			catch (Exception ex)
			{
				ProjectData.SetProjectError(ex);
				Exception Y = ex;
				ProjectData.ClearProjectError();
			}

			Calcul_Rates(DataRecord.archiveInterval);
		}

		private static void Calcul_Rates(byte intervalle)
		{
			LastHourdata();
			if ((nbRecPerHour > 0))
			{
				try
				{

					// Récupération de la pluie sur la dernière heure
					Rates.rainrate = (float)(DataRecord.rain * (double)nbRecPerHour);
					Rates.windspeedrate = (float)((DataRecord.windSpeed + (double)Rates.windspeedrate) / (double)nbRecPerHour - DataRecord.windSpeed);
					Rates.windgustrate = (float)((DataRecord.hiWindSpeed + (double)Rates.windgustrate) / (double)nbRecPerHour - DataRecord.hiWindSpeed);
					Rates.indoorhumidityrate = (float)((DataRecord.insideHum + (double)Rates.indoorhumidityrate) / (double)nbRecPerHour - DataRecord.insideHum);
					Rates.outdoorhumidityrate = (float)((DataRecord.outsideHum + (double)Rates.outdoorhumidityrate) / (double)nbRecPerHour - DataRecord.outsideHum);
					Rates.indoortemperaturerate = (float)((DataRecord.insideTemp + (double)Rates.indoortemperaturerate) / (double)nbRecPerHour - DataRecord.insideTemp);
					Rates.outdoortemperaturerate = (float)((DataRecord.outsideTemp + (double)Rates.outdoortemperaturerate) / (double)nbRecPerHour - DataRecord.outsideTemp);
					Rates.totalrainrate = (float)((DataRecord.rain + (double)Rates.rainrate) / (double)nbRecPerHour - DataRecord.rain);
					Rates.ch1temperaturerate = (float)((DataRecord.ch1temperature + (double)Rates.ch1temperaturerate) / (double)nbRecPerHour - DataRecord.ch1temperature);
					Rates.ch1humidityrate = (float)((DataRecord.ch1humidity + (double)Rates.ch1humidityrate) / (double)nbRecPerHour - DataRecord.ch1humidity);
					Rates.ch2temperaturerate = (float)((DataRecord.ch2temperature + (double)Rates.ch2temperaturerate) / (double)nbRecPerHour - DataRecord.ch2temperature);
					Rates.ch2humidityrate = (float)((DataRecord.ch2humidity + (double)Rates.ch2humidityrate) / (double)nbRecPerHour - DataRecord.ch2humidity);
					Rates.ch3temperaturerate = (float)((DataRecord.ch3temperature + (double)Rates.ch3temperaturerate) / (double)nbRecPerHour - DataRecord.ch3temperature);
					Rates.ch3humidityrate = (float)((DataRecord.ch3humidity + (double)Rates.ch3humidityrate) / (double)nbRecPerHour - DataRecord.ch3humidity);
					Rates.evapotranspirationrate = (float)((DataRecord.ET + (double)Rates.evapotranspirationrate) / (double)nbRecPerHour - DataRecord.ET);
					Rates.uvindexrate = (float)((DataRecord.UV + (double)Rates.uvindexrate) / (double)nbRecPerHour - DataRecord.UV);
					Rates.solarradiationrate = (float)((DataRecord.solarRad + (double)Rates.solarradiationrate) / (double)nbRecPerHour - DataRecord.solarRad);
					Rates.windchillrate = (float)((DataRecord.windchill + (double)Rates.windchillrate) / (double)nbRecPerHour - DataRecord.windchill);
					Rates.indoorheatindexrate = (float)(DataRecord.inheatindex + (double)Rates.indoorheatindexrate) / nbRecPerHour - (float)DataRecord.inheatindex;
					Rates.outdoorheatindexrate = (float)((DataRecord.outheatindex + (double)Rates.outdoorheatindexrate) / (double)nbRecPerHour - DataRecord.outheatindex);
					Rates.dewpointrate = (float)((DataRecord.prose + (double)Rates.dewpointrate) / (double)nbRecPerHour - DataRecord.prose);
					if (float.IsNaN(Rates.dewpointrate))
					{
						Rates.dewpointrate = 0;
					}
				}
				catch (Exception ex)
				{
					ProjectData.SetProjectError(ex);
					Exception Y = ex;
					ProjectData.ClearProjectError();
				}
			}
		}

		public static void Save_MinMax()
		{

		}

		public static double Log10(ref double number)
		{

			double Log10 = Math.Log(number) / 2.30258509299405;
			return Log10;
		}

		public static float FahrenheitToCelsius(float F)
		{
			float FahrenheitToCelsius = (float)Math.Round((F / 10f - 32) / 1.8d, 1);
			return FahrenheitToCelsius;
		}

		public static float InchHgToHectopascal(float Hg)
		{
			float InchHgToHectopascal = (float)(Hg * 0.0338639d);
			return InchHgToHectopascal;
		}

		public static double InchToCentimetre(float Inch)
		{
			double InchToCentimetre = (float)Math.Round(Inch / 2.54d, 2);
			return InchToCentimetre;
		}

		private static double VaporPress(double PRose)
		{
			double VaporPress = (float)Math.Round(6.1078d * Math.Pow(10d, 7.5d * PRose / (237.3d + PRose)), 1);
			return VaporPress;
		}

		private static double VaporPressSatur(float TempO)
		{
			double VaporPressSatur = (float)(6.1078d * Math.Pow(10d, 7.5d * TempO / (TempO + 237.7d)));
			return VaporPressSatur;
		}

		private static double AirDensity(float PA, float T, double Press)
		{
			double AirDensity;
			double p;
			p = 6.1078d * Math.Pow(10d, 7.5d * T / (T + 237.3d));
			AirDensity = (float)Math.Round(PA * 100 / (287.05d * (T + 273.15d)) + p * 100 / (461.495d * (T + 273.15d)), 4);
			return AirDensity;
		}

		private static float Evapo(float VP, float VPA, float V)
		{
			float Evapo = (float)Math.Round(484.0d * (1.0d + 0.6d * (V / 3.6d) * (VPA - VP)) / 10d, 1);
			return Evapo;
		}

		private static double VirtualT(float PA, float T, double Press)
		{
			double VirtualT = (float)Math.Round((T + 273.15d) / (1.0d - 0.378 * (Press / PA)) - 273.15, 1);
			return VirtualT;
		}

		private static double PtRosee(float T, float H)
		{
			double PtRosee;
			double X, Y;
			X = 6.1078d * Math.Pow(10d, 7.5d * T / (T + 237.3d));
			double numerator = X * H / 611.0d;
			double denominator = X * H / 611.0d;
			Y = 237.7d * Log10(ref numerator) / (7.5d - Log10(ref denominator));
			PtRosee = Math.Round(Y, 1);

			return PtRosee;
		}

		private static double CloudBase(float T, double Prose)
		{
			double CloudBase = Math.Round((T - Prose) * 1000 / 8.01);
			return CloudBase;
		}

		private static double WindChill(float T, float V)
		{
			double WindChill;
			WindChill = T;
			if ((V > 5f & T < 5f))
			{
				WindChill = Math.Round(13.12d + 0.6215 * T - 11.37 * Math.Pow(V, 0.16d) + 0.3965 * T * Math.Pow(V, 0.16d), 1);
			}

			return WindChill;
		}

		public static double Prel(float P, float A)
		{
			double Prel = P + A * 0.120482;
			return Prel;
		}

		public static double Barom(double P, float A)
		{

			return P - A * 0.120482;
		}

		private static double PressAltitude(float P)
		{
			double PressAltitude = (1d - Math.Pow(P / 1013.25d, 0.190263d)) * 44307.69;
			return PressAltitude;

		}

		private static double Humidex(float T, double Prose)
		{
			double Humidex = T;
			if ((T > 25f))
			{
				Humidex = Math.Round(T + 0.5555d * (6.11d * Math.Exp(5417.753d * (0.0036608d - 1d / (273.16d + Conversion.Val(Prose)))) - 10d), 1);
			}

			return Humidex;
		}

		public static float FrostPoint(ref float T, ref float Prose)
		{
			float FrostPoint;
			float Result;
			double logt;
			logt = 1.0d;
			if (T < 0)
			{
				double lg;
				lg = -T;
				logt = -Log10(ref lg);
			}
			Result = (float)(Prose + 2671.02d / (2954.61d / (T + 0.001d) + 2.193665d * logt - 13.3448d) - T);
			if (Result > 0.0d)
			{
				Result = 0f;
			}
			FrostPoint = (float)Math.Round(Result, 4);
			return FrostPoint;
		}

		private static int HeureEte(ulong timestamp)
		{
			int val = 1;
			DateTime dt = new DateTime(1970, 1, 1, 0, 0, 0);
			DateTime RefDate = dt;
			DateTime myDate =RefDate.ToUniversalTime();
			DateTime sometime = myDate.AddSeconds(timestamp);
			if ((decimal.Compare(new decimal(timestamp), new decimal(annees[sometime.Year, 0])) >= 0 & decimal.Compare(new decimal(timestamp), new decimal(annees[sometime.Year, 1])) <= 0))
			{
				val = 2;
			}

			return val;
		}

		public static int CalcHeureEte(int annee)
		{
			var val = default(int);
			DateTime RefDate,myDate;
			string d;
			short i;

			DateTime dt = new DateTime(1970, 1, 1, 0, 0, 0);
			RefDate = dt;
			myDate= RefDate.ToUniversalTime();
			d = "25/03/" + Conversions.ToString(annee) + " 02:00:00";
			i = (short)DateAndTime.Weekday(Conversions.ToDate(d), FirstDayOfWeek.Monday);

			annees[annee, 0] = DateAndTime.DateDiff(DateInterval.Second, myDate, Conversions.ToDate(Conversions.ToString(32 - i) + d.Substring(2)).ToUniversalTime(), FirstDayOfWeek.Sunday, FirstWeekOfYear.Jan1);
			d = "25/10/" + Conversions.ToString(annee) + " 02:00:00";
			i = (short)DateAndTime.Weekday(Conversions.ToDate(d), FirstDayOfWeek.Monday);
			annees[annee, 1] = DateAndTime.DateDiff(DateInterval.Second, myDate, Conversions.ToDate(Conversions.ToString(32 - i) + d.Substring(2)).ToUniversalTime(), FirstDayOfWeek.Sunday, FirstWeekOfYear.Jan1);
			return val;
		}

		public static float Moon(ulong TS)
		{
			float Moon;
			DateTime DateLoc;
			double MoonPhase1;
			DateLoc = TS2Datetime(TS);
			// calcul de %
			MoonPhase1 = MoonPhase(DateLoc);
			Moon = Conversions.ToSingle(MoonPhase1.ToString("F2"));
			return Moon;
		}

		public static double MoonPhase(DateTime dateUtc)
		{
			double MoonPhase;
			var daysSinceNew = (dateUtc - new DateTime(1900, 1, 1)).TotalDays;

			// cycle = mois lunaire (29.53 jours)
			var cycle = daysSinceNew * 0.03386319 - 12.5d;

			// phaseDay = le jour dans ce cycle
			var phaseDay = Math.IEEERemainder(cycle, 1) * 29.53059d;

			if (phaseDay < 0.0)
			{
				MoonPhase = 29.53059d + phaseDay;
			}
			else
			{
				MoonPhase = phaseDay;
			}

			return MoonPhase;
		}

		private static DateTime TS2Datetime(ulong TS)
		{
			DateTime dt = new DateTime(1970, 1, 1, 0, 0, 0, 0);
			DateTime origin = dt;
			DateTime TS2Datetime = origin.AddSeconds(TS);
			return TS2Datetime;
		}
	}
}

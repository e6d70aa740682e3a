using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System;
using System.Data;
using System.Data.Odbc;
using System.Runtime.CompilerServices;

namespace DB
{
	[StandardModule]
	internal sealed class MinMax
	{
		public struct AverageSet
		{
			public float t_in_moy;

			public float t_out_moy;

			public float h_in_moy;

			public float h_out_moy;

			public float chill_moy;

			public float dew_moy;

			public float bar_moy;

			public float vent_moy;

			public float gust_moy;

			public float rain_jour;

			public float UV_jour;

			public float SolarRad_Jour;
		}

		public struct _SONDE
		{
			public float ValSonde;

			public ulong Tstamp;

			public ulong RecDate;

			public ulong RecDateTZ;
		}

		public struct _MINMAX
		{
			public ulong Tstamp;

			public ulong RecDate;

			public ulong RecDateTZ;

			public MinMax.AverageSet Moy;
		}

		[VBFixedArray(32)]
		public static MinMax._SONDE[] Sonde;

		public static ulong TstampStart;

		public static ulong RecdateStart;

		public static ulong RecdateTZStart;

		private static MinMax._MINMAX DayRecord = default(MinMax._MINMAX);

		private static MinMax._MINMAX MinMax1 = default(MinMax._MINMAX);

		public static void Init_Sonde(float Value, int i)
		{
			MinMax.Sonde[i].ValSonde = Value;

			MinMax.Sonde[i].Tstamp = MeteoDatabase.DataRecord.packedTime;

			MinMax.Sonde[i].RecDate = Conversions.ToULong(MeteoDatabase.TimestampToDateString(ref MinMax.Sonde[i].Tstamp));

			MinMax.Sonde[i].RecDateTZ = Conversions.ToULong(MeteoDatabase.TimestampToLocalDateString(ref MinMax.Sonde[i].Tstamp));
		}

		public static void Min_Sonde(float Value, int i)
		{
			if (Value <= MinMax.Sonde[i].ValSonde)
			{
				MinMax.Sonde[i].ValSonde = Value;

				MinMax.Sonde[i].Tstamp = MeteoDatabase.DataRecord.packedTime;

				MinMax.Sonde[i].RecDate = Conversions.ToULong(MeteoDatabase.TimestampToDateString(ref MinMax.Sonde[i].Tstamp));

				MinMax.Sonde[i].RecDateTZ = Conversions.ToULong(MeteoDatabase.TimestampToLocalDateString(ref MinMax.Sonde[i].Tstamp));
			}
		}

		public static void Max_Sonde(float Value, int i)
		{
			if (Value >= MinMax.Sonde[i].ValSonde)
			{
				MinMax.Sonde[i].ValSonde = Value;

				MinMax.Sonde[i].Tstamp = MeteoDatabase.DataRecord.packedTime;

				MinMax.Sonde[i].RecDate = Conversions.ToULong(MeteoDatabase.TimestampToDateString(ref MinMax.Sonde[i].Tstamp));

				MinMax.Sonde[i].RecDateTZ = Conversions.ToULong(MeteoDatabase.TimestampToLocalDateString(ref MinMax.Sonde[i].Tstamp));
			}
		}

		public static void Charge_MinMax()
		{
			string text = (MinMax.DayRecord.RecDateTZ != 0uL) ? MinMax.DayRecord.RecDateTZ.ToString().Substring(6, 2) : "  ";

			if (Operators.CompareString(text, MeteoDatabase.DataRecord.recdateTZ.ToString().Substring(6, 2), false) != 0)
			{
				MinMax.DayRecord.Tstamp = MeteoDatabase.DataRecord.packedTime;

				MinMax.DayRecord.RecDate = Conversions.ToULong(MeteoDatabase.TimestampToDateString(ref MinMax.DayRecord.Tstamp));

				MinMax.DayRecord.RecDateTZ = Conversions.ToULong(MeteoDatabase.TimestampToLocalDateString(ref MinMax.DayRecord.Tstamp));

				MinMax.InsertMinMax();

				MinMax.Init_Sonde(MeteoDatabase.DataRecord.insideTemp, 1);

				MinMax.Init_Sonde(MeteoDatabase.DataRecord.insideTemp, 2);

				MinMax.Init_Sonde(MeteoDatabase.DataRecord.outsideTemp, 3);

				MinMax.Init_Sonde(MeteoDatabase.DataRecord.outsideTemp, 4);

				MinMax.Init_Sonde(MeteoDatabase.DataRecord.insideHum, 5);

				MinMax.Init_Sonde(MeteoDatabase.DataRecord.insideHum, 6);

				MinMax.Init_Sonde(MeteoDatabase.DataRecord.outsideHum, 7);

				MinMax.Init_Sonde(MeteoDatabase.DataRecord.outsideHum, 8);

				MinMax.Init_Sonde((float)MeteoDatabase.DataRecord.windchill, 9);

				MinMax.Init_Sonde((float)MeteoDatabase.DataRecord.windchill, 10);

				MinMax.Init_Sonde((float)MeteoDatabase.DataRecord.prose, 11);

				MinMax.Init_Sonde((float)MeteoDatabase.DataRecord.prose, 12);

				MinMax.Init_Sonde(MeteoDatabase.DataRecord.barometer, 13);

				MinMax.Init_Sonde(MeteoDatabase.DataRecord.barometer, 14);

				MinMax.Init_Sonde(MeteoDatabase.DataRecord.windSpeed, 15);

				MinMax.Init_Sonde(MeteoDatabase.DataRecord.hiWindSpeed, 16);

				MinMax.Init_Sonde(MeteoDatabase.DataRecord.hiUV, 17);

				MinMax.Init_Sonde(MeteoDatabase.DataRecord.hisolarRad, 18);

				MinMax.UpdateMinMax();
			}
			else
			{
				MinMax.Min_Sonde(MeteoDatabase.DataRecord.insideTemp, 1);

				MinMax.Max_Sonde(MeteoDatabase.DataRecord.insideTemp, 2);

				MinMax.Min_Sonde(MeteoDatabase.DataRecord.outsideTemp, 3);

				MinMax.Max_Sonde(MeteoDatabase.DataRecord.outsideTemp, 4);

				MinMax.Min_Sonde(MeteoDatabase.DataRecord.insideHum, 5);

				MinMax.Max_Sonde(MeteoDatabase.DataRecord.insideHum, 6);

				MinMax.Min_Sonde(MeteoDatabase.DataRecord.outsideHum, 7);

				MinMax.Max_Sonde(MeteoDatabase.DataRecord.outsideHum, 8);

				MinMax.Min_Sonde((float)MeteoDatabase.DataRecord.windchill, 9);

				MinMax.Max_Sonde((float)MeteoDatabase.DataRecord.windchill, 10);

				MinMax.Min_Sonde((float)MeteoDatabase.DataRecord.prose, 11);

				MinMax.Max_Sonde((float)MeteoDatabase.DataRecord.prose, 12);

				MinMax.Min_Sonde(MeteoDatabase.DataRecord.barometer, 13);

				MinMax.Max_Sonde(MeteoDatabase.DataRecord.barometer, 14);

				MinMax.Max_Sonde(MeteoDatabase.DataRecord.windSpeed, 15);

				MinMax.Max_Sonde(MeteoDatabase.DataRecord.hiWindSpeed, 16);

				MinMax.Max_Sonde(MeteoDatabase.DataRecord.hiUV, 17);

				MinMax.Max_Sonde(MeteoDatabase.DataRecord.hisolarRad, 18);

				MinMax.CalcAvg();

				MinMax.UpdateMinMax();
			}
		}

		private static void InsertMinMax()
		{
			string text = "";

			if (MeteoDatabase.Connection.State != ConnectionState.Open)
			{
				MeteoDatabase.Connexion_DB();
			}
			try
			{
				text = string.Concat(new string[]
				{
					"INSERT INTO MiniMaxi",
					MeteoDatabase.I_table,
					" (Tstamp,recdateUTC,recdateTZ ) VALUES (",
					Conversions.ToString(MinMax.DayRecord.Tstamp),
					",",
					Conversions.ToString(MinMax.DayRecord.RecDate),
					",",
					Conversions.ToString(MinMax.DayRecord.RecDateTZ),
					"); "
				});

				Module1.cmd = new OdbcCommand(text, MeteoDatabase.Connection);

				Module1.cmd.ExecuteNonQuery();
			}
			catch (Exception ex)
			{
				ProjectData.SetProjectError(ex);

				string text2 = string.Concat(new string[]
				{
					"DELETE FROM MiniMaxi",
					MeteoDatabase.I_table,
					" WHERE Tstamp = ",
					Conversions.ToString(MinMax.DayRecord.Tstamp),
					" ;"
				});
				try
				{
					Module1.cmd = new OdbcCommand(text2, MeteoDatabase.Connection);

					Module1.cmd.ExecuteNonQuery();

					Module1.cmd = new OdbcCommand(text, MeteoDatabase.Connection);

					Module1.cmd.ExecuteNonQuery();
				}
				catch (Exception ex2)
				{
					ProjectData.SetProjectError(ex2);

					ProjectData.ClearProjectError();
				}

				ProjectData.ClearProjectError();
			}
		}

		private static void UpdateMinMax()
		{
			string text = "";

			if (MeteoDatabase.Connection.State != ConnectionState.Open)
			{
				MeteoDatabase.Connexion_DB();
			}
			try
			{
				text = string.Concat(new string[]
				{
					"UPDATE MiniMaxi",
					MeteoDatabase.I_table,
					"  SET t_in_mini = ",
					MeteoDatabase.FormatOneDecimal((double)MinMax.Sonde[1].ValSonde),
					" ,TStamp_t_in_mini = ",
					MeteoDatabase.FormatOneDecimal((double)MinMax.Sonde[1].Tstamp),
					" ,recdate_t_in_mini = ",
					MeteoDatabase.FormatOneDecimal((double)MinMax.Sonde[1].RecDate),
					" ,recdateTZ_t_in_mini = ",
					MeteoDatabase.FormatOneDecimal((double)MinMax.Sonde[1].RecDateTZ),
					" ,t_in_maxi = ",
					MeteoDatabase.FormatOneDecimal((double)MinMax.Sonde[2].ValSonde),
					" ,TStamp_t_in_maxi = ",
					MeteoDatabase.FormatOneDecimal((double)MinMax.Sonde[2].Tstamp),
					" ,recdate_t_in_maxi = ",
					MeteoDatabase.FormatOneDecimal((double)MinMax.Sonde[2].RecDate),
					" ,recdateTZp_t_in_maxi = ",
					MeteoDatabase.FormatOneDecimal((double)MinMax.Sonde[2].RecDateTZ),
					" ,t_out_mini = ",
					MeteoDatabase.FormatOneDecimal((double)MinMax.Sonde[3].ValSonde),
					" ,TStamp_t_out_mini = ",
					MeteoDatabase.FormatOneDecimal((double)MinMax.Sonde[3].Tstamp),
					" ,recdate_t_out_mini = ",
					MeteoDatabase.FormatOneDecimal((double)MinMax.Sonde[3].RecDate),
					" ,recdateTZ_t_out_mini = ",
					MeteoDatabase.FormatOneDecimal((double)MinMax.Sonde[3].RecDateTZ),
					" ,t_out_maxi = ",
					MeteoDatabase.FormatOneDecimal((double)MinMax.Sonde[4].ValSonde),
					" ,TStamp_t_out_maxi = ",
					MeteoDatabase.FormatOneDecimal((double)MinMax.Sonde[4].Tstamp),
					" ,recdate_t_out_maxi = ",
					MeteoDatabase.FormatOneDecimal((double)MinMax.Sonde[4].RecDate),
					" ,recdateTZ_t_out_maxi = ",
					MeteoDatabase.FormatOneDecimal((double)MinMax.Sonde[4].RecDateTZ),
					" ,h_in_mini = ",
					MeteoDatabase.FormatOneDecimal((double)MinMax.Sonde[5].ValSonde),
					" ,TStamp_h_in_mini = ",
					MeteoDatabase.FormatOneDecimal((double)MinMax.Sonde[5].Tstamp),
					" ,recdate_h_in_mini = ",
					MeteoDatabase.FormatOneDecimal((double)MinMax.Sonde[5].RecDate),
					" ,recdateTZ_h_in_mini = ",
					MeteoDatabase.FormatOneDecimal((double)MinMax.Sonde[5].RecDateTZ),
					" ,h_in_maxi = ",
					MeteoDatabase.FormatOneDecimal((double)MinMax.Sonde[6].ValSonde),
					" ,TStamp_h_in_maxi = ",
					MeteoDatabase.FormatOneDecimal((double)MinMax.Sonde[6].Tstamp),
					" ,recdate_h_in_maxi = ",
					MeteoDatabase.FormatOneDecimal((double)MinMax.Sonde[6].RecDate),
					" ,recdateTZ_h_in_maxi = ",
					MeteoDatabase.FormatOneDecimal((double)MinMax.Sonde[6].RecDateTZ),
					" ,h_out_mini = ",
					MeteoDatabase.FormatOneDecimal((double)MinMax.Sonde[7].ValSonde),
					" ,TStamp_h_out_mini = ",
					MeteoDatabase.FormatOneDecimal((double)MinMax.Sonde[7].Tstamp),
					" ,recdate_h_out_mini = ",
					MeteoDatabase.FormatOneDecimal((double)MinMax.Sonde[7].RecDate),
					" ,recdateTZ_h_out_mini = ",
					MeteoDatabase.FormatOneDecimal((double)MinMax.Sonde[7].RecDateTZ),
					" ,h_out_maxi = ",
					MeteoDatabase.FormatOneDecimal((double)MinMax.Sonde[8].ValSonde),
					" ,TStamp_h_out_maxi = ",
					MeteoDatabase.FormatOneDecimal((double)MinMax.Sonde[8].Tstamp),
					" ,recdate_h_out_maxi = ",
					MeteoDatabase.FormatOneDecimal((double)MinMax.Sonde[8].RecDate),
					" ,recdateTZ_h_out_maxi = ",
					MeteoDatabase.FormatOneDecimal((double)MinMax.Sonde[8].RecDateTZ),
					" ,chill_mini = ",
					MeteoDatabase.FormatOneDecimal((double)MinMax.Sonde[9].ValSonde),
					" ,TStamp_chill_mini = ",
					MeteoDatabase.FormatOneDecimal((double)MinMax.Sonde[9].Tstamp),
					" ,recdate_chill_mini = ",
					MeteoDatabase.FormatOneDecimal((double)MinMax.Sonde[9].RecDate),
					" ,recdateTZ_chill_mini = ",
					MeteoDatabase.FormatOneDecimal((double)MinMax.Sonde[9].RecDateTZ),
					" ,chill_maxi = ",
					MeteoDatabase.FormatOneDecimal((double)MinMax.Sonde[10].ValSonde),
					" ,TStamp_chill_maxi = ",
					MeteoDatabase.FormatOneDecimal((double)MinMax.Sonde[10].Tstamp),
					" ,recdate_chill_maxi = ",
					MeteoDatabase.FormatOneDecimal((double)MinMax.Sonde[10].RecDate),
					" ,recdateTZ_chill_maxi = ",
					MeteoDatabase.FormatOneDecimal((double)MinMax.Sonde[10].RecDateTZ),
					" ,dew_mini = ",
					MeteoDatabase.FormatOneDecimal((double)MinMax.Sonde[11].ValSonde),
					" ,TStamp_dew_mini = ",
					MeteoDatabase.FormatOneDecimal((double)MinMax.Sonde[11].Tstamp),
					" ,recdate_dew_mini = ",
					MeteoDatabase.FormatOneDecimal((double)MinMax.Sonde[11].RecDate),
					" ,recdateTZ_dew_mini = ",
					MeteoDatabase.FormatOneDecimal((double)MinMax.Sonde[11].RecDateTZ),
					" ,dew_maxi = ",
					MeteoDatabase.FormatOneDecimal((double)MinMax.Sonde[12].ValSonde),
					" ,TStamp_dew_maxi = ",
					MeteoDatabase.FormatOneDecimal((double)MinMax.Sonde[12].Tstamp),
					" ,recdate_dew_maxi = ",
					MeteoDatabase.FormatOneDecimal((double)MinMax.Sonde[12].RecDate),
					" ,recdateTZ_dew_maxi = ",
					MeteoDatabase.FormatOneDecimal((double)MinMax.Sonde[12].RecDateTZ),
					" ,bar_mini = ",
					MeteoDatabase.FormatOneDecimal((double)MinMax.Sonde[13].ValSonde),
					" ,TStamp_bar_mini = ",
					MeteoDatabase.FormatOneDecimal((double)MinMax.Sonde[13].Tstamp),
					" ,recdate_bar_mini = ",
					MeteoDatabase.FormatOneDecimal((double)MinMax.Sonde[13].RecDate),
					" ,recdateTZ_bar_mini = ",
					MeteoDatabase.FormatOneDecimal((double)MinMax.Sonde[13].RecDateTZ),
					" ,bar_maxi = ",
					MeteoDatabase.FormatOneDecimal((double)MinMax.Sonde[14].ValSonde),
					" ,TStamp_bar_maxi = ",
					MeteoDatabase.FormatOneDecimal((double)MinMax.Sonde[14].Tstamp),
					" ,recdate_bar_maxi = ",
					MeteoDatabase.FormatOneDecimal((double)MinMax.Sonde[14].RecDate),
					" ,recdateTZ_bar_maxi = ",
					MeteoDatabase.FormatOneDecimal((double)MinMax.Sonde[14].RecDateTZ),
					" ,vent_maxi = ",
					MeteoDatabase.FormatOneDecimal((double)MinMax.Sonde[15].ValSonde),
					" ,TStamp_vent_maxi = ",
					MeteoDatabase.FormatOneDecimal((double)MinMax.Sonde[15].Tstamp),
					" ,recdate_vent_maxi = ",
					MeteoDatabase.FormatOneDecimal((double)MinMax.Sonde[15].RecDate),
					" ,recdateTZ_vent_maxi = ",
					MeteoDatabase.FormatOneDecimal((double)MinMax.Sonde[15].RecDateTZ),
					" ,Gust_maxi = ",
					MeteoDatabase.FormatOneDecimal((double)MinMax.Sonde[16].ValSonde),
					" ,TStamp_Gust_maxi = ",
					MeteoDatabase.FormatOneDecimal((double)MinMax.Sonde[16].Tstamp),
					" ,recdate_Gust_maxi = ",
					MeteoDatabase.FormatOneDecimal((double)MinMax.Sonde[16].RecDate),
					" ,recdateTZ_Gust_maxi = ",
					MeteoDatabase.FormatOneDecimal((double)MinMax.Sonde[16].RecDateTZ),
					" ,UV_maxi = ",
					MeteoDatabase.FormatOneDecimal((double)(MinMax.Sonde[17].ValSonde / 10f)),
					" ,TStamp_UV_maxi = ",
					MeteoDatabase.FormatOneDecimal((double)MinMax.Sonde[17].Tstamp),
					" ,recdate_UV_maxi = ",
					MeteoDatabase.FormatOneDecimal((double)MinMax.Sonde[17].RecDate),
					" ,recdateTZ_UV_maxi = ",
					MeteoDatabase.FormatOneDecimal((double)MinMax.Sonde[17].RecDateTZ),
					" ,SolarRad_maxi = ",
					MeteoDatabase.FormatOneDecimal((double)MinMax.Sonde[18].ValSonde),
					" ,TStamp_SolarRad_maxi = ",
					MeteoDatabase.FormatOneDecimal((double)MinMax.Sonde[18].Tstamp),
					" ,recdate_SolarRad_maxi = ",
					MeteoDatabase.FormatOneDecimal((double)MinMax.Sonde[18].RecDate),
					" ,recdateTZ_SolarRad_maxi = ",
					MeteoDatabase.FormatOneDecimal((double)MinMax.Sonde[18].RecDateTZ),
					" ,Rain_jour = ",
					MeteoDatabase.FormatOneDecimal((double)MinMax.Sonde[19].ValSonde),
					" ,t_in_moy = ",
					MeteoDatabase.FormatOneDecimal((double)MinMax.Sonde[20].ValSonde),
					" ,t_out_moy = ",
					MeteoDatabase.FormatOneDecimal((double)MinMax.Sonde[21].ValSonde),
					" ,h_in_moy = ",
					MeteoDatabase.FormatOneDecimal((double)MinMax.Sonde[22].ValSonde),
					" ,h_out_moy = ",
					MeteoDatabase.FormatOneDecimal((double)MinMax.Sonde[23].ValSonde),
					" ,chill_moy = ",
					MeteoDatabase.FormatOneDecimal((double)MinMax.Sonde[24].ValSonde),
					" ,dew_moy = ",
					MeteoDatabase.FormatOneDecimal((double)MinMax.Sonde[25].ValSonde),
					" ,bar_moy = ",
					MeteoDatabase.FormatOneDecimal((double)MinMax.Sonde[26].ValSonde),
					" ,vent_moy = ",
					MeteoDatabase.FormatOneDecimal((double)MinMax.Sonde[27].ValSonde),
					"  ,gust_moy = ",
					MeteoDatabase.FormatOneDecimal((double)MinMax.Sonde[28].ValSonde),
					" , UV_Dose_jour = ",
					MeteoDatabase.FormatOneDecimal((double)MinMax.Sonde[29].ValSonde),
					" ,SolarRad_Jour = ",
					MeteoDatabase.FormatOneDecimal((double)MinMax.Sonde[30].ValSonde),
					"  WHERE tstamp = ",
					Conversions.ToString(MinMax.DayRecord.Tstamp),
					" ;"
				});

				Module1.cmd = new OdbcCommand(text, MeteoDatabase.Connection);

				Module1.cmd.ExecuteNonQuery();
			}
			catch (Exception ex)
			{
				ProjectData.SetProjectError(ex);

				ProjectData.ClearProjectError();
			}
		}

		private static void CalcAvg()
		{
			string text = "";

			if (MeteoDatabase.Connection.State != ConnectionState.Open)
			{
				MeteoDatabase.Connexion_DB();
			}
			try
			{
				text = string.Concat(new string[]
				{
					"SELECT sum(instantrain), avg(indoortemperature),avg(outdoortemperature),avg(indoorhumidity),avg(outdoorhumidity),avg(windchill),avg(dewpoint),avg(barometricpressure),avg(windspeed),avg(windgust),sum(uvindex),sum(solarradiation) FROM ",
					MeteoDatabase.I_table,
					" WHERE TStamp >= ",
					Conversions.ToString(MinMax.DayRecord.Tstamp),
					" ;"
				});

				Module1.cmd = new OdbcCommand(text, MeteoDatabase.Connection);

				Module1.Reader = Module1.cmd.ExecuteReader();

				Module1.Reader.Read();

				MinMax.Sonde[19].ValSonde = Conversions.ToSingle(Module1.Reader[0]);

				MinMax.Sonde[20].ValSonde = Conversions.ToSingle(Module1.Reader[1]);

				MinMax.Sonde[21].ValSonde = Conversions.ToSingle(Module1.Reader[2]);

				MinMax.Sonde[22].ValSonde = Conversions.ToSingle(Module1.Reader[3]);

				MinMax.Sonde[23].ValSonde = Conversions.ToSingle(Module1.Reader[4]);

				MinMax.Sonde[24].ValSonde = Conversions.ToSingle(Module1.Reader[5]);

				MinMax.Sonde[25].ValSonde = Conversions.ToSingle(Module1.Reader[6]);

				MinMax.Sonde[26].ValSonde = Conversions.ToSingle(Module1.Reader[7]);

				MinMax.Sonde[27].ValSonde = Conversions.ToSingle(Module1.Reader[8]);

				MinMax.Sonde[28].ValSonde = Conversions.ToSingle(Module1.Reader[9]);

				MinMax.Sonde[29].ValSonde = Conversions.ToSingle(Module1.Reader[10]);

				MinMax.Sonde[30].ValSonde = Conversions.ToSingle(Module1.Reader[11]);
			}
			catch (Exception ex)
			{
				ProjectData.SetProjectError(ex);

				ProjectData.ClearProjectError();
			}
		}

		private static void Get_MinMax()
		{
			string text = "";

			if (MeteoDatabase.Connection.State != ConnectionState.Open)
			{
				MeteoDatabase.Connexion_DB();
			}
			try
			{
				text = string.Concat(new string[]
				{
					"SELECT  * FROM MiniMaxi",
					MeteoDatabase.I_table,
					" WHERE TStamp >= ",
					Conversions.ToString(MinMax.DayRecord.Tstamp),
					" order by 1 desc;"
				});
				Module1.cmd = new OdbcCommand(text, MeteoDatabase.Connection);
				Module1.Reader = Module1.cmd.ExecuteReader();
				Module1.Reader.Read();
				if (!Module1.Reader.HasRows)
				{
					Module1.Reader.Close();
				}
				else
				{
					MinMax.DayRecord.Tstamp = Conversions.ToULong(Module1.Reader[0]);

					MinMax.DayRecord.RecDate = Conversions.ToULong(Module1.Reader[1]);

					MinMax.DayRecord.RecDateTZ = Conversions.ToULong(Module1.Reader[2]);

					int column = 3;
					int probe = 1;
					do
					{
						MinMax.Sonde[probe].ValSonde = Conversions.ToSingle(Module1.Reader[column]);

						column++;

						MinMax.Sonde[probe].Tstamp = Conversions.ToULong(Module1.Reader[column]);

						column++;

						MinMax.Sonde[probe].RecDate = Conversions.ToULong(Module1.Reader[column]);

						column++;

						MinMax.Sonde[probe].RecDateTZ = Conversions.ToULong(Module1.Reader[column]);

						column++;

						probe++;
					}
					while (probe <= 18);
					Module1.Reader.Close();
				}
			}
			catch (Exception ex)
			{
				ProjectData.SetProjectError(ex);

				ProjectData.ClearProjectError();
			}
		}

		public static void Traite_MinMax()
		{
			MinMax.Sonde = new MinMax._SONDE[33];

			MinMax.Get_MinMax();

			MinMax.Charge_MinMax();
		}
	}
}

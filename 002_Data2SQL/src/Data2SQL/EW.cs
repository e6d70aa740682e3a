using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using Microsoft.VisualBasic.FileIO;
using Scripting;
using System;
using System.Data.Odbc;

namespace Data2SQL
{
	public class EW
	{
		public DB.MeteoDatabase._DATARECORD DataRecord;

		public string lastTimestamp;

		public string EWNomFich;

		public ulong EWLastFichRecTZ;

		public ulong EWLastFichTstamp;

		public ulong EWLastDBTZ;

		public ulong EWLastDBTstamp;

		public ulong lastTimestampUnix;

		private int NumOfRows;

		public bool running;

		public DateTime D_F;

		public global::System.IO.FileStream F_S;

		private string[] currentRow;

		private TextFieldParser MyReader;

		public OdbcDataReader Reader;


		public EW()
		{
           this.DataRecord = new DB.MeteoDatabase._DATARECORD();
           
		}

		public void Lit_Fichier()
		{
            DB.MeteoDatabase.LastDBTstamp = (ulong)DB.MeteoDatabase.TestTS1(); 
			if (!History_exists(EWNomFich))
			{
				return;
			}
			if (!running)
			{
				return;
			}
			short i = 1;
			checked
			{
				do
				{
					try
					{
						MyReader = new TextFieldParser(EWNomFich);
						break;
					}
					catch (Exception ex4)
					{
						global::Microsoft.VisualBasic.CompilerServices.ProjectData.SetProjectError(ex4);
						Exception ex = ex4;
						Module1.Sleep(5000);
						global::Microsoft.VisualBasic.CompilerServices.ProjectData.ClearProjectError();
					}
					finally
					{
						i = (short)unchecked(i + 1);
					}
				}
				while (i <= 5);
				try
				{
					MyReader.TextFieldType = FieldType.Delimited;


					string sDelim = "," ;
					MyReader.SetDelimiters(sDelim);

					while (!MyReader.EndOfData)
					{
						currentRow = MyReader.ReadFields();
						try
						{
							string[] array = new string[42];

							int i3 = 0;
							string[] array2 = currentRow;
							int i2 = 0;
							while (i2 < array2.Length)
							{
								string e5 = array2[i2];
								i3++;
								array[i3] = e5.Replace(".", ",");
								i2++;
							}
							bool tts_exist = DB.MeteoDatabase.Last_DB_DATA();

							array[3] = array[3].Replace("-", "");
							array[3] = array[3].Replace(":", "");
							array[3] = array[3].Replace(" ", "");
							array[3] = array[3].Substring(0, 12);

							DataRecord.recdate = Conversions.ToULong(array[3]);
							string conv = Conversions.ToString(DataRecord.recdate);
							DataRecord.packedTime = (ulong)DB.MeteoDatabase.DateStringToTimestamp(ref conv);
							DataRecord.recdateTZ = Conversions.ToULong(DB.MeteoDatabase.TimestampToLocalDateString(ref DataRecord.packedTime));
							if (DataRecord.packedTime > DB.MeteoDatabase.TstampInit)
							{
								long tstart = (long)Math.Round((double)(((long)DataRecord.packedTime - (long)DB.MeteoDatabase.LastDBTstamp) / 60.0));

								if (tstart > 255)
									tstart = 255;

								DataRecord.archiveInterval = Conversions.ToByte(array[4]);
								DB.MeteoDatabase.DataRecordLive = DataRecord.packedTime;
								DataRecord.sealevelpressure = Conversions.ToDouble(array[12]);
								DataRecord.barometer = Conversions.ToSingle(array[11]);
								DataRecord.insideTemp = Conversions.ToSingle(array[6]);
								DataRecord.insideHum = Conversions.ToShort(array[5]);
								if (array[7].ToString().IndexOf("-") != -1)
								{
									if (DataRecord.outsideHum == 0)
										Last_DATA();
								}
								else
									DataRecord.outsideHum = Conversions.ToShort(array[7]);
								if (array[8].ToString().IndexOf("-") == -1)
									DataRecord.outsideTemp = Conversions.ToSingle(array[8]);
								if (array[9].ToString().IndexOf("-") == -1)
									DataRecord.prose = Conversions.ToDouble(array[9]);

								if (array[10].ToString().IndexOf("-") == -1)
									DataRecord.windchill = Conversions.ToDouble(array[10]);

								if (array[17].Length < 3)
									DataRecord.windDirection = (short)Math.Round(Conversions.ToShort(array[17])  *22.5);
								else if (array[17].ToString().IndexOf("-") == -1)
									DataRecord.windDirection = (short)Math.Round(Conversions.ToShort(array[17]) * 22.5);
								if (array[15].ToString().IndexOf("-") == -1)
									DataRecord.hiWindSpeed = Conversions.ToSingle(array[15])*3.6f;

								DataRecord.rain_total = Conversions.ToSingle(array[26]);
								DataRecord.rain_1hour = Conversions.ToSingle(array[22]);
								DataRecord.last24hrrain = Conversions.ToSingle(array[23]);

								if (DB.MeteoDatabase.orain.Total > 0f)
									DataRecord.rain = DataRecord.rain_total - DB.MeteoDatabase.orain.Total;
								else
								{
									DataRecord.rain = 0f;
								}
								if (DataRecord.rain < 0)
								    DataRecord.rain = 0;

								DB.MeteoDatabase.DataRecord = DataRecord;
								DB.MeteoDatabase.Calcul_standards();
								DB.MeteoDatabase.DoEv();
								DB.MeteoDatabase.scharge_DB();
								DB.MeteoDatabase.TstampInit = DataRecord.packedTime;
                                DB.MeteoDatabase.LastDBTstamp = DataRecord.packedTime;
							}
							DB.MeteoDatabase.DoEv();
						}
						catch (MalformedLineException ex4)
						{
							ProjectData.SetProjectError(ex4);
							MalformedLineException ex = ex4;
							Interaction.MsgBox("Line " + ex.Message + "is not valid and will be skipped.", MsgBoxStyle.OkOnly, null);
							ProjectData.ClearProjectError();
						}
					}
				}
				finally
				{
					if (MyReader != null)
					{
						((IDisposable)MyReader).Dispose();
					}
				}
			}
		}

		private bool Ouvre_histo(string fichier)
		{
			F_S = null;
			bool e = false;
			try
			{
				F_S = global::System.IO.File.Open(fichier, global::System.IO.FileMode.Open);
				e = true;
			}
			catch (Exception ex4)
			{
				ProjectData.SetProjectError(ex4);
				Exception ex = ex4;
				short i = 1;
				do
				{
					Module1.Sleep(1000);
					DB.MeteoDatabase.DoEv();
					try
					{
						F_S = global::System.IO.File.Open(fichier, global::System.IO.FileMode.Open);
						e = true;
						ProjectData.ClearProjectError();
						break;
					}
					catch (Exception ex5)
					{
						ProjectData.SetProjectError(ex5);
						ex = ex5;
						ProjectData.ClearProjectError();
					}
					i = (short)unchecked(i + 1);
				}
				while (i <= 5);
				if (i > 5)
				{
					Interaction.MsgBox("Problème : \rLe fichier est indisponible après 5 essais\rVous pouvez choisir un autre fichier\r voulez-vous continuer ?", MsgBoxStyle.YesNo, "Problème sur " + fichier + "  :");
					ProjectData.ClearProjectError();
				}
				ProjectData.ClearProjectError();
			}
			return e;
		}

		public bool History_exists(string NomFich)
		{
			bool e = false;
			D_F = default(DateTime);
			if (!Date_fichier(NomFich))
			{
				running = false;
				if (Interaction.MsgBox("Fichier " + NomFich + "inaccessible !\rTerminer ?", MsgBoxStyle.YesNo, "Terminer ?") != MsgBoxResult.No)
				{
					e = true;
				}
			}
			else
			{
				e = true;
			}
			return e;
		}

		public bool Date_fichier(string NomFich)
		{
			bool result = false;
			Scripting.FileSystemObject fso = new FileSystemObjectClass();
			Scripting.File File;
			short i = 1;
			Exception ex;
			do
			{
				File = null;
				try
				{
					File = fso.GetFile(NomFich);
					D_F = File.DateLastModified;
					fso = null;
					File = null;
					result = true;
				}
				catch (Exception ex4)
				{
					ProjectData.SetProjectError(ex4);
					ex = ex4;
					File = null;
					ProjectData.ClearProjectError();
				}
				if (result)
					break;
				DB.MeteoDatabase.DoEv();
				Module1.Sleep(1000);
				i = (short)unchecked(i + 1);
			}
			while (i <= 5);
			return result;
		}

		public bool Last_DATA()
		{
			bool result = false;
			string sql1;
			if (DB.MeteoDatabase.Connection.State != global::System.Data.ConnectionState.Open)
				DB.MeteoDatabase.Connexion_DB();

            sql1 = "select Tstamp,outdoorhumidity,outdoortemperature,dewpoint ,windchill,winddir,windspeed from " + DB.MeteoDatabase.I_table + " order by 1 desc limit 1;";
            DB.MeteoDatabase.cmd = new OdbcCommand(sql1, DB.MeteoDatabase.Connection);
            DB.MeteoDatabase.Reader = DB.MeteoDatabase.cmd.ExecuteReader();
            while (DB.MeteoDatabase.Reader.Read())
            {
                try
                {
                    DataRecord.outsideHum = Conversions.ToShort(DB.MeteoDatabase.Reader["outdoorhumidity"]);
                    DataRecord.outsideTemp = Conversions.ToSingle(DB.MeteoDatabase.Reader["outdoortemperature"]);
                    DataRecord.prose = Conversions.ToSingle(DB.MeteoDatabase.Reader["dewpoint"]);
                    DataRecord.windchill = Conversions.ToSingle(DB.MeteoDatabase.Reader["windchill"]);
                    DataRecord.windDirection = Conversions.ToShort(DB.MeteoDatabase.Reader["winddir"]);
                    DataRecord.windSpeed = Conversions.ToSingle (DB.MeteoDatabase.Reader["windspeed"]);
                }
                catch (Exception ex4)
                {
                    ProjectData.SetProjectError(ex4);
                    Exception ex2 = ex4;
                    ProjectData.ClearProjectError();
                }
            }

			return result;
		}
	}
}

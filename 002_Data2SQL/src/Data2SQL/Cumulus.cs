using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using Microsoft.VisualBasic.FileIO;
using Scripting;
using System;
using System.Data.Odbc;

namespace Data2SQL
{
	public class Cumulus
	{
		public DB.MeteoDatabase._DATARECORD DataRecord;

		public string lastTimestamp;

		public string CumulusNomFich;

		public ulong CumulusLastFichRecTZ;

		public ulong CumulusLastFichTstamp;

		public ulong CumulusLastDBTZ;

		public ulong CumulusLastDBTstamp;

		public ulong lastTimestampUnix;

		private int NumOfRows;

		public DateTime D_F;

		public global::System.IO.FileStream F_S;

		public bool running;


		public Cumulus()
		{
           this.DataRecord = new DB.MeteoDatabase._DATARECORD();
           
		}

		public void Lit_Fichier()
		{
			DB.MeteoDatabase.LastDBTstamp = (ulong)DB.MeteoDatabase.TestTS1();
			if (!History_exists(CumulusNomFich))
			{
				return;
			}
			if (!running)
			{
				return;
			}
            TextFieldParser MyReader = new TextFieldParser(CumulusNomFich);

            try
            {
                MyReader.TextFieldType = FieldType.Delimited;
                 string sDelim ;
                if (Module1.I_delim)
                {
                    sDelim = ",";
                    Module1.I_decim = false;
                }
                else
                {
                    sDelim = ";";
                }
                MyReader.SetDelimiters(sDelim);

                while (!MyReader.EndOfData)
                {
                    try
                    {
                        string[] currentRow = MyReader.ReadFields();
                        string[] a =new string[ 63];

                        int  i= 0;
                        string[] array = currentRow;
                        int num = 0;
                        while (num < array.Length)
                        {
                            string e0 = array[num];
                            i++;
                            if (e0.CompareTo("NaN") == 0)
                                e0 = "0";

                            a[i] = e0;
                            if(!Module1.I_decim)
                                a[i] = e0.Replace(".", ",");
                            num++;
                        }

                        bool tts_exist = DB.MeteoDatabase.Last_DB_DATA();

                        if (a[1].CompareTo("Date") != 0)
                        {
                            DataRecord.recdate = Conversions.ToULong("20" + a[1].Substring(6, 2) + a[1].Substring(3, 2) + a[1].Substring(0, 2) + a[2].Substring(0, 2) + a[2].Substring(3, 2));
                            string conv = Conversions.ToString(DataRecord.recdate);
                            DataRecord.packedTime = (ulong)DB.MeteoDatabase.DateStringToTimestamp(ref conv);
                            DataRecord.recdateTZ = Conversions.ToULong(DB.MeteoDatabase.TimestampToLocalDateString(ref DataRecord.packedTime));
                            if (DataRecord.packedTime > DB.MeteoDatabase.TstampInit)
                            {
                                long tstart = (long)Math.Round((double)(((long)DataRecord.packedTime - (long)DB.MeteoDatabase.LastDBTstamp) / 60.0));

                                if (tstart > 0 & !string.IsNullOrEmpty(a[3]))
                                {
                                    if (tstart > 255)
                                        tstart = 255;
                                    DataRecord.archiveInterval = (byte)tstart;
                                    DB.MeteoDatabase.DataRecordLive = DataRecord.packedTime;
                                    try
                                    {
                                        DataRecord.sealevelpressure = Conversions.ToDouble(a[11]);
                                    }
                                    catch (Exception e)
                                    {
                                    }

                                    try
                                    {
                                        DataRecord.insideTemp = Conversions.ToSingle(a[13]);
                                    }
                                    catch (Exception e)
                                    {
                                    }

                                    try
                                    {
                                        DataRecord.insideHum = Conversions.ToShort(a[14]);
                                    }
                                    catch (Exception e)
                                    {
                                    }

                                    try
                                    {                                        
                                            DataRecord.outsideTemp = Conversions.ToSingle(a[3]);                                        
                                    }
                                    catch (Exception e)
                                    {
                                    }
                                    try
                                    {
                                        DataRecord.outsideHum = Conversions.ToShort(a[4]);
                                    }
                                    catch (Exception e)
                                    {
                                    }

                                    try
                                    {
                                        DataRecord.prose = Conversions.ToDouble(a[5]);
                                    }
                                    catch (Exception e)
                                    {
                                    }

                                    try
                                    {
                                        DataRecord.windSpeed = Conversions.ToSingle(a[6]);
                                    }
                                    catch (Exception e)
                                    {
                                    }

                                    try
                                    {
                                        DataRecord.windDirection = Conversions.ToShort(a[7]);
                                    }
                                    catch (Exception e)
                                    {
                                    }

                                    try
                                    {
                                        DataRecord.hiWindSpeed = Conversions.ToSingle(a[8]);
                                    }
                                    catch (Exception e)
                                    {
                                    }

                                    try
                                    {
                                        DataRecord.rain_total = Conversions.ToSingle(a[12]);
                                    }
                                    catch (Exception e)
                                    {
                                    }

                                    try
                                    {
                                        DataRecord.rain_daily = Conversions.ToSingle(a[10]);
                                    }
                                    catch (Exception e)
                                    {
                                    }

                                    try
                                    {
                                        DataRecord.windchill = Conversions.ToDouble(a[16]);
                                    }
                                    catch (Exception e)
                                    {
                                    }

                                    try
                                    {
                                        DataRecord.last24hrrain = Conversions.ToSingle(a[18]);
                                    }
                                    catch (Exception e)
                                    {
                                    }

                                    try
                                    {
                                        DataRecord.outheatindex = Conversions.ToDouble(a[16]);
                                    }
                                    catch (Exception e)
                                    {
                                    }

                                    try
                                    {
                                        DataRecord.solarRad = Conversions.ToShort(a[18]);
                                    }
                                    catch (Exception e)
                                    {
                                    }

                                    try
                                    {
                                        DataRecord.UV = Conversions.ToByte(a[17]);
                                    }
                                    catch (Exception e)
                                    {
                                    }

                                    try
                                    {
                                        DataRecord.ET = Conversions.ToByte(a[17]);
                                    }
                                    catch (Exception e)
                                    {
                                    }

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
                                    DB.MeteoDatabase.TstampInit = DB.MeteoDatabase.DataRecord.packedTime;
                                    DB.MeteoDatabase.LastDBTstamp = DataRecord.packedTime;
                                    Data2SQL.My.MyProject.Forms.formexe.CumulusLastDBRecTZ.Text = DataRecord.recdateTZ.ToString();
                                    Data2SQL.My.MyProject.Forms.formexe.CumulusLastDBTstamp.Text = DataRecord.packedTime.ToString();
                                }
                            }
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


		private bool Ouvre_histo(string fichier)
		{
            F_S = null;

            bool ouvre = false;
			try
			{
				F_S = global::System.IO.File.Open(fichier, global::System.IO.FileMode.Open);
				ouvre = true;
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
						ouvre = true;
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
			return ouvre;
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
		    bool e = false;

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
					e = true;
				}
				catch (Exception ex4)
				{
					ProjectData.SetProjectError(ex4);
					ex = ex4;
					File = null;
					ProjectData.ClearProjectError();
				}
				if (e)
					break;
				DB.MeteoDatabase.DoEv();
				Module1.Sleep(1000);
				i = (short)unchecked(i + 1);
			}
			while (i <= 5);
			return e;
		}
	}
}

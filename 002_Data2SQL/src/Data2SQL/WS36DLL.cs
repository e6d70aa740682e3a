namespace Data2SQL
{
	using DB;
	using Microsoft.VisualBasic;
	using Microsoft.VisualBasic.CompilerServices;
	using System;
	using System.Diagnostics;
	using System.IO;
	using System.Runtime.InteropServices;
	using System.Windows.Forms;

	public class WS36DLL
	{
		[StructLayout(LayoutKind.Sequential)]
		public struct HRec
		{
			public double Data; // date OLE, que Mono ne convertit pas en DateTime
			public float PAbs;
			public float PRel;
			public float Vent;
			public int DirV;
			public float Gust;
			public float Pluja;
			public float PlujaR;
			public float TempI;
			public float TempO;
			public float HumI;
			public float HumO;
			public int Marca;
		}

		private static BinaryReader binreader;
		public static string lastTimestamp;
		public static string WS3NomFich;
		public static ulong WS36LastFichRecTZ;
		public static ulong WS36LastFichTstamp;
		public static ulong WS36LastDBTZ;
		public static ulong WS36LastDBTstamp;
		public static ulong lastTimestampUnix;
		public static bool running;
		private static int NumOfRows;
		public static bool X_50;
		private static short Decalage_horaire;

		public static DateTime D_F;

		[DllImport("kernel32", CharSet = CharSet.Ansi, ExactSpelling = true, SetLastError = true)]
		public static extern void Sleep(int dwMilliseconds);

		[DebuggerNonUserCode]
		public WS36DLL()
		{
		}

		public static ulong Date2Ts(ref ulong MaDate)
		{
			var dateTime = new DateTime(1970, 1, 1, 0, 0, 0);
			ulong result = checked((ulong)DateAndTime.DateDiff("s", dateTime, MaDate, FirstDayOfWeek.Sunday, FirstWeekOfYear.Jan1));
			return result;
		}

		public static ulong Calc_decal_horaire(DateTime MaDate)
		{
			var maDate = MaDate.AddSeconds(-3600.0);
			if (X_50)
			{
				maDate = maDate.AddSeconds((int)Math.Round(TimeZone.CurrentTimeZone.GetUtcOffset(maDate).TotalHours) * 3600.0);
			}

			var dateTime = new DateTime(1970, 1, 1);
			ulong result = checked((ulong)Math.Round((maDate.ToUniversalTime() - dateTime.ToLocalTime()).TotalSeconds));
			return result;
		}

		public static bool Ouvre_histo(string fichier)
		{
			FileStream file = null;
			bool res = false;

			try
			{
				file = File.Open(fichier, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
				res = true;
			}
			catch (Exception ex)
			{
				ProjectData.SetProjectError(ex);
				var ex2 = ex;
				short num = 1;
				do
				{
					Sleep(1000);
					MeteoDatabase.DoEv();
					try
					{
						file = File.Open(fichier, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
						res = true;
						ProjectData.ClearProjectError();
						break;
					}
					catch (Exception ex3)
					{
						ProjectData.SetProjectError(ex3);
						ex2 = ex3;
						DateTime dateTime = DateAndTime.Now;
						MeteoDatabase.log(dateTime.ToString());
						MeteoDatabase.log("Accès fichier" + ex2.ToString());
						MeteoDatabase.log(" ");
						ProjectData.ClearProjectError();
					}

					num = (short)unchecked(num + 1);
				}
				while (num <= 5);

				if (num > 5)
				{
					MsgBoxResult msgBoxResult = Interaction.MsgBox("Problème : \r" + fichier + "Le fichier est indisponible après x essais\rVous pouvez choisir un autre fichier\r voulez-vous continuer ?", MsgBoxStyle.YesNo, "Problème sur " + fichier + "  :");
					ProjectData.ClearProjectError();
				}
			}

			return res;
		}

		public static bool History_exists()
		{
			bool result = false;
			D_F = default(DateTime);
			if (!Date_fichier())
			{
				running = false;
				Interaction.MsgBox("Fichier " + WS3NomFich + "inaccessible !\rTerminer ?", MsgBoxStyle.YesNo, "Terminer ?");
				return result;
			}

			result = true;
			return result;
		}

		public static bool Date_fichier()
		{
			bool result = false;
			Scripting.FileSystemObject fileSystemObject = new Scripting.FileSystemObjectClass();
			Scripting.File file;
			short num = 1;
			do
			{
				file = null;
				try
				{
					file = fileSystemObject.GetFile(WS3NomFich);
					D_F = file.DateLastModified;
					fileSystemObject = null;
					file = null;
					result = true;
					break;
				}
				catch (Exception ex)
				{
					ProjectData.SetProjectError(ex);
					var ex2 = ex;
					ProjectData.ClearProjectError();
				}

				file = null;
				MeteoDatabase.DoEv();
				Sleep(1000);
				num = (short)unchecked(num + 1);
			}
			while (num <= 5);

			return result;
		}

		public static void Lit_Fichier()
		{
			MeteoDatabase.LastDBTstamp = MeteoDatabase.TestTS1();
			FileStream fileStream = null;
			bool opened = false;
			try
			{
				fileStream = File.Open(WS3NomFich, FileMode.Open);
				opened = true;
			}
			catch (Exception ex)
			{
				ProjectData.SetProjectError(ex);
				var ex2 = ex;
				short num = 1;
				do
				{
					MeteoDatabase.DoEv();
					try
					{
						fileStream = File.Open(WS3NomFich, FileMode.Open);
						opened = true;
						ProjectData.ClearProjectError();
						break;
					}
					catch (Exception ex3)
					{
						ProjectData.SetProjectError(ex3);
						ex2 = ex3;
						DateTime dateTime = DateAndTime.Now;
						MeteoDatabase.log(dateTime.ToString());
						MeteoDatabase.log("Accès fichier" + ex2.ToString());
						MeteoDatabase.log(" ");
						ProjectData.ClearProjectError();
					}

					num = (short)unchecked(num + 1);
				}
				while (num <= 5);

				if (num > 5)
				{
					MsgBoxResult msgBoxResult = Interaction.MsgBox("Problème : \r" + WS3NomFich + "Le fichier est indisponible après x essais\rVous pouvez choisir un autre fichier\r voulez-vous continuer ?", MsgBoxStyle.YesNo, "Problème sur " + WS3NomFich + "  :");
					ProjectData.ClearProjectError();
				}
			}

			if (!running || fileStream == null)
			{
				return;
			}

			binreader = new BinaryReader(fileStream);
			if (binreader.BaseStream.Length % 56L != 0L)
			{
				throw new Exception();
			}

			try
			{
				if (binreader.BaseStream.Length >= 56L)
				{
					NumOfRows = (int)Math.Round(binreader.BaseStream.Length / 56.0);
					binreader.BaseStream.Seek(0L, SeekOrigin.Begin);
					int cb = Marshal.SizeOf(typeof(HRec));
					var num3 = 1uL;
					var num4 = (ulong)NumOfRows;
					for (var i = num3; i <= num4; i = checked(i + 1uL))
					{
						if (!running)
						{
							binreader.Close();
							binreader = null;
							GC.Collect();
							return;
						}

						HRec hRec = default(HRec);
						var array = binreader.ReadBytes(cb);
						var gchandle = GCHandle.Alloc(array, GCHandleType.Pinned);
						var structure = Marshal.PtrToStructure(gchandle.AddrOfPinnedObject(), hRec.GetType());

						hRec = structure == null ? default(HRec) : (HRec)structure;
						MeteoDatabase._DATARECORD dataRecord = default(MeteoDatabase._DATARECORD);
						var data = DateTime.FromOADate(hRec.Data);
						dataRecord.packedTime = Calc_decal_horaire(data);
						if (Data2SQL.My.MyProject.Forms.formexe.WS3650.Checked)
						{
							TimeZone currentTimeZone = TimeZone.CurrentTimeZone;
							var d = new DateTime(1970, 1, 1);
							var time = d.AddSeconds(dataRecord.packedTime);
							if (!currentTimeZone.IsDaylightSavingTime(time))
							{
								dataRecord.packedTime = checked(dataRecord.packedTime + 3600UL);
								Console.WriteLine(Conversions.ToULong(MeteoDatabase.TimestampToDateString(ref dataRecord.packedTime)));
							}
						}

						Console.WriteLine(" ");
						if (Conversions.ToULong(MeteoDatabase.TimestampToDateString(ref dataRecord.packedTime)) >= 201110290000UL)
						{
							Console.Write(" " + Conversions.ToString(Conversions.ToULong(MeteoDatabase.TimestampToLocalDateString(ref dataRecord.packedTime))) + "      " + Conversions.ToString(dataRecord.packedTime) + "      ");
						}

						dataRecord.recdate = Conversions.ToULong(MeteoDatabase.TimestampToDateString(ref dataRecord.packedTime));
						var num5 = (long)Math.Round((dataRecord.packedTime - (double)MeteoDatabase.LastDBTstamp) / 60.0);
						if (num5 > 0L)
						{
							if (num5 > byte.MaxValue)
							{
								num5 = byte.MaxValue;
							}

							dataRecord.archiveInterval = (byte)num5;
							dataRecord.recdateTZ = Conversions.ToULong(MeteoDatabase.TimestampToLocalDateString(ref dataRecord.packedTime));
							MeteoDatabase.DataRecordLive = dataRecord.packedTime;
							bool flag = MeteoDatabase.Last_DB_DATA();
							if (dataRecord.packedTime > MeteoDatabase.LastDBTstamp)
							{
								if (hRec.Vent > 50f)
								{
									dataRecord.windSpeed = MeteoDatabase.owindrun.windspeed;
									dataRecord.windDirection = (short)Math.Round((double)MeteoDatabase.owindrun.winddir);
								}
								dataRecord.windSpeed = (float)(hRec.Vent * 3.6);
								dataRecord.windDirection = (short)Math.Round(Math.Round(hRec.DirV * 22.5));
								if (dataRecord.windSpeed - MeteoDatabase.owindrun.windspeed > 60f)
								{
									dataRecord.windSpeed = MeteoDatabase.owindrun.windspeed;
								}
								if (hRec.Gust > 50f)
								{
									dataRecord.hiWindSpeed = dataRecord.windSpeed;
								}
								dataRecord.hiWindSpeed = (float)(hRec.Gust * 3.6);
								if (dataRecord.hiWindSpeed - MeteoDatabase.owindrun.hiwindspeed > 60f)
								{
									dataRecord.hiWindSpeed = dataRecord.windSpeed;
								}

								if (Data2SQL.My.MyProject.Forms.formexe.WS3650.Checked)
								{
									dataRecord.barometer = (float)MeteoDatabase.Prel(hRec.PRel, -MeteoDatabase.Altitude);
									dataRecord.rain_total = MeteoDatabase.orain.Total + hRec.PlujaR;
									dataRecord.rain = hRec.PlujaR;
								}
								else
								{
									dataRecord.barometer = hRec.PAbs;
									dataRecord.rain_total = hRec.Pluja;
									if (MeteoDatabase.orain.Total > 0f)
									{
										dataRecord.rain = dataRecord.rain_total - MeteoDatabase.orain.Total;
									}
									else
									{
										dataRecord.rain = 0f;
									}
									if (dataRecord.rain < 0f)
									{
										dataRecord.rain = 0f;
									}
									if (dataRecord.rain > 100f)
									{
										dataRecord.rain = 0f;
									}
								}
								dataRecord.insideTemp = hRec.TempI;
								dataRecord.outsideTemp = hRec.TempO;
								dataRecord.insideHum = (short)Math.Round(hRec.HumI);
								dataRecord.outsideHum = (short)Math.Round(hRec.HumO);
								MeteoDatabase.DataRecord = dataRecord;
								MeteoDatabase.Calcul_standards();
								if (dataRecord.packedTime > MeteoDatabase.TstampInit)
								{
									MeteoDatabase.TstampInit = MeteoDatabase.DataRecord.packedTime;
									MeteoDatabase.LastDBTstamp = dataRecord.packedTime;
									MeteoDatabase.scharge_DB();
								}

								MeteoDatabase.DoEv();
							}
						}

						WS36LastFichRecTZ = Conversions.ToULong(MeteoDatabase.TimestampToLocalDateString(ref dataRecord.packedTime));
						WS36LastFichTstamp = dataRecord.packedTime;
						hRec = default(HRec);
						dataRecord = default(MeteoDatabase._DATARECORD);
						GC.Collect();
						MeteoDatabase.DoEv();
						gchandle.Free();
					}
				}

				binreader.Close();
				binreader = null;
				fileStream.Close();
				fileStream.Dispose();
				fileStream = null;
				GC.Collect();
			}
			catch (Exception ex4)
			{
				ProjectData.SetProjectError(ex4);
				Exception ex5 = ex4;
				MeteoDatabase.log(Conversions.ToString(DateAndTime.Now));
				MeteoDatabase.log("lecture history " + ex5.ToString());
				MeteoDatabase.log(" ");
				binreader.Close();
				binreader = null;
				fileStream.Close();
				fileStream.Dispose();
				fileStream = null;
				GC.Collect();
				ProjectData.ClearProjectError();
			}
			MeteoDatabase.Lecture_en_cours = false;
		}
	}
}

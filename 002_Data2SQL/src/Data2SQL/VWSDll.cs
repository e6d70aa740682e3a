using Data2SQL;
using DB;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using Microsoft.VisualBasic.FileIO;
using System;
using System.Globalization;

namespace VWSDLL
{
	// Virtual Weather Station : fichier data.csv de l'export CSV (guide VWS, section 7.2), unités natives,
	// une ligne par enregistrement, séparateur virgule, point décimal :
	// 1 version, 2 année, 3 mois, 4 jour, 5 heure, 6 minute, 7 seconde, 8 vent (mph), 9 rafale (mph),
	// 10 direction (°), 11 humidité int., 12 humidité ext., 13 température int. (°F), 14 température ext. (°F),
	// 15 baromètre (inHg), 16 pluie totale (in), 17 pluie du jour, 18 pluie horaire, 19 code météo, 20-23 canaux 1 et 2.
	// La table reçoit des °C, hPa, km/h et mm.
	public class VWSDll
	{
		public static string VWSNomFich;
		public static bool running;
		public static DateTime D_F;
		public static ulong VWSLastDBTstamp;

		public static bool History_exists(string NomFich)
		{
			Xnet fichier = new Xnet();
			bool existe = fichier.Date_fichier(NomFich);
			D_F = fichier.D_F;
			if (!existe)
			{
				running = false;
				Interaction.MsgBox("Fichier " + NomFich + " inaccessible !", MsgBoxStyle.Critical, "Erreur");
			}
			return existe;
		}

		public static void Lit_Fichier()
		{
			MeteoDatabase.LastDBTstamp = MeteoDatabase.TestTS1();
			if (!History_exists(VWSNomFich) || !running)
			{
				return;
			}
			using (TextFieldParser csvReader = new TextFieldParser(VWSNomFich))
			{
				csvReader.TextFieldType = FieldType.Delimited;
				csvReader.SetDelimiters(",");
				while (!csvReader.EndOfData)
				{
					try
					{
						string[] fields = csvReader.ReadFields();
						double[] v = new double[19];
						for (int i = 1; i <= 18; i++)
						{
							if (i > fields.Length || !double.TryParse(fields[i - 1], NumberStyles.Float, CultureInfo.InvariantCulture, out v[i]))
							{
								throw new MalformedLineException(string.Join(",", fields) + " ", 0);
							}
						}
						MeteoDatabase._DATARECORD DataRecord = new MeteoDatabase._DATARECORD();
						string recdate = string.Format("{0:0000}{1:00}{2:00}{3:00}{4:00}", v[2], v[3], v[4], v[5], v[6]);
						DataRecord.recdate = Conversions.ToULong(recdate);
						DataRecord.packedTime = MeteoDatabase.DateStringToTimestamp(ref recdate);
						if (DataRecord.packedTime > MeteoDatabase.TstampInit)
						{
							DataRecord.recdateTZ = Conversions.ToULong(MeteoDatabase.TimestampToLocalDateString(ref DataRecord.packedTime));
							DataRecord.windSpeed = (float)(v[8] * 1.609344);
							DataRecord.hiWindSpeed = (float)(v[9] * 1.609344);
							DataRecord.windDirection = (short)Math.Round(v[10]);
							DataRecord.insideHum = (short)Math.Round(v[11]);
							DataRecord.outsideHum = (short)Math.Round(v[12]);
							DataRecord.insideTemp = MeteoDatabase.FahrenheitToCelsius((float)(v[13] * 10.0));
							DataRecord.outsideTemp = MeteoDatabase.FahrenheitToCelsius((float)(v[14] * 10.0));
							DataRecord.sealevelpressure = MeteoDatabase.InchHgToHectopascal((float)(v[15] * 1000.0));
							DataRecord.rain_total = (float)(v[16] * 25.4);
							Module1.Charge_Enregistrement(DataRecord);
						}
						MeteoDatabase.DoEv();
					}
					catch (MalformedLineException ex)
					{
						ProjectData.SetProjectError(ex);
						Interaction.MsgBox("Line " + ex.Message + "is not valid and will be skipped.", MsgBoxStyle.OkOnly, null);
						ProjectData.ClearProjectError();
					}
				}
			}
		}
	}
}

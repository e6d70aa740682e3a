using System;
using System.IO;
using System.Runtime.InteropServices;

namespace VP2read
{    
    public class VP2read
    {       
    public DateTime D_F;
    public struct TSDates
    {
       public UInt32 TSEte;
       public UInt32 TSHiver;
    }
    
    public static UInt64 MaxTS=0;
    public static Double Rain_3H=0;
    public static DB.MeteoDatabase._DATARECORD[] DataRecord = new DB.MeteoDatabase._DATARECORD[1];
    public static Boolean running=false;
    public static String LastNomFich;
    public static UInt64 LastDBTstamp;
    public static String LastDBRecdate;
    public static String RepInit;
    public static DB.MeteoDatabase._DAILYSUMMARY1 DailySummary1 =new DB.MeteoDatabase._DAILYSUMMARY1();
    public static DB.MeteoDatabase._DAILYSUMMARY2 DailySummary2 = new DB.MeteoDatabase._DAILYSUMMARY2();

    private static FileStream F_S;
    private static BinaryReader binreader;
    
    private static UInt64 BaseTimestamp = 0;
    private static UInt64 FirstTimestamp = 0;
    private static Int64[] DayTimestamp = new Int64[33];
    private static UInt16[] DayRecordsNr = new UInt16[33];
    private static DB.MeteoDatabase._DAYINDEX Dayindex = new DB.MeteoDatabase._DAYINDEX();
    
private static String  I_table = "";
private static String I_pw="";
private static String I_drv="";
private static String I_port="";
private static String I_host = "";
private static String I_user = "";
private static String I_db = "";
private static String I_fichier = "";

private static UInt64 TStampDayInit;
private static String LastDBAnnee;
private static String LastDBMois;
private static String LastDBJour;
private static DateTime LastFileDate;
private static String LastFileName;
    public  static DateTime HivDate, EteDate;
    public static int HivJour, EteJour;
    public static UInt64 HivTS, EteTS;
    private static Int64[,] annees = new Int64[2023, 2];
    static short testPluie;
    static UInt64 packedtime;
    static short winddirection;
  
    [DllImport("kernel32", CharSet = CharSet.Ansi, ExactSpelling = true, SetLastError = true)]
    public static extern void Sleep(int dwMilliseconds);

    
        private static Boolean Ouvre_histo(String fichier)
        {
            F_S = null;
            Boolean OK = false;
            try
            {
                F_S = System.IO.File.Open(fichier, System.IO.FileMode.Open, System.IO.FileAccess.Read, System.IO.FileShare.ReadWrite);
                OK = true;
            }
            catch (System.Exception excep)
            {
                short j = 1;
                do
                {
                    DB.MeteoDatabase.DoEv();
                    try
                    {
                        F_S = System.IO.File.Open(fichier, System.IO.FileMode.Open, System.IO.FileAccess.Read, System.IO.FileShare.ReadWrite);
                        OK = true;
                        break;
                    }
                    catch (System.Exception excep2)
                    {
                        Sleep(1000);
                    }
                    j = (short)(j + 1);
                }
                while (j <= 20);
                if (OK == false && j > 5)
                {
                    Microsoft.VisualBasic.MsgBoxResult result = Microsoft.VisualBasic.Interaction.MsgBox("Problème : \rLe fichier est indisponible après 20 secondes\rVous pouvez choisir un autre fichier\r voulez-vous continuer ?", Microsoft.VisualBasic.MsgBoxStyle.YesNo, "Problème sur " + fichier + "  :");
                }
            }
            return OK;
        }
        public static int CalcHeureEte(int annee)
        {
            int aaaa = 0;
            System.DateTime Epoch = new System.DateTime(1970, 1, 1, 0, 0, 0); 
            EteDate = Microsoft.VisualBasic.CompilerServices.Conversions.ToDate("25/03/" + Microsoft.VisualBasic.CompilerServices.Conversions.ToString(annee) + " 01:00:00");
            short eteweekday = (short)(Microsoft.VisualBasic.DateAndTime.Weekday(EteDate, Microsoft.VisualBasic.FirstDayOfWeek.Monday ));
            EteDate = Microsoft.VisualBasic.CompilerServices.Conversions.ToDate (Microsoft.VisualBasic.CompilerServices.Conversions.ToString((32 - eteweekday)) + (("/03/") + (Microsoft.VisualBasic.CompilerServices.Conversions.ToString(annee) + " 01:00:00")));
            EteJour = (32 - eteweekday);
            EteTS = System.Convert.ToUInt64(Microsoft.VisualBasic.DateAndTime.DateDiff("s", Epoch,EteDate, Microsoft.VisualBasic.FirstDayOfWeek.Sunday, Microsoft.VisualBasic.FirstWeekOfYear.Jan1));
            HivDate = Microsoft.VisualBasic.CompilerServices.Conversions.ToDate ( ("25/10/") + (Microsoft.VisualBasic.CompilerServices.Conversions.ToString(annee) + " 01:00:00"));
            eteweekday = ((short)(Microsoft.VisualBasic.DateAndTime.Weekday(HivDate, Microsoft.VisualBasic.FirstDayOfWeek.Monday)));
            HivDate = Microsoft.VisualBasic.CompilerServices.Conversions.ToDate (Microsoft.VisualBasic.CompilerServices.Conversions.ToString(32 - eteweekday) + (("/10/") + (Microsoft.VisualBasic.CompilerServices.Conversions.ToString(annee) + " 01:00:00")));
            HivJour = (32 - eteweekday);
            HivTS = System.Convert.ToUInt64(Microsoft.VisualBasic.DateAndTime.DateDiff("s", Epoch, HivDate, Microsoft.VisualBasic.FirstDayOfWeek.Sunday , Microsoft.VisualBasic.FirstWeekOfYear.Jan1));   
            return aaaa;
        }

        public static UInt64  Dat2Ts( ref string Recdate)
        {
           System.DateTime TSDate;
            System.DateTime Epoch = new System.DateTime(1970, 1, 1, 0, 0, 0);
            double TestTstamp;
            TimeZone CurTZ = TimeZone.CurrentTimeZone ;
            TSDate = new System.DateTime (Microsoft.VisualBasic.CompilerServices.Conversions.ToInteger ( Recdate.Substring(0, 4)), Microsoft.VisualBasic.CompilerServices.Conversions.ToInteger (Recdate.Substring(4, 2)), Microsoft.VisualBasic.CompilerServices.Conversions.ToInteger (  Recdate.Substring(6, 2)), Microsoft.VisualBasic.CompilerServices.Conversions.ToInteger(Recdate.Substring(8, 2)), Microsoft.VisualBasic.CompilerServices.Conversions.ToInteger (Recdate.Substring(10, 2)), 0);
          TestTstamp = System.Convert.ToUInt64(Microsoft.VisualBasic.DateAndTime.DateDiff("s", Epoch, TSDate, Microsoft.VisualBasic.FirstDayOfWeek.Sunday,Microsoft.VisualBasic.FirstWeekOfYear.Jan1));
            return  System.Convert.ToUInt64(System.Math.Round(TestTstamp));
        }
        public static UInt64 Dat2TsTZ( ref string Recdate)
        {
            System.DateTime TSDate;
           
            System.DateTime Epoch = new System.DateTime(1970, 1, 1, 0, 0, 0);
            TimeZone CurTZ = TimeZone.CurrentTimeZone;

            TSDate = new System.DateTime (Microsoft.VisualBasic.CompilerServices.Conversions.ToInteger ( Recdate.Substring(0, 4)),Microsoft.VisualBasic.CompilerServices.Conversions.ToInteger(Recdate.Substring(4, 2)),Microsoft.VisualBasic.CompilerServices.Conversions.ToInteger(  Recdate.Substring(6, 2)),Microsoft.VisualBasic.CompilerServices.Conversions.ToInteger(Recdate.Substring(8, 2)),Microsoft.VisualBasic.CompilerServices.Conversions.ToInteger(Recdate.Substring(10, 2)), 0);
            System.TimeSpan tsTUC = CurTZ.GetUtcOffset (TSDate);
            TSDate += tsTUC ;

            return Convert.ToUInt64(Microsoft.VisualBasic.DateAndTime.DateDiff("s", Epoch, TSDate, Microsoft.VisualBasic.FirstDayOfWeek.Sunday, Microsoft.VisualBasic.FirstWeekOfYear.Jan1));
        }
        /// <summary>
        /// decaler les TS Locales de +1h .... de donner l'heure d'hiver
        /// </summary>
        public static UInt64 alignUTC(UInt64 _UnixTimeStamp)
        {
            System.DateTime Epoch = new System.DateTime(1970, 1, 1, 0, 0, 0);
            DateTime TSDate = Epoch.AddSeconds(Convert.ToDouble(_UnixTimeStamp + 3600));
            if (TimeZoneInfo.Local.IsDaylightSavingTime(TSDate) == true)
            {
                _UnixTimeStamp = Convert.ToUInt64(_UnixTimeStamp - 3600);
            }
            return _UnixTimeStamp;
        }
        public static string Ts2Dat( ref UInt64 UnixTimeStamp)
        {
            System.DateTime Epoch = new System.DateTime(1970, 1, 1, 0, 0, 0);
            System.DateTime TSDate = Epoch.AddSeconds((double)UnixTimeStamp);
            string s = Microsoft.VisualBasic.Strings.Format((TSDate), "yyyyMMddHHmm");
            
                return s;


        }

        public static String Ts2DatTZ(ref UInt64 UnixTimeStamp)
        {
            System.DateTime Epoch = new System.DateTime(1970, 1, 1, 0, 0, 0);
            System.DateTime TSDate = Epoch.AddSeconds((double)UnixTimeStamp);
            TimeZone CurTZ = TimeZone.CurrentTimeZone;
            System.TimeSpan tsTUC = CurTZ.GetUtcOffset(TSDate.ToLocalTime());
            string sRetVal = Microsoft.VisualBasic.Strings.Format(TSDate.ToLocalTime(), "yyyyMMddHHmm");
            return sRetVal;
        }
        static float Pabs(float P,float A)
        {
            float R = P- (A*0.120482f);
            return R;
        }
        
        private static void Lit_Header()
        {
            String tempstr;
            DB.MeteoDatabase._HEADERBLOCK MyBlock = new DB.MeteoDatabase._HEADERBLOCK();
            if (Ouvre_histo(I_fichier) == false)
            {
                return;
            }
            binreader = new BinaryReader(F_S);
            binreader.BaseStream.Seek(Convert.ToInt64(0) , System.IO.SeekOrigin.Begin);
            MyBlock.idCode = new char[16];
            MyBlock.totalRecords = 0;
            MyBlock.dayIndex = new DB.MeteoDatabase._DAYINDEX[33];
            tempstr = ""; int kk = 0;
            do
            {
                MyBlock.idCode[kk] = binreader.ReadChar();
                tempstr += Convert.ToString(MyBlock.idCode[kk]);
                kk = kk + 1;
            }
            while (kk <= 15);
            MyBlock.totalRecords = binreader.ReadInt32();
            int k = 0;
            do
            {
                try
                {
                    MyBlock.dayIndex[k].recordsInDay = binreader.ReadUInt16();
                    MyBlock.dayIndex[k].startPos = binreader.ReadInt16();
                    MyBlock.dayIndex[k].reserved2 = binreader.ReadUInt16();
                    MyBlock.dayIndex[k].TstampJour = Convert.ToUInt64((decimal)BaseTimestamp + (k - 1) * 86400);

                }
                catch (System.Exception excep)
                {
                }
                k = k + 1;
            }
            while (k <= 31);
            DB.MeteoDatabase.headerblock = MyBlock;

        }
        private static void lit_DailySummary1(int zz)
        {
            DailySummary1 = new DB.MeteoDatabase._DAILYSUMMARY1();
            DailySummary1.timeValues = new byte[29];
            DailySummary2 = new DB.MeteoDatabase._DAILYSUMMARY2();
            DailySummary2.timeValues = new byte[15];
            DailySummary2.dirBins = new byte[24];
            DailySummary2.Reserved2 = new byte[11];
           
            try
            {
                DailySummary1.dataType =binreader.ReadByte();
                if(DailySummary1.dataType==2)
                {
                    DailySummary1.reserved = binreader.ReadByte();
                    DailySummary1.dataSpan = binreader.ReadInt16();
                    DailySummary1.hiOutTemp = DB.MeteoDatabase.FahrenheitToCelsius(System.Convert.ToSingle(binreader.ReadInt16()));
                    DailySummary1.lowOutTemp = DB.MeteoDatabase.FahrenheitToCelsius(System.Convert.ToSingle(binreader.ReadInt16()));
                    DailySummary1.hiInTemp = DB.MeteoDatabase.FahrenheitToCelsius(System.Convert.ToSingle(binreader.ReadInt16()));
                    DailySummary1.lowInTemp = DB.MeteoDatabase.FahrenheitToCelsius(System.Convert.ToSingle(binreader.ReadInt16()));
                    DailySummary1.avgOutTemp = DB.MeteoDatabase.FahrenheitToCelsius(System.Convert.ToSingle(binreader.ReadInt16()));
                    DailySummary1.avgInTemp = DB.MeteoDatabase.FahrenheitToCelsius(System.Convert.ToSingle(binreader.ReadInt16()));
                    DailySummary1.hiChill = DB.MeteoDatabase.FahrenheitToCelsius(System.Convert.ToSingle(binreader.ReadInt16()));
                    DailySummary1.lowChill = DB.MeteoDatabase.FahrenheitToCelsius(System.Convert.ToSingle(binreader.ReadInt16()));
                    DailySummary1.hiDew = DB.MeteoDatabase.FahrenheitToCelsius(System.Convert.ToSingle(binreader.ReadInt16()));
                    DailySummary1.lowDew = DB.MeteoDatabase.FahrenheitToCelsius(System.Convert.ToSingle(binreader.ReadInt16()));
                    DailySummary1.avgChill = DB.MeteoDatabase.FahrenheitToCelsius(System.Convert.ToSingle(binreader.ReadInt16()));
                    DailySummary1.avgDew = DB.MeteoDatabase.FahrenheitToCelsius(System.Convert.ToSingle(binreader.ReadInt16()));

                    DailySummary1.hiOutHum =binreader.ReadInt16();
                    DailySummary1.lowOutHum = binreader.ReadInt16();
                    DailySummary1.hiInHum = binreader.ReadInt16();
                    DailySummary1.lowInHum =binreader.ReadInt16();
                    DailySummary1.avgOutHum = binreader.ReadInt16();

                    DailySummary1.hiBar= DB.MeteoDatabase.InchHgToHectopascal(System.Convert.ToSingle(binreader.ReadInt16()));
                    DailySummary1.lowBar = DB.MeteoDatabase.InchHgToHectopascal(System.Convert.ToSingle(binreader.ReadInt16()));
                    DailySummary1.avgBar = DB.MeteoDatabase.InchHgToHectopascal(System.Convert.ToSingle(binreader.ReadInt16()));

                    DailySummary1.hiSpeed = Convert.ToSingle(System.Math.Round((double)(binreader.ReadInt16()/ 16f), 1));
                    DailySummary1.avgSpeed = Convert.ToSingle(System.Math.Round((double)(binreader.ReadInt16() / 16f), 1));
                    DailySummary1.dailyWindRunTotal =binreader.ReadInt16();
                    DailySummary1.hi10MinSpeed= (float)Math.Round(((double)binreader.ReadInt16()) / 16d, 1);
                    DailySummary1.dirHiSpeed = binreader.ReadByte();
                    DailySummary1.hi10MinDir = binreader.ReadByte();

                    DailySummary1.dailyRainTotal = Convert.ToSingle(DB.MeteoDatabase.InchToCentimetre(System.Convert.ToSingle(binreader.ReadInt16())) / 1000.0);
                    DailySummary1.hiRainRate = System.Convert.ToSingle(DB.MeteoDatabase.InchToCentimetre(System.Convert.ToSingle(binreader.ReadInt16())) / 100.0);
                    DailySummary1.dailyUVDose = binreader.ReadInt16();
                    DailySummary1.hiUV = binreader.ReadByte();
                    int i = 0;
                    do
                    {
                        DailySummary1.timeValues[i] = binreader.ReadByte();
                        i = i + 1;
                    }while (i <= 26);

                }
                else
                    DB.MeteoDatabase.log(I_fichier + " enregistrement erronné type attendu 2 *** " + Convert.ToString(DailySummary1.dataType )+ " jour "  + Convert.ToString(zz));

            }
            catch (System.Exception excep)
            {
            }

            try
            {
                DailySummary2.dataType = binreader.ReadByte();
                if (DailySummary2.dataType == 3)
                {
                    DailySummary2.reserved = binreader.ReadByte();
                    DailySummary2.todaysWeather = binreader.ReadUInt16();
                    DailySummary2.numWindPackets = binreader.ReadInt16();
                    
                    DailySummary2.hiSolar = binreader.ReadInt16();
                    DailySummary2.dailySolarEnergy = binreader.ReadInt16();
                    DailySummary2.minSunlight = binreader.ReadInt16();
                    DailySummary2.dailyETTotal = Convert.ToInt16(Math.Round(((double)binreader.ReadInt16())/10d,0));
                    DailySummary2.hiHeat = DB.MeteoDatabase.FahrenheitToCelsius(System.Convert.ToSingle(System.Convert.ToInt16(binreader.ReadInt16())));
                    DailySummary2.lowHeat = DB.MeteoDatabase.FahrenheitToCelsius(System.Convert.ToSingle(System.Convert.ToInt16(binreader.ReadInt16())));
                    DailySummary2.avgHeat = DB.MeteoDatabase.FahrenheitToCelsius(System.Convert.ToSingle(System.Convert.ToInt16(binreader.ReadInt16())));
                    DailySummary2.hiTHSW = DB.MeteoDatabase.FahrenheitToCelsius(System.Convert.ToSingle(System.Convert.ToInt16(binreader.ReadInt16())));
                    DailySummary2.lowTHSW = DB.MeteoDatabase.FahrenheitToCelsius(System.Convert.ToSingle(System.Convert.ToInt16(binreader.ReadInt16())));
                    DailySummary2.hiTHW = DB.MeteoDatabase.FahrenheitToCelsius(System.Convert.ToSingle(System.Convert.ToInt16(binreader.ReadInt16())));
                    DailySummary2.lowTHW = DB.MeteoDatabase.FahrenheitToCelsius(System.Convert.ToSingle(System.Convert.ToInt16(binreader.ReadInt16())));
                    DailySummary2.integratedHeatDD65 = DB.MeteoDatabase.FahrenheitToCelsius(System.Convert.ToSingle(System.Convert.ToInt16(binreader.ReadInt16())));
                    DailySummary2.hiWetBulb = DB.MeteoDatabase.FahrenheitToCelsius(System.Convert.ToSingle(System.Convert.ToInt16(binreader.ReadInt16())));
                    DailySummary2.lowWetBulb = DB.MeteoDatabase.FahrenheitToCelsius(System.Convert.ToSingle(System.Convert.ToInt16(binreader.ReadInt16())));
                    DailySummary2.avgWetBulb = DB.MeteoDatabase.FahrenheitToCelsius(System.Convert.ToSingle(System.Convert.ToInt16(binreader.ReadInt16())));

                    int j = 0;
                    do
                    {
                        DailySummary2.dirBins[j] = binreader.ReadByte();
                        j = j + 1;
                    }
                    while (j <= 23);
                    {
                        int k = 0;
                        do
                        {
                            DailySummary2.timeValues[k] = binreader.ReadByte();
                            k = k + 1;
                        }
                        while (k <= 14);
                    }

                    DailySummary2.integratedCoolDD65 = DB.MeteoDatabase.FahrenheitToCelsius(System.Convert.ToSingle(System.Convert.ToInt16(binreader.ReadInt16())));
                    {
                        int k = 0;
                        do
                        {
                            DailySummary2.Reserved2[k] = binreader.ReadByte();
                            k = k + 1;
                        }
                        while (k <= 10);
                    }
                }
                else
                { DB.MeteoDatabase.log(I_fichier + " enregistrement erronné type attendu 3 *** "+ Convert.ToString(DailySummary2.dataType)+" N° enregistrement  jour " + Convert.ToString(zz));}
            }
            catch (System.Exception excep)
            { 
            }

            DB.MeteoDatabase.dailysummary1 = DailySummary1;
            DB.MeteoDatabase.dailysummary2 = DailySummary2;
        }
        private static void lit_DATARECORD(int nbDataRec, int zz)
        {
            float val;
            try
            {
                int k = 1;
                int loopTo = nbDataRec - 2;
                for (k = 1; k <= loopTo; k++)
                {
                    DataRecord = (DB.MeteoDatabase._DATARECORD[])Microsoft.VisualBasic.CompilerServices.Utils.CopyArray(DataRecord, new DB.MeteoDatabase._DATARECORD[k + 1]);
                    DataRecord[k].leafTemp = new Byte[4];

                    DataRecord[k].newSensors = new short[6];
                    DataRecord[k].soilTemp = new byte[6];
                    DataRecord[k].soilMoisture = new Byte[6];
                    DataRecord[k].leafWetness = new Byte[4];
                    DataRecord[k].extraTemp = new Byte[7];
                    DataRecord[k].extraHum = new Byte[7];

                    try
                    {
                        DataRecord[k].dataType = binreader.ReadByte();
                        if (DataRecord[k].dataType == 1)
                        {
                            DataRecord[k].archiveInterval = binreader.ReadByte();
                            DataRecord[k].iconFlags = binreader.ReadByte();
                            DataRecord[k].moreFlags = binreader.ReadByte();
                            packedtime = System.Convert.ToUInt16(binreader.ReadInt16());
                            DataRecord[k].outsideTemp = DB.MeteoDatabase.FahrenheitToCelsius(System.Convert.ToSingle(binreader.ReadInt16()));
                            DataRecord[k].hiOutsideTemp = DB.MeteoDatabase.FahrenheitToCelsius(System.Convert.ToSingle(binreader.ReadInt16()));
                            DataRecord[k].lowOutsideTemp = DB.MeteoDatabase.FahrenheitToCelsius(System.Convert.ToSingle(binreader.ReadInt16()));
                            DataRecord[k].insideTemp = DB.MeteoDatabase.FahrenheitToCelsius(System.Convert.ToSingle(binreader.ReadInt16()));
                            DataRecord[k].barometer = binreader.ReadInt16();
                            DataRecord[k].outsideHum = binreader.ReadInt16();
                            DataRecord[k].insideHum = binreader.ReadInt16();
                            testPluie= binreader.ReadInt16();
                            DataRecord[k].hiRainRate = binreader.ReadInt16();
                            DataRecord[k].windSpeed = binreader.ReadInt16();
                            DataRecord[k].hiWindSpeed = binreader.ReadInt16();
                            winddirection = System.Convert.ToInt16(binreader.ReadByte());
                            DataRecord[k].hiWindDirection = binreader.ReadByte();
                            DataRecord[k].numWindSamples = binreader.ReadInt16();
                            DataRecord[k].solarRad =binreader.ReadInt16();
                            DataRecord[k].hisolarRad = binreader.ReadInt16();
                            DataRecord[k].UV = binreader.ReadByte();
                            DataRecord[k].hiUV = binreader.ReadByte();
                            int i = 0;
                            do
                            {
                                DataRecord[k].leafTemp[i] = System.Convert.ToByte(binreader.ReadByte() - 90);
                                i = i + 1;
                            }
                            while (i <= 3);
                            DataRecord[k].extraRad = binreader.ReadInt16();
                           
                            i = 0;
                            do
                            {
                                DataRecord[k].newSensors[i] = binreader.ReadInt16();
                                i = i + 1;
                            }
                            while (i <= 5);

                            DataRecord[k].forecast = binreader.ReadByte();
                            val = binreader.ReadByte() / 10f;
                            DataRecord[k].ET = DB.MeteoDatabase.InchToCentimetre(val);
                            i = 0;
                            do
                            {
                                DataRecord[k].soilTemp[i] = System.Convert.ToByte(binreader.ReadByte() - 90);
                                i = i + 1;
                            }
                            while (i <= 5);
                            i = 0;
                            do
                            {
                                DataRecord[k].soilMoisture[i] = binreader.ReadByte();
                                i = i + 1;
                            }
                            while (i <= 5);
                            i = 0;
                            do
                            {
                                DataRecord[k].leafWetness[i] = binreader.ReadByte();
                                i = i + 1;
                            }
                            while (i <= 3);
                            i = 0;
                            do
                            {
                                DataRecord[k].extraTemp[i] = System.Convert.ToByte(binreader.ReadByte() - 90);
                                i = i + 1;
                            }
                            while (i <= 6);
                            i = 0;
                            do
                            {
                                DataRecord[k].extraHum[i] = binreader.ReadByte();
                                i = i + 1;
                            }
                            while (i <= 6);
                           calculs(k , zz);
                        }
                        else
                        {
                            DB.MeteoDatabase.log(I_fichier + " enregistrement erronné type attendu 1 " + Convert.ToString(DataRecord[k].dataType) + " N° enregistrement " + Convert.ToString(k) + " jour " + Convert.ToString(zz));
                        }

                    }
                    catch (System.Exception excep)
                    {
                        if (running == true)
                        {
                        }
                        else
                            return;
                    }
                    if (running == true)
                    {
                    }
                    else
                        return;

                    DB.MeteoDatabase.DoEv();

                }
            }
            catch (System.Exception excep) { }
            }
        private static void calculs(int zy, int zz)
        { 
            float pluie2;
            bool mytest;
            short WindFlecheNr;

            try
            {
                DataRecord[zy].packedTime = Convert.ToUInt64(packedtime *60 + DB.MeteoDatabase.headerblock.dayIndex[zz].TstampJour);
                DataRecord[zy].packedTime = alignUTC(DataRecord[zy].packedTime);
                if (LastDBTstamp >= DataRecord[zy].packedTime)
                {
                    return;
                }
                DB.MeteoDatabase.DataRecordLive = DataRecord[zy].packedTime;
               
                DataRecord[zy].recdate = Microsoft.VisualBasic.CompilerServices.Conversions.ToULong(Ts2Dat(ref DataRecord[zy].packedTime));
                DataRecord[zy].recdateTZ = Microsoft.VisualBasic.CompilerServices.Conversions.ToULong( Ts2DatTZ(ref DataRecord[zy].packedTime));
                DataRecord[zy].moonphase = 0;
        
                DataRecord[zy].barometer = Pabs(DB.MeteoDatabase.InchHgToHectopascal(DataRecord[zy].barometer), DB.MeteoDatabase.Altitude);
               
                DataRecord[zy].outsideHum =System.Convert.ToInt16(( System.Math.Round(DataRecord[zy].outsideHum / 10.0d)));
                DataRecord[zy].insideHum =System.Convert.ToInt16(( System.Math.Round(DataRecord[zy].insideHum / 10.0d)));
                pluie2 =0;
                WindFlecheNr = testPluie;
                 short pluie = testPluie;
                switch (WindFlecheNr)
                {
                    case short j when 24576 <= j:
                        pluie2 = 0.1f ;
                        DataRecord[zy].rain = (pluie - 24576) * pluie2;
                        break;
                    case short j when 12288 <= j:
                        pluie2 = 1f;
                        DataRecord[zy].rain = (pluie - 12288) * pluie2;
                        break;
                    case short j when 8192 <= j:
                        pluie2 = 0.2f;
                        DataRecord[zy].rain = (pluie - 8192) * pluie2;
                        break;
                    case short j when 4096 <= j:
                        pluie2 = 0.254f;
                        DataRecord[zy].rain = (pluie - 4096) * pluie2;
                        break;
                    case short j when 0 <= j:
                        pluie2 = 2.54f;
                        DataRecord[zy].rain = pluie * pluie2;
                        break;
                    default:
                        DataRecord[zy].rain = DataRecord[zy].rain;
                        pluie2= 0f;
                        break;
                }
                DataRecord[zy].hiRainRate = DataRecord[zy].hiRainRate * pluie2;
                DataRecord[zy].windSpeed = (float)(DataRecord[zy].windSpeed * 0.16);
                DataRecord[zy].hiWindSpeed =(float) (DataRecord[zy].hiWindSpeed * 0.16);
                DataRecord[zy].ch1temperature = DataRecord[zy].extraTemp[0];
                DataRecord[zy].ch1humidity = DataRecord[zy].extraHum[0];
                DataRecord[zy].ch2temperature = DataRecord[zy].extraTemp[1];
                DataRecord[zy].ch2humidity = DataRecord[zy].extraHum[1];
                DataRecord[zy].ch3temperature = DataRecord[zy].extraTemp[2];
                DataRecord[zy].ch3humidity = DataRecord[zy].extraHum[2];
                DataRecord[zy].soil1temperature =DataRecord[zy].soilTemp[0];
                DataRecord[zy].soil1moisture = DataRecord[zy].soilMoisture[0];
                DataRecord[zy].leaf1Wetness = DataRecord[zy].leafWetness[0];
                DataRecord[zy].soil2temperature = DataRecord[zy].soilTemp[1];
                DataRecord[zy].soil2moisture =DataRecord[zy].soilMoisture[1];
                DataRecord[zy].leaf2Wetness = DataRecord[zy].leafWetness[1];
                DataRecord[zy].soil3temperature = DataRecord[zy].soilTemp[2];
                DataRecord[zy].soil3moisture = DataRecord[zy].soilMoisture[2];
                DataRecord[zy].leaf3Wetness = DataRecord[zy].leafWetness[2];
                DataRecord[zy].soil4temperature = DataRecord[zy].soilTemp[3];
                DataRecord[zy].soil4moisture = DataRecord[zy].soilMoisture[3];
                mytest = DB.MeteoDatabase.Last_DB_DATA();

                WindFlecheNr = winddirection;
                switch (WindFlecheNr)
                {
                    case short j when 0 <= j && j <= 15:
                        DataRecord[zy].windDirection = System.Convert.ToInt16((System.Math.Round(winddirection * 22.5)));
                        break;
                    case short j when (WindFlecheNr == 255):
                        DataRecord[zy].windDirection = System.Convert.ToInt16((System.Math.Round((double)(DB.MeteoDatabase.owindrun.winddir))));
                        break;
                    default:
                        DataRecord[zy].windDirection = DataRecord[zy].windDirection ;
                        break;
                }
                DataRecord[zy].ch1temperature = (float)System.Math.Round((DataRecord[zy].ch1temperature - 32) / 1.8, 1);
                DataRecord[zy].ch2temperature = (float)System.Math.Round((DataRecord[zy].ch2temperature - 32) / 1.8, 1);
                DataRecord[zy].soil1temperature = (float)System.Math.Round((DataRecord[zy].soil1temperature - 32) / 1.8, 1);
                DataRecord[zy].soil2temperature = (float)System.Math.Round((DataRecord[zy].soil2temperature - 32) / 1.8, 1);
                DataRecord[zy].soil3temperature = (float)System.Math.Round((DataRecord[zy].soil3temperature - 32) / 1.8, 1);
                DataRecord[zy].soil4temperature = (float)System.Math.Round((DataRecord[zy].soil4temperature - 32) / 1.8, 1);

                DB.MeteoDatabase.DataRecord = DataRecord[zy];
                DB.MeteoDatabase.Calcul_standards();
                if (DataRecord[zy].packedTime > DB.MeteoDatabase.TstampInit)
                {
                    DB.MeteoDatabase.DoEv();
                   
                    DB.MeteoDatabase.scharge_DB();
                    DB.MeteoDatabase.TstampInit = DB.MeteoDatabase.DataRecord.packedTime;
                    LastDBTstamp = DataRecord[zy].packedTime;
                }


            }
            catch (System.Exception excep)
            {
                DB.MeteoDatabase.log(System.Convert.ToString(DB.MeteoDatabase.TstampInit) + " " + DataRecord[zy].packedTime.ToString() + " " + DataRecord[zy].recdateTZ.ToString() + "  err" );
            }
           
        }
        static Boolean TS1()
        {
            Boolean TS1Test;
            TS1Test = true;
            try
            {
                
                int i = 0;
                do
                {
                    if (DB.MeteoDatabase.headerblock.dayIndex[i].recordsInDay != 0)
                    {
                        DayTimestamp[i] = Convert.ToInt64((decimal)BaseTimestamp + i * 86400);
                        DayRecordsNr[i] = DB.MeteoDatabase.headerblock.dayIndex[i].recordsInDay;
                    }
                    i = i + 1;
                }
                while (i <= 31);
            }
            catch (System.Exception excep)
            { }
            return TS1Test;

        }
        public static void Cherche_Fichier()
        {
            FileInfo MyFileInfo;
            FileInfo[] MyFileInfoCol;
            Boolean mytest=false;
         
            LastDBTstamp = 0;
            LastDBTstamp = DB.MeteoDatabase.TestTS1();
            if(LastDBTstamp != 0)
            {
                LastDBRecdate = DB.MeteoDatabase.TimestampToDateString(ref LastDBTstamp);
                LastDBAnnee = LastDBRecdate.Substring(0, 4);
                LastDBMois = LastDBRecdate.Substring(4, 2);
                LastDBJour = LastDBRecdate.Substring(6, 2) ;
               
                string Ln = LastDBAnnee + LastDBMois + LastDBJour + "0000";
                TStampDayInit = Dat2Ts(ref Ln);
                Ln = LastDBAnnee + LastDBMois + "010000";
                BaseTimestamp = Dat2Ts(ref Ln);
                LastNomFich = LastDBAnnee + "-" + LastDBMois + ".wlk";
            }
            else
            {
                mytest = true;
            }
            String DernierFichier;
           
            DernierFichier = "";
            var DI = new DirectoryInfo(RepInit);
            MyFileInfoCol = DI.GetFiles("*.wlk");
            int k = MyFileInfoCol.Length;
            string[] monTab = new string[k + 1  ];
            DateTime[] DT = new DateTime[k + 1 ];
            int zx = -1;
            foreach (var MyFileInfo_loopVariable in MyFileInfoCol)
            {
                MyFileInfo = MyFileInfo_loopVariable;
                zx = zx + 1;
                monTab[zx] = MyFileInfo.Name;
            }
            MyFileInfo = null;
            MyFileInfoCol = null;
            DI = null;
            { int loopTo = zx ;
                for (int j = 0; j <= loopTo;  j++)
                {
                    if (Microsoft.VisualBasic.CompilerServices.Operators.CompareString(monTab[j], LastNomFich, false) >= 0)
                    {

                        I_fichier = RepInit+"\\" + monTab[j];
                        if (mytest == true)
                        {
                            LastDBAnnee = monTab[j].Substring(0, 4);
                            LastDBMois = monTab[j].Substring(5, 2);
                        }
                        else
                        {
                            LastDBAnnee = monTab[j].Substring(0, 4);
                            LastDBMois = monTab[j].Substring(5, 2);
                        }
                        LastDBJour = "01";
                        string Ln = LastDBAnnee + LastDBMois + LastDBJour + "0000";
                        TStampDayInit = Dat2Ts(ref Ln)-3600;
                        Ln = LastDBAnnee + LastDBMois + "010000";
                        BaseTimestamp = Dat2Ts(ref Ln)-3600;
                        LastNomFich = LastDBAnnee + "-" + LastDBMois + ".wlk";
                        CalcHeureEte(Convert.ToInt32(LastDBAnnee));
                        LitVP2();
                        if (running == false) break;
                        LastNomFich = monTab[j];
                        
                    }
                }
            }
        }
       

        private static void LitVP2()
        {

            int y;
            
            Boolean MyTest;
            UInt16 RecNr; ;
            Byte[] eenr;

            try
            {
                
                Lit_Header();
                MyTest = TS1();

                 y = 1;
                do
                {
                    if (DB.MeteoDatabase.headerblock .dayIndex[y].recordsInDay != 0)
                    {
                        if (DB.MeteoDatabase.headerblock.dayIndex[y].TstampJour >= TStampDayInit)
                        {
                            RecNr = DB.MeteoDatabase.headerblock.dayIndex[y].recordsInDay;
                            lit_DailySummary1(y);                            
                            lit_DATARECORD(RecNr, y);
                            if (running == true)
                            {
                            }
                            else
                                break;
                        }
                        else
                        {
                            eenr = binreader.ReadBytes(88 + (DB.MeteoDatabase.headerblock.dayIndex[y ].recordsInDay - 2) * 212);
                            DB.MeteoDatabase.log("Nb rec" + Convert.ToString(y) + " erreur  ts jour " + 
                                Convert.ToString(DB.MeteoDatabase.headerblock.dayIndex[y + 1].TstampJour) + "init "+ Convert.ToString( TStampDayInit) +"\r");
                        }
                    }
                    y = y + 1;
                }
                while (y <= 31);


            }
            catch (System.Exception excep)
            {

            }
           
            if (F_S != null)
            {
                F_S.Close();
            }
            F_S = null;
        }
        
    }
}

using System;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using Data2SQL.My.Resources;
using System.IO;

namespace Data2SQL{
public class Xnet{
    //Objet image de l'enregistrement courant
    public DB.MeteoDatabase._DATARECORD DataRecord;
    //String pour horodatage horaire
    public string lastTimestamp;
    //Nom du fichier à traiter
    public string XnetNomFich;
    //Date du dernier enregistrement fichier 
    public UInt64 XnetLastFichRecTZ;
    public UInt64 XnetLastFichTstamp;
    //Date du dernier enregistrement injecté
    public UInt64 XnetLastDBTZ;
    public UInt64 XnetLastDBTstamp;
    public UInt64 lastTimestampUnix;
    //Nombre de lignes	
    int NumOfRows;
    public DateTime D_F;
    public FileStream F_S;
    public bool running;

        //  Init
        public Xnet()
        {
            DataRecord = new DB.MeteoDatabase._DATARECORD();
        }

    public void Lit_Fichier(){    
        int Compt=0;
        DB.MeteoDatabase.LastDBTstamp=DB.MeteoDatabase.TestTS1();

        if (!History_exists(XnetNomFich)) return;
        if (!running) return;

        string[] fields, fields1;
        string currentField;

        using(Microsoft.VisualBasic.FileIO.TextFieldParser csvReader=new Microsoft.VisualBasic.FileIO.TextFieldParser (XnetNomFich))
        {
            csvReader.TextFieldType=Microsoft.VisualBasic.FileIO.FieldType.Delimited ;
            csvReader.SetDelimiters(";");
            while (!csvReader.EndOfData){
                try{
                    fields=csvReader.ReadFields();
                    fields1=new string[63];
                    Compt=0;
                    foreach(string currentField_loopVariable in fields){
                        currentField=currentField_loopVariable;
                        Compt=Compt+1;
                        if(currentField=="")   break;
                        if(currentField=="NaN"|currentField=="") currentField="0";                        
                        fields1[Compt]=currentField.Replace(".",",");
                    }                    
                    
                    bool test=DB.MeteoDatabase.Last_DB_DATA();


                    fields1[1]=fields1[1];  // Date                     

                    if(!(fields1[1]=="Date")){                        
                        fields1[2]="000000" + fields1[2];
                        fields1[2]=fields1[2].Substring(fields1[2].Length-6);
                        DataRecord.recdate=Convert.ToUInt64(fields1[1].ToString() + fields1[2].ToString());
                        string recdateText=Convert.ToString(DataRecord.recdate);
                        DataRecord.packedTime=DB.MeteoDatabase.DateStringToTimestamp(ref recdateText);
                        DataRecord.recdateTZ=Convert.ToUInt64(DB.MeteoDatabase.TimestampToLocalDateString(ref DataRecord.packedTime));                                                
                                     
                        if(DataRecord.packedTime>DB.MeteoDatabase.TstampInit){
                            Int64 Interval=Convert.ToInt64(Math.Round(((Int64)DataRecord.packedTime-(Int64)DB.MeteoDatabase.LastDBTstamp)/60D));
                            if(Interval > 0 & !string.IsNullOrEmpty(fields1[3])){
                                if(Interval > 255) Interval=255;
                                DataRecord.archiveInterval=(byte)Interval;  
                                DB.MeteoDatabase.DataRecordLive=DataRecord.packedTime;
                                
                                try{DataRecord.sealevelpressure=Convert.ToDouble(fields1[3]);}
                                catch(Exception e){}
                                try{DataRecord.barometer=Convert.ToSingle(fields1[4]);}
                                catch(Exception e){}
                                try{DataRecord.insideTemp=Convert.ToSingle(fields1[5]);}
                                catch(Exception e){}
                                try{DataRecord.insideHum=Convert.ToInt16(fields1[6]);}
                                catch(Exception e){}
                                try{DataRecord.outsideTemp=Convert.ToSingle(fields1[8]);}
                                catch(Exception e){}
                                try{DataRecord.outsideHum=Convert.ToInt16(fields1[9]);}
                                catch(Exception e){}
                                try{DataRecord.prose=Convert.ToDouble(fields1[10]);}
                                catch(Exception e){}
                                try{DataRecord.windchill=Convert.ToDouble(fields1[11]);}
                                catch(Exception e){}
                                try{DataRecord.windDirection=Convert.ToInt16(fields1[12]);}
                                catch(Exception e){}
                                try{DataRecord.hiWindSpeed=Convert.ToSingle(fields1[13]);}
                                catch(Exception e){}
                                try{DataRecord.windSpeed=Convert.ToSingle(fields1[14]);}
                                catch(Exception e){}
                                try{DataRecord.rain_total=Convert.ToSingle(fields1[15]);}
                                catch(Exception e){}
                                try{DataRecord.rain_daily=Convert.ToSingle(fields1[16]);}
                                catch(Exception e){}
                                try{DataRecord.rain_1hour=Convert.ToSingle(fields1[17]);}
                                catch(Exception e){}
                                try{DataRecord.last24hrrain=Convert.ToSingle(fields1[18]);}                            
                                catch(Exception e){}
                                try{DataRecord.cloudbase=Convert.ToDouble(fields1[19]);}
                                catch(Exception e){}
                                try{DataRecord.outheatindex=Convert.ToDouble(fields1[20]);}
                                catch(Exception e){}
                                try{DataRecord.solarRad=Convert.ToInt16(fields1[21]);}
                                catch(Exception e){}
                                try{DataRecord.UV=Convert.ToByte(fields1[22]);}
                                catch(Exception e){}
                                if(DB.MeteoDatabase.orain.Total > 0) DataRecord.rain=DataRecord.rain_total-DB.MeteoDatabase.orain.Total;
                                else {DataRecord.rain = 0;}
                                if(DataRecord.rain < 0) DataRecord.rain=0;                                    

                                DB.MeteoDatabase.DataRecord=DataRecord;
                                DB.MeteoDatabase.Calcul_standards();
                                DB.MeteoDatabase.DoEv();                                                      
                                    
                                DB.MeteoDatabase.scharge_DB();       

                                DB.MeteoDatabase.TstampInit=DB.MeteoDatabase.DataRecord.packedTime;
                                DB.MeteoDatabase.LastDBTstamp=DataRecord.packedTime;
                                Data2SQL.My.MyProject.Forms.formexe.XnetLastDBRecTZ.Text=DataRecord.recdateTZ.ToString();
                                Data2SQL.My.MyProject.Forms.formexe.XnetLastDBTstamp.Text=DataRecord.packedTime.ToString();                                
                            }
                        }
                    }
                    
                    DB.MeteoDatabase.DoEv();
                }
                catch(Microsoft.VisualBasic.FileIO.MalformedLineException ex){
                    Interaction.MsgBox("Line " + ex.Message + "is not valid and will be skipped.");
                }
            }
        }
    }
    
    
    
    private Boolean Ouvre_histo(string fichier){  
        F_S=null;
        Boolean Resultat =false;
        try{
            F_S=System.IO.File.Open(fichier, FileMode.Open);
            Resultat =true;
        }
        catch(Exception e){
            short numEssais=1;
            do{         
                System.Threading.Thread.Sleep(1000);
                DB.MeteoDatabase.DoEv();
                try{
                    F_S=System.IO.File.Open(fichier, FileMode.Open);
                    Resultat =true;
                    break;
                }
                catch(Exception e2){}
                numEssais++;           
            }while(numEssais <= 5);       
            if(numEssais>5){
                Microsoft.VisualBasic.MsgBoxResult Resultat2=Interaction.MsgBox("Problème : \rLe fichier est indisponible après 5 essais\rVous pouvez choisir un autre fichier\r voulez-vous continuer ?",MsgBoxStyle.YesNo, "Problème sur "+ fichier + "  :");
            }
        }
        return Resultat;
    }
    
    public Boolean History_exists(string NomFich){
        Boolean Resultat =false;
        D_F=new DateTime();
        if(!Date_fichier(NomFich)){
            running=false;
            Microsoft.VisualBasic.MsgBoxResult Resultat2=Interaction.MsgBox("Fichier " + NomFich + "inaccessible !\rTerminer ?", MsgBoxStyle.YesNo, "Terminer ?");
            if(Resultat2==MsgBoxResult.No){
                return Resultat;
            }
        }
        Resultat =true;   
        
        return Resultat;
    }
    
    public Boolean Date_fichier(string NomFich){
        Boolean resultat=false;
        Scripting.FileSystemObject obj=new Scripting.FileSystemObject ();
        short numEssais=1;
        Scripting.File fil=null;
        do{
            try{
                fil=obj.GetFile(NomFich);            
                D_F=fil.DateLastModified;
                
                obj=null;
                fil=null;
                resultat=true;
                break;
            }
            catch(Exception e){
                fil=null;
            }
            DB.MeteoDatabase.DoEv();
            System.Threading.Thread.Sleep(1000);            
            numEssais++;            
        }while(numEssais <= 5);     

        return resultat;
    }
}
}

using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO.Ports;
using System.IO;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

namespace Data2SQL
{
    [DesignerGenerated]
    internal partial class formexe : Form
    {
        // Form remplace la méthode de Dispose pour nettoyer la liste des composants.
    [DebuggerNonUserCode]
        protected override void Dispose(bool Disposing)
        {
            if (Disposing) {
                if (components != null) {
                    components.Dispose();
                }
            }
            base.Dispose(Disposing);
        }

        private System.ComponentModel.IContainer components;
        public ToolTip ToolTip1;

        private static System.Collections.Generic.List<WeakReference> __ENCList = new System.Collections.Generic.List<WeakReference>();

        [DebuggerNonUserCode]
        private static void __ENCAddToList(object value)
        {
            lock (__ENCList) {
                if (__ENCList.Count == __ENCList.Capacity) {
                    int num = 0;
                    int num2 = __ENCList.Count - 1;
                    int i = 0;
                    while (i <= num2) {
                        WeakReference weakReference = __ENCList[i];
                        if (weakReference.IsAlive) {
                            if (i != num) __ENCList[num] = __ENCList[i];
                            num = checked(num + 1);
                        }
                        i = checked(i + 1);
                    }
                    __ENCList.RemoveRange(num, checked(__ENCList.Count - num));
                    __ENCList.Capacity = __ENCList.Count;
                }
                __ENCList.Add(new WeakReference(RuntimeHelpers.GetObjectValue(value)));
            }
        }
        [DebuggerNonUserCode]
        public formexe()
        {
            Load += new EventHandler(formexe_Load);
            FormClosing += new FormClosingEventHandler(formexe_FormClosing);
            this.Resize += new EventHandler(Formexe_Resize);
            __ENCAddToList(this);
            EW1 = new Data2SQL.EW();
            Xnet1 = new Data2SQL.Xnet();
            Cumulus1 = new Data2SQL.Cumulus();
            InitializeComponent();
        }

        // Requis par le Concepteur Windows Form
        [AccessedThroughProperty("menuItem1")]
        private MenuItem _menuItem1;

        [AccessedThroughProperty("FolderBrowserDialog1")]
        private FolderBrowserDialog _FolderBrowserDialog1;
        [AccessedThroughProperty("OpenFileDialog1")]
        private OpenFileDialog _OpenFileDialog1;

        private ContextMenu contextMenu1;

        [AccessedThroughProperty("menuItem2")]
        private MenuItem _menuItem2;

        [AccessedThroughProperty("NotifyIcon2")]
        private NotifyIcon _NotifyIcon2;
        [AccessedThroughProperty("ToolTip2")]
        private ToolTip _ToolTip2;
        [AccessedThroughProperty("SaveFileDialog1")]
        private SaveFileDialog _SaveFileDialog1;
        [AccessedThroughProperty("Timer1")]
        private Timer _Timer1;
        [AccessedThroughProperty("TextBox1")]
        private TextBox _TextBox1;
        [AccessedThroughProperty("HelpProvider1")]
        private HelpProvider _HelpProvider1;
        [AccessedThroughProperty("FolderBrowserDialog2")]
        private FolderBrowserDialog _FolderBrowserDialog2;
        [AccessedThroughProperty("Selecteur")]
        private GroupBox _Selecteur;
        [AccessedThroughProperty("VWS")]
        private Button _VWS;
        [AccessedThroughProperty("WS550")]
        private Button _WS550;
        [AccessedThroughProperty("WS3600")]
        private Button _WS3600;
        [AccessedThroughProperty("WS2300")]
        private Button _WS2300;
        [AccessedThroughProperty("VP")]
        private Button _VP;
        [AccessedThroughProperty("ContextMenuStrip1")]
        private ContextMenuStrip _ContextMenuStrip1;
        [AccessedThroughProperty("AboutData2SQLToolStripMenuItem")]
        private ToolStripMenuItem _AboutData2SQLToolStripMenuItem;
        [AccessedThroughProperty("MenuStrip2")]
        private MenuStrip _MenuStrip2;
        [AccessedThroughProperty("ChargementToolStripMenuItem")]
        private ToolStripMenuItem _ChargementToolStripMenuItem;
        [AccessedThroughProperty("DémarrerToolStripMenuItem")]
        private ToolStripMenuItem _DémarrerToolStripMenuItem;
        [AccessedThroughProperty("ArrêterToolStripMenuItem")]
        private ToolStripMenuItem _ArrêterToolStripMenuItem;
        [AccessedThroughProperty("QuitteToolStripMenuItem")]
        private ToolStripMenuItem _QuitteToolStripMenuItem;
        [AccessedThroughProperty("CacherToolStripMenuItem")]
        private ToolStripMenuItem _CacherToolStripMenuItem;
        [AccessedThroughProperty("ToolStripSeparator1")]
        private ToolStripSeparator _ToolStripSeparator1;
        [AccessedThroughProperty("AutomatiqueToolStripMenuItem")]
        private ToolStripMenuItem _AutomatiqueToolStripMenuItem;
        [AccessedThroughProperty("DonnéesToolStripMenuItem")]
        private ToolStripMenuItem _DonnéesToolStripMenuItem;
        [AccessedThroughProperty("BaseDeDonnéesToolStripMenuItem")]
        private ToolStripMenuItem _BaseDeDonnéesToolStripMenuItem;
        [AccessedThroughProperty("ParamétresToolStripMenuItem")]
        private ToolStripMenuItem _ParamétresToolStripMenuItem;
        [AccessedThroughProperty("ConfigurationToolStripMenuItem")]
        private ToolStripMenuItem _ConfigurationToolStripMenuItem;
        [AccessedThroughProperty("ToolStripMenuItem1")]
        private ToolStripMenuItem _ToolStripMenuItem1;
        [AccessedThroughProperty("AProposToolStripMenuItem")]
        private ToolStripMenuItem _AProposToolStripMenuItem;

        [AccessedThroughProperty("menuItem3")]
        private MenuItem _menuItem3;
        [AccessedThroughProperty("Xnet")]
        private Button _Xnet;
        [AccessedThroughProperty("Setup")]
        private GroupBox _Setup;
        [AccessedThroughProperty("GroupBox6")]
        private GroupBox _GroupBox6;
        [AccessedThroughProperty("Cooling")]
        private NumericUpDown _Cooling;
        [AccessedThroughProperty("Label13")]
        private Label _Label13;
        [AccessedThroughProperty("Heating")]
        private NumericUpDown _Heating;
        [AccessedThroughProperty("Label9")]
        private Label _Label9;
        [AccessedThroughProperty("Label10")]
        private Label _Label10;
        [AccessedThroughProperty("Label11")]
        private Label _Label11;
        [AccessedThroughProperty("Altitude")]
        private TextBox _Altitude;
        [AccessedThroughProperty("GroupWS550")]
        private GroupBox _GroupWS550;
        [AccessedThroughProperty("GroupBox16")]
        private GroupBox _GroupBox16;
        [AccessedThroughProperty("GroupBox17")]
        private GroupBox _GroupBox17;
        [AccessedThroughProperty("Label21")]
        private Label _Label21;
        [AccessedThroughProperty("WS5LastDBTstamp")]
        private TextBox _WS5LastDBTstamp;
        [AccessedThroughProperty("WS5LastDBRecTZ")]
        private TextBox _WS5LastDBRecTZ;
        [AccessedThroughProperty("GroupBox15")]
        private GroupBox _GroupBox15;
        [AccessedThroughProperty("Button2")]
        private Button _Button2;
        [AccessedThroughProperty("WS5DBSource")]
        private TextBox _WS5DBSource;
        [AccessedThroughProperty("Label20")]
        private Label _Label20;
        [AccessedThroughProperty("Label12")]
        private Label _Label12;
        [AccessedThroughProperty("GroupWS2300")]
        private GroupBox _GroupWS2300;
        [AccessedThroughProperty("WS2350")]
        private CheckBox _WS2350;
        [AccessedThroughProperty("RecordInProcess")]
        private GroupBox _RecordInProcess;
        [AccessedThroughProperty("Attention")]
        private Label _Attention;
        [AccessedThroughProperty("GroupBox4")]
        private GroupBox _GroupBox4;
        [AccessedThroughProperty("Label5")]
        private Label _Label5;
        [AccessedThroughProperty("WS2LastFichTstamp")]
        private TextBox _WS2LastFichTstamp;
        [AccessedThroughProperty("WS2LastFichRecTZ")]
        private TextBox _WS2LastFichRecTZ;
        [AccessedThroughProperty("WS2LastDBTstamp")]
        private TextBox _WS2LastDBTstamp;
        [AccessedThroughProperty("WS2LastDBRecTZ")]
        private TextBox _WS2LastDBRecTZ;
        [AccessedThroughProperty("GroupBox3")]
        private GroupBox _GroupBox3;
        [AccessedThroughProperty("Label8")]
        private Label _Label8;
        [AccessedThroughProperty("FileParam")]
        private GroupBox _FileParam;
        [AccessedThroughProperty("WS2DateFichier")]
        private TextBox _WS2DateFichier;
        [AccessedThroughProperty("WS2NomFich")]
        private TextBox _WS2NomFich;
        [AccessedThroughProperty("WS2SelFich")]
        private Button _WS2SelFich;
        [AccessedThroughProperty("Label7")]
        private Label _Label7;
        [AccessedThroughProperty("GroupVP")]
        private GroupBox _GroupVP;
        [AccessedThroughProperty("ete_hiver")]
        private CheckBox _ete_hiver;
        [AccessedThroughProperty("GroupBox2")]
        private GroupBox _GroupBox2;
        [AccessedThroughProperty("VPFichier")]
        private TextBox _VPFichier;
        [AccessedThroughProperty("VPLastDBRecTZ")]
        private TextBox _VPLastDBRecTZ;
        [AccessedThroughProperty("VPLastDBTS")]
        private TextBox _VPLastDBTS;
        [AccessedThroughProperty("Label6")]
        private Label _Label6;
        [AccessedThroughProperty("Label4")]
        private Label _Label4;
        [AccessedThroughProperty("Label3")]
        private Label _Label3;
        [AccessedThroughProperty("GroupBox1")]
        private GroupBox _GroupBox1;
        [AccessedThroughProperty("VPRepert")]
        private TextBox _VPRepert;
        [AccessedThroughProperty("selRep")]
        private Button _selRep;
        [AccessedThroughProperty("GroupWS3600")]
        private GroupBox _GroupWS3600;
        [AccessedThroughProperty("WS3650")]
        private CheckBox _WS3650;
        [AccessedThroughProperty("GroupBox7")]
        private GroupBox _GroupBox7;
        [AccessedThroughProperty("GroupBox8")]
        private GroupBox _GroupBox8;
        [AccessedThroughProperty("Label15")]
        private Label _Label15;
        [AccessedThroughProperty("WS3LastFichTstamp")]
        private TextBox _WS3LastFichTstamp;
        [AccessedThroughProperty("WS3LastFichRecTZ")]
        private TextBox _WS3LastFichRecTZ;
        [AccessedThroughProperty("WS3LastDBTstamp")]
        private TextBox _WS3LastDBTstamp;
        [AccessedThroughProperty("WS3LastDBRecTZ")]
        private TextBox _WS3LastDBRecTZ;
        [AccessedThroughProperty("GroupBox9")]
        private GroupBox _GroupBox9;
        [AccessedThroughProperty("Label16")]
        private Label _Label16;
        [AccessedThroughProperty("GroupBox10")]
        private GroupBox _GroupBox10;
        [AccessedThroughProperty("GroupXnet")]
        private GroupBox _GroupXnet;
        [AccessedThroughProperty("GroupVWS")]
        private GroupBox _GroupVWS;
        [AccessedThroughProperty("GroupBox19")]
        private GroupBox _GroupBox19;
        [AccessedThroughProperty("VWSLastDBTstamp")]
        private TextBox _VWSLastDBTstamp;
        [AccessedThroughProperty("VWSLastDBRecTZ")]
        private TextBox _VWSLastDBRecTZ;
        [AccessedThroughProperty("GroupBox21")]
        private GroupBox _GroupBox21;
        [AccessedThroughProperty("Label24")]
        private Label _Label24;
        [AccessedThroughProperty("GroupBox14")]
        private GroupBox _GroupBox14;
        [AccessedThroughProperty("VWSDateFich")]
        private TextBox _VWSDateFich;
        [AccessedThroughProperty("VWSNomFich")]
        private TextBox _VWSNomFich;
        [AccessedThroughProperty("VWSSelFich")]
        private Button _VWSSelFich;
        [AccessedThroughProperty("Label22")]
        private Label _Label22;
        [AccessedThroughProperty("GroupBox11")]
        private GroupBox _GroupBox11;
        [AccessedThroughProperty("XnetLastDBTstamp")]
        private TextBox _XnetLastDBTstamp;
        [AccessedThroughProperty("XnetLastDBRecTZ")]
        private TextBox _XnetLastDBRecTZ;
        [AccessedThroughProperty("GroupBox12")]
        private GroupBox _GroupBox12;
        [AccessedThroughProperty("Label1")]
        private Label _Label1;
        [AccessedThroughProperty("GroupBox13")]
        private GroupBox _GroupBox13;
        [AccessedThroughProperty("XnetDateFich")]
        private TextBox _XnetDateFich;
        [AccessedThroughProperty("XnetNomFich")]
        private TextBox _XnetNomFich;
        [AccessedThroughProperty("XnetSelFich")]
        private Button _XnetSelFich;
        [AccessedThroughProperty("Label2")]
        private Label _Label2;
        [AccessedThroughProperty("WS3DateFichier")]
        private TextBox _WS3DateFichier;
        [AccessedThroughProperty("WS3NomFich")]
        private TextBox _WS3NomFich;
        [AccessedThroughProperty("WS3SelFich")]
        private Button _WS3SelFich;
        [AccessedThroughProperty("Label17")]
        private Label _Label17;
        [AccessedThroughProperty("GroupEW")]
        private GroupBox _GroupEW;
        [AccessedThroughProperty("GroupBox18")]
        private GroupBox _GroupBox18;
        [AccessedThroughProperty("EWLastDBTstamp")]
        private TextBox _EWLastDBTstamp;
        [AccessedThroughProperty("EWLastDBRecTZ")]
        private TextBox _EWLastDBRecTZ;
        [AccessedThroughProperty("GroupBox20")]
        private GroupBox _GroupBox20;
        [AccessedThroughProperty("Label14")]
        private Label _Label14;
        [AccessedThroughProperty("GroupBox22")]
        private GroupBox _GroupBox22;
        [AccessedThroughProperty("EWDateFich")]
        private TextBox _EWDateFich;
        [AccessedThroughProperty("EWNomFich")]
        private TextBox _EWNomFich;
        [AccessedThroughProperty("EWSelFich")]
        private Button _EWSelFich;
        [AccessedThroughProperty("Label18")]
        private Label _Label18;
        [AccessedThroughProperty("EW")]
        private Button _EW;
        [AccessedThroughProperty("GroupCumulus")]
        private GroupBox _GroupCumulus;
        [AccessedThroughProperty("GroupBox23")]
        private GroupBox _GroupBox23;
        [AccessedThroughProperty("CumulusLastDBTstamp")]
        private TextBox _CumulusLastDBTstamp;
        [AccessedThroughProperty("CumulusLastDBRecTZ")]
        private TextBox _CumulusLastDBRecTZ;
        [AccessedThroughProperty("GroupBox24")]
        private GroupBox _GroupBox24;
        [AccessedThroughProperty("Label19")]
        private Label _Label19;
        [AccessedThroughProperty("GroupBox25")]
        private GroupBox _GroupBox25;
        [AccessedThroughProperty("CumulusDateFich")]
        private TextBox _CumulusDateFich;
        [AccessedThroughProperty("CumulusNomFich")]
        private TextBox _CumulusNomFich;
        [AccessedThroughProperty("CumulusSelFich")]
        private Button _CumulusSelFich;
        [AccessedThroughProperty("Label23")]
        private Label _Label23;
        [AccessedThroughProperty("Cumulus")]
        private Button _Cumulus;
        [AccessedThroughProperty("SepDate")]
        private GroupBox _SepDate;
        [AccessedThroughProperty("Decim")]
        private GroupBox _Decim;
        [AccessedThroughProperty("Decim1")]
        private RadioButton _Decim1;
        [AccessedThroughProperty("Decim2")]
        private RadioButton _Decim2;
        [AccessedThroughProperty("GroupBox26")]
        private GroupBox _GroupBox26;
        [AccessedThroughProperty("Delim1")]
        private RadioButton _Delim1;
        [AccessedThroughProperty("Delim2")]
        private RadioButton _Delim2;
        [AccessedThroughProperty("DataBaseLoading")]
        private GroupBox _DataBaseLoading;

        public bool Ini_Off;
        public bool MODIFx;
        public bool dbOK;
        private bool _flash;
        private bool X_WSxx50;
        private bool O_WSxx50;
        private bool I_WSxx50;
        public string O_fichier;
        public string O_altitude;
        public string O_auto;
        public string X_altitude;
        public string X_fichier;
        public string selectedfile;
        public string Chaine;
        public string chaine1;
        public string lastTimestamp;
        public string PRel;
        public string PAbs;
        public string Vent;
        public string TempO;
        public string TempI;
        public string Pluja;
        public string PlujaR;
        public string heati;
        public string chilly;
        public string prosee;
        public string es;
        public string qry;
        public string tabl;
        public uint Dirv;
        public uint lastTimestampUnix;
        public int VentI;
        public int NombreLignesTraitees;
        public short X_auto;
        public float numOfRows;
        public System.Drawing.Icon icone;
        public float Pluie_Tot;
        private float I_cool;
        private float I_heat;
        public FileStream F_S;
        public ulong maxTS;
        public BinaryReader binreader;

        private Data2SQL.EW EW1;
        private Data2SQL.Xnet Xnet1;
        private Data2SQL.Cumulus Cumulus1;
    }

}

using System;
using VWSDLL;
using System.Runtime.CompilerServices;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System.Windows.Forms;
using System.Data.Odbc;

namespace Data2SQL
{
    internal partial class formexe : Form
    {

        internal virtual FolderBrowserDialog FolderBrowserDialog1 { get; set; }

        internal virtual OpenFileDialog OpenFileDialog1 { get; set; }

        internal virtual NotifyIcon NotifyIcon2
        {
            get
            {
                return _NotifyIcon2;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler EventHandlerDoubleClick = new EventHandler(NotifyIcon2_DoubleClick);
                MouseEventHandler EventHandlerMouseClick = new MouseEventHandler(NotifyIcon2_MouseClick);
                if (_NotifyIcon2 is object)
                {
                    _NotifyIcon2.DoubleClick -= EventHandlerDoubleClick;
                    _NotifyIcon2.MouseClick -= EventHandlerMouseClick;
                }
                _NotifyIcon2 = value;
                if (_NotifyIcon2 is object)
                {
                    _NotifyIcon2.DoubleClick += EventHandlerDoubleClick;
                    _NotifyIcon2.MouseClick += EventHandlerMouseClick;
                }
            }
        }

        internal virtual ToolTip ToolTip2 { get; set; }

        internal virtual SaveFileDialog SaveFileDialog1 { get; set; }

        internal virtual Timer Timer1 { get; set; }

        internal virtual TextBox TextBox1 { get; set; }

        internal virtual HelpProvider HelpProvider1 { get; set; }

        internal virtual FolderBrowserDialog FolderBrowserDialog2 { get; set; }

        internal virtual GroupBox Selecteur { get; set; }


        internal virtual Button VWS
        {
            get
            {
                return _VWS;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler VWS_ClickEventHandler = new EventHandler(VWS_Click);
                if (_VWS is object)
                    _VWS.Click -= VWS_ClickEventHandler;
                _VWS = value;
                if (_VWS is object)
                {
                    _VWS.Click += VWS_ClickEventHandler;
                }
            }
        }

        internal virtual Button WS550
        {
            get
            {
                return _WS550;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler WS550EventHandler = new EventHandler(WS550_Click);
                if (_WS550 is object)
                    _WS550.Click -= WS550EventHandler;
                _WS550 = value;
                if (_WS550 is object)
                {
                    _WS550.Click += WS550EventHandler;
                }
            }
        }

        internal virtual Button WS3600
        {
            get
            {
                return _WS3600;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler WS3600_ClickEventHandler = new EventHandler(WS3600_Click);
                if (_WS3600 is object)
                    _WS3600.Click -= WS3600_ClickEventHandler;
                _WS3600 = value;
                if (_WS3600 is object)
                {
                    _WS3600.Click += WS3600_ClickEventHandler;
                }
            }
        }

        internal virtual Button WS2300
        {
            get
            {
                return _WS2300;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler WS2300_ClickEventHandler = new EventHandler(WS2300_Click);
                if (_WS2300 is object)
                    _WS2300.Click -= WS2300_ClickEventHandler;
                _WS2300 = value;
                if (_WS2300 is object)
                {
                    _WS2300.Click += WS2300_ClickEventHandler;
                }
            }
        }

        internal virtual Button VP
        {
            get
            {
                return _VP;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler VP_ClickEventHandler = new EventHandler(VP_Click);
                if (_VP is object)
                    _VP.Click -= VP_ClickEventHandler;
                _VP = value;
                if (_VP is object)
                {
                    _VP.Click += VP_ClickEventHandler;
                }
            }
        }

        internal virtual ContextMenuStrip ContextMenuStrip1 { get; set; }

        internal virtual ToolStripMenuItem AboutData2SQLToolStripMenuItem { get; set; }


        internal virtual MenuStrip MenuStrip2 { get; set; }

        internal virtual ToolStripMenuItem ChargementToolStripMenuItem { get; set; }

        internal virtual ToolStripMenuItem DémarrerToolStripMenuItem
        {
            get
            {
                return _DémarrerToolStripMenuItem;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler DémarrerToolStripMenuItem_ClickEventHandler = new EventHandler(DémarrerToolStripMenuItem_Click);
                if (_DémarrerToolStripMenuItem is object)
                    _DémarrerToolStripMenuItem.Click -= DémarrerToolStripMenuItem_ClickEventHandler;
                _DémarrerToolStripMenuItem = value;
                if (_DémarrerToolStripMenuItem is object)
                {
                    _DémarrerToolStripMenuItem.Click += DémarrerToolStripMenuItem_ClickEventHandler;
                }
            }
        }

        internal virtual ToolStripMenuItem ArrêterToolStripMenuItem
        {
            get
            {
                return _ArrêterToolStripMenuItem;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler ArrêterToolStripMenuItem_ClickEventHandler = new EventHandler(ArrêterToolStripMenuItem_Click);
                if (_ArrêterToolStripMenuItem is object)
                    _ArrêterToolStripMenuItem.Click -= ArrêterToolStripMenuItem_ClickEventHandler;
                _ArrêterToolStripMenuItem = value;
                if (_ArrêterToolStripMenuItem is object)
                {
                    _ArrêterToolStripMenuItem.Click += ArrêterToolStripMenuItem_ClickEventHandler;
                }
            }
        }

        internal virtual ToolStripMenuItem QuitteToolStripMenuItem
        {
            get
            {
                return _QuitteToolStripMenuItem;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler QuitteToolStripMenuItem_ClickEventHandler = new EventHandler(QuitteToolStripMenuItem_Click);
                if (_QuitteToolStripMenuItem is object)
                    _QuitteToolStripMenuItem.Click -= QuitteToolStripMenuItem_ClickEventHandler;
                _QuitteToolStripMenuItem = value;
                if (_QuitteToolStripMenuItem is object)
                {
                    _QuitteToolStripMenuItem.Click += QuitteToolStripMenuItem_ClickEventHandler;
                }
            }
        }

        internal virtual ToolStripMenuItem CacherToolStripMenuItem
        {
            get
            {
                return _CacherToolStripMenuItem;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler CacherToolStripMenuItem_ClickEventHandler = new EventHandler(CacherToolStripMenuItem_Click);
                if (_CacherToolStripMenuItem is object)
                    _CacherToolStripMenuItem.Click -= CacherToolStripMenuItem_ClickEventHandler;
                _CacherToolStripMenuItem = value;
                if (_CacherToolStripMenuItem is object)
                {
                    _CacherToolStripMenuItem.Click += CacherToolStripMenuItem_ClickEventHandler;
                }
            }
        }

        internal virtual ToolStripSeparator ToolStripSeparator1 { get; set; }

        internal virtual ToolStripMenuItem AutomatiqueToolStripMenuItem { get; set; }

        internal virtual ToolStripMenuItem DonnéesToolStripMenuItem { get; set; }

        internal virtual ToolStripMenuItem BaseDeDonnéesToolStripMenuItem
        {
            get
            {
                return _BaseDeDonnéesToolStripMenuItem;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler BaseDeDonnéesToolStripMenuItem_ClickEventHandler = new EventHandler(BaseDeDonnéesToolStripMenuItem_Click);
                if (_BaseDeDonnéesToolStripMenuItem is object)
                    _BaseDeDonnéesToolStripMenuItem.Click -= BaseDeDonnéesToolStripMenuItem_ClickEventHandler;
                _BaseDeDonnéesToolStripMenuItem = value;
                if (_BaseDeDonnéesToolStripMenuItem is object)
                {
                    _BaseDeDonnéesToolStripMenuItem.Click += BaseDeDonnéesToolStripMenuItem_ClickEventHandler;
                }
            }
        }

        internal virtual ToolStripMenuItem ParamétresToolStripMenuItem
        {
            get
            {
                return _ParamétresToolStripMenuItem;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler ParamétresToolStripMenuItem_ClickEventHandler = new EventHandler(ParamétresToolStripMenuItem_Click);
                if (_ParamétresToolStripMenuItem is object)
                    _ParamétresToolStripMenuItem.Click -= ParamétresToolStripMenuItem_ClickEventHandler;
                _ParamétresToolStripMenuItem = value;
                if (_ParamétresToolStripMenuItem is object)
                {
                    _ParamétresToolStripMenuItem.Click += ParamétresToolStripMenuItem_ClickEventHandler;
                }
            }
        }

        internal virtual ToolStripMenuItem ConfigurationToolStripMenuItem
        {
            get
            {
                return _ConfigurationToolStripMenuItem;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler ConfigurationToolStripMenuItem_ClickEventHandler = new EventHandler(ConfigurationToolStripMenuItem_Click);
                if (_ConfigurationToolStripMenuItem is object)
                    _ConfigurationToolStripMenuItem.Click -= ConfigurationToolStripMenuItem_ClickEventHandler;
                _ConfigurationToolStripMenuItem = value;
                if (_ConfigurationToolStripMenuItem is object)
                {
                    _ConfigurationToolStripMenuItem.Click += ConfigurationToolStripMenuItem_ClickEventHandler;
                }
            }
        }

        internal virtual ToolStripMenuItem ToolStripMenuItem1 { get; set; }

        internal virtual ToolStripMenuItem AProposToolStripMenuItem
        {
            get
            {
                return _AProposToolStripMenuItem;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler AProposToolStripMenuItem_ClickEventHandler = new EventHandler(AProposToolStripMenuItem_Click);
                if (_AProposToolStripMenuItem is object)
                    _AProposToolStripMenuItem.Click -= AProposToolStripMenuItem_ClickEventHandler;
                _AProposToolStripMenuItem = value;
                if (_AProposToolStripMenuItem is object)
                {
                    _AProposToolStripMenuItem.Click += AProposToolStripMenuItem_ClickEventHandler;
                }
            }
        }

        internal virtual Button Xnet
        {
            get
            {
                return _Xnet;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler Xnet_ClickEventHandler = new EventHandler(Xnet_Click);
                if (_Xnet is object)
                    _Xnet.Click -= Xnet_ClickEventHandler;
                _Xnet = value;
                if (_Xnet is object)
                {
                    _Xnet.Click += Xnet_ClickEventHandler;
                }
            }
        }

        internal virtual GroupBox Setup { get; set; }

        internal virtual GroupBox GroupBox6 { get; set; }

        internal virtual NumericUpDown Cooling
        {
            get
            {
                return _Cooling;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler Cooling_ValueChangedEventHandler = new EventHandler(Cooling_ValueChanged);
                if (_Cooling is object)
                    _Cooling.ValueChanged -= Cooling_ValueChangedEventHandler;
                _Cooling = value;
                if (_Cooling is object)
                {
                    _Cooling.ValueChanged += Cooling_ValueChangedEventHandler;
                }
            }
        }

        public virtual Label Label13 { get; set; }

        internal virtual NumericUpDown Heating
        {
            get
            {
                return _Heating;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler Heating_ValueChangedEventHandler = new EventHandler(Heating_ValueChanged);
                if (_Heating is object)
                    _Heating.ValueChanged -= Heating_ValueChangedEventHandler;
                _Heating = value;
                if (_Heating is object)
                {
                    _Heating.ValueChanged += Heating_ValueChangedEventHandler;
                }
            }
        }

        public virtual Label Label9 { get; set; }

        public virtual Label Label10 { get; set; }

        public virtual Label Label11 { get; set; }

        public virtual TextBox Altitude { get; set; }

        internal virtual GroupBox GroupWS550 { get; set; }

        internal virtual GroupBox GroupBox16 { get; set; }

        internal virtual GroupBox GroupBox17 { get; set; }

        public virtual Label Label21 { get; set; }

        internal virtual TextBox WS5LastDBTstamp { get; set; }

        internal virtual TextBox WS5LastDBRecTZ { get; set; }

        internal virtual GroupBox GroupBox15 { get; set; }

        internal virtual Button Button2 { get; set; }

        internal virtual TextBox WS5DBSource { get; set; }

        public virtual Label Label20 { get; set; }

        internal virtual Label Label12 { get; set; }

        internal virtual GroupBox GroupWS2300 { get; set; }


        internal virtual CheckBox WS2350
        {
            get
            {
                return _WS2350;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler WS2350EventHandler = new EventHandler(WS2350_CheckedChanged);
                if (_WS2350 is object)
                    _WS2350.CheckedChanged -= WS2350EventHandler;
                _WS2350 = value;
                if (_WS2350 is object)
                {
                    _WS2350.CheckedChanged += WS2350EventHandler;
                }
            }
        }

        public virtual GroupBox RecordInProcess { get; set; }

        internal virtual Label Attention { get; set; }

        internal virtual GroupBox GroupBox4 { get; set; }

        public virtual Label Label5 { get; set; }

        internal virtual TextBox WS2LastFichTstamp { get; set; }

        internal virtual TextBox WS2LastFichRecTZ { get; set; }

        internal virtual TextBox WS2LastDBTstamp { get; set; }

        internal virtual TextBox WS2LastDBRecTZ { get; set; }

        internal virtual GroupBox GroupBox3 { get; set; }

        public virtual Label Label8 { get; set; }

        public virtual GroupBox FileParam { get; set; }
    }
}

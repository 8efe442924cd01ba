/*
 * Plots up to four channels of float samples as a scrolling oscilloscope trace inside a WinForms
 * user control, with a side panel for each channel's scale, offset, on/off state and auto-scale.
 * AddData appends samples per channel to _dicFData. AddData, the timers and the input handlers
 * only move the shared sample window (_refreshIndex, _showPointCount) or change settings, and then
 * call Invalidate. Each OnPaint runs Calculate, which lays out the plot rectangle and grid, fixes
 * the window through CalculateScale and turns the visible samples into pixel polylines in
 * _dicShowPoint. Draw then renders them, followed by the optional reading cursor and pulse-count
 * overlay. Channel settings live in _parameter and are saved to and loaded from an XML file next
 * to the executable.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Linq;
using System.IO;
using System.Xml.Serialization;
using System.Runtime.InteropServices;
using System.Timers;
using System.Drawing.Drawing2D;
using zlib.Forms;

namespace zlib
{
    /// <summary>
    /// 脉冲计数结果：通道号与该通道在阈值线以上的脉冲个数
    /// </summary>
    public delegate void UpdataThresholdEventHandler(Dictionary<int, int> counts);

    public partial class Oscilloscope : UserControl
    {
        /// <summary>
        /// Receives the per-channel pulse counts each time ThresholdStatistical runs, which is on
        /// every paint while the threshold line is shown; the null-conditional call makes a missing
        /// handler harmless.
        /// </summary>
        private UpdataThresholdEventHandler _updataThreshold;
        #region 数据及结构

        //左侧纵坐标分为五等份
        private const int DivisionCountVer = 5;

        //下侧横坐标分为五等份
        private const int DivisionCountHor = 5;

        //最小网格宽度
        private const int MinGridSpacing = 18;

        //边缘间距一像素
        private const int MarginSpacing = 1;

        //左侧纵坐标格式
        private const string ScaleFormat = "f3";

        //底部横坐标格式
        private const string IntFormat = "f0";

        //绘制横坐标短线的长度
        private const int IshortLineLength = 6;

        //字体高度
        private int _iFontHeight;

        //纵坐标宽度
        private int _iVerticalZuobiaoWidth;

        //纵坐标总高度
        private int _iVerticalZuobiaoHeight;

        //横坐标宽度
        private int _iHorizontalZuobiaoWidth;

        //横坐标总高度
        private int _iHorizontalZuobiaoHeight;

        //每段高度
        private float _gridHeight;

        //每段宽度
        private float _gridWidth;

        //每段的小格的高度，此数字除5才是一小格小格实际高度
        private float _gridLittleHeight;

        //每段的小格的宽度，此数字除5才是一小格小格实际宽度
        private float _gridLittleWidth;

        //标题
        private Rectangle _rectTitle;

        //当前纵坐标标题位置
        private PointF _pointfVerticalTitle;

        //当前横坐标标题位置
        private Rectangle _rectHorizontalTitle;

        //滚动条之前的矩形
        private Rectangle _rectDiagram;

        //矩形内部上部分比例
        private float _diagramVerValueMax;

        //矩形内部下部分比例
        private float _diagramVerValueMin;

        //矩形内部右边比例
        private int _diagramHorValueMax;

        //矩形内部左边比例
        private int _diagramHorValueMin;
        //横坐标总刻度起始位置
        private float _horZuobiaoStart;

        //横坐标总刻度结束位置
        private float _horZuobiaoEnd;

        //数据读书记号
        private int _indexCount = 0;

        //点导出记号
        private bool _isExport = false;

        /// <summary>
        /// Brush index behind SignalValue, whose setter caps it at the last entry of
        /// _listSignalBrush, index 6.
        /// </summary>
        private int _signalValue;

        private const int PointsPerWindons = 1024;

        /// <summary>
        /// Per-pixel-column state for CheckPoint: _lastPoint is the previous point handed in, and
        /// _lastPMax/_lastPMin collect the largest and smallest pixel Y among points that landed on
        /// the same X, so a dense column becomes one vertical stroke.
        /// </summary>
        private Point _lastPMax;
        private Point _lastPMin;
        private Point _lastPoint;//上一点绘制点
        #endregion

        #region 常量 颜色

        /// <summary>
        /// Its handler repaints and re-enables mouse input; OnPaint and AddData switch it off.
        /// </summary>
        private System.Timers.Timer _refreshTimer = new System.Timers.Timer(2000);
        /// <summary>
        /// Live repaint throttle: AddData only clears _isRefreshLive, and this 300 ms tick (or the
        /// RefreshTime interval) turns that flag into one Invalidate, so a burst of AddData calls
        /// costs one repaint per tick.
        /// </summary>
        private System.Timers.Timer _refreshTimerLive = new System.Timers.Timer(300);
        /// <summary>
        /// Every 500 ms copies auto-scaled values into the text boxes and trims each channel to
        /// MaxDataCount.
        /// </summary>
        private System.Timers.Timer _refreshTextBox = new System.Timers.Timer(500);
        /// <summary>
        /// Combined in DoMouseClick so that one mouse_event call injects a full press and release.
        /// </summary>
        private const int MOUSEEVENTF_LEFTDOWN = 0x0002; //模拟鼠标左键按下 
        private const int MOUSEEVENTF_LEFTUP = 0x0004; //模拟鼠标左键抬起 


        private string _stringFormatHor = "";
        private string _stringFormatVer = "";

        #region 绘画对象及内部画笔颜色等

        #region 背景颜色
        /// <summary>
        /// Applied to BackColor in OnLoad; Draw clears the whole control with BackColor before
        /// filling the plot area.
        /// </summary>
        private readonly Color _colorBackcolor = Color.DarkGray;

        #endregion

        #region 画笔

        private readonly Pen _penRect = new Pen(Color.Black);

        /// <summary>
        /// Given a dash style in OnLoad; used for the grid lines and for the short ticks along the
        /// centre line.
        /// </summary>
        private readonly Pen _penDash = new Pen(Color.Green);
        /// <summary>
        /// Width-2 pen for the middle horizontal grid line, which is the zero level of the mixed
        /// view.
        /// </summary>
        private readonly Pen _centerLinePen = new Pen(Color.Green, 2);
        private readonly Pen _penRectAdd = new Pen(Color.Gainsboro);

        private readonly Pen _penLine = new Pen(Color.Blue);

        #endregion

        #region 字体

        private readonly Font _fontZuobiao = new Font("宋体", 9);

        private readonly Font _fontTitle = new Font("宋体", 9);

        #endregion

        #region 笔刷

        private readonly Brush _brushZuobiao = Brushes.Black;

        /// <summary>
        /// Fills the plot rectangle before the grid and traces are drawn.
        /// </summary>
        private readonly Brush _brushFillRect = Brushes.Black;

        #endregion

        #endregion

        #region 网格数量数据

        //纵坐标网格数量
        private int _gridVerCount = 6;
        //横坐标网格数量
        private int _gridHorCount = 10;
        #endregion

        #region 坐标集合

        /// <summary>
        /// Left-edge points of the horizontal grid lines, rebuilt on each paint by
        /// CalculateVerZuobiao.
        /// </summary>
        private readonly List<PointF> _pointfsVerticalZuobiao = new List<PointF>();

        private readonly List<string> _stringVerticalZuobiao = new List<string>();

        /// <summary>
        /// Bottom-edge points of the vertical grid lines, rebuilt on each paint by
        /// CalculateHorZuobiao.
        /// </summary>
        private readonly List<PointF> _pointfsHorizontalZuobiao = new List<PointF>();

        private readonly List<string> _stringHorizontalZuobiao = new List<string>();

        /// <summary>
        /// Raw samples per channel under keys 0 to 3. The constructor and cMenuItem_clear_Click
        /// both create all four lists, and much of the code indexes them directly. Channel 0's
        /// length serves as the length of the whole record when the window is sized.
        /// </summary>
        private Dictionary<int, List<float>> _dicFData = new Dictionary<int, List<float>>();
        private List<float> _listFDataTemp = new List<float>();
        #endregion

        #region 数据点集合
        //绘图点集合，横坐标为偶数，纵坐标各通道数据分别占据奇数行，，其他行用于占位
        private Dictionary<int, List<List<Point>>> _dicShowPoint = new Dictionary<int, List<List<Point>>>();
        #endregion

        #region 界面文字

        /// <summary>
        /// Set by InitTitle together with the other four labels.
        /// </summary>
        private string _stringTitle = "测试节点1，位置1";

        private string _stringVerticalTitle = "测试纵坐标名称";
        private string _stringVerValueUnit = "unit";

        private string _stringHorizontalTitle = "_stringHorizontalTitle";
        private string _stringHorValueUnit = "points";

        #endregion
        /// <summary>
        /// Per-channel settings keyed 0 to 3. VoltageScale is the value per vertical division and
        /// YPosition an offset added to every sample before plotting. LinePen is the trace colour,
        /// and IsShow decides whether the channel is laid out, exported and counted. IsAutoScale
        /// decides whether CalculateHorData overwrites scale and offset from the visible data.
        /// </summary>
        private Dictionary<int, ChnParameter> _parameter = new Dictionary<int, ChnParameter>();

        #region 鼠标按下点

        /// <summary>
        /// Drag anchor: set on mouse down and moved along only when a drag actually shifts the
        /// window, so movements smaller than one sample add up.
        /// </summary>
        private Point _mouseDownPoint = new Point(0, 0);

        #endregion
        #region 最大存储点数
        /// <summary>
        /// Enforced only by the 500 ms text-box timer, so a channel can briefly hold more samples
        /// between ticks; the oldest samples are dropped first.
        /// </summary>
        public int MaxDataCount { get; set; } = 10000000;
        #endregion
        #region Hor位置打印参数
        /// <summary>
        /// Cursor x from the last ShowPoint, read by ProcessCmdKey to stop the arrow keys at the
        /// plot edges.
        /// </summary>
        private PointF _pointR = new Point();
        private Pen _penR = new Pen(Color.White, 1);
        private Brush _brushR = Brushes.White;
        readonly Font _fontR = new Font("Verdana", 8, FontStyle.Regular);
        #endregion
        /// <summary>
        /// Seven brushes; SignalValue picks one of them by index.
        /// </summary>
        private readonly List<Brush> _listSignalBrush = new List<Brush>()
        {   Brushes.Black,
            Brushes.Maroon,
            Brushes.Red,
            Brushes.DarkRed,
            Brushes.Olive,
            Brushes.ForestGreen,
            Brushes.Green
        };
        #region 操控参数
        /// <summary>
        /// OnPaint does nothing while this is false.
        /// </summary>
        private bool _isDataReady = true; //数据是否准备
        /// <summary>
        /// While false, WndProc swallows every mouse message; the timers set it back to true.
        /// </summary>
        private bool _isMouseEnable = true; //鼠标是否可用
        /// <summary>
        /// Cleared when a paint starts and when AddData stores samples, and set again when a paint
        /// finishes.
        /// </summary>
        private bool _isRefresh = true; //是否刷新
        /// <summary>
        /// False means new samples are waiting for the live timer to repaint them.
        /// </summary>
        private bool _isRefreshLive = true; //是否刷新 直播
        /// <summary>
        /// Set by RefreshTime when it is given zero or less; AddData then invalidates on every call
        /// instead of waiting for the live timer.
        /// </summary>
        private bool _isNoDelay = false;                    //手动设置刷新时间
        /// <summary>
        /// Index of the first plotted sample, shared by all channels; CalculateScale and the drag
        /// handler keep it between 0 and channel 0's count minus _showPointCount.
        /// </summary>
        private int _refreshIndex = 0; //起始数据点
        /// <summary>
        /// Number of samples in the window: normally TimeScale/100*Frequency rounded plus one, or
        /// the whole record when it is shorter than one screen.
        /// </summary>
        private int _showPointCount = 0; //读取点数
        private float scale16Float = 0.0000381469726562500f;          //16bit的刻度
        private float scale24Float = 0.0000002980232238769531250f;    //24 bit的刻度

        private float meanFloat = 0f;

        /// <summary>
        /// True while CheckPoint is collecting several points on one pixel column.
        /// </summary>
        private bool _isHaveRepeat = false; //当前点是否有重复数据
        #endregion
        /// <summary>
        /// When true, CalculateHorData squeezes each channel into its own quarter of the plot
        /// height, with channel n in the nth band from the top.
        /// </summary>
        private bool _isShowDepartment = false;
        /// <summary>
        /// Pixels per sample: the plot width divided by the samples in ten divisions. For example,
        /// a width of 544 at 10 ms/div and 10240 Hz gives 544/1024 = 0.531.
        /// </summary>
        private float _perHorPoint = 1;
        /// <summary>
        /// Used only in the export file name.
        /// </summary>
        public int NodeID { get; set; }
        /// <summary>
        /// Visible value range of the channel being laid out. CalculateHorData rewrites it for each
        /// channel as ±3 VoltageScale, matching the six vertical divisions.
        /// </summary>
        private float _y_ShowMax = 300, _y_ShowMin = -300;
        /// <summary>
        /// Toggled by the pulse-count menu item; while it is true, OnPaint draws the threshold line
        /// and the counts.
        /// </summary>
        private bool _isShowThreshold = false;

        /// <summary>
        /// Height of the threshold line as a fraction of the plot height, measured from the top;
        /// 0.5 is the centre line. Dragging near the line changes it, clamped to 0..1.
        /// </summary>
        private float _thresholdProportion = 0.5f;
        #endregion
        /// <summary>
        /// A run of samples above the line counts as a pulse once it reaches this length.
        /// </summary>
        private int _thresholdPoints = 5;
        #region 时间标度
        /// <summary>
        /// Milliseconds per horizontal division; with ten divisions, one screen covers 10×TimeScale
        /// ms.
        /// </summary>
        private float _timescale = 10;
        public float TimeScale
        {
            get { return _timescale; }
            // Zero or negative input becomes 1e-6 ms, so the samples per screen,
            // TimeScale/100*Frequency, stay above zero while Frequency is positive; at 10240 Hz
            // that is about 0.0001 samples.
            set { if (value <= 0) _timescale = 1e-6f; else _timescale = value; }
        }
        #endregion
        /// <summary>
        /// Default sampling rate in Hz, copied into Frequency by the constructor.
        /// </summary>
        private float _freq = 10240;
        /// <summary>
        /// Sampling rate in Hz: sample index i lies at i/Frequency*1000 ms, and ten divisions hold
        /// TimeScale/100*Frequency samples.
        /// </summary>
        public float Frequency { get; set; }

        /// <summary>
        /// Set to black in the constructor.
        /// </summary>
        public Brush TitleBrush { get; set; }
        #region 标记信号逻辑值
        public int SignalValue
        {
            get { return _signalValue; }
            set {
                // Caps the index only from above: 9 becomes 6, the last index of the seven
                // brushes.
                _signalValue = value < _listSignalBrush.Count ? value : _listSignalBrush.Count - 1;
            }
        }
        #endregion
        #region 混合显示/独立显示
        /// <summary>
        /// Sets the field and the menu text, then runs the menu handler, which flips both by
        /// reading that text; the net result is traced at the handler call below.
        /// </summary>
        public bool IsShowDepartment
        {
            get { return _isShowDepartment; }
            set
            {
                _isShowDepartment = value;
                if (value)
                    cMenuItem_Depart.Text = "独立显示";
                else
                    cMenuItem_Depart.Text = "混合显示";
                // Trace: a value of true sets the text to 独立显示, and the handler sees that text,
                // sets it to 混合显示 and sets the field to true. A value of false sets 混合显示, and the
                // handler turns it into 独立显示 with the field false. So the field ends equal to
                // value, and the menu offers the other mode.
                cMenuItem_Depart_Click(cMenuItem_Depart, null);
                Invalidate();
            }
        }
        #endregion
        #region 自动更新数据
        /// <summary>
        /// Write-only live repaint interval in milliseconds; zero or less switches AddData to
        /// immediate repaints and stops the live timer.
        /// </summary>
        public int RefreshTime
        {
            set
            {                
                if(value<=0)                
                {
                    _isNoDelay = true;
                    _refreshTimerLive.Enabled = false;
                }else
                {
                    _refreshTimerLive.Interval = value;
                    _refreshTimerLive.Enabled = true;
                    _isNoDelay = false;
                }                
            }
        }
        #endregion
        #region 实时或读取文件模式
        /// <summary>
        /// Set from AddData's islive argument on each call.
        /// </summary>
        public bool IsLive { get; set; }
        #endregion

        /// <summary>
        /// InitializeComponent must run before anything touches the panel controls. Channel
        /// defaults are created first, so a missing or unreadable config file still leaves four
        /// working channels. The load runs step by step inside one try, so a failure keeps whatever
        /// settings were applied before it.
        /// </summary>
        public Oscilloscope()
        {
            LicenseHelper.CheckLicense(0);
            TitleBrush = Brushes.Black;
            IsLive = false;
            InitializeComponent();

            // System.Timers.Timer raises Elapsed on a thread-pool thread, so handlers that touch
            // controls go through UIThreadInvoke or UIThreadBeginInvoke.
            _refreshTimer.Elapsed += _refreshTimer_Elapsed;
            _refreshTimer.Enabled = false;
            _refreshTimerLive.Elapsed += _refreshTimerLive_Elapsed;
            _refreshTimerLive.Enabled = true;
            _refreshTextBox.Elapsed += _refreshTextBox_Elapsed;
            _refreshTextBox.Enabled = true;

            Frequency = _freq;

            // Keys 0 to 3 are relied on throughout, for example _parameter[0] in SaveConfig and
            // _dicFData[0] in CalculateScale.
            for (int i = 0; i < 4; i++)
            {
                _parameter.Add(i, new ChnParameter
                {
                    ChnNumber = i,
                    VoltageScale = 100,
                    LinePen = new Pen(Color.Red),
                    YPosition = 0,
                    IsShow = true,
                    IsAutoScale = false
                });
                _dicFData.Add(i, new List<float>());
            }
            // Replaces the red placeholder pens with one colour per channel; a loaded config
            // overrides them again.
            _parameter[0].LinePen = new Pen(Color.Red);
            _parameter[1].LinePen = new Pen(Color.Blue);
            _parameter[2].LinePen = new Pen(Color.Gold);
            _parameter[3].LinePen = new Pen(Color.LightBlue);

            //读取保存的设置参数
            var config = new Config();
            try
            {
                XmlSerializer xs = new XmlSerializer(typeof(Config));
                // Read as XML through XmlSerializer despite the .dat name; SaveConfig writes the
                // same path.
                using (var fs = new FileStream(Application.StartupPath + @"\Allconfig.dat",
                    FileMode.Open, FileAccess.Read, FileShare.Read))
                {
                    config = (Config)xs.Deserialize(fs);
                }

                TimeScale = config.TimeScale;
                // Assigning Text raises TextChanged, whose handler parses the text back into
                // TimeScale and repaints.
                tb_timescale.Text = TimeScale.ToString();

                var volScales = new[] { config.volScale_0, config.volScale_1, config.volScale_2, config.volScale_3 };
                var volBoxes = new[] { tb_volscale_0, tb_volscale_1, tb_volscale_2, tb_volscale_3 };
                for (int i = 0; i < 4; i++)
                {
                    _parameter[i].VoltageScale = volScales[i];
                    // This Text assignment also runs the matching TextChanged handler, which
                    // parses the value back into _parameter.
                    volBoxes[i].Text = volScales[i].ToString();
                }

                var positions = new[] { config.yPosition_0, config.yPosition_1, config.yPosition_2, config.yPosition_3 };
                var positionBoxes = new[] { tb_position_0, tb_position_1, tb_position_2, tb_position_3 };
                for (int i = 0; i < 4; i++)
                {
                    _parameter[i].YPosition = positions[i];
                    positionBoxes[i].Text = positions[i].ToString();
                }

                var chButtons = new[] { btn_ch0, btn_ch1, btn_ch2, btn_ch3 };
                for (int i = 0; i < 4; i++)
                {
                    // Only the value 1 means on. An onoff list with fewer than four entries throws
                    // here, and the colours below are then skipped.
                    var isOn = config.onoff[i] == 1;
                    _parameter[i].IsShow = isOn;
                    chButtons[i].Text = isOn ? "ON" : "OFF";
                }

                var colors = new[] { config.color_0, config.color_1, config.color_2, config.color_3 };
                for (int i = 0; i < 4; i++)
                {
                    _parameter[i].LinePen = new Pen(Color.FromArgb(colors[i]));
                    // A channel that is off keeps a gray button whatever its pen colour.
                    chButtons[i].BackColor = chButtons[i].Text == "ON" ? _parameter[i].LinePen.Color : Color.Gray;
                }
            }
            catch
            {

            }

            // Each handler toggles auto mode according to the button colour. The designer paints
            // all four buttons LightGray, so these calls put every channel into auto scale and
            // disable its text boxes, and each call writes the config file.
            btn_auto_0_Click(null, null);
            btn_auto_1_Click(null, null);
            btn_auto_2_Click(null, null);
            btn_auto_3_Click(null, null);

            // Opaque stops the base class from painting the background, because Draw clears and
            // fills everything itself; the double-buffer styles keep the frequent repaints from
            // flickering.
            SetStyle(ControlStyles.Opaque | ControlStyles.ResizeRedraw |
                     ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
        }

        /// <summary>
        /// 定时更新Textbox中的内容
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void _refreshTextBox_Elapsed(object sender, ElapsedEventArgs e)
        {
            // Only channels in auto mode (button DimGray) get their computed scale and offset
            // shown, rounded to three decimals. The write fires TextChanged even on a disabled
            // box, so the rounded value is parsed back into _parameter until the next paint
            // recomputes it.
            this.UIThreadInvoke(() =>
            {
                if (btn_auto_0.BackColor == Color.DimGray)
                {
                    tb_volscale_0.Text = _parameter[0].VoltageScale.ToString(ScaleFormat);
                    tb_position_0.Text = _parameter[0].YPosition.ToString(ScaleFormat);
                }
                if (btn_auto_1.BackColor == Color.DimGray)
                {
                    tb_volscale_1.Text = _parameter[1].VoltageScale.ToString(ScaleFormat);
                    tb_position_1.Text = _parameter[1].YPosition.ToString(ScaleFormat);
                }
                if (btn_auto_2.BackColor == Color.DimGray)
                {
                    tb_volscale_2.Text = _parameter[2].VoltageScale.ToString(ScaleFormat);
                    tb_position_2.Text = _parameter[2].YPosition.ToString(ScaleFormat);
                }
                if (btn_auto_3.BackColor == Color.DimGray)
                {
                    tb_volscale_3.Text = _parameter[3].VoltageScale.ToString(ScaleFormat);
                    tb_position_3.Text = _parameter[3].YPosition.ToString(ScaleFormat);
                }
            });
            // Trims each channel to MaxDataCount by dropping the oldest samples, bounding memory
            // in long live runs; on the UI thread, which paints and appends to the lists.
            this.UIThreadInvoke(() =>
            {
                for (int i = 0; i < 4; i++)
                {
                    if (_dicFData[i].Count > MaxDataCount)
                    {
                        // For example, with MaxDataCount at 10,000,000 and 10,000,500 samples, the
                        // first 500 are removed; CalculateScale re-clamps the window on the next
                        // paint.
                        _dicFData[i].RemoveRange(0, _dicFData[i].Count - MaxDataCount);
                    }
                }
            });
        }

        /// <summary>
        /// 实时模式刷新显示
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void _refreshTimerLive_Elapsed(object sender, ElapsedEventArgs e)
        {
            // BeginInvoke lets the timer thread queue the repaint without waiting for the UI
            // thread.
            if (!_isRefreshLive)
            {
                this.UIThreadBeginInvoke(Invalidate);
            }
            _isRefreshLive = true;
            // Re-enables the mouse input that WndProc gates.
            _isMouseEnable = true;
        }
        /// <summary>
        /// 初始化标题
        /// </summary>
        public void InitTitle(string title, 
            string horName, string horUnit, string verName, string verUnit)
        {
            // Only stores the text; nothing is repainted here.
            _stringTitle = title;

            _stringVerticalTitle = verName;

            _stringVerValueUnit = verUnit;

            _stringHorizontalTitle = horName;

            _stringHorValueUnit = horUnit;
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            _penDash.DashStyle = DashStyle.Dash;

            BackColor = _colorBackcolor;

            _stringFormatVer = ScaleFormat;

            _stringFormatHor = IntFormat;

            // With the 190-pixel panel shown, a 500-pixel width leaves a plot 308 pixels wide (500
            // - 2 - 190).
            MinimumSize = new Size(500, 50);
            btn_auto_0.TabIndex = 0;
            btn_auto_0.Focus();//控件默认选中
        }

        /// <summary>
        /// Calculate must run before Draw because it sets the rectangle, window and polylines that
        /// Draw uses. The reading cursor and the threshold overlay come last so they lie on top,
        /// and like the traces they are clipped to the plot by Draw's IntersectClip.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            _isRefresh = false;

            _refreshTimer.Enabled = false;            

            if (!_isDataReady) return;

            Calculate();

            Draw(e.Graphics);

            // The menu text doubles as the reading-mode flag; the count check keeps ShowPoint away
            // from an empty record.
            if (cMenuItem_read.Text == "取消读数"&&_dicFData[0].Count > 0)
            {
                ShowPoint(e.Graphics);
            }
            if (_isShowThreshold)
                ShowThreshold(e.Graphics);
            _isRefresh = true;
            _refreshTimer.Enabled = false;
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            _mouseDownPoint = e.Location;
        }

        protected override void OnMouseUp(MouseEventArgs mevent)
        {
            base.OnMouseUp(mevent);
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            // Dragging scrolls only when the press began inside the plot rectangle.
            if (e.Button == MouseButtons.Left && _rectDiagram.Contains(_mouseDownPoint)) //滚动
            {
                var lastIndex = _refreshIndex;
                // The pixel movement is divided by the pixels per shown sample. A plot 544 wide
                // showing 1025 samples has about 0.53 px per sample, so dragging 53 px to the
                // right gives a shift of 99 and moves the window 99 samples earlier.
                var shift = (int)((e.X - _mouseDownPoint.X) / ((double)_rectDiagram.Width / _showPointCount));
                // Clamp: the window can neither start before sample 0 nor run past the end of
                // channel 0.
                if ((_refreshIndex - shift) < 0)
                {
                    _refreshIndex = 0;
                }
                else if ((_refreshIndex - shift) > (_dicFData[0].Count - _showPointCount))
                {
                    _refreshIndex = _dicFData[0].Count - _showPointCount;
                }
                else
                {
                    _refreshIndex -= shift;                    
                }
                // The anchor moves only when the index changed, so a slow drag of less than one
                // sample per move still adds up to a shift.
                if (lastIndex != _refreshIndex)
                {
                    _mouseDownPoint = e.Location;
                }

                // In reading mode, also moves the reading cursor to the mouse while dragging.
                UpdataReadPointIndex(e);

                UpdataData();
                // Pixel distance from the threshold line; within 10 px the drag also moves the
                // line, while the data window scrolls as well.
                var distance= Math.Abs(_rectDiagram.Y + _rectDiagram.Height*_thresholdProportion - e.Y);
                if (_isShowThreshold&& distance< 10)
                {
                    // For example, the mouse at y 254 on a plot starting at y 1 with height 507
                    // gives (254-1)/507 ≈ 0.499.
                    _thresholdProportion = (float)(e.Y-_rectDiagram.Y) / _rectDiagram.Height;
                    if (_thresholdProportion < 0) _thresholdProportion = 0;
                    if (_thresholdProportion > 1) _thresholdProportion = 1;
                }

            }
        }

        /// <summary>
        /// Zooms while keeping the sample under the mouse at the same screen position.
        /// </summary>
        protected override void OnMouseWheel(MouseEventArgs e)
        {
            base.OnMouseWheel(e);
            if (e.Delta > 0 && _rectDiagram.Contains(e.Location)) //时间缩小
            {
                if (_showPointCount > 6)
                {
                    TimeScale /= 2;
                    if (_showPointCount <= 6)
                    {
                        _showPointCount = 6;
                        TimeScale = _showPointCount * 100 / Frequency;
                    }


                    // Worked example: with N samples shown and the mouse at fraction f of the
                    // width, (e.X-Left)/_perHorPoint is f·N samples. Adding half of that to the
                    // start leaves the same sample at fraction f of the new N/2 window. At N =
                    // 1024 and f = 0.5, the start moves 256 samples later.
                    _refreshIndex = (int)((e.X - _rectDiagram.Left + 0.5) / 2 / _perHorPoint + _refreshIndex);

                    // Writing the box re-parses the value through tb_timescale_TextChanged, which
                    // repaints.
                    tb_timescale.Text = TimeScale.ToString();
                }
            }
            else if (e.Delta < 0 && _rectDiagram.Contains(e.Location))
            {
                // With fewer than two samples shown, there is nothing to zoom out from.
                if (_showPointCount < 2) return;
                // The mirror of zoom-in: moving the start f·N earlier keeps the mouse sample at
                // fraction f of the doubled 2N window. The start is clamped at 0, so near the
                // beginning of the record the zoom is no longer centred on the mouse.
                _refreshIndex = (int)(_refreshIndex - (e.X - _rectDiagram.Left + 0.5) / _perHorPoint);
                if (_refreshIndex < 0)
                    _refreshIndex = 0;
                TimeScale *= 2;
                tb_timescale.Text = TimeScale.ToString();

            }
            // Reuses the click path to move the reading cursor and repaint; the nonzero Delta
            // keeps this from counting as a click.
            OnMouseClick(e);
        }
        protected override void OnMouseClick(MouseEventArgs e)
        {
            // The wheel passes its own event args (Delta ±1) here only to refresh; those are no click.
            if (e.Delta == 0) base.OnMouseClick(e);
            UpdataReadPointIndex(e);

            UpdataData();
        }
        /// <summary>
        /// Arrow keys step the reading cursor one sample while reading is on and it stays inside the
        /// plot; returning true keeps focus on the control. With reading off they go to the focused
        /// text box.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (cMenuItem_read.Text != "取消读数")
                return base.ProcessCmdKey(ref msg, keyData);
            switch (keyData)
            {
                case Keys.Right:
                    // The bounds use the cursor position drawn by the last ShowPoint.
                    if (_pointR.X < _rectDiagram.Right)
                    {
                        _indexCount++;
                        Invalidate();
                    }
                    return true;
                case Keys.Left:
                    if (_pointR.X > _rectDiagram.Left)
                    {
                        _indexCount--;
                        Invalidate();
                    }
                    return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// Mouse messages 0x0200 to 0x020A, from mouse move through mouse wheel, are dropped while
        /// _isMouseEnable is false. A wheel message is re-dispatched with Delta ±1 only for exactly
        /// one notch with no keys held; anything else takes the default path.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            //__mouse state :lock or unlock

            if (m.Msg >= 0x0200 && m.Msg <= 0x020A && !_isMouseEnable)
            {
                return;
            }
            // 522 is 0x020A, WM_MOUSEWHEEL.
            if (m.Msg == 522) //WM_MOUSEWHEEL,  
            {
                // The wheel message carries screen coordinates, so the current cursor position is
                // converted to client coordinates.
                Point p = this.PointToClient(Control.MousePosition);
                // 7864320 is 120 << 16: a wheel delta of +120 in the high word and no modifier
                // keys or buttons in the low word. -7864320 is the same for -120.
                if (m.WParam.ToInt64() == 7864320 && _rectDiagram.Contains(p)) //向上滚动  
                {
                    // Delta is reduced to ±1, since OnMouseWheel only looks at its sign.
                    MouseEventArgs e = new MouseEventArgs(MouseButtons.Left, 1, p.X, p.Y, 1);
                    OnMouseWheel(e);
                }
                else if (m.WParam.ToInt64() == -7864320 && _rectDiagram.Contains(p)) //向下滚动  
                {
                    MouseEventArgs e = new MouseEventArgs(MouseButtons.Left, 1, p.X, p.Y, -1);
                    OnMouseWheel(e);
                }
                else
                {
                    base.WndProc(ref m);
                }
            }
            else
            {
                base.WndProc(ref m);
            }
        }
        #region 保存设置参数
        /// <summary>
        /// Builds the settings from _parameter and the ON/OFF button texts and overwrites the XML
        /// file read by the constructor; it is called after every channel button press and every
        /// auto toggle.
        /// </summary>
        public void SaveConfig()
        {
            Config config = new Config();
            // Four slots in channel order, filled below from the button texts.
            config.onoff = new List<int> { 0, 0, 0, 0 };
            config.TimeScale = TimeScale;
            config.volScale_0 = _parameter[0].VoltageScale;
            config.volScale_1 = _parameter[1].VoltageScale;
            config.volScale_2 = _parameter[2].VoltageScale;
            config.volScale_3 = _parameter[3].VoltageScale;
            config.yPosition_0 = _parameter[0].YPosition;
            config.yPosition_1 = _parameter[1].YPosition;
            config.yPosition_2 = _parameter[2].YPosition;
            config.yPosition_3 = _parameter[3].YPosition;
            config.color_0 = _parameter[0].LinePen.Color.ToArgb();
            config.color_1 = _parameter[1].LinePen.Color.ToArgb();
            config.color_2 = _parameter[2].LinePen.Color.ToArgb();
            config.color_3 = _parameter[3].LinePen.Color.ToArgb();
            for (int i = 0; i < 4; i++)
            {
                switch (i)
                {
                    case 0:
                        config.onoff[0] = btn_ch0.Text == "ON" ? 1 : 0;
                        break;
                    case 1:
                        config.onoff[1] = btn_ch1.Text == "ON" ? 1 : 0;
                        break;
                    case 2:
                        config.onoff[2] = btn_ch2.Text == "ON" ? 1 : 0;
                        break;
                    case 3:
                        config.onoff[3] = btn_ch3.Text == "ON" ? 1 : 0;
                        break;
                }
            }

            // A folder that cannot be written leaves the settings unsaved; the control goes on.
            try
            {
                // FileMode.Create replaces any earlier file.
                using (FileStream fs =

                    new FileStream(Application.StartupPath + @"\Allconfig.dat",

                        FileMode.Create, FileAccess.Write, FileShare.None))
                {
                    XmlSerializer xs = new XmlSerializer(typeof(Config));

                    xs.Serialize(fs, config);

                    fs.Flush();

                    fs.Close();
                }
            }
            catch
            {
            }
        }
        #endregion
        /// <summary>
        /// Appends samples to channel chn and moves the window so that a record longer than one
        /// screen shows its newest screen; channels outside 0 to 3 are ignored.
        /// </summary>
        public void AddData(int chn, List<float> fData, bool islive)
        {
            if (chn > 3 || chn < 0) return;
            // Samples arriving during an export are dropped, which keeps the lists unchanged while
            // the export enumerates them.
            if (_isExport) return;
            _refreshTimer.Enabled = false;
            IsLive = islive;
            // AddRange copies the values, so the caller may reuse fData afterwards.
            if(!_dicFData.Keys.Contains(chn))
                _dicFData.Add(chn, fData);
            else
                _dicFData[chn].AddRange(fData);
            _isRefresh = false;

            // Duration of channel 0 in ms. Example at 10240 Hz and 10 ms/div (100 ms per screen):
            // 2048 samples last 200 ms, so the window becomes the newest screen, 1025 samples
            // starting at 1023. With 512 samples (50 ms), all are shown from index 0.
            var time = _dicFData[0].Count / Frequency * 1000; //ms
            if (time > TimeScale*10&&TimeScale>0)
            {
                _showPointCount = (int)(TimeScale / 100 * Frequency + 0.5) + 1;
                _refreshIndex = _dicFData[0].Count - _showPointCount;
            }
            else
            {
                _refreshIndex = 0;
                _showPointCount = _dicFData[0].Count;
            }
            // Uses _rectDiagram from the last paint; CalculateScale recomputes the same value
            // during the next paint.
            if(_showPointCount!=0)
            _perHorPoint =1/ (TimeScale / 100 * Frequency)*_rectDiagram.Width;
            
            // Repaints at once in no-delay mode; otherwise sets the flag for the live timer.
            if (_isNoDelay)
            {
                UpdataData();
            }
            else
            {
                _isRefreshLive = false;
            }
        }
        /// <summary>
        /// Does the same as the clear menu item.
        /// </summary>
        public void ClearData()
        {
            cMenuItem_clear_Click(null, null);
        }
        /// <summary>
        /// Waits delayTime ms while pumping Windows messages through Application.DoEvents so the UI
        /// keeps responding, then returns true.
        /// </summary>
        private static bool Delay(int delayTime)
        {
            var now = DateTime.Now;
            double s;
            do
            {
                s = (DateTime.Now - now).TotalMilliseconds;
                Application.DoEvents();
            } while (s < delayTime);
            return true;
        }

        private void _refreshTimer_Elapsed(object sender, ElapsedEventArgs e)
        {
            UpdataData();
            _isMouseEnable = true;
        }

        /// <summary>
        /// Invalidate only queues a paint, so several calls before the next paint produce one
        /// OnPaint.
        /// </summary>
        private void UpdataData()
        {
            Invalidate();
        }

        /// <summary>
        /// The order matters: the rectangle feeds the grid and _perHorPoint, and CalculateScale
        /// fixes the window that CalculateHorData reads.
        /// </summary>
        private void Calculate()
        {
            CalculateDiagramRectangle();//计算可以显示绘图的区域
            CalculateVerZuobiao();//计算左侧纵坐标的所有内容
            CalculateHorZuobiao();//计算底部横坐标的所有内容
            CalculateScale();
            CalculateHorData();
        }

        /// <summary>
        /// Let N = TimeScale/100*Frequency samples per screen. If the window from _refreshIndex
        /// fits inside channel 0, only its size is set. If it does not fit but the record is longer
        /// than N, the window is pinned to the end; otherwise every sample is shown from 0.
        /// Example: 3000 samples, N = 1024 and index 2500 give 1025 samples starting at 1975.
        /// </summary>
        private void CalculateScale()
        {
            if ((TimeScale / 100 * Frequency + _refreshIndex) < _dicFData[0].Count)
            {
                _showPointCount = (int)(TimeScale / 100 * Frequency + 0.5) + 1;
            }
            else if (TimeScale / 100 * Frequency < _dicFData[0].Count)
            {
                _showPointCount = (int)(TimeScale / 100 * Frequency + 0.5) + 1;
                _refreshIndex = _dicFData[0].Count - _showPointCount;
            }
            else
            {
                _refreshIndex = 0;
                _showPointCount = _dicFData[0].Count;
            }
            // _perHorPoint uses N rather than N+1, so the last of the N+1 samples lands on the
            // right edge. A record shorter than N fills only part of the width; for example, 512
            // samples cover half.
            if (_showPointCount != 0)
                _perHorPoint = 1 / (TimeScale / 100 * Frequency) * _rectDiagram.Width;
        }

        /// <summary>
        /// For example, a 736 × 509 control with the 190-pixel panel gives a plot of 544 × 507 at
        /// (1,1), and hiding the panel widens it to 734. Negative sizes are clamped to zero.
        /// </summary>
        private void CalculateDiagramRectangle()
        {
            var w = Width - 2 * MarginSpacing - panel_ctrl.Width;
            var h = Height - 2 * MarginSpacing;
            if (w < 0)
            {
                w = 0;
            }
            if (h < 0)
            {
                h = 0;
            }
            _rectDiagram = new Rectangle(MarginSpacing, MarginSpacing, w, h);
        }


        #region 计算标题

        /// <summary>
        /// Title band across the top of the plot, one font height tall.
        /// </summary>
        private void CalculateTitle()
        {
            _rectTitle = new Rectangle(_rectDiagram.X, 1, _rectDiagram.Width, _iFontHeight);
        }

        #endregion

        #region 计算左侧纵坐标的所有内容

        /// <summary>
        /// Six rows (_gridVerCount) match the ±3 VoltageScale range, so each row is one
        /// VoltageScale. A height of 507, for example, gives rows 84.5 px apart and seven line
        /// positions, counting both edges.
        /// </summary>
        private void CalculateVerZuobiao()
        {
            _pointfsVerticalZuobiao.Clear();

            _gridHeight = _rectDiagram.Height / (float)_gridVerCount; //每小格高度

            for (var i = 0; i <= _gridVerCount; i++)
            {
                _pointfsVerticalZuobiao.Add(
                    new PointF( _rectDiagram.X,
                        _rectDiagram.Y + i * _gridHeight));
            }

            // Rows shorter than one pixel get no subdivision.
            if (_gridHeight < 1)
            {
                _gridLittleHeight = 0;
            }
            else
            {
                _gridLittleHeight = _gridHeight / DivisionCountVer;
            }
        }

        #endregion

        #region 计算底部横坐标的所有内容

        /// <summary>
        /// Ten columns (_gridHorCount) match the ten TimeScale divisions of a screen. A width of
        /// 544 gives columns 54.4 px apart, eleven positions on the bottom edge and minor steps of
        /// 10.88 px.
        /// </summary>
        private void CalculateHorZuobiao()
        {
            _pointfsHorizontalZuobiao.Clear();

            _horZuobiaoStart = _rectDiagram.Left;

            _horZuobiaoEnd = _rectDiagram.Right;

            _gridWidth = (_horZuobiaoEnd - _horZuobiaoStart) / _gridHorCount;

            for (var i = 0; i <= _gridHorCount; i++)
            {
                _pointfsHorizontalZuobiao.Add(
                    new PointF(_horZuobiaoStart + i * _gridWidth,
                        _rectDiagram.Bottom));
            }

            if (_gridWidth < 1)
            {
                _gridLittleWidth = 0;
            }
            else
            {
                _gridLittleWidth = _gridWidth / DivisionCountHor;
            }
        }
        #endregion

        /// <summary>
        /// Used in the dense branch of CalculateHorData. A point with the same X as the previous
        /// one starts or extends a min/max group. When X changes after such a group, the group's
        /// extreme points are stored as a two-point polyline: a vertical stroke covering that
        /// column.
        /// </summary>
        private void CheckPoint(List<Point> list_p, Point p, int ch)
        {
            if (p.X != _lastPoint.X)
            {
                if (_isHaveRepeat)//之前出现重复数据
                {
                    if (_dicShowPoint.Keys.Contains(ch))
                        _dicShowPoint[ch].Add(new List<Point>() { _lastPMax, _lastPMin });
                    else
                    {
                        _dicShowPoint.Add(ch, new List<List<Point>>());
                        _dicShowPoint[ch].Add(new List<Point>() { _lastPMax, _lastPMin });
                    }

                    _isHaveRepeat = false;
                }
                _lastPoint.X = p.X;
                _lastPoint.Y = p.Y;
            }
            else
            {
                // A new group starts from the current point.
                if (!_isHaveRepeat)
                {
                    _lastPMax.X = p.X;
                    _lastPMax.Y = p.Y;
                    _lastPMin.X = p.X;
                    _lastPMin.Y = p.Y;
                }
                if (_lastPMin.Y > p.Y)
                    _lastPMin = p;
                else if (_lastPMax.Y < p.Y)
                    _lastPMax = p;
                _lastPoint.X = p.X;
                _lastPoint.Y = p.Y;
                _isHaveRepeat = true;
            }
        }

        #region 计算底部横坐标的所有内容

        /// <summary>
        /// Rebuilds _dicShowPoint for every shown channel from the current window. Each sample gets
        /// YPosition added and is mapped by y = (max - p)/(max - min) × height, with max/min = ±3
        /// VoltageScale, or into a quarter-height band per channel in separate mode. Above 8
        /// samples per pixel column, points are clamped and merged per column by CheckPoint.
        /// Otherwise, in-range points are joined into polylines that break where the trace leaves
        /// the range.
        /// </summary>
        private void CalculateHorData()
        {
            _dicShowPoint.Clear();
            var chnList = _parameter.Keys.ToList();
            var chnIds = new List<int>();
            var list_p = new List<Point>();
            for (var i = 0; i < chnList.Count; i++)
            {
                if (_parameter[chnList[i]].IsShow)
                    chnIds.Add(chnList[i]);
            }
            if(chnIds.Count==0)
                return;
            for (var k = 0; k < chnIds.Count; k++)
            {
                if (_showPointCount==0)
                    continue;
                // Resets CheckPoint's column state for each channel.
                _lastPoint = new Point(1, 0);
                _isHaveRepeat = false;
                if (_parameter[chnIds[k]].IsAutoScale)
                {
                    #region 目前多通道或许不适用
                    try
                    {
                        // GetRange throws when the window runs past this channel's data, for
                        // example on a channel shorter than channel 0; the catch then falls back
                        // to the manual range.
                        var tempMax = _dicFData[chnIds[k]].GetRange(_refreshIndex, _showPointCount).Max();

                        var tempMin = _dicFData[chnIds[k]].GetRange(_refreshIndex, _showPointCount).Min();

                        // Auto-scale example with window min -50 and max 150: an offset of -50
                        // centres the data, and a span of 200/0.9 = 222.2 leaves 10% headroom.
                        // That gives a range of ±111.1 and a VoltageScale of 37.04 per division,
                        // and the peak of 150 plots (111.1-100)/222.2 = 5% below the top.
                        _parameter[chnIds[k]].YPosition = -(tempMax + tempMin) / 2;

                        tempMax -= tempMin;

                        tempMax /= 0.9f;

                        _y_ShowMax = tempMax / 2;

                        _y_ShowMin = -_y_ShowMax;

                        _parameter[chnIds[k]].VoltageScale = _y_ShowMax / 3;
                    }
                    catch
                    {
                        _y_ShowMax = _parameter[chnIds[k]].VoltageScale * 3;

                        _y_ShowMin = -_parameter[chnIds[k]].VoltageScale * 3;
                    }
                    #endregion
                }
                else
                {
                    _y_ShowMax = _parameter[chnIds[k]].VoltageScale * 3;

                    _y_ShowMin = -_parameter[chnIds[k]].VoltageScale * 3;
                }

                // An exception ends this channel's layout; polylines already stored are still
                // drawn.
                try
                {

                    for (int i = 0; i < _showPointCount; i++)
                    {
                        // This channel ran out of data before the window did, so the open polyline
                        // is stored and the channel stops.
                        if ((i + _refreshIndex) >= _dicFData[chnIds[k]].Count)
                        {
                            if (_dicShowPoint.Keys.Contains(chnIds[k]))
                                _dicShowPoint[chnIds[k]].Add(list_p.GetRange(0,list_p.Count));
                            else
                            {
                                _dicShowPoint.Add(chnIds[k], new List<List<Point>>());
                                _dicShowPoint[chnIds[k]].Add(list_p.GetRange(0, list_p.Count));
                            }
                            list_p.Clear();
                            break;
                        }
                        float p = _dicFData[chnIds[k]][_refreshIndex + i] + _parameter[chnIds[k]].YPosition;

                        // Dense case: with a plot 544 px wide, this means more than 4352 samples
                        // in the window.
                        if (_showPointCount > _rectDiagram.Width * 8)
                        {
                            var x = (int)(i * _perHorPoint + _rectDiagram.Left + 0.5);

                            int y;

                            // Separate-mode example at height 507: channel 2's band starts at
                            // 2*507/4 = 253 and is about 127 px tall.
                            if (p >= _y_ShowMin && p <= _y_ShowMax)
                                y =
                                    IsShowDepartment
                                        ? (int)((_y_ShowMax - p) / (_y_ShowMax - _y_ShowMin) * _rectDiagram.Height / 4) +
                                          chnIds[k] * _rectDiagram.Height / 4
                                        : (int)((_y_ShowMax - p) / (_y_ShowMax - _y_ShowMin) * _rectDiagram.Height);
                            else if (p > _y_ShowMax)
                                y = _rectDiagram.Top;

                            else
                                y = _rectDiagram.Bottom;
                            // Out-of-range samples are pinned to the top or bottom edge, so the
                            // column's stroke still reaches that edge.
                            CheckPoint(list_p, new Point(x, y), chnIds[k]);
                        }
                        else
                        {
                            // Sparse case: points inside the range extend the current polyline.
                            if (p >= _y_ShowMin && p <= _y_ShowMax)
                            {
                                int y;
                                y = IsShowDepartment
                                    ? (int)((_y_ShowMax - p) / (_y_ShowMax - _y_ShowMin) * _rectDiagram.Height / 4) +
                                      chnIds[k] * _rectDiagram.Height / 4
                                    : (int)((_y_ShowMax - p) / (_y_ShowMax - _y_ShowMin) * _rectDiagram.Height);

                                var x1 = (int)(i * _perHorPoint + _rectDiagram.Left + 0.5);

                                list_p.Add(new Point(x1, y));
                            }
                            else if (_refreshIndex + i + 1 < _dicFData[chnIds[k]].Count)
                            {
                                //包含前后两点
                                #region 判断当前点与之前、之后点之间有数据要显示

                                if (i != 0 && i != _showPointCount - 1)
                                {
                                    // Handles an out-of-range sample that has a neighbour on each
                                    // side. If the previous sample was visible, the current
                                    // polyline is closed at an edge point; if the trace jumped
                                    // straight across the range, an edge-to-edge piece is stored.
                                    // A new polyline is then started at an edge point if the next
                                    // sample is visible. The first and last samples of the window
                                    // skip this step.
                                    var ppre = _dicFData[chnIds[k]][_refreshIndex + i - 1] + _parameter[chnIds[k]].YPosition;
                                    var pnxt = _dicFData[chnIds[k]][_refreshIndex + i + 1] + _parameter[chnIds[k]].YPosition;
                                    if (ppre >= _y_ShowMin && ppre <= _y_ShowMax)
                                    {
                                        var k1 = (p - ppre) / _perHorPoint; //斜率

                                        var b = ppre - k1 * list_p.Last().X;

                                        // A rise out of range ends at the top edge, a fall at the
                                        // bottom.
                                        list_p.Add(p > ppre ? new Point((int)((_y_ShowMax - b) / k1 + _rectDiagram.Left + 0.5), _rectDiagram.Top) : new Point((int)((_y_ShowMin - b) / k1 + _rectDiagram.Left + 0.5), _rectDiagram.Bottom));
                                        if (_dicShowPoint.Keys.Contains(chnIds[k]))
                                        {
                                            if (list_p.Count != 0)
                                                _dicShowPoint[chnIds[k]].
                                                    Add(list_p.GetRange(0, list_p.Count));
                                        }
                                        else
                                        {
                                            if (list_p.Count != 0)
                                            {
                                                _dicShowPoint.Add(chnIds[k], new List<List<Point>>());
                                                _dicShowPoint[chnIds[k]].
                                                        Add(list_p.GetRange(0, list_p.Count));
                                            }
                                        }
                                    }
                                    else if ((p < _y_ShowMin && ppre > _y_ShowMax)
                                             || (p > _y_ShowMax && ppre < _y_ShowMin))
                                    {
                                        var k1 = (p - ppre) / _perHorPoint;

                                        var b = ppre - k1 * i * _perHorPoint;

                                        list_p.Clear();

                                        list_p.Add(new Point((int)((_y_ShowMin - b) / k1 + _rectDiagram.Left + 0.5), _rectDiagram.Bottom));

                                        list_p.Add(new Point((int)((_y_ShowMax - b) / k1 + _rectDiagram.Left + 0.5), _rectDiagram.Top));
                                        if (_dicShowPoint.Keys.Contains(chnIds[k]))
                                        {
                                            if (list_p.Count != 0)
                                                _dicShowPoint[chnIds[k]].
                                                    Add(list_p.GetRange(0, list_p.Count));
                                        }
                                        else
                                        {
                                            if (list_p.Count != 0)
                                            {
                                                _dicShowPoint.Add(chnIds[k], new List<List<Point>>());
                                                _dicShowPoint[chnIds[k]].
                                                        Add(list_p.GetRange(0, list_p.Count));
                                            }
                                        }
                                    }
                                    list_p.Clear();
                                    if (pnxt >= _y_ShowMin && pnxt <= _y_ShowMax)
                                    {
                                        var k1 = (pnxt - p) / _perHorPoint;

                                        var b = p - k1 * i * _perHorPoint;

                                        list_p.Add(pnxt > p ? new Point((int)((_y_ShowMin - b) / k1 + _rectDiagram.Left + 0.5), _rectDiagram.Bottom) : new Point((int)((_y_ShowMax - b) / k1 + _rectDiagram.Left + 0.5), _rectDiagram.Top));
                                    }
                                    else
                                    {
                                        list_p.Clear();
                                    }
                                }
                                #endregion
                            }
                            // The window's last sample flushes whatever polyline is still open.
                            if (i == _showPointCount - 1 && list_p.Count != 0)
                            {
                                if (_dicShowPoint.Keys.Contains(chnIds[k]))
                                {
                                    if (list_p.Count != 0)
                                        _dicShowPoint[chnIds[k]].
                                            Add(list_p.GetRange(0, list_p.Count));
                                }
                                else
                                {
                                    if (list_p.Count != 0)
                                    {
                                        _dicShowPoint.Add(chnIds[k], new List<List<Point>>());
                                        _dicShowPoint[chnIds[k]].
                                            Add(list_p.GetRange(0, list_p.Count));
                                    }
                                }
                                list_p.Clear();
                            }
                        }
                    }
                }
                catch
                {

                }
            }
        }
        #endregion

        #region 绘制所有

        /// <summary>
        /// Clipping to the plot keeps the grid, the traces and the later overlays off the panel
        /// area, since OnPaint passes the same Graphics on.
        /// </summary>
        private void Draw(Graphics g)
        {
            g.SmoothingMode= SmoothingMode.HighSpeed;

            g.Clear(BackColor);

            g.FillRectangle(_brushFillRect, _rectDiagram);//填充数据显示区域

            g.IntersectClip(_rectDiagram);
            

            DrawDashLine(g);//绘制虚线

            DrawData(g);//绘制曲线
        }

        #endregion
        /// <summary>
        /// Horizontal grid lines skip the top and bottom edges and draw the middle one (index 3 of
        /// 0..6) with the heavier centre pen; vertical lines skip the side edges. Each column also
        /// gets five 8-px ticks across the centre line, one per minor step.
        /// </summary>
        private void DrawDashLine(Graphics g)
        {          
            for (var i = 0; i < _pointfsVerticalZuobiao.Count; i++)
            {
                var pointfS = _pointfsVerticalZuobiao[i];
                if (pointfS.Y != _rectDiagram.Bottom && pointfS.Y != _rectDiagram.Top)
                {
                    if (i == _gridVerCount / 2)
                        g.DrawLine(_centerLinePen, pointfS.X, pointfS.Y, _rectDiagram.Right, pointfS.Y);
                    else
                        g.DrawLine(_penDash, pointfS.X, pointfS.Y, _rectDiagram.Right, pointfS.Y);
                }
            }
           
            //绘制垂直虚线

            for (var i = 0; i < _pointfsHorizontalZuobiao.Count; i++)
            {
                var pointfs = _pointfsHorizontalZuobiao[i];
                if (pointfs.X != _rectDiagram.Left && pointfs.X != _rectDiagram.Right)
                {
                    g.DrawLine(_penDash, pointfs.X, pointfs.Y, pointfs.X, _rectDiagram.Top);
                }
//绘制横向短线
                for (var j = 0; j < DivisionCountHor; j++)
                {
                    g.DrawLine(_penDash,
                        pointfs.X + _gridLittleWidth * j, _rectDiagram.Height / 2 - 4 + _rectDiagram.Y,
                        pointfs.X + _gridLittleWidth * j, _rectDiagram.Height / 2 + 4 + _rectDiagram.Y);
                }
            }
        }

        /// <summary>
        /// Polylines with fewer than two points are skipped because DrawLines needs at least two.
        /// The bottom labels show the window's start time and scale on the left and its end time on
        /// the right; a start of 1023 with 1025 samples at 10240 Hz gives 99.902 ms and 200.000 ms.
        /// </summary>
        private void DrawData(Graphics g)
        {
            var chnIds = _dicShowPoint.Keys.ToList();
            // Any drawing error leaves the rest of this frame's traces and labels undrawn.
            try
            {
                for (int i = 0; i < chnIds.Count; i++)
                {
                    for (int j = 0; j < _dicShowPoint[chnIds[i]].Count; j++)
                    {
                        if (_dicShowPoint[chnIds[i]][j].Count < 2)
                            continue;
                        g.DrawLines(_parameter[chnIds[i]].LinePen, _dicShowPoint[chnIds[i]][j].ToArray());
                    }
                }

                g.DrawString((_refreshIndex / Frequency * 1000).ToString(ScaleFormat) + "ms     " + TimeScale + "ms/div", _fontR, _brushR,
                    _rectDiagram.Left, _rectDiagram.Bottom - 15);

                var txt = ((_refreshIndex + _showPointCount) / Frequency * 1000).ToString(ScaleFormat) + "ms";

                var s = g.MeasureString(txt, _fontR);

                g.DrawString(txt, _fontR,_brushR, _rectDiagram.Right - s.Width, _rectDiagram.Bottom - 15);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// The menu text is the reading-mode flag read by OnPaint, ProcessCmdKey and
        /// UpdataReadPointIndex.
        /// </summary>
        private void cMenuItem_read_Click(object sender, EventArgs e)
        {
            if (cMenuItem_read.Text == "读数")
            {
                cMenuItem_read.Text = "取消读数";
                // Injects a left click at the current pointer position, which can reach
                // OnMouseClick and place the cursor at once.
                DoMouseClick();

            }
            else
            {
                cMenuItem_read.Text = "读数";
                Invalidate();
            }
        }

        /// <summary>
        /// Draws the reading cursor: a dashed white line at the sample _indexCount into the window
        /// and a ring on each shown channel's trace, using the manual ±3 VoltageScale mapping. In
        /// its own quarter-width column, each channel shows the value, the time and the absolute
        /// sample index. Example: _refreshIndex 1023 and _indexCount 200 read sample 1223, shown as
        /// 119.434 ms at 10240 Hz.
        /// </summary>
        private void ShowPoint(Graphics g)
        {
            var x = _indexCount * _perHorPoint + _rectDiagram.Left;
            var columnWidth = _rectDiagram.Width / 4;
            _pointR= new PointF(x,0);
            _penR.DashStyle = DashStyle.Dash;
            g.DrawLine(_penR, new PointF(x, 0),
                new PointF(x, Height));

            float y1;
            for (int i = 0; i < 4; i++)
            {
                try
                {
                    if (_parameter[i].IsShow)
                    {
                        var yMax = _parameter[i].VoltageScale * 3;

                        var yMin = -_parameter[i].VoltageScale * 3;

                        // Outside the channel's data this throws, and the catch skips that
                        // channel.
                        y1 = _dicFData[i][_indexCount + _refreshIndex];

                        y1 = (yMax - (y1 + _parameter[i].YPosition)) / (yMax - yMin) * _rectDiagram.Height;
                        g.DrawEllipse(_penR, x - 3, y1 - 3, 6, 6);
                        Brush drawBrush =
                        new SolidBrush(_parameter[i].LinePen.Color);

                        g.DrawString("CH" + i + ": " + _dicFData[i][_indexCount + _refreshIndex].ToString(ScaleFormat)+"mV",
                            _fontR, drawBrush,
                              _rectDiagram.Left +columnWidth*i, _rectDiagram.Top);
                        g.DrawString(((_indexCount + _refreshIndex)/Frequency*1000).ToString(ScaleFormat) + "ms",
                            _fontR, drawBrush,
                              _rectDiagram.Left + columnWidth * i+32, _rectDiagram.Top+10);
                        g.DrawString((_indexCount + _refreshIndex).ToString(),
                        _fontR, drawBrush,
                              _rectDiagram.Left + columnWidth * i + 32, _rectDiagram.Top + 20);
                        drawBrush.Dispose();
                    }
                }
                catch (Exception)
                {                    

                }
            }
        }

        /// <summary>
        /// Maps a mouse x to the cursor's sample offset in the window. For example, x = 272 at
        /// 0.531 px per sample gives 512; values beyond _showPointCount are capped.
        /// </summary>
        private void UpdataReadPointIndex(MouseEventArgs e)
        {
            if (cMenuItem_read.Text != "取消读数"|| _dicFData[0].Count <= 0)
                return;

            // Ignores any x at or left of twice the plot's left edge, and any x at or past the
            // right edge.
            if (e.X <= _rectDiagram.Left + _rectDiagram.Left || e.X >= _rectDiagram.Right)
                return;
            //数据读取计算

            _indexCount = (int)Math.Round(e.X/_perHorPoint);

            if (_indexCount      > _showPointCount) _indexCount = _showPointCount;
        }

        /// <summary>
        /// Besides emptying the data, leaves reading mode and recreates all four lists, so keys 0
        /// to 3, which other code indexes, exist again.
        /// </summary>
        private void cMenuItem_clear_Click(object sender, EventArgs e)
        {
            cMenuItem_read.Text = "读数";
            _dicFData.Clear();
            for (int i = 0; i < 4; i++)
            {
                _dicFData.Add(i, new List<float>());
            }
            _refreshIndex = 0;
            _showPointCount = 0;
            UpdataData();

        }

        /// <summary>
        /// Exports every shown channel; _isExport keeps AddData out from the moment the dialog
        /// opens until the file is written or the export fails.
        /// </summary>
        private void cMenuItem_saveas_Click(object sender, EventArgs e)
        {
            var chn = _parameter.Keys.ToList();
            var print = new List<int>();
            for (int i = 0; i < chn.Count; i++)
            {
                if (_parameter[chn[i]].IsShow)
                    print.Add(chn[i]);
            }
            if (print.Count == 0)
            {
                MessageBox.Show("没有数据显示!");
                return;
            }
            _isExport = true;
            try
            {
                var saveFileDialog = new SaveFileDialog();

                saveFileDialog.Filter = @"文本文件|*.txt|专用文件|*.set";
                saveFileDialog.FilterIndex = 1;
                saveFileDialog.RestoreDirectory = true;

                // The default name holds the node, the rate, the sample count of the first
                // exported channel and the time of day, with ':' replaced by '_' because Windows
                // file names cannot contain colons.
                saveFileDialog.FileName = "N" + NodeID + "_采样率" + Frequency + "Hz_" + _dicFData[print[0]].Count + "点_" + DateTime.Now.ToLongTimeString().Replace(':', '_');

                if (saveFileDialog.ShowDialog() != DialogResult.OK)
                {
                    _isExport = false;
                    return;
                }

                // Only .txt writes anything; .set and any other extension still report success.
                switch (new FileInfo(saveFileDialog.FileName).Extension)
                {
                    case ".set":
                        break;
                    case ".txt":
                        using (var sw = new StreamWriter(saveFileDialog.FileName, false))
                        {
                            for (int i = 0; i < print.Count; i++)
                            {
                                // One header line per channel, then its samples one per line with
                                // nine decimals, channel after channel.
                                sw.WriteLine("通道：" + print[i] + ", 采样率：" +Frequency + "Hz , " +
                                             "点数：" + _dicFData[print[i]].Count);
                                foreach (var d in _dicFData[print[i]])
                                {
                                    sw.WriteLine(d.ToString("f9"));
                                }
                            }
                            sw.Close();
                        }
                        break;
                }
                MessageBox.Show("转换完成！");
            }
            catch (Exception ex)
            {
                // A failure is reported with the exception message, and _isExport is still cleared
                // below.
                MessageBox.Show("转换失败：" + ex.Message);
            }
            
            _isExport = false;
        }

        /// <summary>
        /// Width 0 hides the panel; because CalculateDiagramRectangle subtracts the panel width,
        /// the plot grows by 190 px.
        /// </summary>
        private void cMenuItem_hide_Click(object sender, EventArgs e)
        {
            if ((sender as ToolStripMenuItem).Text == "隐藏控制面板")
            {
                (sender as ToolStripMenuItem).Text = "显示控制面板";
                panel_ctrl.Width = 0;
            }
            else if ((sender as ToolStripMenuItem).Text == "显示控制面板")
            {
                (sender as ToolStripMenuItem).Text = "隐藏控制面板";
                panel_ctrl.Width = 190;
            }
            Invalidate();
        }
        //模拟鼠标动作
        private static void DoMouseClick()
        {
            int x = Cursor.Position.X;
            int y = Cursor.Position.Y;
            // Both flags in one call give a press followed by a release at the pointer's current
            // position.
            mouse_event(MOUSEEVENTF_LEFTDOWN | MOUSEEVENTF_LEFTUP, x, y, 0, 0);
        }

        /// <summary>
        /// The Win32 mouse_event function from user32.dll, used by DoMouseClick.
        /// </summary>
        [DllImport("user32.dll", CharSet = CharSet.Auto, CallingConvention = CallingConvention.StdCall)]
        public static extern void mouse_event(int dwFlags, int dx, int dy,
                                 int cButtons, int dwExtraInfo);
        private void cMenuItem_Count_Click(object sender, EventArgs e)
        {
            _isShowThreshold = !_isShowThreshold;
            Invalidate();
        }
        /// <summary>
        /// Labels stack upward from the line in channel order, 14 px apart: with two shown
        /// channels, the first sits 28 px above the line and the second 14 px above it.
        /// </summary>
        private void ShowThreshold(Graphics g)
        {
            var y = _rectDiagram.Height * _thresholdProportion + _rectDiagram.Y; //阈值纵坐标
            
            using (var pen = new Pen(Color.Blue, 2))
                g.DrawLine(pen, new PointF(_rectDiagram.X, y),
                    new PointF(_rectDiagram.Width+_rectDiagram.X, y));
            var counts = ThresholdStatistical(y);
            var n = 0;
            foreach (var chn in counts.Keys)
            {
                using (var brush = new SolidBrush(_parameter[chn].LinePen.Color))
                    g.DrawString("CH" + chn + ": " + counts[chn], _fontR, brush,
                        _rectDiagram.Right - 60, y - 14 * (counts.Count - n++));
            }
        }
        /// <summary>
        /// For each shown channel, counts runs of at least _thresholdPoints consecutive visible
        /// samples plotted above the line, with the value-to-pixel mapping of ShowPoint.
        /// </summary>
        private Dictionary<int, int> ThresholdStatistical(float threshold)
        {
            var counts = new Dictionary<int, int>();
            foreach (var chn in _parameter.Keys)
            {
                if (!_parameter[chn].IsShow) continue;
                var yMax = _parameter[chn].VoltageScale * 3;
                var yMin = -_parameter[chn].VoltageScale * 3;
                int run = 0, count = 0;
                // Scans only the visible window and stops at the end of the channel's own data.
                for (int i = _refreshIndex; i < _refreshIndex + _showPointCount && i < _dicFData[chn].Count; i++)
                {
                    var y = (yMax - (_dicFData[chn][i] + _parameter[chn].YPosition)) / (yMax - yMin) * _rectDiagram.Height;
                    // A smaller pixel y is higher on screen, so this counts samples drawn above
                    // the line.
                    run = y < threshold ? run + 1 : 0;
                    // Counts once, when a run reaches exactly the limit. With a limit of 5, for
                    // example, three samples above, one below, then seven above give one pulse.
                    if (run == _thresholdPoints) count++;
                }
                counts.Add(chn, count);
            }
            _updataThreshold?.Invoke(counts);
            return counts;
        }

        /// <summary>
        /// Parse failures, such as an empty box or partial input, are ignored and keep the previous
        /// scale; zero or negative input becomes 1e-6 through the setter.
        /// </summary>
        private void tb_timescale_TextChanged(object sender, EventArgs e)
        {
            try
            {
                TimeScale = float.Parse(tb_timescale.Text);
                UpdataData();
            }
            catch
            {

            }
        }

        /// <summary>
        /// Channel 0 value per division: a parsed value replaces VoltageScale and repaints, and
        /// text that does not parse is ignored. The handlers for the other channels below follow
        /// the same pattern.
        /// </summary>
        private void tb_volscale_0_TextChanged(object sender, EventArgs e)
        {
            try
            {
                _parameter[0].VoltageScale = float.Parse(tb_volscale_0.Text);
                UpdataData();
            }
            catch
            {

            }
        }

        /// <summary>
        /// The offset is added to every sample before mapping. At scale 100 the visible span is
        /// 600, so an offset of 50 lifts the trace by 50/600 of a 507-px plot, about 42 px.
        /// </summary>
        private void tb_position_0_TextChanged(object sender, EventArgs e)
        {
            try
            {
                _parameter[0].YPosition = float.Parse(tb_position_0.Text);
                UpdataData();
            }
            catch
            {

            }
        }

        private void tb_volscale_1_TextChanged(object sender, EventArgs e)
        {
            try
            {
                _parameter[1].VoltageScale = float.Parse(tb_volscale_1.Text);
                UpdataData();
            }
            catch
            {

            }
        }

        private void tb_position_1_TextChanged(object sender, EventArgs e)
        {
            try
            {
                _parameter[1].YPosition = float.Parse(tb_position_1.Text);
                UpdataData();
            }
            catch
            {

            }
        }

        private void tb_volscale_2_TextChanged(object sender, EventArgs e)
        {
            try
            {
                _parameter[2].VoltageScale = float.Parse(tb_volscale_2.Text);
                UpdataData();
            }
            catch
            {

            }
        }

        private void tb_position_2_TextChanged(object sender, EventArgs e)
        {
            try
            {
                _parameter[2].YPosition = float.Parse(tb_position_2.Text);
                UpdataData();
            }
            catch
            {

            }
        }

        private void tb_volscale_3_TextChanged(object sender, EventArgs e)
        {
            try
            {
                _parameter[3].VoltageScale = float.Parse(tb_volscale_3.Text);
                UpdataData();
            }
            catch
            {

            }
        }

        private void tb_position_3_TextChanged(object sender, EventArgs e)
        {
            try
            {
                _parameter[3].YPosition = float.Parse(tb_position_3.Text);
                UpdataData();
            }
            catch
            {

            }
        }

        /// <summary>
        /// The left button toggles the channel: turning it on paints the button in the pen colour,
        /// turning it off paints it gray. The right button picks a new trace colour and paints the
        /// button with it at once. Any button then saves the settings and repaints.
        /// </summary>
        private void btn_ch0_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                if (btn_ch0.Text == "ON")
                {
                    btn_ch0.Text = "OFF";
                    btn_ch0.BackColor = Color.Gray;
                    _parameter[0].IsShow = false;
                }
                else
                {
                    btn_ch0.Text = "ON";
                    btn_ch0.BackColor = _parameter[0].LinePen.Color;
                    _parameter[0].IsShow = true;
                }
            }
            else if (e.Button == MouseButtons.Right)
            {
                ColorDialog dlgColor = new ColorDialog();
                
                if (dlgColor.ShowDialog() == DialogResult.OK)
                {
                    Color clr = dlgColor.Color;
                    btn_ch0.BackColor = clr;
                    _parameter[0].LinePen = new Pen(clr);
                }
            } 
            SaveConfig();
            UpdataData();
        }

        /// <summary>
        /// Same handling as channel 0, for channel 1.
        /// </summary>
        private void btn_ch1_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                if (btn_ch1.Text == "ON")
                {
                    btn_ch1.Text = "OFF";
                    btn_ch1.BackColor = Color.Gray;
                    _parameter[1].IsShow = false;
                }
                else
                {
                    btn_ch1.Text = "ON";
                    btn_ch1.BackColor = _parameter[1].LinePen.Color;
                    _parameter[1].IsShow = true;
                }
            } 
            else if (e.Button == MouseButtons.Right)
            {
                ColorDialog dlgColor = new ColorDialog();

                if (dlgColor.ShowDialog() == DialogResult.OK)
                {
                    Color clr = dlgColor.Color;
                    btn_ch1.BackColor = clr;
                    _parameter[1].LinePen = new Pen(clr);
                }
            }
            SaveConfig();
            UpdataData();
        }

        /// <summary>
        /// Same handling as channel 0, for channel 2.
        /// </summary>
        private void btn_ch2_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                if (btn_ch2.Text == "ON")
                {
                    btn_ch2.Text = "OFF";
                    btn_ch2.BackColor = Color.Gray;
                    _parameter[2].IsShow = false;
                }
                else
                {
                    btn_ch2.Text = "ON";
                    btn_ch2.BackColor = _parameter[2].LinePen.Color;
                    _parameter[2].IsShow = true;
                }
            } 
            else if (e.Button == MouseButtons.Right)
            {
                ColorDialog dlgColor = new ColorDialog();

                if (dlgColor.ShowDialog() == DialogResult.OK)
                {
                    Color clr = dlgColor.Color;
                    btn_ch2.BackColor = clr;
                    _parameter[2].LinePen = new Pen(clr);
                }
            }
            SaveConfig();
            UpdataData();
        }

        /// <summary>
        /// Same handling as channel 0, for channel 3.
        /// </summary>
        private void btn_ch3_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                if (btn_ch3.Text == "ON")
                {
                    btn_ch3.Text = "OFF";
                    btn_ch3.BackColor = Color.Gray;
                    _parameter[3].IsShow = false;
                }
                else
                {
                    btn_ch3.Text = "ON";
                    btn_ch3.BackColor = _parameter[3].LinePen.Color;
                    _parameter[3].IsShow = true;
                }
            } 
            else if (e.Button == MouseButtons.Right)
            {
                ColorDialog dlgColor = new ColorDialog();

                if (dlgColor.ShowDialog() == DialogResult.OK)
                {
                    Color clr = dlgColor.Color;
                    btn_ch3.BackColor = clr;
                    _parameter[3].LinePen = new Pen(clr);
                }
            }
            SaveConfig();
            UpdataData();
        }

        /// <summary>
        /// Auto state is kept as the button colour, LightGray for manual and DimGray for auto, the
        /// same colour _refreshTextBox_Elapsed checks. Auto disables the two text boxes. Switching
        /// back to manual keeps the last computed scale and offset, since CalculateHorData wrote
        /// them into _parameter.
        /// </summary>
        private void btn_auto_0_Click(object sender, EventArgs e)
        {
            if (btn_auto_0.BackColor == Color.LightGray)
            {
                btn_auto_0.BackColor = Color.DimGray;
                _parameter[0].IsAutoScale = true;
                tb_volscale_0.Enabled = false;
                tb_position_0.Enabled = false;
            }
            else
            {
                btn_auto_0.BackColor = Color.LightGray;
                _parameter[0].IsAutoScale = false;
                tb_volscale_0.Enabled = true;
                tb_position_0.Enabled = true;
            }
            SaveConfig();
        }

        private void btn_auto_1_Click(object sender, EventArgs e)
        {
            if (btn_auto_1.BackColor == Color.LightGray)
            {
                btn_auto_1.BackColor = Color.DimGray;
                _parameter[1].IsAutoScale = true;
                tb_volscale_1.Enabled = false;
                tb_position_1.Enabled = false;
            }
            else
            {
                btn_auto_1.BackColor = Color.LightGray;
                _parameter[1].IsAutoScale = false;
                tb_volscale_1.Enabled = true;
                tb_position_1.Enabled = true;
            }
            SaveConfig();
        }

        private void btn_auto_2_Click(object sender, EventArgs e)
        {
            if (btn_auto_2.BackColor == Color.LightGray)
            {
                btn_auto_2.BackColor = Color.DimGray;
                _parameter[2].IsAutoScale = true;
                tb_volscale_2.Enabled = false;
                tb_position_2.Enabled = false;
            }
            else
            {
                btn_auto_2.BackColor = Color.LightGray;
                _parameter[2].IsAutoScale = false;
                tb_volscale_2.Enabled = true;
                tb_position_2.Enabled = true;
            }
            SaveConfig();
        }

        private void btn_auto_3_Click(object sender, EventArgs e)
        {
            if (btn_auto_3.BackColor == Color.LightGray)
            {
                btn_auto_3.BackColor = Color.DimGray;
                _parameter[3].IsAutoScale = true;
                tb_volscale_3.Enabled = false;
                tb_position_3.Enabled = false;
            }
            else
            {
                btn_auto_3.BackColor = Color.LightGray;
                _parameter[3].IsAutoScale = false;
                tb_volscale_3.Enabled = true;
                tb_position_3.Enabled = true;
            }
            SaveConfig();
        }

        /// <summary>
        /// After this handler, text 独立显示 goes with the mixed view and 混合显示 with separate bands, so
        /// the item names the mode that a further click selects. The IsShowDepartment setter also
        /// calls it.
        /// </summary>
        private void cMenuItem_Depart_Click(object sender, EventArgs e)
        {
            if ((sender as ToolStripMenuItem).Text == "混合显示")
            {
                (sender as ToolStripMenuItem).Text = "独立显示";
                _isShowDepartment = false;
            }
            else if ((sender as ToolStripMenuItem).Text == "独立显示")
            {
                (sender as ToolStripMenuItem).Text = "混合显示";
                _isShowDepartment = true;
            }
            Invalidate();
        }

        /// <summary>
        /// Passes all channel lists, the current window start and length, and a rectangular window
        /// to SignalAnalysis.FFT, then shows the returned per-channel data in Form_Oscilloscope.
        /// </summary>
        private void cMenuItem_fft_Click(object sender, EventArgs e)
        {

            Dictionary<int, List<float>> data = SignalAnalysis.FFT(_dicFData, _refreshIndex, _showPointCount, FFTWindow.Rectangular,true);
            Form_Oscilloscope.Show(data,false);
        }
    }
}

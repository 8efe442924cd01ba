/*
 * Plots up to four channels of (x, y) float pairs as dots on a grid whose middle lines are the
 * axes, using the WinForms Graphics API. Data calls only append to per-channel lists keyed 0 to 3
 * and request a repaint. Each OnPaint then rebuilds the whole layout in a fixed order: the diagram
 * rectangle, the grid line positions, the pixels per data unit, and the pixel position of every
 * stored pair. After that it draws the frame, the axis labels, the clipped grid, the dots and the
 * red marks. Scrolling the mouse wheel over the diagram changes the grid counts, which zooms by
 * changing how many pixels one grid cell covers.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;

namespace zlib
{
    public class XYcoordinate : UserControl
    {
        /// <summary>
        /// 竖纵向每格细分5格
        /// </summary>
        private const int DivisionCountVer = 5;

        /// <summary>
        /// 横纵向每格细分5格
        /// </summary>
        private const int DivisionCountHor = 5;

        /// <summary>
        ///  每一格最小尺寸，小于此尺寸不不显示每格线，不预留文字区域
        /// </summary>
        private const int MinGridSpacing = 18;

        /// <summary>
        /// 标尺距离矩形区域的间距
        /// </summary>
        private const int MarginSpacing = 1;

        private const string ScaleFormat = "f1";

        private const string IntFormat = "f0";

        /// <summary>
        /// 小区间线长度
        /// </summary>
        private const int IshortLineLength = 6;

        private const int PointsPerWindons = 1024;

        private int _iFontHeight;
        private int _iVerticalZuobiaoWidth;
        private int _iVerticalZuobiaoHeight;
        private readonly List<PointF> _pointfsVerticalZuobiao = new List<PointF>();
        private readonly List<string> _stringVerticalZuobiao = new List<string>();
        private int _iHorizontalZuobiaoWidth;
        private int _iHorizontalZuobiaoHeight;
        private readonly List<PointF> _pointfsHorizontalZuobiao = new List<PointF>();
        private readonly List<string> _stringHorizontalZuobiao = new List<string>();

        private float _gridHeight;
        private float _gridWidth;

        private float _gridLittleHeight;
        private float _gridLittleWidth;
        private Rectangle _rectTitle;
        private PointF _pointfVerticalTitle;
        private Rectangle _rectHorizontalTitle;
        private Rectangle _rectDiagram;

        private float _diagramVerValueMax;
        private float _diagramVerValueMin;

        private int _diagramHorValueMax;
        private int _diagramHorValueMin;
        private float _horZuobiaoStart;
        private float _horZuobiaoEnd;

        private int _indexCount;
        private bool _isExport;

        /// <summary>
        /// Height kept free under the diagram for the x-axis labels.
        /// </summary>
        private int _bottomTextHeight = 15;
        /// <summary>
        /// Width kept free left of the diagram for the y-axis labels.
        /// </summary>
        private int _leftTextWeith = 30;

        private Dictionary<int, List<float>> _dicFData = new Dictionary<int, List<float>>();
        private List<float> _listFDataTemp = new List<float>();

        /// <summary>
        /// X and Y values are held as parallel lists per channel: entry j of _dicXData pairs with
        /// entry j of _dicYData.
        /// </summary>
        private Dictionary<int, List<float>> _dicXData = new Dictionary<int, List<float>>();
        private Dictionary<int, List<float>> _dicYData = new Dictionary<int, List<float>>();
        /// <summary>
        /// Per-channel indexes into that channel's plotted points; DrawData circles each listed
        /// point in red.
        /// </summary>
        private Dictionary<int, List<int>> _dicMarkPoint = new Dictionary<int, List<int>>();
        /// <summary>
        /// Filled by CheckPoint with one [max, min] pair for each run of points that share a pixel
        /// column.
        /// </summary>
        private Dictionary<int, List<List<Point>>> _dicShowPoint = new Dictionary<int, List<List<Point>>>();
        /// <summary>
        /// Pixel positions of every plotted pair per channel, cleared and rebuilt on each paint by
        /// CalculateHorData.
        /// </summary>
        private Dictionary<int, List<Point>> _dicShowScatter = new Dictionary<int, List<Point>>();
        private int _signalValue;

        private readonly Color _colorBackcolor = Color.Black;
        private readonly Pen _penRect = new Pen(Color.DarkGreen);
        private readonly Pen _penDash = new Pen(Color.DarkSlateGray);
        private readonly Pen _centerLinePen = new Pen(Color.DarkSlateGray, 2);
        private readonly Pen _penRectAdd = new Pen(Color.Green);
        private readonly Pen _penLine = new Pen(Color.Blue);
        private readonly Font _fontZuobiao = new Font("宋体", 9);
        private readonly Font _fontTitle = new Font("宋体", 9);
        private Brush _brushTitle = Brushes.DarkCyan;
        private readonly Brush _brushZuobiao = Brushes.DarkCyan;
        private readonly Brush _brushFillRect = Brushes.Black;

        private readonly int DEFAULTMargin = 2;
        private string _stringTitle = "测试节点1，位置1";
        private string _stringVerticalTitle = "测试纵坐标名称";
        private string _stringVerValueUnit = "unit";
        private string _stringHorizontalTitle = "_stringHorizontalTitle";
        private string _stringHorValueUnit = "points";
        private Point _mouseDownPoint = new Point(0, 0);
        private PointF _pointR = new PointF();
        private Pen _penR = new Pen(Color.White, 1f);
        private Brush _brushR = Brushes.DarkCyan;
        private readonly Font _fontR = new Font("Verdana", 8, FontStyle.Regular);

        private readonly List<Brush> _listSignalBrush = new List<Brush>()
            {Brushes.Black, Brushes.Maroon, Brushes.Red, Brushes.DarkRed, Brushes.Olive, Brushes.ForestGreen, Brushes.Green};

        private System.Timers.Timer _refreshTimer = new System.Timers.Timer(2000);
        private System.Timers.Timer _refreshTimerLive = new System.Timers.Timer(300);
        private System.Timers.Timer _refreshTextBox = new System.Timers.Timer(500);

        private string _stringFormatHor = "";
        private string _stringFormatVer = "";
        private float _diagramVerValueMaxClip = 0;
        private float _diagramVerValueMinClip = 0;
        private int _diagramHorValueMaxClip = 0;
        private int _diagramHorValueMinClip = 0;

        private bool _isDataReady = true;
        private bool _isMouseEnable = true;
        private bool _isRefresh = true;
        private bool _isRefreshLive = true;
        private int _refreshIndex = 0;
        private int _showPointCount = 0;
        private float scale16Float = 0.00003814697265625f;
        private float scale24Float = 0.000000298023223876953f;
        private float meanFloat = 0;
        private bool _isHaveRepeat = false;
        private bool _isShowDepartment = true;
        /// <summary>
        /// Pixels per data unit on each axis, set by CalculateScale from the grid cell size.
        /// </summary>
        private float _perHorPoint = 1;
        private float _perVerPoint = 1;
        /// <summary>
        /// Data units covered by one grid cell; with 1000, the first line right of the origin is
        /// labelled 1000.0.
        /// </summary>
        public float UnitDistanceX { get; set; } = 1000;
        public float UnitDistanceY { get; set; } = 1000;
        private float _y_ShowMax = 300f;
        private float _y_ShowMin = -300f;
        /// <summary>
        /// Pixel position of the data origin, taken from the middle grid lines and shifted by
        /// _centerOffset.
        /// </summary>
        private Point _centerPoint = new Point(1, 1);
        private Point _centerOffset = new Point(0, 0);
        /// <summary>
        /// Running state for CheckPoint: the previous point and the extreme Y values of the current
        /// same-column run.
        /// </summary>
        private Point _lastPMax;
        private Point _lastPMin;
        private Point _lastPoint;
        private bool _isShowThreshold = false;
        private float _thresholdProportion = 0.5f;
        private int _thresholdPoints = 5;
        private float _timescale = 10;
        private float _freq = 1024 * 10;

        private bool IsShowDepartment = false;

        private IContainer components = null;

        public XYcoordinate()
        {
            TitleBrush = Brushes.Black;
            IsLive = false;
            InitializeComponent();

            _refreshTimer.Elapsed += _refreshTimer_Elapsed;
            _refreshTimer.Enabled = false;
            _refreshTimerLive.Elapsed += _refreshTimerLive_Elapsed;
            _refreshTimerLive.Enabled = false;
            Frequency = _freq;
            // Channels 0 to 3 get empty lists here, so CalculateHorData and DrawData can index
            // them without checking for the key.
            for (int i = 0; i < 4; i++)
            {
                _dicXData.Add(i, new List<float>());
                _dicYData.Add(i, new List<float>());
                _dicMarkPoint.Add(i, new List<int>());
            }

            // Opaque stops the system from erasing the background, so Draw clears it itself;
            // double buffering keeps the full redraw from flickering.
            SetStyle(ControlStyles.OptimizedDoubleBuffer
                     | ControlStyles.ResizeRedraw
                     | ControlStyles.AllPaintingInWmPaint
                     | ControlStyles.Opaque, true);
        }

        /// <summary>
        /// 图表绘制的时间倍率，默认是10，1/10
        /// </summary>
        public float TimeScale
        {
            get => _timescale;
            set
            {
                // A zero or negative scale becomes a tiny positive value, so the divisions by
                // TimeScale in AddaData never divide by zero.
                if (value <= 0)
                    _timescale = 0.000001f;
                else
                    _timescale = value;
            }
        }

        /// <summary>
        /// 节点编号
        /// </summary>
        public int NodeID { get; set; }

        /// <summary>
        /// 显示事件图的最大数据量
        /// </summary>
        public int MaxDataCount { get; set; } = 10000000;

        /// <summary>
        /// 纵向网格数
        /// </summary>
        public int GridVerCount { get; set; } = 10;

        /// <summary>
        /// 横向网格数
        /// </summary>
        public int GridHorCount { get; set; } = 10;

        /// <summary>
        /// 采样频率
        /// </summary>
        public float Frequency { get; set; }

        /// <summary>
        /// 标题颜色
        /// </summary>
        public Brush TitleBrush { get; set; }

        public bool IsLive { get; set; }

        public Brush Chn0Brush { get; set; } = Brushes.Aqua;

        public Brush Chn1Brush { get; set; } = Brushes.Orange;

        public Brush Chn2Brush { get; set; } = Brushes.YellowGreen;

        public Brush Chn3Brush { get; set; } = Brushes.DeepPink;

        private void _refreshTimerLive_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
        {
            // A System.Timers.Timer raises Elapsed on a pool thread, so this handler only sets
            // flags and does not touch the control.
            _isRefreshLive = true;
            _isMouseEnable = true;
        }

        /// <summary>
        /// 初始化界面坐标轴名称
        /// </summary>
        /// <param name="title"></param>
        /// <param name="horName"></param>
        /// <param name="horUnit"></param>
        /// <param name="verName"></param>
        /// <param name="verUnit"></param>
        public void InitTitle(string title, string horName, string horUnit, string verName, string verUnit)
        {
            _stringTitle = title;
            _stringVerticalTitle = verName;
            _stringVerValueUnit = verUnit;
            _stringHorizontalTitle = horName;
            _stringHorValueUnit = horUnit;
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // The dash style is set on the shared pen once here, and every later grid line drawn
            // with _penDash uses it.
            _penDash.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;
            BackColor = _colorBackcolor;
            _stringFormatVer = ScaleFormat;
            _stringFormatHor = IntFormat;
            MinimumSize = new Size(500, 50);
        }

        /// <summary>
        /// Layout and pixel positions are recomputed on every paint, so a resize or a grid count
        /// change only needs an Invalidate. When _isDataReady is false nothing is drawn, and with
        /// the Opaque style the previous screen content stays.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            _isRefresh = false;
            _refreshTimer.Enabled = false;
            if (!_isDataReady) return;
            Calculate();
            Draw(e.Graphics);
            _isRefresh = true;
            _refreshTimer.Enabled = false;
            return;
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            _mouseDownPoint = e.Location;
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            base.OnMouseWheel(e);
            // Scrolling up inside the diagram removes two cells per axis, so each cell gets wider
            // over the same width and the plot zooms in. For example, 470 px across 10 cells is 47
            // px per UnitDistanceX; across 8 cells it is 58.75 px. Counts that start at 10 and
            // change in steps of 2 stay even, so the origin line at Count / 2 is the exact centre.
            if (e.Delta > 0)
            {
                if (_rectDiagram.Contains(e.Location))
                {
                    if (GridHorCount > 2)
                    {
                        GridHorCount -= 2;
                    }

                    if (GridVerCount > 2)
                    {
                        GridVerCount -= 2;
                    }
                }
            }
            else if (e.Delta < 0)
            {
                // Scrolling down adds two cells per axis with no upper limit, which zooms out.
                if (_rectDiagram.Contains(e.Location))
                {
                    GridHorCount += 2;
                    GridVerCount += 2;
                }
            }

            // The click handler is reused only because it triggers a repaint.
            OnMouseClick(e);
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            UpdataData();
        }

        /// <summary>
        /// Left/Right move _indexCount and repaint; the keys are always consumed while _pointR lies
        /// inside the diagram, otherwise also consumed but with no effect.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            switch (keyData)
            {
                case Keys.Right: //方向键“右”的键码值
                    if (_pointR.X < _rectDiagram.Right)
                    {
                        _indexCount++;
                        this.Invalidate();
                    }
                    return true;
                case Keys.Left: //方向键“左”的键码值
                    if (_pointR.X > _rectDiagram.Left)
                    {
                        _indexCount--;
                        this.Invalidate();
                    }
                    return true;
            }

            return base.ProcessCmdKey(ref msg, keyData);
        }

        protected override void WndProc(ref Message m)
        {
            // While _isMouseEnable is false, every message in this numeric range is dropped before
            // any handling.
            if (m.Msg >= 0x200 && m.Msg <= 0x20A && !_isMouseEnable) return;
            #region MouseWheel

            // For this message, only the two exact WParam values below, with the cursor inside the
            // diagram, become a synthetic wheel event with a Delta of +1 or -1. OnMouseWheel
            // checks only the sign. Any other case goes to the base handler unchanged.
            if (m.Msg == 522) 
            {
                // MousePosition is in screen coordinates and _rectDiagram is in client
                // coordinates, so the point is converted before the Contains test.
                Point p = PointToClient(MousePosition); 
                if (m.WParam.ToInt64() == 7864320 && _rectDiagram.Contains(p))
                {
                    MouseEventArgs me = new MouseEventArgs(MouseButtons.Left, 1, p.X, p.Y, 1);
                    OnMouseWheel(me);
                }
                else if (m.WParam.ToInt64() == -7864320 && _rectDiagram.Contains(p))
                {
                    MouseEventArgs me = new MouseEventArgs(MouseButtons.Left, 1, p.X, p.Y, -1);
                    OnMouseWheel(me);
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

            #endregion
        }

        /// <summary>
        /// 获取X轴通道数据
        /// </summary>
        /// <param name="chn"></param>
        /// <returns></returns>
        public List<float> GetXData(int chn)
        {
            // GetRange over the full length returns a new list, so the caller can change it
            // without touching the stored data. Channels 0 to 3 always have a key, because the
            // constructor and ClearData create them.
            return _dicXData[chn].GetRange(0, _dicXData[chn].Count);
        }

        /// <summary>
        /// 获取Y轴通道数据
        /// </summary>
        /// <param name="chn"></param>
        /// <returns></returns>
        public List<float> GetYData(int chn)
        {
            return _dicYData[chn].GetRange(0, _dicYData[chn].Count);
        }

        /// <summary>
        /// 增加XY通道数据
        /// </summary>
        /// <param name="chn"></param>
        /// <param name="xData"></param>
        /// <param name="yData"></param>
        public void AddData(int chn, float xData, float yData)
        {
            // A channel outside 0..3 is silently ignored, as is any add while _isExport is set.
            if (chn > 3 || chn < 0) return;
            if (_isExport) return;
            _refreshTimer.Enabled = false;
            if (!_dicXData.Keys.Contains(chn))
                _dicXData.Add(chn, new List<float>());
            _dicXData[chn].Add(xData);
            if (!_dicYData.Keys.Contains(chn))
                _dicYData.Add(chn, new List<float>());
            _dicYData[chn].Add(yData);
            // Only a repaint is requested; the new pair becomes a pixel on the next paint.
            _isRefresh = false;
            UpdataData();
        }

        /// <summary>
        /// 添加数据集
        /// </summary>
        /// <param name="chn"></param>
        /// <param name="xData"></param>
        /// <param name="yData"></param>
        public void AddData(int chn, List<float> xData, List<float> yData)
        {
            if (chn > 3 || chn < 0) return;
            if (_isExport) return;
            _refreshTimer.Enabled = false;
            // For a new key the caller's list itself is stored, not a copy, so later changes to it
            // by the caller show up in the chart. X and Y are appended independently; with unequal
            // lengths CalculateHorData plots only the complete pairs.
            if (!_dicXData.Keys.Contains(chn))
                _dicXData.Add(chn, xData);
            else
                _dicXData[chn].AddRange(xData);
            if (!_dicYData.Keys.Contains(chn))
                _dicYData.Add(chn, yData);
            else
                _dicYData[chn].AddRange(yData);
            _isRefresh = false;
            UpdataData();
        }

        /// <summary>
        /// 标记某一点使其变色
        /// </summary>
        /// <param name="index"></param>
        /// <param name="chn"></param>
        public void MarkPoint(int index, int chn = 0)
        {
            // index is the position of the pair within that channel's data, because
            // CalculateHorData keeps insertion order. It must be below the channel's count of
            // complete pairs when the next paint runs. Duplicates are kept and drawn twice. No
            // repaint is requested here.
            if (!_dicMarkPoint.Keys.Contains(chn))
            {
                _dicMarkPoint.Add(chn, new List<int>());
            }

            _dicMarkPoint[chn].Add(index);
        }

        /// <summary>
        /// 标记某几组点使其变色
        /// </summary>
        /// <param name="index"></param>
        /// <param name="chn"></param>
        public void MarkPoint(List<int> index, int chn = 0)
        {
            // Relies on the channel key already existing; channels 0 to 3 always do.
            _dicMarkPoint[chn].AddRange(index);
        }

        /// <summary>
        /// 添加压力点数据
        /// </summary>
        /// <param name="chn"></param>
        /// <param name="fData"></param>
        /// <param name="islive"></param>
        public void AddaData(int chn, List<float> fData, bool islive)
        {
            if (chn > 3 || chn < 0) return;
            if (_isExport) return;
            _refreshTimer.Enabled = false;
            IsLive = islive;
            if (!_dicFData.Keys.Contains(chn))
            {
                // As in AddData, a new key stores the caller's list itself.
                _dicFData.Add(chn, fData);
            }
            else
            {
                _dicFData[chn].AddRange(fData);
            }

            _isRefresh = false;
            // Buffered duration of this channel, e.g. 20480 samples at 10240 Hz give 2000 ms.
            float bufferedMs = (_dicFData[chn].Count) / (Frequency) * 1000;
            // When more than TimeScale * 10 ms is buffered, only the newest window is kept in
            // view. For example, TimeScale 10 and Frequency 10240 give a 100 ms threshold;
            // _showPointCount = (int)(1024 + 0.5) + 1 = 1025, and _refreshIndex starts 1025
            // samples before the end.
            if (bufferedMs > TimeScale * 10 && TimeScale > 0)
            {
                _showPointCount = (int) ((TimeScale / 100 * Frequency) + 0.5) + 1;
                _refreshIndex = _dicFData[chn].Count - _showPointCount;
            }
            else
            {
                _refreshIndex = 0;
                _showPointCount = _dicFData[chn].Count;
            }

            // CalculateScale sets _refreshIndex back to 0 and _perHorPoint back to the grid-based
            // value on the next paint.
            if (_showPointCount != 0)
                _perHorPoint = 1 / (TimeScale / 100 * Frequency) * _rectDiagram.Width;
            UpdataData();
        }

        /// <summary>
        /// 清空数据区与显示界面
        /// </summary>
        public void ClearData()
        {
            // The lists are cleared and then recreated, so the rule that keys 0 to 3 exist still
            // holds. _dicFData is not cleared.
            _dicXData.Clear();
            _dicYData.Clear();
            _dicMarkPoint.Clear();
            for (int i = 0; i < 4; i++)
            {
                _dicXData.Add(i, new List<float>());
                _dicYData.Add(i, new List<float>());
                _dicMarkPoint.Add(i, new List<int>());
            }

            UpdataData();
        }

        private static bool Delay(int delayTime)
        {
            // Busy-waits while pumping the message queue with DoEvents, so the UI keeps
            // responding, and handlers may re-enter during the wait. It always returns true.
            DateTime now = DateTime.Now;
            double s;
            do
            {
                s = (DateTime.Now - now).TotalMilliseconds;
                Application.DoEvents();
            } while (s < delayTime);

            return true;
        }

        #region 疯狂的重绘控件无效果

        private void _refreshTimer_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
        {
            UpdataData();
            _isMouseEnable = true;
        }

        /// <summary>
        /// Every data or zoom change goes through this call. It only invalidates, so several adds
        /// before the next paint produce a single repaint.
        /// </summary>
        private void UpdataData()
        {
            this.Invalidate();
        }

        #endregion

        #region 计算

        /// <summary>
        /// The order matters: the grid lists need the rectangle, the scale needs the cell sizes,
        /// and the point conversion needs both the scale and the middle entries of the grid lists.
        /// </summary>
        private void Calculate()
        {
            CalculateDiagramRectangle();
            CalculateVerZuobiao();
            CalculateHorZuobiao();
            CalculateScale();
            CalculateHorData();
        }

        /// <summary>
        /// 计算数据点在界面上的像素点，确定缩放比例
        /// </summary>
        private void CalculateScale()
        {
            _refreshIndex = 0;

            // For example, a 470 px wide diagram with 10 cells gives 47 px cells; with
            // UnitDistanceX 1000 that is 0.047 px per unit, so x = 1000 lands one cell right of
            // the origin.
            _perHorPoint = _gridWidth / UnitDistanceX;
            _perVerPoint = _gridHeight / UnitDistanceY;
        }

        private void CalculateDiagramRectangle()
        {
            // Leaves a 1 px border plus the label column and label row. A 500 px wide control
            // gives 500 - 2 - 30 = 468 px, starting at x = 31. Negative sizes on a tiny control
            // are clamped to zero.
            int width = Width - 2 - _leftTextWeith;
            int height = Height - 2 - _bottomTextHeight;

            if (width < 0)
            {
                width = 0;
            }

            if (height < 0)
            {
                height = 0;
            }

            _rectDiagram = new Rectangle(1 + _leftTextWeith, 1, width, height);
        }

        private void CalculateTitle()
        {
            _rectTitle = new Rectangle(_rectDiagram.X, 1, _rectDiagram.Width, _iFontHeight);
        }

        private void CalculateVerZuobiao()
        {
            _pointfsVerticalZuobiao.Clear();

            // Builds GridVerCount + 1 lines, including the top and bottom edges. With a height of
            // 33 and 10 cells, lines are 3.3 px apart and ticks 0.66 px apart. Below 1 px per cell
            // the tick spacing becomes 0, and the ticks collapse onto the grid line.
            _gridHeight = (float) _rectDiagram.Height / GridVerCount;
            for (int i = 0; i <= GridVerCount; ++i)
            {
                _pointfsVerticalZuobiao.Add(new PointF(_rectDiagram.X, _rectDiagram.Y + i * _gridHeight));
            }

            if (_gridHeight < 1)
            {
                _gridLittleHeight = 0;
            }
            else
            {
                _gridLittleHeight = _gridHeight / DivisionCountVer;
            }
        }

        private void CalculateHorZuobiao()
        {
            _pointfsHorizontalZuobiao.Clear();
            _horZuobiaoStart = _rectDiagram.Left;
            _horZuobiaoEnd = _rectDiagram.Right;

            // Same scheme as the vertical grid, but the points sit on the bottom edge, from where
            // DrawDashLine draws each line upward.
            _gridWidth = (_horZuobiaoEnd - _horZuobiaoStart) / GridHorCount;

            for (int i = 0; i <= GridHorCount; i++)
            {
                _pointfsHorizontalZuobiao.Add(new PointF(_horZuobiaoStart + i * _gridWidth, _rectDiagram.Bottom));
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

        /// <summary>
        /// 检查点是否需要筛选
        /// </summary>
        /// <param name="list_p">点列表</param>
        /// <param name="p">点</param>
        /// <param name="ch">点通道</param>
        private void CheckPoint(List<Point> list_p, Point p, int ch)
        {
            // Groups consecutive points that fall in the same pixel column and tracks the smallest
            // and largest Y in the run. When a point in a new column arrives after a run, the
            // run's [max, min] pair is stored for channel ch. A run still open at the end of the
            // data stays unstored until another column appears.
            if (p.X != _lastPoint.X)
            {
                if (_isHaveRepeat)
                {
                    if (_dicShowPoint.Keys.Contains(ch))
                        _dicShowPoint[ch].Add(new List<Point> {_lastPMax, _lastPMin});
                    else
                    {
                        _dicShowPoint.Add(ch, new List<List<Point>>());
                        _dicShowPoint[ch].Add(new List<Point> {_lastPMax, _lastPMin});
                    }

                    _isHaveRepeat = false;
                }


                _lastPoint.X = p.X;
                _lastPoint.Y = p.Y;
            }
            else
            {
                if (!_isHaveRepeat)
                {
                    _lastPMax.X = p.X;
                    _lastPMax.Y = p.Y;
                    _lastPMin.X = p.X;
                    _lastPMin.Y = p.Y;
                }

                // else-if is enough because a single point cannot lower the minimum and raise the
                // maximum at the same time.
                if (_lastPMin.Y > p.Y)
                    _lastPMin = p;

                else if (_lastPMax.Y < p.Y)
                    _lastPMax = p;


                _lastPoint.X = p.X;
                _lastPoint.Y = p.Y;
                _isHaveRepeat = true;
            }
        }

        /// <summary>
        /// 转换数据
        /// </summary>
        private void CalculateHorData()
        {
            _dicShowScatter.Clear();
            // Channel 0 is added before the loop, and the key check below keeps AddRange working
            // for it.
            _dicShowScatter.Add(0, new List<Point>());
            // The origin sits on the middle grid lines. With rect X 31, width 468 and 10 cells,
            // index 5 gives 31 + 5 * 46.8 = 265 px, plus any _centerOffset.
            _centerPoint = new Point((int) _pointfsHorizontalZuobiao[GridHorCount / 2].X + _centerOffset.X,
                (int) _pointfsVerticalZuobiao[GridVerCount / 2].Y + _centerOffset.Y);
            int pointsX, pointsY;
            try
            {
                for (int i = 0; i < 4; i++)
                {
                    List<Point> listPoints = new List<Point>();
                    // Math.Min limits the loop to complete pairs when the X and Y lists differ in
                    // length.
                    for (int j = 0; j < Math.Min(_dicXData[i].Count, _dicYData[i].Count); j++)
                    {
                        // The int cast truncates toward zero. Y is subtracted because screen Y
                        // grows downward, so positive values plot above the origin.
                        pointsX = (int) (_dicXData[i][j] * _perHorPoint) + _centerPoint.X;
                        pointsY = _centerPoint.Y - (int) (_dicYData[i][j] * _perVerPoint);
                        listPoints.Add(new Point(pointsX, pointsY));
                    }

                    if (!_dicShowScatter.Keys.Contains(i))
                        _dicShowScatter.Add(i, new List<Point>());
                    _dicShowScatter[i].AddRange(listPoints);
                }
            }
            catch
            {
            }
        }

        #endregion

        #region 画图

        private void DrawRect(Graphics g)
        {
            g.FillRectangle(_brushFillRect, _rectDiagram);
            g.DrawRectangle(_penRect, _rectDiagram);
        }

        /// <summary>
        /// X Y坐标显示
        /// </summary>
        /// <param name="g"></param>
        private void DrawZuobiao(Graphics g)
        {
            // Labels are shifted down by 1/40 of the diagram height. Only interior lines get a
            // label: value = UnitDistanceY * (GridVerCount / 2 - i), so with 10 cells, i = 1 reads
            // 4000.0 and values shrink downward. Each label is right-aligned against the diagram's
            // left edge.
            float offset = _rectDiagram.Height / 40f;
            var value = UnitDistanceY;
            for (var i = 1; i < GridVerCount; ++i)
            {
                // 字符串
                var str = (value * ((GridVerCount / 2) - i)).ToString(ScaleFormat);
                //获取字符串长度
                var sizef = g.MeasureString(str, _fontZuobiao);
                g.DrawString(str, _fontZuobiao, _brushR, _rectDiagram.Left - sizef.Width,
                    offset + _gridHeight * i - sizef.Height);
            }

            value = UnitDistanceX;
            for (int i = 0; i < _pointfsHorizontalZuobiao.Count; i++)
            {
                // X labels run from -(GridHorCount / 2) cells at the left; with 10 cells, i = 0
                // reads -5000.0. The last label is right-aligned so it does not run past the
                // diagram's right edge.
                if (i == _pointfsHorizontalZuobiao.Count - 1)
                {
                    //字符串
                    var str = (value * (i - (GridHorCount / 2))).ToString(ScaleFormat);
                    //获取字符串长度
                    var sizef = g.MeasureString(str, _fontZuobiao);
                    g.DrawString(str, _fontZuobiao, _brushR, _rectDiagram.Right - sizef.Width,
                        _rectDiagram.Bottom - 1);
                }
                else
                {
                    //字符串
                    var str = (value * (i - (GridHorCount / 2))).ToString(ScaleFormat);
                    //获取字符串长度
                    var sizef = g.MeasureString(str, _fontZuobiao);
                    // Centred under its grid line.
                    g.DrawString(str, _fontZuobiao, _brushR, _pointfsHorizontalZuobiao[i].X - sizef.Width / 2, _rectDiagram.Bottom - 1);
                }
            }
        }

        private void Draw(Graphics g)
        {
            #region 清空，画网格虚线

            // Labels are drawn before IntersectClip. The clip then keeps the grid and dots inside
            // the diagram so they cannot cover the labels.
            g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighSpeed;
            g.Clear(BackColor);

            g.FillRectangle(_brushFillRect, _rectDiagram);
            DrawRect(g);
            DrawZuobiao(g);
            g.IntersectClip(_rectDiagram);
            DrawDashLine(g);
            DrawData(g);

            #endregion
        }

        private void DrawDashLine(Graphics g)
        {
            PointF centerVer = _pointfsVerticalZuobiao[GridVerCount / 2];
            PointF centerHor = _pointfsHorizontalZuobiao[GridHorCount / 2];
            for (int i = 0; i < _pointfsVerticalZuobiao.Count; i++)
            {
                PointF pointfVer = _pointfsVerticalZuobiao[i];
                // Lines on the rectangle edges are skipped because DrawRect has already drawn the
                // border. The middle index is drawn with the thicker pen as the x axis.
                if (pointfVer.Y != _rectDiagram.Bottom && pointfVer.Y != _rectDiagram.Top)
                {
                    if (i == GridVerCount / 2)
                        g.DrawLine(_centerLinePen, pointfVer.X, pointfVer.Y, _rectDiagram.Right, pointfVer.Y);
                    else
                        g.DrawLine(_penDash, pointfVer.X, pointfVer.Y, _rectDiagram.Right, pointfVer.Y);
                }

                // Draws DivisionCountVer short ticks across the vertical axis, starting at each
                // grid line. The ticks of the bottom line fall outside the diagram and are removed
                // by the clip.
                for (int j = 0; j < DivisionCountVer; j++)
                {
                    g.DrawLine(_penDash, centerHor.X - IshortLineLength / 2 + 1, pointfVer.Y + _gridLittleHeight * j,
                        centerHor.X + IshortLineLength / 2, pointfVer.Y + _gridLittleHeight * j);
                }
            }

            for (int i = 0; i < _pointfsHorizontalZuobiao.Count; i++)
            {
                PointF pointfHor = _pointfsHorizontalZuobiao[i];
                if (pointfHor.X != _rectDiagram.Left && pointfHor.X != _rectDiagram.Right)
                {
                    if (i == GridHorCount / 2)
                        g.DrawLine(_centerLinePen, pointfHor.X, pointfHor.Y, pointfHor.X, _rectDiagram.Top);
                    else
                        g.DrawLine(_penDash, pointfHor.X, pointfHor.Y, pointfHor.X, _rectDiagram.Top);
                }

                // Same for the horizontal axis: ticks across the x axis every fifth of a cell.
                for (int j = 0; j < DivisionCountHor; j++)
                {
                    g.DrawLine(_penDash, pointfHor.X + _gridLittleWidth * j, centerVer.Y - IshortLineLength / 2 + 1,
                        pointfHor.X + _gridLittleWidth * j, centerVer.Y + IshortLineLength / 2);
                }
            }
        }

        private void DrawData(Graphics g)
        {
            List<int> listChns = _dicShowScatter.Keys.ToList();
            for (int i = 0; i < listChns.Count; i++)
            {
                // Channel keys 0 to 3 map to their own brushes; any other key falls back to
                // Chn0Brush.
                Brush brush = Chn0Brush;
                switch (listChns[i])
                {
                    case 0:
                        brush = Chn0Brush;
                        break;
                    case 1:
                        brush = Chn1Brush;
                        break;
                    case 2:
                        brush = Chn2Brush;
                        break;
                    case 3:
                        brush = Chn3Brush;
                        break;
                }
                
                // A 1×1 ellipse drawn with a 2 px pen gives a small solid dot for each point.
                using (var pen = new Pen(brush, 2))
                    for (int j = 0; j < _dicShowScatter[listChns[i]].Count; j++)
                        g.DrawEllipse(pen, _dicShowScatter[i][j].X, _dicShowScatter[i][j].Y, 1, 1);
            }

            // Marked points are drawn last, as 4×4 red circles on top of the channel dots, looked
            // up by the stored index in that channel's pixel list.
            foreach (var item in _dicMarkPoint.Keys)
            {
                if (_dicMarkPoint[item].Count > 0)
                {
                    foreach (var index in _dicMarkPoint[item])
                    {
                        using (var pen = new Pen(Brushes.Red, 4))
                            g.DrawEllipse(pen, _dicShowScatter[item][index].X,
                                _dicShowScatter[item][index].Y, 4, 4);
                    }
                }
            }
        }

        #endregion

        [DllImport("user32.dll", CharSet = CharSet.Auto, CallingConvention = CallingConvention.StdCall)]
        public static extern void mouse_event(int dwFlags, int dx, int dy, int cButtons, int dwExtraInfo);

        //模拟鼠标左键点击
        private const int MOUSEEVENTF_LEFTDOWN = 0x0002;
        private const int MOUSEEVENTF_LEFTUP = 0x0004;

        /// <summary>
        /// Sends a left button press and release together at the cursor's current screen position
        /// through user32.
        /// </summary>
        private static void DoMouseClick()
        {
            int X = Cursor.Position.X;
            int Y = Cursor.Position.Y;
            mouse_event(MOUSEEVENTF_LEFTDOWN | MOUSEEVENTF_LEFTUP, X, Y, 0, 0);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        }
    }
}

using System.Drawing;
namespace zlib
{
    public class ChnParameter
    {
        public ChnParameter() 
        { 
        
        }
        /// <summary>
        /// Y轴显示位置
        /// </summary>
        public float YPosition { get; set; }
       
        /// <summary>
        /// Y轴电压刻度
        /// </summary>
        public float VoltageScale { get; set; }
       
        /// <summary>
        /// 通道颜色
        /// </summary>
        public Pen LinePen { get; set; }
        /// <summary>
        /// 是否显示
        /// </summary>
        public bool IsShow { get; set; }
        /// <summary>
        /// 通道号
        /// </summary>
        public int ChnNumber { get; set; }
        /// <summary>
        /// 是否自动缩放
        /// </summary>
        public bool IsAutoScale { get; set; }
    }
}

/*
 * Holds a page layout in paper units: margins, title and scale-bar heights, spacing and annotation
 * sizes. ScaleToModelSpace converts the lengths into drawing units by the scale factor, and
 * IsValid checks that the page still leaves room for content.
 */
using Autodesk.Civil.DatabaseServices;

namespace RiverwayModel
{
    public class PageSetting
    {
        /// <summary>
        /// Unlike the other fields, these three start with default values.
        /// </summary>
        public double circleR = 8;                                      //注记圆圈半径
        public double pageNumHeight = 5;                                //页码文字高度
        public double interval = 5;                                     //各区域之间的垂直间隔

        public string title;                                            //标题文字
        public double scale;                                            //比尺
        public double xyRatio;                                          //横纵比
        public double width;                                            //页宽
        public double height;                                           //页高
        public double left;                                             //左侧出血
        public double right;                                            //右侧出血
        public double top;                                              //顶部出血
        public double bottom;                                           //底部出血
        public double titleHeight;                                      //标题区域高度
        public double ratioHeight;                                      //横向/纵向比尺高度
        public double xOffset;                                          //X方向附加比尺左边界
        public double yOffset;                                          //Y方向附加比尺下边界

        /// <summary>
        /// Multiplies every length by scale in place, leaving scale and xyRatio unchanged. Calling
        /// it twice scales twice. Example: scale 100 turns a width of 297 into 29700.
        /// </summary>
        public void ScaleToModelSpace()
        {
            width *= scale;
            height *= scale;
            left *= scale;
            right *= scale;
            top *= scale;
            bottom *= scale;
            titleHeight *= scale;
            ratioHeight *= scale;
            interval *= scale;
            xOffset *= scale;
            yOffset *= scale;
            circleR *= scale;
            pageNumHeight *= scale;
        }

        /// <summary>
        /// 检查参数设置合法性。
        /// </summary>
        public bool IsValid()
        {
            // Every check compares lengths linearly, so a positive scale gives the same answer
            // before and after ScaleToModelSpace.
            if (width <= 0 || height <= 0 || titleHeight <= 0 || ratioHeight <= 0 ||
                left < 0 || right < 0 || top < 0 || bottom < 0 || interval < 0)
            {
                return false;
            }
            // The left and right margins must leave some width for content.
            if (left + right >= width)
            {
                return false;
            }
            // The vertical layout reserves both margins and three gaps between areas, and some
            // height must remain for the drawing.
            if (top + bottom + titleHeight + ratioHeight + 3 * interval >= height)
            {
                return false;
            }
            return true;
        }
    }
}

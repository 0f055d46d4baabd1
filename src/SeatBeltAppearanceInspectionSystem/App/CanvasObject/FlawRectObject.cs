/*
 * Draws a detected flaw as a rectangle on the canvas. The rectangle's geometry is read live from a
 * FlawInfoItem instead of being stored on the shape. Each paint sets a dark-orange solid fill
 * whose opacity falls as the view zooms in, so flaws stand out when zoomed far out and leave the
 * image visible when zoomed in.
 */
using SysaLix.EasyCanvas;
using SysaLix.EasyCanvas.Objects;
using SysaLix.EasyCanvas.Style;
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace SeatBeltAppearanceInspectionSystem.App.CanvasObject
{
    public class FlawRectObject : RectObject
    {
        public FlawInfoItem Item { get; protected set; }

        public FlawRectObject(FlawInfoItem flawInfoItem) => Item = flawInfoItem;

        /// <summary>
        /// These overrides forward to Item on every read, so editing the item moves or resizes the
        /// shape on the next paint without touching this object.
        /// </summary>
        public override PointF Location => Item.Location;

        public override float Width => Item.Width;

        public override float Height => Item.Height;

        public override float Angle => Item.Angle;

        /// <summary>
        /// Any exception from painting is written to debug output and swallowed, so it never
        /// propagates out of Paint.
        /// </summary>
        public override void Paint(PaintContext e)
        {
            try
            {
                PaintDesigner(e);
            }
            catch (Exception ex)
            {
                Debug.WriteLine(ex);
            }
        }

        private void PaintDesigner(PaintContext e)
        {
            int alpha;
            // The first matching scale wins. Scale 2.5 gives alpha 0, 1.0 gives 20, 0.8 gives 32
            // and 0.4 gives 96, while 0.3 or below gives 255. Because the test is strict, 0.5
            // falls through to 96.
            if (e.ViewPort.Scale >= 2)
            {
                alpha = 0;
            }
            else if (e.ViewPort.Scale >= 1)
            {
                alpha = 20;
            }
            else if (e.ViewPort.Scale > 0.5)
            {
                alpha = 32;
            }
            else if (e.ViewPort.Scale > 0.3)
            {
                alpha = 96;
            }
            else
            {
                alpha = 255;
            }
            // The normal and hover styles get the same fill, so hovering does not change the look.
            // Both must be set before base.Paint draws.
            this.StyleHover.Fill.FillType = this.Style.Fill.FillType = SysaLix.EasyCanvas.Style.FillType.Solid;
            this.StyleHover.Fill.Color = this.Style.Fill.Color = Color.FromArgb(alpha, Color.DarkOrange);
            base.Paint(e);
        }
    }

    public class FlawInfoItem
    {
        public FlawInfoItem()
        {

        }

        [Category("A - Generic")]
        [DisplayName("图像位置")]
        public PointF Location { get; set; }

        [Category("A - Generic")]
        [DisplayName("宽度")]
        public float Width { get; set; }

        [Category("A - Generic")]
        [DisplayName("高度")]
        public float Height { get; set; }

        /// <summary>
        /// This is width times height, for example 4 by 2.5 gives 10. It is computed on each read
        /// and never stored.
        /// </summary>
        [Category("A - Generic")]
        [DisplayName("像素个数")]
        public float Size => Width * Height;


        /// <summary>
        /// Angle is hidden from property grids, unlike the other members, but FlawRectObject.Angle
        /// still reads it.
        /// </summary>
        [Browsable(false)]
        public float Angle { get; set; }
    }
}

// Stand-in for Microsoft.VisualBasic.PowerPacks (the line shapes that frm005_Setup02 draws),
// which no package registry serves for Mono. Only the members that frm005_Setup02 calls.
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Microsoft.VisualBasic.PowerPacks
{
    public abstract class Shape
    {
        public string Name { get; set; }

        internal abstract void Draw(Graphics g);
    }

    public class LineShape : Shape
    {
        public Color BorderColor { get; set; } = Color.Black;
        public DashStyle BorderStyle { get; set; } = DashStyle.Solid;
        public int BorderWidth { get; set; } = 1;
        public int X1 { get; set; }
        public int Y1 { get; set; }
        public int X2 { get; set; }
        public int Y2 { get; set; }

        internal override void Draw(Graphics g)
        {
            using (Pen pen = new Pen(BorderColor, BorderWidth))
            {
                pen.DashStyle = BorderStyle;
                g.DrawLine(pen, X1, Y1, X2, Y2);
            }
        }
    }

    /// <summary>The control that holds the shapes and draws them.</summary>
    public class ShapeContainer : Control
    {
        public List<Shape> Shapes { get; } = new List<Shape>();

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            foreach (Shape shape in Shapes)
            {
                shape.Draw(e.Graphics);
            }
        }
    }
}

/*
 * Grid drawing helpers. DrawCellBorder outlines a custom-drawn cell using one shared dark blue
 * pen, and a public byte array is kept here for callers.
 */
using System.Drawing;

using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.BandedGrid;

using Quest.Tuning.Common;

namespace Quest.Tuning.Oracle.Common
{
   static public class TOracleCommonDraw
   {
      private static Pen borderPen = new Pen(Color.DarkBlue);

      public static void DrawCellBorder(RowCellCustomDrawEventArgs e)
      {
         // Takes one off each size for the pen width, then shrinks one pixel on every side so the
         // frame sits inside the cell. Example: a 100 by 20 cell gives a 97 by 17 rectangle offset
         // by one pixel.
         Rectangle rec = e.Bounds;
         rec.Width -= 1;
         rec.Height -= 1;
         rec.Inflate(-1, -1);
         e.Graphics.DrawRectangle(borderPen, rec);
      }
   
   
      public static byte[] TransparentGifInByteArray = new byte[]
      {
        71, 73, 70, 56, 57, 97, 1, 0, 1, 0, 128, 0, 0, 255, 255, 255, 0, 0, 0, 33, 249, 4, 1, 0, 0, 0, 0, 44, 0, 0, 0, 0, 1, 0, 1, 0, 0, 2, 2, 68, 1, 0, 59
      };
   }

}

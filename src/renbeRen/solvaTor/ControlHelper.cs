/*
 * Converts a ContentAlignment into TextFormatFlags for drawing text, and adds a mouse-down handler
 * that releases mouse capture.
 */
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using renbeRen.solvaTor.Controls;
namespace renbeRen.solvaTor
{
   public class  ControlHelper
   {
       public const string NA = "0.0";

       public static TextFormatFlags GetTextFormatFlags(ContentAlignment alignment, bool rightToleft)
       {
           // Every result keeps SingleLine and WordBreak. Left and Top are zero in
           // TextFormatFlags, so left and top alignments add nothing. Example: MiddleRight without
           // right-to-left gives SingleLine | WordBreak | Right | VerticalCenter.
           TextFormatFlags flags = TextFormatFlags.SingleLine | TextFormatFlags.WordBreak;
           if (rightToleft)
           {
               // Right is set before the switch and never removed, so with right-to-left on, even
               // the Left alignments come out right-aligned.
               flags |= TextFormatFlags.Right | TextFormatFlags.RightToLeft;
           }
        
           // Values outside the nine alignments match no case and keep only the flags set so far.
           switch (alignment)
           {
               case ContentAlignment.BottomCenter:
                   flags |= TextFormatFlags.Bottom | TextFormatFlags.HorizontalCenter;
                   break;
               case ContentAlignment.BottomLeft:
                   flags |= TextFormatFlags.Bottom;
                   break;
               case ContentAlignment.BottomRight:
                   flags |= TextFormatFlags.Bottom | TextFormatFlags.Right;
                   break;
               case ContentAlignment.MiddleCenter:
                   flags |= TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter;
                   break;
               case ContentAlignment.MiddleLeft:
                   flags |= TextFormatFlags.VerticalCenter;
                   break;
               case ContentAlignment.MiddleRight:
                   flags |= TextFormatFlags.Right | TextFormatFlags.VerticalCenter;
                   break;
               case ContentAlignment.TopCenter:
                   flags |= TextFormatFlags.HorizontalCenter;
                   break;
               case ContentAlignment.TopLeft:
                     break;
               case ContentAlignment.TopRight:
                   flags |= TextFormatFlags.Right;
                   break;
           }
           return flags;
       }
       public static  void BindMouseMoveEvent(Control control)
       {
           // A null control is ignored; each call adds another handler, so binding one control
           // twice releases capture twice per press.
           if (control != null)
           {
               control.MouseDown += (new MouseEventHandler((sender, e) =>
               {
                   Win32.ReleaseCapture();
                 
               }));
           }
       }
   }
}

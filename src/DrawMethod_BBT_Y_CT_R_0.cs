/*
 * Registers one drawing routine under the component name BBT_Y_CT_R_0 and implements it. The
 * routine reads dimensions from the numeric dictionary, builds two closed four-point rectangles in
 * the parallel planes x = CTW and x = CTW1, lofts a solid between them and deletes the two
 * profiles. The solid is then rotated about Z, moved from the origin to (x, y, z), tagged with
 * every string and numeric input as extended data, and coloured from the "color" entry. Every
 * lookup uses the indexer, so a missing key throws KeyNotFoundException.
 */
using System;
using System.Collections.Generic;
using MainFormWithIterface;
using System.Drawing;
using Mrx.Plugin;
using System.Web.UI.WebControls;

namespace DrawMethod_BBT_Y_CT_R_0
{
    public class DrawMethod_BBT_Y_CT_R_0 : IDrawMethod
    {
        /// <summary>
        /// Pairs the name array with s_Draw so a caller can find this routine by component name.
        /// </summary>
        public (string[] CompoNames, Action<Dictionary<string, string>, Dictionary<string, double>, List<ulong>> Draw_Method) DrawMethod()
        {
            return (new string[] { "BBT_Y_CT_R_0" }, s_Draw);
        }


        private void s_Draw(Dictionary<string, string> s, Dictionary<string, double> d,List<ulong> tempIds)
        {
            double CTL1 = d["CTL1"];
            double CTL2 = d["CTL2"];
            double CTH1 = d["CTH1"];
            double CTH2 = d["CTH2"];
            double CTW1 = d["CTW1"];
            double CTW2 = d["CTW2"];

            double CTW = CTW1 + CTW2;

            // The angle a is converted from degrees to radians. At a = 90°, Sin is 1 and the Tan
            // shift is 0, so the lengths stay unchanged. An a of 0° gives infinite lengths.
            double a = d["a"] * Math.PI / 180;
            double CTL1_Sin = CTL1 / Math.Sin(a);
            double CTL2_Sin = CTL2 / Math.Sin(a);

            // The y shift grows as a moves away from 90°. For example, at a = 60° the Tan term is
            // about 0.577, so CTW = 2 shifts the profile by about 1.155.
            double CTW_Tan = CTW * Math.Tan(Math.Abs(a - Math.PI / 2));
            double CTW1_Tan = CTW1 * Math.Tan(Math.Abs(a - Math.PI / 2));

            double x = d["x"];
            double y = d["y"];
            double z = d["z"];
            double angle = d["北偏角"];

            Point[] pointsCT = new Point[4]
            {
                new Point( CTW,    CTW_Tan + CTL1_Sin - CTL2_Sin,-CTH1),
                new Point( CTW,    CTW_Tan + CTL1_Sin,-CTH1),
                new Point( CTW,    CTW_Tan + CTL1_Sin,-CTH1-CTH2),
                new Point( CTW,    CTW_Tan + CTL1_Sin - CTL2_Sin, -CTH1-CTH2),
            };

            // This is the same rectangle as pointsCT, placed at x = CTW1 and shifted by CTW1_Tan,
            // so the lofted solid skews between the two planes.
            Point[] pointsCTW1 = new Point[4]
            {
                new Point(CTW1,     CTL1_Sin + CTW1_Tan - CTL2_Sin, -CTH1),
                new Point(CTW1,     CTL1_Sin + CTW1_Tan, -CTH1),
                new Point(CTW1,     CTL1_Sin + CTW1_Tan, -CTH1-CTH2),
                new Point(CTW1,     CTL1_Sin + CTW1_Tan - CTL2_Sin, -CTH1-CTH2),
            };

            // Passing the first element by ref together with the length hands over the whole
            // array, and true closes each polyline.
            var objCT = CCreateObject.CreatePline(ref pointsCT[0], pointsCT.Length, true);
            var objCTW1 = CCreateObject.CreatePline(ref pointsCTW1[0], pointsCTW1.Length, true);

            ulong[] objs = new ulong[]
            {
                objCT,
                objCTW1
            };

            //获得物体id
            ulong objID = CCreateObject.LoftSolid(ref objs[0], objs.Length);

            // The profiles are removed once the loft exists, leaving only the solid.
            CCreateObject.ObjectDelete(objCT);
            CCreateObject.ObjectDelete(objCTW1);

            // The rotation is applied before the move, while the solid is still positioned
            // relative to (0, 0, 0).
            CCreateObject.ObjectTransform_Z(objID, angle);

            CCreateObject.ObjectMove(objID, new Point(0, 0, 0), new Point(x, y, z));

            foreach (var item in s)
            {
                Tools.AddXData(objID, item.Key, item.Value);
            }
            foreach (var item in d)
            {
                // Numbers are stored as text through ToString, which formats them in the current
                // culture.
                Tools.AddXData(objID, item.Key, item.Value.ToString());
            }

            //获取颜色并设置颜色
            Color color = (Color)new WebColorConverter().ConvertFromString(s["color"]);
            // Only R, G and B are passed, so any alpha value in the colour string is dropped.
            Tools.SetObjectColor(objID, color.R, color.G, color.B);
        }
    }
}

using System;
using System.Collections.Generic;
using System.IO;
using MainFormWithIterface;
using Xunit;

namespace tests
{
    public class DrawMethodTest
    {
        [Fact]
        public void DrawsOneComponentThroughTheHost()
        {
            IDrawMethod method = new DrawMethod_BBT_Y_CT_R_0.DrawMethod_BBT_Y_CT_R_0();
            var (names, draw) = method.DrawMethod();
            Assert.Equal(new[] { "BBT_Y_CT_R_0" }, names);

            // Text values go in s and numbers in d, and the key 北偏角 is passed through as it
            // stands.
            var s = new Dictionary<string, string> { ["color"] = "#FF8000", ["name"] = "CT" };
            var d = new Dictionary<string, double>
            {
                ["CTL1"] = 3, ["CTL2"] = 2, ["CTH1"] = 1, ["CTH2"] = 0.5, ["CTW1"] = 1, ["CTW2"] = 1,
                ["a"] = 60, ["x"] = 10, ["y"] = 20, ["z"] = 5, ["北偏角"] = 30,
            };
            var output = new StringWriter();
            // The redirect sends each line the stub prints into output.
            Console.SetOut(output);
            draw(s, d, new List<ulong>());

            // Closed profiles at x=2 and x=1 are lofted into solid 3 and then deleted. The solid
            // is turned by 北偏角 (30) degrees and moved to (x, y, z). Each argument becomes XData,
            // with text first and then numbers, and #FF8000 gives 255 128 0.
            Assert.Equal(new[]
            {
                "CreatePline 1 closed=True: (2, 2.309, -1) (2, 4.619, -1) (2, 4.619, -1.5) (2, 2.309, -1.5)",
                "CreatePline 2 closed=True: (1, 1.732, -1) (1, 4.041, -1) (1, 4.041, -1.5) (1, 1.732, -1.5)",
                "LoftSolid 3 from 1 2",
                "ObjectDelete 1",
                "ObjectDelete 2",
                "ObjectTransform_Z 3 by 30 degrees about Z",
                "ObjectMove 3 from (0, 0, 0) to (10, 20, 5)",
                "AddXData 3 color=#FF8000", "AddXData 3 name=CT",
                "AddXData 3 CTL1=3", "AddXData 3 CTL2=2", "AddXData 3 CTH1=1", "AddXData 3 CTH2=0.5",
                "AddXData 3 CTW1=1", "AddXData 3 CTW2=1", "AddXData 3 a=60",
                "AddXData 3 x=10", "AddXData 3 y=20", "AddXData 3 z=5", "AddXData 3 北偏角=30",
                "SetObjectColor 3 255 128 0",
            }, output.ToString().Split(new[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries));
        }
    }
}

// Stand-in for the main program's plug-in interface: the one member that a draw method implements.
using System;
using System.Collections.Generic;

namespace MainFormWithIterface
{
    public interface IDrawMethod
    {
        (string[] CompoNames, Action<Dictionary<string, string>, Dictionary<string, double>, List<ulong>> Draw_Method) DrawMethod();
    }
}

// Plain stand-in for the CAD host's plug-in API: it draws nothing and keeps no geometry. Each call
// that makes an object returns a new id, counted from 1, and each call prints what the CAD is asked to do.
using System;

// In the global namespace, so that it is not ambiguous with System.Drawing.Point.
public struct Point
{
    public double X, Y, Z;

    public Point(double x, double y, double z)
    {
        X = x;
        Y = y;
        Z = z;
    }

    public override string ToString() => FormattableString.Invariant($"({X:0.###}, {Y:0.###}, {Z:0.###})");
}

namespace Mrx.Plugin
{
    public static unsafe class CCreateObject
    {
        static ulong lastId;

        // Reads count items from first, as the host reads an array.
        static string Items<T>(ref T first, int count) where T : unmanaged
        {
            var items = new T[count];
            fixed (T* p = &first)
            {
                for (int i = 0; i < count; i++)
                {
                    items[i] = p[i];
                }
            }
            return string.Join(" ", items);
        }

        public static ulong CreatePline(ref Point first, int count, bool closed)
        {
            Console.WriteLine($"CreatePline {++lastId} closed={closed}: {Items(ref first, count)}");
            return lastId;
        }

        public static ulong LoftSolid(ref ulong first, int count)
        {
            Console.WriteLine($"LoftSolid {++lastId} from {Items(ref first, count)}");
            return lastId;
        }

        public static void ObjectDelete(ulong id) => Console.WriteLine($"ObjectDelete {id}");

        // Turns the object by angle degrees about the Z axis through the origin.
        public static void ObjectTransform_Z(ulong id, double angle) =>
            Console.WriteLine(FormattableString.Invariant($"ObjectTransform_Z {id} by {angle} degrees about Z"));

        public static void ObjectMove(ulong id, Point from, Point to) => Console.WriteLine($"ObjectMove {id} from {from} to {to}");
    }

    public static class Tools
    {
        public static void AddXData(ulong id, string key, string value) => Console.WriteLine($"AddXData {id} {key}={value}");

        public static void SetObjectColor(ulong id, int r, int g, int b) => Console.WriteLine($"SetObjectColor {id} {r} {g} {b}");
    }
}

// STAND-IN (see Program.cs): the arithmetic of the controller's transformation values (X Y Z O A T, mm and degrees).
using System;

namespace RobotController
{
    /// <summary>
    /// A transformation: rotation matrix and position. O, A, T are Z-Y-Z Euler angles in degrees.
    /// </summary>
    public class Frame
    {
        private readonly double[,] r = new double[3, 3];
        private readonly double[] p = new double[3];

        public static Frame FromValues(double[] v)
        {
            Frame f = new Frame();
            double o = Rad(v[3]), a = Rad(v[4]), t = Rad(v[5]);
            double co = Math.Cos(o), so = Math.Sin(o), ca = Math.Cos(a), sa = Math.Sin(a), ct = Math.Cos(t), st = Math.Sin(t);
            f.r[0, 0] = co * ca * ct - so * st; f.r[0, 1] = -co * ca * st - so * ct; f.r[0, 2] = co * sa;
            f.r[1, 0] = so * ca * ct + co * st; f.r[1, 1] = -so * ca * st + co * ct; f.r[1, 2] = so * sa;
            f.r[2, 0] = -sa * ct; f.r[2, 1] = sa * st; f.r[2, 2] = ca;
            for (int i = 0; i < 3; i++) f.p[i] = v[i];
            return f;
        }

        public double[] ToValues()
        {
            double o, a, t;
            double sa = Math.Sqrt(r[0, 2] * r[0, 2] + r[1, 2] * r[1, 2]);
            a = Math.Atan2(sa, r[2, 2]);
            if (sa > 1e-9)
            {
                o = Math.Atan2(r[1, 2], r[0, 2]);
                t = Math.Atan2(r[2, 1], -r[2, 0]);
            }
            else if (r[2, 2] > 0)
            {
                o = 0;
                t = Math.Atan2(r[1, 0], r[0, 0]);
            }
            else
            {
                o = 0;
                t = Math.Atan2(r[0, 1], -r[0, 0]);
            }
            return new[] { Round(p[0]), Round(p[1]), Round(p[2]), Round(Deg(o)), Round(Deg(a)), Round(Deg(t)) };
        }

        public Frame Times(Frame b)
        {
            Frame f = new Frame();
            for (int i = 0; i < 3; i++)
            {
                for (int j = 0; j < 3; j++)
                    f.r[i, j] = r[i, 0] * b.r[0, j] + r[i, 1] * b.r[1, j] + r[i, 2] * b.r[2, j];
                f.p[i] = r[i, 0] * b.p[0] + r[i, 1] * b.p[1] + r[i, 2] * b.p[2] + p[i];
            }
            return f;
        }

        public Frame Inverse()
        {
            Frame f = new Frame();
            for (int i = 0; i < 3; i++)
            {
                for (int j = 0; j < 3; j++) f.r[i, j] = r[j, i];
            }
            for (int i = 0; i < 3; i++)
                f.p[i] = -(f.r[i, 0] * p[0] + f.r[i, 1] * p[1] + f.r[i, 2] * p[2]);
            return f;
        }

        /// <summary>
        /// FRAME(origin, x, y, position): X from origin towards x, Z normal to the plane of origin, x and y, placed at
        /// position.
        /// </summary>
        public static Frame FromPoints(Frame origin, Frame x, Frame y, Frame position)
        {
            double[] ex = Unit(Minus(x.p, origin.p));
            double[] ez = Unit(Cross(ex, Minus(y.p, origin.p)));
            double[] ey = Cross(ez, ex);
            Frame f = new Frame();
            for (int i = 0; i < 3; i++)
            {
                f.r[i, 0] = ex[i];
                f.r[i, 1] = ey[i];
                f.r[i, 2] = ez[i];
                f.p[i] = position.p[i];
            }
            return f;
        }

        private static double[] Minus(double[] a, double[] b) => new[] { a[0] - b[0], a[1] - b[1], a[2] - b[2] };

        private static double[] Cross(double[] a, double[] b) =>
            new[] { a[1] * b[2] - a[2] * b[1], a[2] * b[0] - a[0] * b[2], a[0] * b[1] - a[1] * b[0] };

        private static double[] Unit(double[] a)
        {
            double n = Math.Sqrt(a[0] * a[0] + a[1] * a[1] + a[2] * a[2]);
            if (n < 1e-9) throw new DeviceError("(P1016) Points for FRAME lie on one line.");
            return new[] { a[0] / n, a[1] / n, a[2] / n };
        }

        private static double Rad(double d) => d * Math.PI / 180;

        private static double Deg(double r) => r * 180 / Math.PI;

        private static double Round(double v)
        {
            v = Math.Round(v, 6);
            return v == 0 ? 0 : v;
        }
    }
}

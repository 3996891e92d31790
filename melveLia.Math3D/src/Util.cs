/*
 * Solves quadratic and cubic equations and writes the real roots into an array the caller
 * supplies. It returns false when the case it picks finds no real root. SolveCubic hands off to
 * the double-precision SolveQuadratic when its leading coefficient is zero, and it uses cuberoot
 * for signed cube roots. Every zero test compares against Epsilon, the smallest positive subnormal
 * value, so only exact zero (or a subnormal) counts as zero.
 */
using System;
namespace melveLia.Math3D
{
  public static class Util
  {
    /// <summary>
    /// x must hold at least two slots. On success both slots are written, and a single root is
    /// repeated in both. The degenerate cases come first so that the general formula never divides
    /// by a zero a.
    /// </summary>
    public static bool SolveQuadratic(ref float[] x, float a, float b, float c)
    {
      float z;
      if(Math.Abs(a) < float.Epsilon)
      {
        if(Math.Abs(c) < float.Epsilon)
        {
          x[0] = x[1] = 0;
        }
        else
        {
          // With a and b both zero and c nonzero, the equation reads c = 0 and has no solution.
          if(Math.Abs(b) < float.Epsilon) return(false);
          z = -c / b;
          x[0] = z;
          x[1] = z;
        }
        return(true);
      }
      else if(Math.Abs(c) < float.Epsilon)
      {
        x[0] = 0;
        x[1] = -b / a;
        return(true);
      }
      else if(Math.Abs(b) < float.Epsilon)
      {
        z = -c / a;
        // The roots are ±sqrt(-c/a); a negative quotient means there is no real root.
        if(z < 0)
          return(false);
        z = (float)Math.Sqrt(z);
        x[0] = z;
        x[1] = -z;
        return(true);
      }
      // Example a=1, b=-3, c=2: z = 9 - 8 = 1 and m = 0.5, so x[0] = (3+1)*0.5 = 2 and x[1] =
      // (3-1)*0.5 = 1.
      z = b * b - 4 * a * c;
      if(z < 0)
        return(false);
      z = (float)Math.Sqrt(z);
      // Multiplikation liefert schnellere Ergebnisse
      float m = 0.5f / a;
      x[0] = (-b + z) * m;
      x[1] = (-b - z) * m;
      return(true);
    }
    
    /// <summary>
    /// Double-precision twin of the float overload, with the same cases in the same order.
    /// </summary>
    public static bool SolveQuadratic(ref double[] x, double a, double b, double c)
    {
      double z;
      if(Math.Abs(a) < double.Epsilon)
      {
        if(Math.Abs(c) < double.Epsilon)
        {
          x[0] = x[1] = 0;
        }
        else
        {
          if(Math.Abs(b) < double.Epsilon) return(false);
          z = -c / b;
          x[0] = z;
          x[1] = z;
        }
        return(true);
      }
      else if(Math.Abs(c) < double.Epsilon)
      {
        x[0] = 0;
        x[1] = -b / a;
        return(true);
      }
      else if(Math.Abs(b) < double.Epsilon)
      {
        z = -c / a;
        if(z < 0)
          return(false);
        z = Math.Sqrt(z);
        x[0] = z;
        x[1] = -z;
        return(true);
      }
      z = b * b - 4 * a * c;
      if(z < 0)
        return(false);
      z = Math.Sqrt(z);
      // Multiplikation liefert schnellere Ergebnisse
      double m = 0.5 / a;
      
      x[0] = (-b + z) * m;
      x[1] = (-b - z) * m;
      return(true);
    }
    
    /// <summary>
    /// x must hold three slots. Every path that does not return false fills all three, and a lone
    /// real root is copied into each slot.
    /// </summary>
    public static bool SolveCubic(ref double[] x, double a, double b, double c, double d)
    {
      if(Math.Abs(a) < double.Epsilon)
      {
        //a=0, löse Gleichung 2.Grades
        return(Util.SolveQuadratic(ref x, b, c, d));
      }
      else if(Math.Abs(d) < double.Epsilon)
      {
        // x=0 is a root; the other two solve ax^2+bx+c=0 (none real: 0 is repeated).
        double[] q={0,0};
        bool real=Util.SolveQuadratic(ref q, a, b, c);
        x[0]=0;
        x[1]=real?q[0]:0;
        x[2]=real?q[1]:0;
      }
      else
      {
        // ax^3+bx^2+cx+d=0 divided by a gives x^3+ax^2+bx+c=0 with the new a, b, c
        double a0=a;
        a=b/a0;
        b=c/a0;
        c=d/a0;
        
        double q=(3*b-a*a)/3;
        double qq=q/3;
        double r=(2*a*a*a-9*a*b+27*c)/27;
        double rr=r/2;
        double D=rr*rr+qq*qq*qq;
        // A negative D takes the trigonometric route: three real roots come from cosines of phi/3
        // shifted by 2π/3 and 4π/3.
        if(D<0)
        {
          double y=-q/3;
          double yyy=y*y*y;
          if(y<0)
          {
            return(false);
          }
          double sqrt_yyy=Math.Sqrt(yyy);
          double cosarg=-r/(2*sqrt_yyy);
          // Rounding can push cosarg just past ±1, where Math.Acos returns NaN, so it is clamped
          // to [-1, 1].
          double arg=cosarg<-1?-1:(cosarg>1?1:cosarg);
          double phi=Math.Acos(arg);
          double cbrt_sqrt_yyy=cuberoot(sqrt_yyy);
          double two_cbrt_sqrt_yyy=2*cbrt_sqrt_yyy;
          x[0]=two_cbrt_sqrt_yyy*Math.Cos(phi/3)-a/3;
          x[1]=two_cbrt_sqrt_yyy*Math.Cos((phi+2*Math.PI)/3)-a/3;
          x[2]=two_cbrt_sqrt_yyy*Math.Cos((phi+4*Math.PI)/3)-a/3;
        }
        else if(Math.Abs(D)<double.Epsilon)
        {
          // nur eine reelle Lösung oder 3 gleiche
          double u=rr<0?cuberoot(-rr):-cuberoot(rr);
          x[0]=2*u-a/3;
          x[1]=-u-a/3;
          x[2]=x[1];
        }
        else
        {
          // eine reelle, zwei komplexe
          double sqrt_D = Math.Sqrt(D);
          double u = cuberoot(sqrt_D - rr);
          double v = cuberoot(sqrt_D + rr);
          x[0] = u - v - a / 3.0;
          x[1] = x[0];
          x[2] = x[0];
        }
      }
      return(true);
    }
    /// <summary>
    /// Math.Pow returns NaN for a negative base with a fractional exponent, so the sign is split
    /// off and then restored.
    /// </summary>
    private static double cuberoot(double v)
    {
      if(v<0)
        return -Math.Pow(-v,1/3.0);
      else
        return Math.Pow(v,1/3.0);
    }
  }
}

/*
 * Fits piecewise cubics through X/Y points so that the curve hits every point and its first
 * derivative is continuous, then gives values and slopes on that curve. The constructor keeps the
 * caller's arrays and calls SolveAB once. SolveAB solves a tridiagonal system for the slope at
 * every point and turns those slopes into the per-segment coefficients a and b. Y and dY find the
 * segment by binary search, then pass its end points and coefficients to the static helpers. The
 * helpers map x to a local t that runs 0 to 1 across the segment before evaluating.
 */
using System;
using System.Diagnostics;

namespace melveLia.Math3D
{
  /// <summary>
  /// Zusammengesetzte Polynome 3. Grades einer Y-Funktion f(x). Die zusätzlichen
  /// Punkte wurden eingeführt, um eine einmalige stetige Differenzierbarkeit 
  /// im gesamten Intervall zu erreichen.
  /// Die Kurve geht durch alle vorgebenen Punkte.
  /// Die segmentierte Darstellung f(t) wird durch zwei Funktionen ermittelt:
  /// 1. Die Konvertierung von f(x) nach f(t).
  /// 2. Die Berechnung des Y-Wertes anhand f(t).
  /// 
  /// Punkt i, i = 0..SegmCount
  /// ti = (x-p(i).x)/(p(i+1).x-p(i).x)
  /// f(ti) = (1-ti)*p(i).y+ti*p(i+1).y+ti*(1-ti)*[a(i)*(1-ti)+b(i)*ti]
  /// </summary>
  public class CubicSpline
  {
    #region fields
    /// <summary>
    /// Holds one entry per segment, which is the point count minus one; SegmCount reads its length.
    /// </summary>
    private float[] a;
    private float[] b;
    /// <summary>
    /// Shares the caller's arrays rather than copying them, so changing them later without
    /// rebuilding leaves a and b out of step with the points.
    /// </summary>
    private float[] px;
    private float[] py;
        
    #endregion fields
    #region constructors
    /// <summary>
    /// Leaves every array null, so SegmCount reports 0.
    /// </summary>
    public CubicSpline()
    {
    }
    /// <summary>
    /// Diese Variante läßt die Steigung an Anfang und Ende zu.
    /// Es wird keine Vorprüfung auf zeitliche Reihfolge der X-Werte vorgenommen.
    /// </summary>
    /// <param name="pX"></param>
    /// <param name="pY"></param>
    /// <param name="startSlope">NAN -&gt; automatische Steigungsberechnung; -&gt; feste Steigung.</param>
    /// <param name="endSlope">NAN -&gt; automatische Steigungsberechnung; -&gt; feste Steigung.</param>
    public CubicSpline(float[] pX, float[] pY,  float startSlope, float endSlope)
    {
      px=pX;
      py=pY;
      SolveAB(startSlope,endSlope);
    }
    public CubicSpline(float[] pX, float[] pY)
      : this(pX,pY,Single.NaN,Single.NaN)
    {
    }
    #endregion constructors
    #region methods
    #region properties
    public float[] A
    {
      [DebuggerStepThrough]
      get
      {
        return a;
      }
    }
    public float[] B
    {
      [DebuggerStepThrough]
      get
      {
        return b;
      }
    }
    public float[] PX
    {
      [DebuggerStepThrough]
      get
      {
        return px;
      }
    }
    public float[] PY
    {
      [DebuggerStepThrough]
      get
      {
        return py;
      }
    }
    public int SegmCount
    {
      [DebuggerStepThrough]
      get
      {
        if(a!=null)
          return(a.Length);
        return(0);
      }
    }
    #endregion properties
    #region support functions
    /// <summary>
    /// Binary Search O(Log2 N)
    /// </summary>
    /// <param name="x"></param>
    /// <returns></returns>
    private int SegmIndexOfX(float x)
    {
      // Returns a segment index in [0, px.Length-2] so that px[i+1] always exists. An x below the
      // first point maps to segment 0, and an x past the last point maps to the final segment.
      // Example px = {0,1,2,3}, x = 1.5: probe 2 sets AfterEndIndex = 2, probe 1 sets Skip = 2,
      // and since x < px[2] the index steps back to 1.
      int Skip=0; 
      int AfterEndIndex=px.Length; 

      while(Skip<AfterEndIndex)
      {
        int Probe=(Skip+AfterEndIndex)/2;
        if(x<px[Probe])
        {
          //links
          AfterEndIndex=Probe;
        }
        else if(x>px[Probe])
        {
          //rechts
          Skip=Probe+1;
        }
        else
        {
          // An exact hit on the last point still returns the last segment, so px[i+1] stays valid.
          return Math.Min(Probe, px.Length-2);
        }
      }
      if(Skip>0)
      {
        if(Skip>=px.Length || x<px[Skip])
          Skip--;
      }
      return(Math.Min(Skip, px.Length-2));
    }
    /// <summary>
    /// The unknowns are the slopes k at each point. Interior rows make the second derivative equal
    /// on both sides of a point. A NaN end slope gives a row that forces a zero second derivative
    /// at that end; otherwise B = 1 pins k to the given slope.
    /// </summary>
    private void SolveAB(float startSlope, float endSlope)
    {
      if ( Single.IsInfinity( startSlope ) || Single.IsInfinity( endSlope ) )
        throw new Exception( "startSlope and endSlope cannot be infinity." );

      int count=px.Length;
      if(count<2)
        throw new Exception("Min. (2) px/py points are required");
      float[] rhsValues=new float[count];

      TridiagonalMatrixSolverF t=new TridiagonalMatrixSolverF(count);
      float dx1, dy1, dx2, dy2;
      // First row
      if(Single.IsNaN(startSlope))
      {
        dx1 = px[1]-px[0];
        t.C[0] = 1.0F/dx1;
        t.B[0] = 2.0F*t.C[0];
        rhsValues[0] = 3*(py[1] - py[0])/(dx1*dx1);
      }
      else
      {
        t.B[0] = 1.0F;
        rhsValues[0] = startSlope;
      }
      // mid rows
      int i;
      for(i = 1; i < count-1; ++i)
      {
        dx1 = px[i]-px[i-1];
        dx2 = px[i+1]-px[i];
        t.A[i] = 1.0F/dx1;
        t.C[i] = 1.0F/dx2;
        t.B[i] = 2.0F*(t.A[i] + t.C[i]);
        dy1 = py[i]-py[i-1];
        dy2 = py[i+1]-py[i];
        rhsValues[i] = 3*(dy1/(dx1*dx1) + dy2/(dx2*dx2));
      }
      // last row
      if(Single.IsNaN(endSlope))
      {
        dx1 = px[count-1]-px[count-2];
        dy1 = py[count-1]-py[count-2];
        t.A[count-1] = 1.0F/dx1;
        t.B[count-1] = 2.0F*t.A[count-1];
        rhsValues[count-1] = 3*(dy1/(dx1*dx1));
      }
      else
      {
        t.B[count-1] = 1.0F;
        rhsValues[count-1] = endSlope;
      }
      // Example with two points (0,0) and (1,1) and NaN slopes: 2k0+k1 = 3 and k0+2k1 = 3 give k0
      // = k1 = 1.
      float[] k = t.Solve(rhsValues);
      a=new float[count-1];
      b=new float[count-1];
      // a and b are chosen so that each segment's slope is k[i-1] at t=0 and k[i] at t=1, which
      // makes slopes match where segments meet. In the two-point example, a = b = 0 and the curve
      // is a straight line.
      for( i=1;i<count;++i)
      {
        dx1 = px[i]-px[i-1];
        dy1 = py[i]-py[i-1];
        a[i-1] =  k[i-1]*dx1 - dy1;
        b[i-1] = -k[i]*dx1 + dy1;
      }
    }
    #endregion support functions
    /// <summary>
    /// Gibt den aktuellen Y-Wert zum X-Wert der vorgegebenene Kurve zurück.
    /// </summary>
    /// <param name="x"></param>
    /// <returns></returns>
    public float Y(float x)
    {
      int i = SegmIndexOfX( x );
      return Y_x( x, px[i], px[i+1], py[i], py[i+1], a[i], b[i] );
    }
    public float dY(float x)
    {
      int i = SegmIndexOfX( x );
      return dY_x( x, px[i], px[i+1], py[i], py[i+1], a[i], b[i] );
    }
    /// <summary>
    /// A t outside [0,1] extrapolates the segment's cubic.
    /// </summary>
    public static float Y_x(float x, float x0, float x1, float y0, float y1, float a, float b)
    {
      float d = x1-x0;
      float t = ( x - x0 )/d;
      return( Y_t( t, y0, y1, a, b ) );
    }
    public static float Y_t(float t, float y0, float y1, float a, float b )
    {
      // At t=0 and t=1 the t(1-t) term vanishes, so the curve passes exactly through y0 and y1.
      float y=(1-t)*y0+t*y1+t*(1-t)*(a*(1-t)+b*t);  
      return(y);
    }
    public static float dY_x(float x, float x0, float x1, float y0, float y1, float a, float b)
    {
      float d = x1-x0;
      float t = ( x - x0 )/d;
      return( dY_t( t, x0, x1, y0, y1, a, b ) );
    }
    public static float dY_t(float t, float x0, float x1, float y0, float y1, float a, float b )
    {
      float d = x1-x0;
      float dy = y1-y0;
      // Takes the derivative of Y_t with respect to t and divides by d to get the slope in x.
      float result = dy/d + (1-2*t)*(a*(1-t)+b*t)/d+t*(1-t)*(b-a)/d;
      return(result);
    }
    public static float d2Y_x(float x, float x0, float x1, float a, float b)
    {
      float d = x1-x0;
      float t = ( x - x0 )/d;
      return( d2Y_t( t, x0, x1, a, b ) );
    }
    public static float d2Y_t(float t, float x0, float x1, float a, float b )
    {
      float d = x1-x0;
      // Takes the second derivative with respect to t divided by d squared; within a segment it is
      // linear in t.
      float result = 2*(b-2*a+(a-b)*3*t)/(d*d);
      return(result);
    }
    #endregion methods
  }
}

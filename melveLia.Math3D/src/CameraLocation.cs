/*
 * Holds a camera's three position coordinates and three axis angles, raises change events for
 * them, and builds a matrix from them. Each setter stores a value only when it differs, then calls
 * its virtual On...Changed method. That method raises the specific event and then PropertyChanged.
 * GetMatrix reads the current properties, gets the base matrix from Projection.GimbalCameraMatrix,
 * and multiplies in AlternativeMatrix when one is set.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
namespace melveLia.Math3D
{
  public class CameraLocation
  {
    #region events
    #region member_events
    public event EventHandler XAxisAngleChanged;
    public event EventHandler YAxisAngleChanged;
    public event EventHandler ZAxisAngleChanged;
    public event EventHandler XLocationChanged;
    public event EventHandler YLocationChanged;
    public event EventHandler ZLocationChanged;
    /// <summary>
    /// Raised after every specific change event and also for AlternativeMatrix, so a single
    /// subscription sees every change.
    /// </summary>
    public event EventHandler PropertyChanged;
    #endregion member_events

    #region onchanged_events
    /// <summary>
    /// Virtual so a subclass can react to changes; an override that skips the base call stops the
    /// event from being raised.
    /// </summary>
    public virtual void OnPropertyChanged(EventArgs e)
    {
      if(PropertyChanged!=null)
        PropertyChanged(this,e);
    }
    /// <summary>
    /// The specific event fires first, then PropertyChanged, both with the same EventArgs.
    /// </summary>
    public virtual void OnXAxisAngleChanged(EventArgs e)
    {
      if(XAxisAngleChanged!=null)
        XAxisAngleChanged(this,e);
      OnPropertyChanged(e);
    }
    public virtual void OnYAxisAngleChanged(EventArgs e)
    {
      if(YAxisAngleChanged!=null)
        YAxisAngleChanged(this,e);
      OnPropertyChanged(e);
    }
    public virtual void OnZAxisAngleChanged(EventArgs e)
    {
      if(ZAxisAngleChanged!=null)
        ZAxisAngleChanged(this,e);
      OnPropertyChanged(e);
    }
    public virtual void OnXLocationChanged(EventArgs e)
    {
      if(XLocationChanged!=null)
        XLocationChanged(this,e);
      OnPropertyChanged(e);
    }
    public virtual void OnYLocationChanged(EventArgs e)
    {
      if(YLocationChanged!=null)
        YLocationChanged(this,e);
      OnPropertyChanged(e);
    }
    public virtual void OnZLocationChanged(EventArgs e)
    {
      if(ZLocationChanged!=null)
        ZLocationChanged(this,e);
      OnPropertyChanged(e);
    }
    #endregion onchanged_events
    #endregion events
    #region fields
    /// <summary>
    /// While null, GetMatrix returns the gimbal matrix unchanged.
    /// </summary>
    private Matrix4 mAlternativeMatrix=null;
    private float mXAxisAngle = 0;
    private float mYAxisAngle = 0;
    private float mZAxisAngle = 0;
    private float mXLocation=0;
    private float mYLocation=0;
    private float mZLocation=0;
    #endregion fields
    #region properties
    /// <summary>
    /// Category, Browsable and DefaultValue control how a property grid groups and shows this
    /// property; the default of 0 matches the field initializer.
    /// </summary>
    [Category("Angle")]
    [Browsable(true)]
    [DefaultValue(typeof(float),"0")]
    public float XAxisAngle
    {
      [DebuggerStepThrough]
      get 
      {
        return mXAxisAngle;
      }
      set
      {
        // Assigning an equal value raises no event, so reassigning the current angle is silent.
        if(mXAxisAngle!=value)
        {
          mXAxisAngle=value;
          OnXAxisAngleChanged(EventArgs.Empty);
        }
      }
    }
    [Category("Angle")]
    [Browsable(true)]
    [DefaultValue(typeof(float),"0")]
    public float YAxisAngle
    {
      [DebuggerStepThrough]
      get 
      {
        return mYAxisAngle;
      }
      set
      {
        if(mYAxisAngle!=value)
        {
          mYAxisAngle=value;
          OnYAxisAngleChanged(EventArgs.Empty);
        }
      }
    }
    [Category("Angle")]
    [Browsable(true)]
    [DefaultValue(typeof(float),"0")]
    public float ZAxisAngle
    {
      [DebuggerStepThrough]
      get 
      {
        return mZAxisAngle;
      }
      set
      {
        if(mZAxisAngle!=value)
        {
          mZAxisAngle=value;
          OnZAxisAngleChanged(EventArgs.Empty);
        }
      }
    }
    [Category("Location")]
    [Browsable(true)]
    [DefaultValue(typeof(float),"0")]
    public float XLocation
    {
      [DebuggerStepThrough]
      get 
      {
        return mXLocation;
      }
      set
      {
        if(mXLocation!=value)
        {
          mXLocation=value;
          OnXLocationChanged(EventArgs.Empty);
        }
      }
    }
    [Category("Location")]
    [Browsable(true)]
    [DefaultValue(typeof(float),"0")]
    public float YLocation
    {
      [DebuggerStepThrough]
      get 
      {
        return mYLocation;
      }
      set
      {
        if(mYLocation!=value)
        {
          mYLocation=value;
          OnYLocationChanged(EventArgs.Empty);
        }
      }
    }
    [Category("Location")]
    [Browsable(true)]
    [DefaultValue(typeof(float),"0")]
    public float ZLocation
    {
      [DebuggerStepThrough]
      get 
      {
        return mZLocation;
      }
      set
      {
        if(mZLocation!=value)
        {
          mZLocation=value;
          OnZLocationChanged(EventArgs.Empty);
        }
      }
    }
    public Point3D Location
    {
      [DebuggerStepThrough]
      get
      {
        return new Point3D(XLocation,YLocation,ZLocation);
      }
      // Sets each coordinate through its property, so one assignment can raise up to three
      // specific events and three PropertyChanged events.
      set
      {
        XLocation=value.X;
        YLocation=value.Y;
        ZLocation=value.Z;
      }
    }
    public Matrix4 AlternativeMatrix
    {
      [DebuggerStepThrough]
      get
      {
        return mAlternativeMatrix;
      }
      set
      {
        if(mAlternativeMatrix!=value)
        {
          mAlternativeMatrix=value;
          OnPropertyChanged(EventArgs.Empty);
        }
      }
    }
    #endregion properties
    #region methods
    /// <summary>
    /// Builds the matrix fresh on each call from the current properties; nothing is cached.
    /// </summary>
    public Matrix4 GetMatrix()
    {
      Matrix4 retval = Projection.GimbalCameraMatrix(Location,XAxisAngle,YAxisAngle,ZAxisAngle);
      if(AlternativeMatrix!=null)
      {
        // AlternativeMatrix is the right-hand operand, and matrix products depend on order, so
        // swapping the operands would change the result.
        retval*=(AlternativeMatrix);
      }
      return retval;
    }
    #endregion methods
  }
}

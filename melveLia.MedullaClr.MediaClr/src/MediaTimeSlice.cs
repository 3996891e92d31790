// MediaTimeSlice and MediaTimeSliceCollection: named parts of a clip (a slice has a cut range and
// a mark range; a folder slice only groups others), kept in the clip's TimeSlices.
using System;
using melveLia.pSystemClr.ContainerClr;

namespace melveLia.MedullaClr.MediaClr
{
  public class MediaTimeSlice
  {
    private Guid mID = Guid.NewGuid();
    private bool mIsFolder;
    private TimeBounds mMarkTimeRange = TimeBounds.Disabled;
    private TimeBounds mSliceTimeRange = TimeBounds.Disabled;

    public Guid ID
    {
      get {return mID;}
    }

    public bool IsFolder
    {
      get {return mIsFolder;}
    }

    // gets the marks (in and out) of the slice
    public TimeBounds MarkTimeRange
    {
      get {return mMarkTimeRange;}
      internal set {mMarkTimeRange = value;}
    }

    // gets the cut range (in and out) of the slice
    public TimeBounds SliceTimeRange
    {
      get {return mSliceTimeRange;}
      internal set {mSliceTimeRange = value;}
    }

    internal MediaTimeSlice Clone()
    {
      return (MediaTimeSlice)MemberwiseClone();
    }
  }

  public class MediaTimeSliceCollection : ContainerCollection<MediaTimeSlice>
  {
    // gets the slice with this id; null when there is none
    public MediaTimeSlice FindByID(Guid id)
    {
      foreach (MediaTimeSlice slice in this)
      {
        if (slice.ID == id) return slice;
      }
      return null;
    }

    // gets the slice before the one with this id; null for the first one, and for Guid.Empty
    // (the whole clip)
    public MediaTimeSlice PredSlice(Guid id)
    {
      int index = IndexOf(FindByID(id));
      return index > 0 ? this[index - 1] : null;
    }

    // gets the slice after the one with this id; for Guid.Empty (the whole clip) the first one;
    // null after the last one
    public MediaTimeSlice SuccSlice(Guid id)
    {
      int index = id == Guid.Empty ? -1 : IndexOf(FindByID(id));
      if (id != Guid.Empty && index < 0) return null;
      return index + 1 < Count ? this[index + 1] : null;
    }

    public void SetMarkTimeRange(Guid id, TimeBounds range)
    {
      MediaTimeSlice slice = FindByID(id);
      if (slice != null)
      {
        slice.MarkTimeRange = range;
        OnModifiled(EventArgs.Empty);
      }
    }

    public void SetSliceTimeRange(Guid id, TimeBounds range)
    {
      MediaTimeSlice slice = FindByID(id);
      if (slice != null)
      {
        slice.SliceTimeRange = range;
        OnModifiled(EventArgs.Empty);
      }
    }
  }
}

// IProject and IProjectExtensionUnits: a project as the components see it, and the data that
// extensions keep per object (e.g. per media clip, keyed by its GID) in the project.
using System;

using melveLia.MedullaClr;

namespace melveLia.pProject
{
    public interface IProject
    {
        // the project's object of that type (e.g. its IProjectExtensionUnits); null when it has none
        object GetObject(Type type);
    }

    public interface IProjectExtensionUnits
    {
        // the unit of an object; with create, an empty one is made when there is none, else null
        object GetUnit(Guid id, bool create);

        void SetUnit(Guid id, ComObject unit);
    }
}

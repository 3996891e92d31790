// ApplicationServiceComponent: hands the parts of the program the objects the application
// provides, looked up by the type (usually an interface) they implement.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Reflection;

namespace melveLia.pApplication
{
    [ToolboxItem(true)]
    public class ApplicationServiceComponent : Component
    {
        // Internal
        private const string ProgramAssemblyPrefix = "melveLia.";
        private Dictionary<Type, object> Objects = new Dictionary<Type, object>();

        public ApplicationServiceComponent()
        {
        }

        public ApplicationServiceComponent(IContainer container)
        {
            container.Add(this);
        }

        /// <summary>
        /// The program's object of a type: on the first call for the type, an instance of the
        /// first public class with a parameterless constructor that implements it, looked for in
        /// the program's assemblies ("melveLia.*"): the one that started, then the type's own; the
        /// same object afterwards. Null when there is no such class.
        /// </summary>
        public object GetApplicationObject(Type type)
        {
            object obj;
            if (!Objects.TryGetValue(type, out obj))
            {
                List<Assembly> assemblies = new List<Assembly>();
                if (Assembly.GetEntryAssembly() != null) assemblies.Add(Assembly.GetEntryAssembly());
                assemblies.Add(type.Assembly);
                foreach (Assembly assembly in assemblies)
                {
                    if (!assembly.GetName().Name.StartsWith(ProgramAssemblyPrefix)) continue;
                    foreach (Type candidate in assembly.GetExportedTypes())
                    {
                        if ((obj == null) && candidate.IsClass && !candidate.IsAbstract && type.IsAssignableFrom(candidate) && (candidate.GetConstructor(Type.EmptyTypes) != null))
                        {
                            obj = Activator.CreateInstance(candidate);
                        }
                    }
                }
                Objects[type] = obj;
            }
            return obj;
        }
    }
}

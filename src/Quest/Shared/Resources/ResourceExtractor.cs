using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Resources;

namespace Quest.Shared.Resources
{
    /// <summary>
    /// Reads a compiled .resources stream embedded in an assembly and loads it on first lookup.
    /// </summary>
    public sealed class ResourceExtractor
    {
        #region public instance methods
        /// <summary>
        /// Construct resource extractor object for current assembly specifying path to resourses
        /// </summary>
        /// <param name="resourcePath">String with prefix to resources stream without assembly name</param>
        public ResourceExtractor(string resourcePath)
            :
            this(Assembly.GetCallingAssembly(), resourcePath)
        {
        }

        /// <summary>
        /// Construct resource extractor object for self defined assembly  and specifying path to resourses
        /// </summary>
        /// <param name="assembly">Self defined assembly</param>
        /// <param name="resourcePath">String with prefix to resources stream without assembly name</param>
        public ResourceExtractor(Assembly assembly, string resourcePath)
        {
            if (assembly == null)
            {
                throw new ArgumentNullException("assembly");
            }
            if (String.IsNullOrEmpty(resourcePath))
            {
                throw new ArgumentException("Wrong value",
                                            "resourcePath");
            }
            m_assembly = assembly;
            // The stream name is the assembly's short name followed by the suffix, e.g. "MyLib"
            // plus ".Properties.Resources.resources" gives "MyLib.Properties.Resources.resources";
            // the suffix must therefore start with a dot.
            m_resourcePath = assembly.GetName().Name + resourcePath;
        }
        #endregion
        #region public static properties
        /// <summary>
        /// Singleton-instance
        /// </summary>
        public static ResourceExtractor Instance
        {
            // One extractor per calling assembly, so each assembly reads its own embedded
            // resources.
            get
            {
                ResourceExtractor instance;
                // The caller is the assembly whose code reads Instance, so a helper in another
                // assembly reading Instance gets that helper's resources, not its own caller's.
                Assembly caller = Assembly.GetCallingAssembly();

                // The shared dictionary is used without a lock; concurrent first access from two
                // threads can both miss and the second Add throws on the duplicate key.
                if (!ms_DictInstance.TryGetValue(caller, out instance))
                {
                    instance = new ResourceExtractor(caller, ".Properties.Resources.resources");
                    ms_DictInstance.Add(caller, instance);
                }
                
                return instance;
            }
        }
        #endregion
        #region public properties
        /// <summary>
        /// Assembly for exstracting resources from
        /// </summary>
        public Assembly Assembly
        {
            [System.Diagnostics.DebuggerStepThrough]
            get
            {
                return m_assembly;
            }
        }

        /// <summary>
        /// Path to resources with Assembly name
        /// </summary>
        public string ResourcePath
        {
            [System.Diagnostics.DebuggerStepThrough]
            get
            {
                return m_resourcePath;
            }
        }
        #endregion

        #region public instance methods
        /// <summary>
        /// Returns value of resource with name specified
        /// </summary>
        /// <param name="resourceName">Resourse name [without the resource path]</param>
        /// <returns>Object value or null if resource could not be found</returns>
        [Obsolete("Use GetResource<Image> method!")]
        public Image GetImageFromResources(string resourceName)
        {
            return GetResource<Image>(resourceName);
        }

        /// <summary>
        /// Returns value of resource with name specified
        /// </summary>
        /// <param name="resourceName">Resourse name [without the resource path]</param>
        /// <returns>Object value or null if resource could not be found</returns>
        [Obsolete("Use GetResource<Icon> method!")]
        public Icon GetIconFromResources(string resourceName)
        {
            return GetResource<Icon>(resourceName);
        }

        /// <summary>
        /// Returns value of resource with name specified
        /// </summary>
        /// <param name="resourceName">Resourse name [without the resource path]</param>
        /// <returns>Object value or null if resource could not be found</returns>
        [Obsolete("Use GetResource<string> method!")]
        public string GetStringFromResources(string resourceName)
        {
            return GetResource<string>(resourceName);
        }

        /// <summary>
        /// Returns value of resource with name specified
        /// </summary>
        /// <param name="resourceName">Resourse name [without the resource path]</param>
        /// <returns>Object value or null if resource could not be found</returns>
        public string GetStringFromResources(string resourceName, params object[] args)
        {
            string result = GetResource<string>(resourceName);
            // Formatting happens only when arguments are given, so a text with braces is returned
            // untouched when called with none.
            if (result != null && args.Length > 0)
                result = String.Format(result, args);
            return result;
        }

        /// <summary>
        /// Returns value of resource with name specified
        /// </summary>
        /// <param name="resourceName">Resourse name [without the resource path]</param>
        /// <returns>Object value or null if resource could not be found</returns>
        public object GetResource(string resourceName)
        {
            if (Init())
                return m_resSet.GetObject(resourceName);
            return null;
        }

        /// <summary>
        /// Returns value of resource with name specified
        /// </summary>
        /// <typeparam name="T">Object type</typeparam>
        /// <param name="resourceName">Resourse name [without the resource path]</param>
        /// <returns>Strongly typed object value or null if could not be found</returns>
        public T GetResource<T>(string resourceName) where T : class
        {
            // A resource of a different type gives null, the same as a missing one.
            if (Init())
                return m_resSet.GetObject(resourceName) as T;
            return null;
        }

/// <summary>
/// Object from resource
/// </summary>
/// <param name="resourceName">Resourse name [without the resource path]</param>
        /// <param name="resource"></param>
        /// <returns>true if resource found</returns>
        public object TryGetResource(string resourceName, out object resource)
        {
            resource = GetResource(resourceName);
            return resource != null;
        }

        /// <summary>
        /// Object from resource
        /// </summary>
        /// <typeparam name="T">Object type</typeparam>
        /// <param name="resourceName">Resourse name [without the resource path]</param>
        /// <param name="resource"></param>
        /// <returns>true if resource found</returns>
        public bool TryGetResource<T>(string resourceName, out T resource) where T : class
        {
            resource = GetResource<T>(resourceName);
            return resource != null;
        }

        /// <summary>
        /// Checks resource with name specified does exist
        /// </summary>
        /// <param name="resourceName">Resourse name [without the resource path]</param>
        /// <returns>true if resource object could be found</returns>
        public bool Contains(string resourceName)
        {
            // Existence means a non-null value, so a resource stored as null counts as absent.
            object resource = GetResource(resourceName);
            return resource != null;
        }
        #endregion
        #region private instance methods
        /// <summary>
        /// Loads the resource set once; a missing stream leaves it null, so each later lookup
        /// retries and returns null.
        /// </summary>
        private bool Init()
        {
            if (m_resSet != null)
                return true;

            Stream usedResources = Assembly.GetManifestResourceStream(ResourcePath);
            // The build stores images preserialized, which only the deserializing reader reads;
            // it reads plain string streams as well.
            if (usedResources != null)
                m_resSet = new ResourceSet(new System.Resources.Extensions.DeserializingResourceReader(usedResources));

            return m_resSet != null;
        }
        #endregion
        #region private properties
        #endregion
        #region private static fields
        private static readonly Dictionary<Assembly, ResourceExtractor> ms_DictInstance = new Dictionary<Assembly, ResourceExtractor>();
        #endregion
        #region private instance fields
        private readonly Assembly m_assembly;
        private readonly string m_resourcePath;
        private ResourceSet m_resSet;
        #endregion
    }
}

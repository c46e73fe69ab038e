using System.Collections.Generic;
using DentalConfig.Utils;

namespace WorkParamConfigTool.Utils
{
    public class MaterialPrototypeHelper
    {
        /// <summary>
        /// SortedSet keeps the ids unique and yields them in ordinal-ignorant default string order,
        /// so the prototype list comes out sorted by id, not in the order written here.
        /// </summary>
        private static readonly SortedSet<string> prototypeIds = new SortedSet<string>
        {
            "ZI","ZIHT", "LS","FS", "PMMA","TEMP","TRYIN", "RC","WAX", "NP","TI","PEEK","AU",
        };

        public static List<MaterialPrototype> MaterialPrototypes
        {
            get
            {
                // Double-checked lock: the outer test skips locking once built, the inner test
                // stops two threads that both saw null from building the list twice. The list is
                // published only once filled, so the outer test never sees it half built.
                if(_materialPrototypes == null)
                    lock (_lock)
                    {
                        if (_materialPrototypes == null)
                        {
                            var materialPrototypes = new List<MaterialPrototype>();
                            foreach (var id in prototypeIds)
                            {
                                materialPrototypes.Add(new MaterialPrototype(id));
                            }
                            _materialPrototypes = materialPrototypes;
                        }
                    }
                return _materialPrototypes;
            }
        }

        private static object _lock = new object();
        private static List<MaterialPrototype> _materialPrototypes = null;
    }
}

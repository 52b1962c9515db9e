/*
 * Registers, before the application starts, a virtual path factory that WebPages asks whether a
 * ~/….cshtml path exists and then asks to create the page. The factory maps such a path to a page
 * class compiled into this assembly. The table of page types is built once per factory instance,
 * and Exists and CreateInstance both go through Find's name mapping.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web.WebPages;

[assembly: System.Web.PreApplicationStartMethod(typeof(ASP.PrecompiledPages), "Start")]

namespace ASP
{
    /// <summary>
    /// Joins the precompiled pages of this assembly to WebPages: ~/a/b/c.cshtml is the class
    /// ASP._Page_a_b_c_cshtml. Other paths (layouts and pages still in Razor) are left to the host.
    /// </summary>
    public class PrecompiledPages : IVirtualPathFactory
    {
        /// <summary>
        /// Page types are keyed by class name, case-insensitively, so a path such as
        /// ~/EAM/View/Specs_Target.cshtml still finds the class. Only types in namespace ASP whose
        /// names start with _Page_ and that derive from WebPageExecutingBase are kept.
        /// </summary>
        private readonly Dictionary<string, Type> _pages = typeof(PrecompiledPages).Assembly.GetTypes()
            .Where(t => t.Namespace == "ASP" && t.Name.StartsWith("_Page_") && typeof(WebPageExecutingBase).IsAssignableFrom(t))
            .ToDictionary(t => t.Name, StringComparer.OrdinalIgnoreCase);

        public static void Start()
        {
            VirtualPathFactoryManager.RegisterVirtualPathFactory(new PrecompiledPages());
        }

        private Type Find(string virtualPath)
        {
            Type page = null;
            if (virtualPath.StartsWith("~/") && virtualPath.EndsWith(".cshtml", StringComparison.OrdinalIgnoreCase))
            {
                // Example: ~/EAM/view/specs_target.cshtml drops ~/, and its slashes and dots
                // become underscores, giving _Page_EAM_view_specs_target_cshtml. A path without ~/
                // or .cshtml, or with no such class, leaves page null.
                _pages.TryGetValue("_Page_" + virtualPath.Substring(2).Replace('/', '_').Replace('.', '_'), out page);
            }
            return page;
        }

        public bool Exists(string virtualPath)
        {
            return Find(virtualPath) != null;
        }

        public object CreateInstance(string virtualPath)
        {
            // Expects a path that Exists accepted. For any other path, Find gives null and
            // Activator.CreateInstance throws ArgumentNullException.
            var page = (WebPageExecutingBase)Activator.CreateInstance(Find(virtualPath));
            page.VirtualPath = virtualPath;
            return page;
        }
    }
}

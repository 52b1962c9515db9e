/*
 * After WebPages has chosen its handler for a request, this module swaps in a handler that builds
 * the page from its virtual path and runs it with no start page, so no _PageStart file runs. The
 * new handler asks for session state, so pages can still use Session.
 */
using System.Web;
using System.Web.SessionState;
using System.Web.WebPages;

namespace BehindCheck
{
    /// <summary>
    /// Test-only: serves each WebPages page without its _PageStart pages (the licence and sign-in
    /// checks), so that tests and tries begin behind the licence check.
    /// </summary>
    public class BehindCheckModule : IHttpModule
    {
        public void Init(HttpApplication application)
        {
            application.PostMapRequestHandler += (sender, e) =>
            {
                var context = application.Context;
                // Other handlers, such as those for static files, are left as mapped.
                if (context.Handler is WebPageHttpHandler)
                {
                    context.Handler = new PageHandler();
                }
            };
        }

        public void Dispose()
        {
        }

        private class PageHandler : IHttpHandler, IRequiresSessionState
        {
            public bool IsReusable => false;

            public void ProcessRequest(HttpContext context)
            {
                var path = context.Request.AppRelativeCurrentExecutionFilePath;
                // "~/EAM/architect/" becomes ~/EAM/architect/index.cshtml, and "~/admin/index"
                // becomes ~/admin/index.cshtml.
                if (path.EndsWith("/"))
                {
                    path += "index";
                }
                if (!path.EndsWith(".cshtml"))
                {
                    path += ".cshtml";
                }
                var page = (WebPage)WebPageBase.CreateInstanceFromVirtualPath(path);
                // Passing a null start page is what skips the _PageStart chain.
                page.ExecutePageHierarchy(new WebPageContext(new HttpContextWrapper(context), page, null), context.Response.Output, null);
            }
        }
    }
}

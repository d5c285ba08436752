// Jobs of the BaseLinker module (004, 005, 011, 015).
using System;
using System.Net;
using System.Windows.Forms;
using DalraRo.Integrations.BaseLinker;
using DalraRo.Integrations.BaseLinker.GUI.Forms;

namespace DalraRo.Example
{
    public static class BaseLinkerModule
    {
        /// <summary>baselinker: the BaseLinker window; its settings are BaseLinkerConfig.cfg in the working directory.</summary>
        public static void Window(string[] args)
        {
            RouteImageHost();
            Application.Run(new BaseLinkerForm(null));
        }

        /// <summary>
        /// Requests for BaseLinker's image host go to the host and port of the settings' API address,
        /// where the API stand-in serves the images it keeps (in place of the name lookup).
        /// </summary>
        public static void RouteImageHost()
            => WebRequest.RegisterPrefix("http://upload.cdn.baselinker.com/", new ImageHostRoute());

        private class ImageHostRoute : IWebRequestCreate
        {
            public WebRequest Create(Uri uri) => WebRequest.Create(new Uri(new Uri(Config.BaseUrl), uri.PathAndQuery));
        }
    }
}

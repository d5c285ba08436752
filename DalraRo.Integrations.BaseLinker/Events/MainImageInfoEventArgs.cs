using DalraRo.Integrations.BaseLinker.Helpers;
using System;


namespace DalraRo.Integrations.BaseLinker.Events
{
    /// <summary>
    /// Klasa wykorzystywana w eventach zawiazanych z obrazami
    /// </summary>
    public class MainImageInfoEventArgs : EventArgs
    {
        /// <summary>
        /// Informacja o głównym obrazie.
        /// </summary>
        public PictureGalleryImageInformation ImageInfo { get; set; }

        /// <summary>
        /// Konstruktor fillujacy
        /// </summary>
        /// <param name="imageInfo"></param>
        public MainImageInfoEventArgs(PictureGalleryImageInformation imageInfo)
        {
            // Passes on the main image information, which handlers may change because it is
            // shared, not copied.
            ImageInfo = imageInfo;
        }
    }
}
